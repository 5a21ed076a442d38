/*
 * Schedules its own object's destruction one second after it is found with no parent transform.
 */
using System;
using UnityEngine;

[Serializable]
public class delSelf : MonoBehaviour
{
    public void Main()
    {
    }

    public virtual void Update()
    {
        if (transform.parent == null)
        {
            UnityEngine.Object.Destroy(gameObject, 1f);
        }
    }
}
