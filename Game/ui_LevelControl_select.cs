/*
 * Drives the stage-select scene. At startup it fits the background and return buttons to the
 * screen width, reads the unlock flags and store purchases from PreviewLabs.PlayerPrefs, and shows
 * the survival and EX mode icons as open or locked. Button handlers slide panels in and out with
 * EZAnimation and set current_Level. After a short delay they show a random loading picture and
 * load the "Game" or "Menu" scene. Update polls the Facebook plugin's response text to finish
 * unlocking survival mode through login and posting. The store view is refreshed by checkStore,
 * which asks AndroidPurchases about three product ids and copies the results into saved ints.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// The background music is played, muted and unmuted through the audio shortcut, so this object
/// needs an AudioSource beside it.
/// </summary>
public class ui_LevelControl_select : MonoBehaviour
{	
	public UIPanelManager mainPanels;		// lv-1
	/// <summary>
	/// Level id that gotoLevel saves under "current_Level": 101 to 103 for tutorials, 71 to 90 for
	/// practice, 70 for survival and 91 for EX mode.
	/// </summary>
	private int current_Level;				// lv-2
	
	public GameObject stageSelect_main_panel;			// lv-3
	public GameObject stage_tutorial_panel;			// lv-4
	public GameObject stage_prac_panel;				// lv-5
	
	public GameObject bg;					// background
	/// <summary>
	/// Index 0 is shown on the main page, 1 on the tutorial panel and 2 on the practice panel.
	/// </summary>
	public Texture2D[] bg_tex;				// background texture
	
	/// <summary>
	/// Entry 0 is the panel that moves on and off screen; entry 1 carries the UIStateToggleBtn
	/// whose state picks the loading picture.
	/// </summary>
	public GameObject[] Loading_panel;		// loading panel
	/// <summary>
	/// uiAdjust writes entries 0 to 6, so the array needs at least seven elements.
	/// </summary>
	public GameObject[] return_btn;		// return button

	public AudioClip Stage_Select;
	
	// --- Here's the button array ---
	public GameObject[] tutoBtns;
	public GameObject[] pracBtns;
	
	/// <summary>
	/// 1 means unlocked and 0 locked; both are read from saved keys in Start and set to 1 by the
	/// unlock paths.
	/// </summary>
	public int EXMode;
	public int SurvivalMode;
	/// <summary>
	/// Entries 0 and 1 are shown only when the mode is unlocked. Entry 2 is the toggle button set
	/// to "open" or "lock", and Update checks whether it is visible. The tip in entry 3 animates
	/// toward entry 4's position.
	/// </summary>
	public GameObject[] SurvivalModeIcon;	// Box, Lock, Open, Arrow, Dialogue
	public GameObject[] EXModeIcon;	// Box, Lock, Open, Arrow, Dialogue
	public GameObject film_panel;		// sub Level
	public GameObject store_panel;		// store
	
	/// <summary>
	/// Time of the last accepted tap, shared by every debounced handler, so a tap on one button
	/// also blocks taps on the others for one second.
	/// </summary>
	private float ClickTime;
	
	//--- UIScrollList ---
	public UIScrollList list;			// scrollList
	
	//--- survivalTip ---
	public bool survivalTip;
	/// <summary>
	/// survivalTip stays true while the icon is on screen and its tip has been shown, and resets
	/// when the icon leaves view. survivalTipFlag stays true while a hide coroutine is pending, so
	/// only one runs at a time; the darkness pair works the same way.
	/// </summary>
	public bool survivalTipFlag;
	public bool darknessTip;
	public bool darknessTipFlag;
	/// <summary>
	/// A saved counter that Start cycles through 0, 1 and 2; the tips only appear on the visit
	/// where it reads 2.
	/// </summary>
	public int viewTime;
	
	//--- FB Unlock ---
	public GameObject fb_unlock_survival;
	public GameObject fb_unlock_darkness;
	/// <summary>
	/// Picture index from 0 to 5, chosen by RandomLoadingPic and used by whichever loading screen
	/// called it.
	/// </summary>
	private int tmpLoadingNum;
	
	//--- International Language ---
	public string language;
	
	//--- FB response ---
	private string FB_response;
	/// <summary>
	/// Set once the plugin reports a successful login; replies to the feed post are only handled
	/// after that.
	/// </summary>
	private bool isLogin;					// Login FB -> Unlock Survival
	private bool isPost;					// Post FB -> Unlock Darkness
	
	//--- STORE ---
	public GameObject[] storeItem;
	/// <summary>
	/// Index 0 pairs with the "store1033noad" product, 1 with "store8294landmine" and 2 with
	/// "store4401machinegun", as checkState uses them.
	/// </summary>
	public GameObject[] storeItem_purchased;
	public GameObject[] storeItem_btn;
	public GUIText tt;


	//--- admob ---
	//- admob url -
	public string RateLink = "";
	/// <summary>
	/// LoadRateLink downloads this text and keeps only its first line in RateLink.
	/// </summary>
	private string url = "http://files.example/RateLink.txt";

	/// <summary>
	/// Reads language here, before any button can reach FBUnlockSurvivalOk. Screens wider than 480
	/// pixels get the larger background scale.
	/// </summary>
	void Awake()
	{
		//--- International Language ---
		language = PreviewLabs.PlayerPrefs.GetString("Language"); 
		
		//--- Background Size ---
		if(Screen.width > 480)
			{
				bg.transform.localScale = new Vector3(0.5635015f, 1, 0.3756677f);
			}
		else {
			bg.transform.localScale = new Vector3(0.471888f, 1, 0.3145921f);
		}
		
		
		
		// The download runs alongside the rest of startup, so RateLink keeps its initial value
		// until it finishes.
		StartCoroutine(LoadRateLink());
		
		//--- IAP BUY ---
		if (Application.internetReachability != NetworkReachability.NotReachable )
		{
			// With a network, purchases are set up first and the loading screen covers the checks;
			// its coroutine starts the music about 3.5 s later. Without a network, the music
			// starts at once and no store check happens here.
			AndroidPurchases.myInit();
			LoadingPage_IAP();
		}
		else
		{
			//--- play Sound ---
			audio.clip = Stage_Select;
			audio.volume = 1;
			audio.Play ();
		}
	}
	/// <summary>
	/// Yields until the WWW request completes, then prints the body and keeps only its first line.
	/// </summary>
	IEnumerator LoadRateLink() 	// for admob
    {
	    WWW www = new WWW(url);

	    // Wait for download to complete
	    yield return www;

	    print(www.text);

		//-- admob url --
		StringReader reader = new StringReader(www.text);
		// Any lines after the first are ignored.
		RateLink = reader.ReadLine();
		reader.Close();
    }

    /// <summary>
    /// The order matters: uiAdjust positions the buttons first, the unlock flags are read before
    /// the icons are set, and stageSelect_main_in also starts a store check.
    /// </summary>
    void Start () 
    {
		AdMobUnityPlugin.HideAds();
		
		//-- uiAdjust --
		uiAdjust();
		
		//--- UNLOCK Game ---
		EXMode = PreviewLabs.PlayerPrefs.GetInt("EXMode");
		SurvivalMode = PreviewLabs.PlayerPrefs.GetInt("SurvivalMode");
		
		//-- return to stage select page ---
		stageSelect_main_in();
		
		//-- ViewTime ---
		viewTime = PreviewLabs.PlayerPrefs.GetInt("viewTime");
		// Worked cycle: the saved value 0 is read and 1 is saved; next visit 1 is read and 2 is
		// saved; on the visit after, 2 is read, 0 is saved, and Update shows the tips because the
		// field still holds 2.
		if (viewTime == 2)
			PreviewLabs.PlayerPrefs.SetInt("viewTime",0);
		else
			PreviewLabs.PlayerPrefs.SetInt("viewTime",viewTime+1);
		
		//--- AD ---
		if(PreviewLabs.PlayerPrefs.GetInt("anod") == 1)AdMobUnityPlugin.HideAds();
		
		
		//--- openORlock ---
		if (SurvivalMode == 1)
		{
			// Unlocked: both icon parts are shown and the toggle is set to "open"; the else branch
			// hides them and sets "lock".
			SurvivalModeIcon[0].active = true;
			SurvivalModeIcon[1].active = true;
			SurvivalModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("open");
		}
		else
		{
			SurvivalModeIcon[0].active = false;
			SurvivalModeIcon[1].active = false;
			SurvivalModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("lock");
		}
		
		if (EXMode == 1)
		{
			EXModeIcon[0].active = true;
			EXModeIcon[1].active = true;
			EXModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("open");
		}
		else
		{
			EXModeIcon[0].active = false;
			EXModeIcon[1].active = false;
			EXModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("lock");
		}
		
		//--- UIScrollList to main page ---	
		StartCoroutine(moveToPanel(1,0));
		
		//--- survivalTip ani ---
		AnimatePosition.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo, SurvivalModeIcon[3].transform.localPosition,transform.localPosition , EZAnimation.spring,0,0, null, null);
		// With the position animation above, this shrinks the survival tip to zero scale at this
		// object's position, so it starts hidden; the EX tip is hidden the same way below.
		AnimateScale.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0.5f,0.5f,0.5f), new Vector3(0,0,0), EZAnimation.spring,0,0, null, null);
		
		AnimatePosition.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo, EXModeIcon[3].transform.localPosition,transform.localPosition , EZAnimation.spring,0,0, null, null);
		AnimateScale.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0.5f,0.5f,0.5f), new Vector3(0,0,0), EZAnimation.spring,0,0, null, null);
	}
	
	//--- main page ui scrollList to MainPanels ---
	public IEnumerator moveToPanel(int index, float sec) 
	{
		// Waits sec seconds, then jumps straight to the item, because a scroll time of 0 is
		// passed.
		yield return new WaitForSeconds(sec);
		list.ScrollToItem (index, 0);
	}
	
	/// <summary>
	/// Runs every physics step on iOS and Android. It follows the device into either landscape
	/// orientation, changing Screen.orientation only when it differs, and keeps keyboard
	/// autorotation switched off.
	/// </summary>
	void FixedUpdate () 
	{	
		// --- iOS / Android auto rotation ---
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			if (Input.deviceOrientation == DeviceOrientation.LandscapeRight && Screen.orientation != ScreenOrientation.LandscapeRight)
		    {		
				Screen.orientation = ScreenOrientation.LandscapeRight;
			}
			if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft && Screen.orientation != ScreenOrientation.LandscapeLeft)
		    {		
				Screen.orientation = ScreenOrientation.LandscapeLeft;
			}
			TouchScreenKeyboard.autorotateToPortrait = false;
			TouchScreenKeyboard.autorotateToPortraitUpsideDown = false;
			TouchScreenKeyboard.autorotateToLandscapeLeft = false;
			TouchScreenKeyboard.autorotateToLandscapeRight = false;
		}
		
		
    }
        
    void Update()
    {
		//--- survivalTip ---
		if (viewTime == 2)
		{
			
			// The tip only applies while the mode is locked. Renderer.isVisible is true when any
			// camera renders the icon, so scrolling the list to the icon brings the tip out from
			// this object's position to entry 4 over 1 s, and scrolling away re-arms it.
			if (SurvivalMode == 0)
			{
				if (SurvivalModeIcon[2].renderer.isVisible && !survivalTip)
				{
					survivalTip = true;
					AnimatePosition.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo, transform.localPosition,SurvivalModeIcon[4].transform.localPosition , EZAnimation.spring,1,0, null, null);
					AnimateScale.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0,0,0), new Vector3(0.5f,0.5f,0.5f), EZAnimation.spring,0.8f,0, null, null);
					
					// Starts a 10-second hide timer only if none is pending, so several quick
					// appearances share one timer.
					if(!survivalTipFlag)
					{
						survivalTipFlag = true;
						StartCoroutine(SurvivalTipShow(10));
					}
				}
				else if (!SurvivalModeIcon[2].renderer.isVisible)
				{
					survivalTip = false;
				}
			}
			
			if (EXMode == 0)
			{
				// Same tip logic as above, for EX mode and the darkness tip.
				if (EXModeIcon[2].renderer.isVisible && !darknessTip)
				{
					darknessTip = true;
					AnimatePosition.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo, transform.localPosition,EXModeIcon[4].transform.localPosition , EZAnimation.spring,1,0, null, null);
					AnimateScale.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0,0,0), new Vector3(0.5f,0.5f,0.5f), EZAnimation.spring,0.8f,0, null, null);
					
					if(!darknessTipFlag)
					{
						darknessTipFlag = true;
						StartCoroutine(DarknessTipShow(10));
					}
				}
				else if (!EXModeIcon[2].renderer.isVisible)
				{
					darknessTip = false;
				}
			}
		}
		//--- survivalTip ---
		
		
		
		//--- FB Login ---
		FB_response = FacebookUnityPlugin.response;
		// An exact "Login Successful." reply, first seen while isLogin is false, sets isLogin and
		// calls FBUnlockSurvivalOk again, which now posts to the feed instead of logging in.
		// Clearing the local copy keeps the checks below from acting on the login reply in this
		// frame.
		if (FB_response  == "Login Successful." && isLogin == false)
		{
			isLogin = true;
			FB_response = "";
			
			FBUnlockSurvivalOk();
		}
		
		//--- Post BACK ---
		if (isLogin && FB_response.Length >= 1 && FB_response.Substring(0,1) == "{")
		{
			// After login, a reply starting with "{" counts as a successful post: survival mode is
			// unlocked, its icons are opened, and the saved data is flushed.
			FB_response = "";
			SurvivalMode = 1; 
			PreviewLabs.PlayerPrefs.SetInt("SurvivalMode", 1); 
			
			SurvivalModeIcon[0].active = true;
			SurvivalModeIcon[1].active = true;
			SurvivalModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("open");
			
			PreviewLabs.PlayerPrefs.Flush(); 
		}
		else if (isLogin && FB_response.Length >= 2 && FB_response.Substring(0,2) == "(#")
		{
			// A reply starting with "(#" after login logs out of the plugin; isLogin is left true.
			FB_response = "";
			FacebookUnityPlugin.Logout();
		}
		
		//--- press ESC return to menu ---
		if (Input.GetKeyDown (KeyCode.Escape)) Application.LoadLevel("Menu");
    }
	
	//--- SurvivalTipShow ani ---
	public IEnumerator SurvivalTipShow(float sec) 
	{
		// After sec seconds, moves the tip back from entry 4 to this object's position and shrinks
		// it to zero. Clearing the flag lets the next appearance schedule a new hide.
		yield return new WaitForSeconds(sec);
		AnimatePosition.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo, SurvivalModeIcon[4].transform.localPosition,transform.localPosition , EZAnimation.spring,1,0, null, null);
		AnimateScale.Do(SurvivalModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0.5f,0.5f,0.5f), new Vector3(0,0,0), EZAnimation.spring,0.4f,0, null, null);
		survivalTipFlag = false;
	}	
	//--- DarknessTipShow ani ---
	public IEnumerator DarknessTipShow(float sec) 
	{
		yield return new WaitForSeconds(sec);
		AnimatePosition.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo, EXModeIcon[4].transform.localPosition,transform.localPosition , EZAnimation.spring,1,0, null, null);
		AnimateScale.Do(EXModeIcon[3], EZAnimation.ANIM_MODE.FromTo , new Vector3(0.5f,0.5f,0.5f), new Vector3(0,0,0), EZAnimation.spring,0.4f,0, null, null);
		darknessTipFlag = false;
	}	
	
	
	//--- Ui adjust ------------------------------------------------------------------------------------------------
	void uiAdjust()
	{
		// Only widths of exactly 480, 854 and 1280 get their own branch, and every other width
		// uses the default. At 480 the background keeps its position; all other branches lower its
		// y to the same value.
		switch (Screen.width)
		{
	        case 480:	// 480 * 320
				return_btn[0].transform.localPosition = new Vector3(2.06f,1.35f,-0.009f);		// lv-1
				return_btn[1].transform.localPosition = new Vector3(-2.07f,0.285f,0);			// lv-2
	
				// sub Level
				return_btn[2].transform.localPosition = new Vector3(5.08f,1.437f,-2.098f);		// lv-3
				return_btn[3].transform.localPosition = new Vector3(5.08f,1.437f,-2.098f);		// lv-4
				return_btn[4].transform.localPosition = new Vector3(5.08f,1.437f,-2.098f);		// lv-5
				// film
				return_btn[5].transform.localPosition = new Vector3(4.985f,2.51f,-2.379638f);
				// store
				return_btn[6].transform.localPosition = new Vector3(4.985f,2.51f,-2.379638f);
				break;
	
			case 854:	// 854 * 480
				return_btn[0].transform.localPosition = new Vector3(2.54f,1.35f,-0.009f);		// lv-1
				return_btn[1].transform.localPosition = new Vector3(-1.68f,0.285f,0);			// lv-2
				
				// sub Level
				return_btn[2].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-3
				return_btn[3].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-4
				return_btn[4].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-5
				// film
				return_btn[5].transform.localPosition = new Vector3(6.08f,2.51f,-2.140f);
				// store
				return_btn[6].transform.localPosition = new Vector3(6.08f,2.51f,-2.140f);
				
				// --- background ---
				bg.transform.localPosition = new Vector3(bg.transform.localPosition.x,-0.8452705f,bg.transform.localPosition.z);
				break;	
				
			case 1280:	// 1280 * 800
				return_btn[0].transform.localPosition = new Vector3(2.54f,1.35f,-0.009f);		// lv-1
				return_btn[1].transform.localPosition = new Vector3(-1.68f,0.285f,0);			// lv-2
	
				// sub Level
				return_btn[2].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-3
				return_btn[3].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-4
				return_btn[4].transform.localPosition = new Vector3(6.03f,1.437f,-2.098f);		// lv-5
				// film
				return_btn[5].transform.localPosition = new Vector3(6.08f,2.51f,-2.140f);
				// store
				return_btn[6].transform.localPosition = new Vector3(6.08f,2.51f,-2.140f);
				
				// --- background ---
				bg.transform.localPosition = new Vector3(bg.transform.localPosition.x,-0.8452705f,bg.transform.localPosition.z);
				break;
				
			default:	// iPad
				return_btn[0].transform.localPosition = new Vector3(2.3f,1.35f,-0.009f);		// lv-1
				return_btn[1].transform.localPosition = new Vector3(-1.83f,0.285f,0);			// lv-2
	
				// sub Level
				return_btn[2].transform.localPosition = new Vector3(5.6f,1.437f,-2.098f);		// lv-3
				return_btn[3].transform.localPosition = new Vector3(5.6f,1.437f,-2.098f);		// lv-4
				return_btn[4].transform.localPosition = new Vector3(5.6f,1.437f,-2.098f);		// lv-5
				// film
				return_btn[5].transform.localPosition = new Vector3(5.53f,2.51f,-2.140f);
				// store
				return_btn[6].transform.localPosition = new Vector3(5.53f,2.51f,-2.140f);
				
				// --- background ---
				bg.transform.localPosition = new Vector3(bg.transform.localPosition.x,-0.8452705f,bg.transform.localPosition.z);
				break;
		}
		
		
	}	
	//--- Ui adjust ------------------------------------------------------------------------------------------------
	
	
	
	
	
	//--- Fackbook Page ---
	void OpenFBPage()
	{
		// Debounce example: if ClickTime is 10.0, a tap at 10.8 gives 0.8, which is at most 1, so
		// it is ignored and ClickTime stays 10.0; a tap at 11.2 is accepted and becomes the new
		// ClickTime.
		if (Time.time - ClickTime <= 1 ) return; 
		ClickTime = Time.time;
		
		Application.OpenURL("http://www.facebook.com/BarkleyGD");
	}
	
	void OpenBarkleyTheCatFB()
	{
		if (Time.time - ClickTime <= 1 ) return; 
		ClickTime = Time.time;
		
		Application.OpenURL ("http://www.facebook.com/BarkleytheCat");
	}
	
	
		//- To Menu -
	void gotoMenu () 
	{
		// Resets the time scale to normal before the loading screen and scene change begin.
		Time.timeScale = 1.0f;
		LoadingToMenu();
	}
	
	
		//- go to tutorial panel ani -
	void tutorial_menu_in () 
	{
		// The panel is activated before it moves in. The main panel slides off to x = -45 at once,
		// and the tutorial panel follows after 0.3 s; this handler has no debounce.
		stage_tutorial_panel.SetActiveRecursively(true);
	
		bg.renderer.material.mainTexture = bg_tex[1];
		
		AnimatePosition.Do(stageSelect_main_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stageSelect_main_panel.transform.localPosition,new Vector3(-45,-1.145f,-0.757f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(stage_tutorial_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stage_tutorial_panel.transform.localPosition,new Vector3(-21.76f,-0.45f,0.17f) , EZAnimation.elasticOut,1,0.3f, null, null);
	}
		
		//- go to survival password ani -
	void Survival () 
	{	
		// Locked: slides the unlock dialog into view. Unlocked: picks level 70, pulses the icon,
		// loads after 0.5 s, and resets the run's saved stats.
		if (Time.time - ClickTime <= 1 ) return; 
		ClickTime = Time.time;
		
		if (SurvivalMode == 0)
		{
			AnimatePosition.Do(fb_unlock_survival.gameObject, EZAnimation.ANIM_MODE.FromTo, fb_unlock_survival.transform.localPosition,new Vector3(-22.12f,-0.90f,-0.06f) , EZAnimation.elasticOut,1,0.3f, null, null);
		}
		else
		{
				// - current Level -
			
			current_Level = 70;
			
			// - lv-2 -
			PunchScale.Do(SurvivalModeIcon[2].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
			StartCoroutine(waitForSecond_goToLevel(0.5f));
			
			// - my Score Recording -
			PreviewLabs.PlayerPrefs.SetInt("StageRound", 0);
			// These keys are reset, with PlayerHp set to 5, in the same call that starts the 0.5 s
			// delay, so they are written before the Game scene loads.
			PreviewLabs.PlayerPrefs.SetInt("enemies", 0);	// 敵人數
			PreviewLabs.PlayerPrefs.SetInt("bonusEnemyNum", 0);
			PreviewLabs.PlayerPrefs.SetInt("chains", 0);	// 連鎖數
			PreviewLabs.PlayerPrefs.SetInt("maxChains", 0);
			PreviewLabs.PlayerPrefs.SetInt("lastChainsScore", 0);
			PreviewLabs.PlayerPrefs.SetInt("combos", 0);		// 連續技
			PreviewLabs.PlayerPrefs.SetInt("maxCombos", 0);

			
			PreviewLabs.PlayerPrefs.SetInt("currentScore", 0);	// 積分
			PreviewLabs.PlayerPrefs.SetInt("PlayerHp", 5);
			PreviewLabs.PlayerPrefs.SetInt("Mines", 0);
			PreviewLabs.PlayerPrefs.SetInt("Flag", 0);
			PreviewLabs.PlayerPrefs.SetInt("Gun", 0);
			
		}
		
	}
	
		//- go to darkness panel ani -
	void Darkness () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (EXMode == 0)
		{
			// Locked EX mode slides in its own unlock dialog to the same place used by the
			// survival one.
			AnimatePosition.Do(fb_unlock_darkness.gameObject, EZAnimation.ANIM_MODE.FromTo, fb_unlock_darkness.transform.localPosition,new Vector3(-22.12f,-0.90f,-0.06f) , EZAnimation.elasticOut,1,0.3f, null, null);
		}
		else
		{
				// - current Level -
			current_Level = 91;
			
			// - lv-2 -
			PunchScale.Do(EXModeIcon[2].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
			StartCoroutine(waitForSecond_goToLevel(0.5f));
			
			// - my Score Recording -
			PreviewLabs.PlayerPrefs.SetInt("StageRound", 0);
			PreviewLabs.PlayerPrefs.SetInt("enemies", 0);	// 敵人數
			PreviewLabs.PlayerPrefs.SetInt("bonusEnemyNum", 0);
			PreviewLabs.PlayerPrefs.SetInt("chains", 0);	// 連鎖數
			PreviewLabs.PlayerPrefs.SetInt("maxChains", 0);
			PreviewLabs.PlayerPrefs.SetInt("lastChainsScore", 0);
			PreviewLabs.PlayerPrefs.SetInt("combos", 0);		// 連續技
			PreviewLabs.PlayerPrefs.SetInt("maxCombos", 0);

			
			PreviewLabs.PlayerPrefs.SetInt("currentScore", 0);	// 積分
			PreviewLabs.PlayerPrefs.SetInt("PlayerHp", 5);
			PreviewLabs.PlayerPrefs.SetInt("Mines", 0);
			PreviewLabs.PlayerPrefs.SetInt("Flag", 0);
			PreviewLabs.PlayerPrefs.SetInt("Gun", 0);
		}
		
	}
	
	// - Facebook Unlock Survival Mode Ok -
	
	void FBUnlockSurvivalOk()		// feed
	{
		// Works in two steps. The first call only starts a login; Update calls it again after a
		// successful login, and then it posts a feed message. The post is in English when language
		// is "ENG" and in Chinese otherwise. The unlock itself happens in Update when the reply
		// arrives.
		if (isLogin == false)
		{
			FacebookUnityPlugin.Login();
		}
		else
		{
			if (language == "ENG")
			{
				FacebookUnityPlugin.GenericRequest("me/feed", "{ \"link\" : \"http://www.facebook.com/BarkleyGD\" , \"picture\" : \"http://images.example/icon.jpg\" , \"message\" : \"Barkley GD is now released on Android! Check it out!\" , \"caption\" : \"BarkleyGD\" , \"description\" : \"You play as Barkley and equip your slingshot with different weapons to repulse the black invaders out of your garden!\" , \"display\" : \"iframe\"}", "POST", "searching");
			}
			else
			{
				FacebookUnityPlugin.GenericRequest("me/feed", "{ \"link\" : \"http://www.facebook.com/BarkleyGD\" , \"picture\" : \"http://images.example/icon.jpg\" , \"message\" : \"小貓巴克里推出Android版囉~快來試試~!\" , \"caption\" : \"小貓巴克里花園保衛戰\" , \"description\" : \"化身成機靈可愛的小貓巴克里，用手上的彈弓保護花園，對抗不斷逼近想要偷取花朵的壞人們!\" , \"display\" : \"iframe\"}", "POST", "searching");
			}
			// The dialog is hidden right after the request is sent, not when the reply comes back.
			FBUnlockSurvivalBack();
		}
	}
	void FBUnlockSurvivalBack()
	{
		// Sends the dialog back up to y = 3.4, the same off-screen place that stageSelect_main_in
		// uses for the film panel.
		AnimatePosition.Do(fb_unlock_survival.gameObject, EZAnimation.ANIM_MODE.FromTo, 
			fb_unlock_survival.transform.localPosition,new Vector3(-22.12f,3.4f,-0.06f) , EZAnimation.elasticOut,1,0, null, null);
	}
	// - Facebook Unlock Darkness Mode Ok -
	
	void FBUnlockDarknessOk()
	{
		// Opens the link loaded by LoadRateLink, then unlocks EX mode at once without waiting for
		// any reply, saves and flushes it, and hides the dialog.
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		Application.OpenURL(RateLink);
		EXMode = 1;
		PreviewLabs.PlayerPrefs.SetInt("EXMode", 1);
			
		EXModeIcon[0].active = true;
		EXModeIcon[1].active = true;
		EXModeIcon[2].GetComponent<UIStateToggleBtn>().SetToggleState("open");
		
		PreviewLabs.PlayerPrefs.Flush(); 
		
		FBUnlockDarknessBack();
	}
	void FBUnlockDarknessBack()
	{
		AnimatePosition.Do(fb_unlock_darkness.gameObject, EZAnimation.ANIM_MODE.FromTo, 
			fb_unlock_darkness.transform.localPosition,new Vector3(-22.12f,3.4f,-0.06f) , EZAnimation.elasticOut,1,0, null, null);
	}
	
	
	
	
	//--- film page ---
	void Film_in () 
	{
		// Activates the film panel and slides it in after the main panel, with a 0.3 s delay and
		// no debounce.
		film_panel.SetActiveRecursively(true);
		
		AnimatePosition.Do(stageSelect_main_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stageSelect_main_panel.transform.localPosition,new Vector3(-45,-1.145f,-0.757f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(film_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, film_panel.transform.localPosition,new Vector3(-22.12f,-0.432f,0.17f) , EZAnimation.elasticOut,1,0.3f, null, null);
	}
	
	void link_film01 () 
	{
		// Each external link shares the one-second ClickTime debounce, so opening one blocks the
		// others briefly.
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		Application.OpenURL("http://www.youtube.com/watch?v=PnSgWRs8zC0");
	}
	void link_film02 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		Application.OpenURL("http://www.youtube.com/watch?v=uW24NH15CeY");
	}
	void link_weldetec () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		Application.OpenURL("http://studio-a.example/");
	}
	void link_symefen () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		Application.OpenURL("http://studio-b.example/");
	}
	
	
	
	
	
	//-- go to practice panel ani --
	void Practice_menu_in () 
	{
		// Same pattern as the tutorial panel, using background texture 2 and the practice panel's
		// target position.
		stage_prac_panel.SetActiveRecursively(true);
		
		bg.renderer.material.mainTexture = bg_tex[2];
		
		AnimatePosition.Do(stageSelect_main_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stageSelect_main_panel.transform.localPosition,new Vector3(-45,-1.145f,-0.757f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(stage_prac_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stage_prac_panel.transform.localPosition,new Vector3(-22.12f,-0.432f,0.17f) , EZAnimation.elasticOut,1,0.3f, null, null);
	}
	
	
	//------------
	//-- go to "stage select" Page --
	//------------
	public void stageSelect_main_in() 
	{
		// Only the tutorial and film panels are deactivated; the practice and store panels stay
		// active and are just moved off screen below. The main panel slides back to x = -22 after
		// 0.3 s, and the store view is refreshed.
		stage_tutorial_panel.SetActiveRecursively(false);
		film_panel.SetActiveRecursively(false);
		bg.renderer.material.color = new Color(1,1,1);
		bg.renderer.material.mainTexture = bg_tex[0];
		
		AnimatePosition.Do(stage_tutorial_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stage_tutorial_panel.transform.localPosition,new Vector3(-21.76f,-5,0.17f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(stage_prac_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stage_prac_panel.transform.localPosition,new Vector3(-22.12f,-5,0.17f) , EZAnimation.elasticOut,1,0, null, null);
		
		AnimatePosition.Do(film_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, film_panel.transform.localPosition,new Vector3(-22.12f,3.4f,0.17f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(store_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, film_panel.transform.localPosition,new Vector3(-22.12f,3.4f,0.17f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(stageSelect_main_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stageSelect_main_panel.transform.localPosition,new Vector3(-22,-1.145f,-0.757f) , EZAnimation.elasticOut,1,0.3f, null, null);
		
		//--- STORE ---
		checkStore();
	}
	
	
	
	
	
		// -- tutorial Button --
		// - 1 -
	void tutorial_01 () 
	{
		// The first tutorial has no unlock check.
		if (Time.time - ClickTime <= 1 ) return;	// Double Click fixed
		ClickTime = Time.time;
		current_Level = 101;
		
		// - lv-2 -
		PunchScale.Do(tutoBtns[0].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 2 -
	void tutorial_02 ()
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		// Needs a non-zero saved "tutorial_State_1". A locked button returns here after ClickTime
		// was already updated, so it still uses up the debounce window.
		if (PreviewLabs.PlayerPrefs.GetInt("tutorial_State_"+ 1 ) == 0)	return;
		
		current_Level = 102;
		
		// - lv-2 -
		PunchScale.Do(tutoBtns[1].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 3 -
	void tutorial_03 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		// The third tutorial is gated on "tutorial_State_2", the same way.
		if (PreviewLabs.PlayerPrefs.GetInt("tutorial_State_"+ 2 ) == 0)	return;

		current_Level = 103;

		// - lv-2 -
		PunchScale.Do(tutoBtns[2].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		

		// - lv-2 -
	public IEnumerator waitForSecond_goToLevel(float sec) 
	{
		// The 0.5 s wait matches the PunchScale length, so the button pulse plays out before the
		// loading screen appears.
		yield return new WaitForSeconds(sec);
		gotoLevel();
		
	}
	
		
		
	//-- practice Button --
		// - 1 -
	void level_p01 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		// Practice 1 is always open; every later practice button does check a saved state first.
		current_Level = 71;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[0].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 2 -
	void level_p02 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		// Pattern for level_pN with N from 2 to 20: it checks the saved "practice_State_N", sets
		// current_Level to 70 + N and pulses pracBtns[N - 1]. For example, level_p07 checks
		// "practice_State_7", sets 77 and pulses pracBtns[6].
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 2 ) == 0)	return;
		
		current_Level = 72;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[1].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 3 -
	void level_p03 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 3 ) == 0)	return;

		current_Level = 73;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[2].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
	
		// - 4 -
	void level_p04 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 4 ) == 0)	return;
		
		current_Level = 74;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[3].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 5 -
	void level_p05 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 5 ) == 0)	return;
		
		current_Level = 75;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[4].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 6 -
	void level_p06 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 6 ) == 0)	return;

		current_Level = 76;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[5].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
	
		// - 7 -
	void level_p07 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 7 ) == 0)	return;
		
		current_Level = 77;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[6].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 8 -
	void level_p08 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 8 ) == 0)	return;
		
		current_Level = 78;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[7].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 9 -
	void level_p09 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 9 ) == 0)	return;

		current_Level = 79;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[8].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 10 -
	void level_p10 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 10 ) == 0)	return;

		// Practice 10 maps to level 80, following 70 + N.
		current_Level = 80;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[9].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 11 -
	void level_p11 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 11 ) == 0)	return;
		
		current_Level = 81;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[10].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 12 -
	void level_p12 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 12 ) == 0)	return;
		
		current_Level = 82;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[11].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 13 -
	void level_p13 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 13 ) == 0)	return;

		current_Level = 83;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[12].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 14 -
	void level_p14 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 14 ) == 0)	return;

		current_Level = 84;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[13].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 15 -
	void level_p15 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 15 ) == 0)	return;
		
		current_Level = 85;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[14].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 16 -
	void level_p16 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 16 ) == 0)	return;
		
		current_Level = 86;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[15].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 17 -
	void level_p17 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 17 ) == 0)	return;

		current_Level = 87;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[16].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 18 -
	void level_p18 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 18 ) == 0)	return;

		current_Level = 88;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[17].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 19 -
	void level_p19 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 19 ) == 0)	return;

		current_Level = 89;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[18].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		// - 20 -
	void level_p20 () 
	{
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		if (PreviewLabs.PlayerPrefs.GetInt("practice_State_"+ 20 ) == 0)	return;

		// The last practice id is 90, between survival's 70 and EX mode's 91.
		current_Level = 90;
		
		// - lv-2 -
		PunchScale.Do(pracBtns[19].gameObject, new Vector3(0.1f,0.1f,0.1f), 0.5f, 0, null, null);
		StartCoroutine(waitForSecond_goToLevel(0.5f));
	}
		

		
	/// <summary>
	/// The loading screen starts first, but its scene load waits 0.5 s, so current_Level is saved
	/// within this same call, well before "Game" loads.
	/// </summary>
	void gotoLevel(){
		// -- sub Page --
		LoadingToGame();
		PreviewLabs.PlayerPrefs.SetInt("current_Level", current_Level);
		
		audio.mute = true;
		Time.timeScale = 1.0f;
	}
	
	void RandomLoadingPic () 
	{
		// Random.Range with int arguments excludes the upper bound, so this gives 0 to 5. The loop
		// rerolls until the result differs from the saved value; for example, a last picture of 3
		// and a roll of 3 means rolling again. The same picture is therefore never shown twice in
		// a row.
		tmpLoadingNum = Random.Range(0,6);
		
		while (tmpLoadingNum == PreviewLabs.PlayerPrefs.GetInt("LoadingPic"))
		{
			tmpLoadingNum = Random.Range(0,6);
		}
		
		PreviewLabs.PlayerPrefs.SetInt("LoadingPic",tmpLoadingNum);
	}
	
	void LoadingToMenu () 
	{
		audio.mute = true;	// bgm off
		
		RandomLoadingPic();
		
		// The picture is chosen through the toggle state, then the panel moves on screen to y =
		// -1.67.
		Loading_panel[1].GetComponent<UIStateToggleBtn>().SetToggleState(tmpLoadingNum);
		Loading_panel[0].gameObject.transform.localPosition = new Vector3(-21.9f,-1.67f,0.8f);
		
		StartCoroutine(changeToMenu());
	}
	
		// - wait to Menu -
	public IEnumerator changeToMenu() 
	{
		// The short wait lets the loading panel render before LoadLevel runs.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
	}
	
	
		// - wait to sroreCheck -
	void LoadingPage_IAP () 
	{
		// Shows the same loading screen as the scene changes, but only to cover the first store
		// check; nothing else is loaded.
		audio.mute = true;	// bgm off
		
		RandomLoadingPic();
		
		Loading_panel[1].GetComponent<UIStateToggleBtn>().SetToggleState(tmpLoadingNum);
		Loading_panel[0].gameObject.transform.localPosition = new Vector3(-21.9f,-1.67f,0.8f);
		
		StartCoroutine(waitToLoadIAP());
	}
	public IEnumerator waitToLoadIAP() 
	{
		// The store is checked 1 s after purchases were set up. After 2.5 s more, the panel is
		// moved down to y = -8 and the music starts, 3.5 s in total.
		yield return new WaitForSeconds(1);
		checkStore();	// Check store in this page only
		yield return new WaitForSeconds(2.5f);

		//move laoding panel down
		Loading_panel[0].gameObject.transform.localPosition = new Vector3(-21.9f,-8f,0.8f);
		
		audio.mute = false;
		audio.clip = Stage_Select;
		audio.volume = 1;
		audio.Play ();
	}
	
	
	void LoadingToGame () 
	{
		audio.mute = true;	// bgm off
		
		RandomLoadingPic();
		
		Loading_panel[1].GetComponent<UIStateToggleBtn>().SetToggleState(tmpLoadingNum);
		Loading_panel[0].gameObject.transform.localPosition = new Vector3(-21.9f,-1.67f,0.8f);
		
		StartCoroutine(changeToGame());
	}
	
	public IEnumerator changeToGame() 
	{
		yield return new WaitForSeconds(0.5f);
		// Same 0.5 s delay as changeToMenu, so the loading picture is visible first.
		Application.LoadLevel("Game");
	}
	
	
	//-- go to Store panel ani --
	void Store_menu_in () 
	{
		// Debounced, unlike the other panel transitions. It slides the main panel out, brings the
		// store in after 0.3 s, and refreshes purchases.
		if (Time.time - ClickTime <= 1 ) return;
		ClickTime = Time.time;
		
		AnimatePosition.Do(stageSelect_main_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, stageSelect_main_panel.transform.localPosition,new Vector3(-45,-1.145f,-0.757f) , EZAnimation.elasticOut,1,0, null, null);
		AnimatePosition.Do(store_panel.gameObject, EZAnimation.ANIM_MODE.FromTo, film_panel.transform.localPosition,new Vector3(-22.12f,-0.432f,0.17f) , EZAnimation.elasticOut,1,0.3f, null, null);
		
		//--- STORE ---
		checkStore();
	}
	
	
	
	
	
	
	//--- STORE ----------------------------------------------------------------------------
	
	void checkStore()
    {
		// Load is called here and the state is read in the coroutine, which is always at least a
		// frame later.
		AndroidPurchases.Load();
		
		StartCoroutine(checkState());
	}
	
	IEnumerator checkState() 
    {
		// A zero wait still suspends until a later frame, so the purchase queries run after Load.
		yield return new WaitForSeconds(0);
		
		// For each product: if purchased, the item and its buy button are hidden, the purchased
		// marker is shown and the flag is saved as 1; otherwise the reverse, with 0.
		if( AndroidPurchases.HasPurchased("store8294landmine") ) 
        { 
			storeItem[1].active = false;
			storeItem_btn[1].active = false;
			storeItem_purchased[1].active = true;
			PreviewLabs.PlayerPrefs.SetInt("LnoM", 1);
			
        } 
        else 
        {
			storeItem[1].active = true;
			storeItem_btn[1].active = true;
			storeItem_purchased[1].active = false;
			PreviewLabs.PlayerPrefs.SetInt("LnoM", 0);
        }
		
		if( AndroidPurchases.HasPurchased("store4401machinegun") ) 
        { 
			storeItem[2].active = false;
			storeItem_btn[2].active = false;
			storeItem_purchased[2].active = true;
			PreviewLabs.PlayerPrefs.SetInt("GnoN", 1);
        } 
        else 
        {
			storeItem[2].active = true;
			storeItem_btn[2].active = true;
			storeItem_purchased[2].active = false;
			PreviewLabs.PlayerPrefs.SetInt("GnoN", 0);
        }
		
		if( AndroidPurchases.HasPurchased("store1033noad") ) 
        { 
			storeItem[0].active = false;
			storeItem_btn[0].active = false;
			storeItem_purchased[0].active = true;
			// Start reads "anod" to decide whether to hide ads, so the value saved here takes
			// effect on later visits.
			PreviewLabs.PlayerPrefs.SetInt("anod", 1);
        } 
        else 
        {
			storeItem[0].active = true;
			storeItem_btn[0].active = true;
			storeItem_purchased[0].active = false;
			PreviewLabs.PlayerPrefs.SetInt("anod", 0);
        }
		
		// A single flush after all three flags are set.
		PreviewLabs.PlayerPrefs.Flush();	// write all save data
	}
	
	public void Buy_Ad()
	{
		// Starts the purchase, then returns to the main page, and that also reruns checkStore.
		AndroidPurchases.PurchaseItem("store1033noad");
		stageSelect_main_in();
	}
	public void Buy_Mine()	// 蓄力炸彈
	{
		// Same as Buy_Ad, for the "store8294landmine" product.
		AndroidPurchases.PurchaseItem("store8294landmine");
		stageSelect_main_in();
	}
	public void Buy_Gun()
	{
		// Same as Buy_Ad, for the "store4401machinegun" product.
		AndroidPurchases.PurchaseItem("store4401machinegun");
		stageSelect_main_in();
	}

}
