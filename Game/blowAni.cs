/*
 * Plays a one-shot blast effect. Awake snaps the ball flat and finds the Night object. Start may
 * play a sound and tells an active Night object to brighten. It then queues a timeline of EZ GUI
 * scale, fade and position tweens on the ball, waves, burn mark, air puffs, smoke and sparkles.
 * The ball is destroyed at 0.7 s and the whole object at 2 s. setMute, received as a message,
 * silences the sound only if it arrives before Start.
 */
using UnityEngine;

public class blowAni : MonoBehaviour {
	/// <summary>
	/// Duration in seconds for the ball, wave, burn, smoke and sparkle spring scale tweens; the air
	/// puffs use fixed durations.
	/// </summary>
	public float scaleTime;
	public float scaleSize;
	public bool DoMute;
	/// <summary>
	/// AirBlow needs four entries, BlowWave two, and smoke, empty and sparkle five each, matching
	/// the fixed indices in Start.
	/// </summary>
	public GameObject[] AirBlow;
	public GameObject[] BlowWave;
	public GameObject GroundBurned;
	public GameObject[] smoke;
	/// <summary>
	/// Destination markers for the smoke puffs, matched by index.
	/// </summary>
	public GameObject[] empty;
	public GameObject[] sparkle;
	public GameObject ball;
	private GameObject soundFX;
	private GameObject Night;

