/*
 * Shows the tens digit of a combo number by swapping this object's texture.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class Gcombo_Combo10 : MonoBehaviour
{
    public Texture[] combo10;
    
    public virtual void Combo10(int ComboNum)
    {
        renderer.material.mainTexture = combo10[ComboNum % 100 / 10];
        // The digit is hidden only when both the tens and hundreds digits are zero. So 7 hides it,
        // while 105 keeps it visible and the middle 0 appears.
        if (ComboNum % 100 / 10 <= 0 && ComboNum % 1000 / 100 <= 0) renderer.enabled = false; else renderer.enabled = true;
    }
    
    public virtual void Combo10_off()
    {
        renderer.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
