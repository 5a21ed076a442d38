/*
 * Loading screen into StageSelect. It picks a random picture index other than the saved one, saves
 * it, shows it on the toggle, then loads StageSelect after half a second.
 */
using UnityEngine;
using System.Collections;

public class GameToSelect : MonoBehaviour {
	
	public GameObject Loading_panel_cat;
	
	// Use this for initialization
	void Start(){
		int ran = Random.Range(0,6);
		while(ran == PreviewLabs.PlayerPrefs.GetInt("LoadingPic")){
			ran = Random.Range(0,6);
		}
		PreviewLabs.PlayerPrefs.SetInt("LoadingPic",ran);
		Loading_panel_cat.GetComponent<UIStateToggleBtn>().SetToggleState(ran);
		
		StartCoroutine(changeToSelect());
	}
	
	public IEnumerator changeToSelect(){
		// Waiting before the synchronous LoadLevel lets frames render with the new picture
		// showing.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("StageSelect");
	}
}