	// Use this for initialization
	void Awake () {
		// A zero-duration tween sets the ball to (0,1,0), flat in x and z, which is the start
		// value of the grow in Start.
		AnimateScale.Do(ball, EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),new Vector3(0,1,0), EZAnimation.spring, 0, 0);
		Night = GameObject.FindWithTag("Night");
	}
	/// <summary>
	/// Only changes the sound if called before Start, which reads DoMute once.
	/// </summary>
	void setMute(bool tmp){
		DoMute = tmp;
	}
	void Start () {
		// When DoMute is false, an object tagged SoundFX must exist and handle play_oneshot.
		soundFX = GameObject.FindWithTag("SoundFX");
		if(!DoMute)
			soundFX.SendMessage("play_oneshot","blowEffect");
		// Night may be null when no Night-tagged object was found. DontRequireReceiver means a
		// missing ToBright handler causes no error.
		if(Night && Night.active){
			Night.SendMessage("ToBright",SendMessageOptions.DontRequireReceiver);
		}


		// The final argument of each Do is the start delay and the one before it the duration,
		// both in seconds.
		AnimateScale.Do(ball , EZAnimation.ANIM_MODE.FromTo, new Vector3(0,1,0),new Vector3(2.2f,1,2.2f), EZAnimation.spring, scaleTime, 0);

		// Zero-duration fades set both waves to 60% alpha before they start growing.
		FadeMaterial.Do(BlowWave[0].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1,1,1,0.6f),	EZAnimation.linear, 0f, 0);
		FadeMaterial.Do(BlowWave[1].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1,1,1,0.6f),	EZAnimation.linear, 0f, 0);
		
		AnimateScale.Do(BlowWave[0],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.4f,0.4f,0.4f),  EZAnimation.spring, scaleTime,0f);
		// The second wave starts 0.3 s later and ends larger (0.45 against 0.4).
		AnimateScale.Do(BlowWave[1],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.45f,0.45f,0.45f),  EZAnimation.spring, scaleTime,0.3f);

		// The waves fade out over 0.5 s, from 0.3 to 0.8 s and from 0.9 to 1.4 s.
		FadeMaterial.Do(BlowWave[0].renderer.material , EZAnimation.ANIM_MODE.FromTo, new Color(1,1,1,0.6f),	new Color(1,1,1,0),		EZAnimation.linear, 0.5f, 0.3f);
		FadeMaterial.Do(BlowWave[1].renderer.material , EZAnimation.ANIM_MODE.FromTo, new Color(1,1,1,0.6f),	new Color(1,1,1,0),		EZAnimation.linear, 0.5f, 0.9f);

		// The burn mark is set to 80% alpha, grows, and fades from 1 s to 2 s, finishing just as
		// the object is destroyed.
		FadeMaterial.Do(GroundBurned.renderer.material , EZAnimation.ANIM_MODE.To, new Color(1,1,1,0.8f),		EZAnimation.linear, 0f, 0);
		AnimateScale.Do(GroundBurned,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.6f,0.6f,0.6f),  EZAnimation.spring, scaleTime,0);
		FadeMaterial.Do(GroundBurned.renderer.material , EZAnimation.ANIM_MODE.FromTo, new Color(1,1,1,0.8f),	new Color(1,1,1,0),		EZAnimation.linear, 1f, 1f);

		// Puff i grows over 0.4 s starting at 0.1·i s; puff 3, for example, grows from 0.3 to 0.7
		// s.
		AnimateScale.Do(AirBlow[0],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.8f,0.8f,0.8f),  EZAnimation.spring, 0.4f,0f);
		AnimateScale.Do(AirBlow[1],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.8f,0.8f,0.8f),  EZAnimation.spring, 0.4f,0.1f);
		AnimateScale.Do(AirBlow[2],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.8f,0.8f,0.8f),  EZAnimation.spring, 0.4f,0.2f);
		AnimateScale.Do(AirBlow[3],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0), new Vector3(0.8f,0.8f,0.8f),  EZAnimation.spring, 0.4f,0.3f);

		// Each puff shrinks over 0.8 s starting at 0.6 + 0.1·i s, so puff 3 shrinks from 0.9 to
		// 1.7 s.
		AnimateScale.Do(AirBlow[0],EZAnimation.ANIM_MODE.FromTo,  new Vector3(0.8f,0.8f,0.8f), new Vector3(0,0,0),  EZAnimation.spring, 0.8f,0.6f);
		AnimateScale.Do(AirBlow[1],EZAnimation.ANIM_MODE.FromTo,  new Vector3(0.8f,0.8f,0.8f), new Vector3(0,0,0),  EZAnimation.spring, 0.8f,0.7f);
		AnimateScale.Do(AirBlow[2],EZAnimation.ANIM_MODE.FromTo,  new Vector3(0.8f,0.8f,0.8f), new Vector3(0,0,0),  EZAnimation.spring, 0.8f,0.8f);
		AnimateScale.Do(AirBlow[3],EZAnimation.ANIM_MODE.FromTo,  new Vector3(0.8f,0.8f,0.8f), new Vector3(0,0,0),  EZAnimation.spring, 0.8f,0.9f);

		// The alpha fades run alongside the shrinks; puff i is transparent by 1.0 + 0.1·i s. 1f/1f
		// is just 1.
		FadeMaterial.Do(AirBlow[0].renderer.material , EZAnimation.ANIM_MODE.To,new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);
		FadeMaterial.Do(AirBlow[1].renderer.material , EZAnimation.ANIM_MODE.To,new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.6f);
		FadeMaterial.Do(AirBlow[2].renderer.material , EZAnimation.ANIM_MODE.To,new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.7f);
		FadeMaterial.Do(AirBlow[3].renderer.material , EZAnimation.ANIM_MODE.To,new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.8f);

		AnimateScale.Do(smoke[0]		,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(0.7f,0.7f,0.7f),  				EZAnimation.spring, scaleTime,0f);
		AnimateScale.Do(smoke[1]		,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(0.5f,0.5f,0.5f),  				EZAnimation.spring, scaleTime,0.1f);
		AnimateScale.Do(smoke[2]		,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(0.6f,0.6f,0.6f),  				EZAnimation.spring, scaleTime,0f);
		AnimateScale.Do(smoke[3]		,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(0.5f,0.5f,0.5f),  				EZAnimation.spring, scaleTime,0.2f);
		AnimateScale.Do(smoke[4]		,EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(0.7f,0.7f,0.7f),  				EZAnimation.spring, scaleTime,0.5f);

		// All five smoke puffs start from smoke[0]'s local position, read now, and move linearly
		// to their empty marker over 1 s.
		AnimatePosition.Do(smoke[0], EZAnimation.ANIM_MODE.FromTo, smoke[0].transform.localPosition, empty[0].transform.localPosition , EZAnimation.linear, 1, 0);
		AnimatePosition.Do(smoke[1], EZAnimation.ANIM_MODE.FromTo, smoke[0].transform.localPosition, empty[1].transform.localPosition , EZAnimation.linear, 1, 0);
		AnimatePosition.Do(smoke[2], EZAnimation.ANIM_MODE.FromTo, smoke[0].transform.localPosition, empty[2].transform.localPosition , EZAnimation.linear, 1, 0);
		AnimatePosition.Do(smoke[3], EZAnimation.ANIM_MODE.FromTo, smoke[0].transform.localPosition, empty[3].transform.localPosition , EZAnimation.linear, 1, 0);
		AnimatePosition.Do(smoke[4], EZAnimation.ANIM_MODE.FromTo, smoke[0].transform.localPosition, empty[4].transform.localPosition , EZAnimation.linear, 1, 0);

		// Every smoke puff fades together from 0.5 to 1.0 s.
		FadeMaterial.Do(smoke[0].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);
		FadeMaterial.Do(smoke[1].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);
		FadeMaterial.Do(smoke[2].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);
		FadeMaterial.Do(smoke[3].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);
		FadeMaterial.Do(smoke[4].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.5f, 0.5f);

		// Sparkles pop in with staggered delays of 0.2 to 0.5 s.
		AnimateScale.Do(sparkle[0],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(1f,1f,1f),  EZAnimation.spring, scaleTime,0.3f);
		AnimateScale.Do(sparkle[1],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(1f,1f,1f),  EZAnimation.spring, scaleTime,0.2f);
		AnimateScale.Do(sparkle[2],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(1f,1f,1f),  EZAnimation.spring, scaleTime,0.5f);
		AnimateScale.Do(sparkle[3],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(1f,1f,1f),  EZAnimation.spring, scaleTime,0.4f);
		AnimateScale.Do(sparkle[4],EZAnimation.ANIM_MODE.FromTo, new Vector3(0,0,0),	new Vector3(1f,1f,1f),  EZAnimation.spring, scaleTime,0.5f);
		
		// Each fade ends at its delay plus its duration, for example sparkle[0] at 1.3 s and
		// sparkle[2] at 2.0 s.
		FadeMaterial.Do(sparkle[0].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.3f, 1);
		FadeMaterial.Do(sparkle[1].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.4f, 0.8f);
		FadeMaterial.Do(sparkle[2].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.8f, 1.2f);
		FadeMaterial.Do(sparkle[3].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.8f, 1.1f);
		FadeMaterial.Do(sparkle[4].renderer.material , EZAnimation.ANIM_MODE.To, new Color(1f/1f,1f/1f,1f/1f,0), EZAnimation.linear, 0.7f, 1.4f);

		Destroy(ball, 0.7f);
		// Destroying the root after 2 s also removes any children that are still animating.
		Destroy(this.gameObject,2);
	}
	/// <summary>
	/// Sets scaleSize only for widths of exactly 480, 960 or 1024; any other width keeps the
	/// current value.
	/// </summary>
	void uiAdjust(){
		switch(Screen.width){
			case 480 : 
				scaleSize = 1.2f;
				break;
			case 960 : 
				scaleSize = 2.4f;
				break;
			case 1024 : 
				scaleSize = 3f;
				break;
		}
	}
}
