/*
 * Pops the object from zero scale to 0.32 over half a second after restart.
 */
using System;
using UnityEngine;

[Serializable]
public class win_star_show : MonoBehaviour
{
	private bool scale_start;
	public virtual void ScaleZero() { transform.localScale = new Vector3(0, 0, 0); }
	
	public virtual void restart()
	{
		transform.localScale = new Vector3(0, 0, 0);
		scale_start = true;
	}
	
	public virtual void Update() { if (scale_start) scale(); }
	
	public virtual void scale()
	{
		// Clearing the flag first starts the tween once per restart, not every frame.
		scale_start = false;
		iTween.ScaleTo(gameObject, new Vector3(0.32f, 0.32f, 0.32f), 0.5f);
	}
	
	public virtual void Main () {}
}
