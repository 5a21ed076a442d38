/*
 * Clicking this object's collider sends weaponInfo_panel_out to the assigned player object.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class weapon_info_mouse : MonoBehaviour
{
    public GameObject player;
    
    public virtual void OnMouseDown()
    {
        player.SendMessage("weaponInfo_panel_out");
    }
    
    public virtual void Main()
    {
    }
}
