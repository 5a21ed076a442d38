/*
 * Runs Stage's game loop once per physics step. It settles combo streaks and pays their bonus,
 * steps the scripted tutorial levels 101 to 103 by waiting for player actions and sending prompt
 * numbers to the UI, and schedules enemy spawns for the main game (level 70), for level 91 and for
 * levels 71 to 90 from the per-wave clock eachWaveTime. Every spawn goes through one of four
 * slots, ResetStage to ResetStage4, which pair with index 0 to 3 of enemySpeed and enemyNum and
 * with the is_ResetStage flag tested before each start. A wave has a normal phase, then a
 * final-wave banner once the field is empty, then a final-wave phase while finalwaveDone is true,
 * and it ends by starting gotoNextWave or winPanel_in. All of this state lives in shared Stage
 * fields that other Stage methods and SendMessage receivers also change, so every step reads it
 * fresh, and game over is handled once, outside the spawn gate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/*condition on level :
 * 102 : tutorials
 * 70 : normal game play
 */

public partial class Stage : MonoBehaviour 
{


	/// <summary>
	/// Unity runs a FixedUpdate that returns IEnumerator as a coroutine on every physics step. A
	/// yield inside it delays only the rest of that one call, so the next fixed step still starts a
	/// new call.
	/// </summary>
	IEnumerator FixedUpdate (){


		// Nothing below runs until the main camera prefab exists and the loading panel is gone.
		// The comparison with true relies on UnityEngine.Object's implicit bool conversion, which
		// is false for a missing or destroyed object.
		if(GameObject.Find("MainCamera_Prefab") == true && GameObject.Find("loading_panel")==null){

			// A combo streak closes once comboTime seconds have passed since combotime with no new
			// hit. ComboIng keeps this from running again for a streak that is already settled.
			if(Time.time-combotime >= comboTime && ComboIng == true){
				// A single hit is not a combo, so the bonus is paid only from two hits upward.
				if(combos>=2){
				// The bonus is the streak's summed score times the hit count. For example, 3 hits
				// totalling 150 points give 150 * 3 = 450 extra points.
				StartCoroutine(addScore(totalCombosScore*combos));
				// The combo display gets both values in one Vector2: x is the hit count and y is
				// the bonus just awarded.
				ComboScript.SendMessage("setCombo",new Vector2 (combos,totalCombosScore*combos)) ;
				// AddComboScore receives tmpDeadPos, a Stage field set elsewhere. This call sits
				// inside the combos >= 2 block, so a streak of one hit sends nothing at all to
				// ComboScript.
				ComboScript.SendMessage("AddComboScore", tmpDeadPos) ;}
				// maxCombos keeps the longest streak of the session, including single hits.
				if (combos>maxCombos) {maxCombos = combos;}
				// All streak state is cleared before the one-second wait below. A FixedUpdate call
				// that overlaps the wait would otherwise see ComboIng still true and pay the same
				// streak again.
				combos = 0;
				lastCombosScore = 0;
				totalCombosScore = 0;
				ComboIng = false;			
				// isBreak is raised whenever a streak ends, whether or not a bonus was paid.
				isBreak=true;
				// This pauses only the current call. Spawning and tutorial checks resume in later
				// fixed steps while this call waits.
				yield return new WaitForSeconds (1.0f);
			}

			// All three flags must be true. surego is cleared whenever a tutorial prompt is shown,
			// and canSpawn is cleared when the enemy cap is reached, so either one stops the whole
			// spawn and tutorial block until it is set true again.
			if(go == true && surego == true && canSpawn == true){//wait for on touch ready

				// The wave clock must be updated before any eachWaveTime test below reads it.
				updateTime();
				// Level 101 is a scripted tutorial. Each round waits for one player action and
				// then shows the matching prompt number.
				if(current_Level == 101){
				// Rounds other than 2 to 5 fall to default and do nothing, so level 101 reacts
				// only after stage_round has been moved to one of these values. Each prompt clears
				// surego, so the next round's check can only run after surego is set true again.
				switch (stage_round) {

					case 2:
						// Round 2 waits for the first hit.
						if(hitNum==1){
							// tuto_chat keeps the number of the last prompt sent, and it still
							// holds that value on later steps.
							tuto_chat=6;
							// Every prompt is shown the same way: fade out, pass the prompt
							// number, then clear surego so this prompt is not resent every fixed
							// step.
							ui_levelcontrol.SendMessage("FadeOut");
							// The prompt number goes to tutorialsInfo_in as the SendMessage
							// argument. tuto_chat is set first, so the field and the message
							// always carry the same number.
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;}
						break;
					case 3:
						// If an enemy is present but has recovered from its stun animation, the
						// player missed the timing and gets prompt 162.
						if(GameObject.FindWithTag("Enemy")){
							// This takes whichever object FindWithTag returns for the Enemy tag.
							// With several enemies present, only that one's animation decides
							// whether the prompt is shown.
							GameObject Enemy = GameObject.FindWithTag("Enemy");
							// IsPlaying checks the named clip on the legacy Animation component.
							// Only a recovered enemy triggers the prompt; a stunned one does not.
							if(!Enemy.animation.IsPlaying("stun"))
							{
								// Prompt 162 is sent on the first step that finds a recovered
								// enemy, and clearing surego then stops this round's checks.
								tuto_chat=162;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}
						}else if(enemies==1 && oneShotTime_flag==false){
							// This branch is reached when no Enemy-tagged object is left but
							// enemies is 1, which is after the first kill. oneShotTime_flag stays
							// true afterwards, so the kill time is stored only once.
							oneShotTime_flag = true;
							oneShotTime = Time.time;}
						// This waits for the branch above to store oneShotTime, so the one-second
						// window counts from the kill, which keeps a stray tap from skipping the
						// next prompt.
						if(enemies>=1 && oneShotTime_flag && Time.time-oneShotTime>=1.0f){//wait for 1.0f sec to avoid user misclick
							// SetActiveRecursively(false) deactivates hand_line together with all
							// of its children before prompt 9 appears.
							hand_line.SetActiveRecursively(false);
							tuto_chat=9;
							ui_levelcontrol.SendMessage("FadeOut");
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;}
						break;
					case 4:
						// The flower count is read by component name every fixed step this round
						// is active.
						FlowerLifeControl flowerControl4 = (FlowerLifeControl) GetComponent ("FlowerLifeControl");
						// GetComponent with a string name looks only on Stage's own GameObject, so
						// this round needs a FlowerLifeControl on that object.
						int flowerNum4 = flowerControl4.getFlowerNum();
						// Success in round 4 means the leader was hit and the field is clear.
						// oneShotTime_flag keeps the prompt from being sent twice.
						if(hit_Leader==1 && enemies == 0 && oneShotTime_flag==false){
							// Leftover bullets are removed before either prompt, so no shot fired
							// earlier can still score after the prompt appears.
							player.SendMessage("removeBullet");
							// oneShotTime_flag is set before the prompt. If round 4 is entered
							// again after the round 5 step-back, this success branch can only fire
							// if something else clears the flag.
							oneShotTime_flag=true;
							tuto_chat=14;
							ui_levelcontrol.SendMessage("FadeOut");
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;
						}else if((hitNum>=1 && hit_Leader !=1)||(flowerNum4<5)){
							player.SendMessage("removeBullet");
							tuto_chat=165;//if player hit other enemy first,, show this info
							ui_levelcontrol.SendMessage("FadeOut");
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;
						}
						break;
					case 5:
						FlowerLifeControl flowerControl5 = (FlowerLifeControl) GetComponent ("FlowerLifeControl");
						int flowerNum5 = flowerControl5.getFlowerNum();
						// Round 5 is won after exactly three kills with no enemy left.
						// oneShotTime_flag keeps the win panel coroutine to a single start.
						if(enemies == 3 && GameObject.FindWithTag("Enemy")==null && oneShotTime_flag==false){
							oneShotTime_flag = true;
							// winPanel_in is started with "Btn", the same argument that the level
							// 102, level 103 and level 71 to 90 endings pass.
							StartCoroutine(winPanel_in("Btn"));
						}else if(flowerNum5<5){
							player.SendMessage("removeBullet");
							// Prompt 167 is the only round 5 prompt, and it is sent on the same
							// step that stage_round is stepped back.
							tuto_chat=167;//40,3player lose quick life
							// stage_round is stepped back, so the round 4 checks apply again once
							// play resumes.
							stage_round = 4;
							ui_levelcontrol.SendMessage("FadeOut");
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;
						}
						break;
				default:
						break;
						}
				}else if( current_Level == 102){
					// Only the first shot stores oneShotTime, so the delay below counts from that
					// first shot.
					if(shotNum==1 && oneShotTime_flag==false){
						oneShotTime_flag = true;
						oneShotTime = Time.time;}
					// Prompts wait 0.7 s after the first shot and apply only to rounds up to 4.
					// Round 5 falls through to the else branch.
					if(shotNum>0 && Time.time-oneShotTime>=0.7f && stage_round<=4)
					{//wait for 0.7f sec to avoid user misclick
						// Every case below ends by sending a prompt and clearing surego, so once
						// 0.7 s have passed after the first shot, exactly one prompt goes out per
						// visit to rounds 2 to 4.
						switch (stage_round) {
						case 2:
							// Any result other than the expected one (one kill on a big rock)
							// shows prompt 20 instead, so every shot in this round ends in some
							// prompt.
							if(enemies==1 && CurrentRockSize == "big"){
								// Prompt 4 is the success prompt for round 2. Its else branch
								// sends prompt 20 on the same step, so the two can never both be
								// sent.
								tuto_chat=4;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}else{
								//if rock is small
								tuto_chat=20;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}
							break;
						case 3:
							// Round 3 expects two kills on a big rock and one hit. Anything else
							// shows prompt 20.
							if(enemies==2 && CurrentRockSize == "big" && hitNum==1){
								tuto_chat=9;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}else{
								//if rock is small
								tuto_chat=20;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}
							break;
						case 4:
							// Round 4 expects six kills from a single shot on a big rock. Any
							// other result shows prompt 22.
							if(enemies==6 && CurrentRockSize == "big" && shotNum==1){
								// Prompt 24 needs all three conditions at once. For example, 6
								// kills from 2 shots fails shotNum == 1 and shows prompt 22.
								tuto_chat=24;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}else{
								tuto_chat=22;
								ui_levelcontrol.SendMessage("FadeOut");
								ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
								surego = false;}
							break;
						default:
							break;
						}
					}else{
						// This switch runs whenever the 0.7 s test above fails. That happens
						// before the first shot, during the 0.7 s wait, or for any round above 4.
						switch (stage_round) {
						// Round 5 is won on the first kill. This branch runs every step until
						// then, and the win panel coroutine is started again on each step that
						// still matches.
						case 5:if(enemies>=1){
							// "Btn" is the same argument that the other tutorial endings pass to
							// winPanel_in.
							StartCoroutine(winPanel_in("Btn"));}
							break;
						default:
							break;
						}
					}
				}else if( current_Level == 103){
					// Level 103 has no case for rounds 3, 4 and 6, so no tutorial check runs while
					// stage_round holds one of those values.
					switch (stage_round) {
					case 2:
						// A kill in round 2 shows prompt 3. Until then, the branch below checks
						// for every box being destroyed.
						if(enemies>=1){
						// Prompt 3 goes out as soon as enemies reaches 1. The box check below is
						// skipped on that step because it is an else branch.
						tuto_chat=3;
						ui_levelcontrol.SendMessage("FadeOut");
						ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
						// FindWithTag returns null when no object with the tag is active, so this
						// branch runs only once every Enemy_box is gone.
						surego = false;
						}else if(!GameObject.FindWithTag("Enemy_box")){
						//if all enemyBox destroied, spawnGift
						go = false;
						// Clearing go stops this whole spawn and tutorial block on later steps.
						// Zeroing enemies, shotNum and hitNum starts the gift stage's counts from
						// nothing.
						enemies = 0;
						shotNum=0;hitNum=0;
						// ResetStage2 receives a spawn method name as a string. Here it is the
						// tutorial gift spawn, and enemySpeed and enemyNum are not set first.
						StartCoroutine(ResetStage2("SpawnEnemy_Gift_tutorial"));}
					break;
					case 5:
							// Round 5 waits for three kills before showing prompt 9 and hiding the
							// guide line.
							if(enemies>=3){
							// hand_line and all of its children are deactivated before prompt 9 is
							// shown.
							hand_line.SetActiveRecursively(false);
							tuto_chat=9;
							ui_levelcontrol.SendMessage("FadeOut");
							ui_levelcontrol.SendMessage("tutorialsInfo_in",tuto_chat);
							surego = false;
							Spawn_num = 2;}//due to Spawn_num++ when spawn, spawn_num change from 1->2
							break;
					// Level 103 is won in round 7 after the third spawn, at least one kill, and an
					// empty field.
					case 7:if(Spawn_num==3 && enemies>=1 && GameObject.FindWithTag("Enemy")==null){
							StartCoroutine(winPanel_in("Btn"));}
							break;
					default:
						break;
					}
				}else if( current_Level == 70){//main game  stage
					// Each pattern name below is matched to code that uses its middle number as
					// the enemy count and its last number as the period in seconds. For example,
					// "n_1_4" spawns 1 enemy whenever eachWaveTime is a multiple of 4.
					if(stage_round>=1 && stage_round<=5){
						// The normal wave spawns during its first 30 seconds. Later seconds fall
						// to the final-wave checks below.
						if(eachWaveTime<=30 && finalwaveDone==false){//spwan in each wave
							// Only one EnemyListName[0] pattern matches per step. A name not
							// listed here matches none, so slot 0 stays idle for that round.
							if(EnemyListName[0]=="n_1_4"){
								// eachWaveTime % 4 == 0 is also true at 0, so the primary slot
								// fires at 0, 4, 8 … 28. A slot starts only while its
								// is_ResetStage flag is false and the scene holds fewer than
								// maxEnemyInScene enemies.
								if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene() < maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									// The cap branch runs on any step where the scene is full,
									// whether or not a spawn was due. Clearing canSpawn stops the
									// whole spawn block until it is set true again. The slot
									// chains below are separate ifs, so more than one of them can
									// start SpawnPause in the same step.
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="t_2_5"){
								// A team of 2 at speed 0.4 every 5 s, which is 0, 5, 10 … 30, or
								// seven starts in the 0–30 window.
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="n_2_5"){
								// Same timing as "t_2_5", but the two enemies come through
								// SpawnEnemy_Single instead of as a team.
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="n_3_6"){
								// Three singles at 0, 6, 12, 18, 24 and 30, which is six starts in
								// the window.
								if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}
							// "none" leaves the second spawn slot unused this round.
							if(EnemyListName[1]!="none"){
								// Slot 1 is driven by ResetStage2 with index 1 of enemySpeed and
								// enemyNum, so it runs independently of slot 0 in the same step.
								if(EnemyListName[1]=="f_1_10"){
									// eachWaveTime > 1 keeps the secondary slots from firing at 0,
									// where every modulo test is true. For example, "f_1_10"
									// spawns at 10, 20 and 30 only.
									if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										// This cap check runs even when no f_1_10 spawn is due, so
										// a full scene is caught by whichever chain reaches its
										// cap branch first.
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName[1]=="f_1_15"){
									// Fires at 15 and 30 only, with one headband enemy at speed 1.
									if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}
							}
						}else if(eachWaveTime>=31 && Spawn_num==EnemyListNum_waveTotal && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
							if(EnemyInScene==0 && finalwaveIng==false){
								// The fade and the banner start together, and finalwaveIng keeps
								// both from repeating while finalwaveDone is still false. In
								// rounds 1 to 5, Spawn_num must also equal EnemyListNum_waveTotal,
								// which rounds 6 to 20 do not require.
								StartCoroutine(FadeAudio (fadeTime, Fade.Out));
								// ShowFinalWave goes to WaveScript. Setting finalwaveDone true,
								// which opens the final-wave branches below, is not done here.
								WaveScript.SendMessage("ShowFinalWave");
								finalwaveIng =true;
							}
						}else if(finalwaveDone==true){
							// eachWaveTime is tested again from 0 here, so the final-wave schedule
							// uses its own 0–30 s window.
							if(eachWaveTime<=30){//spwan in final wave
								// The final wave reads EnemyListName_Final[0] in the same way the
								// normal phase reads EnemyListName[0]. An unlisted name leaves
								// slot 0 idle.
								if(EnemyListName_Final[0]=="n_2_5"){
									if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="(t_2_5)*2"){
									// "(t_2_5)*2" fills two slots at once, primary and second,
									// each with a team of 2 every 5 s.
									if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));	enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="n_2_4"){
									// Two singles at 0, 4, 8 … 28, which is eight starts in the
									// 0–30 window.
									if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="f_1_5"){
									// One headband enemy at speed 1 at 0, 5, 10 … 30.
									if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}
								// Final[1] patterns drive slot 2, which is ResetStage3 with index
								// 2. That keeps them off slot 1, which "(t_2_5)*2" in Final[0]
								// uses.
								if(EnemyListName_Final[1]!="none"){
									if(EnemyListName_Final[1]=="t_3_11"){
										// A team of 3 at 11 and 22. The eachWaveTime > 1 test
										// drops 0, and 33 is past the window.
										if(eachWaveTime>1 && eachWaveTime%11==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3("SpawnEnemy_Team"));}
										else if(checkEnemyInScene()>=maxEnemyInScene){
											StartCoroutine(SpawnPause());
											canSpawn = false;	
										}
									}else if(EnemyListName_Final[1]=="f_2_30"){
										// Two headband enemies at exactly 30 s, the last second of
										// the final window.
										if(eachWaveTime==30 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=2; StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));}
										else if(checkEnemyInScene()>=maxEnemyInScene){
											StartCoroutine(SpawnPause());
											canSpawn = false;	
										}
									}else if(EnemyListName_Final[1]=="f_1_10"){
										// One headband enemy at 10, 20 and 30.
										if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));}
										else if(checkEnemyInScene()>=maxEnemyInScene){
											StartCoroutine(SpawnPause());
											canSpawn = false;	
										}
									}
								}
							}else if(Spawn_num==EnemyListNum_finalwaveTotal && EnemyInScene == 1 && savetmpEnemyNum == false){
									// This branch is only reached once eachWaveTime is past the
									// final window, because the <= 30 test comes first.
									// savetmpEnemyNum makes the snapshot happen once per wave.
									savetmpEnemyNum = true;
									// Worked example: if enemies is 40 when one enemy is left and
									// 41 when the field empties, then 40 < 41 and the finish is
									// slowed. If the last enemy leaves with enemies still at 40,
									// the wave ends at normal speed.
									tmpEnemyNum = enemies;
							}else if(Spawn_num==EnemyListNum_finalwaveTotal && waveIng == false && EnemyInScene == 0){
								// enemies is higher than the stored count only if the last enemy
								// was killed rather than removed some other way, and only that
								// case gets the slow-motion finish.
								if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaa
									Time.timeScale = 0.1f;
									// At a timeScale of 0.1, scaled time, fixed steps and
									// WaitForSeconds all run at a tenth of real speed until
									// timeScale is changed again.
									soundFX.SendMessage("play_oneshot","oh_echo");}
								// waveIng is set before gotoNextWave starts, so later steps fail
								// the waveIng == false test and the coroutine starts once per
								// wave. Unlike rounds 21 and up, this ending needs no minimum
								// eachWaveTime.
								waveIng = true; StartCoroutine(gotoNextWave());			
							}	
						}
					}else if(stage_round>=21){
						// Rounds 21 and up read their patterns from EnemyListName, as rounds 1 to
						// 5 do, but they recognise a different set of names.
						if(eachWaveTime<=30 && finalwaveDone==false){//spwan in each wave
							// "hd_4_6" starts 4 follow-helmet enemies at speed 0.3 at 0, 6, 12,
							// 18, 24 and 30.
							if(EnemyListName[0]=="hd_4_6"){
								if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=4; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="n_3_5"){
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="d&td_3&2_6"){
								// Two slots start in the same step: 3 followers in slot 0 and a
								// follow team of 2 in slot 3. Only is_ResetStage is tested, so
								// slot 3 is started whatever is_ResetStage4 holds.
								if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));	enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Follow_Team"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="t_2&3_6"){
								// A team of 2 in slot 0 and a team of 3 in slot 3 start together
								// every 6 s. As with "d&td_3&2_6", only the slot 0 flag gates
								// both.
								if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4 ("SpawnEnemy_Team"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="td_3_5"){
								// A follow team of 3 at speed 0.3 at every multiple of 5,
								// including 0.
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow_Team"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="h_2_5"){
								// Two helmet singles at speed 0.4 at 0, 5 … 30.
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[0]=="ht_3_5"){
								// A helmet team of 3 every 5 s, with the same timing as "h_2_5".
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}
							// These are separate if chains, not else-ifs, so slots 0, 1 and 2 can
							// all start in the same second.
							if(EnemyListName[1]=="ht_3_12"){
								// A helmet team of 3 in slot 1 at 12 and 24. The > 1 test drops 0,
								// and 36 is past 30.
								if(eachWaveTime>1 && eachWaveTime%12==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team_helmet"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[1]=="st_2_10_b20s"){
								// The "b20s" suffix limits this slot to seconds up to 20, so it
								// fires at 10 and 20 only.
								if(eachWaveTime>1 && eachWaveTime<=20 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.1f;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Team_shield"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[1]=="f_2_10"){
								// Two headband enemies at speed 1 at 10, 20 and 30.
								if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[1]=="t_3_10"){
								// A team of 3 in slot 1 at 10, 20 and 30.
								if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}
							// An "s" suffix marks a single spawn at that exact second. "p_1_20s"
							// spawns once at 20.
							if(EnemyListName[2]=="p_1_15"){
								// One weapon enemy at speed 0.3 in slot 2 at 15 and 30.
								if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[2]=="f_1_15"){
								// One headband enemy in slot 2 at 15 and 30, the same timing as
								// "p_1_15".
								if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}else if(EnemyListName[2]=="p_1_20s"){
								if(eachWaveTime==20 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}

							}else if(EnemyListName[2]=="s_2_15s"){
								// Two shield enemies at speed 0.1 at exactly 15 s, following the
								// "s" suffix rule for a single spawn at that second.
								if(eachWaveTime==15 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=2; StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
							}
						}else if(eachWaveTime>=31 && Spawn_num==EnemyListNum_waveTotal && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
							if(EnemyInScene==0 && finalwaveIng==false){
								// Same banner logic as rounds 1 to 5, including the Spawn_num ==
								// EnemyListNum_waveTotal test.
								StartCoroutine(FadeAudio (fadeTime, Fade.Out));
								WaveScript.SendMessage("ShowFinalWave");
								finalwaveIng =true;
							}
						}else if(finalwaveDone==true){
							// The final wave here runs for 60 s instead of 30.
							if(eachWaveTime<=60){//spwan in final wave
								// Two helmet singles every 5 s across the 60 s window, which is 0,
								// 5 … 60, or thirteen starts.
								if(EnemyListName_Final[0]=="h_2_5"){
									if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="hd&d_2&3_8"){
									// A pair of follow helmets in slot 0 and 3 followers in slot 1
									// start together at 0, 8 … 56, gated only by is_ResetStage.
									if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));	enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="s&n_2_4"){
									// At second 0, three shielded enemies are placed at fixed
									// positions 1, 4 and 6. Only the slot-4 flag is tested, yet
									// slots 2 and 3 are started as well.
									if(eachWaveTime==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=1;setEnemyPos[3]=1;StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.1f;enemyNum[1]=1;setEnemyPos[1]=4;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=6;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
									else if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="h_2_8"){
									// Two helmet singles at 0, 8, 16 … 56, which is eight starts.
									if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="f&n_1_5"){
									// One headband enemy in slot 0 and one single in slot 1 start
									// together every 5 s.
									if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));	enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[0]=="s&p&hd_2_7"){
									// At second 0, three shielded enemies are placed at positions
									// 5, 2 and 8. At second 5, armed ones are placed at the same
									// positions. The follower pairs every 7 s fill the other
									// seconds.
									if(eachWaveTime==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.25f;enemyNum[3]=1;setEnemyPos[3]=5;StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.2f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
									else if(eachWaveTime==5 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=1;setEnemyPos[3]=5;StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon_fix"));enemySpeed[1]=0.25f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));enemySpeed[2]=0.15f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));}
									else if(eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}
								// Final[1] uses slot 2 and Final[2] uses slot 3. The only patterns
								// that reach into slots 1 to 3 are the Final[0] multi-slot ones.
								if(EnemyListName_Final[1]=="hd_2_10"){
									// A follow-helmet pair in slot 2 at 10, 20 … 60, which is six
									// starts.
									if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="n_3_10"){
									// Three singles in slot 2 at 10, 20 … 60.
									if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="s_1_15"){
									// One shield enemy at speed 0.1 at 15, 30, 45 and 60.
									if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="h_2_10"){
									// Two helmet singles in slot 2 at 10, 20 … 60.
									if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3("SpawnEnemy_Single_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="f_1_15"){
									// One headband enemy in slot 2 at 15, 30, 45 and 60.
									if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="f_1_10"){
									// One headband enemy in slot 2 at 10, 20 … 60.
									if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[1]=="s_3_18s"){
									// Three shield enemies at exactly 18 s.
									if(eachWaveTime==18 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}
								// A team of 3 in slot 3 at 25 and 50.
								if(EnemyListName_Final[2]=="t_3_25"){
									if(eachWaveTime>1 && eachWaveTime%25==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4("SpawnEnemy_Team"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[2]=="p_1_15"){
									// One weapon enemy in slot 3 at 15, 30, 45 and 60.
									if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_weapon"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[2]=="p_2_20s"){
									// Two weapon enemies at exactly 20 s.
									if(eachWaveTime==20 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[2]=="n_4_60s"){
									// "n_4_60s" fires only at the last second of the 60 s final
									// wave.
									if(eachWaveTime==60 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=4; StartCoroutine(ResetStage4("SpawnEnemy_Single"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[2]=="s_2_20"){
									// Two shield enemies in slot 3 at 20, 40 and 60.
									if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=2; StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}else if(EnemyListName_Final[2]=="ht_3_13"){
									// A helmet team of 3 in slot 3 at 13, 26, 39 and 52.
									if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4("SpawnEnemy_Team_helmet"));}
									else if(checkEnemyInScene()>=maxEnemyInScene){
										StartCoroutine(SpawnPause());
										canSpawn = false;	
									}
								}
							}else if(Spawn_num==EnemyListNum_finalwaveTotal && EnemyInScene == 1 && savetmpEnemyNum == false){
									// As in rounds 1 to 5, this snapshot is taken once, after the
									// 60 s window, when a single enemy is left.
									savetmpEnemyNum = true;
									tmpEnemyNum = enemies;
							}else if(eachWaveTime>=62 && Spawn_num==EnemyListNum_finalwaveTotal && waveIng == false && EnemyInScene == 0){
								if(tmpEnemyNum<enemies){
									//wait sound : oh waaaaaaaaaaaaaa
									Time.timeScale = 0.1f;
									soundFX.SendMessage("play_oneshot","oh_echo");}
								// waveIng keeps gotoNextWave to a single start for this wave.
								waveIng = true; StartCoroutine(gotoNextWave());			
							}
						}
					}else if(stage_round==6){
						// Rounds 6 to 20 use fixed schedules with no pattern lists. Within one
						// else-if chain only the first matching branch starts per step, so a later
						// branch whose second is also matched earlier runs only on a step where
						// the earlier branch's slot flag is already true.
						if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave
							// Two singles every 5 s in slot 0. A team of 3 is set for multiples of
							// 10, but every multiple of 10 is also a multiple of 5, so slot 1
							// starts only on a step where is_ResetStage is already true.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
							if(EnemyInScene==0 && finalwaveIng==false){
								// Round 6 has no Spawn_num test for the banner, unlike rounds 1 to
								// 5 and 21 and up.
								StartCoroutine(FadeAudio (fadeTime, Fade.Out));
								WaveScript.SendMessage("ShowFinalWave");
								finalwaveIng =true;
								// Round 6 also turns voice off for its final wave. It is turned
								// back on in the slow-motion finish below.
								soundFX.SendMessage("setnoVoice",true);}
						}else if(finalwaveDone==true){
							// Within this 0–40 window, %22 matches only second 22, which is not a
							// multiple of 5, so that crow pair starts directly. Second 40 is also
							// a multiple of 5, so the exact-40 crow in slot 3 starts only if slot
							// 0 is skipped at that step.
							if(eachWaveTime<=40){//spwan in final wave
								// Round 6's final wave is crows: one every 5 s, two at multiples
								// of 22, and one at exactly 40 s.
								if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.8f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Crow"));}
								else if(eachWaveTime>1 && eachWaveTime%22==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.8f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Crow"));	}//there are two wave of crow, first wwave can kill 1 crow 2nd between can't,so respawn
								else if(eachWaveTime>1 && eachWaveTime==40 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.8f;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Crow"));}
								else if(checkEnemyInScene()>=maxEnemyInScene){
									// Once the crow slots are idle or past their seconds, this cap
									// check still runs on every step of the window.
									StartCoroutine(SpawnPause());
									canSpawn = false;	
								}
						}else if(Spawn_num==21 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 21 plays the part that EnemyListNum_finalwaveTotal
							// plays in rounds 1 to 5.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==21 && waveIng == false && EnemyInScene == 0){
								// Same comparison as the other rounds: a kill after the snapshot
								// slows time, and any other way of emptying the field does not.
								if(tmpEnemyNum<enemies){
									Time.timeScale = 0.1f;
									// Round 6 plays crow_hit_echo instead of oh_echo for its
									// slow-motion finish.
									soundFX.SendMessage("play_oneshot","crow_hit_echo");
									// Voice is turned back on only here, so it comes back only
									// when the last crow is killed.
									soundFX.SendMessage("setnoVoice",false);}
								// waveIng keeps gotoNextWave to one start even though this branch
								// matches on every step while the field stays empty.
								waveIng = true; StartCoroutine(gotoNextWave());			
							}
						}
				}else if(stage_round==7){
					// Two follower pairs start together in slots 0 and 1 every 6 s. A crow goes to
					// slot 3 at 15 directly. At 30, which is also a multiple of 6, the crow branch
					// is reached only if slot 0 is busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.8f;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Crow"));}//there are two wave of crow, first wwave can kill 1 crow 2nd between can't,so respawn
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// Same banner step as round 6, but without the voice change.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Traced over 0–40: follower pairs at 0, 8, 16 and 24; a headband at 15
						// and 30; three singles at 20 and 40; six singles at 35. The %30 crow pair
						// is reached at 30 only if is_ResetStage3 is already true.
						if(eachWaveTime<=40){//spwan in final wave
							// eachWaveTime < 30 stops the follower pairs before the crow and large
							// spawns at 30 and 35.
							if(eachWaveTime<30 && eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4 ("SpawnEnemy_Single"));}
							else if(eachWaveTime>1 && eachWaveTime%30==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.8f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Crow"));}
							else if(eachWaveTime==35 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=6; StartCoroutine(ResetStage4 ("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								// This cap test is the last else, so it runs on every step where
								// no scheduled start matched.
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==28 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 28 is this round's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==28 && waveIng == false && EnemyInScene == 0){
							// tmpEnemyNum was stored when one enemy was left, so a higher enemies
							// count means that enemy was killed.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is raised before gotoNextWave starts, so the coroutine
							// starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==8){
					// A team of 3 every 5 s. The crow in slot 1 is set for multiples of 10, which
					// are all multiples of 5, so it starts only on steps where is_ResetStage is
					// already true.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.8f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Crow"));}//there are two wave of crow, first wwave can kill 1 crow 2nd between can't,so respawn
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The music fade and the banner run once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–40 a helmet single starts every 5 s. The team of 3 at multiples
						// of 10 and the headband at multiples of 15 fall on multiples of 5 as
						// well, so each starts only when the branches before it are blocked.
						if(eachWaveTime<=40){//spwan in final wave
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==25 && EnemyInScene == 1 && savetmpEnemyNum == false){
							savetmpEnemyNum = true;
							// Spawn_num == 25 is round 8's final-wave total.
							tmpEnemyNum = enemies;
					}else if(Spawn_num==25 && waveIng == false && EnemyInScene == 0){
							// Slow motion applies only when enemies rose after the one-enemy
							// snapshot.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// gotoNextWave is started once, with waveIng set first.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==9){
					// Three singles every 5 s. Three crows at exactly 7 s, which is not a multiple
					// of 5, so they start directly. A helmet at 10, 20 and 30 and a headband at 15
					// and 30 wait behind slot 0 as in round 8.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(eachWaveTime>1 && eachWaveTime==7 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.8f;enemyNum[3]=3; StartCoroutine(ResetStage4 ("SpawnEnemy_Crow"));}//there are two wave of crow, first wwave can kill 1 crow 2nd between can't,so respawn
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner shows once the field is empty after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–40: helmets at 0, 4 … 40; a follower team of 3 at 10 and 30,
						// since 20 and 40 are multiples of 4; and a headband at 40 only if both
						// slot 0 and slot 2 are skipped at that step.
						if(eachWaveTime<=40){//spwan in final wave
							if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow"));	}
							else if(eachWaveTime==40 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==29 && EnemyInScene == 1 && savetmpEnemyNum == false){
							savetmpEnemyNum = true;
							// Spawn_num == 29 is round 9's final-wave total.
							tmpEnemyNum = enemies;
					}else if(Spawn_num==29 && waveIng == false && EnemyInScene == 0){
							// The end test needs an empty field and waveIng still false.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==10){
					// One single every 5 s. The helmet in slot 1 has no > 1 test but still starts
					// only at 7, 14, 21 and 28, because 0 goes to the %5 branch. The team of 3 at
					// 15 and 30 needs slot 0 busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(  eachWaveTime%7==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once the field is empty, guarded by
							// finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–40: headbands at 0, 4 … 40; a helmet pair at 10 and 30; a follow
						// team of 3 at 15 only; and crows at 16 and 32 only if slot 0 is busy,
						// since both are multiples of 4.
						if(eachWaveTime<=40){//spwan in final wave
							if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow_Team"));	}
							else if(eachWaveTime>1 && eachWaveTime%16==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.8f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Crow"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==33 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 33 is round 10's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==33 && waveIng == false && EnemyInScene == 0){
							// A kill after the snapshot gives the slow finish.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==11){
					// A helmet team of 2 every 5 s. Two singles in slot 1 at 8, 16 and 24, since 0
					// is taken by the %5 branch and 32 is past 30.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
						else if(eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner needs an empty field after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–50 a helmet single starts every 5 s. The follow-helmet team at
						// multiples of 10 and the team at 25 and 50 are all multiples of 5, so
						// they start only when slot 0 is busy.
						if(eachWaveTime<=50){//spwan in final wave
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%25==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==29 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 29 is round 11's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==29 && waveIng == false && EnemyInScene == 0){
							// The usual slow-motion test on the final kill.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==12){
					// Three singles every 5 s and two headbands at 8, 16 and 24. None of these is
					// a multiple of 5, so they start directly.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if( eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–50: helmets at 0, 6 … 48; four singles at 10, 20, 40 and 50,
						// since 30 is a multiple of 6; and a weapon enemy at 15 and 45, with 30
						// taken by the first branch.
						if(eachWaveTime<=50){//spwan in final wave
							if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=4; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==27 && EnemyInScene == 1 && savetmpEnemyNum == false){
							savetmpEnemyNum = true;
							// Spawn_num == 27 is round 12's final-wave total.
							tmpEnemyNum = enemies;
					}else if(Spawn_num==27 && waveIng == false && EnemyInScene == 0){
							// The slow finish is applied when the last enemy was killed.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==13){
					// A helmet team of 2 every 5 s. The headband at multiples of 10 and the weapon
					// at 15 and 30 are all multiples of 5, so they start only when slot 0 is busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner shows once the field is empty after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–50: two follow helmets and three followers together at 0, 8 … 48;
						// a weapon at 10, 20, 30 and 50, since 40 is a multiple of 8; and a
						// headband at 13, 26 and 39.
						if(eachWaveTime<=50){//spwan in final wave
							if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=1;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==34 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 34 is round 13's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==34 && waveIng == false && EnemyInScene == 0){
							// Slow motion applies only if enemies grew since the snapshot.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==14){
					// Two singles every 5 s. The helmet at multiples of 10, which has no > 1 test,
					// and the headband at 15 and 30 all fall on multiples of 5, so both wait for
					// slot 0 to be busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
							else if( eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// After the second-0 placement: two singles at 4, 8 … 48; a weapon at 20
						// and 40 only if slot 0 is busy, since both are multiples of 4; and a
						// helmet at 15, 30 and 45.
						if(eachWaveTime<=50){//spwan in final wave
							// Second 0 places three shielded enemies at fixed positions 5, 2 and
							// 8. The eachWaveTime > 1 tests in the branches below keep second 0
							// for this placement alone.
							if(eachWaveTime==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.1f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.1f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime>1 && eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==33 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 33 is round 14's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==33 && waveIng == false && EnemyInScene == 0){
							// The usual kill check for the slow finish.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==15){
					// A follow team of 4 every 5 s. The team of 2 at multiples of 10 and the
					// weapon at exactly 20 fall on multiples of 5, so at 20 the weapon starts only
					// if both slot 0 and slot 1 are skipped.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=4; StartCoroutine(ResetStage ("SpawnEnemy_Follow_Team"));}
						else if( eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
						else if(eachWaveTime==20 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner needs an empty field after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–50: a shield at 15, 30 and 45; five singles at 7, 14 and 21, with
						// 28 past 25; and two headbands at 36, 42 and 48. Nothing is started at
						// second 0.
						if(eachWaveTime<=50){//spwan in final wave
							if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.1f;enemyNum[1]=1; StartCoroutine(ResetStage2("SpawnEnemy_Single_shield"));}
							else if(eachWaveTime>1 && eachWaveTime<=25 && eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=5; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>25 && eachWaveTime%6==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==22 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 22 is round 15's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==22 && waveIng == false && EnemyInScene == 0){
							// The slow finish needs a kill after the snapshot.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==16){
					// The headband in slot 3 starts at 15 directly. At 30, which is a multiple of
					// 10, it starts only if slot 0 is busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Slot 0 starts only at 10, 20 and 30. Slots 2 and 3 share the %8
						// schedule, which also matches 0, so round 16 opens with two teams.
						if( eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=1;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_headBand"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–60: helmet teams at 0, 7 … 56; two shields at exactly 15; two
						// singles at 8, 16, 24, 32, 40 and 48, with 56 taken by %7; and a headband
						// at 20 and 60, with 40 taken by %8.
						if(eachWaveTime<=60){//spwan in final wave
							if(eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime==15 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_shield"));	}
							else if(eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.45f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==33 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 33 is round 16's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==33 && waveIng == false && EnemyInScene == 0){
							// Slow motion needs the last enemy to be killed.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==17){
					// Three followers in slot 0 and a follow team of 3 in slot 1 start together
					// every 6 s. Only is_ResetStage is tested for both.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner shows once the field is empty after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–60 two singles start every 5 s. The helmet at multiples of 10,
						// the headband at multiples of 15 and the weapon at 20 all fall on
						// multiples of 5, so each starts only when the branches before it are
						// blocked.
						if(eachWaveTime<=60){//spwan in final wave
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime==20 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==36 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 36 is round 17's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==36 && waveIng == false && EnemyInScene == 0){
							// The usual kill check before slowing time.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==18){
					// Three singles every 5 s. The shield team of 3 at multiples of 10, which has
					// no > 1 test, waits for slot 0 to be busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if( eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_shield"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// At 20 and 40, slot 0 matches first, so the five shields in slot 3 need
						// slot 0 busy. At 60 the %5 branch fails its < 60 test and the %20 branch
						// fails its <= 40 test, so the six singles start there.
						if(eachWaveTime<=60){//spwan in final wave
							// eachWaveTime < 60 saves 60 s for the large spawn of 6 at the end.
							// Each %5 tick starts slots 0 and 3 together.
							if(eachWaveTime%5==0 && eachWaveTime<60 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));enemySpeed[2]=0.4f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));}
							else if(eachWaveTime%20==0 && eachWaveTime<=40 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=5; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_shield"));	}
							else if(eachWaveTime==30 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime==60 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=6; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==40 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 40 is round 18's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==40 && waveIng == false && EnemyInScene == 0){
							// The slow finish applies on a final kill.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==19){
					// Four follow helmets every 6 s. A team of 3 at 11 and 22, which are not
					// multiples of 6. A headband at 15, and at 30 only if slot 0 is busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=4; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
						else if( eachWaveTime>1 && eachWaveTime%11==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner needs an empty field after 31 s.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// Over 0–60: six singles at 0, 10 … 60; shield pairs at 20, 40 and 60 only
						// if slot 0 is busy; and a headband at 15 and 45, with 30 and 60 taken by
						// %10.
						if(eachWaveTime<=60){//spwan in final wave
							if(eachWaveTime%10==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=6; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==24 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 24 is round 19's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==24 && waveIng == false && EnemyInScene == 0){
							// Slow motion needs enemies to have risen since the snapshot.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}else if(stage_round==20){
					// Two singles every 5 s. Two helmets at 8, 16 and 24. A headband at 15 and 30
					// only if slot 0 is busy.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
							//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The fade and the banner start once, guarded by finalwaveIng.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// After seconds 0 and 5: follow-helmet pairs at 7, 14 … 56; helmet teams
						// at 13, 26, 39 and 52; a headband at 40, 50 and 60; and a weapon plus a
						// shield at 45.
						if(eachWaveTime<=60){//spwan in final wave
							// Seconds 0 and 5 place shielded and then armed enemies at positions
							// 5, 2 and 8. After 30 s, extra headband and armed spawns are added.
							if(eachWaveTime==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.25f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.2f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime==5 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_weapon_fix"));enemySpeed[1]=0.25f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));enemySpeed[2]=0.15f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));}
							else if(eachWaveTime%7==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Follow_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime>30 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime>30 && eachWaveTime%15==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_weapon"));
								// This shield start in slot 2 comes from the same branch as the
								// weapon, so only is_ResetStage is tested for both.
								enemySpeed[2]=0.2f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==38 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 38 is round 20's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==38 && waveIng == false && EnemyInScene == 0){
							// The usual kill test for the slow finish.
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// waveIng is set first, so gotoNextWave starts only once.
							waveIng = true; StartCoroutine(gotoNextWave());			
						}
					}
			}
			}else if(current_Level==91){
				// Level 91 uses the same EnemyListName and EnemyListName_Final names and timings
				// as main-game rounds 21 and up, whatever stage_round holds.
				if(eachWaveTime<=30 && finalwaveDone==false){//spwan in each wave
					// Slot 0 patterns are matched exactly as strings, so a name not listed here
					// leaves slot 0 idle for the wave.
					if(EnemyListName[0]=="hd_4_6"){
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=4; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="n_3_5"){
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="d&td_3&2_6"){
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));	enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Follow_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="t_2&3_6"){
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4 ("SpawnEnemy_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="td_3_5"){
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="h_2_5"){
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[0]=="ht_3_5"){
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}
					// The slot 1 chain is a separate if, so it can start in the same step as slot
					// 0.
					if(EnemyListName[1]=="ht_3_12"){
						if(eachWaveTime>1 && eachWaveTime%12==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team_helmet"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[1]=="st_2_10_b20s"){
						if(eachWaveTime>1 && eachWaveTime<=20 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.1f;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Team_shield"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[1]=="f_2_10"){
						if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[1]=="t_3_10"){
						if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}
					// The slot 2 chain is a separate if as well, and it uses ResetStage3 with
					// index 2.
					if(EnemyListName[2]=="p_1_15"){
						if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[2]=="f_1_15"){
						if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(EnemyListName[2]=="p_1_20s"){
						if(eachWaveTime==20 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
						
					}else if(EnemyListName[2]=="s_2_15s"){
						if(eachWaveTime==15 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=2; StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}
				}else if(eachWaveTime>=31 && Spawn_num==EnemyListNum_waveTotal && finalwaveDone==false){//last of the wavd
					//if all enemies in map has been killed && finalwave haven't been shown, show final wave
					if(EnemyInScene==0 && finalwaveIng==false){
						// The banner also needs Spawn_num to equal EnemyListNum_waveTotal, as in
						// level 70's list-driven rounds.
						StartCoroutine(FadeAudio (fadeTime, Fade.Out));
						WaveScript.SendMessage("ShowFinalWave");
						finalwaveIng =true;
					}
				}else if(finalwaveDone==true){
					// The final wave runs over a 60 s window, read from EnemyListName_Final.
					if(eachWaveTime<=60){//spwan in final wave
						// Two helmet singles every 5 s, which is thirteen starts from 0 to 60.
						if(EnemyListName_Final[0]=="h_2_5"){
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[0]=="hd&d_2&3_8"){
							if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));	enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[0]=="s&n_2_4"){
							if(eachWaveTime==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=1;setEnemyPos[3]=1;StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.1f;enemyNum[1]=1;setEnemyPos[1]=4;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=6;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[0]=="h_2_8"){
							if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[0]=="f&n_1_5"){
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));	enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[0]=="s&p&hd_2_7"){
							if(eachWaveTime==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.25f;enemyNum[3]=1;setEnemyPos[3]=5;StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.2f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime==5 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=1;setEnemyPos[3]=5;StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon_fix"));enemySpeed[1]=0.25f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));enemySpeed[2]=0.15f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));}
							else if(eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}
						// Final[1] drives slot 2 and Final[2] drives slot 3, each in a separate if
						// chain.
						if(EnemyListName_Final[1]=="hd_2_10"){
							if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="n_3_10"){
							if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="s_1_15"){
							if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="h_2_10"){
							if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3("SpawnEnemy_Single_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="f_1_15"){
							if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="f_1_10"){
							if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[1]=="s_3_18s"){
							if(eachWaveTime==18 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}
						// Slot 3 patterns, with the same timings as in rounds 21 and up.
						if(EnemyListName_Final[2]=="t_3_25"){
							if(eachWaveTime>1 && eachWaveTime%25==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4("SpawnEnemy_Team"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[2]=="p_1_15"){
							if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_weapon"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[2]=="p_2_20s"){
							if(eachWaveTime==20 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[2]=="n_4_60s"){
							if(eachWaveTime==60 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=4; StartCoroutine(ResetStage4("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[2]=="s_2_20"){
							if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=2; StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(EnemyListName_Final[2]=="ht_3_13"){
							if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4("SpawnEnemy_Team_helmet"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}
					}else if(Spawn_num==EnemyListNum_finalwaveTotal && EnemyInScene == 1 && savetmpEnemyNum == false){
						// The snapshot is taken once, when one enemy is left after the 60 s
						// window.
						savetmpEnemyNum = true;
						tmpEnemyNum = enemies;
					}else if(eachWaveTime>=62 && Spawn_num==EnemyListNum_finalwaveTotal && waveIng == false && EnemyInScene == 0){
						// A kill after the snapshot triggers slow motion and the echo sound.
						if(tmpEnemyNum<enemies){
							//wait sound : oh waaaaaaaaaaaaaa
							Time.timeScale = 0.1f;
							soundFX.SendMessage("play_oneshot","oh_echo");}
						// gotoNextWave starts once, because waveIng is set first.
						waveIng = true; StartCoroutine(gotoNextWave());			
					}
				}
			}else if(current_Level>70 && current_Level<=90){//tutorials level
				// Levels 71 to 90 keep their own per-round schedules. Each round's clear starts
				// winPanel_in("Btn") where the main game starts gotoNextWave.
				if(stage_round==1){
					// Round 1's normal phase is a single enemy every 5 s, at 0, 5 … 30.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// The banner needs only an empty field after 31 s, with no Spawn_num
							// test.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						// The final wave here also uses a 30 s window.
						if(eachWaveTime<=30){//spwan in final wave
							// Two singles every 5 s, at 0, 5 … 30.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==14 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 14 is this round's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==14 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in is started once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==2){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave
						// A team of 2 every 5 s.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=30){//spwan in final wave
							// One headband enemy at speed 1 every 5 s.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==14 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Round 2 also ends at Spawn_num == 14.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==14 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// The round ends with winPanel_in, guarded by waveIng.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==3){
					// Two singles every 5 s in round 3's normal phase.
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=32 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							// In rounds 3 and 5 the banner waits for eachWaveTime >= 32 instead of
							// 31.
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=30){//spwan in final wave
							// Two teams of 2 start together in slots 0 and 1 every 5 s. Only
							// is_ResetStage is tested for both.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team"));enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==21 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 21 is round 3's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==21 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==4){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave
						// Two singles every 5 s. A headband at 15 and 30 only if slot 0 is busy.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=30){//spwan in final wave
							// Over 0–30: two singles at 0, 4 … 28, and a headband at 10 and 30,
							// with 20 taken by %4.
							if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==20 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 20 is round 4's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==20 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==5){
					if(eachWaveTime<=30 && finalwaveDone==false){//spwan in each wave
						// Three singles at 0, 6 … 30. A headband at 10 and 20, with 30 taken by
						// %6.
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=32 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=30){//spwan in final wave
							// Two singles every 5 s, and a team of 3 at 11 and 22.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%11==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(eachWaveTime>=31 && eachWaveTime<32){
							// Two headband enemies in slot 2 start in that one-second window after
							// the final wave.
							if(is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==19 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 19 is round 5's final-wave total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==19 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==6){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// This schedule matches main-game round 6's normal phase: two singles
						// every 5 s, and a team of 3 at multiples of 10 only when slot 0 is busy.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=40){//spwan in final wave
							// Unlike main-game round 6, this final wave has no crows. The headband
							// at multiples of 10 and the followers at 15 and 30 are all multiples
							// of 5, so they wait behind slot 0.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==25 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 25 is round 6's total here, where main-game round 6
							// uses 21.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==25 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==7){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Follower pairs every 6 s, as in main-game round 7 but without the crow
						// in slot 3.
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=40){//spwan in final wave
							// Same as main-game round 7 without the %30 crow pair, so at 30 only
							// the headband branch can start.
							if(eachWaveTime<30 && eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=3; StartCoroutine(ResetStage4 ("SpawnEnemy_Single"));}
							else if(eachWaveTime==35 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=6; StartCoroutine(ResetStage4 ("SpawnEnemy_Single"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==25 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 25 is this round's total, where main-game round 7 uses
							// 28.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==25 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==8){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// A team of 3 every 5 s. Slot 1 gets a headband at multiples of 10, where
						// main-game round 8 has a crow, and it still waits for slot 0 to be busy.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=40){//spwan in final wave
							// Same final schedule as main-game round 8.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==25 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 25 matches main-game round 8's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==25 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==9){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// No crow at 7 here. The helmet at multiples of 10 and the headband at 15
						// and 30 both wait behind the %5 singles.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=40){//spwan in final wave
							// Same final schedule as main-game round 9.
							if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow"));	}
							else if(eachWaveTime==40 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==28 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 28 is this round's total, where main-game round 9 uses
							// 29.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==28 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==10){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 10.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(eachWaveTime%7==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=40){//spwan in final wave
							// Same as main-game round 10's final wave without the crow pair.
							if(eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow_Team"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==31 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 31 is this round's total, where main-game round 10 uses
							// 33.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==31 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==11){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 11.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
						else if(eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=50){//spwan in final wave
							// Same final schedule as main-game round 11.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Follow_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%25==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==29 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 29 matches main-game round 11's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==29 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==12){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 12.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if( eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=50){//spawn in final wave
							// Same final schedule as main-game round 12.
							if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=4; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==27 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 27 matches main-game round 12's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==27 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==13){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 13.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=50){//spwan in final wave
							// Same final schedule as main-game round 13.
							if(eachWaveTime%8==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=1;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
							}
						}else if(Spawn_num==34 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 34 matches main-game round 13's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==34 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==14){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 14.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if( eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=50){//spwan in final wave
							// Same final schedule as main-game round 14, including the three
							// shields placed at second 0.
							if(eachWaveTime==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.1f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.1f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime>1 && eachWaveTime%4==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_helmet"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==33 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 33 matches main-game round 14's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==33 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==15){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 15.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=4; StartCoroutine(ResetStage ("SpawnEnemy_Follow_Team"));}
						else if( eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));	}
						else if(eachWaveTime==20 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.3f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_weapon"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=50){//spwan in final wave
							// Same final schedule as main-game round 15, with nothing started at
							// second 0.
							if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.1f;enemyNum[1]=1; StartCoroutine(ResetStage2("SpawnEnemy_Single_shield"));}
							else if(eachWaveTime>1 && eachWaveTime<=25 && eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=5; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>25 && eachWaveTime%6==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==22 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 22 matches main-game round 15's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==22 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==16){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 16.
						if( eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));enemySpeed[2]=0.4f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_helmet"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=1;enemyNum[3]=1; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_headBand"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=60){//spwan in final wave
							// Same final schedule as main-game round 16.
							if(eachWaveTime%7==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime==15 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_shield"));	}
							else if(eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.45f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==33 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 33 matches main-game round 16's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==33 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==17){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 17.
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow"));enemySpeed[1]=0.3f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Follow_Team"));}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=60){//spwan in final wave
							// Same final schedule as main-game round 17.
							if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%10==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.4f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime==20 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=2; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==36 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 36 matches main-game round 17's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==36 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==18){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 18.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if( eachWaveTime%10==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_shield"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=60){//spwan in final wave
							// Same final schedule as main-game round 18, with six singles at
							// exactly 60 s.
							if(eachWaveTime%5==0 && eachWaveTime<60 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=1;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_headBand"));enemySpeed[2]=0.4f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));}
							else if(eachWaveTime%20==0 && eachWaveTime<=40 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.1f;enemyNum[3]=5; StartCoroutine(ResetStage4 ("SpawnEnemy_Single_shield"));	}
							else if(eachWaveTime==30 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.3f;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_weapon"));	}
							else if(eachWaveTime==60 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=6; StartCoroutine(ResetStage3 ("SpawnEnemy_Single"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==40 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 40 matches main-game round 18's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==40 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==19){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Three follow helmets every 6 s, where main-game round 19 starts four.
						if(eachWaveTime%6==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=3; StartCoroutine(ResetStage ("SpawnEnemy_Follow_helmet"));}
						else if( eachWaveTime>1 && eachWaveTime%11==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=3; StartCoroutine(ResetStage2 ("SpawnEnemy_Team"));}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=60){//spwan in final wave
							// Same final schedule as main-game round 19.
							if(eachWaveTime%10==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=6; StartCoroutine(ResetStage ("SpawnEnemy_Single"));	}
							else if(eachWaveTime>1 && eachWaveTime%20==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.1f;enemyNum[2]=2; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==24 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 24 matches main-game round 19's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==24 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}else if(stage_round==20){
					if(eachWaveTime<=30 && finalwaveDone==false){//spawn in each wave = 20
						// Same normal phase as main-game round 20.
						if(eachWaveTime%5==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.4f;enemyNum[0]=2; StartCoroutine(ResetStage ("SpawnEnemy_Single"));}
						else if(eachWaveTime>1 && eachWaveTime%8==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=0.4f;enemyNum[1]=2; StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));	}
						else if(eachWaveTime>1 && eachWaveTime%15==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=1;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_headBand"));	}
						else if(checkEnemyInScene()>=maxEnemyInScene){
							StartCoroutine(SpawnPause());
							canSpawn = false;	
						}
					}else if(eachWaveTime>=31 && finalwaveDone==false){//last of the wavd
						//if all enemies in map has been killed && finalwave haven't been shown, show final wave
						if(EnemyInScene==0 && finalwaveIng==false){
							StartCoroutine(FadeAudio (fadeTime, Fade.Out));
							WaveScript.SendMessage("ShowFinalWave");
							finalwaveIng =true;
						}
					}else if(finalwaveDone==true){
						if(eachWaveTime<=60){//spwan in final wave
							// Same final schedule as main-game round 20, with placements at
							// seconds 0 and 5.
							if(eachWaveTime==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.25f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));enemySpeed[1]=0.2f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));enemySpeed[2]=0.1f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));}
							else if(eachWaveTime==5 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=1;setEnemyPos[0]=5;StartCoroutine(ResetStage("SpawnEnemy_Single_weapon_fix"));enemySpeed[1]=0.25f;enemyNum[1]=1;setEnemyPos[1]=2;StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));enemySpeed[2]=0.15f;enemyNum[2]=1;setEnemyPos[2]=8;StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));}
							else if(eachWaveTime%7==0 && is_ResetStage4==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[3]=0.3f;enemyNum[3]=2; StartCoroutine(ResetStage4 ("SpawnEnemy_Follow_helmet"));	}
							else if(eachWaveTime>1 && eachWaveTime%13==0 && is_ResetStage3==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[2]=0.4f;enemyNum[2]=3; StartCoroutine(ResetStage3 ("SpawnEnemy_Team_helmet"));	}
							else if(eachWaveTime>30 && eachWaveTime%10==0 && is_ResetStage2==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[1]=1;enemyNum[1]=1; StartCoroutine(ResetStage2 ("SpawnEnemy_Single_headBand"));	}
							else if(eachWaveTime>30 && eachWaveTime%15==0 && is_ResetStage==false && checkEnemyInScene()<maxEnemyInScene){enemySpeed[0]=0.3f;enemyNum[0]=1; StartCoroutine(ResetStage ("SpawnEnemy_Single_weapon"));
								// The shield in slot 2 starts together with the weapon in slot 0,
								// and both are gated by is_ResetStage.
								enemySpeed[2]=0.2f;enemyNum[2]=1; StartCoroutine(ResetStage3 ("SpawnEnemy_Single_shield"));}
							else if(checkEnemyInScene()>=maxEnemyInScene){
								StartCoroutine(SpawnPause());
								canSpawn = false;	
						}
					}else if(Spawn_num==38 && EnemyInScene == 1 && savetmpEnemyNum == false){
							// Spawn_num == 38 matches main-game round 20's total.
							savetmpEnemyNum = true;
							tmpEnemyNum = enemies;
					}else if(Spawn_num==38 && waveIng == false && EnemyInScene == 0){
							if(tmpEnemyNum<enemies){
								//wait sound : oh waaaaaaaaaaaaaa
								Time.timeScale = 0.1f;
								soundFX.SendMessage("play_oneshot","oh_echo");}
							// winPanel_in starts once, because waveIng is set first.
							waveIng = true; StartCoroutine(winPanel_in("Btn"));			
						}
					}
				}
				}
				}
				// once limits game-over handling to the first tick that sees gameover.
				if(gameover == true && once==false){ once = true;

					// Only levels 70 and 91 show the score panel, remove all enemies, stop play
					// and save the score. Every other level just shows the plain game-over panel.
					if(current_Level == 70 || current_Level == 91){
						// isBreak is raised here as well, the same flag the combo close sets.
						isBreak = true;
						// gameover_panel_in_scroe is sent to ui_control, not to ui_levelcontrol,
						// which the tutorial prompts use.
						ui_control.SendMessage("gameover_panel_in_scroe");
						// SendMessage on Stage's own GameObject calls killAll on every component
						// of that object that defines it.
						SendMessage("killAll");
						// go and surego are cleared after killAll, so no spawn check in a later
						// tick can add enemies after the field is cleared.
						go = false;
						surego = false;
		
						//score check		
						SaveScore();
					}else{
						// Every other level, the tutorials included, keeps go, surego and its
						// enemies as they are and only receives gameover_panel_in.
						ui_control.SendMessage("gameover_panel_in");
					}
					// On this device type, assets nothing references any more are released after
					// game over.
					if(iOStype == "iphone3gs"){
						// UnloadUnusedAssets frees only assets that nothing references any more.
						// iOStype is compared as an exact string.
						Resources.UnloadUnusedAssets();
					}
				}
						
					// Each call ends by yielding a single frame.
					yield return null;
				}	
	}
}
