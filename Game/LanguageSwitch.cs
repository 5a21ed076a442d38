/*
 * On Awake, reads the saved language and, in Mode 1, passes it to three receiver objects. It then
 * sets the first indexNum materials' main textures from the English set when the language is
 * "ENG", or from the Chinese set for any other value.
 */
using UnityEngine;
using PreviewLabs;

public class LanguageSwitch : MonoBehaviour {

	public Material[] EZGUI_Materials;
	public Texture[] Texture_ENG;
	public Texture[] Texture_CHI;
	public string language; 
	public int indexNum;									// set this in inspector
	public int Mode;										// for outGameScene or inGameScene
	public GameObject[] receiveObj;

	// Use this for initialization
	void Awake () {
		language = PreviewLabs.PlayerPrefs.GetString("Language");
		// receiveObj must hold at least three objects, each with a receiveLanguage handler, or
		// SendMessage logs an error.
		if(Mode == 1){ // inGame
			if(language != null){
				receiveObj[0].SendMessage("receiveLanguage",language);
				receiveObj[1].SendMessage("receiveLanguage",language);
				receiveObj[2].SendMessage("receiveLanguage",language);
			}
		}
		// language init
		if(language == "ENG"){
			// indexNum must not exceed the length of EZGUI_Materials or either texture array;
			// index i pairs material i with texture i.
			for(int i =0 ; i< indexNum ; ++i){
				EZGUI_Materials[i].mainTexture = Texture_ENG[i];
			}
		}else{
			for(int i =0 ; i< indexNum ; ++i){
				EZGUI_Materials[i].mainTexture = Texture_CHI[i];
			}
		}
	}
}
