/*
 * Animates a combo popup. On start, it sizes the score for the screen width. It then springs this
 * object from where it is to point_1 while growing from zero to a fixed scale. At the same time,
 * it springs comboScore to point_2 while growing it to scaleSize. Every tween starts at once and
 * ends within 1 s.
 */
using UnityEngine;
public class comboMove : MonoBehaviour {

	public GameObject point_1;
	public GameObject point_2;
	public GameObject comboScore;
	public float scaleSize;

	// Use this for initialization
	void Start () {
		// Must run first, because the comboScore scale tween reads scaleSize.
		uiAdjust();
		AnimatePosition.Do(this.gameObject, EZAnimation.ANIM_MODE.FromTo, transform.localPosition,			point_1.transform.localPosition,	EZAnimation.spring, 1f, 0);
		AnimateScale.Do(this.gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),			new Vector3(0.07937485f,  0.04091489f,  0.02045745f ), EZAnimation.spring, 0.8f, 0);
		
		AnimatePosition.Do(comboScore.gameObject, EZAnimation.ANIM_MODE.FromTo, comboScore.gameObject.transform.localPosition,			point_2.transform.localPosition,	EZAnimation.spring, 1f, 0);
		AnimateScale.Do(comboScore.gameObject, EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),			new Vector3(scaleSize,scaleSize,scaleSize),  EZAnimation.spring, 0.8f, 0);
	}
	void uiAdjust(){
		switch(Screen.width){
			case 480 : 
				scaleSize = 1.2f;
				break;
			case 800:
			case 854 : 
				scaleSize = 2.4f;
				break;
			case 1024 : 
			case 1280:
			// Any width not listed above also gets 3; a width of 720, for example, gives scale 3.
			default:
				scaleSize = 3f;
				break;
		}
	}
}
