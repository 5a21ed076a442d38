/*
 * Shows a tutorial banner. Awake builds three iTween targets that every call reuses, and Start
 * finds the object tagged GamePlay. The Tutorial coroutine plays the wave sound through ui, slides
 * the banner in, out and back to its start, then sends LevelDone(true) to that GamePlay object.
 */
using UnityEngine;
using System.Collections;

public class Gtutorial : MonoBehaviour
{
    public GameObject ui;
    GameObject gamePlay;
    public Hashtable ht;
    public Hashtable ht1;
    public Hashtable ht2;
    public Gtutorial ()
    {
    }
	
    public virtual void  Start (  )
    {
        // Tutorial uses this reference at its end, so Start must have run before Tutorial is
        // called.
        gamePlay = GameObject.FindWithTag("GamePlay");
    }
	
    public virtual void  Awake (  )
    {
        ht = new Hashtable();
        ht.Add("x", -0.1f);
        ht.Add("y", -3f);
        ht.Add("z", 0);
        ht.Add("time", 0.5f);
        ht.Add("islocal", true);
        ht1 = new Hashtable();
        ht1.Add("x", -5);
        ht1.Add("y", -3);
        ht1.Add("z", 0);
        ht1.Add("time", 0.5f);
        ht1.Add("islocal", true);
        ht2 = new Hashtable();
        ht2.Add("x", 5);
        ht2.Add("y", -3);
        ht2.Add("z", 0);
        ht2.Add("time", 0.5f);
        ht2.Add("islocal", true);
    }
	
    public virtual IEnumerator Tutorial (  )
    {
        ui.SendMessage("play_oneshot", "wave");
        transform.localPosition = new Vector3(5, -3, 0);
        renderer.enabled = true;
        iTween.MoveTo(gameObject, ht);
        yield return new WaitForSeconds(2);
        iTween.MoveTo(gameObject, ht1);
        yield return new WaitForSeconds(1.5f);
        renderer.enabled = false;
        iTween.MoveTo(gameObject, ht2);
        // Sent as soon as the return move starts, not when it finishes.
        gamePlay.SendMessage("LevelDone", true);
    }
	
    public virtual void  Level_off (  )
    {
        renderer.enabled = false;
    }
	
    public virtual void  Main (  )
    {
    }
}
