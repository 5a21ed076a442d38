/*
 * Drives a gun-carrying enemy that walks forward until the player is within dist, stands idle for
 * one pass of its idle clip, plays the shoot clip and fires one bullet from its second half, then
 * turns back to its spawn point and destroys itself there. Each frame Update picks one behaviour
 * in priority order: stunned, aiming, shooting, then walking, and walking also carries the return
 * trip. Damage uses two-stage HP and a timed stun. Pushes, bombs and mine waves down the enemy at
 * once by sending the launch direction, the count and the down messages to the GamePlay object.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyParameter_weapon : MonoBehaviour
{
    private GameObject gamePlay;

    private GameObject player;

    public bool dead;

    public float enemy_movespeed = 0.2f;

    /// <summary>
    /// Update compares the distance to the player against this every frame, but only while goback
    /// is not set.
    /// </summary>
    public float dist; //開始開槍的距離

    private Vector3 StartPosition;

    private bool goback;

    private bool lookaround;

    /// <summary>
    /// Set once the idle clip has run out. It keeps Update in the shoot branch even though the
    /// distance check sets lookaround again on later frames.
    /// </summary>
    private bool isShot; //開槍後..

    private bool isFire;

    public float enemyHpSet = 20f;

    public float enemyExtraHpSet = 40f;

    public float dizyTimeSet = 5f;

    public float dizyPrefabHeight = 1f;

    private GameObject dizyPrefab; //星星

    private GameObject dizyPrefabTmp; //星星產生後的暫時Prefab

    private float enemyHp;

    private float enemyExtraHp;

    private bool stunned;

    private float dizyTime; //HP歸0後的暈眩時間

    private bool treegoback;

    private Vector3 BombPosition;

    public GameObject bulletPrefab;

    public Transform firePoint;

    private GameObject SoundFX;

    private GameObject bullet; //產生的子彈存放

    private bool stunned_flag;

    public void Main()
    {
    }

    public virtual void setMovespeed(float tmp)
    {
        enemy_movespeed = tmp;
    }

    /// <summary>
    /// This order carries no group number. Update acts on it only while the enemy is neither dead
    /// nor stunned.
    /// </summary>
    public virtual void setGoback()
    {
        treegoback = true;
    }

    public virtual void setBombPosition(Vector3 tmppos)
    {
        BombPosition = tmppos;
    }

    public virtual void Start()
    {
        if (!gamePlay)
        {
            gamePlay = GameObject.FindWithTag("GamePlay");
        }
        player = GameObject.FindWithTag("Player");
        SoundFX = GameObject.FindWithTag("SoundFX");
        // Facing the player at spawn means the forward Translate in Update walks toward where the
        // player stood.
        transform.LookAt(player.transform);
        dizyPrefab = GameObject.FindWithTag("star");
        animation["wp_run"].wrapMode = WrapMode.Loop;
        animation["wp_stun"].wrapMode = WrapMode.Loop;
        enemyHp = enemyHpSet;
        enemyExtraHp = enemyExtraHpSet;
        // The spawn point is the return target. Update destroys the enemy within 0.1 units of it,
        // or within 0.5 units once it is off screen.
        StartPosition = transform.position;
    }

    public virtual void Update()
    {
        if (goback || (treegoback && !dead && !stunned))
        {
            // Only turns toward the spawn point. The forward step comes from the walking branch at
            // the end of Update, because the aim and shoot branches exclude goback and group
            // retreats. At 60 frames per second the factor 6 × 1/60 = 0.1 closes a tenth of the
            // remaining angle each frame.
            Quaternion to = Quaternion.LookRotation(StartPosition - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * 6f);
            if (Vector3.Distance(StartPosition, transform.position) < 0.1f)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
            else if (Vector3.Distance(StartPosition, transform.position) < 0.5f && !renderer.isVisible)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        else if (Vector3.Distance(player.transform.position, transform.position) < dist && !goback)
        {
            // Not reached while goback is set, so an enemy heading home never stops to aim again.
            lookaround = true;
        }
        // After more than dizyTimeSet seconds of stun, the enemy recovers with full HP and extra
        // HP and drops any pending aim. Only the stunned branch advances dizyTime.
        if (!(dizyTime <= dizyTimeSet))
        {
            dizyTime = 0f;
            stunned = false;
            stunned_flag = false;
            lookaround = false;
            enemyHp = enemyHpSet;
            enemyExtraHp = enemyExtraHpSet;
            if (dizyPrefabTmp)
            {
                UnityEngine.Object.Destroy(dizyPrefabTmp);
            }
        }
        if (stunned)
        {
            dizyTime += Time.deltaTime;
            animation.CrossFade("wp_stun");
            if (!stunned_flag)
            {
                stunned_flag = true;
            }
        }
        else if (lookaround && !dead && !goback && !treegoback && !isShot)
        {
            // Stands still while aiming. isShot is set once this clip nears its end, which hands
            // control to the shoot branch on the next frame.
            animation.CrossFade("wp_idle");
            MonoBehaviour.print("111");
            // The idle clip counts as finished 0.1 seconds before its end.
            if (!(animation["wp_idle"].time < animation["wp_idle"].length - 0.1f))
            {
                MonoBehaviour.print("222");
                lookaround = false;
                isShot = true;
            }
        }
        else if (isShot && !dead && !goback && !treegoback)
        {
            MonoBehaviour.print("33");
            animation.CrossFade("shoot");
            if (animation["shoot"].time < animation["shoot"].length - 0.1f)
            {
                // The shot comes from the second half of the shoot clip; Fire guards itself so
                // only one bullet is ever spawned.
                if (!(animation["shoot"].time < animation["shoot"].length * 0.5f))
                {
                    Fire();
                }
            }
            else
            {
                // After shooting the enemy always retreats.
                isShot = false;
                goback = true;
            }
        }
        else if (!dead)
        {
            // Moves along the local forward axis at enemy_movespeed units per second. With the
            // default 0.2, that is about 0.0033 units in a 60 fps frame.
            transform.Translate(0f, 0f, Time.deltaTime * enemy_movespeed);
            animation.CrossFade("wp_run");
        }
    }

    /// <summary>
    /// This path has no flower or shield handling. The push downs the enemy at once unless it is
    /// already dead.
    /// </summary>
    public virtual void ApplyPush(int count)
    {
        if (!dead)
        {
            // With BombPosition (0, 0, 1) and a count of 6, x becomes a random value in [-0.7,
            // 0.7] and z becomes 1.5, and the result is rotated from local into world space. The
            // field itself keeps the changed values.
            if (count >= 6)
            {
                BombPosition.x += UnityEngine.Random.Range(-0.7f, 0.7f);
                BombPosition.z += 0.5f;
                gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);
            }
            gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
            gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
            gamePlay.SendMessage("EnemyDown", gameObject);
            dead = true;
        }
    }

    public virtual void ApplyDamage(float damage)
    {
        // A hit that would bring enemyHp to zero or below stuns instead of subtracting. With the
        // defaults, a 20 hit leaves enemyHp 0 and extra HP 20, and a second 20 hit takes extra HP
        // to 0 and downs the enemy.
        if (enemyHp - damage <= 0f)
        {
            if (!stunned)
            {
                // The stars are spawned only on the first stun, dizyPrefabHeight above the enemy.
                // They are parented to it, so they follow it until the recovery in Update destroys
                // them.
                dizyPrefabTmp = (GameObject)UnityEngine.Object.Instantiate(dizyPrefab, transform.position, transform.rotation);
                float y = dizyPrefabTmp.transform.position.y + dizyPrefabHeight;
                Vector3 position = dizyPrefabTmp.transform.position;
                position.y = y;
                dizyPrefabTmp.transform.position = position;
                dizyPrefabTmp.transform.parent = gameObject.transform;
            }
            enemyHp = 0f;
            stunned = true;
            // Same two-stage HP as the shield enemy: first stun, then extra HP until downed.
            if (!(enemyExtraHp - damage <= 0f))
            {
                enemyExtraHp -= damage;
            }
            else if (!dead)
            {
                gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDown", gameObject);
                dead = true;
            }
        }
        else
        {
            enemyHp -= damage;
            // A hit that leaves HP above zero only cross-fades into the stun clip as a reaction.
            // stunned stays false, so the walk resumes on the next frame.
            animation.CrossFade("wp_stun");
        }
    }

    public virtual void Fire()
    {
        // isFire is never cleared, so each enemy fires at most once.
        if (!isFire)
        {
            isFire = true;
            SoundFX.SendMessage("play_oneshot", "poison");
            // The bullet starts at firePoint and takes the enemy's current rotation.
            bullet = (GameObject)UnityEngine.Object.Instantiate(bulletPrefab, firePoint.position, transform.rotation);
        }
    }

    public virtual void OnCollisionStay(Collision other)
    {
        // Only bombs react here; a gum man touching this enemy has no effect.
        if (!dead && other.gameObject.tag == "Bomb")
        {
            EnemyCount enemyCount = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
            // The bomb must already have counted at least one enemy before it downs this one.
            int bombCount = enemyCount.getbombCount();
            if (bombCount >= 1)
            {
                // Retagging the bomb stops it downing other enemies through further contact.
                other.gameObject.tag = "none";
                BombPosition = other.contacts[0].normal;
                // The contact normal is reversed so the body is launched away from the bomb.
                gamePlay.SendMessage("setbombPos", BombPosition * -1f, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("setCountNum", bombCount, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDown", gameObject);
                dead = true;
            }
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (!dead && other.gameObject.tag == "mine_wave")
        {
            BombPosition = other.contacts[0].normal;
            gamePlay.SendMessage("setbombPos", BombPosition * -1f, SendMessageOptions.DontRequireReceiver);
            // A mine wave downs the enemy on first contact with a fixed count of 6, the value that
            // selects the scattered launch in ApplyPush.
            gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
            gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
            gamePlay.SendMessage("EnemyDown", gameObject);
            dead = true;
        }
    }
}
