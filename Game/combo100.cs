/*
 * Shows the hundreds digit of a combo number by swapping this object's texture.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class combo100 : MonoBehaviour
{
    public Texture[] combo100Textures;
    
    public virtual void Combo100(int ComboNum)
    {
        renderer.material.mainTexture = combo100Textures[ComboNum % 1000 / 100];
        // ComboNum % 1000 / 100 gives 2 for 1234, so any digits above the hundreds are dropped. A
        // hundreds digit of 0 hides the renderer.
        if (ComboNum % 1000 / 100 <= 0) renderer.enabled = false; else renderer.enabled = true;
    }
    
    public virtual void Combo100_off()
    {
        renderer.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
