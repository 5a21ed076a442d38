/*
 * Variant of the bullet logic that pushes instead of damaging: hits send the contact normal and
 * ApplyPush to enemies, and shields deflect a moving rock. The hit flag stops a rock that already
 * scored from reporting setChains 0 when it later reaches a wall or floor. setDamgeAndSpeed picks
 * which collider is removed and whether the ball visual shows.
 */
using UnityEngine;

public class rock : MonoBehaviour {

	public string targetTag;
	public int damage;
	public float rockspeed;
	GameObject gamePlay;
	public bool hit;
	Vector3 StartPosition;
	public GameObject ball;
	public string RockType ; 
	public rock (){
		targetTag = "Enemy";
	    RockType = "Rock"; 

	}
	// Use this for initialization
	public virtual void Start () {
		StartPosition = transform.position;
		if(!gamePlay)
			gamePlay = GameObject.FindWithTag("GamePlay");
	}
	
	public virtual void setRockType (string tmp){		
		RockType = tmp;        
    }

	public virtual void setDamgeAndSpeed(Vector2 dam){	
		damage=(int)dam.x;
		rockspeed=dam.y;
		// Damage 6 is the threshold: (8, 2) destroys the CapsuleCollider and shows ball, (4, 2)
		// destroys the SphereCollider and hides it, and (8, 0) hides it because the rock is not
		// moving.
		if (damage >= 6 ){ 
			Destroy(this.GetComponent("CapsuleCollider"));
			collider.isTrigger = true;
		}else {
			Destroy(this.GetComponent("SphereCollider"));
		}
		if (damage >= 6 && rockspeed!=0)//(damage, rockspeed)
			ball.SetActiveRecursively(true); 
        else
        	ball.SetActiveRecursively(false);

    }
	//在這裡和的GamePlay的hitNum的值傾連結
	// object this script attach to must have a collider.
	public virtual void OnCollisionEnter (Collision other)  { //撞到觸發
			//提供練習非關卡模式用的
		if(other.gameObject.tag == targetTag 
			|| other.gameObject.tag == "Enemy_box"){
				Vector3 normal = other.contacts[0].normal;	 //取出爆炸半徑
				other.gameObject.SendMessage ("setBombPosition",normal);
				other.gameObject.SendMessage ("ApplyPush",damage);
				gamePlay.SendMessage ("addHitNum", 1, SendMessageOptions.DontRequireReceiver);
				hit=true;
				// Rocks with damage 6 or more stay alive after pushing, so one rock can hit
				// several targets.
				if (damage <6) Destroy(this.gameObject);
		}
	//碰到盾牌彈開效果
	   else if (other.gameObject.tag == "shield"){			
		       if (rockspeed !=0 ){ 			
			   Vector3 normal = other.contacts[0].normal;	 //碰撞盾牌把波球彈開			
			   other.gameObject.SendMessage ("push",-0.3F);		
			   // Heads for the start point, set off by the normal and mirrored across the rock's own
			   // path, so it glances off.
			   Vector3 tmp_v = transform.InverseTransformPoint(StartPosition - normal);
 		       tmp_v.x *= -1 ;		       
 		       transform.LookAt(transform.TransformPoint(tmp_v));
			   }else{
			   // A stationary rock on a shield applies the throw variants instead of bouncing and
			   // counts a hit without being destroyed.
			   Vector3 normal = other.contacts[0].normal;	 //取出爆炸半徑				
			   other.gameObject.SendMessage ("throwsetBombPosition",normal);
			   other.gameObject.SendMessage ("throwApplyPush",damage);
			   gamePlay.SendMessage ("addHitNum", 1, SendMessageOptions.DontRequireReceiver);
			   hit=true;
 		       }

	   }else if (other.gameObject.tag == "floor") {
		   if (!hit) gamePlay.SendMessage ("setChains", (object)0);		   
		   Destroy(this.gameObject);
	   }
	}
	public virtual void OnTriggerEnter (Collider other)  { //被觸發感應
		if (other.tag=="wall" || other.tag=="floor") {
			if (!hit) gamePlay.SendMessage ("setChains", (object)0);	
			Destroy(this.gameObject);
		}
		else if(other.gameObject.tag == targetTag
			|| other.gameObject.tag == "Enemy_box"){
			   // Trigger hits push without sending a normal and leave the rock alive.
			   other.gameObject.SendMessage ("ApplyPush",damage, SendMessageOptions.DontRequireReceiver);
			   gamePlay.SendMessage ("addHitNum", 1, SendMessageOptions.DontRequireReceiver);
			   hit=true;
			}

	}
	
	public virtual void Update (){
		this.transform.Translate(0,0,Time.deltaTime * 5 * rockspeed);
	}
	public void Main () {
		
	}
}
