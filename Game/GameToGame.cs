/*
 * Loading screen into the Game scene. It picks a random picture index that differs from the saved
 * one, saves and shows it, then loads Game after half a second.
 */
using UnityEngine;
using System.Collections;

public class GameToGame : MonoBehaviour {


	public GameObject Loading_panel_cat;

	// Use this for initialization
	void Start(){
		int ran = Random.Range(0,6);
		// Integer Random.Range excludes 6, so ran is 0 to 5, and rerolling keeps two loads in a
		// row from showing the same picture.
		while(ran == PreviewLabs.PlayerPrefs.GetInt("LoadingPic")){
			ran = Random.Range(0,6);
		}
		PreviewLabs.PlayerPrefs.SetInt("LoadingPic",ran);
		Loading_panel_cat.GetComponent<UIStateToggleBtn>().SetToggleState(ran);
		
		StartCoroutine(changeToSelect());
	}

	public IEnumerator changeToSelect(){
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Game");
	}

}
