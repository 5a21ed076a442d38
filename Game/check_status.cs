/*
 * Makes the "waving" animation clip on this object loop instead of playing once, set a single time
 * at Start.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class check_status : MonoBehaviour
{
    
    public virtual void Start()
    {
        animation["waving"].wrapMode = WrapMode.Loop;
    }
    
    public virtual void Main()
    {
    }
}
