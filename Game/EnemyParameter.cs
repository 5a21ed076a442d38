/*
 * Drives one ground enemy. It walks forward from its spawn point toward the player, steals a
 * flower it touches and carries it back to spawn, and is stunned once its first health pool runs
 * out. Defeats are reported by SendMessage to the object tagged GamePlay, always after backFlower
 * has restored any carried flower. Squads share a GameObject layer and use enemy_treenum. Member 1
 * broadcasts setTreeStun, and any retreating member broadcasts setTreeGoback once. Receivers match
 * by integer-dividing their own number. Start must run before Update or the hit handlers, because
 * it finds gamePlay, player and the templates by tag.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EnemyParameter : MonoBehaviour
{
	//小兵生命值↵
	public float enemyHpSet = 20f;     
	//暈眩蟲星星位移高度↵
	public float dizyPrefabHeight = 1f;
	//暈眩蟲星星
	private GameObject dizyPrefab;     
	//暈眩蟲星星(暫時顯示用)↵
	private GameObject dizyPrefabTmp;
	//指定小兵麵
	public float enemyExtraHpSet = 40f;
	//暈眩時間設定
	public float dizyTimeSet = 5f;
	/// <summary>
	/// First health pool, refilled from enemyHpSet in Start and when a stun ends. A hit that would
	/// take it to zero or below stuns the enemy instead of killing it.
	/// </summary>
	private float enemyHp;
	/// <summary>
	/// Second health pool, drained only while the first is at zero. A hit that brings it to zero or
	/// below defeats the enemy.
	/// </summary>
	private float enemyExtraHp;
	//暈眩顯示開關↵
	private bool stunned = false;
	//暈眩時間↵
	private float dizyTime=0;   
	private GameObject gamePlay;
	private GameObject player;
	private CharacterController controller;
	/// <summary>
	/// Set once a defeat has been reported. Every hit handler checks it first, so GamePlay gets
	/// EnemyDown at most once per enemy.
	/// </summary>
	private bool dead= false;
	/// <summary>
	/// Cleared at the start of backFlower and set again at its end. The defeat branches read it
	/// right after calling backFlower.
	/// </summary>
	private bool dead_check=true;
	public float enemy_movespeed=0.2f;
	//催淚彈位置
	private Vector3 BombPosition;
	//小兵出生地
	private Vector3 StartPosition;
	private bool getFlower = false;
	/// <summary>
	/// Set by taking a flower, or by reaching the center when checkZero returns true. It makes
	/// Update steer back to StartPosition.
	/// </summary>
	private bool goback = false;
	/// <summary>
	/// Set on entering a center trigger. A later wall trigger removes the enemy only when this is
	/// true.
	/// </summary>
	private bool getCenter = false;
	//頭上花朵
	private GameObject flowerIcon;  
	//頭上花朵
	private GameObject flowerIconTmp;	  
	//拿到的花
	private GameObject flowerTarget;  
	//小兵編號
	private int enemy_treenum;   
	/// <summary>
	/// Set by setTreeStun. The member then stands and plays lookAround, counting dizyTime like a
	/// stun, until the stun reset clears it.
	/// </summary>
	private bool lookaround = false;
	//動畫速度
	private float tmpspeed = 1f;   
	//小兵隸屬班的後退對話開關
	private bool goback_flag = false;
	//小兵隸屬班的暈眩對話開關
	private bool stunned_flag = false;
	//催淚彈後退開關
	private bool treegoback = false;
	//小兵動畫
	private string tmpAni; 
	//小兵班的班長標誌
	private GameObject banner;    
	//掛在小兵身上的班長標誌
	private GameObject tmpbanner;  
	//爆花特效
	private GameObject FlowerEffect;
	
	/****************************遠距攻擊get小兵資訊****************************/   
	//某班班長
	public virtual void setTreeStun(int stunnum){
		// Integer division ties members to a sender. With sender 1, members 2 and 3 match through
		// /2 and members 4 to 7 through /4. Member 1 itself gives 0 and does not match its own
		// message.
		if((enemy_treenum/2)==stunnum){
			lookaround = true;
		}else if((enemy_treenum/4)==stunnum){
			lookaround = true;
		}
	}
	//記下自己的編號
	public virtual void setTreeNum(int treenum){
		enemy_treenum = treenum;
		// Only member 1 keeps the leader armband; every member hides its headband.
		if(enemy_treenum!=1)
			SendMessage("closeLeaderArmBand");
		SendMessage("closeHeadBand");
	}
	//小兵的班後退
	public virtual void setTreeGoback(int gobacknum){
		// Same match as setTreeStun. A matched member broadcasts its own number from Update on its
		// first retreat frame, so a retreat from 1 spreads to 2 to 7, then from 2 to 4, 5 and 8 to
		// 11, and so on.
		if((enemy_treenum/2)==gobacknum||(enemy_treenum/4)==gobacknum)
		{
			treegoback = true;
			// A flower is returned if one is carried or if the head icon still exists, and the
			// icon is destroyed here as well.
			if(getFlower||flowerIconTmp)
			{
				backFlower();
				Destroy(flowerIconTmp);
			}
		}
	}
	//小兵自己後退的指令
	public virtual void setGoback(){
		// Runs only once, because treegoback stays true afterwards.
		if(!treegoback)
		{
			// The banner template is cloned and parented so it follows this enemy at a fixed
			// offset. Update hides it while stunned and shows it while retreating.
			tmpbanner = (GameObject)Instantiate(banner,transform.position,transform.rotation);
			tmpbanner.transform.parent = gameObject.transform;
			tmpbanner.transform.localPosition = new Vector3(0,0.58f,0.2f);			
			
			if(getFlower||flowerIconTmp)
			{
				backFlower();
				Destroy(flowerIconTmp);
			}
			treegoback = true;
			// Clearing the stun lets Update's retreat condition, treegoback without stunned, take
			// effect at once.
			stunned = false;
			stunned_flag = false;
			//清除頭上暈眩的星星
			if(dizyPrefabTmp)
			{
				Destroy(dizyPrefabTmp);
			}
			// The retreat branch of Update plays tmpAni, so this enemy retreats with the leader
			// clip instead of run.
			tmpAni = "leader";
		}
	}
	//設定移動速度
	public virtual void setMovespeed(float tmp){
		enemy_movespeed = tmp;
	}
	//催淚彈的位置
	public virtual void setBombPosition(Vector3 tmppos){
		BombPosition = tmppos;	
	}	
	//小兵死掉，把花插回
	public virtual void backFlower(){
		dead_check = false;
		if(getFlower)
		{
			//把標籤改回來，讓之後玩家能撿到
			flowerTarget.tag = "flower";
			// AddFlower is sent only when a flower was really carried, balancing the SubFlower
			// sent when it was taken.
			gamePlay.SendMessage("AddFlower");
			//爆花特效
			GameObject FlowerEffectTmp = (GameObject)Instantiate(FlowerEffect, flowerTarget.transform.position, flowerTarget.transform.rotation);
			FlowerEffectTmp.transform.eulerAngles = new Vector3(-90f,180f,0f);
			FlowerEffectTmp.AddComponent("FlowerEffect");
			//被砍壞後再把花打開
			flowerTarget.SetActiveRecursively(true);
			flowerTarget.SendMessage("aniPlay","grow");
			getFlower = false;
			dead_check = true;
		}else{
			dead_check = true;
		}
	}

	/******************初始設定*************************/
	//一開始設定
	public virtual void Start (){
		tmpAni = "run";
		//設定暈眩的動畫loop cilp
		animation.AddClip(animation["stun"].clip,"stun_loop",5,60);
		//需要拿到的gameobject
		if(!gamePlay)	gamePlay = GameObject.FindWithTag("GamePlay");
		if(!player)		player = GameObject.FindWithTag("Player");
		this.FlowerEffect = GameObject.FindWithTag("FlowerEffect");
		dizyPrefab = GameObject.FindWithTag("star");
		flowerIcon = GameObject.FindWithTag("flower_icon");
		this.banner = GameObject.FindWithTag("banner");
		//初始設定
		enemyHp = enemyHpSet;	//小兵生命值
		enemyExtraHp = enemyExtraHpSet;
		
		// The enemy faces the player once here; after that it only moves along its own forward
		// axis.
		transform.LookAt(player.transform);
		//設定動畫播放模式
		animation.wrapMode = WrapMode.Loop;
		//隨機動畫速度
		tmpspeed = UnityEngine.Random.Range(0, 40);
		animation["run"].time = tmpspeed;
		animation["lookAround"].time = tmpspeed;
		float speed = UnityEngine.Random.Range(0.7f, 1.3f);
		animation["lookAround"].speed = speed;
		//受到攻擊的動畫播放模式
		animation["underAttack"].layer =1;
		animation["underAttack"].wrapMode = WrapMode.Once;
		//設定出生地
		StartPosition = transform.position;
	}

	/******************更新*************************/	
	//每偵更新
	public virtual void Update (){
		//被開最大波開花的泡泡水，後退
		if(goback||(treegoback&&!stunned))
		{
			//小兵朝向出生點
			Quaternion rotation = Quaternion.LookRotation(StartPosition - transform.position, Vector3.up);
  			// Only the rotation happens here. The Translate calls below then move the enemy along
  			// its newly turned forward axis.
  			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6.0f);
			// The enemy is destroyed within 0.1 units of spawn, or within 0.5 units when no camera
			// renders it, for example at 0.3 units while off screen.
			if((Vector3.Distance(StartPosition,transform.position)<0.1f)||
			((Vector3.Distance(StartPosition,transform.position)<0.5f)&&!renderer.isVisible))
			{
				//小兵回到出生點，扣血量
				if(getFlower && !treegoback)
				{
					gamePlay.SendMessage("ApplyAttack");
					player.SendMessage("Hurt");
					getFlower = false;
					Destroy(gameObject);
				}else{
					Destroy(gameObject);
				}
			}
		}
		//暈眩時間到：取消暈眩的各種設定
		if(dizyTime>dizyTimeSet)
		{
			dizyTime = 0;
			stunned = false;
			stunned_flag = false;
			lookaround = false;
			enemyHp = enemyHpSet;
			enemyExtraHp = enemyExtraHpSet;			
			if(dizyPrefabTmp)
			{
				Destroy(dizyPrefabTmp);
			}
		}
		// Branch order matters: a stun beats look-around, which beats retreat. A stunned enemy
		// neither moves nor broadcasts a retreat.
		if(stunned)
		{
			dizyTime += Time.deltaTime;
			animation.CrossFade("stun");
			if(tmpbanner)
			{
				
				tmpbanner.SetActiveRecursively(false);
			}
			// Only member 1 sends setTreeStun, once per stun; stunned_flag is cleared when the
			// stun ends or when setGoback runs.
			if(!stunned_flag && enemy_treenum==1)
			{
				GameObject[] gos;
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(GameObject go in gos)
				{
					// Squad members are the Enemy-tagged objects on this layer.
					// DontRequireReceiver lets objects without the method ignore the message.
					if(go.layer == gameObject.layer)
						go.SendMessage("setTreeStun",enemy_treenum,SendMessageOptions.DontRequireReceiver);
				}
				stunned_flag = true;
			}
		}else if(lookaround)
		{
			dizyTime += Time.deltaTime;
			animation.CrossFade("lookAround");
		}else if(treegoback){
			// goback_flag is never cleared in this component, so each enemy broadcasts a retreat
			// at most once.
			if(!goback_flag){
				GameObject[] gos;
				gos = GameObject.FindGameObjectsWithTag("Enemy");
				foreach(GameObject go in gos){
					if(go.layer == gameObject.layer)
						go.SendMessage("setTreeGoback",enemy_treenum,SendMessageOptions.DontRequireReceiver);
				}
				goback_flag = true;
			}
			if(tmpbanner)
			{
				
				tmpbanner.SetActiveRecursively(true);
			}
			transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
			animation.CrossFade(tmpAni);
		}else{
			transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
			animation.CrossFade(tmpAni);
		}
	}
	
	/*********************被觸發設定**************************/
	public virtual void ApplyPush(int count){
		// backFlower runs before dead_check is tested, so a carried flower is restored before
		// GamePlay learns of the defeat.
		if(!dead){
			backFlower();
			if(dead_check)
			{
				// For a count of 6 or more, BombPosition is shifted in place by up to 0.7 sideways
				// and 0.5 forward. It is then turned from a local into a world direction.
				if(count>=6)
				{
					BombPosition.x += UnityEngine.Random.Range(-0.7f, 0.7f);
					BombPosition.z += 0.5f;
					gamePlay.SendMessage("setbombPos",transform.TransformDirection(BombPosition) , SendMessageOptions.DontRequireReceiver);
				}else{
					gamePlay.SendMessage("setbombPos",BombPosition , SendMessageOptions.DontRequireReceiver);
				}
				gamePlay.SendMessage("setCountNum",count , SendMessageOptions.DontRequireReceiver);						
				gamePlay.SendMessage("EnemyDownBody",gameObject, SendMessageOptions.DontRequireReceiver);
				// EnemyDown is sent without DontRequireReceiver, so Unity logs an error if
				// GamePlay has no handler for it.
				gamePlay.SendMessage("EnemyDown",gameObject);
				dead = true;
			}
		}
	}
	
	public virtual void ApplySticky(){
		if(!dead){
			backFlower();
			if(dead_check){
				gamePlay.SendMessage("EnemyDownGum",gameObject, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDown",gameObject);
				dead = true;
			}
		}
	}
	
	//子彈
	public virtual void ApplyDamage(float damage){
		if(!dead){
			// With the defaults 20 and 40 and damage 8, hits one and two leave 12 and 4. Hit three
			// stuns the enemy and leaves 32 extra HP. Hits four to six leave 24, 16 and 8, and hit
			// seven gives 0, which is not above zero, so the enemy is defeated.
			if((enemyHp-damage)>0){
				enemyHp-=damage;				
				animation.CrossFade("underAttack");
			}else{			
				// For member 1, every hit that reaches this branch sends hitLeader, including hits
				// while already stunned.
				if(enemy_treenum==1)
					gamePlay.SendMessage("hitLeader");
					
				// Stars are created only on the hit that starts the stun, so later hits keep a
				// single star object.
				if(!stunned)
				{
					dizyPrefabTmp = (GameObject)Instantiate(dizyPrefab,transform.position,transform.rotation);
					dizyPrefabTmp.transform.position = new Vector3(
						dizyPrefabTmp.transform.position.x,
						dizyPrefabTmp.transform.position.y+dizyPrefabHeight,
						dizyPrefabTmp.transform.position.z);		
					dizyPrefabTmp.transform.parent = gameObject.transform;
					
				}
				// Holding the first pool at 0 sends every later hit through this branch until the
				// stun reset refills it.
				enemyHp = 0;
				stunned = true;			
				//小兵 第二層 扣血
				if((enemyExtraHp-damage)>0)
				{
					enemyExtraHp -= damage;
				}
				else
				{
					backFlower();
					if(dead_check){
						gamePlay.SendMessage("EnemyDownSmallBullet",gameObject, SendMessageOptions.DontRequireReceiver);
						gamePlay.SendMessage("EnemyDown",gameObject);
						dead = true;
					}
				}
			}
		}
	}
	
	//if gameobject is driving tape
	//驅趕：片尾
	public virtual void OnCollisionStay(Collision other) {
	    if(!dead){
	    	if(other.gameObject.tag == "Bomb"||other.gameObject.tag == "GumMan"){
		    	// The colliding object must carry EnemyCount, and its bomb count must be at least
		    	// 1 for the contact to count.
		    	EnemyCount tmp = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
		    	int bombCount = tmp.getbombCount();
		    	if(bombCount>=1){
		    		backFlower();
		    		if(dead_check)
		    		{
		    			if(other.gameObject.tag == "Bomb")
		    			{
		    				//催淚彈清掉tag
		    				other.gameObject.tag = "none";
		    			}
		    			// The first contact normal, negated, is sent as the knock-back direction.
		    			BombPosition = other.contacts[0].normal;
		    			gamePlay.SendMessage("setbombPos",BombPosition*(-1), SendMessageOptions.DontRequireReceiver);					
		    			gamePlay.SendMessage("setCountNum",bombCount, SendMessageOptions.DontRequireReceiver);						
		    			gamePlay.SendMessage("EnemyDownBody",gameObject, SendMessageOptions.DontRequireReceiver);
		    			gamePlay.SendMessage("EnemyDown",gameObject);
		    			dead = true;
		    		}    		
		    	}
	  		}
	  	}	
	}
	public virtual void OnCollisionEnter(Collision other) {
		if(!dead){
	  		if(other.gameObject.tag=="mine_wave"){
	  			backFlower();
				if(dead_check)
				{
		  			BombPosition = other.contacts[0].normal;
		  			gamePlay.SendMessage("setbombPos",BombPosition*(-1), SendMessageOptions.DontRequireReceiver);					
		  			// Mine waves always report a count of 6.
		  			gamePlay.SendMessage("setCountNum",6, SendMessageOptions.DontRequireReceiver);						
		  			gamePlay.SendMessage("EnemyDownBody",gameObject, SendMessageOptions.DontRequireReceiver);
		  			gamePlay.SendMessage("EnemyDown",gameObject);
		  			dead = true;
		  		}  
			}    		
	  	}	
	}
	//小兵碰到花朵
	public virtual void OnTriggerEnter(Collider other) {
		// go is the constant true; the center branch compares checkZero against it.
		bool go = true;
		if(!dead){
		 	if(other.tag == "flower"){
		 		if(!getFlower && !treegoback){
		 			// Retagging to flower_take stops other enemies from taking the same flower;
		 			// backFlower sets the tag back.
		 			other.tag = "flower_take";  
		 			//拿到的花朵先關掉so閃不到
		 			other.gameObject.SetActiveRecursively(false);
		 			flowerTarget = other.gameObject;
		 			gamePlay.SendMessage("SubFlower");
		 			getFlower = true;
		 			goback = true;
					flowerIconTmp = (GameObject)Instantiate(flowerIcon,transform.position,transform.rotation);
					flowerIconTmp.transform.position = new Vector3(
						flowerIconTmp.transform.position.x,
						flowerIconTmp.transform.position.y+1,
						flowerIconTmp.transform.position.z);		
					flowerIconTmp.transform.parent = gameObject.transform;		 			
		 		}  
		 	}else if(other.tag == "center"){
		 		getCenter =true;
		 		FlowerLifeControl tmp =(FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
		 		bool check = tmp.checkZero();
		 		// When checkZero returns true, the enemy turns back toward spawn after reaching
		 		// the center.
		 		if(check==go)
		 		{
		 			goback =true;
		 		}		 	
	  		}else if(other.tag == "wall"&&getCenter){
	  			if(getFlower && !treegoback){
	  				gamePlay.SendMessage("ApplyAttack");
		  			player.SendMessage("Hurt");
		  			getFlower = false;
		  			Destroy(gameObject);
		  		}else{
		  			Destroy(gameObject);
		  		}
	  		}	  	
	  	}	
	}
}
