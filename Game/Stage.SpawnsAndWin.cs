/*
 * Runs the stage's timed flow: delayed enemy wave spawns, the elapsed-time clock, player death and
 * teardown, the win panel with its star rating and saved progress, and a pause on spawning while
 * too many enemies are on screen. Most steps talk to other components through SendMessage, so the
 * target method names are bound by string. The coroutines share the go flag, Time.timeScale and
 * fixed slots of winPanel_btns. playerDie freezes time with timeScale 0, and winPanel_in must set
 * it back to 1 before its scaled WaitForSeconds calls can finish.
 */
using UnityEngine;
using System.Collections;
using System;

#pragma warning disable 0168 // variable declared but not used.
#pragma warning disable 0219 // variable assigned but not used.
#pragma warning disable 0414 // private field assigned but not used.
public partial class Stage : MonoBehaviour
{
	/// <summary>
	/// Raises is_ResetStage2 for the whole run. After 0.5 s it spawns a wave from slot 1 of
	/// setEnemyPos, enemyNum and enemySpeed, and go turns on 1 s later. The gift mode skips the
	/// spawn position and always sends the fixed Vector2(1, 0.6). ResetStage3 and ResetStage4 are
	/// the same apart from using slots 2 and 3.
	/// </summary>
	public virtual IEnumerator ResetStage2( System.String enemymode  )
	{
		this.is_ResetStage2 = true;
		yield return new WaitForSeconds(0.5f);
		this.Spawn_num++;
		if (enemymode == "SpawnEnemy_Gift")
		{
			this.SendMessage(enemymode, new Vector2(1, 0.6f));
		}
		else
		{
			this.SendMessage("setEnemySpawnPos", this.setEnemyPos[1]);
			this.SendMessage(enemymode, new Vector2(this.enemyNum[1], this.enemySpeed[1]));
		}
		yield return new WaitForSeconds(1);
		this.is_ResetStage2 = false;
		this.go = true;
	}
	public virtual IEnumerator ResetStage3( System.String enemymode  )
	{
		this.is_ResetStage3 = true;
		yield return new WaitForSeconds(0.5f);
		this.Spawn_num++;
		if (enemymode == "SpawnEnemy_Gift")
		{
			this.SendMessage(enemymode, new Vector2(1, 0.6f));
		}
		else
		{
			this.SendMessage("setEnemySpawnPos", this.setEnemyPos[2]);
			this.SendMessage(enemymode, new Vector2(this.enemyNum[2], this.enemySpeed[2]));
		}
		yield return new WaitForSeconds(1);
		this.is_ResetStage3 = false;
		this.go = true;
	}
	public virtual IEnumerator ResetStage4( System.String enemymode  )
	{
		this.is_ResetStage4 = true;
		yield return new WaitForSeconds(0.5f);
		this.Spawn_num++;
		if (enemymode == "SpawnEnemy_Gift")
		{
			this.SendMessage(enemymode, new Vector2(1, 0.6f));
		}
		else
		{
			this.SendMessage("setEnemySpawnPos", this.setEnemyPos[3]);
			this.SendMessage(enemymode, new Vector2(this.enemyNum[3], this.enemySpeed[3]));
		}
		yield return new WaitForSeconds(1);
		this.is_ResetStage4 = false;
		this.go = true;
	}
	/// <summary>
	/// Unlike ResetStage2 to 4, this uses slot 4 and leaves Spawn_num unchanged.
	/// </summary>
	public virtual IEnumerator ResetStage5( System.String enemymode  )
	{
		this.is_ResetStage5 = true;
		yield return new WaitForSeconds(0.5f);
		if (enemymode == "SpawnEnemy_Gift")
		{
			this.SendMessage(enemymode, new Vector2(1, 0.6f));
		}
		else
		{
			this.SendMessage("setEnemySpawnPos", this.setEnemyPos[4]);
			this.SendMessage(enemymode, new Vector2(this.enemyNum[4], this.enemySpeed[4]));
		}
		yield return new WaitForSeconds(1);
		this.is_ResetStage5 = false;
		this.go = true;
	}
	public virtual void  updateTime (  )
	{
		// eachWaveTime counts from eachWaveStartTime, which SpawnPause moves forward so that
		// waiting time is not charged to the wave.
		this.playtime = (int)(Time.time - this.starttime);
		this.eachWaveTime = (int)(Time.time - this.eachWaveStartTime);
		// Example: a playtime of 125 gives seconds 5 and minutes 2, which format as "05" and "02".
		// The seconds / 10 < 1 test uses integer division, so it pads only values 0 to 9, and a
		// minutes value of 100 or more prints in full.
		this.seconds = (int)((float)this.playtime % 60);
		this.minutes = (int)(((float)this.playtime) / 60);
		if (this.seconds / 10 < 1)
		{
			this.Tmp_seconds = "0" + this.seconds;
		}
		else
		{
			this.Tmp_seconds = string.Empty + this.seconds;
		}
		if (this.minutes / 10 < 1)
		{
			this.Tmp_minutes = "0" + this.minutes;
		}
		else
		{
			this.Tmp_minutes = string.Empty + this.minutes;
		}
	}
	public virtual void  playerDie (  )
	{
		// With timeScale at 0, coroutines waiting on WaitForSeconds stall until something sets the
		// scale back to a positive value.
		Time.timeScale = 0;
		this.gameover = true;
		this.go = false;
		this.SendMessage("killAll");
		this.finalwaveDone = false;
		this.finalwaveIng = false;
	}
	/// <summary>
	/// Resets wave flags, counters and the static shotNum, stops audio and reinitialises the
	/// player, so every path into winPanel_in starts from this cleared state.
	/// </summary>
	public virtual void  closeAll (  )
	{
		this.finalwaveDone = false;
		this.finalwaveIng = false;
		this.finalwaveAtt = false;
		this.audio.Stop();
		this.go = false;
		this.surego = false;
		this.oneShotTime_flag = false;
		this.tuto3once = false;
		this.enemies = 0;
		Stage.shotNum = 0;
		this.hitNum = 0;
		this.ui_control.SendMessage("hideWeaponList_0_close");
		if (this.item_Box)
		{
			this.clearNotpickingItem();
		}
		this.player.SendMessage("init");
	}
	/// <summary>
	/// The "noBtn" type hides the buttons and opens the panel with 0. Any other type runs the star
	/// animation: levels above 100 always get 3 stars, and other levels are rated from the flower
	/// HP.
	/// </summary>
	public virtual IEnumerator winPanel_in( System.String Type  )
	{
		this.closeAll();
		if (Type == "noBtn")
		{
			this.go = false;
			this.winPanel_btns[0].active = false;
			this.winPanel_btns[1].active = false;
			this.winPanel_btns[2].active = false;
			this.winPanel_btns[3].active = false;
			this.winPanel_btns[4].active = false;
			this.winPanel_btns[6].active = false;
			this.winPanel_btns[10].active = false;
			yield return new WaitForSeconds(0.5f);
			this.ui_levelcontrol.SendMessage("winPanel_in", (object)0);
		}
		else
		{
			if (Stage.current_Level > 100)
			{
				// The coroutine spans several seconds, so it checks for the camera prefab and
				// gameStageOff here and again before each star, and stops if the scene is gone.
				if (!GameObject.Find("MainCamera_Prefab") || this.gameStageOff)
				{
					yield break;
				}
				this.winPanel_btns[0].active = false;
				this.winPanel_btns[4].active = false;
				this.winPanel_btns[9].active = false;
				this.winPanel_btns[10].active = false;
				this.winPanel_btns[1].active = true;
				this.winPanel_btns[2].active = true;
				this.winPanel_btns[3].active = true;
				this.winPanel_btns[1].GetComponent<Renderer>().enabled=false;
				this.winPanel_btns[2].GetComponent<Renderer>().enabled=false;
				this.winPanel_btns[3].GetComponent<Renderer>().enabled=false;
				this.winPanel_btns[6].active = true;
				this.winPanel_btns[1].SendMessage("ScaleZero");
				this.winPanel_btns[2].SendMessage("ScaleZero");
				this.winPanel_btns[3].SendMessage("ScaleZero");
				this.winPanel_btns[1].GetComponent<Renderer>().enabled=true;
				this.winPanel_btns[2].GetComponent<Renderer>().enabled=true;
				this.winPanel_btns[3].GetComponent<Renderer>().enabled=true;
				this.winPanel_btns[7].active = true;
				this.winPanel_btns[7].SendMessage("restart");
				yield return new WaitForSeconds(0.5f);
				if (this.item_Box)
				{
					this.clearNotpickingItem();
				}
				this.SendMessage("killAll");
				this.ui_levelcontrol.SendMessage("winPanel_in", Stage.current_Level);
				// This must happen before the 1.5 s wait, or a timeScale of 0 left by playerDie
				// would stall the wait for good.
				Time.timeScale = 1;
				yield return new WaitForSeconds(1.5f);
				int i = 1;
				// Progress is saved before the stars play, so it is kept even if the coroutine
				// stops partway.
				this.SaveData(3);
				// Star i uses winPanel_btns[i] (slots 1 to 3) and the sound "star" + i. It also
				// spawns a copy of slot 5 at the star and destroys it after 0.5 s.
				while (i <= 3)
				{
					if (!GameObject.Find("MainCamera_Prefab") || this.gameStageOff)
					{
						yield break;
					}
					this.soundFX.SendMessage("play_oneshot", "star" + i);
					this.winPanel_btns[i].SendMessage("restart");
					GameObject tmpWave = (GameObject)Instantiate(this.winPanel_btns[5], this.winPanel_btns[i].transform.position, this.winPanel_btns[i].transform.rotation);
					Destroy(tmpWave, 0.5f);
					yield return new WaitForSeconds(0.5f);
					i++;
				}
				GameObject TmpsmallFlack = (GameObject)Instantiate(this.smallFlack, this.winPanel_btns[8].transform.position, this.winPanel_btns[8].transform.rotation);
				this.soundFX.SendMessage("play_oneshot", "cheer");
				this.winPanel_btns[0].active = true;
				this.winPanel_btns[4].active = true;
				this.winPanel_btns[9].active = true;
			}
			else
			{
				if (!GameObject.Find("MainCamera_Prefab") || this.gameStageOff)
				{
					yield break;
				}
				this.winPanel_btns[0].active = false;
				this.winPanel_btns[4].active = false;
				this.winPanel_btns[9].active = false;
				this.winPanel_btns[10].active = false;
				this.winPanel_btns[1].active = true;
				this.winPanel_btns[2].active = true;
				this.winPanel_btns[3].active = true;
				this.winPanel_btns[6].active = true;
				this.winPanel_btns[1].SendMessage("ScaleZero");
				this.winPanel_btns[2].SendMessage("ScaleZero");
				this.winPanel_btns[3].SendMessage("ScaleZero");
				this.winPanel_btns[7].active = true;
				this.winPanel_btns[7].SendMessage("restart");
				yield return new WaitForSeconds(0.5f);
				this.ui_levelcontrol.SendMessage("winPanel_in", Stage.current_Level);
				Time.timeScale = 1;
				FlowerLifeControl FlowerLifeScript = (FlowerLifeControl)this.gameObject.GetComponent("FlowerLifeControl");
				int tmpFlowers = FlowerLifeScript.getPlayerHp();
				// The HP maps 5 to 3 stars, 3 or 4 to 2, and 1 or 2 to 1. Any other value leaves
				// the score at 0, so the loop below shows no stars and 0 is saved.
				int score = default(int);
				if (tmpFlowers == 5)
				{
					score = 3;
				}
				else
				{
					if (tmpFlowers == 3 || tmpFlowers == 4)
					{
						score = 2;
					}
					else
					{
						if (tmpFlowers == 1 || tmpFlowers == 2)
						{
							score = 1;
						}
					}
				}
				yield return new WaitForSeconds(1.5f);
				int i = 1;
				this.SaveData(score);
				while (i <= score)
				{
					if (!GameObject.Find("MainCamera_Prefab") || this.gameStageOff)
					{
						yield break;
					}
					this.soundFX.SendMessage("play_oneshot", "star" + i);
					this.winPanel_btns[i].SendMessage("restart");
					GameObject tmpWave = (GameObject)Instantiate(this.winPanel_btns[5], this.winPanel_btns[i].transform.position, this.winPanel_btns[i].transform.rotation);
					Destroy(tmpWave, 0.5f);
					yield return new WaitForSeconds(0.5f);
					i++;
				}
				GameObject TmpsmallFlack = (GameObject)Instantiate(this.smallFlack, this.winPanel_btns[8].transform.position, this.winPanel_btns[8].transform.rotation);
				this.soundFX.SendMessage("play_oneshot", "cheer");
				this.winPanel_btns[0].active = true;
				this.winPanel_btns[4].active = true;
				this.winPanel_btns[9].active = true;
				this.winPanel_btns[10].active = false;
				// This extra unload runs only when iOStype is "iphone3gs".
				if (this.iOStype == "iphone3gs")
				{
					Resources.UnloadUnusedAssets();
				}
			}
		}
	}
	/// <summary>
	/// Tutorial levels above 100 use slot num = level − 101, so level 102 marks tutorial_State_1 as
	/// 1. The next slot is set to 2 if it is still 0, except after level 103. Levels 71 to 90 use
	/// practice_State_(level − 70).
	/// </summary>
	public virtual void  SaveData( System.Int32 score  )
	{
		int num = default(int);
		if (Stage.current_Level > 100)
		{
			num = Stage.current_Level - 101;
			PreviewLabs.PlayerPrefs.SetInt("tutorial_State_" + num, 1);
			if (Stage.current_Level != 103)
			{
				if (PreviewLabs.PlayerPrefs.GetInt("tutorial_State_" + (num + 1)) == 0)
				{
					PreviewLabs.PlayerPrefs.SetInt("tutorial_State_" + (num + 1), 2);
				}
			}
		}
		else
		{
			if (Stage.current_Level > 70 && Stage.current_Level < 91)
			{
				num = Stage.current_Level - 70;
				// A stored value under 4 is only ever raised. A stored 4 is always overwritten,
				// even by a score of 0. Example: stored 2 with score 3 gives 3, while stored 3
				// with score 1 stays 3.
				if (PreviewLabs.PlayerPrefs.GetInt("practice_State_" + num) < 4 && PreviewLabs.PlayerPrefs.GetInt("practice_State_" + num) < score)
				{
					PreviewLabs.PlayerPrefs.SetInt("practice_State_" + num, score);
				}
				else
				{
					if (PreviewLabs.PlayerPrefs.GetInt("practice_State_" + num) == 4)
					{
						PreviewLabs.PlayerPrefs.SetInt("practice_State_" + num, score);
					}
				}
				// A value of 0 in the next practice slot becomes 4, which makes the 4 branch above
				// overwrite it on that level's first win.
				if (PreviewLabs.PlayerPrefs.GetInt("practice_State_" + (num + 1)) == 0)
				{
					PreviewLabs.PlayerPrefs.SetInt("practice_State_" + (num + 1), 4);
				}
			}
		}
		// Levels outside both ranges write nothing, but the flush and UpdateOpenFeint still run.
		this.SendMessage("SaveDataFlush");
		this.UpdateOpenFeint(score);
	}
	public virtual IEnumerator SpawnPause (  )
	{
		// Because of the +1, the wave clock moves forward by the pause length minus one second. A
		// pause of 3 s adds 2 s, and a pause under 1 s moves the clock back.
		float pauseStartTime = (Time.time + 1);
		// The loop waits one frame at a time until the count is at or below 60% of
		// maxEnemyInScene. For example, a cap of 10 resumes once 6 or fewer enemies remain.
		while (this.checkEnemyInScene() > this.maxEnemyInScene * 0.6f)
		{
			yield return null;
		}
		this.eachWaveStartTime = this.eachWaveStartTime + (Time.time - pauseStartTime);
		this.canSpawn = true;
	}
	public virtual int checkEnemyInScene (  )
	{
		GameObject[] array;
		// The result always equals the number of objects tagged "Enemy". It is also stored in the
		// static EnemyInScene for other readers.
		array = GameObject.FindGameObjectsWithTag("Enemy");
		Stage.EnemyInScene = 0;
		int g = 0;
		while (g < array.Length)
		{
			Stage.EnemyInScene++;
			g++;
		}
		return Stage.EnemyInScene;
	}
	public virtual void  Update (  )
	{
		// A new level_control coroutine starts on every frame, and the enemy count is refreshed
		// every frame.
		this.StartCoroutine(this.level_control());
		this.checkEnemyInScene();
		if (this.time_start)
		{
			this.updateTime();
		}
		// Escape loads the StageSelect scene at once, without running closeAll or saving.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("StageSelect");
		}
	}
}
