/*
 * Runs one shielded enemy: it walks forward along its facing, takes damage, gets stunned, steals a
 * flower and carries it back to where it spawned, and is knocked down by bombs, gum, mine waves or
 * bullets. Start must run first, because it finds the GamePlay, Player, effect and icon objects
 * that every later method uses. Update picks one behaviour per frame from state flags in a fixed
 * priority: returning home, the stun timer, stunned, lookaround, tree retreat and plain advance.
 * Every knock-down path first calls backFlower, which returns a carried flower and sets
 * dead_check, and only then reports EnemyDown and sets dead so it cannot repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyParameter_shield : MonoBehaviour
{
    /// <summary>
    /// HP that must be used up before the enemy is stunned.
    /// </summary>
    public float enemyHpSet = 20f;

    /// <summary>
    /// Second pool that takes damage only once enemyHp has reached zero; using it up knocks the
    /// enemy down.
    /// </summary>
    public float enemyExtraHpSet = 40f;

    /// <summary>
    /// Seconds that stun or lookaround last before Update resets the HP pools.
    /// </summary>
    public float dizyTimeSet = 5f;

    public float dizyPrefabHeight = 1f;

    private GameObject dizyPrefab; //星星

    private GameObject dizyPrefabTmp; //星星產生後的暫時Prefab

    private float enemyHp;

    private float enemyExtraHp;

    public bool stunned;

    private float dizyTime; //HP歸0後的暈眩時間

    private GameObject gamePlay;

    private GameObject player;

    private CharacterController controller;

    private bool dead;

    /// <summary>
    /// Set by backFlower; every knock-down path checks it, and backFlower leaves it true in both of
    /// its branches.
    /// </summary>
    private bool dead_check;

    public float enemy_movespeed = 0.2f;

    private Vector3 BombPosition;

    private Vector3 StartPosition;

    private bool getFlower;

    private bool goback;

    private bool getCenter;

    private GameObject flowerIcon; //搶到花時有東西跟在身上..

    private GameObject flowerIconTmp;

    private GameObject flowerTarget;

    /// <summary>
    /// Group number sent by setTreeNum; 1 marks the leader, and group messages go only to enemies
    /// on the same layer.
    /// </summary>
    private int enemy_treenum;

    private bool lookaround;

    private float tmpspeed;

    private bool goback_flag;

    private bool stunned_flag;

    private bool treegoback;

    private string tmpAni;

    private GameObject banner;

    private GameObject tmpbanner;

    private GameObject FlowerEffect;

    private GameObject SoundFX;

    public void Main()
    {
    }

    public virtual void setTreeStun(int stunnum)
    {
        // Integer division: the leader sends stunnum 1, and 2/2, 3/2, 4/4, 5/4, 6/4 and 7/4 all
        // give 1, so enemies with numbers 2 to 7 react, while the leader's own 1/2 and 1/4 give 0.
        if (stunnum == enemy_treenum / 2 || stunnum == enemy_treenum / 4)
        {
            lookaround = true;
        }
    }

    public virtual void setTreeNum(int treenum)
    {
        enemy_treenum = treenum;
        // Non-leaders hide their armband; this SendMessage uses the default options, so a missing
        // receiver is reported as an error.
        if (enemy_treenum != 1)
        {
            SendMessage("closeLeaderArmBand");
        }
    }

    public virtual void setTreeGoback(int gobacknum)
    {
        // Same matching on the sender's number: gobacknum 2 reaches enemies numbered 4 and 5
        // (halved) and 8 to 11 (quartered), so a retreat can spread outward through the group.
        if (gobacknum == enemy_treenum / 2 || gobacknum == enemy_treenum / 4)
        {
            treegoback = true;
            // The carried flower goes back and its floating icon is removed.
            if (getFlower || flowerIconTmp)
            {
                backFlower();
                UnityEngine.Object.Destroy(flowerIconTmp);
            }
        }
    }

    public virtual void setMovespeed(float tmp)
    {
        enemy_movespeed = tmp;
    }

    public virtual void setBombPosition(Vector3 tmppos)
    {
        BombPosition = tmppos;
    }

    /// <summary>
    /// Puts a stolen flower back: it is retagged, counted again by GamePlay, shown with an effect,
    /// reactivated and made to play its grow animation.
    /// </summary>
    public virtual void backFlower()
    {
        dead_check = false;
        if (getFlower)
        {
            flowerTarget.tag = "flower";
            gamePlay.SendMessage("AddFlower");
            GameObject gameObject = (GameObject)UnityEngine.Object.Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation);
            gameObject.transform.eulerAngles = new Vector3(-90f, 180f, 0f);
            gameObject.AddComponent("FlowerEffect");
            flowerTarget.SetActiveRecursively(true);
            flowerTarget.SendMessage("aniPlay", "grow");
            getFlower = false;
            dead_check = true;
        }
        else
        {
            dead_check = true;
        }
    }

    public virtual void Start()
    {
        tmpAni = "shield";
        // Frames 5 to 60 of the stun clip become a separate stun_loop clip.
        animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);
        if (!gamePlay)
        {
            gamePlay = GameObject.FindWithTag("GamePlay");
        }
        if (!player)
        {
            player = GameObject.FindWithTag("Player");
        }
        FlowerEffect = GameObject.FindWithTag("FlowerEffect");
        dizyPrefab = GameObject.FindWithTag("star");
        flowerIcon = GameObject.FindWithTag("flower_icon");
        banner = GameObject.FindWithTag("banner");
        SoundFX = GameObject.FindWithTag("SoundFX");
        enemyHp = enemyHpSet;
        enemyExtraHp = enemyExtraHpSet;
        // Needs an object tagged Player, found just above.
        transform.LookAt(player.transform);
        animation.wrapMode = WrapMode.Loop;
        // The int overload gives 0 to 39; together with the random lookAround speed, this makes
        // enemies start their animations out of step.
        tmpspeed = UnityEngine.Random.Range(0, 40);
        animation["shield"].time = tmpspeed;
        animation["lookAround"].time = tmpspeed;
        float speed = UnityEngine.Random.Range(0.7f, 1.3f);
        animation["lookAround"].speed = speed;
        // Layer 1 and Once let the hit reaction play over the base clip and then stop.
        animation["underAttack"].layer = 1;
        animation["underAttack"].wrapMode = WrapMode.Once;
        // The point the enemy returns to when it retreats.
        StartPosition = transform.position;
    }

    public virtual void Update()
    {
        // ShieldScript detaches the shield while stunned; the string "null" takes its else branch.
        if (animation.IsPlaying("stun"))
        {
            SendMessage("setParent", "null");
        }
        else if (animation.IsPlaying("shield"))
        {
            SendMessage("setParent", "Bip");
        }
        // Only turns toward home; the forward Translate further down does the moving, so a stunned
        // enemy with goback set turns but does not advance.
        if (goback || (treegoback && !stunned))
        {
            Quaternion to = Quaternion.LookRotation(StartPosition - transform.position, Vector3.up);
            transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * 6f);
            // Arrival needs 0.1 units on screen, or 0.5 units when the renderer is not visible.
            if (Vector3.Distance(StartPosition, transform.position) < 0.1f || (Vector3.Distance(StartPosition, transform.position) < 0.5f && !renderer.isVisible))
            {
                // Getting home with a stolen flower hurts the player; a group retreat does not.
                if (getFlower && !treegoback)
                {
                    gamePlay.SendMessage("ApplyAttack");
                    player.SendMessage("Hurt");
                    getFlower = false;
                }
                UnityEngine.Object.Destroy(gameObject);
            }
        }
        // Stun end: with the default 5 s, the first frame where dizyTime is past 5 clears stun and
        // lookaround, refills both HP pools and removes the stars.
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
            animation.CrossFade("stun");
            // The leader tells its layer just once per stun, guarded by stunned_flag, which the
            // stun end clears.
            if (!stunned_flag && enemy_treenum == 1)
            {
                GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
                int i = 0;
                for (int length = gos.Length; i < length; i++)
                {
                    if (gos[i].layer == gameObject.layer)
                    {
                        gos[i].SendMessage("setTreeStun", enemy_treenum, SendMessageOptions.DontRequireReceiver);
                    }
                }
                stunned_flag = true;
            }
            return;
        }
        if (lookaround)
        {
            // Lookaround uses the same dizyTime, so it ends through the same reset as a stun.
            dizyTime += Time.deltaTime;
            animation.CrossFade("lookAround");
            return;
        }
        if (treegoback)
        {
            // A retreating enemy passes the retreat on to its layer only once.
            if (!goback_flag)
            {
                GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
                int j = 0;
                for (int length2 = gos.Length; j < length2; j++)
                {
                    if (gos[j].layer == gameObject.layer)
                    {
                        gos[j].SendMessage("setTreeGoback", enemy_treenum, SendMessageOptions.DontRequireReceiver);
                    }
                }
                goback_flag = true;
            }
            transform.Translate(0f, 0f, Time.deltaTime * enemy_movespeed);
            animation.CrossFade(tmpAni);
            return;
        }
        transform.Translate(0f, 0f, Time.deltaTime * enemy_movespeed);
        animation.CrossFade(tmpAni);
    }

    public virtual void PushBack(float power)
    {
        SoundFX.SendMessage("play_oneshot", "shielddong");
        // Translate uses local z, so the sign of power sets the direction; the move is skipped on
        // level 102 or while stunned, but the sound always plays.
        if (Stage.current_Level != 102 && !stunned)
        {
            transform.Translate(0f, 0f, power);
        }
    }

    public virtual void ApplyPush(int count)
    {
        if (dead)
        {
            return;
        }
        // backFlower runs first so a carried flower goes back before the enemy is reported down.
        backFlower();
        if (!dead_check)
        {
            return;
        }
        SendMessage("delShield", BombPosition * 0.1f, SendMessageOptions.DontRequireReceiver);
        // From count 6 up, the bomb position gets a random x jitter of up to 0.7 and 0.5 more z,
        // and is turned from local into world direction; lower counts pass it on unchanged.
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

    public virtual void ApplySticky()
    {
        if (!dead)
        {
            backFlower();
            if (dead_check)
            {
                gamePlay.SendMessage("EnemyDownGum", gameObject, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDown", gameObject);
                dead = true;
            }
        }
    }

    public virtual void ApplyDamage(float damage)
    {
        // Example: with 20 HP, hits of 8 leave 12, then 4, each playing underAttack; the third hit
        // stuns with enemyExtraHp 40-8=32. While stunned enemyHp stays 0, so every later hit lands
        // here, and four more hits of 8 take 32 to 0 and knock the enemy down.
        if (enemyHp - damage <= 0f)
        {
            if (enemy_treenum == 1)
            {
                gamePlay.SendMessage("hitLeader");
            }
            // Stars spawn only on the first stun, one unit above the enemy and parented to it so
            // they follow it.
            if (!stunned)
            {
                dizyPrefabTmp = (GameObject)UnityEngine.Object.Instantiate(dizyPrefab, transform.position, transform.rotation);
                float y = dizyPrefabTmp.transform.position.y + dizyPrefabHeight;
                Vector3 position = dizyPrefabTmp.transform.position;
                position.y = y;
                dizyPrefabTmp.transform.position = position;
                dizyPrefabTmp.transform.parent = gameObject.transform;
            }
            enemyHp = 0f;
            stunned = true;
            if (!(enemyExtraHp - damage <= 0f))
            {
                enemyExtraHp -= damage;
            }
            else
            {
                backFlower();
                if (dead_check && !dead)
                {
                    SendMessage("delShield", new Vector3(0.1f, 0.1f, 0.1f), SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDown", gameObject);
                    dead = true;
                }
            }
        }
        else
        {
            enemyHp -= damage;
            animation.CrossFade("underAttack");
        }
    }

    public virtual void OnCollisionStay(Collision other)
    {
        // Bombs and gum men carry an EnemyCount; a count of 1 or more knocks the enemy down while
        // contact lasts.
        if (!dead && (other.gameObject.tag == "Bomb" || other.gameObject.tag == "GumMan"))
        {
            EnemyCount enemyCount = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
            int bombCount = enemyCount.getbombCount();
            if (bombCount >= 1)
            {
                backFlower();
                if (dead_check)
                {
                    if (other.gameObject.tag == "Bomb")
                    {
                        // Retagged so that checks for "Bomb" no longer match this bomb.
                        other.gameObject.tag = "none";
                    }
                    // The contact normal becomes the knock-down direction; GamePlay gets it
                    // reversed.
                    BombPosition = other.contacts[0].normal;
                    SendMessage("delShield", BombPosition * 0.1f, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("setbombPos", BombPosition * -1f, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("setCountNum", bombCount, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDown", gameObject);
                    dead = true;
                }
            }
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (!dead && other.gameObject.tag == "mine_wave")
        {
            backFlower();
            if (dead_check)
            {
                BombPosition = other.contacts[0].normal;
                gamePlay.SendMessage("setbombPos", BombPosition * -1f, SendMessageOptions.DontRequireReceiver);
                // A mine wave always reports a count of 6.
                gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDown", gameObject);
                dead = true;
            }
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        bool go = true;
        if (dead)
        {
            return;
        }
        if (other.tag == "flower")
        {
            // A flower already carried, or a group retreat, blocks taking another.
            if (!getFlower && !treegoback)
            {
                // The flower is hidden and retagged rather than destroyed, so backFlower can
                // restore it.
                other.tag = "flower_take";
                other.gameObject.SetActiveRecursively(false);
                flowerTarget = other.gameObject;
                gamePlay.SendMessage("SubFlower");
                getFlower = true;
                goback = true;
                flowerIconTmp = (GameObject)UnityEngine.Object.Instantiate(flowerIcon, transform.position, transform.rotation);
                float y = flowerIconTmp.transform.position.y + 1f;
                Vector3 position = flowerIconTmp.transform.position;
                position.y = y;
                flowerIconTmp.transform.position = position;
                flowerIconTmp.transform.parent = gameObject.transform;
            }
        }
        else if (other.tag == "center")
        {
            getCenter = true;
            FlowerLifeControl flowerLifeControl = (FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
            bool check = flowerLifeControl.checkZero();
            // go is always true, so the enemy heads home only when FlowerLifeControl.checkZero
            // reports true.
            if (check == go)
            {
                goback = true;
            }
        }
        else if (other.tag == "wall" && getCenter)
        {
            if (getFlower && !treegoback)
            {
                gamePlay.SendMessage("ApplyAttack");
                player.SendMessage("Hurt");
                getFlower = false;
            }
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
