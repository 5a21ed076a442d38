/*
 * An enemy carrying a box walks straight from its spawn point toward where the player stood at
 * spawn. Once within dist of the player it idles for one idle cycle, then turns back and is
 * removed near its start. Any hit, push, bomb or mine wave downs it at once through sendGift,
 * which drops the box and spawns the item. On level 103, sendGift also shows a tap hint and places
 * a mine collider. While alive, Update moves the box between the body and the finger to match the
 * running clip.
 */
using UnityEngine;

[System.Serializable]
public class EnemyParameter_gift : MonoBehaviour {
	/* Variables */
	private GameObject gamePlay;
	private GameObject player;
	
	private bool dead;
	
	/// <summary>
	/// Units per second along the enemy's own forward axis, applied with Translate each frame.
	/// </summary>
	public float enemy_movespeed = 0.2f;
	/// <summary>
	/// Player distance at which the enemy stops to idle.
	/// </summary>
	public float dist;
	
	/// <summary>
	/// Recorded in Start as the point that a retreat steers back to.
	/// </summary>
	private Vector3 StartPosition;
	private bool goback;
	private bool lookaround;
	
	public GameObject mybox;
	public GameObject myfinger;
	public GameObject mybody;
	public GameObject myitem;
	private GameObject tmpmyitem;
	/// <summary>
	/// Makes sendGift spawn the item and schedule the box removal only on its first call.
	/// </summary>
	private bool generatorItem;
	
	private bool treegoback;
	
	private Vector3 BombPosition;
	
	private GameObject item_Box;
	
	public GameObject Target;
	private GameObject tmpTarget;
	
	private GameObject Tap;
	
	public GameObject mine_collider;
	
	/* Functions */
	public void setMovespeed(float tmp){
		enemy_movespeed = tmp;
	}
	
	public void setGoback(){
		// Turns the enemy home on the next Update unless it is already dead.
		treegoback = true;
	}
	
	public void setBombPosition(Vector3 tmppos){
		BombPosition = tmppos;
	}
	
	public void Start() {
		
		if(!gamePlay)
			gamePlay = GameObject.FindWithTag("GamePlay");
		
		player = GameObject.FindWithTag("Player");
		// The enemy faces the player only here and then moves along its forward axis, so it walks
		// toward the player's spawn-time position.
		transform.LookAt (player.transform);
		
		animation["box_run"].wrapMode = WrapMode.Loop;
		animation["box_idle"].wrapMode = WrapMode.Loop;
		animation["box_dead"].speed = 1.3f;
		
		StartPosition = transform.position;
		
		Stage stageScript = (Stage)gamePlay.GetComponent("Stage");
		string tmpGiftType = stageScript.checkGiftType();
		// On level 103 with a "mine" gift, a Target marker rides 1.2 units above the enemy.
		if(Stage.current_Level == 103){
			switch(tmpGiftType){
			case "mine":
				tmpTarget = (GameObject)Instantiate(Target, transform.position, transform.rotation);
				tmpTarget.transform.position = new Vector3 (tmpTarget.transform.position.x,tmpTarget.transform.position.y + 1.2f, tmpTarget.transform.position.z);
				tmpTarget.transform.parent = gameObject.transform;
				break;
			
			default:
				
				break;
			}
		}
	}
	
	public void Update() {
		if(!dead && animation.IsPlaying("box_run")){
			// The box follows the body while running and the finger while idle, so it stays in the
			// hand for each pose. Once dead, the box is left detached to fall.
			mybox.transform.parent = mybody.transform;
		}
		else if(!dead && animation.IsPlaying("box_idle")){
			mybox.transform.parent = myfinger.transform;
		}
		
		if(goback || (treegoback && !dead)){
			Quaternion targetRot = Quaternion.LookRotation(StartPosition -transform.position,Vector3.up); 
			// The enemy turns toward its start at a Slerp rate of dt*6. The Translate further down
			// keeps it moving, so it curves home.
			transform.rotation = Quaternion.Slerp(transform.rotation, targetRot, Time.deltaTime*6);
			
			// It is removed within 0.1 units of its start, or within 0.5 units while off screen.
			if(Vector3.Distance(StartPosition , transform.position) < 0.1f || (Vector3.Distance(StartPosition , transform.position) < 0.5f && !renderer.isVisible))
			{
				Destroy(gameObject);
			}
		}
		else if((Vector3.Distance(player.transform.position , transform.position) < dist) && !goback){
			// lookaround is set only on frames where no retreat is under way.
			lookaround = true;
		}
		
		// Idling lasts until the idle clip's time reaches its length, and then the enemy switches
		// to the retreat.
		if(lookaround && !dead && !goback && !treegoback){
			animation.CrossFade("box_idle");
			if(animation["box_idle"].time >= animation["box_idle"].length){
				lookaround = false;
				goback = true;
			}
		}
		else if(!dead){
			// This branch also runs during a retreat, which is what drives the walk home.
			transform.Translate(0, 0, Time.deltaTime * enemy_movespeed);
			animation.CrossFade("box_run");
		}
	}
	
