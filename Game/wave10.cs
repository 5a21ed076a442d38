/*
 * Shows the tens digit of a wave number after a half-second delay, staying hidden for waves below
 * 10.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class wave10 : MonoBehaviour
{
	public Texture[] wave1;
	public virtual IEnumerator Wave10 (int waveNum)
	{
		yield return new WaitForSeconds(0.5f);
		// waveNum%100/10 yields the tens digit: 123 gives 23, then 2.
		renderer.material.mainTexture = wave1[waveNum%100/10];
		
		if (waveNum < 10) renderer.enabled = false;
		else renderer.enabled = true;
	}
	public virtual void Wave1_off() { renderer.enabled = false; }
	
	public virtual void Main () {}
}
