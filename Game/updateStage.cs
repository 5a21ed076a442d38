/*
 * Reads the saved progress of 3 tutorial stages and 20 practice stages, sets each stage button's
 * toggle state and shows the star totals and the two best scores. A tutorial stage with state 1 is
 * worth 3 stars, and a practice stage with state 1 to 3 is worth that many stars. The preferences
 * are flushed after loading and when the application quits.
 */
using UnityEngine;

public class updateStage : MonoBehaviour {
	public int[] tutorial_State;
	public int[] practice_State;
	public GameObject[] UI_tutorial;
	public GameObject[] UI_practice;
	
	public int starNum;
	public int starNum_tuto;
	public GameObject starNumText;
	public GameObject starNumText_tuto;
	public GameObject bestNum;
	public GameObject EXbestNum;
	
	// Use this for initialization
	void Start () {
		
		updateStageState();
		
	}
	
	void OnApplicationQuit() {
		PreviewLabs.PlayerPrefs.Flush();
    }

	
	/// <summary>
	/// The totals are added to, not reset, so they start from their Inspector values. The arrays
	/// need at least 3 and 20 entries.
	/// </summary>
	void updateStageState(){
		for(int x=0;x<=2;x++){
			tutorial_State[x] = PreviewLabs.PlayerPrefs.GetInt("tutorial_State_"+x);
			UI_tutorial[x].GetComponent<UIStateToggleBtn>().SetToggleState(tutorial_State[x]);
			
			if(tutorial_State[x] == 1){
				starNum_tuto += 3;
			}
		}
		
		for(int y=0;y<20;y++){
			// Keys run from practice_State_1 to practice_State_20, while array indices run from 0
			// to 19.
			practice_State[y] = PreviewLabs.PlayerPrefs.GetInt("practice_State_"+(y+1));
			UI_practice[y].GetComponent<UIStateToggleBtn>().SetToggleState(practice_State[y]);
			
			// Example: states 3, 2, 0, 1 give 6 stars. States 0 and 4 or higher add none.
			if(practice_State[y] > 0 && practice_State[y] < 4){
				starNum += practice_State[y];			// count all stars
			}
		}
		
		starNumText_tuto.SendMessage("setText", starNum_tuto+" / 9");
		starNumText.SendMessage("setText", starNum+" / 60");
		
		PreviewLabs.PlayerPrefs.Flush();
		
		// The stars of the run of cleared stages from the first are counted apart, so starNum
		// keeps the total shown above.
		int clearedStars = 0 ;
		for(int z2=0;z2<20;z2++){
			
			if(practice_State[z2] > 0 && practice_State[z2] < 4){
				clearedStars += practice_State[z2];			// count practice stars
			}else{
				break;
			}
			
		}
		
		// Example: for states 3, 2, 0, 1 the leading run holds two stages and five stars. star_num
		// counts only the 3-star stages in that run, here 1.
		int x3 = 0 ;
		int star_num = 0 ;
		
		while(x3<20){
			if(practice_State[x3] > 0 && practice_State[x3] < 4){
				// star
				if(practice_State[x3]==3){
					star_num ++;
				}
				x3++;
			}else{
				break;
			}
		}
		
		bestNum.SendMessage("setText", ""+PreviewLabs.PlayerPrefs.GetInt("SurvivalMode_BestScore"));
		EXbestNum.SendMessage("setText", ""+PreviewLabs.PlayerPrefs.GetInt("ExtraMode_BestScore"));
		
	}
	
}
