/*
 * Drives one gameplay scene: it reads the saved level and round, lays out the tutorial UI to the
 * screen width, runs a lighting pre-roll behind a loading panel, and then sets the scene's look
 * before handing the level to gamePlay and Player. Lighting changes tint a shared array of twelve
 * materials and toggle the Night, Lamp, Halo and FlashOBJ objects, some at once and some over
 * timed coroutines. Each lighting path ends in gotoLevel, which sends the level number and weapon
 * lock to the other controllers and sets time scale back to 1. The tutorial levels 101 to 103 step
 * through a chat state machine on each tap, and the win, restart and menu handlers move panels,
 * change Time.timeScale, save progress and load scenes. Other objects reach most of these private
 * methods only by SendMessage, so the method names are part of the interface.
 */
using UnityEngine;
using System.Collections;

public class ui_LevelControl : MonoBehaviour {
	public UIPanelManager mainPanels;
	public GameObject mainCamera;
	public GameObject fabe_panel;
	public GameObject Player;
	public GameObject gamePlay;
		
	public GameObject tutorials_panel;
	public GameObject win_panel;
	public bool iswin;
	public int current_Level;
	public int StageRound;
	
	public GameObject hand01_panel, hand02_panel;
	public GameObject[] tutorials_image;
	public GameObject ui_control;
	
	public int tuto_chatImage;
	public GameObject[] Tap;
	public GameObject[] Loading_panel;
	public GameObject pause_btn;
	public GameObject wpInfo_return_btn;
	public GameObject waveIconPos;
	/// <summary>
	/// Needs at least twelve entries, since every full recolour loops over indices 0 to 11; index 0
	/// always gets its own colour, set after or apart from the other eleven.
	/// </summary>
	public Material[] MaterialsToDark;
	/// <summary>
	/// Baseline scale of the chat image (tutorials_image[1]), read in uiAdjust; changeImage sets
	/// the image to this value or to 1.385 times it.
	/// </summary>
	public float used_chatSize;
    public GameObject Night,Lamp,Halo;
 	public string iOStype;
	/// <summary>
	/// Three objects switched with the lamp during flashes; index 2 is toggled with
	/// SetActiveRecursively so that its children follow, and indices 0 and 1 only through active.
	/// </summary>
	public GameObject[] FlashOBJ;
 	public GameObject fx;
	/// <summary>
	/// Time.time of the last accepted tutorial tap; it starts at 0, so a tap in the first 0.6
	/// seconds of scaled time is ignored.
	/// </summary>
	private float ClickTime;
	
	public GameObject winBG;
	public int endWave, endScore, endStars;
	
	/// <summary>
	/// Loading picture chosen by RandomLoadingPic, 0 to 5, which is then passed to
	/// Loading_panel[1].
	/// </summary>
	private int tmpLoadingNum;
	public string language;
	public GameObject lightSparkPar;
	
	/// <summary>
	/// Copied from saved ints in Start and applied to Player by setIapWeapon each time setView
	/// runs.
	/// </summary>
	private bool UnlimitGun=false;
	private bool UnlimitMine=false;
	
	
	

	// Use this for initialization
	void Start () {
		// uiAdjust must run before anything reads used_chatSize, because it sets the tutorial
		// image scale that used_chatSize copies.
		language=PreviewLabs.PlayerPrefs.GetString("Language");	
		uiAdjust();
	

		hand01_panel.SetActiveRecursively(false);
		hand02_panel.SetActiveRecursively(false);
		Tap[1].SetActiveRecursively(false);
		Loading_panel[0].SetActiveRecursively(false);
		// Level and round come from saved prefs; level_restart and level_gameover_restart save
		// StageRound as 0 and reload the scene, so a reload here starts at round 0.
		current_Level=PreviewLabs.PlayerPrefs.GetInt("current_Level");
		StageRound=PreviewLabs.PlayerPrefs.GetInt("StageRound");
		
		Night.SendMessage("init",current_Level);
		winBG.active=false;
		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		
		// Levels below 100 hide the tutorial panel; tutorials_panel stays active only for levels
		// 100 and up.
		if(current_Level<100){
			tutorials_panel.SetActiveRecursively(false);
		}else if(current_Level==102){
			Player.SendMessage("setNoSuperFire",true);
		}
		
		// Starts the lighting pre-roll under the loading panel; it ends in LoadingOut_pre, which
		// calls setView about 2.5 seconds later.
		LoadingIn_pre();
			
		
		// These flags are read after LoadingIn_pre has begun, but setIapWeapon only reads them
		// from setView, which comes later, so they are set by the time they are used.
		if(PreviewLabs.PlayerPrefs.GetInt("LnoM")==1){
			UnlimitMine=true;
		}else{
			UnlimitMine=false;
		}
		if(PreviewLabs.PlayerPrefs.GetInt("GnoN")==1){
			UnlimitGun=true;
		}else{
			UnlimitGun=false;
		}
		
	}//void Start () 		
	
	
	/// <summary>
	/// Sends one SetUnlimitWeapon message per enabled flag, so both, one or none may go out.
	/// </summary>
	private void setIapWeapon(){
		if(UnlimitMine){
			Player.SendMessage("SetUnlimitWeapon","UnlimitMine");
		}
		if(UnlimitGun){
			Player.SendMessage("SetUnlimitWeapon","UnlimitGun");
		}
	}
	

	
	/// <summary>
	/// Chooses the lighting for current_Level and, for level 70, for the 1-based round
	/// StageRound+1. Example: StageRound 15 gives round 16, which takes the setNight2 branch and
	/// then also setDarkness. Level 70 rounds 1 to 5 and every level not listed fall through to
	/// setBright. Each branch reaches gotoLevel, at once or from a coroutine.
	/// </summary>
	private void setView(){
		
		
		setIapWeapon();
		
		if(current_Level==91){
				setNight2();
		}else if(current_Level==86){
				setNight();
		}else if(current_Level>=87 && current_Level<=90){
				setNight2();
		}else if(current_Level==81){
				setEvening();
		}else if(current_Level>=82 && current_Level <= 85){
				setEvening2();
		}else if(current_Level==70){
			if((StageRound+1)==6){
				setEvening();
			}else if(((StageRound+1)>=7)&&((StageRound+1)<=10)){
				setEvening2();
			}else if((StageRound+1)==11){
				setNight();
			}else if((StageRound+1)>=12){
				setNight2();
				// Darkness is layered on top of setNight2, which has already called gotoLevel, so
				// this only adds the flicker and the Player and Night messages.
				if((StageRound+1)==16){
					setDarkness();
				}
			}else{
				setBright();
			}
		}else{
			setBright();
		} 
	}//set_view
	
	
	private void setDarkness(){
		// DontRequireReceiver keeps this from logging an error when Night has no SetAddpowerTime
		// method; the other SendMessage calls in this class have no such option.
		Night.SendMessage("SetAddpowerTime",-5, SendMessageOptions.DontRequireReceiver);
		StartCoroutine(lightSpark());
		Player.SendMessage("SetisLightSpark");
	}
	
