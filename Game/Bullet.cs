/*
 * Projectile that flies forward, damages Enemy- or Enemy_box-tagged objects, glances off shields
 * and reports to the GamePlay-tagged object: addHitNum after a hit, and setChains 0 when it lands
 * on a wall or floor. Start caches the spawn point used for shield deflection, setDamgeAndSpeed
 * sets damage, speed and the ball visual, and Update moves the bullet each frame.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

	public string targetTag;
	public int damage;
	GameObject gamePlay;
	public float rockspeed;
	Vector3 StartPosition;
	public GameObject ball;
	public string RockType ; 

	public Bullet (){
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

	/// <summary>
	/// x is truncated to damage and y becomes speed; ball shows only for damage above 20 while
	/// moving, so (25, 3) shows it and (25, 0) or (20, 3) hides it.
	/// </summary>
	public virtual void setDamgeAndSpeed(Vector2 dam){
		damage=(int)dam.x;
		rockspeed=dam.y;
		if (damage > 20 && rockspeed!=0)
			ball.active = true; 
        else
        	ball.active = false;

    }
	//在這裡和的GamePlay的hitNum的值傾連結
	// object this script attach to must have a collider.
	public virtual void OnCollisionEnter (Collision other)  { //實際碰撞到某個collider得。
		if(other.gameObject.tag == targetTag 
			|| other.gameObject.tag == "Enemy_box") {
				other.gameObject.SendMessage ("ApplyDamage", damage);
				gamePlay.SendMessage ("addHitNum", 1);
				Destroy(this.gameObject);
	   }else if (other.gameObject.tag == "shield") {
		       if (rockspeed !=0 ){ 
			   Vector3 normal = other.contacts[0].normal; //取出爆炸半徑				
			   other.gameObject.SendMessage ("push",-0.1F);
			   // A moving bullet deflects and survives: the spawn point offset by the contact
			   // normal, mirrored in local x, becomes its new facing.
			   Vector3 tmp_v = transform.InverseTransformPoint(StartPosition - normal);
 		       tmp_v.x *= -1 ;		       
 		       transform.LookAt(transform.TransformPoint(tmp_v));
			   }else{
			   // A stationary bullet damages the shield holder through throwApplyDamage instead of
			   // bouncing, and is not destroyed.
			   other.gameObject.SendMessage ("throwApplyDamage", damage);
			   gamePlay.SendMessage ("addHitNum", 1);
 		}
	   }
			else if (other.gameObject.tag == "floor") {
			gamePlay.SendMessage ("setChains", (object)0);
			Destroy(this.gameObject);
	   }
	}
		public virtual void Update (){
		this.transform.Translate(0,0,Time.deltaTime * 5 * rockspeed);
	}

	public virtual void OnTriggerEnter (Collider other){//感受地到
		if (other.tag=="wall" || other.tag=="floor") {//碰到牆,台面
			gamePlay.SendMessage ("setChains", (object)0);//關閉此功能
			Destroy(this.gameObject);
		}
		else if (other.tag==targetTag || other.gameObject.tag == "Enemy_box") {//碰到敵人位置
			other.gameObject.SendMessage ("ApplyDamage",damage);
			gamePlay.SendMessage ("addHitNum", 1);
	   }
		else if (other.tag == "shield") {
			other.gameObject.SendMessage ("push",-0.1F);			
			gamePlay.SendMessage ("setChains", (object)0);
			Destroy (this.gameObject);//子彈消失
		}

	}
	
	public void Main () {
		
	}
}
