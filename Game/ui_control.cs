/*
 * Drives the in-level user interface: EZ GUI panel animations, the pause screen, the game-over and
 * score screens, and the sliding weapon list. Most entry points are message handlers, so other
 * objects reach them through SendMessage, and this class forwards its own state to Player the same
 * way. At startup, init restores the music, sound-effect and weapon-mode settings from
 * PreviewLabs.PlayerPrefs. It also starts a chain of coroutines that moves each panel in and out
 * on half-second steps. Pausing works through Time.timeScale. Because WaitForSeconds uses scaled
 * time, every coroutine here stalls while the scale is 0. The weapon-list slides rely on positions
 * that set_endpos records, so set_endpos must run before any show or hide call.
 */
using UnityEngine;
using System.Collections;

public class ui_control : MonoBehaviour
{	
	
	public UIPanelManager mainPanels;
	public GameObject pause_panel;
	public GameObject fabe_panel;
	public GameObject ui_levelcontrol;
	public GameObject pause_btn;
	public GameObject gameover_panel;
	public GameObject score_panel;
	public GameObject weaponInfo_panel;
	public GameObject quitSure_panel;
	public GameObject gameoverBodyGuard;
	public GameObject gamePlay;
	public GameObject Player;
	public GameObject sound;
	public GameObject chain_sound;
	public GameObject currentWeapon;
	public GameObject weaponList;
	public bool isover;
	public bool isinfo;
	/// <summary>
	/// Item counts are pushed in by the set_*_num messages. A zero count makes the matching
	/// hideWeaponList_2, _3 or _4 do nothing at all.
	/// </summary>
	int mine_num=0;
	int flag_num=0;
	int gun_num=0;
	
	/// <summary>
	/// These four positions stay at Vector3.zero until set_endpos fills them, and every weapon-list
	/// animation uses them as its start or end point.
	/// </summary>
	Vector3 weaponList_endpos;
	Vector3 weaponList_startpos;
	Vector3 currentWeapon_endpos;
	Vector3 currentWeapon_startpos;
	public GameObject TapLT;
	
	public GameObject poison_panel;
	
	public bool changeWeapon_lock=false;
	public GameObject fire_panel;
	
	/// <summary>
	/// Holds the x coordinate of the press that may start a swipe; the check coroutines compare
	/// against it 0.1 s later.
	/// </summary>
	float tmpPosX;
	/// <summary>
	/// Mirrors the weapon list's visibility, and every change to it is also sent to Player as
	/// SetWeaponListShow. Swipe detection only runs while it is true.
	/// </summary>
	public bool WeaponListShow=false;
	public bool WeaponListAuto=true;
	
	public GameObject WpSysIcon;
	public GameObject WpSysBtn;
	
	public GameObject[] gameOverBtn;
	
	public GameObject musicBtn;
	public GameObject fxBtn;
	
	public bool music_mute;
	public bool fx_mute;
	
