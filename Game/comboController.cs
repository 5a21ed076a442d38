/*
 * Switches a popup between two views. comboShow sends the combo count from x to the digit object
 * and clears the score text. comboShowScore hides the digits and shows "+" followed by y.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class comboController : MonoBehaviour
{
    public GameObject comboNum;
    public GameObject comboScore;
    
    public virtual void comboShow(Vector2 num)
    {
        comboNum.SendMessage("Combo", num.x);
        comboScore.SendMessage("setText", String.Empty);
    }
    
    public virtual void comboShowScore(Vector2 num)
    {
        comboNum.SendMessage("HideAll");
        comboScore.SendMessage("setText", RuntimeServices.op_Addition("+ ", num.y));
    }
    
    public virtual void Main()
    {
    }
}
