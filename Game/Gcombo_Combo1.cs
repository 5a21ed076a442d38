/*
 * Shows the ones digit of a combo number by swapping this object's texture, and can hide it again.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class Gcombo_Combo1 : MonoBehaviour
{
    public Texture[] combo1;
    
    public virtual void Combo1(int ComboNum)
    {
        renderer.enabled = true;
        // ComboNum % 10 picks the texture, so 123 shows entry 3. The array needs ten entries, and
        // this digit stays visible even when it is 0.
        renderer.material.mainTexture = combo1[ComboNum % 10];
    }
    
    public virtual void Combo1_off()
    {
        renderer.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
