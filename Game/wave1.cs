/*
 * Shows the ones digit of a wave number as an animated banner, run as a coroutine. Its x position
 * depends on whether the wave has two digits and on the language string set through
 * receiveLanguage. It then takes its texture from afj, scales in, holds and slides left. Finally
 * it hides itself and the wave10 object's renderer, returns to x -0.75 and sends WaveDone to the
 * GamePlay-tagged object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class wave1 : MonoBehaviour
{
	public Texture[] afj;
	public GameObject wave10;
	private GameObject gamePlay;
	public string language;
	
	// Use this for initialization
	public virtual void Start () { gamePlay = GameObject.FindWithTag("GamePlay"); }
	
	public virtual void receiveLanguage(string tmp) { language = tmp; }
	
	public virtual IEnumerator Wave1 (int waveNum)
	{
		// Waves of 10 and above sit further left, leaving room for the tens digit. Any language
		// other than ENG uses the second pair of offsets.
		if (waveNum < 10){
			if (language == "ENG") {
				Vector3 pos = transform.localPosition;
				pos.x = -0.75f;
				transform.localPosition = pos;}
			else {
				Vector3 pos = transform.localPosition;
				pos.x = 0.4383964f;
				transform.localPosition = pos;}}
		else {
			if (language == "ENG") {
				Vector3 pos = transform.localPosition;
				pos.x = -1.04f;
				transform.localPosition = pos;}
			else {
				Vector3 pos = transform.localPosition;
				pos.x = 0.2919534f;
				transform.localPosition = pos;}
		}
		
		yield return new WaitForSeconds(0.5f);
		transform.localScale = new Vector3(0, 0, 0);
		renderer.enabled = true;
		iTween.PunchPosition(gameObject, new Vector3(0.1f, 0, 0), 0.2f);
		iTween.ScaleTo(gameObject, new Vector3(0.0388f, 0, 0.0509f), 0.5f);
		// waveNum%10 picks the ones digit, so wave 23 shows afj[3]. afj needs ten entries to cover
		// every digit.
		renderer.material.mainTexture = afj[waveNum%10];
		
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(gameObject, new Hashtable{{"x", -4.3f}, {"y", -3}, {"z", -0.02f}, {"time", 0.5f}, {"islocal", true}});
		yield return new WaitForSeconds(1f);
		
		renderer.enabled = false;
		wave10.renderer.enabled = false;
		
		iTween.MoveTo(gameObject, new Hashtable{{"x", -0.75f}, {"y", -3}, {"z", -0.02f}, {"time", 0.5f}, {"islocal", true}});
		gamePlay.SendMessage("WaveDone", true);
	}
	
	public virtual void Wave1_off() { renderer.enabled = false; }
	
	public virtual void Main () {}
}
