/*
 * Drives an object whose x and y scale are kept equal and change together, keeps a halo's scale
 * tied to it, and swings the object between three anchor points while tilting a lamp. Update
 * checks flags every frame. toBright and toDark run a burst up to 100 and back to a saved scale.
 * Random moves start when the object is idle. On levels 91 and 70, powerControl shrinks the scale
 * over time until AddPower resets its timer. Several coroutines do one step and then wait, so
 * Update starting them again each frame advances them one step per frame. stopflash keeps the
 * pulse coroutines from overlapping.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NightScript : MonoBehaviour {
	public bool toDark;
	public bool toBright;

	/// <summary>
	/// Time at Start; ToBright ignores calls until more than 3 seconds after it.
	/// </summary>
	private float startTime;

	public GameObject Rpoint;
	public GameObject Lpoint;
	public GameObject Cpoint;
	/// <summary>
	/// True from the start of a move until Over clears it, which blocks new random moves.
	/// </summary>
	public bool moving = false;
	public GameObject lamp;
	public GameObject lamp_halo;

	/// <summary>
	/// Reference time for powerControl: its behaviour changes at 7, 10 and 30 seconds after this.
	/// AddPower and SetAddpowerTime reset it.
	/// </summary>
	private float addpowerTime;
	/// <summary>
	/// While false, powerControl runs each frame on levels 91 and 70. setStopSub clears it, and
	/// AddPower or reaching NightMinSize sets it again.
	/// </summary>
	public  bool stopSub = true;
	/// <summary>
	/// Scale saved before a pulse shrinks it by 2, so the pulse can restore it after the wait.
	/// </summary>
	public  float  tmpScale;
	/// <summary>
	/// Scale captured by ToBright that ToDark shrinks back to.
	/// </summary>
	public  float  tmpScaleBomb;
	/// <summary>
	/// Set while a pulse is in progress so another pulse cannot start and overwrite tmpScale.
	/// </summary>
	public  bool  stopflash = false;
	public GameObject spinPoint;
	public GameObject spinHand;
	public GameObject spin;
	public bool HandShow = false;
	/// <summary>
	/// Makes the hand show at most once, the first time powerControl reaches NightMinSize.
	/// </summary>
	public bool HandShow_once = false;
	public float NightMaxSize;
	public float NightMinSize;
	/// <summary>
	/// Step added or removed per tick by OpenLight and powerControl.
	/// </summary>
	public float dis;

	public virtual void Start () {
		startTime=Time.time;
		addpowerTime = Time.time;
		setHaloScale ();
		spinHand.active = false;
		spin.active = false;
	}
	public virtual void init(int level){
		// Level 86 or 70 starts at NightMinSize without updating the halo. Level 91 starts at
		// NightMaxSize. Any other level starts at NightMaxSize+5.
		if (level == 91) {
			transform.localScale = new Vector3(NightMaxSize, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, NightMaxSize, transform.localScale.z);
			setHaloScale();
		} else if (level == 86 || level == 70) {
			transform.localScale = new Vector3(NightMinSize, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, NightMinSize, transform.localScale.z);
		}else{
			transform.localScale = new Vector3(NightMaxSize+5, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, NightMaxSize+5, transform.localScale.z);
			setHaloScale();
		}
	}
	public virtual void Update () {
		// Each frame starts a new one-step coroutine, so the scale moves by one step per frame
		// while the flag stays set. toDark is checked first.
		if (toDark) {
			StartCoroutine(ToDark());
		}
		if (toBright) {
			StartCoroutine(Brighting());
		}

		if (!moving) {
			// Allowed only during seconds whose whole part is a multiple of 11, and then with
			// chance 5 in 9, because Random.Range(1,10) returns 1 to 9.
			if((int)Time.time%11==0 && Random.Range(1,10)<=5){
				if(gameObject.active){
					moving=true;
					// Random.Range(1,11) returns 1 to 10, so right and left each have an even
					// chance.
					if(Random.Range(1,11)<=5){
						moveToR();
					}else{
						moveToL();
					}
				}
			}
		}
		// Rotation and power drain pause during a bright or dark burst.
		if (!toBright && !toDark) {
			if(moving) lampRotate();
			if(Stage.current_Level==91 || Stage.current_Level==70){
				if(!stopSub) StartCoroutine(powerControl());
				if(HandShow) SpinHandShow(); 
			}
		}
	}
	public virtual void setHaloScale(){
		// The halo x tracks scale x divided by 170, and the halo z tracks scale x divided by 130.
		// For example, scale 34 gives 0.2 and about 0.26.
		lamp_halo.transform.localScale = new Vector3(transform.localScale.x/170, lamp_halo.transform.localScale.y, lamp_halo.transform.localScale.z);
		lamp_halo.transform.localScale = new Vector3(lamp_halo.transform.localScale.x, lamp_halo.transform.localScale.y, transform.localScale.x/130);
	}
	public virtual void SpinHandShow(){
		spinHand.active=true;
		spin.active=true;
		spinHand.transform.RotateAround(spinPoint.transform.position, spinHand.transform.TransformDirection(Vector3.forward),-300 * Time.deltaTime);
		// Resets the local rotation after orbiting, so the hand moves around spinPoint without
		// staying tilted.
		spinHand.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
	}
	public virtual IEnumerator flash_small(){
		// Runs only in seconds whose whole part is a multiple of 10, with chance 6 in 9. It
		// shrinks the scale by 2 for 0.3 seconds and then restores tmpScale.
		if ((int)Time.time % 10 == 0 && Random.Range (1, 10) <= 6 && !stopflash) {
			stopflash=true;
			tmpScale=transform.localScale.x;
			transform.localScale = new Vector3(tmpScale-2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale-2, transform.localScale.z);
			setHaloScale();
			yield return new WaitForSeconds(0.3f);
			transform.localScale = new Vector3(tmpScale, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale, transform.localScale.z);
			setHaloScale();
			stopflash=false;
		}
	}
	public virtual IEnumerator flash(){
		if ((int)Time.time % 10 == 0 && Random.Range (1, 10) <= 6 && !stopflash) {
			stopflash=true;
			tmpScale=transform.localScale.x;
			transform.localScale = new Vector3(tmpScale-2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale-2, transform.localScale.z);
			setHaloScale();
			yield return new WaitForSeconds(0.3f);
			transform.localScale = new Vector3(tmpScale, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale, transform.localScale.z);
			setHaloScale();
			// stopflash stays set here, and flash2 is the one that clears it.
			StartCoroutine(flash2());
		}
	}
	public virtual IEnumerator flash2(){
		// With chance 3 in 9 it repeats the 0.3 second pulse. Either way it ends by clearing
		// stopflash.
		if(Random.Range (1,10)<=3){
			tmpScale=transform.localScale.x;
			transform.localScale = new Vector3(tmpScale-2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale-2, transform.localScale.z);
			setHaloScale();
			yield return new WaitForSeconds(0.3f);
			transform.localScale = new Vector3(tmpScale, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale, transform.localScale.z);
			setHaloScale();
			stopflash=false;
		}else{
			stopflash=false;
		}
	}
	public virtual IEnumerator Warning(){
		// A shorter 0.1 second pulse with no timing or chance gate, used in the 7 to 10 second
		// window before the drain.
		if (!stopflash) {
			stopflash=true;
			tmpScale=transform.localScale.x;
			transform.localScale = new Vector3(tmpScale-2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale-2, transform.localScale.z);
			setHaloScale();
			yield return new WaitForSeconds(0.1f);
			transform.localScale = new Vector3(tmpScale, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, tmpScale, transform.localScale.z);
			setHaloScale();
			stopflash=false;
		}
	}
	public virtual IEnumerator OpenLight (){
		transform.localScale = new Vector3(NightMinSize, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, NightMinSize, transform.localScale.z);

		// Grows by dis every 0.03 seconds while the next step stays below NightMaxSize+6, then
		// snaps to that value. For example, min 10, max 20 and dis 3 give 10, 13, 16, 19, 22, 25,
		// then 26.
		while (transform.localScale.x+dis<NightMaxSize+6) {
			transform.localScale = new Vector3(transform.localScale.x+dis, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y+dis, transform.localScale.z);
			setHaloScale();
			yield return new WaitForSeconds(0.03f);
		}
		transform.localScale = new Vector3(NightMaxSize+6, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, NightMaxSize+6, transform.localScale.z);
		setHaloScale();
	}
	public virtual IEnumerator powerControl(){
		// After 10 seconds it shrinks by dis per call down to NightMinSize. From 7 to 10 seconds
		// it shows the warning pulse. Earlier than that, it shows occasional small pulses.
		if(Time.time-addpowerTime>10){
			if(transform.localScale.x>NightMinSize){
				transform.localScale = new Vector3(transform.localScale.x-dis, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y-dis, transform.localScale.z);
				setHaloScale();
				// This wait delays the flash call below by 1 second for this coroutine only.
				// Update still starts a new one each frame.
				yield return new WaitForSeconds(1);
			}else{
				transform.localScale = new Vector3(NightMinSize, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, NightMinSize, transform.localScale.z);
				setHaloScale();
				// Reaching the minimum stops the drain. The hand appears 1 second later, and only
				// the first time.
				stopSub=true;
				if(!HandShow_once){
					HandShow_once=true;
					yield return new WaitForSeconds(1);
					HandShow = true;
				}
			}
			StartCoroutine(flash());
			// The hand is hidden once more than 30 seconds have passed since the last power reset.
			if(HandShow==true && Time.time-addpowerTime>30 ){
				HandShow=false;
				spinHand.active=false;
				spin.active=false;
			}
		}else if(Time.time-addpowerTime<=10 && Time.time-addpowerTime>7){
			StartCoroutine(Warning());
		}else  if(!stopflash){
			StartCoroutine(flash_small());
		}
	}
	public virtual void SetAddpowerTime(float tmp){
		addpowerTime=tmp;
	}
	public virtual void AddPower(){
		stopSub=true;
		addpowerTime=Time.time;
		// Adds 3 only if the result stays below NightMaxSize, otherwise it clamps to NightMaxSize.
		// With max 20, x=16 becomes 19 and hides the hand, because 19 ≥ 15. x=18 clamps to 20.
		if(transform.localScale.x+3<NightMaxSize){
			transform.localScale = new Vector3(transform.localScale.x+3, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y+3, transform.localScale.z);
			setHaloScale();
			if(HandShow==true && transform.localScale.x >= NightMaxSize-5 ){
				HandShow=false;
				spinHand.active=false;
				spin.active=false;
			}
		}else{
			transform.localScale = new Vector3(NightMaxSize, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, NightMaxSize, transform.localScale.z);
			setHaloScale();
		}
	}
	public virtual void setStopSub(){
		stopSub=false;
	}

	public virtual void lampRotate(){
		// The tilt is 40 degrees per unit of distance from x=0.15, signed by side. x=0.4 gives 10
		// degrees, and x=-0.1 gives -10 degrees.
		float tmp=Mathf.Abs(transform.localPosition.x-0.15f)*40;
		if(transform.localPosition.x>0.15f){
			lamp.transform.localEulerAngles = new Vector3(lamp.transform.localEulerAngles.x, lamp.transform.localEulerAngles.y, tmp);
		}else{
			lamp.transform.localEulerAngles = new Vector3(lamp.transform.localEulerAngles.x, lamp.transform.localEulerAngles.y, -tmp);
		}
	}

	public virtual void moveToR(){
		// Two animations on the same object. One goes from Cpoint to Rpoint, and the other goes
		// from Rpoint back to Cpoint, with 0 and 1 passed in the same argument position.
		AnimatePosition.Do (gameObject,EZAnimation.ANIM_MODE.FromTo,Cpoint.transform.localPosition,Rpoint.transform.localPosition,EZAnimation.linear,1,0,null,null);	
		AnimatePosition.Do (gameObject,EZAnimation.ANIM_MODE.FromTo,Rpoint.transform.localPosition,Cpoint.transform.localPosition,EZAnimation.linear,1,1,null,null);	
		StartCoroutine(MoveOver_R());
	}

	public virtual void moveToL(){
		AnimatePosition.Do (gameObject,EZAnimation.ANIM_MODE.FromTo,Cpoint.transform.localPosition,Lpoint.transform.localPosition,EZAnimation.linear,1,0,null,null);	
		AnimatePosition.Do (gameObject,EZAnimation.ANIM_MODE.FromTo,Lpoint.transform.localPosition,Cpoint.transform.localPosition,EZAnimation.linear,1,1,null,null);	
		StartCoroutine(MoveOver_L());
	}

	public virtual IEnumerator MoveOver_R(){
			// With chance 4 in 9 it waits 2 seconds and swings the other way. Otherwise Over
			// clears moving after 2.1 seconds.
			if(UnityEngine.Random.Range(1,10)<=4){
				yield return new WaitForSeconds(2);
				moveToL();
			}else{
				StartCoroutine(Over());
			}
	}
	public virtual IEnumerator MoveOver_L(){
			if(UnityEngine.Random.Range(1,10)<=4){
				yield return new WaitForSeconds(2);
				moveToR();
			}else{
				StartCoroutine(Over());
			}
	}
	public virtual IEnumerator Over(){
		yield return new WaitForSeconds(2.1f);
		moving=false;
	}
	public virtual void  ToBright(){
		// Ignored within 3 seconds of Start or while a burst is already running. The current scale
		// x is saved as the return target.
		if (Time.time - startTime > 3 && !toBright && !toDark) {
			if (!toBright) {
				tmpScaleBomb = transform.localScale.x;
				toBright = true;
			} 
		}
	}
	public virtual IEnumerator Brighting(){
		// Adds 20 per frame until x reaches 100, then clamps to 100 and hands over to toDark. For
		// example, 30 goes to 50, 70, 90, 110, and is then clamped to 100. The halo is not updated
		// here.
		if (transform.localScale.x < 100) {
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + 20, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x + 20, transform.localScale.y, transform.localScale.z);
			yield return new WaitForSeconds(0.1f);
		}else{
			toDark=true;
			toBright=false;
			transform.localScale = new Vector3(transform.localScale.x, 100, transform.localScale.z);
			transform.localScale = new Vector3(100, transform.localScale.y, transform.localScale.z);
		}
	}
	public virtual IEnumerator  ToDark(){
		// Removes 1 per frame until x is at most tmpScaleBomb, then snaps to it exactly. This ends
		// the burst that Brighting started.
		if (transform.localScale.x > tmpScaleBomb) {
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - 1, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x - 1, transform.localScale.y, transform.localScale.z);
			yield return new WaitForSeconds(0.1f);
		}else{
			toDark=false;
			transform.localScale = new Vector3(transform.localScale.x, tmpScaleBomb, transform.localScale.z);
			transform.localScale = new Vector3(tmpScaleBomb, transform.localScale.y, transform.localScale.z);
		}
	}
}
