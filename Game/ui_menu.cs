/*
 * Runs the main menu: it restores the saved language, shows a credits tip after a delay, keeps the
 * screen in landscape and handles the play, credits and link buttons. LoadingIn, Credit_in and
 * Credit_out share playClickTime as a one-second lock, so a press of any of them blocks the others
 * for a second. Starting play mutes the music, picks a random loading picture, slides the loading
 * panel in and then loads the stage-select scene. The credits tip is hidden in Start and shown by
 * CreditTipShow, and Credit_in hides it again only once, through CreditTip_show.
 */
using System;
using System.Collections;
using UnityEngine;

public class ui_menu : MonoBehaviour
{
	public UIPanelManager mainPanels;
	
	public GameObject Menu_bg_music;
	
	public GameObject[] Loading_panel;
	
	public GameObject CreditPanel;
	
	public GameObject ListBtn;
	public bool list_show ;
	
	/// <summary>
	/// Last accepted press time for LoadingIn, Credit_in and Credit_out; because it starts at 0,
	/// presses in the first second after launch are ignored.
	/// </summary>
	private float playClickTime;
	private float listClickTime;
	private float listClickTimeOF;
	private float listClickTimeFB;
	private float listClickTimeTW;
	
	public GameObject CreditScroll;
	
	public GameObject CreditTip;
	public GameObject CreditTipPos;
	public GameObject CreditTipPosStart;
	public bool CreditTip_show ;
	
	public string language;
	
	public GameObject[] languagePic;
	
	public GameObject btn;
	
	void Awake()
	{
		// Only "CHI" selects Chinese, and any other stored value falls back to English; either
		// setter then writes the choice back to the preferences.
		language = PreviewLabs.PlayerPrefs.GetString("Language");
		
		if(language == "ENG"){
			setENG();
		}
		else if(language == "CHI"){
			setCHI();
		}
		else{
			setENG();
		}
		
		
	}
	
