/*
 * Destroys its own object half a second after it collides with anything tagged wall or floor.
 */
using System;
using UnityEngine;

[Serializable]
public class delSelf_shield : MonoBehaviour
{
    public void Main()
    {
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "wall" || other.gameObject.tag == "floor")
        {
            UnityEngine.Object.Destroy(gameObject, 0.5f);
        }
    }
}
