/*
 * Splits a combo display across three digit objects. Combo sends the same number to the ones, tens
 * and hundreds objects, and each one picks out its own digit. HideAll turns off this object's
 * renderer and all three digit renderers.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class Gcombo_Combo : MonoBehaviour
{
    public GameObject combo1;
    public GameObject combo10;
    public GameObject combo100;
    
    public virtual void Combo(int ComboNum)
    {
        combo1.SendMessage("Combo1", ComboNum);
        combo10.SendMessage("Combo10", ComboNum);
        combo100.SendMessage("Combo100", ComboNum);
    }
    
    public virtual void HideAll()
    {
        renderer.enabled = false;
        combo1.renderer.enabled = false;
        combo10.renderer.enabled = false;
        combo100.renderer.enabled = false;
    }
    
    public virtual void Main()
    {
    }
}
