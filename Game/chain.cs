/*
 * Relays chain results to a display object. setChain and setChain_load truncate the vector's x and
 * y to a chain count and a chain score, keep them, and forward them as chainshow or
 * chainshow_load. open and close activate or deactivate that display together with its children.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class chain : MonoBehaviour
{
    public GameObject chainScore_obj;
    public int ChainNum;
    public int ChainScore;
    
    public virtual void setChain(Vector2 num)
    {
        ChainNum = (int)num.x;
        ChainScore = (int)num.y;
        // With DontRequireReceiver, the message can go unhandled without an error if nothing on
        // the display answers it.
        chainScore_obj.SendMessage("chainshow", new Vector2(ChainNum, ChainScore), SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void setChain_load(Vector2 num)
    {
        ChainNum = (int)num.x;
        ChainScore = (int)num.y;
        chainScore_obj.SendMessage("chainshow_load", new Vector2(ChainNum, ChainScore), SendMessageOptions.DontRequireReceiver);
    }
    
    public virtual void close()
    {
        chainScore_obj.SetActiveRecursively(false);
    }
    
    public virtual void open()
    {
        chainScore_obj.SetActiveRecursively(true);
    }
    
    public virtual void Main()
    {
    }
}
