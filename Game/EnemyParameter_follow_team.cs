/*
 * Drives one member of an enemy squad that marches in formation along an iTween path, steals
 * flowers, and can be stunned, sent into retreat or knocked out. Each frame Update advances
 * hSliderValue, puts the tmpman marker at that point on the path, and steers this enemy toward the
 * marker plus a fixed per-slot offset until it arrives, after which it faces the player. Squad
 * members coordinate through SendMessage to Enemy-tagged objects on the same layer, and report
 * flower counts, hits and knockouts to the gamePlay object. setPathNum and setEnemyNum only affect
 * placement if they are called before Start, which reads pathNum and EnemyNum.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_follow_team : MonoBehaviour {
	public float enemyHpSet=20;
	public float enemyExtraHpSet=40;
	public float dizyTimeSet=5;
	private GameObject dizyPrefab;
	public float dizyPrefabHeight=1;
	private GameObject dizyPrefabTmp;
	private float enemyHp;
	private float enemyExtraHp;
	private bool stunned;
	private float dizyTime;
////////
	private GameObject gamePlay;
	private GameObject player;
	private CharacterController controller;
	private bool dead;
	private bool dead_check;
	
//////// 포인트 이동
	public float enemy_movespeed = 0.2f;
	private int pathNum;
	private int EnemyNum;
	public float hSliderValue = 0.0f;
	private Vector3[] path;
	private iTweenPath tweenPath;
	
	public iTween.LoopType LoopType = iTween.LoopType.none;
	public iTween.EaseType EaseType = iTween.EaseType.linear;
	
	private GameObject tmpman;
	private bool arrive;
	
/////////// 맵 밖으로 나왔을때 체크
	private Vector3 BombPosition;
	private Vector3 StartPosition;
	
	private bool getFlower;
	private bool goback;
	private bool lookonce;
	private bool getCenter;
	private GameObject flowerIcon;
	private GameObject flowerIconTmp;
	
	private GameObject flowerTarget;
	private bool lookaround;
	private float tmpspeed;
	private bool goback_flag;
	private bool stunned_flag;
	private bool treegoback;
	private string tmpAni;
	private GameObject banner;
	private GameObject tmpbanner;
	private GameObject FlowerEffect;
	void setTreeStun(int stunnum){
		// Integer division decides who reacts: the sender passes its own number, so the leader's 1
		// matches slots 2–3 (EnemyNum/2 == 1) and 4–7 (EnemyNum/4 == 1), while slot 8 (4 and 2)
		// and slot 1 (0 and 0) ignore it.
		if(stunnum == (EnemyNum/2)||stunnum == (EnemyNum/4))
		lookaround = true;
	}
	void setPathNum(int tmp){
		pathNum = tmp;
	}
	void setTreeGoback(int gobacknum){
		// Same integer rule as setTreeStun, so a sender numbered n reaches the slots whose
		// EnemyNum/2 or EnemyNum/4 equals n.
		if(gobacknum == (EnemyNum/2)||gobacknum == (EnemyNum/4)){
		treegoback = true;
			if(getFlower||flowerIconTmp){
				backFlower();
				Destroy(flowerIconTmp);
			
			}
		}
	}
	/// <summary>
	/// Puts this enemy into retreat once: it attaches a banner, returns any flower, clears the stun
	/// and its star effect, and switches the run animation to "leader". The treegoback guard makes
	/// later calls do nothing.
	/// </summary>
	void setGoback(){
		if(!treegoback){
		tmpbanner = Instantiate(banner, transform.position, transform.rotation) as GameObject;
		tmpbanner.transform.parent = gameObject.transform;
		tmpbanner.transform.localPosition = new Vector3(0, 0.58f, 0.2f);
			if(getFlower||flowerIconTmp){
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
	void setMovespeed(float tmp){
		enemy_movespeed = tmp;
	}
	
	/// <summary>
	/// Slot 1 is the leader and keeps its arm band, while every other slot hides it; every slot
	/// hides the head band.
	/// </summary>
	void setEnemyNum(int tmp){
		EnemyNum = tmp;
		
		if(EnemyNum != 1)
		SendMessage("closeLeaderArmBand");
		
		SendMessage("closeHeadBand");
	}
	void setBombPosition(Vector3 tmppos){
		BombPosition = tmppos;
	}
	
	/// <summary>
	/// Returns a carried flower: it is re-tagged "flower", reactivated with a grow animation and
	/// effect, and counted back through AddFlower. dead_check ends up true in both branches, so
	/// callers that test it afterwards go on to report the knockout.
	/// </summary>
	void backFlower(){
		dead_check = false;
		if(getFlower){
			flowerTarget.tag = "flower";
			gamePlay.SendMessage("AddFlower");
			GameObject flowerEffectTmp = Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation) as GameObject;
			flowerEffectTmp.transform.eulerAngles = new Vector3(-90,180,0);
			flowerEffectTmp.AddComponent("FlowerEffect");
			flowerTarget.SetActiveRecursively(true);
			flowerTarget.SendMessage("aniPlay","grow");
			getFlower = false;
			dead_check = true;
		}else
			dead_check = true;
	}
	// Use this for initialization
	void Start () {
		tmpAni = "run";
		// Builds a looping "stun_loop" clip from frames 5 to 60 of the stun animation.
		animation.AddClip(animation["stun"].clip, "stun_loop", 5, 60);
		
		if(!gamePlay)
		gamePlay = GameObject.FindWithTag("GamePlay");
		
		if(!player)
		player = GameObject.FindWithTag("Player");
		
		FlowerEffect = GameObject.FindWithTag("FlowerEffect");
		dizyPrefab = GameObject.FindWithTag("star");
		flowerIcon = GameObject.FindWithTag("flower_icon");
		banner = GameObject.FindWithTag("banner");
		tmpman=GameObject.FindWithTag("tmpman");
	
	enemyHp = enemyHpSet;
	enemyExtraHp = enemyExtraHpSet;

	tweenPath=(iTweenPath) gamePlay.GetComponent("iTweenPath");
		// pathNum 0–4 picks one of five named paths; any other value leaves path unassigned.
		switch(pathNum){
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
		
		default:
		
		break;
		}
		
	// Only the leader puts the marker at the path start and aims it 0.05 further along; other
	// slots copy wherever the marker is at that moment.
	if(EnemyNum == 1){
	iTween.PutOnPath(tmpman, path,0);
	tmpman.transform.LookAt(iTween.PointOnPath(path,0.05f));
	}
	
	transform.localPosition = tmpman.transform.localPosition;
	transform.localRotation = tmpman.transform.localRotation;
	transform.Translate(0,0,0,Space.Self);
	
		
		// Formation offsets in the enemy's own frame: slot 1 sits on the marker, 2–3 are 0.5 back
		// at ±0.7, 4–7 are 1.0 back at x −1.1, −0.4, 0.4, 1.1, and 8 is 1.5 back. Update aims at
		// the same offsets added to the marker's localPosition.
		switch(EnemyNum){
		case 1:
			transform.Translate(0,0,0,Space.Self);
		break;
		
		case 2:
			transform.Translate(-0.7f,0,-0.5f,Space.Self);
		break;
		
		case 3:
			transform.Translate(0.7f,0,-0.5f,Space.Self);
		break;
		
		case 4:
			transform.Translate(-1.1f,0,-1.0f,Space.Self);
		break;
		
		case 5:
			transform.Translate(-0.4f,0,-1.0f,Space.Self);
		break;
		
		case 6:
			transform.Translate(0.4f,0,-1.0f,Space.Self);
		break;
		
		case 7:
			transform.Translate(1.1f,0,-1.0f,Space.Self);
		break;
		
		case 8:
			transform.Translate(0,0,-1.5f,Space.Self);
		break;
		
		}
		
	animation.wrapMode = WrapMode.Loop;
	// The integer overload returns 0–24, giving each enemy a different start time in its run and
	// lookAround cycles.
	tmpspeed = Random.Range(0,25);
	animation["run"].time = tmpspeed;
	animation["lookAround"].time = tmpspeed;
	
	float tmpspeed_around=  Random.Range(0.7f,1.3f);
	animation["lookAround"].speed = tmpspeed_around;
	
	// Layer 1 lets the one-shot hit reaction play over the looping base animation.
	animation["underAttack"].layer = 1;
	animation["underAttack"].wrapMode = WrapMode.Once;
	
	StartPosition = transform.position;
	}
	// Update is called once per frame
	void Update () {
		//////////// 포인트 이동
		hSliderValue += (enemy_movespeed)* Time.deltaTime / 2.5f;
		if(hSliderValue >= 0.85f)
		arrive = true;
		
		iTween.PutOnPath(tmpman, path,hSliderValue);
		tmpman.transform.LookAt(iTween.PointOnPath(path,hSliderValue+0.05f));
        
		
		
		// && binds tighter than ||, so treegoback alone enters this branch even while stunned.
		if(!stunned && goback || treegoback){ // 나오면 는 넉다리
			Quaternion rotation = Quaternion.LookRotation(StartPosition - transform.position, Vector3.up);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*6);
			transform.Translate(0,0, (Time.deltaTime*enemy_movespeed*2));
			animation.Play(tmpAni);
			
			// Reaching the start point, or coming within 0.5 while off screen, removes the enemy.
			// A flower that was not returned first counts as an attack on the player.
			if(Vector3.Distance(StartPosition, transform.position) < 0.1f ||
			   (Vector3.Distance(StartPosition, transform.position) < 0.5f && !renderer.isVisible)){//counting
				if(getFlower && !treegoback){
					gamePlay.SendMessage("ApplyAttack");
					player.SendMessage("Hurt");
					getFlower = false;
					Destroy(gameObject);
				}else
					Destroy(gameObject);
			}
		}
		
		// A stun or lookaround lasting longer than dizyTimeSet (5 seconds by default) fully
		// restores both health pools.
		if(dizyTime > dizyTimeSet){ // 오래있으면 체력 회복
						dizyTime = 0;
						stunned = false;
						stunned_flag = false;
						lookaround = false;
						enemyHp = enemyHpSet;
						enemyExtraHp = enemyExtraHpSet;
						
			if(dizyPrefabTmp)
			Destroy(dizyPrefabTmp);
		}
		
		
		GameObject[] gos;
		if(stunned){ // 기절
			dizyTime+=Time.deltaTime;
			
			animation.CrossFade("stun");
			if(tmpbanner)
			tmpbanner.SetActiveRecursively(false);
			
					// stunned_flag makes the leader broadcast setTreeStun only once per stun; the
					// recovery step clears it.
					if(!stunned_flag){
				       if(EnemyNum == 1){
						    gos = GameObject.FindGameObjectsWithTag("Enemy");
							foreach(GameObject go in gos){
								if(go.layer == gameObject.layer)
									go.SendMessage("setTreeStun", EnemyNum, SendMessageOptions.DontRequireReceiver);
							}
						   	stunned_flag = true;
						}
					}
			
		}else if(lookaround){
			dizyTime+=Time.deltaTime;
			animation.CrossFade("lookAround");
		
		}else if(!stunned&&treegoback){ //리더가 심어 놓은 나무까지 일제히 퇴장
			// goback_flag is never cleared, so each enemy broadcasts the retreat only once.
			if(!goback_flag){
				gos = GameObject.FindGameObjectsWithTag("Enemy");
					foreach(GameObject go in gos){
						if(go.layer == gameObject.layer)
						go.SendMessage("setTreeGoback", EnemyNum, SendMessageOptions.DontRequireReceiver);
					}
				goback_flag = true;
			}
			
			if(tmpbanner)
			tmpbanner.SetActiveRecursively(true);
			
			transform.Translate(0,0,(Time.deltaTime*enemy_movespeed*1.5f));
			animation.CrossFade(tmpAni);
	
		}else if(!stunned&&!goback&&!lookaround&&!treegoback){
			transform.Translate(0,0, (Time.deltaTime*enemy_movespeed*2));
			animation.CrossFade(tmpAni);
			
			// Before arrival the enemy keeps turning toward its formation point. After arrival it
			// turns to the player a single time and then walks straight on.
			if(!arrive){
				switch(EnemyNum){
				case 1:
					gameObject.transform.LookAt(tmpman.transform.localPosition);
				break;
				
				case 2:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(-0.7f, 0,-0.5f));
				break;
				
				case 3:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(0.7f, 0,-0.5f));
				break;
				
				case 4:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(-1.1f, 0,-1.0f));
				break;
				
				case 5:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(-0.4f, 0,-1.0f));
				break;
				
				case 6:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(0.4f, 0,-1.0f));
				break;
				
				case 7:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(1.1f, 0,-1.0f));
				break;
				
				case 8:
					gameObject.transform.LookAt(tmpman.transform.localPosition+new Vector3(0, 0,-1.5f));
				break;
				
				}
			}else{
				if(!lookonce){
					transform.LookAt(player.transform);
					lookonce = true;
				}
			}
		}
	}
	
////////////////////////////// 터짚
void ApplyPush(int count){
	if(!dead){
		backFlower();
		
		if(dead_check){
		
			if(count >= 6){
				BombPosition.x = BombPosition.x + Random.Range(-0.7f,0.7f);
				BombPosition.z = BombPosition.z + 0.5f;
				
				gamePlay.SendMessage("setbombPos", transform.TransformDirection(BombPosition), SendMessageOptions.DontRequireReceiver);
			
			}else{
				gamePlay.SendMessage("setbombPos", BombPosition, SendMessageOptions.DontRequireReceiver);
			}
			
			gamePlay.SendMessage("setCountNum", count, SendMessageOptions.DontRequireReceiver);
			gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
			gamePlay.SendMessage("EnemyDown", gameObject);
			dead = true;
		}
	}
}
//////////////////////////////////////////////////////////////////
/// 나무 가시
void ApplyDamage(float damage){
	if(enemyHp - damage <= 0 ){
		
		// The star effect is spawned only on the first stunning hit, raised by dizyPrefabHeight
		// and parented so it follows the enemy.
		if(!stunned){
		dizyPrefabTmp = Instantiate(dizyPrefab, transform.position, transform.rotation) as GameObject;
		float tmpDizyHeight = dizyPrefabTmp.transform.position.y+dizyPrefabHeight;
		Vector3 tmpDizyHeightPos = dizyPrefabTmp.transform.position;
			tmpDizyHeightPos.y = tmpDizyHeight;
		dizyPrefabTmp.transform.position = tmpDizyHeightPos;
		
		dizyPrefabTmp.transform.parent = gameObject.transform;
		}
		enemyHp = 0;
		stunned = true;	
			if(enemyExtraHp - damage <= 0 ){
			
				 backFlower();
				 
					if(dead_check && !dead){
					gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
				   	gamePlay.SendMessage("EnemyDown", gameObject);
					dead = true;
					}
			}
			else
			enemyExtraHp -= damage;
	}else{
		enemyHp -= damage;
		animation.CrossFade("underAttack");
		}
	
}
////// 폭탄 CharacterController
void  OnCollisionStay (Collision other) {
	if(!dead)
	if(other.gameObject.tag == "Bomb"){
	EnemyCount tmpEnemyCount = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
    int tmpCount = tmpEnemyCount.getbombCount();
	
		// A bomb reports only while its count is positive. Re-tagging it "none" stops the same
		// bomb from counting again on later contact frames, and the negated contact normal is sent
		// as the bomb direction.
		if(tmpCount > 0){
		
		backFlower();
		
			if(dead_check){
		
			other.gameObject.tag = "none";
			BombPosition = other.contacts[0].normal;
			
				gamePlay.SendMessage("setbombPos", BombPosition*-1, SendMessageOptions.DontRequireReceiver);
				
			gamePlay.SendMessage("setCountNum", tmpCount, SendMessageOptions.DontRequireReceiver);
			gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
			gamePlay.SendMessage("EnemyDown", gameObject);
			dead = true;
			}
		}
	}
}

void  OnCollisionEnter(Collision other){
	if(!dead)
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
///////// 깃발 CharacterController
void OnTriggerEnter (Collider other) {
	bool go = true;
	if(!dead){
		if(other.tag == "flower"){	
			// A flower can only be taken when none is held and no retreat is under way. It is
			// hidden and re-tagged, the flower total is reduced, and an icon is attached one unit
			// above the enemy.
			if(!getFlower&&!treegoback){
				other.tag = "flower_take";
				other.gameObject.SetActiveRecursively(false);
				flowerTarget = other.gameObject;
				
				gamePlay.SendMessage("SubFlower");
				
				getFlower = true;
				goback = true;
				
				 
				flowerIconTmp = Instantiate(flowerIcon, transform.position, transform.rotation) as GameObject;
				float tmpIconHeight = flowerIconTmp.transform.position.y+1;
				Vector3 tmpIconHeightPos = flowerIconTmp.transform.position;
					tmpIconHeightPos.y = tmpIconHeight;
				flowerIconTmp.transform.position = tmpIconHeightPos;
				
				flowerIconTmp.transform.parent = gameObject.transform;
			}
			
		}
		else if(other.tag == "center"){
			getCenter = true;
			FlowerLifeControl tmpFlowerLifeControl = (FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
			
			// Retreat starts only if FlowerLifeControl.checkZero returns true.
			if(tmpFlowerLifeControl.checkZero() == go){
			goback = true;
			}
		}else if(other.tag == "wall" && getCenter){
			
			if(getFlower && !treegoback){
				gamePlay.SendMessage("ApplyAttack");
				player.SendMessage("Hurt");
				getFlower = false;
				Destroy(gameObject);
			}else
				Destroy(gameObject);
		}
	}
}
	
}
