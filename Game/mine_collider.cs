/*
 * When this object's trigger meets a collider tagged Mine, tells the GamePlay-tagged object to run
 * showChat07 and destroys itself 0.1 s later.
 */
using System;
using UnityEngine;

[Serializable]
public class mine_collider : MonoBehaviour
{
    private GameObject gamePlay;

    public virtual void Start()
    {
        gamePlay = GameObject.FindWithTag("GamePlay");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Mine")
        {
            gamePlay.SendMessage("showChat07");
            Destroy(gameObject, 0.1f);
        }
    }

    public virtual void Main()
    {
    }
}
