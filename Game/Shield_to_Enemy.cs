/*
 * Sits on a shield and forwards hits on it to the Enemy object: pushes, damage and push-downs are
 * relayed by SendMessage, and a bomb striking the shield downs the enemy directly. Each relay does
 * nothing while Enemy is unset.
 */
using System;
using UnityEngine;

[Serializable]
public class Shield_to_Enemy : MonoBehaviour
{
    public GameObject Enemy;

    private Vector3 BombPosition;

    public void Main()
    {
    }

    /// <summary>
    /// Holds the launch direction until throwApplyPush hands it to the enemy.
    /// </summary>
    public virtual void throwsetBombPosition(Vector3 tmppos)
    {
        BombPosition = tmppos;
    }

    public virtual void push(float power)
    {
        if (Enemy)
        {
            // On the shield enemy, PushBack plays a hit sound and moves the enemy by power along
            // its local forward axis.
            Enemy.SendMessage("PushBack", power, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void throwApplyDamage(float damage)
    {
        if (Enemy)
        {
            Enemy.SendMessage("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// The bomb position must reach the enemy before ApplyPush, which reads it.
    /// </summary>
    public virtual void throwApplyPush(float damage)
    {
        if (Enemy)
        {
            Enemy.gameObject.SendMessage("setBombPosition", BombPosition, SendMessageOptions.DontRequireReceiver);
            Enemy.gameObject.SendMessage("ApplyPush", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Bomb" && Enemy)
        {
            // A bomb hitting the shield downs the enemy as a count of 6.
            Enemy.GetComponent("EnemyParameter_shield").SendMessage("ApplyPush", 6, SendMessageOptions.DontRequireReceiver);
        }
    }
}