	private void Start ()
	{
		AdMobUnityPlugin.StartAds ();
		AdMobUnityPlugin.HideAds ();
		
		// The credits panel starts inactive, and Credit_in reactivates it before sliding it in.
		CreditPanel.SetActiveRecursively(false);
		
		// Snaps the tip from 0.35 down to zero scale so it stays hidden until CreditTipShow grows
		// it.
		AnimateScale.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			new Vector3(0.35f,0.35f,0.35f),
			new Vector3(0f,0f,0f),
			EZAnimation.spring
		);
		StartCoroutine(CreditTipShow (2f));
	}
	
	public IEnumerator CreditTipShow(float sec) {
		
		
		yield return new WaitForSeconds(sec);
		
		AnimatePosition.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			CreditTipPosStart.transform.localPosition,
			CreditTipPos.transform.localPosition,
			EZAnimation.spring,
			0.8f
		);
		
		// A 480-pixel-wide screen gets the tip at 0.35 scale and any other width gets 0.7;
		// Credit_in shrinks it from the same sizes.
		if(Screen.width == 480){
		AnimateScale.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			new Vector3(0f,0f,0f),
			new Vector3(0.35f,0.35f,0.35f),
			EZAnimation.spring,
			0.5f
		);
		}else{
		AnimateScale.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			new Vector3(0f,0f,0f),
			new Vector3(0.7f,0.7f,0.7f),
			EZAnimation.spring,
			0.5f
		);
		}
		// Set only after the delay, so a Credit_in press before then leaves the tip alone and the
		// tip still appears afterwards.
		CreditTip_show = true ;
	}
	
	
	/// <summary>
	/// Runs every frame: follows the device between the two landscape orientations only, and
	/// Escape (the Android back key) quits.
	/// </summary>
	private void Update ()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft)
			{
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
			if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight)
			{
				Screen.orientation = ScreenOrientation.LandscapeRight;
			}
			// These flags are reset every frame, so only the two orientation checks above turn the
			// screen.
			TouchScreenKeyboard.autorotateToPortrait = false;
			TouchScreenKeyboard.autorotateToPortraitUpsideDown = false;
			TouchScreenKeyboard.autorotateToLandscapeLeft = false;
			TouchScreenKeyboard.autorotateToLandscapeRight = false;
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
        {
		Application.Quit();}
	}
	
	private void LoadingIn ()
	{
		// Example: a press at 5.0 s is accepted, one at 5.8 s is dropped (0.8 ≤ 1), and one at 6.1
		// s is accepted.
		if(Time.time - playClickTime <=1) return;
		playClickTime = Time.time ;
		
		Menu_bg_music.audio.mute = true ;
		
		// The integer overload excludes the upper bound, so x is 0 to 5; it selects the toggle
		// state of the loading picture and is saved under "LoadingPic".
		int x = UnityEngine.Random.Range(0,6);
		PreviewLabs.PlayerPrefs.SetInt("LoadingPic",x);
		
		Loading_panel[1].GetComponent<UIStateToggleBtn>().SetToggleState(x);
		
		// Punches btn, the same button the language setters punch.
		PunchScale.Do (btn.gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f);
		
		StartCoroutine(changeScene());
			
	}
	
	public IEnumerator changeScene() {
		
		// The scene changes about 0.8 s after the press: 0.3 s before the loading panel slides to
		// the origin, and 0.5 s of that slide before the load.
		yield return new WaitForSeconds(0.3f);
		
		AnimatePosition.Do (
	        Loading_panel[0].gameObject,
			EZAnimation.ANIM_MODE.FromTo,
	        Loading_panel[0].transform.localPosition,
	        new Vector3(0f,0f,0f),
	        EZAnimation.elasticOut
	    );
		
		yield return new WaitForSeconds(0.5f);
		
		Application.LoadLevel("StageSelect");
	}
	
	private void OpenFBPage ()
	{
		// Each link button has its own one-second lock, separate from playClickTime.
		if(Time.time - listClickTimeFB <=1) return;
		listClickTimeFB = Time.time ;
		Application.OpenURL("http://www.facebook.com/ExampleGameStudio");
	}
	
	private void OpenTWPage ()
	{
		if(Time.time - listClickTimeTW <=1) return;
		listClickTimeTW = Time.time ;
		Application.OpenURL("http://twitter.com/");
	}
	
	private void Credit_in ()
	{
		if(Time.time - playClickTime <=1) return;
		playClickTime = Time.time ;
		
		CreditPanel.SetActiveRecursively(true);
		
		// Sends "re" to the credits scroll each time the panel opens.
		CreditScroll.SendMessage ("re");
		
		AnimatePosition.Do (
	        CreditPanel.gameObject,
			EZAnimation.ANIM_MODE.FromTo,
	        CreditPanel.transform.localPosition,
	        new Vector3(0f,0.3f,0f),
	        EZAnimation.elasticOut,
			2.0f
	    );
		
		// The tip is pulled back and shrunk only when it is showing, and the flag is then cleared,
		// so later presses skip this.
		if(CreditTip_show){
		AnimatePosition.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			CreditTipPos.transform.localPosition,
			CreditTipPosStart.transform.localPosition,
			EZAnimation.spring,
			0.8f
		);
		
		if(Screen.width == 480){
		AnimateScale.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			new Vector3(0.35f,0.35f,0.35f),
			new Vector3(0.00f,0.00f,0.00f),
			EZAnimation.spring,
			0.5f
		);
		}else{
		AnimateScale.Do (
			CreditTip,
			EZAnimation.ANIM_MODE.FromTo,
			new Vector3(0.7f,0.7f,0.7f),
			new Vector3(0.0f,0.0f,0.0f),
			EZAnimation.spring,
			0.5f
		);
		}
		CreditTip_show = false ;
		}
	}
	
	private IEnumerator Credit_out ()
	{
		if(Time.time - playClickTime <=1) yield break;
		// outTime keeps this press's time for the check after the wait.
		float outTime = playClickTime = Time.time ;
		
		AnimatePosition.Do (
	        CreditPanel.gameObject,
			EZAnimation.ANIM_MODE.FromTo,
	        CreditPanel.transform.localPosition,
	        new Vector3(0f,16f,0f),
	        EZAnimation.elasticOut,
			1.5f
	    );
		
		// The panel is deactivated once the 1.5 s slide-out above has run, unless a button press
		// since (such as Credit_in) has taken it over.
		yield return new WaitForSeconds(1.5f);
		if(playClickTime == outTime) CreditPanel.SetActiveRecursively(false);
	}
	
	private void setENG (){
		
		// Resets the scale to 1 before the punch, so repeated language presses do not pile up
		// scale offsets.
		btn.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		
		
		language = "ENG";
		// Entries 0 and 1 are the on/off pair for the two languages, and entries 2 and 3 take the
		// language code as their state name.
		languagePic[0].GetComponent<UIStateToggleBtn>().SetToggleState("on");
		languagePic[1].GetComponent<UIStateToggleBtn>().SetToggleState("off");
		
		languagePic[2].GetComponent<UIStateToggleBtn>().SetToggleState("ENG");
		
		languagePic[3].GetComponent<UIStateToggleBtn>().SetToggleState("ENG");
		
		PreviewLabs.PlayerPrefs.SetString("Language",language);
		
		PunchScale.Do (btn.gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f);
	}
	
	private void setCHI (){
		
		btn.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		
		language = "CHI";
		languagePic[0].GetComponent<UIStateToggleBtn>().SetToggleState("off");
		languagePic[1].GetComponent<UIStateToggleBtn>().SetToggleState("on");
		
		languagePic[2].GetComponent<UIStateToggleBtn>().SetToggleState("CHI");
		
		languagePic[3].GetComponent<UIStateToggleBtn>().SetToggleState("CHI");
		
		PreviewLabs.PlayerPrefs.SetString("Language",language);
		
		PunchScale.Do (btn.gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f);
	}
}