	/// <summary>
	/// Plain daylight: hides the night objects, resets all twelve materials to white, then starts
	/// the level at once.
	/// </summary>
	private void setBright(){
		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		for(int x=0; x<12; x++){
			MaterialsToDark[x].color=new Color(1,1,1);
		}
		gotoLevel();
	}
	/// <summary>
	/// StartCoroutine runs ToEvening up to its first yield before returning, so index 0 is already
	/// one step darker when the night objects are hidden here; gotoLevel comes from the coroutine
	/// after about one second.
	/// </summary>
	private void setEvening(){
		StartCoroutine(ToEvening());

		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		
	
	}//Evening
	
	/// <summary>
	/// Fades material 0 from white in ten steps of 0.1 seconds. After ten steps R is 1 minus 10
	/// times 0.042, which is 0.58; G is 1 minus 0.687, which is 0.313; B is 1 minus 1.0, which is
	/// 0. The fade therefore lands exactly on the colour that is set again after the loop. The loop
	/// waits in scaled time, so it stalls while Time.timeScale is 0.
	/// </summary>
	public IEnumerator ToEvening() {
		
		float nowR=1;
		float nowG=1;
		float nowB=1;
		float R=0.042f;
		float G=0.0687f;
		float B=0.1f;
		
	
		
		
		for (int xx= 0; xx< 10; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 
    	  

		// Sets all twelve to the evening tint first, then overrides index 0, so the order of these
		// two steps matters.
		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.882f,0.713f,0.584f);
		}
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);
		fx.SendMessage("play_oneshot","raven");	
		gotoLevel();	
	}//ToEvening()
	
	/// <summary>
	/// Same steps as setEvening, except that its coroutine does not call gotoLevel at the end.
	/// </summary>
	private void setEvening_70(){
		StartCoroutine(ToEvening_70());

		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		
	
	}//Evening
	
	public IEnumerator ToEvening_70() {
		
		float nowR=1;
		float nowG=1;
		float nowB=1;
		float R=0.042f;
		float G=0.0687f;
		float B=0.1f;
		
	
		
		
		for (int xx= 0; xx< 10; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 
    	  

		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.882f,0.713f,0.584f);
		}
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);
		fx.SendMessage("play_oneshot","raven");	
	
	}//ToEvening_70()
	
	
	
	/// <summary>
	/// Same fade as ToEvening, but with no sound and no gotoLevel. It runs at the same time as
	/// ToNight_pre, and both write material 0 every 0.1 seconds during the first second.
	/// </summary>
	public IEnumerator ToEvening_pre() {
		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		
		float nowR=1;
		float nowG=1;
		float nowB=1;
		float R=0.042f;
		float G=0.0687f;
		float B=0.1f;
		
	
		
		
		for (int xx= 0; xx< 10; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 
    	  

		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.882f,0.713f,0.584f);
		}
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);

	}//ToEvening_pre()
	
	/// <summary>
	/// Evening with no fade: the same final colours as ToEvening, set at once, then gotoLevel.
	/// </summary>
	private void setEvening2(){
		Night.active=false;
		Lamp.active=false;
		Halo.active=false;
		for(int x=0; x<12; x++){
			MaterialsToDark[x].color=new Color(0.882f,0.713f,0.584f);
		}
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);
		gotoLevel();
	}
	
	/// <summary>
	/// Material 0 starts from the evening colour so that ToNight's fade begins where ToEvening
	/// ends; gotoLevel is reached through ToFlash, not directly.
	/// </summary>
	private void setNight(){
		
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);
		StartCoroutine(ToNight());

		

	}//set Night
	
	/// <summary>
	/// Fades material 0 from the evening colour to black over 25 steps, since 25 times 0.0232 is
	/// 0.58 and 25 times 0.01252 is 0.313. At step 15, about 1.5 seconds in, it starts ToFlash, and
	/// at step 16 it tells Night to OpenLight. ToFlash also writes material 0 while this loop keeps
	/// running, so the last word on index 0 is the blue set here after the loop, at about 2.5
	/// seconds.
	/// </summary>
	public IEnumerator ToNight() {
		
		float nowR=0.58f;
		float nowG=0.313f;
		float nowB=0;
		float R=0.0232f;
		float G=0.01252f;
		float B=0;
		
	
		
		
		for (int xx= 0; xx< 25; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			if(xx==15){
				StartCoroutine(ToFlash());
			}else if(xx==16){			
				Night.SendMessage("OpenLight");
			}
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
         Halo.active=true;
		 Lamp.active=true;
		 FlashOBJ[0].active=true;
		 FlashOBJ[1].active=true;
		 FlashOBJ[2].SetActiveRecursively(true);
		
		
	}//ToNight()
	
	/// <summary>
	/// Flickers the light on, off, on and off in 0.1-second steps, then sets all twelve materials
	/// to the night tint. One second later it calls gotoLevel, about 2.9 seconds after setNight
	/// began.
	/// </summary>
	public IEnumerator ToFlash() {
		Night.active=true;
		yield return new WaitForSeconds(.1f);
		
		
		Halo.active=true;
		MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
		yield return new WaitForSeconds(.1f);
		
		Halo.active=false;
		Lamp.active=false;
		FlashOBJ[0].active=false;
		FlashOBJ[1].active=false;
		FlashOBJ[2].SetActiveRecursively(false);
		MaterialsToDark[0].color=new Color(0,0,0);
		
		yield return new WaitForSeconds(.1f);

		Halo.active=true;
		Lamp.active=true;
		FlashOBJ[0].active=true;
		FlashOBJ[1].active=true;
		FlashOBJ[2].SetActiveRecursively(true);
		MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
		yield return new WaitForSeconds(.1f);
	
		Halo.active=false;
		Lamp.active=false;
		FlashOBJ[0].active=false;
		FlashOBJ[1].active=false;
		FlashOBJ[2].SetActiveRecursively(false);
		MaterialsToDark[0].color=new Color(0,0,0);		
		

		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.694f,0.796f,1);
		}
		yield return new WaitForSeconds(1f);
		gotoLevel();
	}//ToFlash()	
	/// <summary>
	/// Called from setDarkness after setNight2 has already lit the scene. It waits one second, then
	/// toggles Night, Halo, Lamp and FlashOBJ through a short flicker with a sound, and leaves
	/// Night, Halo, Lamp and all twelve night colours on.
	/// </summary>
	public IEnumerator lightSpark() {
		yield return new WaitForSeconds(1);
		Night.active=false;
		fx.SendMessage("play_oneshot","lightSpark");

		Halo.active=true;
		MaterialsToDark[0].color=new Color(0.694f,0.796f,1);
		yield return new WaitForSeconds(.1f);
		
		Halo.active=false;
		Lamp.active=false;
		FlashOBJ[0].active=false;
		FlashOBJ[1].active=false;
		FlashOBJ[2].SetActiveRecursively(false);
		MaterialsToDark[0].color=new Color(0,0,0);
		
		Night.active=true;
		yield return new WaitForSeconds(.1f);
		
		GameObject LS;
		// The spark effect is placed at the lamp's position and rotation, then nudged by a fixed
		// world-space offset; the instance is not kept or destroyed here.
		LS=Instantiate(lightSparkPar, Lamp.transform.position, Lamp.transform.rotation) as GameObject;
		LS.transform.position+=new Vector3(-0.03969945F,0.167262F,-0.34686077F);

		Halo.active=true;
		Lamp.active=true;
		FlashOBJ[0].active=true;
		FlashOBJ[1].active=true;
		FlashOBJ[2].SetActiveRecursively(true);
		MaterialsToDark[0].color=new Color(0.694f,0.796f,1);
		
		Night.active=false;
		yield return new WaitForSeconds(.1f);
		
		Night.active=true;
		
		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.694f,0.796f,1);
		}
		yield return new WaitForSeconds(1f);
	}//lightSpark()
	
	/// <summary>
	/// Night with no transition: turns on Halo, Lamp and Night, sets the night tint, gives index 0
	/// its own blue, and starts the level at once.
	/// </summary>
	private void setNight2(){
		
		Halo.active=true;
		Lamp.active=true;
		Night.active=true;
		
		for(int x=0; x<12; x++){
			MaterialsToDark[x].color=new Color(0.694f,0.796f,1);
		}
		MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
		
		
		gotoLevel();		
	}
	
	/// <summary>
	/// Same steps as setNight, but through ToNight_70 and ToFlash_70, which do not call gotoLevel.
	/// </summary>
	private void setNight_70(){
		
		MaterialsToDark[0].color=new Color(0.58f,0.313f,0);
		StartCoroutine(ToNight_70());

		

	}//set Night
	
	public IEnumerator ToNight_70() {
		
		float nowR=0.58f;
		float nowG=0.313f;
		float nowB=0;
		float R=0.0232f;
		float G=0.01252f;
		float B=0;
		
	
		
		
		for (int xx= 0; xx< 25; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			if(xx==15){
				StartCoroutine(ToFlash_70());
			}else if(xx==16){			
				Night.SendMessage("OpenLight");
			}
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
         Halo.active=true;
		 Lamp.active=true;
		 FlashOBJ[0].active=true;
		 FlashOBJ[1].active=true;
		 FlashOBJ[2].SetActiveRecursively(true);
		
		
	}//ToNight_70()
	
	/// <summary>
	/// Same flicker as ToFlash with a 0.3-second first wait and no gotoLevel at the end.
	/// </summary>
	public IEnumerator ToFlash_70() {
		Night.active=true;
		yield return new WaitForSeconds(.3f);
		
		
		Halo.active=true;
		MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
		yield return new WaitForSeconds(.1f);
		
		Halo.active=false;
		Lamp.active=false;
		FlashOBJ[0].active=false;
		FlashOBJ[1].active=false;
		FlashOBJ[2].SetActiveRecursively(false);
		MaterialsToDark[0].color=new Color(0,0,0);
		
		yield return new WaitForSeconds(.1f);

		Halo.active=true;
		Lamp.active=true;
		FlashOBJ[0].active=true;
		FlashOBJ[1].active=true;
		FlashOBJ[2].SetActiveRecursively(true);
		MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
		yield return new WaitForSeconds(.1f);
	
		Halo.active=false;
		Lamp.active=false;
		FlashOBJ[0].active=false;
		FlashOBJ[1].active=false;
		FlashOBJ[2].SetActiveRecursively(false);
		MaterialsToDark[0].color=new Color(0,0,0);		
		

		for(int i=0; i<12; i++){
	      MaterialsToDark[i].color=new Color(0.694f,0.796f,1);
		}
		yield return new WaitForSeconds(1f);
	}//ToFlash_70()	
	
	
	/// <summary>
	/// Pre-roll version of ToNight: the same 25-step fade, with ToFlash_70 at step 15. At the end
	/// it turns Halo and Lamp on and straight off again, hides Night, and starts LoadingOut_pre.
	/// ToFlash_70 has already set its colours by then (about 2.1 seconds) but is still in its last
	/// one-second wait.
	/// </summary>
	public IEnumerator ToNight_pre() {
		
		float nowR=0.58f;
		float nowG=0.313f;
		float nowB=0;
		float R=0.0232f;
		float G=0.01252f;
		float B=0;
		
	
		
		
		for (int xx= 0; xx< 25; xx++) {
			nowR-=R;
			nowG-=G;
			nowB-=B;
			MaterialsToDark[0].color=new Color(nowR, nowG, nowB);
			
			if(xx==15){
				StartCoroutine(ToFlash_70());
			}else if(xx==16){			
				Night.SendMessage("OpenLight");
			}
			
			
			yield return new WaitForSeconds(.1f);
		}//for
		
		 MaterialsToDark[0].color=new Color(0.372f,0.686f,1);
         Halo.active=true;
		 Lamp.active=true;
		 FlashOBJ[0].active=true;
		 FlashOBJ[1].active=true;
		 FlashOBJ[2].SetActiveRecursively(true);
		 
		 Halo.active=false;
		 Lamp.active=false;
		 Night.active=false;
		 StartCoroutine(LoadingOut_pre());
		 
		
	}//ToNight_pre()

	/// <summary>
	/// Places and scales the tutorial images and buttons for a few exact Screen.width values,
	/// falling back to default for every other width. The chat image scale is 0.65 times 1 for
	/// width 480, 1.5 for 800 and default, 2 for 1024, and 1.8 for 854 and 1280. For example, width
	/// 1024 gives 1.3, which becomes used_chatSize. iOStype is reported to gamePlay once, at the
	/// end.
	/// </summary>
	private void uiAdjust(){
		switch(Screen.width){
			case 480:
				tutorials_image[2].transform.localPosition=new Vector3(0.676f,-0.36f,-0.217f);
				tutorials_image[3].transform.localPosition=new Vector3(0.448f,-0.588f,-0.341f);
				tutorials_image[0].transform.localPosition=new Vector3(-0.635f,-0.898f,-0.073f);
				wpInfo_return_btn.transform.localPosition=new Vector3(0.78f,-1.02f,-9.49007E-08f);
				float x=0.65f;
				tutorials_image[1].transform.localScale= new Vector3(x, x, x);
				tutorials_image[4].transform.localScale= new Vector3(x, x, x);	
				waveIconPos.transform.localPosition=new Vector3(-1.894077f,-2.527501f,-0.428f);
				iOStype="iphone3gs";
			break;
			
			case 800:
				tutorials_image[2].transform.localPosition=new Vector3(0.75f,-0.365f,-0.217f);
				tutorials_image[3].transform.localPosition=new Vector3(0.52f,-0.588f,-0.341f);
				tutorials_image[0].transform.localPosition=new Vector3(-0.7f,-0.898f,-0.073f);
				wpInfo_return_btn.transform.localPosition=new Vector3(0.8138084f,-1.043718f,-6.846481E-08f);
				float y=0.65f;
			
				tutorials_image[1].transform.localScale= new Vector3(y*1.5f, y*1.5f, y*1.5f);
				tutorials_image[4].transform.localScale= new Vector3(y*1.5f, y*1.5f, y*1.5f);	
				waveIconPos.transform.localPosition=new Vector3(-1.664804f,-2.527501f,-0.428f);
				iOStype="ipad";
			break;
			
			case 1024:
				tutorials_image[2].transform.localPosition=new Vector3(0.77f,-0.365f,-0.217f);
				tutorials_image[3].transform.localPosition=new Vector3(0.52f,-0.588f,-0.341f);
				tutorials_image[0].transform.localPosition=new Vector3(-0.7f,-0.898f,-0.073f);
				wpInfo_return_btn.transform.localPosition=new Vector3(0.8138084f,-1.043718f,-6.846481E-08f);
				float z=0.65f;
			
				tutorials_image[1].transform.localScale= new Vector3(z*2, z*2, z*2);
				tutorials_image[4].transform.localScale= new Vector3(z*2, z*2, z*2);
				
				waveIconPos.transform.localPosition=new Vector3(-1.664804f,-2.527501f,-0.428f);
				iOStype="ipad";
			break;	
			
			case 854:
			case 1280:
				tutorials_image[2].transform.localPosition=new Vector3(0.8f,-0.365f,-0.217f);
				tutorials_image[3].transform.localPosition=new Vector3(0.52f,-0.588f,-0.341f);
				tutorials_image[0].transform.localPosition=new Vector3(-0.78f,-0.898f,-0.073f);
				wpInfo_return_btn.transform.localPosition=new Vector3(0.8138084f,-1.043718f,-6.846481E-08f);
				float zz=0.65f;

				tutorials_image[1].transform.localScale= new Vector3(zz*1.8f, zz*1.8f, zz*1.8f);
				tutorials_image[4].transform.localScale= new Vector3(zz*1.8f, zz*1.8f, zz*1.8f);
				waveIconPos.transform.localPosition=new Vector3(-1.664804f,-2.527501f,-0.428f);
				iOStype="ipad";
			break;
			
			default:
				tutorials_image[2].transform.localPosition=new Vector3(0.75f,-0.365f,-0.217f);
				tutorials_image[3].transform.localPosition=new Vector3(0.52f,-0.588f,-0.341f);
				tutorials_image[0].transform.localPosition=new Vector3(-0.7f,-0.898f,-0.073f);
				wpInfo_return_btn.transform.localPosition=new Vector3(0.8138084f,-1.043718f,-6.846481E-08f);
				float zzzz=0.65f;

				tutorials_image[1].transform.localScale= new Vector3(zzzz*1.5f, zzzz*1.5f, zzzz*1.5f);
				tutorials_image[4].transform.localScale= new Vector3(zzzz*1.5f, zzzz*1.5f, zzzz*1.5f);
				waveIconPos.transform.localPosition=new Vector3(-1.664804f,-2.527501f,-0.428f);
				iOStype="ipad";
			break;	
			
		}	
		 // Read back from the transform, so the saved baseline always matches whichever branch
		 // ran.
		 used_chatSize=tutorials_image[1].transform.localScale.x;
		gamePlay.SendMessage("setiOStype",iOStype);
	}
	
	
	
	
	
	/// <summary>
	/// Undoes FadeOut: grows and moves fabe_panel out of the way, resumes time and shows the pause
	/// button. The win, restart, menu and tutorial paths call this to leave a paused state.
	/// </summary>
	private void FadeIn(){
		 AnimateScale.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,fabe_panel.gameObject.transform.localScale, new Vector3(1.6f,1.6f,1.6f),EZAnimation.linear, 0.5f,0.0f,null,null);
	 		AnimatePosition.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(-7,1,-2),new Vector3(-7,-20,-2), EZAnimation.elasticOut, 0.0f,0.6f,null,null);	
		// Reset at once, not after the animation, so coroutines that wait in scaled time resume
		// immediately.
		Time.timeScale=1;	
		pause_btn.active=true;			 
	}
	
	private void closePanel_fabe(){
		fabe_panel.SetActiveRecursively(false);
		Time.timeScale=1;
	}
	
	/// <summary>
	/// Brings fabe_panel back in and freezes the game with Time.timeScale 0. The final scale
	/// depends on width: 1.0 for 480, 1.08 for 800, and 1.2 otherwise (1024 falls to default).
	/// </summary>
	private void FadeOut(){
		AnimatePosition.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(-7,-20,-2),new Vector3(-7,1,-2), EZAnimation.elasticOut, 0.0f,0.0f,null,null);	
		switch(Screen.width){
			case 480:
				AnimateScale.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(1.6f,1.6f,1.6f), new Vector3(1.0f,1.0f,1.0f),EZAnimation.linear, 0.5f,0.0f,null,null);	
			break;
			
			case 800:
				AnimateScale.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(1.6f,1.6f,1.6f), new Vector3(1.08f,1.08f,1.08f),EZAnimation.linear, 0.5f,0.0f,null,null);	
			break;
			
			case 854:
			case 1280:
				AnimateScale.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(1.6f,1.6f,1.6f), new Vector3(1.2f,1.2f,1.2f),EZAnimation.linear, 0.5f,0.0f,null,null);
			break;
			
			default:
				AnimateScale.Do(fabe_panel.gameObject,  EZAnimation.ANIM_MODE.To,new Vector3(1.6f,1.6f,1.6f), new Vector3(1.2f,1.2f,1.2f),EZAnimation.linear, 0.5f,0.0f,null,null);
			break;
		}
		Time.timeScale=0;
		pause_btn.active=false;
	}
	
	/// <summary>
	/// Opens the tutorial at the given chat step; because tuto_next only adds one, jumps to steps
	/// such as 20, 24 or 162 come from here or from a direct write to the public tuto_chatImage.
	/// </summary>
	private void tutorialsInfo_in(int chat){
		Time.timeScale=1;
		tuto_chatImage=chat;    
		changeImage();
		AnimatePosition.Do(tutorials_panel.gameObject,  EZAnimation.ANIM_MODE.To,tutorials_panel.transform.localPosition, new Vector3(-6.95f,2,-1.42f), EZAnimation.circOut, 0.5f,0.3f,null,null);											
	}
	
	//-----------------tapevent----------------------
	
	
	private void tuto_next() {
		 // Ignores taps that come within 0.6 seconds of the last accepted tap. Time.time is scaled
		 // time, so this gap counts game time, not real time.
		 if(Time.time -ClickTime <=0.6) {
        	return;
   	  }
     	  ClickTime= Time.time;
    	  
		tuto_chatImage++;
		changeImage();    
	}
	/// <summary>
	/// Tutorial state machine keyed by level and step. Steps that close the tutorial call
	/// tutorialsInfo_out and then send nextRound, or Continue for the retry steps. The "hi" steps
	/// enlarge the chat image to 1.385 times used_chatSize and a later step sets it back. Steps
	/// with no branch, such as 2 on level 101, only refresh the chat text below. Levels other than
	/// 101 to 103 skip the switch but still send setLevel and setChat.
	/// </summary>
	private void changeImage(){
		switch(current_Level){
			case 101:
				if(tuto_chatImage==0){
					Player.SendMessage("setallowFire",false);
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");
				}else if(tuto_chatImage==1){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
				}else if(tuto_chatImage==3){
					tutorials_image[0].SendMessage("mySetToggleState","how");
				}else if(tuto_chatImage==4){
					tutorials_image[0].SendMessage("mySetToggleState","ohno");
				}else if(tuto_chatImage==5){
					Player.SendMessage("setallowFire",true);
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
				}else if(tuto_chatImage==6){
					Player.SendMessage("setallowFire",false);
					Player.SendMessage("removeBullet");
					tutorials_image[0].SendMessage("mySetToggleState","nice");
				}else if(tuto_chatImage==7){
					tutorials_image[0].SendMessage("mySetToggleState","how");
				}else if(tuto_chatImage==8){
					Player.SendMessage("setallowFire",true);
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
				}else if(tuto_chatImage==162 || tuto_chatImage==165 || tuto_chatImage==167){
					tutorials_image[0].SendMessage("mySetToggleState","ohno");
					if(tuto_chatImage==165){
						Player.SendMessage("setallowFire",false);
					}
				}else if(tuto_chatImage==163  || tuto_chatImage==166  || tuto_chatImage==168){
					tutorialsInfo_out();	
					gamePlay.SendMessage("Continue");
									
				}else if(tuto_chatImage==9){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","nice");
				}else if(tuto_chatImage==10){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");
				}else if(tuto_chatImage==11){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);
					tutorials_image[0].SendMessage("mySetToggleState","ohno");
				}else if(tuto_chatImage==12){
					tutorials_image[0].SendMessage("mySetToggleState","how");
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==13){			
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
				}else if(tuto_chatImage==14){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","nice");		
				}else if(tuto_chatImage==15){			
					tutorialsInfo_out();
					Player.SendMessage("removeBullet");
					gamePlay.SendMessage("nextRound");					
				}
						
			break;
			
			case 102:
				if(tuto_chatImage==0){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==1){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
				}else if(tuto_chatImage==2){
					tutorials_image[0].SendMessage("mySetToggleState","how");
				}else if(tuto_chatImage==3){					
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
					Player.SendMessage("setallowFire",true);
				}else if(tuto_chatImage==4){
					tutorials_image[0].SendMessage("mySetToggleState","nice");	
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==5){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");	
				}else if(tuto_chatImage==6){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
					tutorials_image[0].SendMessage("mySetToggleState","how");					
				}else if(tuto_chatImage==8){
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
					Player.SendMessage("setallowFire",true);
				}else if(tuto_chatImage==9){
					tutorials_image[0].SendMessage("mySetToggleState","nice");	
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==10){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");	
				}else if(tuto_chatImage==11){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
					tutorials_image[0].SendMessage("mySetToggleState","how");	
					Player.SendMessage("setNoSuperFire",false);
				}else if(tuto_chatImage==14){
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
					Player.SendMessage("setallowFire",true);
				}else if(tuto_chatImage==20){
					tutorials_image[0].SendMessage("mySetToggleState","ohno");
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==21){
					tutorialsInfo_out();	
					gamePlay.SendMessage("Continue");
				}else if(tuto_chatImage==22){
					tutorials_image[0].SendMessage("mySetToggleState","ohno");
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==23){
					tutorialsInfo_out();	
					gamePlay.SendMessage("Continue");
				}
				
				else if(tuto_chatImage==24){
					tutorials_image[0].SendMessage("mySetToggleState","nice");	
				}else if(tuto_chatImage==25){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");	
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==26){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
					tutorials_image[0].SendMessage("mySetToggleState","how");	
				}else if(tuto_chatImage==30){
					ui_control.SendMessage("set_changeWeapon_lock",false);
					Player.SendMessage("setallowFire",true);
					Player.SendMessage("setNoSuperFire",true);
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
				}
			break;
			
			case 103:
				if(tuto_chatImage==0){
					Player.SendMessage("setNoSuperFire",false);
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==1){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
				}else if(tuto_chatImage==2){
					tutorialsInfo_out();
					Player.SendMessage("setallowFire",true);
					gamePlay.SendMessage("nextRound");					
				}else if(tuto_chatImage==3){
					tutorials_image[0].SendMessage("mySetToggleState","how");	
					Player.SendMessage("setallowFire",false);
				}else if(tuto_chatImage==4){
					tutorialsInfo_out();
					gamePlay.SendMessage("nextRound");
					Player.SendMessage("setallowFire",true);
				}else if(tuto_chatImage==5){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","how");
					
					// Tap[0] is also hidden in gotoLevel; here it is hidden again mid-tutorial,
					// when step 5 is reached.
					if(Tap[0].renderer.enabled==true){
						Tap[0].renderer.enabled=false;
					}
					
				}else if(tuto_chatImage==6){
					Player.SendMessage("setallowFire",true);
					tutorialsInfo_out();	
					gamePlay.SendMessage("nextRound");
				}else if(tuto_chatImage==7){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","nice");
				}else if(tuto_chatImage==8){
					Player.SendMessage("setallowFire",true);
					tutorialsInfo_out();	
					gamePlay.SendMessage("nextRound");
				}else if(tuto_chatImage==9){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","nice");
				}else if(tuto_chatImage==10){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize*1.385f, used_chatSize*1.385f, used_chatSize*1.385f);
					tutorials_image[0].SendMessage("mySetToggleState","hi");
				}
				
				else if(tuto_chatImage==11){
					tutorials_image[1].transform.localScale= new Vector3(used_chatSize, used_chatSize, used_chatSize);					
					tutorials_image[0].SendMessage("mySetToggleState","how");
				}else if(tuto_chatImage==12){
					tutorialsInfo_out();	
					gamePlay.SendMessage("nextRound");
					Player.SendMessage("setallowFire",true);
					ui_control.SendMessage("set_changeWeapon_lock",false);
					// Tap[1] is kept inactive from Start and LoadingPanel_in onward, and is
					// switched on only at this step.
					Tap[1].SetActiveRecursively(true);
					Tap[1].SendMessage("restart");
				}else if(tuto_chatImage==13){
					Player.SendMessage("setallowFire",false);
					tutorials_image[0].SendMessage("mySetToggleState","how");
				}else if(tuto_chatImage==14){
					tutorials_image[0].SendMessage("mySetToggleState","hi");
				}else if(tuto_chatImage==15){
					Player.SendMessage("setallowFire",true);
					tutorialsInfo_out();	
					gamePlay.SendMessage("nextRound");
				}
				
				
				
			break;
		}
		// Any language string other than "ENG", including an empty one, sends the chat to
		// tutorials_image[4] instead of [1].
		if(language=="ENG"){
				tutorials_image[1].SendMessage("setLevel",current_Level);				
				tutorials_image[1].SendMessage("setChat",tuto_chatImage);
			}else{
				tutorials_image[4].SendMessage("setLevel",current_Level);				
				tutorials_image[4].SendMessage("setChat",tuto_chatImage);										
			}
	}//changeImage()
	
	
	
	/// <summary>
	/// Slides the tutorial panel away and calls FadeIn, which resumes time and shows the pause
	/// button again.
	/// </summary>
	private void tutorialsInfo_out(){
	AnimatePosition.Do(tutorials_panel.gameObject,  EZAnimation.ANIM_MODE.To,tutorials_panel.transform.localPosition,new Vector3(0.5f,2,-1.42f), EZAnimation.circOut, 1.0f,0.0f,null,null);
	FadeIn();											

	}
	
	
	/// <summary>
	/// Hands the current level to the other controllers. Levels above 100 lock weapon changing and
	/// map level to mode as 101 to 101, 102 to 103 and 103 to 102; a level above 103 gets only the
	/// lock. Levels up to 100 unlock, send the round first for levels 70 and 91, and always use
	/// mode 103. It ends by fading the audio and restoring time scale 1.
	/// </summary>
	private void gotoLevel(){
		pause_btn.active=false;
		if(Tap[0].renderer.enabled==true){
			Tap[0].renderer.enabled=false;
		}
	
	
	//	-------------setTarget----------------
	if(GameObject.Find("mine_collider_ Prefab(Clone)")){
		GameObject ms=GameObject.Find("mineTarget");
		Destroy(ms);
	}
	
	
	
	
		if(current_Level>100){
			ui_control.SendMessage("set_changeWeapon_lock",true);
			switch(current_Level){
				case 101:
					gamePlay.SendMessage("setLevel",101);
					Player.SendMessage("setLevelMode",101);
				break;
				
				case 102:
					gamePlay.SendMessage("setLevel",102);
					Player.SendMessage("setLevelMode",103);
				break;
				
				case 103:
					gamePlay.SendMessage("setLevel",103);
					Player.SendMessage("setLevelMode",102);
				break;
			}
		}else{
			if(current_Level==70 || current_Level==91){
				gamePlay.SendMessage("setStageRound",StageRound);
			}
			ui_control.SendMessage("set_changeWeapon_lock",false);
			gamePlay.SendMessage("setLevel",current_Level);
			Player.SendMessage("setLevelMode",103);
		}
		
		
		gamePlay.SendMessage("Audio_FadeOut");
		Time.timeScale=1;
		
	}//gotoLevel();
	
	
	/// <summary>
	/// A level of 0 is a round win: the win panel pops in, slides back out three seconds later, and
	/// goNextRound continues play. Any other value is a level win: it records the level, hides the
	/// hands, shows the panel and stays paused until nextLevel, a restart or a menu handler runs.
	/// iswin keeps repeated messages from starting a second animation or coroutine.
	/// </summary>
	private void winPanel_in(int level){
		gamePlay.SendMessage("play_music","win");		
		winBG.active=true;
			
		if(level==0){
			if(!iswin){
				iswin=true;
				FadeOut();
				AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition, new Vector3(-6.95f,2,-1.42f), EZAnimation.elasticOut, 1.0f,0.3f,null,null);	
				AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition, new Vector3(-6.95f,2,-5),EZAnimation.elasticOut, 1f,3f,null,null);	
				StartCoroutine(goNextRound());
				// Undoes the pause that FadeOut just set, so that goNextRound's scaled-time wait
				// can finish.
				Time.timeScale=1;
			}//bool iswin	
				
		}else{
			hand01_panel.SetActiveRecursively(false);
			hand02_panel.SetActiveRecursively(false);
				current_Level=level;
				if(!iswin){
					iswin=true;
					FadeOut();
					AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition, new Vector3(-6.95f,2,-1.42f), EZAnimation.elasticOut, 1.0f,0.3f,null,null);	
				}//bool iswin	
			
		}//else
		
	}
	
	/// <summary>
	/// Clears iswin after 2.8 seconds, which is before the win panel's slide-out begins at 3
	/// seconds.
	/// </summary>
	public IEnumerator goNextRound() {
		yield return new WaitForSeconds(2.8f);	
		iswin=false;
		FadeIn();
		gamePlay.SendMessage("nextRound");		
	}
	
	/// <summary>
	/// Advances and saves the level, then decides where to go. Examples: 103 becomes 104, which
	/// goes to the menu and puts the field back to 103; 90 becomes 91, which goes to the menu with
	/// the field set to 90; 80 becomes 81, which restyles the scene and clears enemies with no
	/// loading panel. The clamp changes only the field, so the saved value stays one higher. When
	/// iOStype is "iphone3gs", ordinary levels reload through the GameToGame scene instead of
	/// staying in this scene.
	/// </summary>
	private void nextLevel(){
		winBG.active=false;	
		//set level
		current_Level++;
		PreviewLabs.PlayerPrefs.SetInt("current_Level",current_Level);
		gamePlay.SendMessage("saveStageRound");
		
		gamePlay.SendMessage("setGameStageOff",true);
		iswin=false;
		AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition,new Vector3(-6.95f,2,-5), EZAnimation.elasticOut, 1.0f,0.0f,null,null);	
		FadeIn();
		if(iOStype!="iphone3gs"){
			if(current_Level>100 && current_Level<104){
				if(current_Level==102){
					Player.SendMessage("setNoSuperFire",true);
				}
				LoadingPanel_in();
				gotoLevel();
			}else if(current_Level>103){
				menuIn();
				current_Level=103;
			}else if(current_Level<100 && current_Level>90){
				menuIn();
				current_Level=90;
			}else if(current_Level==81 || current_Level==86){
				setView();
				gamePlay.SendMessage("killAll");
			}else{
				LoadingPanel_in();
				gotoLevel();	
			}
		}else{
			if(current_Level>100 && current_Level<104){
				if(current_Level==102){
					Player.SendMessage("setNoSuperFire",true);
				}
				LoadingPanel_in();
				gotoLevel();
			}else if(current_Level>103){
				menuIn();
				current_Level=103;
			}else if(current_Level<100 && current_Level>90){
				menuIn();
				current_Level=90;
			}else{
				StartCoroutine(ToGame());
			}
		}
	}//nextLevel
	
	/// <summary>
	/// Tutorial levels (above 100) restart in place by clearing the stage and rerunning gotoLevel
	/// behind the loading panel; other levels reset the saved round to 0 and reload the Game scene.
	/// </summary>
	private void level_restart(){
		
		if(current_Level>100){
			ui_control.SendMessage("PauseOut");
			FadeIn();
			gamePlay.SendMessage("setGameStageOff",true);
			gamePlay.SendMessage("killAll");
			gamePlay.SendMessage("closeAll");
			LoadingPanel_in();
			gotoLevel();
			
		}else{
			ui_control.SendMessage("closePanel_pause");
			closePanel_fabe();
			
			PreviewLabs.PlayerPrefs.SetInt("StageRound",0);
			Application.LoadLevel("Game");
		}
	}//level_restart()
	
	/// <summary>
	/// Same split as level_restart, but it closes the game-over panel instead of the pause panel.
	/// </summary>
	private void level_gameover_restart(){
		
		if(current_Level>100){
			ui_control.SendMessage("gameover_panel_out");
			FadeIn();
			gamePlay.SendMessage("setGameStageOff",true);
			gamePlay.SendMessage("killAll");
			gamePlay.SendMessage("closeAll");
			LoadingPanel_in();
			gotoLevel();
		
		}else{
			ui_control.SendMessage("closePanel_over");
			closePanel_fabe();
			
			PreviewLabs.PlayerPrefs.SetInt("StageRound",0);
			Application.LoadLevel("Game");
		}
	}//level_gameover_restart()
	

	/// <summary>
	/// Restarts from the win panel in place for any level, without reloading the scene.
	/// </summary>
	private void level_win_restart(){	
		winBG.active=false;
		AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition, new Vector3(-6.95f,2,-5),EZAnimation.elasticOut, 1.0f,0.0f,null,null);	
		FadeIn();
		gamePlay.SendMessage("setGameStageOff",true);
		gamePlay.SendMessage("killAll");
		gamePlay.SendMessage("closeAll");
		iswin=false;
		LoadingPanel_in();
		gotoLevel();
	}
	
	
	
	private void menuIn_pause(){
		ui_control.SendMessage("closePanel_pause");
		gamePlay.SendMessage("setGameStageOff",true);		
		StartCoroutine(ToStageSelect());	
	}
	
	private void menuIn_win(){
		winBG.active=false;
		AnimatePosition.Do(win_panel.gameObject,  EZAnimation.ANIM_MODE.To,win_panel.transform.localPosition, new Vector3(-6.95f,2,-5),EZAnimation.elasticOut, 1.0f,0.0f,null,null);	
		FadeIn();
		gamePlay.SendMessage("setGameStageOff",true);	
		StartCoroutine(ToStageSelect());
	}
	private void menuIn_over(){
	
		ui_control.SendMessage("closePanel_over");
		closePanel_fabe();
		
		gamePlay.SendMessage("setGameStageOff",true);	
		StartCoroutine(ToStageSelect());		
	}
	
	private void menuIn(){		
		StartCoroutine(ToStageSelect());	
	}
	
	/// <summary>
	/// Waits half a second of scaled time, so a caller must leave Time.timeScale above 0 or the
	/// scene never loads; menuIn_pause does not call FadeIn itself.
	/// </summary>
	public IEnumerator ToStageSelect() {
      yield return new WaitForSeconds(.5f);
      Application.LoadLevel("GameToSelect");
	}
	
	private void GameToGame(){
		StartCoroutine(ToGame3s());	
	}
	
	public IEnumerator ToGame3s() {
      yield return new WaitForSeconds(3f);
      Application.LoadLevel("GameToGame");
	}


	public IEnumerator ToGame() {
      yield return new WaitForSeconds(.5f);
      Application.LoadLevel("GameToGame");
	}

	
	/// <summary>
	/// Clears hands, tap and weapon list at once; the loading panel itself appears half a second
	/// later, inside LoadingIn.
	/// </summary>
	private void LoadingPanel_in(){
		gamePlay.SendMessage("Audio_FadeOut");		
		hand01_panel.SetActiveRecursively(false);
		hand02_panel.SetActiveRecursively(false);
		Tap[1].SetActiveRecursively(false);
		ui_control.SendMessage("hideWeaponList_0_close");
		StartCoroutine(LoadingIn());	

	}
	public IEnumerator LoadingIn() {
      
		yield return new WaitForSeconds(.5f);
		// Levels 81 and 86 restyle the scene here because of the evening and night transitions;
		// setView then also calls gotoLevel, on top of any gotoLevel call from the caller.
		if(current_Level==81 || current_Level==86){
			setView();
		}
		Loading_panel[0].SetActiveRecursively(true);
		RandomLoadingPic();
		Loading_panel[1].SendMessage("mySetToggleState",tmpLoadingNum);
		// The loading panel is shown by moving it to x -6.95, the same x the tutorial and win
		// panels animate to, and hidden by moving it to x 1 and deactivating it.
		Loading_panel[0].gameObject.transform.localPosition=new Vector3(-6.95f, -0.032f, -1.165f);
		StartCoroutine(LoadingOut());

	}
	public IEnumerator LoadingOut() {
      
		yield return new WaitForSeconds(1.5f);
		Loading_panel[0].gameObject.transform.localPosition=new Vector3(1, -0.032f, -1.165f);
		Loading_panel[0].SetActiveRecursively(false);
	}
	
	
	
	
	/// <summary>
	/// Picks 0 to 5, redrawing until the pick differs from the saved one, so the same picture never
	/// shows twice in a row; one value out of six is excluded, so the loop ends.
	/// </summary>
	private void RandomLoadingPic(){
		tmpLoadingNum=Random.Range(0,6);	
		while(tmpLoadingNum==PreviewLabs.PlayerPrefs.GetInt("LoadingPic")){
			tmpLoadingNum=Random.Range(0,6);
		}
		PreviewLabs.PlayerPrefs.SetInt("LoadingPic",tmpLoadingNum);
	}
	/// <summary>
	/// Shows the loading panel and starts the evening and night pre-rolls together. ToNight_pre
	/// later starts LoadingOut_pre, which hides the panel and runs setView.
	/// </summary>
	private void LoadingIn_pre(){
		Loading_panel[0].SetActiveRecursively(true);
		RandomLoadingPic();
		Loading_panel[1].SendMessage("mySetToggleState",tmpLoadingNum);
		Loading_panel[0].gameObject.transform.localPosition=new Vector3(-6.95f, -0.032f, -1.165f);
		pause_btn.active=false;
		StartCoroutine(ToEvening_pre());
		StartCoroutine(ToNight_pre());	

	}
	public IEnumerator LoadingOut_pre() {
      
		yield return new WaitForSeconds(.01f);
		Loading_panel[0].gameObject.transform.localPosition=new Vector3(1, -0.032f, -1.165f);
		Loading_panel[0].SetActiveRecursively(false);
		pause_btn.active=true;
		// Only at this point is the real lighting for the level chosen and the level started.
		setView();
	}
	

	/// <summary>
	/// These three setters only store the values sent in; nothing else in this class reads them.
	/// </summary>
	private void set_endWave(int tmp){
		endWave=tmp;
	}
	private void set_endScore(int tmp){
		endScore=tmp;
	}
	private void set_endStars(int tmp){
		endStars=tmp;
	}	
	
	private void fbShare(){
		
	}	
}//class