	public GameObject FB_Btn;
	/// <summary>
	/// Ads are hidden when the stored "anod" value is exactly 1 and shown for any other value,
	/// including when the key is unset.
	/// </summary>
	void Awake(){
		init();
		if( PreviewLabs.PlayerPrefs.GetInt("anod")==1){
			AdMobUnityPlugin.HideAds();
		}else{
			AdMobUnityPlugin.ShowAds();
		}
	}
	/// <summary>
	/// Applies the same ad rule on both pause and resume, because pauseStatus is not read.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if( PreviewLabs.PlayerPrefs.GetInt("anod")==1){
			AdMobUnityPlugin.HideAds();
		}else{
			AdMobUnityPlugin.ShowAds();
		}
	}
	void Update(){
		// When there is a touch, only touch 0 is read and the mouse branch is skipped entirely.
		// Mouse input counts only when no touch is present.
		if(Input.touchCount > 0){

			if(Input.GetTouch(0).phase==TouchPhase.Began){
				// Screen y grows upward, so this accepts presses in the top fifth of the screen.
				// For example, with a height of 480 the y value must be above 384, because 480 - y
				// must be less than 96.
				if( Mathf.Abs(Screen.height-Input.GetTouch(0).position.y)<Screen.height/5 ){
					// Only presses on the left half qualify, and only while the list is open. For
					// a width of 800, x must be below 400.
					if( Mathf.Abs(Input.GetTouch(0).position.x) <Screen.width/2 &&  WeaponListShow){
						tmpPosX=Input.GetTouch(0).position.x;
						StartCoroutine(checkWeaponList_touch());
					}
				}
			}
		}else{

			if(Input.GetMouseButtonDown(0)){
				if( Mathf.Abs(Screen.height-Input.mousePosition.y)<Screen.height/5 ){
					if( Mathf.Abs(Input.mousePosition.x) <Screen.width/2 &&  WeaponListShow){
						tmpPosX=Input.mousePosition.x;
						StartCoroutine(checkWeaponList_mouse());
					}
				}
			}
		}
	}
	/// <summary>
	/// Waits 0.1 s of scaled time, then treats a leftward move of more than 10 pixels as a swipe
	/// and closes the list. For example, a touch starting at x=200 and at x=185 after the wait (a
	/// difference of 15) closes it. If the finger has lifted by then, nothing happens.
	/// </summary>
	public IEnumerator checkWeaponList_touch(){
		yield return new WaitForSeconds(0.1f);
		if(Input.touchCount > 0){
			if( tmpPosX-Input.GetTouch(0).position.x >10 &&  WeaponListShow){
			hideWeaponList_5();
			}
		}
	}
	/// <summary>
	/// This is the mouse counterpart of the touch check. It reads the pointer position after the
	/// wait whether or not the button is still held.
	/// </summary>
	public IEnumerator checkWeaponList_mouse(){
		yield return new WaitForSeconds(0.1f);
			if( tmpPosX-Input.mousePosition.x >10 &&  WeaponListShow){
			hideWeaponList_5();
			}
	}
	private void init(){
		
		// Snaps fabe_panel into view and starts the panel-warm-up chain below. The coroutines run
		// in order: pre_PauseOut, pre_PoisonOut, pre_GameOverOut, pre_ScoreOut. Each one starts
		// the next, so the whole sequence ends about three seconds after start.
		AnimatePosition.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-7,-20,-2), new Vector3(-7,-2.7f,-2), EZAnimation.elasticOut, 0, 0,null,null);
		AnimateScale.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1,1,1), EZAnimation.linear, 0.5f, 0,null,null);
		AnimatePosition.Do(pause_panel.gameObject, EZAnimation.ANIM_MODE.To,pause_panel.transform.localPosition,   new Vector3(-6.95f,2.8f,0.149f), EZAnimation.elasticOut, 0.5f, 0.5f,null,null);

			StartCoroutine(pre_PauseOut());
		
			gameoverBodyGuard.SetActiveRecursively(false);
			weaponInfo_panel.SetActiveRecursively(false);
			
			fire_panel.SetActiveRecursively(false);
		// A stored value of 0 means unmuted, and any other value means muted. The same convention
		// applies to "soundfx" below, and musicChange and soundChange write it back.
		if(PreviewLabs.PlayerPrefs.GetInt("music")==0){
			music_mute=false;
			gamePlay.audio.mute=false;
			musicBtn.GetComponent<UIStateToggleBtn>().SetToggleState("music_on");
		}else{
			music_mute=true;
			gamePlay.audio.mute=true;
			musicBtn.GetComponent<UIStateToggleBtn>().SetToggleState("music_off");
		}
		
		// A single sound-effect setting mutes both the sound and the chain_sound audio sources
		// together.
		if(PreviewLabs.PlayerPrefs.GetInt("soundfx")==0){
			fx_mute=false;
			sound.audio.mute=false;
			chain_sound.audio.mute=false;
			fxBtn.GetComponent<UIStateToggleBtn>().SetToggleState("sound_on");
		}else{
			fx_mute=true;
			sound.audio.mute=true;
			chain_sound.audio.mute=true;
			fxBtn.GetComponent<UIStateToggleBtn>().SetToggleState("sound_off");
		}
		// A stored wpMode of 1 selects manual mode, and anything else selects auto. Either way the
		// choice is sent to Player so both sides start in agreement.
		if(PreviewLabs.PlayerPrefs.GetInt("wpMode")==1){
			WeaponListAuto=false;
			Player.SendMessage("SetWeaponListAuto",WeaponListAuto);
			WpSysBtn.GetComponent<UIStateToggleBtn>().SetToggleState("wp_manual");
	}else{
			WeaponListAuto=true;
			Player.SendMessage("SetWeaponListAuto",WeaponListAuto);
			WpSysBtn.GetComponent<UIStateToggleBtn>().SetToggleState("wp_auto");
		}
	}

	
	public IEnumerator pre_PauseOut(){
	yield return new WaitForSeconds(0.5f);
	// FadeIn resets Time.timeScale to 1 and enables pause_btn, which the next line turns off
	// again.
	FadeIn();
		pause_btn.active=false;
	yield return new WaitForSeconds(0.5f);
		AnimatePosition.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-7,-20,-2), new Vector3(-7,-2.7f,-2), EZAnimation.elasticOut, 0, 0,null,null);
		AnimateScale.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1,1,1), EZAnimation.linear, 0.2f, 0,null,null);	
		StartCoroutine(pre_PoisonOut());
	}
	public IEnumerator pre_PoisonOut(){
	yield return new WaitForSeconds(0.5f);
		Poison_Out();
	yield return new WaitForSeconds(0.5f);
		AnimatePosition.Do(gameover_panel.gameObject, EZAnimation.ANIM_MODE.To,gameover_panel.transform.localPosition,   new Vector3(-6.95f,2.8f,-0.1f), EZAnimation.elasticOut, 1f, 0,null,null);
		AnimatePosition.Do(gameoverBodyGuard.gameObject, EZAnimation.ANIM_MODE.To,gameoverBodyGuard.transform.localPosition,   new Vector3(-6.95f,2.75f,-0f), EZAnimation.elasticOut, 1f, 0,null,null);
		StartCoroutine(pre_GameOverOut());
	}
	
	public IEnumerator pre_GameOverOut(){
	yield return new WaitForSeconds(0.5f);
		gameover_panel_out();
		AnimatePosition.Do(score_panel.gameObject, EZAnimation.ANIM_MODE.To,score_panel.transform.localPosition,   new Vector3(-6.95f,2.8f,-0.1f), EZAnimation.elasticOut, 1f, 0,null,null);
		StartCoroutine(pre_ScoreOut());
	}
	public IEnumerator pre_ScoreOut(){
	yield return new WaitForSeconds(0.5f);
		score_panel_out();
	}
	/// <summary>
	/// Locking weapon changes hides the mode toggle and forces auto mode, telling Player about each
	/// change. This forced mode is not written to PlayerPrefs, so the saved wpMode is left as it
	/// was.
	/// </summary>
	void set_changeWeapon_lock(bool tmp){
		changeWeapon_lock=tmp;
		Player.SendMessage("setChangeWeapon_lock",changeWeapon_lock);
		if(changeWeapon_lock){
			WpSysIcon.active=false;
			WpSysBtn.active=false;
			WeaponListAuto=true;
			Player.SendMessage("SetWeaponListAuto",WeaponListAuto);
			WpSysBtn.GetComponent<UIStateToggleBtn>().SetToggleState("wp_auto");
		}else{
			WpSysIcon.active=true;
			WpSysBtn.active=true;
		}
	}
	/// <summary>
	/// Records the resting positions from the current transforms, so it must be called while both
	/// objects are in their closed layout. For example, with diff=3 and the list at x=2, the list
	/// will slide between x=2 and x=5. The current-weapon icon slides between its position and one
	/// unit to its left.
	/// </summary>
	void set_endpos(float diff){
		currentWeapon_endpos=currentWeapon.transform.localPosition;
		currentWeapon_startpos=currentWeapon_endpos+new Vector3(-1f,0,0);
		weaponList_startpos=weaponList.transform.localPosition;
		weaponList_endpos=weaponList_startpos+new Vector3(diff,0,0);
	}

	void set_mine_num(int tmp){
		mine_num=tmp;
	}
	void set_flag_num(int tmp){
		flag_num=tmp;
	}
	void set_gun_num(int tmp){
		gun_num=tmp;
	}
	void musicChange(){
		if(music_mute){
			music_mute=false;
			gamePlay.audio.mute=false;
			musicBtn.GetComponent<UIStateToggleBtn>().SetToggleState("music_on");
			PreviewLabs.PlayerPrefs.SetInt("music",0);
			}else{
			music_mute=true;
			gamePlay.audio.mute=true;
			musicBtn.GetComponent<UIStateToggleBtn>().SetToggleState("music_off");
			PreviewLabs.PlayerPrefs.SetInt("music",1);
		}
	}
	void soundChange(){
		if(fx_mute){
			fx_mute=false;
			sound.audio.mute=false;
			chain_sound.audio.mute=false;
			fxBtn.GetComponent<UIStateToggleBtn>().SetToggleState("sound_on");
			PreviewLabs.PlayerPrefs.SetInt("soundfx",0);
			}else{
			fx_mute=true;
				sound.audio.mute=true;
			chain_sound.audio.mute=true;
			fxBtn.GetComponent<UIStateToggleBtn>().SetToggleState("sound_off");
			PreviewLabs.PlayerPrefs.SetInt("soundfx",1);
		}
	}
	void wpModeChange(){
		if(WeaponListAuto){
			WeaponListAuto=false;
			WpSysBtn.GetComponent<UIStateToggleBtn>().SetToggleState("wp_manual");
			PreviewLabs.PlayerPrefs.SetInt("wpMode",1);
		}else{
			WeaponListAuto=true;
			WpSysBtn.GetComponent<UIStateToggleBtn>().SetToggleState("wp_auto");
			PreviewLabs.PlayerPrefs.SetInt("wpMode",0);
		}
		Player.SendMessage("SetWeaponListAuto",WeaponListAuto);
	}
	void showWeaponList(){
		// Refuses to open while weapon changes are locked or while the game is paused with
		// timeScale 0.
		if(changeWeapon_lock || Time.timeScale==0){
			return;
		}
		// The first open while the TapLT hint is showing dismisses the hint. It then asks
		// ui_levelcontrol to run FadeOut and tutorialsInfo_in with 13.
		if(TapLT.active){
			TapLT.SetActiveRecursively(false);
			ui_levelcontrol.SendMessage("FadeOut");
		ui_levelcontrol.SendMessage("tutorialsInfo_in",13);
		}
		WeaponListShow=true;
		Player.SendMessage("SetWeaponListShow",WeaponListShow);
		// Animates from the fixed recorded endpoints, so the slide always starts from the closed
		// layout whatever the current positions are.
		AnimatePosition.Do(currentWeapon.gameObject, EZAnimation.ANIM_MODE.To, currentWeapon_endpos, currentWeapon_startpos, EZAnimation.quarticOut, 0.3f, 0);
		AnimatePosition.Do(weaponList.gameObject, EZAnimation.ANIM_MODE.To, weaponList_startpos, weaponList_endpos, EZAnimation.quarticOut, 0.5f, 0);
	}
	/// <summary>
	/// Unlike showWeaponList, this ignores timeScale, is blocked while TapLT is active, and
	/// animates from the objects' current positions.
	/// </summary>
	void showWeaponList_open(){
		if(changeWeapon_lock || TapLT.active){
			return;
		}
		WeaponListShow=true;
		Player.SendMessage("SetWeaponListShow",WeaponListShow);
		AnimatePosition.Do(currentWeapon.gameObject, EZAnimation.ANIM_MODE.To, currentWeapon.transform.localPosition, currentWeapon_startpos, EZAnimation.quarticOut, 0.3f, 0);
		AnimatePosition.Do(weaponList.gameObject, EZAnimation.ANIM_MODE.To, weaponList.transform.localPosition, weaponList_endpos, EZAnimation.quarticOut, 0.5f, 0);
	}
	/// <summary>
	/// Closes from the current positions rather than the recorded open positions, and also sends
	/// Player the two rock-selection messages.
	/// </summary>
	void hideWeaponList_0_close(){
	WeaponListShow=false;
	Player.SendMessage("SetWeaponListShow",WeaponListShow);
		AnimatePosition.Do(weaponList.gameObject, EZAnimation.ANIM_MODE.To,weaponList.transform.localPosition,  weaponList_startpos ,EZAnimation.quarticOut , 0.5f, 0);
		AnimatePosition.Do(currentWeapon.gameObject, EZAnimation.ANIM_MODE.To, currentWeapon.transform.localPosition, currentWeapon_endpos, EZAnimation.quarticOut, 0.5f, 0);
		Player.SendMessage("setWeapon_Rock");	
		Player.SendMessage("setWeapon_Rock_Tmp");
	}
		/// <summary>
		/// The handlers numbered 0 to 4 select a weapon on Player. They close the list only in auto
		/// mode, so in manual mode the list stays open after a choice.
		/// </summary>
		void hideWeaponList_0(){
		Player.SendMessage("setWeapon_Rock");	
		Player.SendMessage("setWeapon_Rock_Tmp");
			if(WeaponListAuto){
						hideWeaponList_5();
			}
	}
		void hideWeaponList_1(){
		Player.SendMessage("setWeapon_Rock_Throw");	
		Player.SendMessage("setWeapon_Rock_Throw_Tmp");
			if(WeaponListAuto){
						hideWeaponList_5();
			}
	}
	void hideWeaponList_2(){
		// With a mine count of 0, neither the selection message nor the auto close happens.
		if(mine_num>0){
		Player.SendMessage("checkWeapon_Mine");
			if(WeaponListAuto){
						hideWeaponList_5();
			}
		}
	}
	void hideWeaponList_3(){
		if(flag_num>0){
		Player.SendMessage("checkWeapon_Banner");
			if(WeaponListAuto){
						hideWeaponList_5();
			}
		}
	}
	void hideWeaponList_4(){
		if(gun_num>0){
		Player.SendMessage("checkWeapon_Gun");
			if(WeaponListAuto){
						hideWeaponList_5();
			}
		}
	}
	void hideWeaponList_5(){
			WeaponListShow=false;
			Player.SendMessage("SetWeaponListShow",WeaponListShow);
			// Always animates from the fully open endpoints back to the closed ones, even if the
			// list was only partly open.
			AnimatePosition.Do(weaponList.gameObject, EZAnimation.ANIM_MODE.To,weaponList_endpos,  weaponList_startpos ,EZAnimation.quarticOut , 0.5f, 0);
			AnimatePosition.Do(currentWeapon.gameObject, EZAnimation.ANIM_MODE.To, currentWeapon_startpos, currentWeapon_endpos, EZAnimation.quarticOut, 0.5f, 0);

	}
	void PauseOut(){
		AnimatePosition.Do(pause_panel.gameObject, EZAnimation.ANIM_MODE.To, pause_panel.transform.localPosition,new Vector3(-6.95f,3.42f,1.3f), EZAnimation.elasticOut, 0.5f, 0);
	}
	/// <summary>
	/// The quit question of the collider buttons: "quitSure" brings it in, "quitSure_no" takes it
	/// out again, "quitSure_yes" leaves the level as the pause panel's menu button does.
	/// </summary>
	void quitSure(string answer){
		// Any answer other than the three listed cases is ignored. The "no" case moves the panel
		// to x=0 at the same height and depth.
		switch(answer){
		case "quitSure":
			AnimatePosition.Do(quitSure_panel.gameObject, EZAnimation.ANIM_MODE.To, quitSure_panel.transform.localPosition, new Vector3(-6.95f,2f,-1.6f), EZAnimation.elasticOut, 0.5f, 0);
			break;
		case "quitSure_no":
			AnimatePosition.Do(quitSure_panel.gameObject, EZAnimation.ANIM_MODE.To, quitSure_panel.transform.localPosition, new Vector3(0,2f,-1.6f), EZAnimation.elasticOut, 0.5f, 0);
			break;
		case "quitSure_yes":
			ui_levelcontrol.SendMessage("menuIn_pause");
			break;
		}
	}
	void FadeIn(){
		// Resumes play: it moves the pause panel away, shrinks fabe_panel, and drops it off-screen
		// after a 0.6 s delay, then restores Time.timeScale to 1.
		AnimatePosition.Do(pause_panel.gameObject, EZAnimation.ANIM_MODE.To, pause_panel.transform.localPosition,new Vector3(-6.95f,3.42f,1.3f), EZAnimation.elasticOut, 0.5f, 0);

		AnimateScale.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, fabe_panel.gameObject.transform.localScale, new Vector3(1.6f,1.6f,1.6f), EZAnimation.linear, 0.5f, 0);
		AnimatePosition.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To,new Vector3(-7,1,-2), new Vector3(-7,-20,-2), EZAnimation.elasticOut, 0, 0.6f,null,null);
		
		Time.timeScale=1;
		pause_btn.active=true;
	}
	void FadeOut(){
		AnimatePosition.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To,new Vector3(-7,-20,-2), new Vector3(-7,1,-2), EZAnimation.elasticOut, 0, 0,null,null);
		// Picks fabe_panel's final scale from the exact screen width: 480 gives 1, 800 gives 1.08,
		// and every other width gives 1.2. For example, a width of 1024 falls to the default case.
		switch (Screen.width){
		case 480:
			 AnimateScale.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1,1,1), EZAnimation.linear, 0.5f, 0);
			break;
		case 800:
			AnimateScale.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1.08f,1.08f,1.08f), EZAnimation.linear, 0.5f, 0);
			break;
		case 854:
		case 1280:
		default:
		AnimateScale.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1.2f,1.2f,1.2f), EZAnimation.linear, 0.5f, 0);
			break;
		}
		AnimatePosition.Do(pause_panel.gameObject, EZAnimation.ANIM_MODE.To, pause_panel.transform.localPosition, new Vector3(-6.95f,2f,-1.36f), EZAnimation.elasticOut, 0.5f, 0.5f);
		// Setting timeScale to 0 freezes every WaitForSeconds coroutine in this class until
		// something sets it back, such as FadeIn, closePanel_pause or FirstFunction.
		Time.timeScale=0;
		
		pause_btn.active=false;
	}
	
	void closePanel_pause(){
		fabe_panel.SetActiveRecursively(false);
		pause_panel.SetActiveRecursively(false);
		Time.timeScale=1;
	}
	void Poison_Out(){
		poison_panel.SetActiveRecursively(false);
			AnimateScale.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, poison_panel.gameObject.transform.localScale, new Vector3(1.6f,1.6f,1.6f), EZAnimation.linear, 0.2f, 0);
		AnimatePosition.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-7,1,-2), new Vector3(-7,-20,-2), EZAnimation.elasticOut, 0, 0.3f,null,null);
	}
		void Poison_In(){
		poison_panel.SetActiveRecursively(true);
		AnimatePosition.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(-7,-20,-2), new Vector3(-7,1,-2), EZAnimation.elasticOut, 0, 0,null,null);

		// Uses the same width-to-scale table as FadeOut, but at width 480 the scale runs for 0.2 s
		// instead of 0.5 s.
		switch (Screen.width){
		case 480:
			 AnimateScale.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1,1,1), EZAnimation.linear, 0.2f, 0);
			break;
		case 800:
			AnimateScale.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1.08f,1.08f,1.08f), EZAnimation.linear, 0.5f, 0);
			break;
		case 854:
		case 1280:
		default:
		AnimateScale.Do(poison_panel.gameObject, EZAnimation.ANIM_MODE.To, new Vector3(1.6f,1.6f,1.6f), new Vector3(1.2f,1.2f,1.2f), EZAnimation.linear, 0.5f, 0);
			break;
		}
	}
	void closePanel_over(){
		gameover_panel.SetActiveRecursively(false);
		gameoverBodyGuard.SetActiveRecursively(false);
		score_panel.SetActiveRecursively(false);
	}
	void gameover_panel_out(){
	gameoverBodyGuard.SetActiveRecursively(false);
	gameover_panel.SetActiveRecursively(false);
		AnimatePosition.Do(gameover_panel.gameObject, EZAnimation.ANIM_MODE.To,gameover_panel.transform.localPosition,   new Vector3(-6.95f,3.31f,0.86f), EZAnimation.elasticOut, 1f, 0);
		AnimatePosition.Do(gameoverBodyGuard.gameObject, EZAnimation.ANIM_MODE.To,gameoverBodyGuard.transform.localPosition,   new Vector3(-6.95f,3.31f,0.89f), EZAnimation.elasticOut, 0.1f, 0);
	}
	void score_panel_out(){

		score_panel.SetActiveRecursively(false);
		AnimatePosition.Do(score_panel.gameObject, EZAnimation.ANIM_MODE.To,score_panel.transform.localPosition,   new Vector3(-6.95f,3.31f,0.86f), EZAnimation.elasticOut, 1f, 0);
	}
	/// <summary>
	/// This game-over variant shows both gameOverBtn entries, so that array needs at least two
	/// elements. It also hides the poison and pause panels and switches the music through gamePlay.
	/// </summary>
	void gameover_panel_in(){
		Poison_Out();
		PauseOut();
		gameoverBodyGuard.SetActiveRecursively(true);
		gameover_panel.SetActiveRecursively(true);
		gamePlay.SendMessage("play_music","over");
		 ui_levelcontrol.SendMessage("FadeOut");
		gameOverBtn[0].active=true;
		gameOverBtn[1].active=true;
		AnimatePosition.Do(gameover_panel.gameObject, EZAnimation.ANIM_MODE.To,gameover_panel.transform.localPosition,   new Vector3(-6.95f,2f,-1.6f), EZAnimation.elasticOut, 1f, 0);
		mainPanels.BringIn("gameoverBodyGuard_panel");
	}
	
	/// <summary>
	/// This score variant hides both game-over buttons and resets timeScale to 1. That reset is
	/// what lets score_panel_in's three-second wait actually elapse.
	/// </summary>
	void gameover_panel_in_scroe(){
		Poison_Out();
		PauseOut();
		gameoverBodyGuard.SetActiveRecursively(true);
		gameover_panel.SetActiveRecursively(true);
		gamePlay.SendMessage("play_music","over");
		ui_levelcontrol.SendMessage("FadeOut");
		gameOverBtn[0].active=false;
		gameOverBtn[1].active=false;
		AnimatePosition.Do(gameover_panel.gameObject, EZAnimation.ANIM_MODE.To,gameover_panel.transform.localPosition,   new Vector3(-6.95f,2f,-1.6f), EZAnimation.elasticOut, 1f, 0);
		mainPanels.BringIn("gameoverBodyGuard_panel");
	
		Time.timeScale=1;
		StartCoroutine(score_panel_in());
	}
	/// <summary>
	/// After three seconds of scaled time, it sends killAll to gamePlay, clears the game-over
	/// panels and slides the score panel in. Finally it tells Player to stop allowing fire.
	/// </summary>
	public IEnumerator score_panel_in(){
		score_panel.SetActiveRecursively(true);
		FB_Btn.active=false;
		yield return new WaitForSeconds(3);
	gamePlay.SendMessage("killAll");
	gameover_panel_out();
		AnimatePosition.Do(score_panel.gameObject, EZAnimation.ANIM_MODE.To,score_panel.transform.localPosition,   new Vector3(-6.95f,2f,-1.6f), EZAnimation.elasticOut, 1f, 0);
		Time.timeScale=1;
		Player.SendMessage("setallowFire",false);
	
	}
	void weaponInfo_panel_in(){
		ui_levelcontrol.SendMessage("FadeOut");
		AnimatePosition.Do(weaponInfo_panel.gameObject, EZAnimation.ANIM_MODE.To,weaponInfo_panel.transform.localPosition,   new Vector3(-6.96f,2f,-1.42f), EZAnimation.elasticOut, 1f, 0);
	}

	void weaponInfo_panel_out(){

		AnimatePosition.Do(weaponInfo_panel.gameObject, EZAnimation.ANIM_MODE.To,weaponInfo_panel.transform.localPosition,   new Vector3(0,2,-1.42f), EZAnimation.elasticOut, 1f, 0);
		AnimatePosition.Do(fabe_panel.gameObject, EZAnimation.ANIM_MODE.To,new Vector3(-7,1,-2), new Vector3(-7,-20,-2), EZAnimation.elasticOut, 0, 0.6f,null,null);
		StartCoroutine(FirstFunction());
	}
	/// <summary>
	/// Time.timeScale is set to 1 before waiting, because with a scale of 0 the one-second wait
	/// would never finish.
	/// </summary>
	public IEnumerator FirstFunction(){
		Time.timeScale=1;
		yield return new WaitForSeconds(1);
		pause_btn.active=true;
		weaponInfo_panel.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Each call starts its own FirePanel_out. The panel slides to x=-10 one second after the call
	/// and is deactivated half a second after that.
	/// </summary>
	void FirePanel_in(){
		fire_panel.SetActiveRecursively(true);
		AnimatePosition.Do(fire_panel.gameObject, EZAnimation.ANIM_MODE.To,fire_panel.transform.localPosition,   new Vector3(-6.95f,2,-1.42f), EZAnimation.linear, 0.3f, 0);
		StartCoroutine(FirePanel_out());
	}
	public IEnumerator FirePanel_out(){
		yield return new WaitForSeconds(1);
		AnimatePosition.Do(fire_panel.gameObject, EZAnimation.ANIM_MODE.To,fire_panel.transform.localPosition,   new Vector3(-10,2,-1.42f), EZAnimation.linear, 0.3f, 0);
		yield return new WaitForSeconds(0.5f);
		fire_panel.SetActiveRecursively(false);
	}
}
