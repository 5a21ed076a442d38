/*
 * Slides this object in from the right as a banner, holds it, then slides it out to the left. It
 * then hides the object and parks it back at the right, all inside the Level coroutine; Level_off
 * hides it at once.
 */
using UnityEngine;
using System.Collections;

public class Glevel : MonoBehaviour
{
    public GameObject ui;
    public Glevel ()
    {
    }
	
    public virtual IEnumerator Level (  )
    {
        transform.localPosition = new Vector3(5, -3, 0);
        renderer.enabled = true;
        iTween.MoveTo(gameObject, iTween.Hash("x", 0.3f, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
        yield return new WaitForSeconds(2);
        iTween.MoveTo(gameObject, iTween.Hash("x", -5, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        renderer.enabled = false;
        iTween.MoveTo(gameObject, iTween.Hash("x", 5, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
    }
	
    public virtual void  Level_off (  )
    {
        renderer.enabled = false;
    }
	
    public virtual void  Main (  )
    {
    }
}
