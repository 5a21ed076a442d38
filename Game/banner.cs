/*
 * Visual that, once followTarget is called, tips to 90 degrees about x, then each frame snaps to
 * the target's position while spinning about world z at 600 degrees per second; it destroys itself
 * five seconds after Start.
 */
using UnityEngine;

public class banner : MonoBehaviour {

	bool startRote;
	GameObject followtarget;
	// Use this for initialization
	public banner (){

	}
	// Update is called once per frame
	public virtual void Update () {
		if(startRote){
			transform.position = followtarget.transform.position;			
			this.transform.Rotate(Vector3.forward*Time.deltaTime*100 *6,Space.World);
			}
	}
	public  void followTarget (GameObject tmp) {
		followtarget = tmp;
		startRote = true;
		transform.eulerAngles =  new Vector3(90,(transform.eulerAngles.y),(transform.eulerAngles.z));
	}

	public virtual void Start () {
		Destroy(this.gameObject, 5);
	}
	
	public void Main () {
		
	}
}
