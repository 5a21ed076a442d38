/*
 * A projectile that moves forward along its own z axis at 5 units per second. On its first
 * collision it sends ApplySticky to the object hit, if that object is tagged targetTag or
 * "Enemy_box", and then destroys itself either way.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class gum : MonoBehaviour
{
    public string targetTag = "Enemy";
    public float rockspeed;
    
    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == targetTag || other.gameObject.tag == "Enemy_box") other.gameObject.SendMessage("ApplySticky");
        Destroy(gameObject);
    }
    
    public virtual void Update()
    {
        transform.Translate(0, 0, Time.deltaTime * 5 * 1);
    }
    
    public virtual void Main()
    {
    }
}
