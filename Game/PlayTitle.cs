/*
 * Waits half a second after starting, then loads the Menu scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayTitle : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Menu");
	}

	public virtual void Main()
	{
	}
}
