/*
 * Drives one enemy that walks forward, can steal a flower and carry it back to where it spawned,
 * gets stunned by damage, and is knocked down by bombs, gum, pushes or mine waves. Each frame
 * Update picks one behaviour: stunned, looking around, retreating or walking, and it also steers
 * home whenever a flower is carried or a retreat is under way. Enemies on the same layer
 * coordinate through SendMessage, reacting when a broadcast tree number equals half or a quarter
 * of their own. Every knock-down path first calls backFlower, which returns any carried flower and
 * sets dead_check, and the dead flag stops a second knock-down. Start must run before damage or
 * collisions arrive, since it looks up the gameplay object, the player and the prefabs by tag.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_headBand : MonoBehaviour
{
    /// <summary>
    /// Start copies the two HP values into the working fields, and they are restored when a stun
    /// ends; dizyPrefabHeight lifts the stun marker above the enemy.
    /// </summary>
    public float enemyHpSet=20;
    public float enemyExtraHpSet=40;
    public float dizyTimeSet=5;
    public float dizyPrefabHeight=1f;

    GameObject dizyPrefab;
    GameObject dizyPrefabTmp;

    /// <summary>
    /// enemyHp takes damage until the stun; enemyExtraHp keeps taking damage during the stun, and
    /// using it up knocks the enemy down.
    /// </summary>
    float enemyHp;
    float enemyExtraHp;
    bool stunned = false;
    float dizyTime;

    GameObject gamePlay;
    GameObject player;
    CharacterController controller;
    bool dead;

    /// <summary>
    /// Set by backFlower, and knock-down code goes on only when it is true.
    /// </summary>
    bool dead_check=false;

    public float enemy_movespeed=0.2f;
    Vector3 BombPosition;
    Vector3 StartPosition;

    /// <summary>
    /// getFlower is true while a flower is carried; goback makes Update turn toward StartPosition;
    /// getCenter records that the center trigger was crossed, so a later wall hit removes the
    /// enemy.
    /// </summary>
    bool getFlower, goback, getCenter;

    GameObject flowerIcon;    
    GameObject flowerIconTmp;
    GameObject flowerTarget;

    /// <summary>
    /// Tree number 1 marks the leader, which keeps its arm band and alone broadcasts setTreeStun.
    /// </summary>
    int enemy_treenum;

    bool lookaround;
    float tmpspeed;
	bool goback_flag=false;
	bool stunned_flag=false;
    bool treegoback;
    string tmpAni;
	
    GameObject banner;
    GameObject tmpbanner;

    GameObject FlowerEffect;
	
	////////////// For discovering trees
	public virtual void setTreeStun(int stunnum){
		// Uses integer division, so the leader's broadcast of 1 matches tree numbers 2 to 7 (for
		// example 3/2 = 1 and 6/4 = 1), but not 1 itself (1/2 = 0) or 8 (8/2 = 4, 8/4 = 2).
		if(stunnum==enemy_treenum/2 || stunnum==enemy_treenum/4)
			lookaround=true;			
	}
	public virtual void setTreeNum(int treenum){
        enemy_treenum = treenum;
        
        // Every tree number other than 1 asks a sibling component to drop the leader arm band.
        if(enemy_treenum!=1)
        SendMessage("closeLeaderArmBand");
	}
	public virtual void setTreeGoback(int gobacknum){
        if (gobacknum == enemy_treenum / 2 || gobacknum == enemy_treenum / 4)
        {
            treegoback = true;
            // The icon is also checked, so a leftover flower icon is cleared even when getFlower
            // is already false.
            if (getFlower || flowerIconTmp)
            {
                backFlower();
                Destroy(flowerIconTmp);
            }
        }
	}
	public virtual void setGoback(){
        // treegoback is set below, so this runs at most once: it adds a banner, drops any flower,
        // cancels the stun and swaps the walk animation to "leader".
        if (!treegoback)
        {
            tmpbanner = (GameObject)Instantiate(banner, this.transform.position, this.transform.rotation);
            tmpbanner.transform.parent = gameObject.transform;
            tmpbanner.transform.localPosition = new Vector3(0, 0.58f, 0.2f);
            

            if (getFlower || flowerIconTmp)
            {
                backFlower();
                Destroy(flowerIconTmp);
            }
            treegoback = true;
            stunned = false;
            stunned_flag = false;
            if (dizyPrefabTmp)
                Destroy(dizyPrefabTmp);
            tmpAni = "leader";

		}
	}
	public virtual void setMovespeed(float tmp){
		enemy_movespeed=tmp;
	}
    public virtual void setBombPosition(Vector3 tmppos)
    {
        BombPosition = tmppos;
    }
    public virtual void backFlower()
    {
        // Callers read dead_check right after this call, and both branches end by setting it true.
        dead_check = false;
        if (getFlower)
        {
            // Gives the flower back to play: it restores its tag, updates the gameplay count,
            // spawns the effect, re-enables it and plays its grow animation.
            flowerTarget.tag = "flower";
            gamePlay.SendMessage("AddFlower");
            GameObject tmpEffect = (GameObject)Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation);
            tmpEffect.transform.eulerAngles = new Vector3(-90, 180, 0);
            tmpEffect.AddComponent("FlowerEffect");
            flowerTarget.SetActiveRecursively(true);
            flowerTarget.SendMessage("aniPlay", "grow");
            getFlower = false;

            dead_check = true;
        }
        else
            dead_check = true;
    }
    public virtual void Start()
    {
        tmpAni = "run";
        // Builds a looping clip from frames 5 to 60 of the stun clip.
        animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);	
			if(!gamePlay)
				gamePlay = GameObject.FindWithTag("GamePlay");
			if(!player)
				player = GameObject.FindWithTag("Player");
			
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");
			
			dizyPrefab = GameObject.FindWithTag("star");
			flowerIcon = GameObject.FindWithTag("flower_icon");
        banner= GameObject.FindWithTag("banner");
			
        enemyHp=enemyHpSet;
        enemyExtraHp=enemyExtraHpSet;
			
        transform.LookAt(player.transform);
        animation.wrapMode = WrapMode.Loop;
            // A random start time from 0 to 40 and a lookAround speed from 0.7 to 1.3 stop enemies
            // from animating in lockstep.
            tmpspeed=Random.Range(0,40);
        animation["run"].time=tmpspeed;
        animation["run"].speed=2;
            animation["lookAround"].time=tmpspeed;
            float tmp=Random.Range(0.7f,1.3f);
            animation["lookAround"].speed=tmp;
			
        // Layer 1 with WrapMode.Once lets the hit reaction play once over the looping base
        // animations.
        animation["underAttack"].layer = 1; 
        animation["underAttack"].wrapMode = WrapMode.Once;
			
			// Update steers back to this point when goback or a retreat is active.
			StartPosition = transform.position;
			
			
			
    }
    public virtual void Update()  
    {
		if(goback || (treegoback && !stunned))
		{
			// This only turns the enemy; the forward Translate further down moves it, so it heads
			// home while it is not stunned or looking around.
			Quaternion rotation = Quaternion.LookRotation(StartPosition - transform.position,Vector3.up);
		    transform.rotation = Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime * 6.0f);
			// Arrival counts within 0.1 units, or within 0.5 when the enemy is off-screen.
			if(Vector3.Distance(StartPosition,transform.position) < 0.1f || (Vector3.Distance(StartPosition,transform.position) < 0.5f && !renderer.isVisible))
			{
                // Getting home with a stolen flower costs the player an attack and a hurt before
                // the enemy is removed.
                if (getFlower && !treegoback)
				{
				gamePlay.SendMessage("ApplyAttack");
				player.SendMessage("Hurt");
				getFlower=false;
				Destroy(gameObject);
				}
				else
				Destroy(gameObject);
			}
		}
        // With dizyTimeSet 5, about five seconds spent stunned or looking around ends that state
        // and resets both HP pools.
        if (dizyTime > dizyTimeSet) {
            dizyTime = 0;
            stunned = false;
			stunned_flag=false;
			lookaround = false;
            enemyHp = enemyHpSet;
            enemyExtraHp = enemyExtraHpSet;
            if (dizyPrefabTmp)
                Destroy(dizyPrefabTmp);
        }

        if (stunned) {
            dizyTime += Time.deltaTime;

            animation.CrossFade("stun");

            if (tmpbanner)
                tmpbanner.SetActiveRecursively(false);

			// The leader broadcasts only once per stun, since stunned_flag stays set until the
			// timer ends.
			if(!stunned_flag && enemy_treenum==1){
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(GameObject  go in gos){
					if(go.layer==gameObject.layer)
					go.SendMessage("setTreeStun",enemy_treenum,SendMessageOptions.DontRequireReceiver);
				}
				stunned_flag=true;
			}
        }
        else if (lookaround)
        {
            animation.CrossFade("lookAround");
            dizyTime += Time.deltaTime;
        }
        else if (treegoback)
        {
			// goback_flag is never cleared, so each enemy broadcasts its retreat once.
			if(!goback_flag)
			{
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(GameObject  go in gos){
					if(go.layer==gameObject.layer)
					go.SendMessage("setTreeGoback",enemy_treenum,SendMessageOptions.DontRequireReceiver);
				}
				goback_flag=true;
			}
            if (tmpbanner)
                tmpbanner.SetActiveRecursively(true);

            // Moves along local z, so the path follows the facing set by LookAt in Start or by the
            // turn above.
            transform.Translate(0, 0, Time.deltaTime*enemy_movespeed);
            animation.CrossFade(tmpAni);
        }
        else {
            transform.Translate(0, 0 ,Time.deltaTime*enemy_movespeed);
             animation.CrossFade(tmpAni);
        }
    }

    public virtual void ApplyPush(int count) {
        if (!dead)
        {
            backFlower();
            if (dead_check)
            {
                // For counts of 6 or more, the stored BombPosition is moved by up to ±0.7 in x and
                // +0.5 in z, then turned from local into world space; smaller counts send it
                // unchanged.
                if (count >= 6)
                {
                    BombPosition.x = BombPosition.x + Random.Range(-0.7f, 0.7f);
                    BombPosition.z = BombPosition.z + 0.5f;
                    gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);        // Get attaked direction from here
                }
                else
                    gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);        // Get attaked direction from here

                gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                gamePlay.SendMessage("EnemyDown", gameObject);
                dead = true;
            }
        }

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

    public virtual void ApplyDamage(float damage) {
        // With the defaults 20 and 40 and hits of 15: the first hit leaves 5 HP; the second stuns
        // the enemy, adds the star marker and lowers the extra HP to 25; then 25 becomes 10, and
        // the next hit knocks it down.
        if (enemyHp - damage > 0)
        {
            enemyHp = enemyHp - damage;
            animation.CrossFade("underAttack");
        }
        else {
			// Reaching the stun point on the leader tells the gameplay object that the leader was
			// hit.
			if(enemy_treenum==1){
				gamePlay.SendMessage("hitLeader");
			}
            if (!stunned) {
                dizyPrefabTmp = (GameObject)Instantiate(dizyPrefab, this.transform.position, this.transform.rotation);
                Vector3 V3tmp = dizyPrefabTmp.transform.position;
                V3tmp.y = V3tmp.y + dizyPrefabHeight;
                dizyPrefabTmp.transform.position = V3tmp;
                dizyPrefabTmp.transform.parent = gameObject.transform;

            }
            enemyHp = 0;
            stunned = true;

            if (enemyExtraHp - damage > 0)
                enemyExtraHp = enemyExtraHp - damage;
            else
            {
                backFlower();
                if (dead_check && !dead)
                {
                    gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDown", gameObject);
                    dead = true;
                }
            }
        }
    } 

    public virtual void OnCollisionStay(Collision other) 
    { 
        
        if (!dead)
        {
            if (other.gameObject.tag == "Bomb" || other.gameObject.tag == "GumMan")     // Only bomb or gum can kill it
            {
                // The colliding object must carry an EnemyCount with a count of at least 1 to
                // knock the enemy down.
                EnemyCount tmp = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
                int bombCount = tmp.getbombCount();
                if (bombCount >= 1)
                {
                    backFlower();
                    if (dead_check)
                    {
                        if (other.gameObject.tag == "Bomb")
                            other.gameObject.tag = "none";
                        // The contact normal is negated before sending and gives the attack
                        // direction.
                        BombPosition = other.contacts[0].normal;
                        gamePlay.SendMessage("setbombPos", BombPosition * (-1), SendMessageOptions.DontRequireReceiver);        // Get attaked direction from here
                        gamePlay.SendMessage("setCountNum", bombCount, SendMessageOptions.DontRequireReceiver);
                        gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                        gamePlay.SendMessage("EnemyDown", gameObject);
                        dead = true;
                    }
                }
            }
        }
    } 

    public virtual void OnCollisionEnter(Collision other) 
    {
        if (!dead)
        {
            if (other.gameObject.tag == "mine_wave")
            {
                backFlower();
                if (dead_check)
                {

                    BombPosition = other.contacts[0].normal;
                    gamePlay.SendMessage("setbombPos", BombPosition * (-1), SendMessageOptions.DontRequireReceiver);        // Get attaked direction from here
                    // A mine wave always reports a count of 6.
                    gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
                    gamePlay.SendMessage("EnemyDown", gameObject);
                    dead = true;
                }
            } 
        }
    } 

    public virtual void OnTriggerEnter(Collider other)
    {
		bool go=true;
        if (!dead)
        {
            if (other.tag == "flower")
            {
				// A flower is taken only when none is carried and no retreat is on; it is hidden,
				// retagged, counted off, and shown as an icon one unit above the enemy while it
				// heads home.
				if(!getFlower && !treegoback )
				{
					other.tag="flower_take";
					other.gameObject.SetActiveRecursively(false);
					flowerTarget = other.gameObject;
					gamePlay.SendMessage("SubFlower");
					getFlower=true;
					goback=true;
					flowerIconTmp = (GameObject)Instantiate(flowerIcon, this.transform.position, this.transform.rotation);
					Vector3 V3tmp = flowerIconTmp.transform.position;
					V3tmp.y = V3tmp.y + 1 ;
					flowerIconTmp.transform.position = V3tmp;
					flowerIconTmp.transform.parent = gameObject.transform;
				}
            }
            else if (other.tag == "center")
            {
                getCenter = true;
                FlowerLifeControl flowerLifeControl = (FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
                bool check = flowerLifeControl.checkZero();
                // go is always true, so the enemy turns back only when checkZero returns true.
                if (check == go)
                    goback = true;

            }
            else if (other.tag == "wall")
            {
                // Reaching a wall after the center removes the enemy, and a carried flower costs
                // the player an attack and a hurt first.
                if (getCenter)
                {
					if(getFlower && !treegoback)
                    {
                        gamePlay.SendMessage("ApplyAttack");
                        player.SendMessage("Hurt");
                        getFlower=false;
                        Destroy(gameObject);
                    }
                    else
                        Destroy(gameObject);
                }
            }
        }
    }
}
