/*
 * Decoy moving along world z at 2 units per second that destroys itself after five seconds.
 * Colliding with an Enemy- or Enemy_box-tagged object sends it setGoback, tolerating no receiver.
 * That hit, or a wall or floor trigger, also destroys the object handed in by childTarget.
 */
using UnityEngine;

public class banner_fake : MonoBehaviour {

	public string targetTag;
	GameObject childtarget;
	public banner_fake (){
		targetTag = "Enemy";
	}
	public virtual void OnCollisionEnter (Collision other)  { //撞到觸發
			//提供練習非關卡模式開放
		if(other.gameObject.tag == targetTag 
		   || other.gameObject.tag == "Enemy_box"){
		       other.gameObject.SendMessage ("setGoback", SendMessageOptions.DontRequireReceiver);
			 Destroy(childtarget);
		     Destroy(this.gameObject);
			}

	}
	public virtual void Update () {
			this.transform.Translate (0, 0, Time.deltaTime * 2, Space.World);
	}
	public  void childTarget (GameObject tmp) {
		childtarget = tmp;
	}
	
	public virtual void OnTriggerEnter (Collider other)  { //被觸發感應
		if (other.tag=="wall" || other.tag=="floor") {
			Destroy(childtarget);
			Destroy(this.gameObject);
		}
	}
	public virtual void Start () {
		Destroy(this.gameObject, 5);
	}
	
	public void Main () {
		
	}
}
