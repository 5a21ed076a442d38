/*
 * Runs the round flow of a level. setLevel resets the scores and picks gift thresholds from the
 * level number. WaveDone advances stage_round between waves, gotoNextWave shows the next wave and
 * raises the gift settings, and FinalWaveDone marks the final wave. nextRound and Continue step
 * tutorial levels 101–103 through scripted rounds. Most work goes through SendMessage by method
 * name, both on this GameObject (spawning, music, killAll) and on referenced objects such as the
 * player, chain_control and WaveScript. Chain, combo and animated score updates are gated to
 * levels 70 and 91. On the "iphone3gs" path, counters are saved to PreviewLabs.PlayerPrefs every
 * fifth round and reloaded on resume.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class Stage : MonoBehaviour {
	public int playtime = 0;						//記錄秒數
	public int eachWaveTime = 0;
	public float starttime;
	public float eachWaveStartTime;
	public float fadeTime = 1.0f;
	
	/// <summary>
	/// Parallel per-enemy-type tables. Index 0 feeds every ResetStage spawn except gifts, index 3
	/// is set for the shield enemy, and index 4 for the gift enemy.
	/// </summary>
	public float[] enemySpeed;
	public float[] enemyNum;
	public int enemies = 0; //目前已經渲染出場的

	public bool gameover;
	bool time_start;
	
	//時間
	public bool go;
	/// <summary>
	/// surego and go are set true by LevelDone, WaveDone and the tutorial round handlers; go is
	/// cleared whenever a wave or tutorial title is being shown.
	/// </summary>
	public bool surego;
	private int minutes = 0;
	private int seconds = 0;
	private string Tmp_minutes;
	private string Tmp_seconds;
	
	public GameObject time_display;
	
	float pos_tmp;

	bool is_ResetStage;					// 再次檢查看看(overwrite playtime)
	bool is_ResetStage2;				// 再次檢查看看(最後一個波次)
	bool is_ResetStage3;				// 再次檢查看看(SpawnFakeFlower)
	bool is_ResetStage4;				// 再次檢查看看(SpawnEnemy_Standing_shield)
	bool is_ResetStage5;				// 再次安靜當個好孩子~
	
	GameObject player;
	
	//comboing
	public GameObject ComboScript;
	bool ComboIng ;
	
	/// <summary>
	/// Defaults to 20 in the constructor.
	/// </summary>
	public int maxEnemyInScene ;
	  
	public int tmpEnemyNum ;
	public bool savetmpEnemyNum;
	
	float combotime ;
	public float comboTime ;
	
	//waveLevel
	public int currentWave;
	public GameObject WaveScript;
	public GameObject LevelTitleScript;
	bool waveDone;
	bool waveIng;
	bool finalwaveIng;
	public bool finalwaveDone;
	bool finalwaveAtt ;
	
	public GameObject[] ScorePanel;
	
	//fades
	public GameObject ui_control;
	
	//rock/combo panel USE
	bool once = false;
	Vector3 tmpDeadPos;

	GameObject item_Box ;
	
	//ui use (set in uicontrol)
	static public int current_Level;
	
	//all_score panel
	public GameObject ui_levelcontrol;
	
	private PreviewLabs.PlayerPrefs myPlayerPrefs;
	
	private string CurrentRockSize;
	/// <summary>
	/// Static, so the shot count is shared by every Stage instance. setCurrentRockSize adds one per
	/// shot, and setLevel, Continue and nextRound set it back to 0.
	/// </summary>
	static public int shotNum ;
	public int hitNum ;
	public int chains ;
	public int maxChains ;
	public int combos ;
	public int maxCombos ;
	public int currentScore ;
	public int lastChainsScore ;
	public int lastCombosScore ;
	public int totalCombosScore ;
	
	public GameObject[] winPanel_btns; //放分數板吼
	
	public int stage_round ;
	
	//導演演的
	public GameObject hand_line ;
	/// <summary>
	/// nextRound uses elements 0 and 1, so the array needs at least two entries.
	/// </summary>
	public GameObject[] hand2_line ;
	
	public int hit_Leader ;
	
	//GiftEffect
	private string GiftType ;
	
	private float oneShotTime ;
	private bool oneShotTime_flag ;

	/// <summary>
	/// Unity replaces these defaults with serialized Inspector values for the public fields when
	/// the component is loaded.
	/// </summary>
	public Stage() {
		maxEnemyInScene = 20;
		comboTime = 0.8f;
	}
	
	//Spawn_num 用來導演說話的
	public int Spawn_num = 0;
	
	public GameObject chain_control;
	
	GameObject deadTarget ;
	public GameObject currentScore_obj ;
	public int tuto_chat = 0;
	
	public GameObject soundFX ;
	public GameObject[] waveIcon ;
	public GameObject[] tmpwaveIcon ;
	/// <summary>
	/// Index in tmpwaveIcon of the icon that FinalWaveDone switches to the final-wave state.
	/// </summary>
	public int totalWaveNum ;

	/// <summary>
	/// Only element 0 is read, by ResetStage, as the spawn position it sends with setEnemySpawnPos.
	/// </summary>
	public int[] setEnemyPos;
	public GameObject smallFlack ;
	
	public bool gameStageOff ;
	
	public GameObject pause_btn;
	
	bool tuto3once;
	
	public bool canSpawn ;
	
	
	static public int EnemyInScene ; //小兵&boss數量
	public bool isBreak ;
	
	/// <summary>
	/// The player is looked up before newStart because newStart sends "init" to it. item_Box is
	/// created first so newStart's clearNotpickingItem call replaces it with a fresh box.
	/// </summary>
	public void Start() {
		player = GameObject.FindWithTag("Player");
		
		item_Box = new GameObject("Item_Box");
		item_Box.tag = "item_box";
		item_Box.AddComponent("giftControl");
		
		newStart();
		
		#region memory delete test
      // Allocates 1024 separate 1024-byte arrays, about 1 MiB in total, then drops the only
      // reference so they become garbage-collectable.
      object[] personalBytes = new object[1024];
			
      for (int i = 0; i < 1024; i++)
      {
        personalBytes[i] = new byte[1024];   // keyword new will allocate memory
      }
	 
		personalBytes = null;
 		#endregion
	}
	
	/// <summary>
	/// Resets per-run flags, closes the chain display, replaces the item box and reinitializes the
	/// player. It then sets currentWave back to 1 and sends killAll to this GameObject.
	/// </summary>
	public void newStart() {
		time_start = false;
		once = false;
		gameover = false;
		canSpawn = true;
		enemies = 0;
		chain_control.SendMessage("close");
		if (item_Box) clearNotpickingItem();
		player.SendMessage("init");
		currentWave = 1;
		SendMessage("killAll");
	}
	
	public string iOStype;
	public void setiOStype(string tmp) {
		iOStype = tmp;
	}
	
	public string[] EnemyListName;
	
	/// <summary>
	/// Writes four fixed slots, so EnemyListName must already hold at least four entries; a shorter
	/// array throws IndexOutOfRangeException.
	/// </summary>
	public void setEnemyListName(string n0, string n1, string n2, string n3) {
		EnemyListName[0] = n0 ;
		EnemyListName[1] = n1 ;
		EnemyListName[2] = n2 ;
		EnemyListName[3] = n3 ;
	}
	
	public int EnemyListNum_waveTotal;
	
	/// <summary>
	/// Only the sum is kept. For example, counts 3, 2, 0, 1 store 6.
	/// </summary>
	public void setEnemyListNum(int num0, int num1, int num2, int num3) {
		EnemyListNum_waveTotal = num0+ num1+num2+ num3 ;
	}
	
	
	public string[] EnemyListName_Final;
	
	public void setEnemyListName_Final(string n0, string n1, string n2, string n3) {
		EnemyListName_Final[0] = n0 ;
		EnemyListName_Final[1] = n1 ;
		EnemyListName_Final[2] = n2 ;
		EnemyListName_Final[3] = n3 ;
	}
	
	public int EnemyListNum_finalwaveTotal;
	
	public void setEnemyListNum_Final(int num0, int num1, int num2, int num3) {
		// The final-wave total adds on top of the normal wave total, so setEnemyListNum must run
		// first. For example, 6 plus 2, 1, 0, 0 gives 9.
		EnemyListNum_finalwaveTotal = EnemyListNum_waveTotal + num0 + num1 + num2 + num3 ;
	}

	public void setGameStageOff (bool tmp) {
		gameStageOff = tmp ;
	}
	
	/// <summary>
	/// With true, waits 0.5 s, shows tutorial chat 5 and clears surego. With false, it only hides
	/// hand_line.
	/// </summary>
	public IEnumerator showHand01(bool tmp) {
		
		if (tmp == true) {
			yield return new WaitForSeconds(0.5f);
			
			tuto_chat = 5;
			ui_levelcontrol.SendMessage("FadeOut");
			ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
			surego = false;
		} else {
			hand_line.SetActiveRecursively(false);
		}
	}
	
	
	public void showChat07 ( ) {
		 // tuto3once is never cleared in this class, so nextRound is started from here at most
		 // once per component lifetime.
		 if (!tuto3once) {
		 	tuto3once = true;
		 	StartCoroutine (nextRound());
		}
	}

	
	
	
	public int bonusEnemyNum ;
	public int bonusEnemyNumSet ;
	public float bonusPercent;
	/// <summary>
	/// "random" is set by EnemyDown when a gift roll succeeds; "mine" is set in round 2 of level
	/// 103.
	/// </summary>
	public string checkGiftType () {
		return GiftType ;
	}
	
	public void hitLeader () {
		hit_Leader += 1;
	}
	
	public void addHitNum (int tmp) {
		hitNum += tmp ;
	}
	
	public void setChains (int num) {
		if ( current_Level == 70 || current_Level == 91) {
			// A hit adds 2 × chains on top of the previous chain score. Starting from 0, chains 1
			// gives 2, chains 2 gives 2+4=6, and chains 3 gives 6+6=12; each value is also added
			// to the score.
			if (num == 1) {
				chains += 1 ;
				int tmp = lastChainsScore + 2 * chains;
				lastChainsScore = tmp;
				StartCoroutine (addScore(tmp));
				
				chain_control.SendMessage("setChain",new Vector2(chains,tmp));
				
				if (chains > maxChains) maxChains = chains;
			} else {
				// Any other num breaks the chain, except after a shot whose last reported size was
				// "gun".
				if (CurrentRockSize != "gun") {
					chains = 0 ;
					lastChainsScore = 0;
					chain_control.SendMessage("setChain",new Vector2(chains,lastChainsScore));
				}
			}
			
		}
	}
	
	public void setCurrentRockSize (string Size) {
		CurrentRockSize = Size ;
		// Every call counts one shot, whatever the size.
		shotNum += 1;
	}
	
	/// <summary>
	/// currentScore is updated at once, and the display then counts up from the old value. The gap
	/// is 1 for additions under 10, otherwise tmpscore/5, so about five frames. For example, 100
	/// plus 25 uses gap 5 and shows 100, 105 … 125. isBreak is cleared here; gotoNextWave and
	/// FinalWaveDone set it to cut the count short.
	/// </summary>
	public IEnumerator addScore (int tmpscore) {
		if ( current_Level == 70 || current_Level == 91) {
			int countTmpScore = currentScore ;
			
			currentScore += tmpscore;
			isBreak = false;
			
			int gap;
			if (tmpscore < 10) {
				gap = 1;
			} else {
				gap = tmpscore / 5;
			}
			
			for (int tmp_scores =countTmpScore ; tmp_scores <= currentScore ;tmp_scores += gap) {
				if (!isBreak) {
					currentScore_obj.SendMessage("ProcessString", string.Empty + tmp_scores,SendMessageOptions.DontRequireReceiver);
					currentScore_obj.SendMessage("UpdateMesh",SendMessageOptions.DontRequireReceiver);
				} else { 
					break;
				}
				// One step per frame.
				yield return null;
			}
			
			// Shows the exact total even when the gap skips it or the loop was broken. For
			// example, 100 plus 13 uses gap 2 and counts to 112, and this line shows 113.
			currentScore_obj.SendMessage("ProcessString", string.Empty + currentScore,SendMessageOptions.DontRequireReceiver);
			currentScore_obj.SendMessage("UpdateMesh",SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	public void setCombos (GameObject targetEnemy) {
		if ( current_Level == 70 || current_Level == 91) {
			tmpDeadPos = targetEnemy.transform.position ;
			combotime = Time.time;
	
			if ( (Time.time - combotime) < comboTime) {
				combos += 1 ;
				
				// Each combo adds 15 × combos × chains to the previous combo score. With chains 2,
				// combo 1 gives 30 and combo 2 gives 30+60=90, so totalCombosScore becomes 120.
				// With chains 0 it adds nothing.
				int tmp = lastCombosScore + 15 * combos * chains;
				lastCombosScore = tmp;
				totalCombosScore += tmp;
				
				// The combo panel is only shown from the second combo on.
				if (combos >= 2) {
					ComboScript.SendMessage("setCombo",new Vector2(combos,tmp));
					ComboScript.SendMessage("AddCombo",tmpDeadPos);
				}
				ComboIng = true;
			}
		}
	}
	
	/// <summary>
	/// Counts the kill, extends the chain on levels 70 and 91, and every bonusEnemyNumSet kills
	/// rolls for a gift enemy.
	/// </summary>
	public void EnemyDown (GameObject targetEnemy) {
		enemies += 1 ;
		bonusEnemyNum += 1;
		deadTarget = targetEnemy;
		
		if ( current_Level == 70 || current_Level == 91) {
			setChains (1);
		}
		

		
		if (bonusEnemyNum >= bonusEnemyNumSet) {
			// Random.Range(1f,11f) spans 1 to 11, so bonusPercent p succeeds about (p−1)/10 of the
			// time: 3 gives about 20% and 6 about 50%. The roll is skipped while is_ResetStage5 is
			// set. The counter resets either way, so the next roll needs another full set of
			// kills.
			if (Random.Range(1f,11f) <= bonusPercent && !is_ResetStage5) {
				enemySpeed[4] = 0.4f;
				enemyNum[4] = 1;
				GiftType = "random";
				StartCoroutine(ResetStage5 ("SpawnEnemy_Gift"));	
				bonusEnemyNum = 0;
			} else {	
				bonusEnemyNum = 0;
			}
		} 
	}
	
	
	
	
	public void setStageRound (int round) {
		stage_round = round;
	}
	
	public void saveStageRound () {
		// Saves the round number on its own, before any full save, on the "iphone3gs" path of
		// gotoNextWave.
		PreviewLabs.PlayerPrefs.SetInt("StageRound",stage_round);
	}
	
	/// <summary>
	/// Waits 1 s, stores the score counters under their field names and asks for HP and weapon
	/// counts to be saved. After one more frame it sends GameToGame, so the saves go out before the
	/// transition.
	/// </summary>
	public IEnumerator saveAllScores () {
		yield return new WaitForSeconds(1);
		PreviewLabs.PlayerPrefs.SetInt("enemies",enemies);
		PreviewLabs.PlayerPrefs.SetInt("bonusEnemyNum",bonusEnemyNum);
		PreviewLabs.PlayerPrefs.SetInt("chains",chains);
		PreviewLabs.PlayerPrefs.SetInt("maxChains",maxChains);
		PreviewLabs.PlayerPrefs.SetInt("lastChainsScore",lastChainsScore);
		PreviewLabs.PlayerPrefs.SetInt("combos",combos);
		PreviewLabs.PlayerPrefs.SetInt("maxCombos",maxCombos);
		PreviewLabs.PlayerPrefs.SetInt("currentScore",currentScore);
		
		SendMessage("savePlayerHp");
		
		player.SendMessage("saveWpNums");
		yield return null;
		ui_levelcontrol.SendMessage("GameToGame");
	}
	
	public void loadAllScores () {
		// Reads back the same keys saveAllScores writes, then refreshes the score text, the chain
		// display and the player's weapon counts.
		enemies = PreviewLabs.PlayerPrefs.GetInt("enemies");
		bonusEnemyNum = PreviewLabs.PlayerPrefs.GetInt("bonusEnemyNum");
		chains = PreviewLabs.PlayerPrefs.GetInt("chains");
		maxChains = PreviewLabs.PlayerPrefs.GetInt("maxChains");
		lastChainsScore = PreviewLabs.PlayerPrefs.GetInt("lastChainsScore");
		combos = PreviewLabs.PlayerPrefs.GetInt("combos");
		maxCombos = PreviewLabs.PlayerPrefs.GetInt("maxCombos");
		currentScore = PreviewLabs.PlayerPrefs.GetInt("currentScore");
		
		currentScore_obj.SendMessage("ProcessString", string.Empty + currentScore,SendMessageOptions.DontRequireReceiver);
		currentScore_obj.SendMessage("UpdateMesh",SendMessageOptions.DontRequireReceiver);
		
		chain_control.SendMessage("setChain_load",new Vector2(chains,lastChainsScore));
		player.SendMessage("loadWpNums");
	}
	
	/// <summary>
	/// shotNum, hitNum, hit_Leader and the combo score totals are left alone here; setLevel clears
	/// the first three itself.
	/// </summary>
	public void setAllScoresZero () {
		enemies = 0;
		bonusEnemyNum = 0;
		chains = 0;
		maxChains = 0;
		lastChainsScore = 0;
		combos = 0;
		maxCombos = 0;
		currentScore = 0;
	}
	
	/// <summary>
	/// After a 1.6 s delay, resets counters and starts a fresh run, then branches on the level
	/// number. Above 100 is a tutorial with the score hidden. 70 and 91 resume at stage_round.
	/// 71–90 map to a fixed round. Other numbers only reset. The pause button appears 2 s later.
	/// </summary>
	public IEnumerator setLevel(int num) {
		yield return new WaitForSeconds(1.6f);
		
		Spawn_num = 0;
		
		current_Level = num;
		
		//进level就→score归零
		setAllScoresZero();
		
		shotNum = 0;
		hitNum = 0 ;
		hit_Leader = 0;
		
		oneShotTime_flag = false;
		newStart();
		
		gameStageOff = false;
			
		currentScore_obj.active = true;
		
		chain_control.SendMessage("open");
		
		if (num > 100) {
			SendMessage("SpawnFlower",5);
			go = false;
			LevelTitleScript.SendMessage("ShowTutorial",current_Level);
			
			currentScore_obj.active = false ;
				
		}else if (num == 70 || num == 91) {
			go = false;
			if (num == 91) {
				// Level 91 sets the counter to 19 with a threshold of 20, so the very first kill
				// already triggers a gift roll.
				bonusEnemyNumSet = 20;
				bonusPercent = 6;
				bonusEnemyNum = 19;
			} else {
				// For level 70 the gift threshold and chance rise with the resumed round, at rounds
				// 5, 10 and 20 as gotoNextWave raises them. Round 0 matches no branch and keeps the
				// previous values.
				if (stage_round > 0 && stage_round < 5) {
					bonusEnemyNumSet = 10 ;
					bonusPercent = 3 ;
				} else if (stage_round > 4 && stage_round < 10) {
					bonusEnemyNumSet = 12 ;
					bonusPercent = 4 ;
				} else if (stage_round > 9 && stage_round < 20) {
					bonusEnemyNumSet = 15 ;
					bonusPercent = 5 ;
				} else if (stage_round > 19 ) {
					bonusEnemyNumSet = 20 ;
					bonusPercent = 5.5f ;
				}
			}
			
			
			if (iOStype != "iphone3gs") {
				SendMessage("SpawnFlower",5);
				
			} else {
				// On "iphone3gs", a resume at a multiple of five (the rounds where gotoNextWave
				// saved everything) reloads the saved scores and HP. For example, round 10
				// reloads, while round 7 starts with 5 flowers.
				if (stage_round > 0 && (stage_round%5) == 0) {
					loadAllScores();
					SendMessage("SpawnFlower",PreviewLabs.PlayerPrefs.GetInt("PlayerHp"));
				} else {
					SendMessage("SpawnFlower",5);
				}
			}
			
			// stage_round is zero-based, so the wave shown is one higher.
			WaveScript.SendMessage("ShowWave",stage_round+1);
		} else if (num > 70 && num <= 90) {
			
			// For example, level 78 gives round 7, threshold 12 at 4, and shows wave 8. Level 90
			// gives round 19, which falls into the last branch.
			stage_round = num - 71;
			
			if (stage_round >= 0 && stage_round <= 4 ) {
				bonusEnemyNumSet = 10 ;
				bonusPercent = 3 ;
			} else if (stage_round >= 5 && stage_round <= 9 ) {
				bonusEnemyNumSet = 12 ;
				bonusPercent = 4 ;
			} else {
				bonusEnemyNumSet = 15 ;
				bonusPercent = 5 ;
			}
			
			SendMessage("SpawnFlower",5);
			go = false;
			WaveScript.SendMessage("ShowWave",stage_round+1);
						
			currentScore_obj.active = false ;
			chain_control.SendMessage("close");
			
		}
		
		yield return new WaitForSeconds(2);
		pause_btn.active = true;
	}
	
	public void LevelDone (bool levelflag) { //first_level
		// Ignored when no MainCamera_Prefab object exists or the stage is switched off.
		if ( !GameObject.Find("MainCamera_Prefab") || gameStageOff) return;
			
		if (current_Level > 100) {
			// Tutorial levels 101, 102 and 103 all finish the same way: round 1, chat 0 and
			// tutorial music, ready for nextRound to move to round 2.
			if (current_Level == 101) {
				// 101 Done !!
				stage_round = 1 ;
				tuto_chat = 0;
				ui_levelcontrol.SendMessage("FadeOut");
				ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
			
				surego = true;
			} else if (current_Level == 102) {
				// 102 Done !!
				stage_round = 1 ;
				tuto_chat = 0;
				ui_levelcontrol.SendMessage("FadeOut");
				ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
			
				surego = true;
			} else if (current_Level == 103) {
				// 103 Done !!
				stage_round = 1 ;
				tuto_chat = 0;
				ui_levelcontrol.SendMessage("FadeOut");
				ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
			
				surego = true;
			}
			
			go = true;
			surego = true;
			SendMessage("play_music","Tutorial_Playing");
		} else {
			go = false;
			// Other levels restart at round 0 and show wave 1.
			stage_round = 0 ;
			WaveScript.SendMessage("ShowWave",stage_round+1);
		}
	}
	
	public void start_wave () { //go time
		if ( !GameObject.Find("MainCamera_Prefab") || gameStageOff ) return;

		// SpawnFlower is sent without an argument here, unlike the setLevel calls that pass 5.
		SendMessage("SpawnFlower");
		go = false;
		stage_round = 0 ;
		WaveScript.SendMessage("ShowWave",currentWave);
	}
	
	/// <summary>
	/// Retries the current tutorial step without advancing stage_round. Level 101 round 3 steps
	/// back to 2, and round 4 respawns. Level 102 rounds 2–4 rerun the same spawn mode nextRound
	/// used for that round, reusing the enemyNum[0] it set.
	/// </summary>
	public IEnumerator Continue () {
		if (current_Level == 101) {
		   if ( stage_round == 3 ) {
				
				stage_round = 2 ;
				surego = true;
			} else if (stage_round == 4 ) {
				SendMessage("killAll");
				enemies = 0;
				hitNum = 0 ;
				hit_Leader = 0 ;
				
				SendMessage("SpawnFlower", 5);
				StartCoroutine(ResetStage("SpawnEnemy_Follow_tutorial"));
				
				surego = true;
				yield return new WaitForSeconds(2.3f);
				player.SendMessage("setallowFire",true);
			}
		}  else if (current_Level == 102) {
		   if ( stage_round == 2 ) {
				go = false;
				oneShotTime_flag = false;
				SendMessage("killAll");
				enemies = 0;
				shotNum = 0 ;
				hitNum = 0 ;
				
				StartCoroutine(ResetStage("SpawnEnemy_Standing2"));
				
				surego = true;
			}else if ( stage_round == 3 ) {
				go = false;
				oneShotTime_flag = false;
				SendMessage("killAll");
				enemies = 0;
				shotNum = 0 ;
				hitNum = 0 ;
				
				StartCoroutine(ResetStage("SpawnEnemy_Standing"));
				
				surego = true;
			} else if (stage_round == 4 ) {
				go = false;
				oneShotTime_flag = false;
				SendMessage("killAll");
				enemies = 0;
				shotNum = 0 ;
				hitNum = 0 ;
				
				StartCoroutine(ResetStage("SpawnEnemy_Standing3"));
				
				surego = true;
			}
			
			// Level 102 always re-enables firing after 1 s, even when no round matched.
			yield return new WaitForSeconds(1);
			player.SendMessage("setallowFire",true);
		}
	}
	
	//Ready to Level
	public IEnumerator nextRound() {
		
		//這裡其實都做Level0~3的事情
		enemies = 0 ;
		shotNum = 0 ;
		hitNum = 0 ;
		hit_Leader = 0 ;
		
		oneShotTime_flag = false;
		
		stage_round += 1;
		go = true;
		
		currentScore = 0;
		
		if (current_Level == 101) {
			if ( stage_round == 2 ) {
				Destroy( hand_line.GetComponent("HowToAni_1_tuto3") );
				
				// Destroy takes effect at the end of the frame, so the short wait lets the old
				// component go before the other one is added.
				yield return new WaitForSeconds(0.1f);
				
				// The check avoids adding a second copy when the component is already present.
				if (!hand_line.GetComponent("HowToAni_1")) hand_line.AddComponent("HowToAni_1");
				
				hand_line.SetActiveRecursively(true);
				hand_line.SendMessage("restart");
				hand_line.transform.localPosition = new Vector3(-6.95f,1.42f,-1);
				hand_line.transform.localEulerAngles = new Vector3(hand_line.transform.localEulerAngles.x,hand_line.transform.localEulerAngles.y,0);
				
				enemyNum[0] = 1 ;
				enemySpeed[0] = 0.2f ;
				StartCoroutine(ResetStage ("SpawnEnemy_Standing"));		
				
				surego = true;
				
			} else if (stage_round == 3 ) {
				surego = true;
			}  else if (stage_round == 4 ) {
				enemyNum[0] = 3;
				enemySpeed[0] = 0.2f;
				StartCoroutine(ResetStage ("SpawnEnemy_Follow_tutorial"));
				surego = true;
			
				yield return new WaitForSeconds(2.3f);
				player.SendMessage("setallowFire",true);
			} else if (stage_round == 5) {
				surego = true;
				enemies = 0 ;
				
				yield return new WaitForSeconds(0.5f);
				player.SendMessage("setallowFire",true);
			}
		} else if (current_Level == 102) {
			if ( stage_round == 2 ) {
				hand2_line[0].SetActiveRecursively(true);
				hand2_line[0].SendMessage("setWaitTime",3.5f);
				hand2_line[0].SendMessage("restart");
				
				hand2_line[0].transform.localPosition = new Vector3(-6.23f,0.77f,-0.78f);
				Vector3 handAngles = hand2_line[0].transform.localEulerAngles;
				handAngles.y = -20;
				handAngles.z = 290;
				hand2_line[0].transform.localEulerAngles = handAngles;
				
				hand2_line[1].active = false;
				
				enemyNum[0] = 1 ;
				enemySpeed[0] = 0.2f ;
				StartCoroutine(ResetStage("SpawnEnemy_Standing2"));		
				
				surego = true;
			} else if (stage_round == 3) {
				
				hand2_line[0].transform.localPosition = new Vector3(-7.16f,0.77f,-0.38f);
				hand2_line[0].transform.localEulerAngles = new Vector3(62,-20,0);
				
				hand2_line[1].active = true;
				
				hand2_line[1].SendMessage("restart");
				
				enemyNum[0] = 2 ;
				enemySpeed[0] = 0.2f ;
				StartCoroutine(ResetStage("SpawnEnemy_Standing"));		
				
				surego = true;
			} else if (stage_round == 4 ) {
				hand2_line[0].SetActiveRecursively(false);
				hand2_line[1].active = false;
				
				enemyNum[0] = 6 ;
				enemySpeed[0] = 0.2f ;
				StartCoroutine(ResetStage("SpawnEnemy_Standing3"));		
				
				surego = true;
			} else if (stage_round == 5) {
				// The shield enemy uses slot 3 with speed 0 and goes through ResetStage4 instead
				// of ResetStage.
				enemySpeed[3] = 0 ;
				enemyNum[3] = 1;
				StartCoroutine(ResetStage4("SpawnEnemy_Standing_shield"));
				surego = true;
			}
		} else if (current_Level == 103) {

		    if ( stage_round == 2 ) {
				enemyNum[0] = 1 ;
				enemySpeed[0] = 0.2f ;
				GiftType = "mine";
				surego = true;
			} else if (stage_round == 3) { 
				surego = true;
			}  else if (stage_round == 4) {
				Destroy( hand_line.GetComponent("HowToAni_1") );
				
				yield return new WaitForSeconds(0.1f);
				
				if (!hand_line.GetComponent("HowToAni_1_tuto3")) hand_line.AddComponent("HowToAni_1_tuto3");
				
				hand_line.SetActiveRecursively(true);
				hand_line.SendMessage("restart");
				hand_line.transform.localPosition = new Vector3(-6.37f,1.38f,-1.71f);
				hand_line.transform.localEulerAngles = new Vector3(hand_line.transform.localEulerAngles.x,hand_line.transform.localEulerAngles.y,-90);
				
				player.SendMessage("setallowFire",true);
				
				surego = true;
			} else if (stage_round == 5) {
				
				enemyNum[0] = 3 ;
				enemySpeed[0] = 0.2f ;
				hand_line.SetActiveRecursively(false);
				StartCoroutine(ResetStage ("SpawnEnemy_Team2"));
				player.SendMessage("setallowFire",true);
				surego = true;			
			} else if (stage_round == 6) {
				surego = true;
				player.SendMessage("setallowFire",true);
			} else if (stage_round == 7) {
				enemySpeed[0] = 0.3f ;
				enemyNum[0] = 5 ;
				StartCoroutine(ResetStage ("SpawnEnemy_Single"));		
				player.SendMessage("setallowFire",true);
				
				surego = true;
			}
		}
	}
	
	/// <summary>
	/// Destroying the box also destroys any items parented under it. A new empty box with the same
	/// name, tag and giftControl replaces it, and a MinesBox object is removed if present.
	/// </summary>
	public void clearNotpickingItem () {
		Destroy(item_Box);
		item_Box = new GameObject("Item_Box");
		item_Box.tag = "item_box";
		item_Box.AddComponent("giftControl");
		
		if (GameObject.Find("MinesBox") ) {
			GameObject minesBox = GameObject.Find("MinesBox") ;
			Destroy (minesBox);
		}
	}
	
	public void Audio_FadeOut () {
		StartCoroutine(FadeAudio(fadeTime,Fade.Out));
	}
		
	//Fade in and out custom routine
	public IEnumerator FadeAudio(float timer,Fade fadeType ) {
		float start = fadeType == Fade.In ? 0.0f : 1.0f;
		float end = fadeType == Fade.In ? 1.0f : 0.0f;
		float i = 0.0f;
		float step = 1.0f/timer;
		
		while (i <= 1.0f) {
			i += step * Time.deltaTime;
			audio.volume = Mathf.Lerp(start,end,i);
			yield return null;
		}
	}
	
	public IEnumerator WaveDone ( bool waveflag) {
		// The same guard as LevelDone, ending the coroutine without changes.
		if ( !GameObject.Find("MainCamera_Prefab") || gameStageOff) yield break;
		
		Resources.UnloadUnusedAssets();
				
		// Below level 70 the icon at stage_round is turned off and the next one on, so tmpwaveIcon
		// must have more than stage_round+1 entries.
		if (current_Level < 70 ) {
			if (tmpwaveIcon[stage_round]) {
				tmpwaveIcon[stage_round].SendMessage("SetToggleState","wave_off");
			}
			if (tmpwaveIcon[stage_round+1]) {
				tmpwaveIcon[stage_round+1].SendMessage("SetToggleState","wave_on");
			}
		} else if (current_Level == 70 ) {
			// Level 70 only generates random waves for upcoming waves 1–5 and 21 onward; waves
			// 6–20 send nothing here.
			if ((stage_round+1) >= 1 && (stage_round+1) <= 5) {
				SendMessage("RandomWave",stage_round+1);
				SendMessage("RandomWave_Final",stage_round+1);
			} else if ((stage_round+1) >= 21) {
				SendMessage("RandomWave_w21",stage_round+1);
				SendMessage("RandomWave_Final_w21",stage_round+1);
			}
			
		} else if (current_Level == 91 ) {
			if ((stage_round+1) >= 1) {
				SendMessage("RandomWave_w21",stage_round+1);
				SendMessage("RandomWave_Final_w21",stage_round+1);
			}
		}
		
		
		SendMessage("play_music","bg");
		yield return new WaitForSeconds(0.5f);
		waveDone = waveflag;
		waveIng = false;
		
		go = true;
		surego = true;
		
		// The round advances after the 0.5 s delay. The calls above already use stage_round+1 as
		// the upcoming wave.
		stage_round += 1;
		
		eachWaveStartTime = Time.time;
		// starttime is recorded only when the first wave begins; eachWaveStartTime is recorded
		// every wave.
		if (stage_round == 1) starttime  = Time.time;
		
		finalwaveDone = false;
		finalwaveIng = false;
		
		Spawn_num = 0 ;
		
		
		tmpEnemyNum = 0 ;
		savetmpEnemyNum = false ;
	}
	
	//Next Port~
	public IEnumerator gotoNextWave () {
		// Restores normal time speed, fades the music out and sets isBreak so any running score
		// count-up stops.
		yield return new WaitForSeconds(0.5f);
		Time.timeScale = 1 ;
		StartCoroutine(FadeAudio(fadeTime,Fade.Out));
		
		if (iOStype != "iphone3gs") {
			if (current_Level == 70) {
			
				isBreak = true;
				// On level 70 the scenery changes at rounds 5, 10 and 15, and the gift threshold
				// and chance rise at 5, 10 and 20. These match the ranges setLevel picks when
				// resuming at those rounds.
				if ( stage_round == 5) {
					ui_levelcontrol.SendMessage("setEvening_70");
					
					bonusEnemyNumSet = 12 ;
					bonusPercent = 4 ;
				} else if (stage_round == 10) { 
					ui_levelcontrol.SendMessage("setNight_70");
					
					bonusEnemyNumSet = 15 ;
					bonusPercent = 5 ;
				}else if (stage_round == 15) { 
					ui_levelcontrol.SendMessage("setDarkness");
				}else if (stage_round == 20) {
					bonusEnemyNumSet = 20 ;
					bonusPercent = 5.5f ;
				}
				
				WaveScript.SendMessage("ShowWave",stage_round+1);
				
			} else if (current_Level == 91) {
				isBreak = true;
				
				WaveScript.SendMessage("ShowWave",stage_round+1);
			}
			
			
			
		} else {
			// The "iphone3gs" path has no scenery changes. At every fifth round it saves all
			// scores, and saveAllScores ends with GameToGame instead of showing the wave. For
			// example, round 10 saves, while round 7 shows wave 8.
			saveStageRound();
			if (current_Level == 70) {
				isBreak = true;
				if ( stage_round == 5) {
					bonusEnemyNumSet = 12 ;
					bonusPercent = 4 ;
				} else if (stage_round == 10) { 
					bonusEnemyNumSet = 15 ;
					bonusPercent = 5 ;
				}else if (stage_round == 20) {
					bonusEnemyNumSet = 20 ;
					bonusPercent = 5.5f ;
				}
				
				if ( stage_round > 0 && (stage_round%5) == 0) {
					StartCoroutine (saveAllScores());
				} else {
					WaveScript.SendMessage("ShowWave",stage_round+1);
				}
				
			} else if (current_Level == 91 ) {
				isBreak = true;
				
				if ( stage_round > 0 && (stage_round%5) == 0) {
					
					StartCoroutine (saveAllScores());
				} else {
					WaveScript.SendMessage("ShowWave",stage_round+1);
				}
				
				
			}
		}
	}
	
	
	public IEnumerator FinalWaveDone (bool waveflag) {
		if ( !GameObject.Find("MainCamera_Prefab") || gameStageOff) yield break;
		
		if (current_Level < 70) {
			// The final-wave icon at totalWaveNum is lit only when both icons exist.
			if (tmpwaveIcon[stage_round] && tmpwaveIcon[totalWaveNum]) {
				tmpwaveIcon[stage_round].SendMessage("SetToggleState","wave_off");
				tmpwaveIcon[totalWaveNum].SendMessage("SetToggleState","fw_on");
			}
			
		}
		
		isBreak = true;
		
		SendMessage("play_music","final_wave");
		yield return new WaitForSeconds(0.5f);
		
		// Unlike WaveDone, this does not advance stage_round or set go.
		finalwaveDone = waveflag;
		eachWaveStartTime  = Time.time;
	}
	
	/// <summary>
	/// Spawns after 0.5 s and keeps is_ResetStage set until 1 s after the spawn message, then sets
	/// go. Callers set enemyNum[0] and enemySpeed[0] before starting it. Gift mode ignores them and
	/// always sends count 1 at speed 0.6.
	/// </summary>
	public IEnumerator ResetStage (string enemymode) {
		//檢查時間！！！！
		is_ResetStage = true;
		yield return new WaitForSeconds(0.5f);
		
		Spawn_num += 1;
		
		
		if (enemymode == "SpawnEnemy_Gift") {
			SendMessage (enemymode,new Vector2 (1,0.6f));
		} else {
			SendMessage ("setEnemySpawnPos",setEnemyPos[0]);
			SendMessage (enemymode,new Vector2(enemyNum[0],enemySpeed[0]));
		}
		
		yield return new WaitForSeconds(1);
		is_ResetStage = false;
		go = true;
		
	}
}
