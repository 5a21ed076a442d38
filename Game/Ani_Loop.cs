/*
 * Sets this object's legacy Animation component to loop its clips when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Ani_Loop : MonoBehaviour
{
    public virtual void Start()
    {
        animation.wrapMode = WrapMode.Loop;
    }

    public virtual void Main()
    {
    }
}
