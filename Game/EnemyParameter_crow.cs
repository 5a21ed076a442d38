/*
 * Drives a flying enemy that steals flowers and reports defeats the same way the ground enemy
 * does, but it has one health pool and sends no squad broadcasts. In each Update it first picks a
 * behaviour from its retreat state or its distance to the player. Closing in, it scales up and
 * switches to dive; while returning to StartPosition it shrinks. It then always translates forward
 * by enemy_movespeed. Hit handlers call backFlower, check dead_check, then send EnemyDownCrow and
 * EnemyDown to GamePlay. Start must run first to find gamePlay, player and the tagged templates.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EnemyParameter_crow : MonoBehaviour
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
	private float enemyHp;
	private float enemyExtraHp;
	//暈眩顯示開關↵
	private bool stunned = false;
	//暈眩時間↵
	private float dizyTime=0;   
	private GameObject gamePlay;
	private GameObject player;
	private CharacterController controller;
	private bool dead= false;
	private bool dead_check=true;
	public float enemy_movespeed=0.2f;
	//催淚彈位置
	private Vector3 BombPosition;
	//小兵出生地
	private Vector3 StartPosition;
	private bool getFlower = false;
	private bool goback = false;
	private bool getCenter = false;
	//頭上花朵
	private GameObject flowerIcon;  
	//頭上花朵
	private GameObject flowerIconTmp;	  
	//拿到的花
	private GameObject flowerTarget;  
	//小兵編號
	private int enemy_treenum;   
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


	//小兵自己後退的指令
	public virtual void setGoback(){
		// Runs only once. It makes Update steer back to StartPosition and raises the speed to 0.7,
		// without attaching a banner.
		if(!treegoback)
		{
			if(getFlower||flowerIconTmp)
			{
				backFlower();
				Destroy(flowerIconTmp);
			}
			treegoback = true;
			stunned = false;
			stunned_flag = false;
			//清除頭上暈眩的星星
			if(dizyPrefabTmp)
			{
				Destroy(dizyPrefabTmp);
			}
			enemy_movespeed = 0.7f;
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
		// The crow uses only its fly and dive clips. Fly starts at a random whole-second offset
		// from 0 to 39.
		tmpAni = "fly";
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
		
		// The crow faces the player once here; all later movement is along its own forward axis.
		transform.LookAt(player.transform);
		//設定動畫播放模式
		animation.wrapMode = WrapMode.Loop;
		//隨機動畫速度
		tmpspeed = UnityEngine.Random.Range(0, 40);
		animation["fly"].time = tmpspeed;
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
  			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6.0f);
			// Either test passes within 0.5 units of spawn, so the crow is removed there whether
			// or not it is visible.
			if((Vector3.Distance(StartPosition,transform.position)<0.1f)||
			((Vector3.Distance(StartPosition,transform.position)<0.5f)))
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
			animation.CrossFade("fly");
			// While retreating, the crow shrinks by 0.002 per axis each frame.
			transform.localScale -= new Vector3(0.002f,0.002f,0.002f);
		}else if(Vector3.Distance(player.transform.position, transform.position)<3.5f&&
			Vector3.Distance(player.transform.position, transform.position)>=3.2f){
			// Between 3.2 and 3.5 units from the player it grows slowly and keeps flying.
			// Distances from 3.1 to 3.2 and from 2.7 to 2.8 fall through to the plain fly branch.
			transform.localScale += new Vector3(0.002f,0.002f,0.002f);
			animation.CrossFade("fly");
		}else if(Vector3.Distance(player.transform.position, transform.position)<3.1f&&
			Vector3.Distance(player.transform.position, transform.position)>=2.8f){
			transform.localScale += new Vector3(0.003f,0.003f,0.003f);
			// Within the 2.8 to 3.1 band the speed is set back to 0.5 on every frame.
			enemy_movespeed = 0.5f;
			animation.CrossFade("dive");
		}else if(Vector3.Distance(player.transform.position, transform.position)<2.7f){
			transform.localScale += new Vector3(0.007f,0.007f,0.007f);
			// Below 2.7 units the speed grows by 0.04 per frame, not per second; after 60 frames
			// it is 2.4 higher, so the dive speeds up faster at higher frame rates.
			enemy_movespeed+=0.04f;
			animation.CrossFade("dive");
		}else{			
			animation.CrossFade("fly");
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
		// Movement happens every frame in every branch, using whatever speed the branches above
		// left.
		transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
	}
	
	/*********************被觸發設定**************************/
	public virtual void ApplyPush(int count){
		if(!dead){
			backFlower();
			if(dead_check)
			{
				if(count>=6)
				{
					BombPosition.x += UnityEngine.Random.Range(-0.7f, 0.7f);
					BombPosition.z += 0.5f;
					gamePlay.SendMessage("setbombPos",transform.TransformDirection(BombPosition) , SendMessageOptions.DontRequireReceiver);
				}else{
					gamePlay.SendMessage("setbombPos",BombPosition , SendMessageOptions.DontRequireReceiver);
				}
				gamePlay.SendMessage("setCountNum",count , SendMessageOptions.DontRequireReceiver);						
				gamePlay.SendMessage("EnemyDownCrow",gameObject, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDown",gameObject);
				dead = true;
			}
		}
	}
	//子彈
	public virtual void ApplyDamage(float damage){
		if(!dead){
			// There is a single pool. With 40 HP and damage 8, hits one to four leave 32, 24, 16
			// and 8, and the fifth reaches 0 and defeats the crow.
			if((enemyExtraHp-damage)>0){
				enemyExtraHp-=damage;				
			}else{			
				backFlower();
				if(dead_check){
					gamePlay.SendMessage("EnemyDownCrow",gameObject, SendMessageOptions.DontRequireReceiver);
					gamePlay.SendMessage("EnemyDown",gameObject);
					dead = true;
				}
			}
		}
	}
	
	//if gameobject is driving tape
	//驅趕：片尾
	public virtual void OnCollisionStay(Collision other) {
	    if(!dead){
	    	// Any contact with a Bomb or GumMan object defeats the crow, without reading
	    	// EnemyCount or sending a bomb position.
	    	if(other.gameObject.tag == "Bomb"||other.gameObject.tag == "GumMan"){
	    		backFlower();
	    		if(dead_check){                        
	    			gamePlay.SendMessage("EnemyDownCrow",gameObject, SendMessageOptions.DontRequireReceiver);
	    			gamePlay.SendMessage("EnemyDown",gameObject);
	    			dead = true;
	    		}    
	  		}
	  	}	
	}
	public virtual void OnCollisionEnter(Collision other) {
		if(!dead){
	  		// A mine wave defeats the crow on first contact, with no count or direction sent.
	  		if(other.gameObject.tag=="mine_wave"){
	  			backFlower();
				if(dead_check)
				{
		  			gamePlay.SendMessage("EnemyDownCrow",gameObject, SendMessageOptions.DontRequireReceiver);
		  			gamePlay.SendMessage("EnemyDown",gameObject);
		  			dead = true;
		  		}  
			}    		
	  	}	
	}
	//小兵碰到花朵
	public virtual void OnTriggerEnter(Collider other) {
		bool go = true;
		
		if(!dead){
		 	if(other.tag == "flower"){
		 		if(!getFlower && !treegoback){
		 			// Retagging to flower_take stops other enemies from taking the same flower;
		 			// backFlower restores the tag.
		 			other.tag = "flower_take";  
		 			//拿到的花朵先關掉so閃不到
		 			other.gameObject.SetActiveRecursively(false);
		 			flowerTarget = other.gameObject;
		 			gamePlay.SendMessage("SubFlower");
		 			getFlower = true;
		 			goback = true;
					// The icon sits 0.5 units above the crow and follows it as a child.
					flowerIconTmp = (GameObject)Instantiate(flowerIcon,transform.position,transform.rotation);
					flowerIconTmp.transform.position = new Vector3(
						flowerIconTmp.transform.position.x,
						flowerIconTmp.transform.position.y+0.5f,
						flowerIconTmp.transform.position.z);		
					flowerIconTmp.transform.parent = gameObject.transform;		 			
					// Taking a flower speeds the crow up to 0.7 for the trip back.
					enemy_movespeed = 0.7f;
		 		}  
		 	}else if(other.tag == "center"){
		 		getCenter =true;
		 		FlowerLifeControl tmp =(FlowerLifeControl)gamePlay.GetComponent("FlowerLifeControl");
		 		bool check = tmp.checkZero();
		 		if(check==go)
		 		{
		 			goback =true;
		 		}		 	
		 		// Reaching the center sets the speed to 0.7 whether or not checkZero turns the
		 		// crow back.
		 		enemy_movespeed = 0.7f;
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
