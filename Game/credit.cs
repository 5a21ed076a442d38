/*
 * Scrolls the material's texture vertically at scrollSpeed, timed from a start time that Start and
 * re reset.
 */
using UnityEngine;

public class credit : MonoBehaviour
{
    public float scrollSpeed;
    public float tmpTime;
    public credit ()
    {
    }
	
    public virtual void  Update (  )
    {
        float offset = (Time.time - tmpTime) * scrollSpeed;
        renderer.material.mainTextureOffset = new Vector2(0.000000f, offset + 1);
        // Restarts from offset 1 once the value reaches -0.77, which only a negative speed can do;
        // at -0.1 per second that takes 17.7 seconds.
        if (!((offset + 1) > -0.7700000f))
        {
            tmpTime = Time.time;
        }
    }
	
    public virtual void  Start (  )
    {
        tmpTime = Time.time;
    }
	
    public virtual void  re (  )
    {
        tmpTime = Time.time;
    }
	
    public virtual void  Main (  )
    {
    }
}
