/*
 * Moves the shield between the body and the world, and throws shield and armor off when the enemy
 * goes down. setParent, called from the enemy's Update while the stun or shield clip plays,
 * attaches the shield to Bip at a fixed pose or detaches it for any other string. delShield flings
 * both pieces as physics bodies and destroys them a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ShieldScript : MonoBehaviour
{
    public GameObject Shield;

    public GameObject Bip;

    public GameObject Armor;

    public void Main()
    {
    }

    public virtual void setParent(string tmp)
    {
        if (tmp == "Bip")
        {
            Shield.transform.parent = Bip.transform;
            // Each Euler axis is written back in turn because localEulerAngles returns a copy; the
            // final local rotation is (0, 0, 270).
            Shield.transform.localPosition = new Vector3(-0.4f, 0f, -0.3f);
            Vector3 localEulerAngles = Shield.transform.localEulerAngles;
            localEulerAngles.x = 0f;
            Shield.transform.localEulerAngles = localEulerAngles;
            Vector3 localEulerAngles2 = Shield.transform.localEulerAngles;
            localEulerAngles2.y = 0f;
            Shield.transform.localEulerAngles = localEulerAngles2;
            Vector3 localEulerAngles3 = Shield.transform.localEulerAngles;
            localEulerAngles3.z = 270f;
            Shield.transform.localEulerAngles = localEulerAngles3;
        }
        else if (Shield)
        {
            Shield.transform.parent = null;
        }
    }

    public virtual IEnumerator delShield(Vector3 pos)
    {
        if (Shield)
        {
            Shield.transform.parent = null;
            Vector3 vector = pos - new Vector3(0f, 0.25f, 0f);
            // The shield only leaves kinematic mode, while Armor gets a new Rigidbody and twice
            // the push; pos (0,0,0.1) gives vector (0,-0.25,0.1), so the shield force is
            // (0,75,-30) and the armor force is (0,150,-60).
            Shield.rigidbody.isKinematic = false;
            Shield.rigidbody.AddForce(vector * -300f);
            Shield.rigidbody.AddRelativeTorque(6000f, 6000f, 0f);
            Armor.transform.parent = null;
            Armor.AddComponent(typeof(Rigidbody));
            Armor.rigidbody.AddForce(vector * -600f);
            Armor.rigidbody.AddRelativeTorque(6000f, 6000f, 0f);
        }
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(Shield);
        UnityEngine.Object.Destroy(Armor);
    }
}
