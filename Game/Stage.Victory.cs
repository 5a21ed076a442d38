/*
 * Runs the end-of-stage win sequence as a coroutine, choosing one of three branches: a "noBtn"
 * call hides the panel buttons, levels above 100 always award three stars, and other levels award
 * stars from the flower's remaining HP. The star branches enable the panel's buttons, wait, slide
 * the panel in, save the result, then play one sound, twinkle and wait per star before the cheer.
 * Each of those waits re-checks that the camera prefab exists and the stage is not switched off,
 * and stops the sequence otherwise. A second coroutine holds wave spawning until the enemy count
 * drops.
 */
using UnityEngine;
using System.Collections;

public partial class Stage : MonoBehaviour{
	
	IEnumerator victory(string victoryType){
		
		closeAll();
		if(victoryType == "noBtn"){
			go = false;
			winPanel_btns[0].active = false; //home
			winPanel_btns[1].active = false; //next
			winPanel_btns[2].active = false; //replay
			winPanel_btns[3].active = false; //winreplay
			winPanel_btns[4].active = false; //upStar (settle)
			winPanel_btns[6].active = false; //ui_winpanel_btn (4 btns)
			winPanel_btns[10].active = false; //flackers
			yield return new WaitForSeconds(0.5f);
			ui_levelcontrol.SendMessage("winPanel_in", (object)0);
		}
		
		//else if last level victory
		else if(current_Level > 100){
			// The stage may be torn down while the coroutine waits, so this check repeats before
			// every later step.
			if(!GameObject.Find("MainCamera_Prefab") || gameStageOff){
				yield break;
			}
			winPanel_btns[0].active = false; //home
			winPanel_btns[4].active = false; //upStar
			winPanel_btns[9].active = false; //win- homeBtn- moveAnimation
			winPanel_btns[10].active = false; //flackers
			winPanel_btns[1].active = true; //next
			winPanel_btns[2].active = true; //replay
			winPanel_btns[3].active = true; //winreplay
			winPanel_btns[1].renderer.enabled = false;
			winPanel_btns[2].renderer.enabled = false;
			winPanel_btns[3].renderer.enabled = false;
			winPanel_btns[6].active = true; //ui_winpanel_btn
			winPanel_btns[1].SendMessage("ScaleZero");
			winPanel_btns[2].SendMessage("ScaleZero");
			winPanel_btns[3].SendMessage("ScaleZero");
			winPanel_btns[1].renderer.enabled = true;
			winPanel_btns[2].renderer.enabled = true;
			winPanel_btns[3].renderer.enabled = true;
			winPanel_btns[7].active = true; //win_txt
			winPanel_btns[7].SendMessage("restart");
			yield return new WaitForSeconds(0.5f);
			if(item_Box){ //Clear all item
				clearNotpickingItem();
			}
			SendMessage("killAll");
			ui_levelcontrol.SendMessage("winPanel_in", current_Level);
			// WaitForSeconds counts scaled time, so the timescale is set to 1 here to keep the 1.5
			// s wait and the star waits at their real length.
			Time.timeScale = 1;
			yield return new WaitForSeconds(1.5f);
			
			// The last-level branch saves three stars regardless of HP.
			SaveData(3);
			for(int i = 1; i <= 3; i++){
				if(!GameObject.Find("MainCamera_Prefab") || gameStageOff){
					yield break;
				}
				soundFX.SendMessage("play_oneshot", "star"+i);
				winPanel_btns[i].SendMessage("restart");
				// Spawns the twinkle effect at the star's position and removes it after 0.5 s,
				// matching the wait below.
				GameObject getstar = (GameObject)Instantiate(winPanel_btns[5], winPanel_btns[i].transform.position, winPanel_btns[i].transform.rotation);
				Destroy(getstar, 0.5f);
				yield return new WaitForSeconds(0.5f);
			}
			GameObject flack = (GameObject)Instantiate(smallFlack, winPanel_btns[8].transform.position, winPanel_btns[8].transform.rotation);//winPanel_btns[8] = flackStartPos_movetoMid
			soundFX.SendMessage("play_oneshot", "cheer");
			winPanel_btns[0].active = true; //home
			winPanel_btns[4].active = true; //upStar
			winPanel_btns[9].active = true; //win- homeBtn- moveAnimation
		}
		else{
			if(!GameObject.Find("MainCamera_Prefab") || gameStageOff){
				yield break;
			}
			winPanel_btns[0].active = false; //home
			winPanel_btns[4].active = false; //upStar
			winPanel_btns[9].active = false; //win- homeBtn- moveAnimation
			winPanel_btns[10].active = false; //flackers
			winPanel_btns[1].active = true; //next
			winPanel_btns[2].active = true; //replay
			winPanel_btns[3].active = true; //winreplay
			winPanel_btns[6].active = true; //ui_winpanel_btn
			winPanel_btns[1].SendMessage("ScaleZero");
			winPanel_btns[2].SendMessage("ScaleZero");
			winPanel_btns[3].SendMessage("ScaleZero");
			winPanel_btns[7].active = true; //win_txt
			winPanel_btns[7].SendMessage("restart");
			yield return new WaitForSeconds(0.5f);
			
			ui_levelcontrol.SendMessage("winPanel_in", current_Level);
			Time.timeScale = 1;
			FlowerLifeControl script = gameObject.GetComponent("FlowerLifeControl") as FlowerLifeControl;
			int flowerHp = script.getPlayerHp();
			int starNumber = 0;
			// For example, HP 4 gives 2 stars; any HP outside 1 to 5, such as 0, leaves 0, so the
			// loop below is skipped and 0 is saved.
			if(flowerHp == 5){ //3 star
				starNumber = 3;
			}
			else if(flowerHp == 3 || flowerHp == 4){ //2 star
				starNumber = 2;
			}
			else if(flowerHp == 1 || flowerHp == 2){ //1 star
				starNumber = 1;
			}
			yield return new WaitForSeconds(1.5f);
			
			SaveData(starNumber); //local data save
			// j indexes the star objects in winPanel_btns from 1 to 3, so starNumber must not
			// exceed 3.
			for(int j = 1; j <= starNumber; j++){ //star twink before aniStar
				if(!GameObject.Find("MainCamera_Prefab") || gameStageOff){
					yield break;
				}
				soundFX.SendMessage("play_oneshot", "star"+j);
				winPanel_btns[j].SendMessage("restart");
				GameObject getstarTWINK = (GameObject)Instantiate(winPanel_btns[5], winPanel_btns[j].transform.position, winPanel_btns[j].transform.rotation);
				Destroy(getstarTWINK, 0.5f);
				yield return new WaitForSeconds(0.5f);
			}
			GameObject flackAnim = (GameObject)Instantiate(smallFlack, winPanel_btns[8].transform.position, winPanel_btns[8].transform.rotation);
			soundFX.SendMessage("play_oneshot", "cheer");
			winPanel_btns[0].active = true; //home
			winPanel_btns[4].active = true; //upStar
			winPanel_btns[9].active = true; //win- homeBtn- moveAnimation
			winPanel_btns[10].active = false;
			if(iOStype == "iphone3gs")Resources.UnloadUnusedAssets();
		}
	}
	
	/// <summary>
	/// Polls each frame until the scene holds at most 60% of maxEnemyInScene (at most 6 when the
	/// max is 10), then re-enables spawning.
	/// </summary>
	IEnumerator NextWaveRestart(){
		float cacheTime = Time.time + 1;
		
		while(checkEnemyInScene() > maxEnemyInScene*0.6f){
			yield return null;
		}
		
		// Moves the wave start later by the time waited beyond the first second: finishing 3 s
		// after the call adds 2 s, and finishing within 1 s makes the shift negative.
		eachWaveStartTime = eachWaveStartTime + (Time.time - cacheTime);
		canSpawn = true;
	}
}