	/// <summary>
	/// This matches the follow enemy's push handling, but it drops the box first and has no flower
	/// check.
	/// </summary>
	public void ApplyPush(int count) {
		if(!dead){
			mybox.transform.parent = null;
			sendGift();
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
	
	/// <summary>
	/// The enemy has no health pool, so any damage downs it.
	/// </summary>
	public void ApplyDamage(float damage) {
		if(!dead){
			mybox.transform.parent = null;
			sendGift();
			gamePlay.SendMessage("EnemyDownSmallBullet", gameObject, SendMessageOptions.DontRequireReceiver);
			gamePlay.SendMessage("EnemyDown", gameObject);
			dead = true;
		}
	}
	
	
	public void sendGift(){
		// The box falls under physics but only vertically, since X and Z are frozen.
		mybox.rigidbody.isKinematic = false;
		mybox.rigidbody.constraints=RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
		
		item_Box = GameObject.FindWithTag("item_box");
		if(!generatorItem){
			generatorItem = true;
			// The item appears 0.25 units above the box under the item_box object and is told to
			// wait for a touch. The box is destroyed 0.5 s later.
			tmpmyitem = (GameObject)Instantiate(myitem, mybox.transform.position, mybox.transform.rotation);
			tmpmyitem.transform.parent = item_Box.transform;
			tmpmyitem.transform.position = new Vector3 (tmpmyitem.transform.position.x,tmpmyitem.transform.position.y + 0.25f, tmpmyitem.transform.position.z);
			tmpmyitem.SendMessage("waitForTouch", item_Box);
			Destroy(mybox, 0.5f);
		}
		
		if(Stage.current_Level == 103){
			Tap = GameObject.Find("tap");
			Tap.renderer.enabled = true;
			// The tap hint is placed one unit above the spawned item and restarted.
			Tap.transform.position = tmpmyitem.transform.position;
			Tap.transform.position = new Vector3 (Tap.transform.position.x,Tap.transform.position.y + 1, Tap.transform.position.z);
			Tap.SendMessage("restart");
			
			GameObject obj =(GameObject) Instantiate(mine_collider, transform.position, transform.rotation);
			obj.transform.parent = item_Box.transform;
			// The mine collider keeps its X and Z rotation, but its yaw is forced to 0.
			int yAngle = 0; 
			obj.transform.eulerAngles = new Vector3(obj.transform.eulerAngles.x, yAngle, obj.transform.eulerAngles.z);
		}
	}
	
	public void OnCollisionStay(Collision other) { 
		if(!dead){
			if(other.gameObject.tag == "Bomb"){
				var countCS = (EnemyCount)other.gameObject.GetComponent("EnemyCount");
				var bombCount = countCS.getbombCount();
				if(bombCount >= 1){
					mybox.transform.parent = null;
					sendGift();
					// Retagging the bomb "none" stops it from matching "Bomb" on later contacts.
					other.gameObject.tag = "none";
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
	
	public void OnCollisionEnter(Collision other) { 
		if(!dead){
			if(other.gameObject.tag == "mine_wave"){
				mybox.transform.parent = null;
				sendGift();
				BombPosition = other.contacts[0].normal;
				gamePlay.SendMessage("setbombPos", BombPosition*-1, SendMessageOptions.DontRequireReceiver);
				// A mine wave always reports a count of 6.
				gamePlay.SendMessage("setCountNum", 6, SendMessageOptions.DontRequireReceiver);
				
				gamePlay.SendMessage("EnemyDownBody", gameObject, SendMessageOptions.DontRequireReceiver);
				gamePlay.SendMessage("EnemyDown", gameObject);
				dead = true;
			}
		}
	}
}
