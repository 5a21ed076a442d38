/*
 * Spins the object about its forward axis at tmpSpeed degrees per second, from restart until stop.
 */
using System;
using UnityEngine;

[Serializable]
public class win_star_bg_show : MonoBehaviour
{
	private bool rotate_start;
	public int tmpSpeed;
	
	public virtual void stop() { rotate_start = false; }
	
	public virtual void restart() { rotate_start = true; }
	
	// Update is called once per frame
	public virtual void Update () { if (rotate_start) this.rotate(); }
	
	public virtual void rotate() { transform.Rotate(Vector3.forward*Time.deltaTime*tmpSpeed); }
	
	public virtual void Main () {}
}
