/*
 * Plays a level-number banner as a coroutine. It sends a sound cue to the ui object, grows the
 * banner from zero scale with a punch, holds it, then slides it off to the left. Once it is off
 * screen it hides both digit renderers, moves back, and reports LevelDone to the GamePlay-tagged
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class level_numT : MonoBehaviour
{
	private GameObject gamePlay;
	public GameObject ui;
	public GameObject levelNum1;
	public GameObject levelNum10;
	
	// Use this for initialization
	public virtual void Start () { gamePlay = GameObject.FindWithTag("GamePlay"); }
	
	public virtual IEnumerator LevelT (int levelNum)
	{
		ui.SendMessage("play_oneshot", "wave");
		yield return new WaitForSeconds(0.5f);
		
		transform.localScale = new Vector3(0, 0, 0);
		iTween.PunchPosition(gameObject, new Vector3(0.1f, 0, 0), 0.2f);
		iTween.ScaleTo(gameObject, new Vector3(0.0388f, 0, 0.0509f), 0.5f);
		
		yield return new WaitForSeconds(1.5f);
		
		iTween.MoveTo(gameObject, new Hashtable{{"x", -4.3f}, {"y", -3}, {"z", -0.02f}, {"time", 0.5f}, {"islocal", true}});
		yield return new WaitForSeconds(1f);
		
		// Hiding the digits before the return move keeps the banner invisible while it slides back
		// to x -0.6.
		levelNum1.renderer.enabled = false;
		levelNum10.renderer.enabled = false;
		
		iTween.MoveTo(gameObject, new Hashtable{{"x", -0.6f}, {"y", -3}, {"z", -0.02f}, {"time", 0.5f}, {"islocal", true}});
		// gamePlay is only set in Start, so Start must have run before this coroutine reaches this
		// line.
		gamePlay.SendMessage("LevelDone", true);
	}
	
	public virtual void Level1_off()
	{
		levelNum1.renderer.enabled = false;
		levelNum10.renderer.enabled = false;
	}
	
	public virtual void Main () {}
}
