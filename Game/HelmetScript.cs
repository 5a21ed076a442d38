/*
 * Knocks the helmet off: HelmetFly detaches it, adds a Rigidbody if it lacks one, flings and spins
 * it, then destroys it a second later; HideHelmet removes the helmet and this script at once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HelmetScript : MonoBehaviour
{
    public GameObject Helmet;

    public void Main()
    {
    }

    public virtual IEnumerator HelmetFly(Vector3 pos)
    {
        if (Helmet)
        {
            Helmet.transform.parent = null;
            // The force points away from pos after lowering it by 0.25; for example, pos (0,0,1)
            // gives a force of (0,175,-700).
            Vector3 vector = pos - new Vector3(0f, 0.25f, 0f);
            if (!(Rigidbody)Helmet.GetComponent(typeof(Rigidbody)))
            {
                Helmet.AddComponent(typeof(Rigidbody));
            }
            Helmet.rigidbody.AddForce(vector * -700f);
            Helmet.rigidbody.AddRelativeTorque(6000f, 6000f, 0f);
        }
        yield return new WaitForSeconds(1f);
        UnityEngine.Object.Destroy(Helmet);
    }

    public virtual void HideHelmet()
    {
        UnityEngine.Object.Destroy(Helmet);
        UnityEngine.Object.Destroy(GetComponent("HelmetScript"));
    }
}
