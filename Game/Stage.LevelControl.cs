/*
 * Runs one pass of the stage's flow each time level_control is driven as a coroutine. It first
 * turns a finished combo chain into score, then either advances a tutorial step or starts enemy
 * groups on a timed schedule, and last reacts once to game over. Every branch reads and writes
 * shared Stage fields. eachWaveTime picks the tick, and the slot arrays enemySpeed, enemyNum and
 * setEnemyPos are filled before the matching ResetStage coroutine starts, while the is_ResetStage
 * guards and checkEnemyInScene against maxEnemyInScene decide whether a slot may start. A
 * scheduled round moves from a first window, to a hand-off that announces the final wave once the
 * scene is empty, to a final window once finalwaveDone is set, and then to a finish that takes a
 * snapshot at one enemy left and starts gotoNextWave or winPanel_in. Latches such as surego,
 * canSpawn, finalwaveIng, savetmpEnemyNum, waveIng and once stop each one-shot action from
 * repeating on later passes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Stage : MonoBehaviour
{
    /// <summary>
    /// One call makes one pass. It pays out a combo chain that has ended, then runs either the
    /// tutorial step or the spawn schedule picked by current_Level and stage_round, and then
    /// handles game over once. Levels 101 to 103 are tutorial steps. Level 70 chains rounds through
    /// gotoNextWave. Level 91 runs one table-driven schedule. Levels 71 to 90 run one round each
    /// and end on winPanel_in.
    /// </summary>
    public virtual IEnumerator  level_control ()
    {
        // GameObject.Find only sees active objects. An inactive loading_panel therefore does not
        // block this pass, and a missing or inactive MainCamera_Prefab sends control to the yield
        // break at the end.
        if (GameObject.Find("MainCamera_Prefab") && !GameObject.Find("loading_panel")) {   
            // A chain closes once comboTime has passed since combotime while ComboIng is still
            // set. Clearing ComboIng below stops the same chain from closing and paying a second
            // time.
            if (Time.time - combotime >= comboTime && ComboIng) {
                // A chain of one never pays a bonus. Only chains of two or more reach addScore and
                // the combo display.
                if (combos >= 2) {
                    // The payout is read here, before the counters are cleared below. If the reset
                    // were moved above this block, the payout would always be zero. Example:
                    // combos 4 with totalCombosScore 30 adds 120, and (4, 120) is sent to
                    // ComboScript.
                    StartCoroutine(addScore((totalCombosScore * combos)));
                    // The y of the Vector2 is the same product that was passed to addScore, so the
                    // combo display shows exactly the score that was added.
                    ComboScript.SendMessage("setCombo" , new Vector2 (combos, (totalCombosScore * combos))  );
                    // tmpDeadPos goes to ComboScript unchanged, after setCombo. Like the payout,
                    // it is sent only for chains of two or more, so a chain of one leaves the
                    // combo display untouched.
                    ComboScript.SendMessage("AddComboScore",  tmpDeadPos);
                }
                // maxCombos is updated for every chain that closes, including a chain of one that
                // paid nothing above.
                if (combos > maxCombos) {
                    // Example: a chain of 6 that closes while maxCombos is 4 raises it to 6, and a
                    // later chain of 3 leaves it at 6. Only this line writes maxCombos in this
                    // method, and it only ever raises it.
                    maxCombos = combos;
                }
                
                // The counters are cleared after the payout above has read them. The next chain
                // starts from zero.
                combos = 0;
                // lastCombosScore takes no part in the payout above, which uses totalCombosScore
                // alone. It is only cleared here, together with the other chain counters.
                lastCombosScore = 0;
                totalCombosScore = 0;
                ComboIng = false;
                // isBreak is set here whether or not a bonus was paid.
                isBreak = true;
                // Everything after this yield, including the spawn block and the game-over check,
                // runs one second later in this same call. WaitForSeconds counts scaled time.
                // Under the 0.1 time scale set when a wave finishes, this one-second wait lasts
                // about ten real seconds.
                yield return new WaitForSeconds(1);
            }
            // Tutorial steps and spawns run only while all three flags are set. Tutorial steps
            // clear surego and the capacity branches clear canSpawn, so one such step stops this
            // whole block on later calls until that flag is set true again.
            if (go && surego && canSpawn) {
                // Called once per pass, before any branch below reads eachWaveTime.
                updateTime();
                // Level 101 walks through tutorial rounds. Each round watches for one outcome,
                // then fades the field and shows the message chosen by tuto_chat. Clearing surego
                // makes each message fire once, since the whole block needs surego.
                if (current_Level == 101) {
                    // Level 101 has branches for rounds 2 to 5 only. In any other round this level
                    // does nothing on the pass and surego stays set.
                    if (stage_round == 2) {
                        // Round 2 reacts to exactly one hit.
                        if (hitNum == 1) {
                            // tuto_chat is written before it is sent, so tutorialsInfo_in receives
                            // 6 and the field still reads 6 after this pass.
                            tuto_chat = 6;
                            // Every tutorial message is preceded by FadeOut on ui_levelcontrol.
                            // SendMessage calls the named method right away on each component of
                            // that object that has it, so the fade starts before the message call.
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            // Clearing surego stops the whole spawn and tutorial block until it is
                            // set again, so the message above is shown once.
                            surego = false;
                        }   
                    }
                    else if (stage_round == 3) {
                        // Message 162 is shown when an Enemy-tagged object is active and not
                        // playing its "stun" animation. enemyTmp needs a legacy Animation
                        // component for .animation to be usable.
                        if (GameObject.FindWithTag("Enemy")) {
                            // The if above only checks that such an object exists, and this second
                            // lookup fetches it. When several Enemy-tagged objects are active,
                            // only the one FindWithTag returns is checked.
                            GameObject enemyTmp = GameObject.FindWithTag("Enemy");
                            // If that enemy is playing stun, nothing happens on this pass and
                            // surego stays set, so the same check runs again on the next pass.
                            if (!enemyTmp.animation.IsPlaying("stun")) {
                                tuto_chat = 162;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                        }
                        else if (enemies == 1 && !oneShotTime_flag) {
                            // Reached only when no Enemy-tagged object is active. It records
                            // oneShotTime once, on the first such pass with enemies at 1.
                            oneShotTime_flag = true;
                            // Time.time is scaled time, so the one-second wait below also
                            // stretches whenever Time.timeScale is below 1.
                            oneShotTime = Time.time;
                        }
                    
                        // This if is separate from the branch above and is tested whatever that
                        // branch did. Written as "not less than 1", it passes one second or more
                        // after oneShotTime, once the branch above has stamped it.
                        if (enemies >= 1 && oneShotTime_flag && !(Time.time - oneShotTime < 1)) {
                            // SetActiveRecursively is the legacy call that switches hand_line and
                            // its children off.
                            hand_line.SetActiveRecursively(false);
                            // Message 9 is also used for level 103 round 5, and there too
                            // hand_line is switched off before the fade and the message.
                            tuto_chat = 9;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            surego = false;
                        }
                    }
                    else if (stage_round == 4) {
                        // A FlowerLifeControl must be on this GameObject. GetComponent(string)
                        // returns null when it is absent, and the next line would then throw.
                        var flowerLifeControl = (FlowerLifeControl) gameObject.GetComponent("FlowerLifeControl");
                        // getFlowerNum is read fresh on every pass. Example: a return of 4 is
                        // below the 5 the else-if tests, so round 4 shows 165 unless the leader
                        // branch above takes the pass.
                        int flowerUnTakeNum = flowerLifeControl.getFlowerNum();
                        // This check comes before the flower check, so a leader hit with nothing
                        // counted shows 14 even when flowers have dropped. oneShotTime_flag must
                        // be clear when this round starts for the branch to run.
                        if (hit_Leader == 1 && enemies == 0 && !oneShotTime_flag) {
                    
                            // removeBullet goes to player before the fade in both outcomes of
                            // round 4, and again in round 5's fallback.
                            player.SendMessage("removeBullet");
                            // This flag is not cleared anywhere in this method. Round 5's finish
                            // also needs it clear, so it has to read false again before that
                            // finish can run.
                            oneShotTime_flag = true;
                            // Message 14 needs enemies still at 0. A leader hit that also counted
                            // an enemy falls through to the else-if below.
                            tuto_chat = 14;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            surego = false;
                        }
                        else if ((hitNum >= 1 && hit_Leader != 1) || flowerUnTakeNum < 5) {
                    
                            // A hit on anything but the leader, or fewer than 5 untaken flowers,
                            // shows 165 instead.
                            player.SendMessage("removeBullet");
                            tuto_chat = 165;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            surego = false;
                        }
                    }
                    else if (stage_round == 5) {
                        // Round 5 looks up FlowerLifeControl again, with the same rule as round 4:
                        // the component must be on this GameObject.
                        var flowerLifeControl = (FlowerLifeControl) gameObject.GetComponent("FlowerLifeControl");
                        int flowerUnTakeNum = flowerLifeControl.getFlowerNum();
                        // Round 5 finishes with exactly 3 counted and no Enemy-tagged object left.
                        // oneShotTime_flag keeps winPanel_in to a single start.
                        if (enemies == 3 && !(GameObject.FindWithTag("Enemy")) && !oneShotTime_flag) {
                            // The flag is set before the coroutine starts. Even if winPanel_in
                            // runs to its first yield inside this call, the next pass sees the
                            // flag and skips this branch.
                            oneShotTime_flag = true;
                            StartCoroutine(winPanel_in("Btn"));
                        }
                        else if (flowerUnTakeNum < 5) {
                            // Fallback for round 5 when fewer than 5 flowers are untaken.
                            // removeBullet is sent while stage_round still reads 5, and then the
                            // round is set back to 4.
                            player.SendMessage("removeBullet");
                            tuto_chat = 167;
                            // With fewer than 5 untaken flowers, stage_round drops back to 4 and
                            // message 167 is shown.
                            stage_round = 4;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            // With surego cleared, the returned round 4 runs none of its checks
                            // until surego is set true again.
                            surego = false;   
                        }
                    }
                }
                else if (current_Level == 102) {
                    // Level 102 records the time of the first shot once. The checks below wait 0.7
                    // seconds after it. Example: a shot at 12.0 enables the checks from 12.7.
                    if (shotNum == 1 && !oneShotTime_flag) {
                        // oneShotTime_flag limits the time stamp below to once per run of level
                        // 102. A later pass with shotNum at 1 does not move it.
                        oneShotTime_flag = true;
                        oneShotTime = Time.time;
                    }
                    // This covers rounds 2 to 4 only. Round 5 always falls to the else branch
                    // because stage_round <= 4 fails.
                    if (shotNum > 0 && !(Time.time - oneShotTime < .7f) && stage_round <= 4) {
                        // Every branch inside rounds 2 to 4 clears surego. One message is shown
                        // per round, and the block then stays shut until surego is set again.
                        if (stage_round == 2) {
                            // One enemy counted with a "big" rock shows message 4. Any other state
                            // after the wait shows 20.
                            if (enemies == 1 && CurrentRockSize == "big") {
                                // Example: enemies 1 with CurrentRockSize "big" gives 4. Enemies 1
                                // with any other size, or enemies 0 with "big", gives 20.
                                tuto_chat = 4;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                            else {
                                tuto_chat = 20;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                        }
                        else if (stage_round == 3) {
                            // Two counted, a "big" rock and exactly one hit show 9. Anything else
                            // shows 20.
                            if (enemies == 2 && CurrentRockSize == "big" && hitNum == 1) {
                                // Example: enemies 2, "big" and hitNum 1 gives 9. The same state
                                // with hitNum 2 gives 20.
                                tuto_chat = 9;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                            else {
                                tuto_chat = 20;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                        }
                        else if (stage_round == 4) {
                            // Six counted, a "big" rock and exactly one shot show 24. Anything
                            // else shows 22.
                            if (enemies == 6 && CurrentRockSize == "big" && shotNum == 1) {
                                // Example: enemies 6, "big" and shotNum 1 gives 24. The same state
                                // with shotNum 2 gives 22. shotNum above 0 was already needed to
                                // reach this test.
                                tuto_chat = 24;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                            else {
                                tuto_chat = 22;
                                ui_levelcontrol.SendMessage("FadeOut");
                                ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                                surego = false;
                            }
                        }
                    }
                    else {  
                        if (stage_round == 5) {
                            // Round 5 opens the win panel once enemies reaches 1.
                            if (enemies >= 1) {
                                // This branch sets no flag of its own. Whether winPanel_in starts
                                // again on a later pass depends on go, surego and canSpawn still
                                // being set then.
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }
                }
                else if (current_Level == 103) {
                    // Level 103 has branches for rounds 2, 5 and 7 only. Other rounds pass through
                    // with no action.
                    if (stage_round == 2) {
                        // In round 2 of level 103, any count of 1 or more shows message 3.
                        if (enemies >= 1) {
                            // Example: enemies at 1 and enemies at 5 both show 3. The else-if
                            // below is tested only when enemies is 0.
                            tuto_chat = 3;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            surego = false;
                        }
                        else if (!(GameObject.FindWithTag("Enemy_box"))) {
                            // With nothing counted and no Enemy_box left, the round clears its
                            // counters and starts again through ResetStage2 with the gift spawner.
                            // Setting go to false stops this block from running the check again in
                            // the meantime.
                            go = false;
                            // enemies, shotNum and hitNum are cleared before ResetStage2 starts,
                            // so the restarted round counts from zero.
                            enemies = 0;
                            shotNum = 0;
                            hitNum = 0;
                            // No enemySpeed[1] or enemyNum[1] is written before this start, unlike
                            // the schedule branches, so slot 1 keeps its earlier values.
                            StartCoroutine(ResetStage2("SpawnEnemy_Gift_tutorial"));
                        }
                    }
                    else if (stage_round == 5) {
                        if (enemies >= 3) {
                            // hand_line and its children go off before the message, as in level
                            // 101 round 3.
                            hand_line.SetActiveRecursively(false);
                            tuto_chat = 9;
                            ui_levelcontrol.SendMessage("FadeOut");
                            ui_levelcontrol.SendMessage("tutorialsInfo_in", tuto_chat);
                            surego = false;
                            // Spawn_num is set to 2 here. Round 7 below finishes only when it
                            // reads 3.
                            Spawn_num = 2;
                        }
                    }
                    else if (stage_round == 7) {
                        // Round 7 finishes when Spawn_num reads 3, at least one enemy is counted,
                        // and no Enemy-tagged object is left.
                        if (Spawn_num == 3 && enemies >= 1 && !(GameObject.FindWithTag("Enemy"))) {
                            // This method writes Spawn_num only once, as 2 in round 5. The test
                            // here needs it to read 3.
                            StartCoroutine(winPanel_in("Btn"));
                        }
                    }
                }
                else if (current_Level == 70) {
                    // Level 70 rounds 1 to 5 follow EnemyListName for the first wave and
                    // EnemyListName_Final for the final wave. In each key the digits match the
                    // count and period its branch sets. Example: "n_2_5" sets enemyNum 2 every 5.
                    if (stage_round >= 1 && stage_round <= 5) {
                        // eachWaveTime from 0 to 30 is the first window. Example: at 31 this test
                        // fails and control moves to the hand-off branch below. eachWaveTime is
                        // never written in this method.
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Column 0 of the list fills slot 0. Only the keys tested here spawn
                            // anything.
                            if (EnemyListName[0] == "n_1_4") {
                                // The modulo test holds on every pass during the same tick. The
                                // is_ResetStage guard is therefore what stops slot 0 from being
                                // started again on each of those passes. Column 0 entries have no
                                // > 1 test, so this one also starts at 0: at 0, 4, 8 and so on up
                                // to 28.
                                if (eachWaveTime % 4 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // Slot k of enemySpeed, enemyNum and setEnemyPos goes with the
                                    // (k+1)th coroutine and its guard. Index 0 pairs with
                                    // ResetStage and is_ResetStage, 1 with ResetStage2, 2 with
                                    // ResetStage3, 3 with ResetStage4. The values are written
                                    // before StartCoroutine because a started coroutine runs up to
                                    // its first yield inside that call.
                                    enemySpeed[0] = .4f;
                                    // With enemyNum[0] at 1, this key starts one single per tick,
                                    // so n_1_4 starts at most eight singles in the window.
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    // This capacity branch is reached only when the spawn test
                                    // above failed. It also clears canSpawn, which shuts the whole
                                    // spawn block on later calls, not just this column.
                                    StartCoroutine(SpawnPause());
                                    // canSpawn is cleared right after SpawnPause starts. This
                                    // method never sets canSpawn back to true.
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "t_2_5") {
                                // Team groups of 2 start through SpawnEnemy_Team at 0, 5, 10, 15,
                                // 20, 25 and 30, seven ticks at most.
                                if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "n_2_5") {
                                // Same ticks as t_2_5, but through SpawnEnemy_Single: two singles
                                // at each of 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "n_3_6") {
                                // Ticks 0, 6, 12, 18, 24 and 30, with three singles each at speed
                                // .4f.
                                if (eachWaveTime % 6 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                        
                            // Each column of EnemyListName is its own if, not an else-if. Column 0
                            // and column 1 can therefore both start their slots in the same pass.
                            // A "none" key or a key not listed here spawns nothing for that
                            // column.
                            if (EnemyListName[1] != "none") {
                                if (EnemyListName[1] == "f_1_10") {
                                    // The eachWaveTime > 1 test stops this column from firing at
                                    // 0, where every modulo is 0. It starts at 10, 20 and 30
                                    // instead.
                                    if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                        // Headband starts in this key use speed 1f, against .4f
                                        // for the plain singles in column 0.
                                        enemySpeed[1] = 1f;
                                        enemyNum[1] = 1;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName[1] == "f_1_15") {
                                    // f_1_15 starts its headband at 15 and 30 only, the two
                                    // multiples of 15 above 1 in the window.
                                    if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[1] = 1f;
                                        enemyNum[1] = 1;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                            }
                        }   // wave tutorial
                        else if (eachWaveTime >= 31 && Spawn_num == EnemyListNum_waveTotal && !finalwaveDone) {
                            // The final wave is announced only when three things hold: the wave-1
                            // window has passed (31 or later), Spawn_num equals
                            // EnemyListNum_waveTotal, and the scene is empty. finalwaveIng latches
                            // so FadeAudio and ShowFinalWave run once.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                // FadeAudio starts with fadeTime and Fade.Out in the same pass as
                                // ShowFinalWave, so the music fade and the announcement begin
                                // together.
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                // finalwaveDone is read but never written in this method. The
                                // final window below stays shut until it turns true.
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            // Once finalwaveDone is set, eachWaveTime is again tested against a
                            // window that starts low. These rounds end their final window at 30.
                            if (eachWaveTime <= 30) {
                                // n_2_5 in the final list gives two singles at 0, 5, ..., 30, the
                                // same as in the first list.
                                if (EnemyListName_Final[0] == "n_2_5") {
                                    if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "(t_2_5)*2") {
                                    // This key starts two team groups of 2, one in slot 0 and one
                                    // in slot 1, both under the is_ResetStage guard.
                                    if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        // Four enemies start per tick here, two in each slot, at
                                        // 0, 5, ..., 30. Only is_ResetStage is tested before both
                                        // starts.
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Team"));
                                    
                                        enemySpeed[1] = .4f;
                                        enemyNum[1] = 2;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "n_2_4") {
                                    // Ticks 0, 4, 8, ..., 28: up to eight starts of two singles.
                                    if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "f_1_5") {
                                    // One headband at every 5-second tick from 0 to 30, at speed
                                    // 1f. Unlike the column 1 headband keys, this one also fires
                                    // at 0, because it has no > 1 test.
                                    if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = 1f;
                                        enemyNum[0] = 1;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                            
                                // A "none" key leaves column 1 of the final list empty. Any key
                                // not tested below does the same.
                                if (EnemyListName_Final[1] != "none") {
                                    // In the final wave of rounds 1 to 5, column 1 uses slot 2
                                    // (ResetStage3), because column 0's "(t_2_5)*2" entry uses
                                    // slots 0 and 1.
                                    if (EnemyListName_Final[1] == "t_3_11") {
                                        // Ticks 11 and 22 only, since 33 lies past the 30 window.
                                        if (eachWaveTime > 1 && eachWaveTime % 11 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                            enemySpeed[2] = .4f;
                                            enemyNum[2] = 3;
                                            StartCoroutine(ResetStage3("SpawnEnemy_Team"));
                                        }
                                        else if (checkEnemyInScene() >= maxEnemyInScene) {
                                            StartCoroutine(SpawnPause());
                                            canSpawn = false;
                                        }
                                    
                                    }
                                    else if (EnemyListName_Final[1] == "f_2_30") {
                                        // 12/18修改要出2個自行移動的頭巾怪
                                        if (eachWaveTime == 30 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                            // Two headbands start in slot 2 only on a pass where
                                            // eachWaveTime reads exactly 30, the last second of
                                            // this window.
                                            enemySpeed[2] = 1f;
                                            enemyNum[2] = 2;
                                            StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                        }
                                        else if (checkEnemyInScene() >= maxEnemyInScene) {
                                            StartCoroutine(SpawnPause());
                                            canSpawn = false;
                                        }
                                    }
                                    else if (EnemyListName_Final[1] == "f_1_10") {
                                        // Ticks 10, 20 and 30, one headband each in slot 2.
                                        if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                            enemySpeed[2] = 1f;
                                            enemyNum[2] = 1;
                                            StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                        }
                                        else if (checkEnemyInScene() >= maxEnemyInScene) {
                                            StartCoroutine(SpawnPause());
                                            canSpawn = false;
                                        }
                                    }
                                }
                            }   // wave 1
                            else if (Spawn_num == EnemyListNum_finalwaveTotal && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This is the snapshot step for rounds 1 to 5. Unlike rounds 21
                                // and up, the finish below has no minimum time.
                                savetmpEnemyNum = true;
                                // Example: enemies reads 12 here and 13 at the finish. The count
                                // rose while one enemy was left, and that runs the slow-motion
                                // branch below.
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == EnemyListNum_finalwaveTotal && !waveIng && EnemyInScene == 0) {
                                // The round ends once the final-wave total has been reached and
                                // the scene is empty. gotoNextWave carries level 70 into its next
                                // round.
                                if (tmpEnemyNum < enemies) {
                                    // Example: tmpEnemyNum 12 with enemies 12 skips both the
                                    // slowdown and the echo. tmpEnemyNum 12 with enemies 13 sets
                                    // Time.timeScale to 0.1 and plays oh_echo.
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                // gotoNextWave starts in the same pass that latched waveIng, and
                                // Time.timeScale may still be 0.1 at that point.
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }
                    else if (stage_round >= 21) {
                        // Rounds 21 and up reuse the table-driven layout. They have more keys, a
                        // final window up to 60, and a time floor on the finish.
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // hd_4_6 starts four through SpawnEnemy_Follow_helmet at speed .3f, at
                            // 0, 6, 12, 18, 24 and 30.
                            if (EnemyListName[0] == "hd_4_6") {
                                if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 4;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "n_3_5") {
                                // Three singles at 0, 5, ..., 30, seven ticks at most.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "d&td_3&2_6") {
                                // This key starts slot 0 (3 followers) and slot 3 (2 follow-team)
                                // together every 6 seconds, both under the is_ResetStage guard.
                                if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                                
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Follow_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "t_2&3_6") {
                                // Slot 0 takes a team of 2 and slot 3 a team of 3, so five enemies
                                // start per tick at 0, 6, 12, 18, 24 and 30. Slot 3 starts through
                                // ResetStage4 with only is_ResetStage tested.
                                if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team"));
                                
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 3;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "td_3_5") {
                                // Follow_Team groups of 3 at speed .3f, at 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "h_2_5") {
                                // Two Single_helmet starts per tick at 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[0] == "ht_3_5") {
                                // Team_helmet groups of 3 at 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                        
                            // In rounds 21 and up, column 1 is tested without a "none" check. A
                            // key that matches nothing spawns nothing for this column.
                            if (EnemyListName[1] == "ht_3_12") {
                                // Ticks 12 and 24, since 36 lies outside the window.
                                if (eachWaveTime > 1 && eachWaveTime % 12 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[1] == "st_2_10_b20s") {
                                // The <= 20 cap limits this entry to 10 and 20, dropping the tick
                                // at 30.
                                if (eachWaveTime > 1  && eachWaveTime <= 20 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Shield teams use speed .1f, the lowest speed value written
                                    // anywhere in this method.
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName[1] == "f_2_10") {
                                // Two headbands at 10, 20 and 30.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }  
                            }
                            else if (EnemyListName[1] == "t_3_10") {
                                // Teams of 3 at 10, 20 and 30 through SpawnEnemy_Team.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }  
                            }
                        
                            // Column 2 goes to slot 2 through ResetStage3 and is_ResetStage3 and,
                            // like column 1, has no none check. p_1_15 starts one Single_weapon at
                            // 15 and 30.
                            if (EnemyListName[2] == "p_1_15") {
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName[2] == "f_1_15") {
                                // One headband at 15 and 30.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                            else if (EnemyListName[2] == "p_1_20s") {
                                // Fires only on passes where eachWaveTime reads exactly 20.
                                if (eachWaveTime == 20 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon in slot 2, at speed .3f.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName[2] == "s_2_15s") {
                                // Fires only on passes where eachWaveTime reads exactly 15.
                                if (eachWaveTime == 15 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Two Single_shield in slot 2 at speed .1f.
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                        
                        }   // wave 2
                        else if (eachWaveTime >= 31 && Spawn_num == EnemyListNum_waveTotal && !finalwaveDone) {
                            // Same hand-off as rounds 1 to 5: once the scene is empty, the audio
                            // fades and ShowFinalWave is sent, once.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            // The final window runs to 60 here, against 30 for rounds 1 to 5.
                            if (eachWaveTime <= 60) {
                                // Helmet pairs every 5 seconds from 0 to 60, up to thirteen
                                // starts.
                                if (EnemyListName_Final[0] == "h_2_5") {
                                    if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "hd&d_2&3_8") {
                                    // At 0, 8, 16, ..., 56, slot 0 takes two Follow_helmet and
                                    // slot 1 three Follow, five enemies per tick.
                                    if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = .3f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                    
                                        enemySpeed[1] = .3f;
                                        enemyNum[1] = 3;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "s&n_2_4") {
                                    // At 0 this key places three fixed spawns in slots 3, 1 and 2,
                                    // all under the is_ResetStage4 guard. Columns 1 and 2 below
                                    // also use slots 2 and 3, but only after 1 second or at their
                                    // fixed ticks.
                                    if (eachWaveTime == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .1f;
                                        enemyNum[3] = 1;
                                        // setEnemyPos is written per slot before the start, just
                                        // like speed and count. The three fixed spawns differ only
                                        // in this entry and the slot they use.
                                        setEnemyPos[3] = 1;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));
                                    
                                        enemySpeed[1] = .1f;
                                        enemyNum[1] = 1;
                                        setEnemyPos[1] = 4;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                    
                                        enemySpeed[2] = .1f;
                                        enemyNum[2] = 1;
                                        setEnemyPos[2] = 6;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                    }
                                    else if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        // 0 % 4 == 0, so on a pass at 0 where the fixed branch
                                        // above is blocked, this branch can start slot 0 as well.
                                        // After that it fires every 4 seconds.
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "h_2_8") {
                                    // Helmet pairs at 0, 8, ..., 56, up to eight starts.
                                    if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = .4f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "f&n_1_5") {
                                    // Each tick from 0 to 60 in steps of 5 starts one headband in
                                    // slot 0 and one single in slot 1, both under is_ResetStage.
                                    if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[0] = 1f;
                                        enemyNum[0] = 1;
                                        StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                    
                                        enemySpeed[1] = .4f;
                                        enemyNum[1] = 1;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[0] == "s&p&hd_2_7") {
                                    // This key places shield spawns at 0 and weapon spawns at 5,
                                    // at the same three positions in slots 3, 1 and 2. Speeds
                                    // differ per slot.
                                    if (eachWaveTime == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .25f;
                                        enemyNum[3] = 1;
                                        setEnemyPos[3] = 5;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));
                                    
                                        enemySpeed[1] = .2f;
                                        enemyNum[1] = 1;
                                        setEnemyPos[1] = 2;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                    
                                        enemySpeed[2] = .1f;
                                        enemyNum[2] = 1;
                                        setEnemyPos[2] = 8;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                    }
                                    else if (eachWaveTime == 5 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        // The tick at 5 reuses the positions from the tick at 0,
                                        // and is guarded by the same is_ResetStage4.
                                        enemySpeed[3] = .3f;
                                        enemyNum[3] = 1;
                                        setEnemyPos[3] = 5;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon_fix"));
                                    
                                        enemySpeed[1] = .25f;
                                        enemyNum[1] = 1;
                                        setEnemyPos[1] = 2;
                                        StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));
                                    
                                        enemySpeed[2] = .15f;
                                        enemyNum[2] = 1;
                                        setEnemyPos[2] = 8;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));
                                    }
                                    else if (eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                        // Slot 0 starts at 7, 14 and so on. At 0 this branch only
                                        // gets a chance on a pass where the fixed branch above is
                                        // blocked.
                                        enemySpeed[0] = .3f;
                                        enemyNum[0] = 2;
                                        StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                            
                                // In these rounds the final list's column 1 always uses slot 2 and
                                // column 2 always uses slot 3.
                                if (EnemyListName_Final[1] == "hd_2_10") {
                                    // Final column 1 keys use slot 2. hd_2_10 starts two
                                    // Follow_helmet at 10, 20, 30, 40, 50 and 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = .3f;
                                        enemyNum[2] = 2;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Follow_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                                else if (EnemyListName_Final[1] == "n_3_10") {
                                    // Three singles at 10, 20, ..., 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = .4f;
                                        enemyNum[2] = 3;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }    
                                }
                                else if (EnemyListName_Final[1] == "s_1_15") {
                                    // One Single_shield at 15, 30, 45 and 60, at speed .1f.
                                    if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = .1f;
                                        enemyNum[2] = 1;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                                else if (EnemyListName_Final[1] == "h_2_10") {
                                    // Helmet pairs at 10, 20, ..., 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = .4f;
                                        enemyNum[2] = 2;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[1] == "f_1_15") {
                                    // One headband at 15, 30, 45 and 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = 1f;
                                        enemyNum[2] = 1;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }
                                }
                                else if (EnemyListName_Final[1] == "f_1_10") {
                                    // One headband at 10, 20, ..., 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = 1f;
                                        enemyNum[2] = 1;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                                else if (EnemyListName_Final[1] == "s_3_18s") {
                                    // Three Single_shield only on a pass at exactly 18.
                                    if (eachWaveTime == 18 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[2] = .1f;
                                        enemyNum[2] = 3;
                                        StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                            
                                // Final column 2 keys use slot 3 through ResetStage4. t_3_25
                                // starts teams of 3 at 25 and 50.
                                if (EnemyListName_Final[2] == "t_3_25") {
                                    if (eachWaveTime > 1 && eachWaveTime % 25 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .4f;
                                        enemyNum[3] = 3;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Team"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                                else if (EnemyListName_Final[2] == "p_1_15") {
                                    // One Single_weapon at 15, 30, 45 and 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .3f;
                                        enemyNum[3] = 1;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }     
                                }
                                else if (EnemyListName_Final[2] == "p_2_20s") {
                                    // Two Single_weapon only on a pass at exactly 20.
                                    if (eachWaveTime == 20 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .3f;
                                        enemyNum[3] = 2;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }    
                                }
                                else if (EnemyListName_Final[2] == "n_4_60s") {
                                    // Fires only at 60, the last second of the window. This is why
                                    // the finish below waits until 62.
                                    if (eachWaveTime == 60 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .4f;
                                        enemyNum[3] = 4;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }    
                                }
                                else if (EnemyListName_Final[2] == "s_2_20") {
                                    // Shield pairs at 20, 40 and 60.
                                    if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .1f;
                                        enemyNum[3] = 2;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }    
                                }
                                else if (EnemyListName_Final[2] == "ht_3_13") {
                                    // Team_helmet groups of 3 at 13, 26, 39 and 52.
                                    if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                        enemySpeed[3] = .4f;
                                        enemyNum[3] = 3;
                                        StartCoroutine(ResetStage4("SpawnEnemy_Team_helmet"));
                                    }
                                    else if (checkEnemyInScene() >= maxEnemyInScene) {
                                        StartCoroutine(SpawnPause());
                                        canSpawn = false;
                                    }   
                                }
                            
                            
                            }   // wave 3
                            else if (Spawn_num == EnemyListNum_finalwaveTotal && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // The snapshot is taken on the first pass with exactly one enemy
                                // left in the scene. It has to sit ahead of the finish branch
                                // below, which needs zero. If the scene count drops from two or
                                // more straight to zero, no snapshot is taken for this wave, and
                                // tmpEnemyNum keeps whatever it held before.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (eachWaveTime >= 62 && Spawn_num == EnemyListNum_finalwaveTotal && !waveIng && EnemyInScene == 0) {
                                // The eachWaveTime >= 62 test keeps the round open past the final
                                // wave's last timed spawn, the n_4_60s group at 60. The scene can
                                // empty out before 60; without this floor the round would move on
                                // before that group appears.
                                if (tmpEnemyNum < enemies) {
                                    // This runs only when enemies rose after the snapshot, that
                                    // is, while the last enemy was on screen. Time.timeScale 0.1
                                    // runs game time at a tenth of real time. Every WaitForSeconds
                                    // counted from here on stretches by the same factor, e.g. one
                                    // second takes ten.
                                    Time.timeScale = 0.1f;
                                    // play_oneshot receives the clip name oh_echo as its one
                                    // argument. Round 6 sends crow_hit_echo in this place instead.
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                // waveIng latches so gotoNextWave starts only once. The finish
                                // test above needs it clear.
                                waveIng = true;
                                // gotoNextWave can start while Time.timeScale is still 0.1 from
                                // the line above.
                                StartCoroutine(gotoNextWave());
                            }
                        
                        }
                    
                    }
                    else if (stage_round == 6) {
                        // Rounds 6 to 20 of level 70 are scheduled in code instead of from
                        // EnemyListName. Each wave is one else-if chain, so at most one spawn
                        // branch runs per pass, and an earlier branch takes any tick it shares
                        // with a later one.
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // At 10, 20 and 30 both this test and the one below hold. The team
                            // group in slot 1 only starts on a pass where this branch is blocked
                            // by is_ResetStage.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                // Two singles in slot 0 at 0, 5, ..., 30.
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                // This capacity branch is the last else-if, so it runs only when
                                // every spawn test above failed on this pass and the scene is at
                                // or over maxEnemyInScene.
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            // Unlike the table-driven rounds, this hand-off needs no Spawn_num
                            // total, only the time and an empty scene.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                // The fade and the announcement happen in one pass, once
                                // EnemyInScene reads 0 at 31 or later.
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                                // Voice is muted when the final wave starts. In this round it is
                                // turned back on only inside the slow-motion branch below.
                                soundFX.SendMessage ("setnoVoice" , true);
                            }
                        
                        }
                        else if (finalwaveDone) {
                            // This round's final window runs to 40, as in rounds 7 to 10. Rounds
                            // 11 to 15 run to 50, and rounds 16 to 20 to 60.
                            if (eachWaveTime <= 40) {
                                // The crow at 5-second ticks comes first, so the groups of two in
                                // slot 2 at 22 only start when nothing above takes that pass.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // Crows use speed .8f. One starts in slot 0 at every multiple
                                    // of 5 from 0 to 40.
                                    enemySpeed[0] = .8f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Crow"));    
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 22 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // The % 22 crow group can only fire at 22, since 44 is outside
                                    // the 40-second window.
                                    enemySpeed[2] = .8f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Crow"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime == 40 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // 40 also passes the % 5 test above, so the single crow in
                                    // slot 3 starts only on a pass where slot 0 is guarded. The
                                    // eachWaveTime > 1 part adds nothing once == 40 holds.
                                    enemySpeed[3] = .8f;
                                    enemyNum[3] = 1;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Crow"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 21 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // 21 is this round's fixed total, in the place
                                // EnemyListNum_finalwaveTotal takes in the table-driven rounds. If
                                // Spawn_num never reads 21, neither this snapshot nor the finish
                                // below runs.
                                savetmpEnemyNum = true;
                                // Same snapshot step as the table-driven rounds, read against the
                                // fixed 21.
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 21 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    // Example: tmpEnemyNum 20 with enemies 21 slows time to 0.1.
                                    // Equal values skip both the slowdown and turning voice back
                                    // on.
                                    Time.timeScale = 0.1f;
                                    // This round plays its own echo sound and sends setnoVoice
                                    // false. That undoes the mute from the final-wave start only
                                    // when the slow-motion branch runs.
                                    soundFX.SendMessage("play_oneshot" , "crow_hit_echo");
                                    soundFX.SendMessage ("setnoVoice" , false);
                                }
                                waveIng = true;
                                // waveIng, latched on the line above, keeps this start to one.
                                StartCoroutine(gotoNextWave());  
                            }
                        }
                    }   // 第6關
                    else if (stage_round == 7) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two Follow groups of 2 in slots 0 and 1 at 0, 6, ..., 30, both under
                            // is_ResetStage.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                            
                                enemySpeed[1] = .3f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                // One crow in slot 3 at 15. At 30 it starts only on a pass where
                                // slot 0 is guarded, because 30 % 6 == 0.
                                enemySpeed[3] = .8f;
                                enemyNum[3] = 1;
                                StartCoroutine(ResetStage4("SpawnEnemy_Crow"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            // Example: at 35 with two enemies left nothing happens. The first pass
                            // where EnemyInScene reads 0 announces the final wave.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // The < 30 test stops the paired follow groups after 24. They
                                // start at 0, 8, 16 and 24.
                                if (eachWaveTime < 30 && eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                                
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One headband in slot 2 at 15. At 30 the follow branch above
                                    // is already out through its < 30 test, so 30 reaches this
                                    // branch too.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Three singles in slot 3 at 20 and 40. 40 % 8 == 0, but the <
                                    // 30 test above leaves 40 to this branch.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 3;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 30 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // 30 also passes the % 15 test above, so this crow pair starts
                                    // only on a pass where slot 2 is guarded. Slot 3 is also used
                                    // by the % 20 singles at 20 and 40 and by the six singles at
                                    // 35.
                                    enemySpeed[3] = .8f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Crow"));
                                }
                                else if (eachWaveTime == 35 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // At 35 six singles start in slot 3, the largest single group
                                    // of this round.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 6;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 28 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 28.
                                savetmpEnemyNum = true;
                                // tmpEnemyNum keeps this value until the finish below compares it
                                // with enemies.
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 28 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }   // 第7關
                    else if (stage_round == 8) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Teams of 3 in slot 0 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Crows at 10, 20 and 30. All three are multiples of 5, so a crow
                                // starts only on a pass where slot 0 is guarded.
                                enemySpeed[1] = .8f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Crow"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One helmet in slot 0 at every multiple of 5 from 0 to 40.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Teams of 3 in slot 1 at 10, 20, 30 and 40. Each also passes
                                    // % 5, so slot 0 must be guarded first.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15 and 30. Both pass % 5, and 30 also passes %
                                    // 10, so this branch waits on those slots' guards.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (Spawn_num == 25 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 25.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 25 && !waveIng && EnemyInScene == 0) {
                                // The finish needs Spawn_num at 25 and an empty scene. There is no
                                // time floor, so it can run on the first pass where both hold.
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        
                        }
                    }   // 第8關
                    else if (stage_round == 9) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles in slot 0 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime == 7 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                // With == 7 the eachWaveTime > 1 part adds nothing. Three crows
                                // start in slot 3 once, at 7.
                                enemySpeed[3] = .8f;
                                enemyNum[3] = 3;
                                StartCoroutine(ResetStage4("SpawnEnemy_Crow"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Helmets at 10, 20 and 30. Each is also a multiple of 5, so they
                                // start only when slot 0 is guarded.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                        
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 15 and 30, also multiples of 5.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1

                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One helmet in slot 0 at 0, 4, 8, ..., 40.
                                if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                            
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Three Follow in slot 2 at 10 and 30, which % 4 does not
                                    // take. At 20 and 40 they need slot 0 guarded first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime == 40 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // 40 passes both the % 4 and % 10 tests above. The headband in
                                    // slot 1 therefore starts at 40 only on a pass where slots 0
                                    // and 2 are both guarded.
                                    enemySpeed[1] = 1f;
                                
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 29 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 29.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 29 && !waveIng && EnemyInScene == 0) {
                                // Example: a snapshot of 40 and enemies 41 here slows time and
                                // plays oh_echo before gotoNextWave starts.
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }  
                    }   // 第9關
                    else if (stage_round == 10) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // One single in slot 0 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 1;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 7 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // There is no > 1 test here, and 0 % 7 == 0. At 0 this branch can
                                // start on a pass where slot 0's branch is blocked. Its other
                                // ticks are 7, 14, 21 and 28.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Teams of 3 at 15 and 30. Both are multiples of 5, so slot 0 must
                                // be guarded first.
                                enemySpeed[2] = .4f;
                                enemyNum[2] = 3;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One headband in slot 0 at 0, 4, ..., 40, at speed 1f.
                                if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Team_helmet pairs at 10 and 30 freely. At 20 and 40 the % 4
                                    // branch comes first.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Follow_Team groups of 3 at 15, which no branch above takes.
                                    // At 30 the % 10 branch comes first.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow_Team"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 16 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Both ticks of this branch, 16 and 32, also pass the % 4 test
                                    // above. The crows start only on passes where slot 0 is
                                    // guarded.
                                    enemySpeed[3] = .8f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Crow"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 33 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 33.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 33 && !waveIng && EnemyInScene == 0) {
                                // The finish for this round reads Spawn_num 33, the same total as
                                // rounds 14 and 16.
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }   // 第10關
                    else if (stage_round == 11) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Team_helmet pairs in slot 0 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));    
                            }
                            else if (eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // One helmet at every multiple of 5 from 0 to 50.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Follow_helmet groups of 3 at 10, 20, ..., 50. All are
                                    // multiples of 5, so slot 0 must be guarded first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 25 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // The only tick for % 25 in this window that is not taken
                                    // earlier is 25. Even there the % 5 branch comes first, so
                                    // slot 1 starts only when slot 0 is guarded. At 50 both % 5
                                    // and % 10 come first.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 29 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 29.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 29 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }  
                    } // 第11關
                    else if (stage_round == 12) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband pairs at 8, 16 and 24. None is a multiple of 5, so no
                                // branch above takes them.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // One helmet at 0, 6, 12, ..., 48.
                                if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Four singles in slot 2 at 10, 20, 40 and 50. 30 is a
                                    // multiple of 6 and goes to slot 0 first.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 4;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 15 and 45. At 30 both branches above
                                    // come first.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 27 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 27.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 27 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }  
                    } // 第12關
                    else if (stage_round == 13) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Team_helmet pairs at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 10, 20 and 30, all multiples of 5, so slot 0 must
                                // be guarded first.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // One Single_weapon at 15 and 30, again behind the % 5 branch. At
                                // 30 it is also behind % 10.
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // At 0, 8, ..., 48 slot 0 takes two Follow_helmet and slot 1 three
                                // Follow, under is_ResetStage only.
                                if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 10, 20, 30 and 50. 40 is a multiple of
                                    // 8 and goes to the branch above first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One headband in slot 3 at 13, 26 and 39, since 52 is past
                                    // the window.
                                    enemySpeed[3] = 1f;
                                    enemyNum[3] = 1;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 34 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 34.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 34 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }  
                    }   // 第13關
                    else if (stage_round == 14) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 15 and 30, also behind the % 5 branch.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // At 0 three fixed shield spawns are placed in slots 0, 1 and 2
                                // under the is_ResetStage guard.
                                if (eachWaveTime == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // The three starts at 0 all use speed .1f and differ only in
                                    // slot and setEnemyPos: 5, 2 and 8.
                                    enemySpeed[0] = .1f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // The eachWaveTime > 1 test leaves tick 0 to the fixed trio
                                    // above, even on passes where the trio is blocked.
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // This branch is tested before the % 15 one. Weapons come at
                                    // 20 and 40 and helmets at 15, 30 and 45. Both 20 and 40 also
                                    // pass the % 4 test above, so the weapon starts there only
                                    // when slot 0 is guarded.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Helmets at 15, 30 and 45. None is a multiple of 4 or 20, so
                                    // no branch above takes them.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 33 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 33.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 33 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        } 
                    }   // 第14關
                    else if (stage_round == 15) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Follow_Team groups of 4 at 0, 5, ..., 30, at speed .3f.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 4;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_Team"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime == 20 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // The shield in slot 1 comes first at 15, 30 and 45.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime <= 25 && eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // The <= 25 and > 25 tests split the window. Groups of five
                                    // start at 7, 14 and 21. Headbands in slot 2 start at 36, 42
                                    // and 48, and at 30 only when slot 1 is guarded.
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 25 &&  eachWaveTime % 6 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // The > 25 test keeps headbands out of the first half of the
                                    // window.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 22 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 22.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 22 && !waveIng && EnemyInScene == 0) {
                                // The finish reads Spawn_num 22, the lowest fixed total in level
                                // 70.
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                        
                    }   // 第15關
                    else if (stage_round == 16) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Slots 1 and 2 start together every 8 seconds, from 0 onward, under
                            // the is_ResetStage2 guard alone.
                            if (eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                enemySpeed[2] = .4f;
                                enemyNum[2] = 2;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                // Helmets at 10, 20 and 30. None is a multiple of 8, so the branch
                                // above does not take them.
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 1;
                                StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 15. At 30 the % 10 branch comes first.
                                enemySpeed[3] = 1f;
                                enemyNum[3] = 1;
                                StartCoroutine(ResetStage4("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Team_helmet groups of 3 at 0, 7, 14, ..., 56.
                                if (eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime == 15 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // 15 does not pass the % 7 test above, so at 15 the shield
                                    // pair in slot 3 starts unless slot 3 is guarded.
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Two singles at speed .45f at 8, 16, 24, 32, 40 and 48. 56 is
                                    // a multiple of 7 and goes to slot 0 first.
                                    enemySpeed[2] = .45f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Of this branch's ticks, 20 and 60 do not pass % 8, but 40
                                    // does. At 40 the headband starts only when slot 2 is guarded.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 33 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 33.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 33 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }   // 第16關
                    else if (stage_round == 17) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three Follow in slot 0 and a Follow_Team of 3 in slot 1 at 0, 6,
                            // ..., 30, both under is_ResetStage.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                            
                                enemySpeed[1] = .3f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Follow_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Two singles at every multiple of 5 from 0 to 60.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Helmet pairs at 10, 20, ..., 60, all of which are also
                                    // multiples of 5.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15, 30, 45 and 60, all behind % 5. 30 and 60
                                    // are also behind % 10.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime == 20 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // A Single_weapon pair only at 20, behind both % 5 and % 10.
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 36 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 36.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 36 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }   // 第17關
                    else if (stage_round == 18) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = .1f;
                                enemyNum[2] = 3;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team_shield"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // The < 60 test leaves tick 60 to the six-single branch below.
                                // Without it, 60 % 5 == 0 would let this branch take that tick.
                                if (eachWaveTime % 5 == 0 && eachWaveTime < 60 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime % 20 == 0 && eachWaveTime <= 40 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // The <= 40 test limits the shield group of five to 20 and 40.
                                    // At 0 the branch above comes first.
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 5;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime == 30 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // 30 also passes % 5 above, so the weapon in slot 1 starts at
                                    // 30 only on a pass where slot 0 is guarded.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime == 60 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Six singles start in slot 2 at 60, the last second of the
                                    // window.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 6;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 40 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 40.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 40 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                    }   // 第18關
                    else if (stage_round == 19) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Four Follow_helmet at 0, 6, ..., 30.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 4;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 11 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Teams of 3 at 11 and 22, neither of which is a multiple of 6.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 15. At 30 the % 6 branch comes first.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Six singles at 0, 10, 20, ..., 60.
                                if (eachWaveTime % 10 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 6;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Every multiple of 20 is also a multiple of 10, so shield
                                    // pairs start at 20, 40 and 60 only when slot 0 is guarded.
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15 and 45 freely. 30 and 60 go to the % 10
                                    // branch first.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 24 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 24.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 24 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        }
                        
                    }   // 第19關
                    else if (stage_round == 20) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Helmet pairs at 8, 16 and 24, none of which is a multiple of 5.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 15 and 30, both behind the % 5 branch.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                                finalwaveIng = true;
                            }
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // At 0 three fixed shield spawns are placed in slots 0, 1 and 2
                                // under the is_ResetStage guard.
                                if (eachWaveTime == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // The speeds differ per slot: .25f, .2f and .1f, at positions
                                    // 5, 2 and 8.
                                    enemySpeed[0] = .25f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .2f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime == 5 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // At 5 weapon spawns are placed at the same three positions,
                                    // again guarded by is_ResetStage.
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[1] = .25f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[2] = .15f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));
                                }
                                else if (eachWaveTime % 7 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // There is no > 1 test here. Follow helmets start in slot 3 at
                                    // 7, 14 and so on. Ticks 0 and 5 go to the fixed branches
                                    // above when those are clear.
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Follow_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Team_helmet groups of 3 at 13, 26, 39 and 52. No branch
                                    // above takes those ticks.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime > 30 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // The > 30 test limits headbands to 40, 50 and 60.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 30 && eachWaveTime % 15 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // This branch runs at 45. 60 also passes % 10, and the % 10
                                    // branch above comes first, so here a weapon and shield pair
                                    // starts at 60 only when slot 1 is guarded.
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_weapon"));
                                
                                    enemySpeed[2] = .2f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 38 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 38.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 38 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo" );
                                }
                                waveIng = true;
                                StartCoroutine(gotoNextWave());
                            }
                        } 
                    }  // 第20關
                }   // 第70關
                else if (current_Level == 91) {
                    // Level 91 runs the same table-driven schedule as level 70 rounds 21 and up,
                    // with no stage_round split. When its final wave ends, it also goes on through
                    // gotoNextWave.
                    if (eachWaveTime <= 30 && !finalwaveDone) {
                        // hd_4_6 in level 91: four Follow_helmet at 0, 6, ..., 30, the same as in
                        // level 70 rounds 21 and up.
                        if (EnemyListName[0] == "hd_4_6") {
                            if (eachWaveTime % 6 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 4;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "n_3_5") {
                            // Three singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "d&td_3&2_6") {
                            // Three Follow in slot 0 and a Follow_Team of 2 in slot 3 at 0, 6,
                            // ..., 30, both under is_ResetStage.
                            if (eachWaveTime % 6 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                            
                                enemySpeed[3] = .3f;
                                enemyNum[3] = 2;
                                StartCoroutine(ResetStage4("SpawnEnemy_Follow_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "t_2&3_6") {
                            // Teams of 2 and 3 in slots 0 and 3 at 0, 6, ..., 30.
                            if (eachWaveTime % 6 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team"));
                            
                                enemySpeed[3] = .4f;
                                enemyNum[3] = 3;
                                StartCoroutine(ResetStage4("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "td_3_5") {
                            // Follow_Team groups of 3 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "h_2_5") {
                            // Helmet pairs at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[0] == "ht_3_5") {
                            // Team_helmet groups of 3 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 &&  !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                    
                        // Column 1 uses slot 1 in level 91's first wave, the same as in level 70
                        // rounds 21 and up.
                        if (EnemyListName[1] == "ht_3_12") {
                            // Ticks 12 and 24 in slot 1.
                            if (eachWaveTime > 1 && eachWaveTime % 12 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team_helmet"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[1] == "st_2_10_b20s") {
                            // The <= 20 cap limits the shield teams of 2 to 10 and 20.
                            if (eachWaveTime > 1  && eachWaveTime <= 20 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .1f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team_shield"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }
                        else if (EnemyListName[1] == "f_2_10") {
                            // Two headbands at 10, 20 and 30.
                            if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }  
                        }
                        else if (EnemyListName[1] == "t_3_10") {
                            // Teams of 3 at 10, 20 and 30.
                            if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }  
                        }
                    
                        if (EnemyListName[2] == "p_1_15") {
                            // One Single_weapon at 15 and 30 in slot 2.
                            if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }    
                        }
                        else if (EnemyListName[2] == "f_1_15") {
                            // One headband at 15 and 30.
                            if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }   
                        }
                        else if (EnemyListName[2] == "p_1_20s") {
                            // One Single_weapon only on a pass at exactly 20.
                            if (eachWaveTime == 20 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }    
                        }
                        else if (EnemyListName[2] == "s_2_15s") {
                            // Two Single_shield only on a pass at exactly 15.
                            if (eachWaveTime == 15 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[2] = .1f;
                                enemyNum[2] = 2;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }   
                        }
                    
                    }   // wave 1
                    else if (eachWaveTime >= 31 && Spawn_num == EnemyListNum_waveTotal && !finalwaveDone) {
                        // The hand-off to the final wave again needs the wave-1 window passed,
                        // Spawn_num at EnemyListNum_waveTotal, and an empty scene.
                        if (EnemyInScene == 0 && !finalwaveIng) {
                            // The fade and ShowFinalWave start together on the first pass with an
                            // empty scene.
                            StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                            WaveScript.SendMessage ("ShowFinalWave");
                            finalwaveIng = true;
                        }
                    
                    }
                    else if (finalwaveDone) {
                        // Level 91's final window runs to 60, with the same key set as level 70
                        // rounds 21 and up.
                        if (eachWaveTime <= 60) {
                            if (EnemyListName_Final[0] == "h_2_5") {
                                // Helmet pairs every 5 seconds from 0 to 60.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[0] == "hd&d_2&3_8") {
                                // At 0, 8, ..., 56, two Follow_helmet in slot 0 and three Follow
                                // in slot 1.
                                if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[0] == "s&n_2_4") {
                                // As in level 70, this key's fixed spawns at 0 use slots 3, 1 and
                                // 2 under the is_ResetStage4 guard.
                                if (eachWaveTime == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 1;
                                    setEnemyPos[3] = 1;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 4;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 6;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[0] == "h_2_8") {
                                // Helmet pairs at 0, 8, ..., 56.
                                if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[0] == "f&n_1_5") {
                                // One headband in slot 0 and one single in slot 1 at every
                                // multiple of 5 from 0 to 60.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[0] == "s&p&hd_2_7") {
                                // Shield starts at 0 in slots 3, 1 and 2, at positions 5, 2 and 8,
                                // under is_ResetStage4.
                                if (eachWaveTime == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .25f;
                                    enemyNum[3] = 1;
                                    setEnemyPos[3] = 5;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .2f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime == 5 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 1;
                                    setEnemyPos[3] = 5;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[1] = .25f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[2] = .15f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));
                                }
                                else if (eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                        
                            if (EnemyListName_Final[1] == "hd_2_10") {
                                // Two Follow_helmet in slot 2 at 10, 20, ..., 60.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                            else if (EnemyListName_Final[1] == "n_3_10") {
                                // Three singles at 10, 20, ..., 60.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName_Final[1] == "s_1_15") {
                                // One Single_shield at 15, 30, 45 and 60.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                            else if (EnemyListName_Final[1] == "h_2_10") {
                                // Helmet pairs at 10, 20, ..., 60.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[1] == "f_1_15") {
                                // One headband at 15, 30, 45 and 60.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }
                            else if (EnemyListName_Final[1] == "f_1_10") {
                                // One headband at 10, 20, ..., 60.
                                if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                            else if (EnemyListName_Final[1] == "s_3_18s") {
                                // Three Single_shield only at 18.
                                if (eachWaveTime == 18 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                        
                            if (EnemyListName_Final[2] == "t_3_25") {
                                // Teams of 3 in slot 3 at 25 and 50.
                                if (eachWaveTime > 1 && eachWaveTime % 25 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 3;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                            else if (EnemyListName_Final[2] == "p_1_15") {
                                // One Single_weapon at 15, 30, 45 and 60.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 1;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }     
                            }
                            else if (EnemyListName_Final[2] == "p_2_20s") {
                                // Two Single_weapon only at 20.
                                if (eachWaveTime == 20 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName_Final[2] == "n_4_60s") {
                                // Four singles only at 60, the tick the 62 floor below waits past.
                                if (eachWaveTime == 60 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 4;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName_Final[2] == "s_2_20") {
                                // Shield pairs at 20, 40 and 60.
                                if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }    
                            }
                            else if (EnemyListName_Final[2] == "ht_3_13") {
                                // Team_helmet groups of 3 at 13, 26, 39 and 52.
                                if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 3;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Team_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }   
                            }
                        
                        
                        }   // wave 3
                        else if (Spawn_num == EnemyListNum_finalwaveTotal && EnemyInScene == 1 && !savetmpEnemyNum) {
                            // This snapshot has to come before the finish branch below: it needs
                            // one enemy left, the finish needs zero.
                            savetmpEnemyNum = true;
                            // tmpEnemyNum keeps this value for the comparison in the finish below.
                            tmpEnemyNum = enemies;
                        }
                        else if (eachWaveTime >= 62 &&  Spawn_num == EnemyListNum_finalwaveTotal && !waveIng && EnemyInScene == 0) {
                            // Same floor as in level 70 rounds 21 and up. The n_4_60s entry spawns
                            // only at 60, so the finish waits until 62.
                            if (tmpEnemyNum < enemies) {
                                // Example: a snapshot of 30 and enemies 31 at the finish sets
                                // Time.timeScale to 0.1 and plays oh_echo.
                                Time.timeScale = 0.1f;
                                soundFX.SendMessage("play_oneshot" , "oh_echo");
                            }
                            waveIng = true;
                            // Level 91 moves on through gotoNextWave, the same as level 70.
                            StartCoroutine(gotoNextWave());
                        }
                    
                    }
                }
                else if (current_Level > 70 && current_Level <= 90) {
                    // Levels 71 to 90 choose the schedule by stage_round. Each round ends with
                    // winPanel_in instead of gotoNextWave, so here one round is one level.
                    if (stage_round == 1) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // One single at 0, 5, ..., 30, in slot 0 only.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 1;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                        
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            // The hand-off comes once eachWaveTime reaches 31 and the scene is
                            // empty, as in level 70 rounds 6 to 20.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            // The final window runs to 30 in rounds 1 to 5 of this range, to 40 in
                            // 6 to 10, to 50 in 11 to 15 and to 60 in 16 to 20.
                            if (eachWaveTime <= 30) {
                                // Two singles at 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            
                            }   // wave 2
                            else if (Spawn_num == 14 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 14.
                                savetmpEnemyNum = true;
                                // Example: a snapshot of 13 and enemies 14 at the finish runs the
                                // slow-motion branch below.
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 14 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    // Time.timeScale 0.1 is set before the win panel starts, so
                                    // the panel coroutine begins under slowed time.
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                // The win panel takes the place of gotoNextWave. waveIng still
                                // latches so it is started once.
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 1-1
                    else if (stage_round == 2) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Teams of 2 at 0, 5, ..., 30 in slot 0.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team"));
                        
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 30) {
                                // One headband at 0, 5, ..., 30, at speed 1f. Only slot 0 is used
                                // in this round.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                            
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            
                            }   // wave 2
                            else if (Spawn_num == 14 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 14.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 14 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                // waveIng latches before winPanel_in starts, so the finish runs
                                // once.
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 1-2
                    else if (stage_round == 3) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                        
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        
                        }   // wave 1
                        else if (eachWaveTime >= 32 && !finalwaveDone) {
                            // This round hands off to the final wave at 32 or later, one second
                            // later than most rounds here.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 30) {
                                // Teams of 2 in slots 0 and 1 at 0, 5, ..., 30, both under
                                // is_ResetStage.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team"));
                                
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            
                            }   // wave 2
                            else if (Spawn_num == 21 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 21.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 21 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 1-3
                    else if (stage_round == 4) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                        
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 15. 30 is also a multiple of 5, so at 30 it needs
                                // slot 0 guarded.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        
                        
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 30) {
                                // Two singles at 0, 4, 8, ..., 28.
                                if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headband at 10 and 30, which % 4 leaves free. 20 needs slot
                                    // 0 guarded.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (Spawn_num == 20 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 20.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 20 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 1-4
                    else if (stage_round == 5) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles at 0, 6, 12, ..., 30.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                        
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 10 and 20. 30 is a multiple of 6 and goes to slot 0
                                // first.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        
                        }   // wave 1
                        else if (eachWaveTime >= 32 && !finalwaveDone) {
                            // This round also hands off at 32 or later.
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 30) {
                                // Two singles at 0, 5, ..., 30.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 11 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Teams of 3 at 11 and 22, neither of which is a multiple of
                                    // 5.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (eachWaveTime >= 31 && eachWaveTime < 32) {
                                // This is wave 1.5. It is reached only after the final window (<=
                                // 30) has passed, and only while eachWaveTime is 31 or more and
                                // below 32. Two headbands start in slot 2. While this range holds,
                                // the snapshot and finish branches below are skipped.
                                if (!is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Only the guard and the cap are tested, with no tick test.
                                    // Any pass in the 31 range may start slot 2 while
                                    // is_ResetStage3 is clear.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    // A full scene in wave 1.5 also pauses spawning and shuts the
                                    // block through canSpawn.
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 1.5
                            else if (Spawn_num == 19 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 19.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 19 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 1-5
                    else if (stage_round == 6) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));
                        
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Teams of 3 at 10, 20 and 30, all multiples of 5, so slot 0 must
                                // be guarded first.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // Two singles at every multiple of 5 from 0 to 40.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 10, 20, 30 and 40, all behind the % 5 branch.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Three Follow at 15 and 30, behind % 5, and at 30 also behind
                                    // % 10.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (Spawn_num == 25 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 25.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 25 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 2-1
                    else if (stage_round == 7) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two Follow groups of 2 in slots 0 and 1 at 0, 6, ..., 30.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                            
                                enemySpeed[1] = .3f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // Follow groups of 3 in slots 0 and 1 at 0, 8, 16 and 24. The < 30
                                // test leaves 32 and 40 to later branches.
                                if (eachWaveTime < 30 && eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                                
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One headband at 15 and 30.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Three singles in slot 3 at 20 and 40.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 3;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime == 35 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Six singles in slot 3 at 35.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 6;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 25 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 25. This schedule has no crow
                                // groups, unlike the matching level 70 round 7.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 25 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 2-2
                    else if (stage_round == 8) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Teams of 3 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Where level 70 round 8 starts a crow here, this round starts a
                                // headband at 10, 20 and 30, behind the % 5 branch.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One helmet at every multiple of 5 from 0 to 40.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Teams of 3 at 10, 20, 30 and 40, all behind % 5.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15 and 30, behind % 5.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (Spawn_num == 25 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 25.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 25 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    
                    }   // level 2-3
                    else if (stage_round == 9) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // One helmet at 10, 20 and 30, behind % 5.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // One headband at 15 and 30, behind % 5.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One helmet at 0, 4, ..., 40.
                                if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Three Follow at 10 and 30 freely. 20 and 40 go to % 4 first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime == 40 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One headband only at 40, behind both % 4 and % 10.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 28 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 28.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 28 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                        
                    }   // level 2-4
                    else if (stage_round == 10) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // One single at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 1;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 7 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // There is no > 1 test. Helmets come at 7, 14, 21 and 28, and at 0
                                // only when slot 0 is guarded.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Teams of 3 at 15 and 30, both behind % 5.
                                enemySpeed[2] = .4f;
                                enemyNum[2] = 3;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 40) {
                                // One headband at 0, 4, ..., 40.
                                if (eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Team_helmet pairs at 10 and 30 freely. 20 and 40 go to % 4
                                    // first.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Follow_Team groups of 3 at 15. At 30 the % 10 branch comes
                                    // first.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            
                            }   // wave 2
                            else if (Spawn_num == 31 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 31.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 31 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 2-5
                    else if (stage_round == 11) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Team_helmet pairs at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));    
                            }
                            else if (eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // There is no > 1 test. Two singles at 8, 16 and 24, and at 0 only
                                // when slot 0 is guarded.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // One helmet at every multiple of 5 from 0 to 50.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Follow_helmet groups of 3 at 10, 20, ..., 50, behind % 5.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Follow_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 25 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Teams of 3 at 25 and 50, both behind % 5, and 50 also behind
                                    // % 10.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 29 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 29.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 29 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }  
                    } // level 2-6
                    else if (stage_round == 12) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband pairs at 8, 16 and 24, none of which is a multiple of
                                // 5.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // One helmet at 0, 6, ..., 48.
                                if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Four singles at 10, 20, 40 and 50. 30 goes to % 6 first.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 4;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 15 and 45. 30 goes to earlier branches.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 27 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 27.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 27 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }  
                    } // level 3-1
                    else if (stage_round == 13) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Team_helmet pairs at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 10, 20 and 30, behind % 5.
                                enemySpeed[1] = 1f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // One Single_weapon at 15 and 30, behind % 5.
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // Two Follow_helmet in slot 0 and three Follow in slot 1 at 0, 8,
                                // ..., 48.
                                if (eachWaveTime % 8 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));
                                
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 3;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Follow"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 10, 20, 30 and 50. 40 goes to % 8
                                    // first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One headband in slot 3 at 13, 26 and 39.
                                    enemySpeed[3] = 1f;
                                    enemyNum[3] = 1;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 34 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 34.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 34 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }  
                    }   // level 3-2
                    else if (stage_round == 14) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // There is no > 1 test. Ticks 0, 10, 20 and 30 are all behind % 5.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 1;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 15 and 30, behind % 5.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // At 0 three fixed shield spawns are placed in slots 0, 1 and 2
                                // under the is_ResetStage guard. The % 4 branch below has a > 1
                                // test and so leaves tick 0 to them.
                                if (eachWaveTime == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // All three fixed starts use speed .1f, at positions 5, 2 and
                                    // 8.
                                    enemySpeed[0] = .1f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 4 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // Two singles at 4, 8, ..., 48.
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 20 and 40, both also multiples of 4, so
                                    // slot 0 must be guarded first.
                                    enemySpeed[2] = .3f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Helmets at 15, 30 and 45, which no branch above takes.
                                    enemySpeed[1] = .4f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 33 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 33.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 33 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        } 
                    }   // level 3-3
                    else if (stage_round == 15) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Follow_Team groups of 4 at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 4;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_Team"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // There is no > 1 test. Teams of 2 at 0, 10, 20 and 30, all behind
                                // % 5.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime == 20 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // One Single_weapon only at 20, behind % 5 and % 10.
                                enemySpeed[2] = .3f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 50) {
                                // One Single_shield in slot 1 at 15, 30 and 45, tested first.
                                if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[1] = .1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime <= 25 && eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // Five singles at 7, 14 and 21, capped by <= 25.
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 25 &&  eachWaveTime % 6 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Two headbands at 36, 42 and 48, and at 30 only when slot 1
                                    // is guarded.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 22 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 22.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 22 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    
                    }   // level 3-4
                    else if (stage_round == 16) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Slots 1 and 2 start together every 8 seconds, from 0 onward, under
                            // the is_ResetStage2 guard alone.
                            if (eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                                enemySpeed[2] = .4f;
                                enemyNum[2] = 2;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                // Helmets at 10, 20 and 30, none of which is a multiple of 8.
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 1;
                                StartCoroutine(ResetStage("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 15. At 30 the % 10 branch comes first.
                                enemySpeed[3] = 1f;
                                enemyNum[3] = 1;
                                StartCoroutine(ResetStage4("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Team_helmet groups of 3 at 0, 7, ..., 56.
                                if (eachWaveTime % 7 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 3;
                                    StartCoroutine(ResetStage("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime == 15 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Shield pair at 15, which % 7 does not take.
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Two singles at 8, 16, 24, 32, 40 and 48, at speed .45f.
                                    enemySpeed[2] = .45f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headband at 20 and 60. At 40 the % 8 branch comes first.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 33 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 33.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 33 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 3-5
                    else if (stage_round == 17) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Three Follow and a Follow_Team of 3 at 0, 6, ..., 30.
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow"));
                            
                                enemySpeed[1] = .3f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Follow_Team"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Two singles at every multiple of 5 from 0 to 60.
                                if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 2;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 10 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Helmet pairs at 10, 20, ..., 60, behind % 5.
                                    enemySpeed[3] = .4f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15, 30, 45 and 60, behind % 5.
                                    enemySpeed[2] = 1f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime == 20 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // A Single_weapon pair only at 20, behind % 5 and % 10.
                                    enemySpeed[1] = .3f;
                                    enemyNum[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 36 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 36.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 36 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 3-6
                    else if (stage_round == 18) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                // Three singles at 0, 5, ..., 30.
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime % 10 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Shield teams of 3 at 0, 10, 20 and 30, all behind % 5.
                                enemySpeed[2] = .1f;
                                enemyNum[2] = 3;
                                StartCoroutine(ResetStage3("SpawnEnemy_Team_shield"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // The < 60 test leaves tick 60 to the six-single branch further
                                // down.
                                if (eachWaveTime % 5 == 0 && eachWaveTime < 60 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = 1f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_headBand"));
                                
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime % 20 == 0 && eachWaveTime <= 40 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Five Single_shield at 20 and 40, behind the % 5 branch
                                    // unless slot 0 is guarded.
                                    enemySpeed[3] = .1f;
                                    enemyNum[3] = 5;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime == 30 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // One Single_weapon at 30 only when slot 0 is guarded.
                                    enemySpeed[1] = 0.3f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon"));
                                }
                                else if (eachWaveTime == 60 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Six singles at 60, which the < 60 test above leaves free.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 6;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 40 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 40.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 40 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 4-1
                    else if (stage_round == 19) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            if (eachWaveTime % 6 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                // Three Follow_helmet per tick at 0, 6, ..., 30, where level 70
                                // round 19 starts four.
                                enemySpeed[0] = .3f;
                                enemyNum[0] = 3;
                                StartCoroutine(ResetStage("SpawnEnemy_Follow_helmet"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 11 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Teams of 3 at 11 and 22.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 3;
                                StartCoroutine(ResetStage2("SpawnEnemy_Team"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headband at 15. At 30 the % 6 branch comes first.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Six singles at 0, 10, ..., 60.
                                if (eachWaveTime % 10 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .4f;
                                    enemyNum[0] = 6;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 20 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Shield pairs at 20, 40 and 60, only when slot 0 is guarded.
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 2;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 15 and 45 freely. 30 and 60 go to % 10 first.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 24 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 24.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 24 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }   // level 4-2
                    else if (stage_round == 20) {
                        if (eachWaveTime <= 30 && !finalwaveDone) {
                            // Two singles at 0, 5, ..., 30.
                            if (eachWaveTime % 5 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                enemySpeed[0] = .4f;
                                enemyNum[0] = 2;
                                StartCoroutine(ResetStage("SpawnEnemy_Single"));    
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 8 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                // Helmet pairs at 8, 16 and 24.
                                enemySpeed[1] = .4f;
                                enemyNum[1] = 2;
                                StartCoroutine(ResetStage2("SpawnEnemy_Single_helmet"));
                            }
                            else if (eachWaveTime > 1 && eachWaveTime % 15 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                // Headbands at 15 and 30, behind % 5.
                                enemySpeed[2] = 1f;
                                enemyNum[2] = 1;
                                StartCoroutine(ResetStage3("SpawnEnemy_Single_headBand"));
                            }
                            else if (checkEnemyInScene() >= maxEnemyInScene) {
                                StartCoroutine(SpawnPause());
                                canSpawn = false;
                            }
                        }   // wave 1
                        else if (eachWaveTime >= 31 && !finalwaveDone) {
                            if (EnemyInScene == 0 && !finalwaveIng) {
                                StartCoroutine(FadeAudio(fadeTime, Fade.Out));
                                WaveScript.SendMessage ("ShowFinalWave");
                            
                                finalwaveIng = true;
                            }
                        
                        }
                        else if (finalwaveDone) {
                            if (eachWaveTime <= 60) {
                                // Fixed shield starts at 0 in slots 0, 1 and 2, at speeds .25f,
                                // .2f and .1f, under is_ResetStage.
                                if (eachWaveTime == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    enemySpeed[0] = .25f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[1] = .2f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_shield_fix"));
                                
                                    enemySpeed[2] = .1f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield_fix"));
                                }
                                else if (eachWaveTime == 5 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // Weapon starts at 5 reuse positions 5, 2 and 8, again under
                                    // is_ResetStage.
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 1;
                                    setEnemyPos[0] = 5;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[1] = .25f;
                                    enemyNum[1] = 1;
                                    setEnemyPos[1] = 2;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_weapon_fix"));
                                
                                    enemySpeed[2] = .15f;
                                    enemyNum[2] = 1;
                                    setEnemyPos[2] = 8;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_weapon_fix"));
                                }
                                else if (eachWaveTime % 7 == 0 && !is_ResetStage4 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Follow_helmet pairs in slot 3 at 7, 14, ..., 56. There is no
                                    // > 1 test, so 0 is reached when the fixed branch is blocked.
                                    enemySpeed[3] = .3f;
                                    enemyNum[3] = 2;
                                    StartCoroutine(ResetStage4("SpawnEnemy_Follow_helmet"));
                                }
                                else if (eachWaveTime > 1 && eachWaveTime % 13 == 0 && !is_ResetStage3 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Team_helmet groups of 3 at 13, 26, 39 and 52.
                                    enemySpeed[2] = .4f;
                                    enemyNum[2] = 3;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Team_helmet"));
                                }
                                else if (eachWaveTime > 30 && eachWaveTime % 10 == 0 && !is_ResetStage2 && checkEnemyInScene() < maxEnemyInScene) {
                                    // Headbands at 40, 50 and 60 only, because of the > 30 test.
                                    enemySpeed[1] = 1f;
                                    enemyNum[1] = 1;
                                    StartCoroutine(ResetStage2("SpawnEnemy_Single_headBand"));
                                }
                                else if (eachWaveTime > 30 && eachWaveTime % 15 == 0 && !is_ResetStage && checkEnemyInScene() < maxEnemyInScene) {
                                    // A Single_weapon and a Single_shield pair at 45, and at 60
                                    // only when slot 1 is guarded.
                                    enemySpeed[0] = .3f;
                                    enemyNum[0] = 1;
                                    StartCoroutine(ResetStage("SpawnEnemy_Single_weapon"));
                                
                                    enemySpeed[2] = .2f;
                                    enemyNum[2] = 1;
                                    StartCoroutine(ResetStage3("SpawnEnemy_Single_shield"));
                                }
                                else if (checkEnemyInScene() >= maxEnemyInScene) {
                                    StartCoroutine(SpawnPause());
                                    canSpawn = false;
                                }
                            }   // wave 2
                            else if (Spawn_num == 38 && EnemyInScene == 1 && !savetmpEnemyNum) {
                                // This round's fixed total is 38.
                                savetmpEnemyNum = true;
                                tmpEnemyNum = enemies;
                            }
                            else if (Spawn_num == 38 && !waveIng && EnemyInScene == 0) {
                                if (tmpEnemyNum < enemies) {
                                    Time.timeScale = 0.1f;
                                    soundFX.SendMessage("play_oneshot" , "oh_echo");
                                }   
                                waveIng = true;
                                // Levels 71 to 90 end each round with winPanel_in, after the same
                                // slow-motion check as level 70.
                                StartCoroutine(winPanel_in("Btn"));
                            }
                        }
                    }  // level 4-3
                }   // end else if (current_Level > 70 && current_Level <= 90)
            } // end if (go && surego && canSpawn)
        
        }
        else {
            // This yield break ends the call before the game-over check below. While
            // MainCamera_Prefab is missing or an active loading_panel exists, a set gameover flag
            // is not acted on by this call.
            yield break;
        }
        // The once latch means game over is handled only the first time gameover is seen true.
        if(gameover && once == false){
            // once is set before anything else, so even a failing call below cannot repeat this
            // block on a later pass.
            once = true;
            // Levels 70 and 91 are the score modes. They show the score panel, clear the field
            // with killAll, stop the spawn block by clearing go and surego, and save the score.
            // Every other level only shows the plain panel.
            if(current_Level == 70 || current_Level == 91){
                // isBreak is set before the score panel opens, as it is when a combo chain closes.
                isBreak = true;
                // gameover_panel_in_scroe is the score-mode panel message, sent to ui_control, not
                // to ui_levelcontrol.
                ui_control.SendMessage("gameover_panel_in_scroe");   
                // SendMessage on this object calls killAll on every component of this GameObject
                // that has it.
                SendMessage("killAll");
                // Clearing go and surego stops the spawn block on later calls after the field is
                // cleared.
                go = false;
                // surego is cleared alongside go, so both flags the spawn block tests read false
                // after game over in levels 70 and 91.
                surego = false;
                // SaveScore runs in the same pass, after killAll and after the spawn flags are
                // cleared.
                SaveScore();
            }
            else{
                // Levels other than 70 and 91, including tutorials 101 to 103 and levels 71 to 90,
                // get gameover_panel_in and leave go and surego unchanged.
                ui_control.SendMessage("gameover_panel_in");   
            }
            // Unused assets are released after game over only when iOStype is "iphone3gs".
            if(iOStype == "iphone3gs")  Resources.UnloadUnusedAssets();
            
        }
    }
}
