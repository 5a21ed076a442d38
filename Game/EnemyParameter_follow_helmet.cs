/*
 * Drives one enemy that walks one of five iTween paths toward the player, can take a flower and
 * carry it back, and can be stunned and killed. Path progress lives in hSliderValue: Update moves
 * it forward, and Uturn moves it back once goback or treegoback is set. ApplyDamage, ApplyPush and
 * the collision handlers lower two hp pools. Running out of the first pool stuns the enemy for
 * dizyTimeSet seconds. Running out of the second, or a heavy push or a bomb, calls backFlower and
 * then reports the death to the GamePlay object through SendMessage. The tree messages link
 * enemies on the same layer: a lower-numbered sender makes higher-numbered receivers look around
 * or retreat. setPathNum must run before Start, because Start reads pathNum to pick the path.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_follow_helmet : MonoBehaviour
{
	/// <summary>
	/// Base values copied into enemyHp and enemyExtraHp in Start and again when a stun ends. The
	/// extra pool only drains while hp is pinned at 0.
	/// </summary>
	public float enemyHpSet = 80;
	public float enemyExtraHpSet = 40;
	
	/// <summary>
	/// Seconds a stun or lookaround lasts before Update clears it and restores both hp pools.
	/// </summary>
	public float dizyTimeSet = 5;
	public float dizyPrefabHeight= 1f;
	GameObject dizyPrefab;
	GameObject dizyPrefabTmp;
	
	//===hp===
	 float enemyHp;
	 float enemyExtraHp;
	 bool stunned = false;
	float dizyTime;
	//===hp===
	
	//old==
	GameObject gamePlay;
	GameObject player;
	CharacterController controller;
	//old==
	
	bool dead = false;
	/// <summary>
	/// backFlower clears this first and sets it true again on both of its branches, so callers test
	/// it before reporting a death.
	/// </summary>
	bool dead_check = false;
	
	public float enemy_movespeed = 0.2f;
	
	int pathNum;
	int EnemyNum;
	
	/// <summary>
	/// Fraction of the path passed to iTween.PutOnPath. Going forward it rises by enemy_movespeed/3
	/// per second, so at 0.2 it reaches 0.9 after 0.9/(0.2/3) = 13.5 s.
	/// </summary>
	public float hSliderValue = 0f;
	Vector3[] path;
	iTweenPath tweenPath;
	public iTween.LoopType LoopType = iTween.LoopType.none;
	public iTween.EaseType EaseType =iTween.EaseType.linear;
	
	Vector3 BombPosition;
	
	bool getFlower = false;
	bool goback = false;
	bool lookonce = false;
	bool getCenter = false;
	GameObject flowerIcon;
	GameObject flowerIconTmp;
	
	//treeenemy
	GameObject flowerTarget;
	/// <summary>
	/// 1 marks the leader. Tree messages carry the sender's number, and a receiver reacts only when
	/// that number is lower than its own.
	/// </summary>
	public int enemy_treenum = 0;
	bool lookaround = false;
	float tmpspeed;
	bool goback_flag = false;
	bool stunned_flag = false;
	bool treegoback = false;
	
	//banner
	string tmpAni = "";
	GameObject banner;
	GameObject tmpbanner;
	
	//flowerEffect
	GameObject FlowerEffect;
	
	/// <summary>
	/// Stays true until the helmet is first knocked off. Both the easy-mode push branch and the
	/// helmet branch of ApplyDamage require it.
	/// </summary>
	bool keepHelmet = true;
	
	//SoundFX
	GameObject SoundFX;
	
	
//=================================================Treemsg======================================
	public void setTreeStun(int stunnum)
	{
		// A follower numbered 2 reacts to the leader's 1 here. A receiver with the same number
		// ignores its own broadcast.
		if(stunnum<enemy_treenum)		lookaround = true;
	}
	public void setTreeNum(int treenum)
	{
		enemy_treenum = treenum;
		// Any number other than 1 turns this enemy into a follower: no armband or helmet, and hp
		// cut to 20.
		if(enemy_treenum!= 1)
		{
			// Unlike the next call, this one does not pass DontRequireReceiver, so Unity reports
			// an error if nothing on this object handles it.
			this.SendMessage("closeLeaderArmBand");
			this.SendMessage("HideHelmet",SendMessageOptions.DontRequireReceiver);
			
			enemyHpSet = 20;
			enemyExtraHpSet = 40;
			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;
			keepHelmet = false;
		}
		
	}
	
	public void setTreeGoback(int gobacknum)
	{	
		if(gobacknum<enemy_treenum)
		{
			// Makes Update call Uturn every frame. A held flower is returned first, and its icon
			// is destroyed.
			treegoback = true;
			if(getFlower || flowerIconTmp)
			{
				backFlower();
				Destroy(flowerIconTmp);
			}
		}
	}
	public void setGoback()
	{
			// Runs only once per retreat: it adds a banner child, clears any stun and its star,
			// and switches the walk animation to "leader".
			if(!treegoback)
			{
				tmpbanner = Instantiate(banner,transform.position,transform.rotation) as GameObject;
				tmpbanner.transform.parent = this.gameObject.transform;
				tmpbanner.transform.localPosition = new Vector3(0,0.58f,0.2f);
				
				if(getFlower || flowerIconTmp)
				{
					backFlower();
					Destroy(flowerIconTmp);
				}
				treegoback = true;
				stunned = false;
				stunned_flag = false;
				if(dizyPrefabTmp)Destroy(dizyPrefabTmp);
				tmpAni = "leader";
			}
	
	}
	
	public void setPathNum(float tmp)
	{
		// Casts toward zero, so 2.7 selects path 2.
		pathNum =(int) tmp;
	}
	public void setMovespeed(float tmp)
	{	
		enemy_movespeed = tmp;
	}
	public void setBombPosition(Vector3 tmppos)
	{
		BombPosition = tmppos;
	}
	

	public void backFlower()
	{
		// If a flower is held, this puts it back: it restores the "flower" tag, tells GamePlay to
		// add it, spawns the effect and reactivates the object with its grow animation.
		dead_check = false;
	if(getFlower)
	{
		
		
		
		flowerTarget.tag = "flower";
		gamePlay.SendMessage("AddFlower");
		GameObject tmp = Instantiate(FlowerEffect,flowerTarget.transform.position,flowerTarget.transform.rotation) as GameObject;
		tmp.transform.eulerAngles = new Vector3(-90,180,0);
		tmp.AddComponent("FlowerEffect");
		
		
		
		flowerTarget.SetActiveRecursively(true);
		flowerTarget.SendMessage("aniPlay","grow");
		getFlower = false;
		
		//dead//
		dead_check = true;
		//dead//
	}
		
	else
		dead_check = true;
	}
	 
	
	// Use this for initialization
	public void Start () 
	{
		tmpAni = "run";
		
		// Copies frames 5 to 60 of the stun clip into a new clip named stun_loop.
		animation.AddClip(animation["stun"].clip,"stun_loop",5,60);
		if(!gamePlay) gamePlay = GameObject.FindWithTag("GamePlay");
		if(!player) player = GameObject.FindWithTag("Player");
		
		// These tagged scene objects are the templates that Instantiate clones later.
		dizyPrefab = GameObject.FindWithTag("star");
		flowerIcon = GameObject.FindWithTag("flower_icon");
		
		banner = GameObject.FindWithTag("banner");
		
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");
		
		SoundFX = GameObject.FindWithTag("SoundFX");

		enemyHp = enemyHpSet;
		enemyExtraHp = enemyExtraHpSet;
		
		tweenPath = (iTweenPath)gamePlay.GetComponent("iTweenPath");

		// A pathNum outside 0 to 4 leaves path null for the PutOnPath calls below.
		switch(pathNum)
		{	
			case 0:
					path = iTweenPath.GetPath("Path_one");
					break;
			case 1:
					path = iTweenPath.GetPath("Path_two");
					break;
			case 2:
					path = iTweenPath.GetPath("Path_three");
					break;
			case 3:
					path = iTweenPath.GetPath("Path_four");
					break;
			case 4:
					path = iTweenPath.GetPath("Path_five");
					break;
		}
		
		
		iTween.PutOnPath(this.gameObject, path, 0f);
		// Turns the enemy to face a point 0.05 further along, so it starts out facing its
		// direction of travel.
		gameObject.transform.LookAt(iTween.PointOnPath(path,0.05f));
		
		animation.wrapMode = WrapMode.Loop;
		
		// The int overload returns 0 to 39. This offsets the looping clips so enemies spawned
		// together do not animate in step.
		tmpspeed = Random.Range(0,40);
		animation["run"].time = tmpspeed;
		animation["lookAround"].time = tmpspeed;
		
		float tmpRa = Random.Range(0.7f,1.3f);
		animation["lookAround"].speed = tmpRa;
		
		// Putting this on layer 1 lets the one-shot hit reaction play over the looping base
		// animation.
		animation["underAttack"].layer = 1;
		animation["underAttack"].wrapMode = WrapMode.Once;
		
	}
	
	//===========back hirame================
	public void Uturn()
	{
		if(stunned)return ;
		
		if(tmpbanner) tmpbanner.SetActiveRecursively(true);

			// Retreating is slower than advancing, at /4 versus /3.
			hSliderValue -= enemy_movespeed*Time.deltaTime/4;
			
			iTween.PutOnPath(this.gameObject, path, hSliderValue);
			
			// The look-behind point is hSliderValue-0.05, so below 0.1 the facing is left
			// unchanged.
			if(hSliderValue>=0.1f)
			gameObject.transform.LookAt(iTween.PointOnPath(path,hSliderValue-0.05f));
		
			animation.Play(tmpAni);
			
			// The enemy is removed at 0.1, or at 0.5 or below once it is off screen. A stolen
			// flower it still holds at that moment hurts the player.
			if(hSliderValue <=0.1f || (hSliderValue <= 0.5f && !renderer.isVisible))
			{
				if(getFlower && !treegoback)
				{
					gamePlay.SendMessage("ApplyAttack");
					player.SendMessage("Hurt");
					getFlower = false;
					Destroy(this.gameObject);
				}
				else
					Destroy(this.gameObject);
			}
	
	}
	//===========back hirame================
	
	// Update is called once per frame
	public void Update () 
	{
		
		// Uturn runs before the stun timer and the state chain below, so a stun set during this
		// frame still freezes it on the next one.
		if((!stunned && goback) || treegoback)
		Uturn();
	
		
		// The timer is checked before it is incremented, so with dizyTimeSet 5 the stun ends on
		// the first frame after dizyTime passes 5.
		if(dizyTime > dizyTimeSet)
		{
			dizyTime = 0;
			stunned = false;
			stunned_flag = false;
			
			lookaround = false;
			
			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;
			
			if(dizyPrefabTmp)Destroy(dizyPrefabTmp);
		}
		
		//=====tree enemy===
		if(stunned)
		{
			
			dizyTime +=Time.deltaTime;
			animation.Play("stun");
			if(tmpbanner)tmpbanner.SetActiveRecursively(false);
			
			// The leader broadcasts once per stun. stunned_flag is cleared when the stun ends or
			// on setGoback, so a later stun broadcasts again.
			if(!stunned_flag)
			{
				if(enemy_treenum == 1)
				{
					GameObject[] searchenemy = GameObject.FindGameObjectsWithTag("Enemy");
					
					for(int i = 0, max= searchenemy.Length; i < max; i++)
					{
							
							if(searchenemy[i].layer == this.gameObject.layer)
							{
								searchenemy[i].SendMessage("setTreeStun",enemy_treenum,SendMessageOptions.DontRequireReceiver);
							}
	
					}
					stunned_flag = true;
				}
			}
		}
		else if(lookaround)
		{
			// Followers share the stun timer, so their lookaround ends after dizyTimeSet and they
			// resume walking.
			dizyTime +=Time.deltaTime;
			animation.CrossFade("lookAround");
		}
		else if(!stunned && treegoback)
		{
			// Nothing here clears goback_flag, so the retreat is broadcast only once per enemy.
			if(!goback_flag)
			{
				GameObject[] searchenemy2 = GameObject.FindGameObjectsWithTag("Enemy");
						
						for(int i = 0, max= searchenemy2.Length; i < max; i++)
						{
							
							if(searchenemy2[i].layer == this.gameObject.layer)
							{
								searchenemy2[i].SendMessage("setTreeGoback",enemy_treenum,SendMessageOptions.DontRequireReceiver);
							}
						}
				
						goback_flag = true;
			}
		}
		//=====tree enemy===
		else if(!stunned && !goback && !lookaround && !treegoback)
		{
			hSliderValue += enemy_movespeed*Time.deltaTime/3;
			animation.Play(tmpAni);
			
			

			// From 0.9 on, the path is dropped: the enemy faces the player once, then walks
			// straight at 2.5 times enemy_movespeed.
			if(hSliderValue >= 0.9f)
			{
				if(!lookonce)
				{
					transform.LookAt(player.transform);
					lookonce = true;
				}
				else
				{
					transform.Translate(0,0,Time.deltaTime * enemy_movespeed *2.5f);
				}
	
			}
		
			else
			{
				if(hSliderValue<0.9f)
				{
					iTween.PutOnPath(this.gameObject, path, hSliderValue);
	
					gameObject.transform.LookAt(iTween.PointOnPath(path,hSliderValue+0.05f));
				}
			}
		}
		}
		
		
		
	
	
	
	//=========================ApplyPush系=======================================
	
	
	
	
	public void ApplyPush(int count)
	{
			if(!dead)
			{
			
				// A push with a count below 4 only knocks the helmet off and sets hp to 20. Any
				// later push, or a count of 4 or more, returns the flower and kills the enemy.
				if(count < 4 && keepHelmet)//easy mode
				{
						SoundFX.SendMessage("play_oneshot","helmetdong");
						this.SendMessage("HelmetFly",BombPosition*0.1f,SendMessageOptions.DontRequireReceiver);
						enemyHpSet = 20;
						enemyHp = 20;
						
						keepHelmet = false;
				}
				else
				{
					
					
					
					backFlower();
					
					if(dead_check)
					{
											//send messge to GamePlay.cs
							if(count >= 6)
							{
								// For 6 or more, x is jittered by up to ±0.7 and z raised by 0.5.
								// The vector is then turned into world space before it is sent.
								BombPosition.x = BombPosition.x + Random.Range(-0.7f,0.7f);
								BombPosition.z = BombPosition.z + 0.5f;
								
								gamePlay.SendMessage("setbombPos",transform.TransformDirection(BombPosition),SendMessageOptions.DontRequireReceiver);
							}
							else
								gamePlay.SendMessage("setbombPos",BombPosition,SendMessageOptions.DontRequireReceiver);
		
							this.SendMessage("HelmetFly",BombPosition*0.1f,SendMessageOptions.DontRequireReceiver);
					
							gamePlay.SendMessage("setCountNum",count,SendMessageOptions.DontRequireReceiver);
				
							// The death position and count are sent before EnemyDown, and dead
							// blocks any further damage path.
							gamePlay.SendMessage("EnemyDownBody",this.gameObject,SendMessageOptions.DontRequireReceiver);
							gamePlay.SendMessage("EnemyDown",this.gameObject);
							dead = true;
					}
			
				}
			}
	}
	
	//被拳打腳踢
	public void ApplyDamage(float damage)
	{
			// Hits that leave hp above 0 only hurt the enemy. The first drop to 20 or below knocks
			// off the helmet and fixes hp at 20; later hits wear hp down from there.
			if(enemyHp - damage > 0) //not yet dizy
			{	
				
				enemyHp -=damage;
				
				animation.CrossFade("underAttack");
				
				if(enemyHp <= 20 && keepHelmet)
				{
					//easy
					this.SendMessage("HelmetFly",BombPosition*-1,SendMessageOptions.DontRequireReceiver);
					enemyHpSet = 20;
					enemyHp = 20;
					
					keepHelmet = false;
				}
				
				SoundFX.SendMessage("play_oneshot","helmetdong");
			}
			else
			{
				
				// This branch covers hits that would drop hp to 0 or below. With 80/40 and hits of
				// 30: 80→50→20 (the helmet flies), then a stun with extra 40→10, then extra runs
				// out and the enemy dies.
				if(enemy_treenum == 1)
					gamePlay.SendMessage("hitLeader");
				
					// The star is spawned only on entry into the stun. Hp pinned at 0 sends every
					// later hit through this branch.
					if(!stunned)
					{
						
						dizyPrefabTmp = Instantiate(dizyPrefab,transform.position,transform.rotation) as GameObject;
						
						float tmpy = dizyPrefabTmp.transform.position.y +dizyPrefabHeight;
						Vector3 tmppos = dizyPrefabTmp.transform.position;
						tmppos.y = tmpy;
						dizyPrefabTmp.transform.position = tmppos;
						dizyPrefabTmp.transform.parent = this.gameObject.transform;
					}
				
					enemyHp = 0;
					stunned = true;
					
							if(enemyExtraHp - damage >0)
							{
								enemyExtraHp -=damage;
							}
							else
							{
							backFlower();
								//back flower	
									if(dead_check && !dead)
									{
									this.SendMessage("HelmetFly",BombPosition*0.1f,SendMessageOptions.DontRequireReceiver);
									
									gamePlay.SendMessage("EnemyDownSmallBullet",this.gameObject,SendMessageOptions.DontRequireReceiver);
									gamePlay.SendMessage("EnemyDown",this.gameObject);
									dead = true;
									}
									
		
							}
			}
	}
	
	
	//====================================碰撞相關=========================================
	//被地雷或炸彈碰到
	public void OnCollisionStay(Collision other)
	{
		
				
			if(!dead  && other.gameObject.tag =="Bomb" )
			{
			
				// Only objects tagged Bomb whose EnemyCount reports at least 1 kill the enemy.
				EnemyCount tmpCount = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
				int bombCount = tmpCount.getbombCount();
				if(bombCount >= 1)
				{
				
					backFlower();
					
					//===dead==
					
					
					if(dead_check)
					{
	
							// Retagging the bomb keeps it from matching here again on later frames
							// of the same contact.
							other.gameObject.tag = "none";
							BombPosition = other.contacts[0].normal;
							
							this.SendMessage("HelmetFly",BombPosition*0.1f,SendMessageOptions.DontRequireReceiver);
							
							gamePlay.SendMessage("setbombPos",BombPosition*-1,SendMessageOptions.DontRequireReceiver);
							
							gamePlay.SendMessage("setCountNum",bombCount,SendMessageOptions.DontRequireReceiver);
							
							gamePlay.SendMessage("EnemyDownBody",this.gameObject,SendMessageOptions.DontRequireReceiver);
							gamePlay.SendMessage("EnemyDown",this.gameObject);
							dead = true;
						
					}
					//===dead==
					
				}
				
			}
			
	}
	
	//waveMine
	public void OnCollisionEnter(Collision other)
	{
			if(!dead && other.gameObject.tag =="mine_wave" )
			{
				
					backFlower();
					
					//===dead==
					
					
					if(dead_check)
					{
	
							
							BombPosition = other.contacts[0].normal;
							
							this.SendMessage("HelmetFly",BombPosition*0.1f,SendMessageOptions.DontRequireReceiver);
							
							gamePlay.SendMessage("setbombPos",BombPosition*-1,SendMessageOptions.DontRequireReceiver);
							
							// A wave mine always reports a count of 6.
							gamePlay.SendMessage("setCountNum",6,SendMessageOptions.DontRequireReceiver);
							
							gamePlay.SendMessage("EnemyDownBody",this.gameObject,SendMessageOptions.DontRequireReceiver);
							gamePlay.SendMessage("EnemyDown",this.gameObject);
							dead = true;
						
					}
					//===dead==
				
				
			}
	}
	
	
	
	//碰到圍牆..
	public void OnTriggerEnter(Collider other)
	{	
		bool go = true;
		if(!dead)
		{
			if(other.tag =="flower")
			{
				// The flower is retagged and hidden so no other enemy can take it. The enemy then
				// starts back with an icon 1 unit above its head.
				if(!getFlower && !treegoback)
				{
				other.tag = "flower_take";
				other.gameObject.SetActiveRecursively(false);
				
				flowerTarget = other.gameObject;
				
								gamePlay.SendMessage("SubFlower");

								getFlower = true;
								goback = true;
				
				flowerIconTmp = Instantiate(flowerIcon,transform.position,transform.rotation) as GameObject;
				
				float tmpy = flowerIconTmp.transform.position.y +1;
				Vector3 tmppos = flowerIconTmp.transform.position;
				tmppos.y = tmpy;
				flowerIconTmp.transform.position = tmppos;
				flowerIconTmp.transform.parent = this.gameObject.transform;
				}
			}
			else if (other.tag =="center")
			{
				
				getCenter = true;
				
				FlowerLifeControl tmpFlower = (FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
				
				bool check = tmpFlower.checkZero();
				// go is true, so the enemy retreats only when checkZero returns true.
				if(check == go)
					goback = true;
				
			}
			else if (other.tag == "wall")
			{
					
				// Walls end the enemy only after it has reached the center.
				if(getCenter)
				{
						if(getFlower && !treegoback)
						{
							gamePlay.SendMessage("ApplyAttack");
							player.SendMessage("Hurt");
							getFlower = false;
							
							Destroy(this.gameObject);
						}
						else
							Destroy(this.gameObject);
				}
			}
		}
	}

	
	
	
	
}
