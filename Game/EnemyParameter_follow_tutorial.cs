/*
 * An enemy walks along one of several named iTween paths and steals a flower it touches. It then
 * walks back along the same path and is removed near the start. Its position is the fraction
 * hSliderValue, which Update moves forward and Uturn moves back. Each hit drains enemyHp to stun
 * the enemy, then drains enemyExtraHp to down it. When the enemy with enemy_treenum 1 is stunned
 * or sent back, it messages every Enemy-tagged object on its layer, and only those with a higher
 * number react. backFlower runs before every down report, and dead_check, which it leaves true,
 * gates those reports.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_follow_tutorial : MonoBehaviour {
	
	/// <summary>
	/// Hits that would take this pool to zero or below stun the enemy instead of killing it.
	/// </summary>
	public float enemyHpSet = 20; 
	/// <summary>
	/// This second pool also takes the damage of the stunning hit, and emptying it downs the enemy.
	/// </summary>
	public float enemyExtraHpSet = 40; 
	/// <summary>
	/// Seconds that a stun or look-around lasts before Update restores both pools.
	/// </summary>
	public float dizyTimeSet = 5; 
	public float dizyPrefabHeight = 1f; 
	private GameObject dizyPrefab;
	
	private GameObject dizyPrefabTmp;
	private float enemyHp;
	private float enemyExtraHp;
	private bool stunned; 
	private float dizyTime;
	
	private GameObject gamePlay;
	private GameObject player;
	private CharacterController controller;
	
	private bool dead;
	private bool dead_check;
	
	public float enemy_movespeed = 0.2f;
	
	private int pathNum;
	private int EnemyNum;
	
	/// <summary>
	/// Fraction along the path that is passed to iTween.PutOnPath. Walking forward adds
	/// movespeed*dt/3 and Uturn subtracts movespeed*dt/4. At speed 0.2 it gains about 0.067 per
	/// second, so it reaches 0.9 from 0 in about 13.5 s.
	/// </summary>
	public float  hSliderValue = 0;
	
	
	private Vector3 [] path;
	private iTweenPath tweenPath;
	public iTween.LoopType LoopType = iTween.LoopType.none;
	public iTween.EaseType EaseType = iTween.EaseType.linear;

	private  Vector3 BombPosition;
	
	private bool getFlower;
	private bool goback;
	private bool lookonce;
	private bool getCenter;
	
	private GameObject flowerIcon;
	private GameObject flowerIconTmp;
	private GameObject flowerTarget;
	
	/// <summary>
	/// Rank within a group. Rank 1 broadcasts its stun and retreat, and receivers act only when
	/// their rank is greater than the sender's.
	/// </summary>
	public int enemy_treenum;
	private bool lookaround;
	private float tmpspeed;
	
	private bool goback_flag;
	private bool stunned_flag;
	private bool treegoback;
	
	private string tmpAni;
	
	private GameObject banner;
	private GameObject tmpbanner;
	
	private GameObject FlowerEffect;
	
	/* Functions */
	public void setTreeStun(int stunnum){
		// The sender's own rank is not less than itself, so the broadcast never sets the leader
		// looking around.
		if(stunnum < enemy_treenum)
		lookaround = true;
	}
	
	public void setTreeNum(int treenum){
		// Every enemy hides its head band, but only non-leaders hide the arm band, via messages to
		// this object's own components.
		enemy_treenum = treenum;
		if(enemy_treenum != 1)
			SendMessage("closeLeaderArmBand");
		SendMessage("closeHeadBand");
	}
	
	public void setTreeGoback(int gobacknum){
		// Followers retreat, hand back any carried flower and drop the flower icon. Setting
		// treegoback also stops setGoback from acting later.
		if(gobacknum < enemy_treenum){
			treegoback = true;
			if(getFlower || flowerIconTmp){
				backFlower();
				Destroy(flowerIconTmp);
			}
		}
	}
	
	public void setGoback(){
		// Acts only on the first call. It attaches a banner above the enemy, clears any stun and
		// its star, and switches the played clip to "leader" for Uturn.
		if(!treegoback){
			tmpbanner = (GameObject)Instantiate(banner,transform.position, transform.rotation);
			tmpbanner.transform.parent = gameObject.transform;
			tmpbanner.transform.localPosition = new Vector3(0, 0.58f, 0.2f);
			
			if(getFlower || flowerIconTmp){
				backFlower();
				Destroy(flowerIconTmp);
			}
			treegoback = true; 
			stunned = false;
			stunned_flag = false;
			if(dizyPrefabTmp)
			Destroy(dizyPrefabTmp);
			tmpAni = "leader";
		}
	}
	
	public void setPathNum(float tmp){
		// Start reads pathNum once, so this must be set before Start runs to choose the path.
		pathNum = (int)tmp;
	}
	public void setMovespeed(float tmp){
		enemy_movespeed = tmp;
	}
	
	public void setBombPosition(Vector3 tmppos){
		BombPosition = tmppos;
	}
	
	/// <summary>
	/// Retagging the flower "flower" and re-enabling it lets other enemies take it again.
	/// dead_check ends true on both branches, which lets callers report the down.
	/// </summary>
	public void backFlower(){
		dead_check = false;
		if(getFlower)
		{
			flowerTarget.tag = "flower";
			gamePlay.SendMessage("AddFlower");
			
			GameObject effect = (GameObject)Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation);
			effect.transform.eulerAngles = new Vector3(-90, 180, 0);
			effect.AddComponent("FlowerEffect");
			
			flowerTarget.SetActiveRecursively(true);
			flowerTarget.SendMessage("aniPlay","grow");
			getFlower = false;
			dead_check = true;
		}else
		dead_check = true;
	}
	
	public void Start(){
		tmpAni = "run";
		// Builds a looping "stun_loop" clip from frames 5 to 60 of the stun clip.
		animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);
		
		if(!gamePlay)
			gamePlay = GameObject.FindWithTag("GamePlay");
		if(!player)
			player = GameObject.FindWithTag("Player");
		dizyPrefab = GameObject.FindWithTag("star");
		flowerIcon = GameObject.FindWithTag("flower_icon");
	
		banner = GameObject.FindWithTag("banner");
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");
		
		enemyHp = enemyHpSet;
		enemyExtraHp = enemyExtraHpSet;
		
		tweenPath = (iTweenPath)gamePlay.GetComponent("iTweenPath");
		
		switch (pathNum)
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
			path = iTweenPath.GetPath("Path_tuto");
			break;
		case 4:
			path = iTweenPath.GetPath("Path_five");
			break;
		default:
			break;
		}
		
		// Starts the enemy at the beginning of the path, facing a point 5% further along it.
		iTween.PutOnPath( gameObject ,path, 0f);
		gameObject.transform.LookAt(iTween.PointOnPath(path, 0.05f));
		
		animation.wrapMode = WrapMode.Loop;
		
		// A random start time from 0 to 40 plus a random look speed keep groups of enemies from
		// animating in lockstep.
		tmpspeed = Random.Range(0, 40);
		animation["run"].time = tmpspeed;
		animation["lookAround"].time = tmpspeed;
		
		float lookSpeed = Random.Range(0.7f, 1.3f);
		animation["lookAround"].speed = lookSpeed;
		
		// Layer 1 lets the one-shot hit reaction play over the running clip.
		animation["underAttack"].layer = 1;
		animation["underAttack"].wrapMode = WrapMode.Once;
	}
	
	/// <summary>
	/// Runs every frame while the enemy retreats, but a stun freezes it in place.
	/// </summary>
	public void Uturn(){
		if(stunned)
			return;
		if(tmpbanner)
			tmpbanner.SetActiveRecursively(true);
		hSliderValue -= enemy_movespeed * Time.deltaTime/4;
		iTween.PutOnPath( gameObject ,path,hSliderValue );
		// Below 0.1 the look-back point would drop under 0.05, so the facing is left unchanged
		// there.
		if(hSliderValue >= 0.1f)
			gameObject.transform.LookAt(iTween.PointOnPath(path, hSliderValue-0.05f));
		
		animation.Play(tmpAni);
		// The enemy is removed near the path start, or once it is past the halfway mark and off
		// screen. If it still carries a flower and was not ordered back by its group, the player
		// is hurt.
		if (hSliderValue <= 0.1f || (hSliderValue <= 0.5f && !renderer.isVisible))
		{
			if(getFlower && !treegoback){
				gamePlay.SendMessage("ApplyAttack");
				player.SendMessage("Hurt");
				getFlower = false; 
				Destroy(gameObject);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
	
	public void Update(){
		// This parses as (!stunned && goback) || treegoback, and Uturn itself returns early while
		// stunned.
		if(!stunned && goback || treegoback)
			Uturn();
		
		// After dizyTimeSet seconds of stun or looking around, the enemy recovers with both hit
		// pools refilled.
		if(dizyTime > dizyTimeSet){
			dizyTime = 0;
			stunned = false;
			stunned_flag = false;
			lookaround = false;
			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;
			if(dizyPrefabTmp)
				Destroy(dizyPrefabTmp);
		}
		
		if(stunned){
			dizyTime += Time.deltaTime;
			animation.Play("stun");
			if(tmpbanner)
				tmpbanner.SetActiveRecursively(false);
			// stunned_flag limits the leader to one broadcast per stun, and the Update reset
			// clears it when the stun ends.
			if(!stunned_flag && enemy_treenum == 1){
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(var go in gos)
					if(go.layer == gameObject.layer)
						go.SendMessage("setTreeStun", enemy_treenum, SendMessageOptions.DontRequireReceiver);
				
				stunned_flag = true;
			}
		}
		else if(lookaround){
			// Looking around uses the same timer as a stun, so it also ends after dizyTimeSet
			// seconds.
			dizyTime += Time.deltaTime;
			animation.CrossFade("lookAround");
		}
		
		else if(!stunned && treegoback){
			
			// Uturn already ran above. This only relays the retreat to the group once, guarded by
			// goback_flag.
			if(!goback_flag){
				GameObject[] gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(var go in gos)
					if(go.layer == gameObject.layer)
						go.SendMessage("setTreeGoback", enemy_treenum, SendMessageOptions.DontRequireReceiver);
				
				goback_flag = true;
			}
		}
		
		else if(!stunned && !goback && !lookaround && !treegoback){
			hSliderValue += enemy_movespeed * Time.deltaTime/3;
			animation.Play(tmpAni);
			
			// At 0.9 the enemy leaves the path, turns toward the player once and then walks
			// straight ahead at 2.5 times its speed, which is 0.5 units per second at speed 0.2.
			if (hSliderValue >= 0.9f)
			{
				if(!lookonce){
					transform.LookAt(player.transform);
					lookonce = true;
				}
				else
				transform.Translate(0, 0, Time.deltaTime * enemy_movespeed * 2.5f);
				
			} else if (hSliderValue < 0.9f){
				iTween.PutOnPath( gameObject ,path,hSliderValue );
				gameObject.transform.LookAt(iTween.PointOnPath(path, hSliderValue+0.05f));
			}
		}
	}
	
	/// <summary>
	/// A push of 6 or more jitters the stored bomb position sideways and turns it into a world
	/// direction. Smaller pushes send it unchanged. The dead flag keeps the down reports to a
	/// single set.
	/// </summary>
	public void ApplyPush(int count) {
		if(!dead){
			backFlower();
			if(dead_check){
				if(count >= 6){
					BombPosition.x = BombPosition.x + Random.Range(-0.7f, 0.7f);
					BombPosition.z = BombPosition.z + 0.5f;
					gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);
				}
				else
					gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
				
				gamePlay.SendMessage("EnemyDown", gameObject);
				dead = true; 
				
			}
		}
	}
	
	/// <summary>
	/// With pools 20/40, a 25 damage hit stuns the enemy, sets enemyHp to 0 and leaves 15 extra. A
	/// later 15 damage hit finds 0-15 &lt;= 0, stuns again without a new star, and empties the
	/// extra pool, so the enemy is reported down.
	/// </summary>
	public void ApplyDamage(float damage) {
		if(enemyHp - damage > 0){
			enemyHp -= damage;
			animation.CrossFade("underAttack");
		}
		else		{
			
			// The leader reports every hit that reaches the stun branch, including hits taken
			// while already stunned.
			if(enemy_treenum == 1)
				gamePlay.SendMessage("hitLeader");
			if(!stunned){ // dizyPrefab 생성
				dizyPrefabTmp = (GameObject)Instantiate(dizyPrefab, transform.position, transform.rotation);
				dizyPrefabTmp.transform.position = new Vector3 (dizyPrefabTmp.transform.position.x,dizyPrefabTmp.transform.position.y + dizyPrefabHeight, dizyPrefabTmp.transform.position.z);
				dizyPrefabTmp.transform.parent = gameObject.transform;
			}
			enemyHp = 0;
			stunned = true; 
			
			if(enemyExtraHp - damage > 0)
				enemyExtraHp -= damage;
			else{
				backFlower();
				if(dead_check && !dead){
					gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true;
				}
			}
		}
	}
	
	/// <summary>
	/// A Bomb-tagged object with a count of at least 1 downs the enemy. Retagging it "none" stops
	/// it from matching "Bomb" on later contacts.
	/// </summary>
	public void OnCollisionStay(Collision other) { 
		if(!dead){
			if(other.gameObject.tag == "Bomb"){
				
				var countCS = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
				var bombCount = countCS.getbombCount();
				
				if(bombCount >= 1){
					backFlower();
					if(dead_check){
						other.gameObject.tag = "none";
						// The first contact normal is stored and sent negated as the bomb
						// position.
						BombPosition = other.contacts[0].normal;
						gamePlay.SendMessage("setbombPos", BombPosition*-1, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("setCountNum", bombCount, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
						
						gamePlay.SendMessage("EnemyDown", gameObject);
						dead = true;
					}
				}
				
			}
		}
	}
	
	public void OnCollisionEnter(Collision other){
		if(!dead){
			// A mine wave always reports a count of 6.
			if(other.gameObject.tag == "mine_wave"){
				backFlower();
				if(dead_check){
					BombPosition = other.contacts[0].normal;
					gamePlay.SendMessage("setbombPos", BombPosition*-1, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
				
					gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true; 
				}
			}
		}
	}
	
	public void OnTriggerEnter(Collider other) {
		bool go =true;
		if(!dead){
			if(other.tag == "flower"){
				// An enemy that already holds a flower or is retreating ignores further flowers.
				// Taking one hides it, retags it "flower_take" and starts the walk back with an
				// icon one unit above the enemy.
				if(!getFlower && !treegoback){
					other.tag = "flower_take";
					other.gameObject.SetActiveRecursively(false);
					flowerTarget = other.gameObject;
					
					gamePlay.SendMessage("SubFlower");
					
					getFlower = true;
					goback = true;
					flowerIconTmp = (GameObject)Instantiate(flowerIcon,transform.position, transform.rotation);
					flowerIconTmp.transform.position = new Vector3 (flowerIconTmp.transform.position.x,flowerIconTmp.transform.position.y + 1, flowerIconTmp.transform.position.z);
					flowerIconTmp.transform.parent = gameObject.transform;
				}
				
			}
			else if(other.tag == "center"){
				getCenter = true;
				FlowerLifeControl flowerLifeControl = (FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
				bool isZero = flowerLifeControl.checkZero();
				// go is always true, so the enemy turns back only when checkZero reports true.
				if(isZero == go)
					goback = true;
			}
			else if(other.tag == "wall"){
				// A wall removes the enemy only after it has passed the center trigger.
				if(getCenter){
					if(getFlower && !treegoback){
						gamePlay.SendMessage("ApplyAttack");
						player.SendMessage("Hurt");
						getFlower = false; 
						Destroy(gameObject);
					}
					else
					{
						Destroy(gameObject);
					}
				}
			}
		}
	}
}
