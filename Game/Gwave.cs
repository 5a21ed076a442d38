/*
 * Shows the wave banner, with a size and centre position that depend on the language.
 * receiveLanguage stores the language and rescales the object. The Wave coroutine makes the
 * material opaque, slides to a centre chosen by language and plays the wave sound through ui. It
 * slides out left after 2 seconds, turns transparent 1.5 seconds later and moves back to the
 * right. Wave_off turns the material transparent at once.
 */
using UnityEngine;
using System.Collections;

public class Gwave : MonoBehaviour
{
    public GameObject ui;
    public string language;
    public GameObject waveNum;
    public Hashtable ht;
    public Hashtable ht1;
    public Hashtable ht2;
    public Hashtable ht3;
    public Gwave ()
    {
    }
	
    /// <summary>
    /// Built once here and reused by every Wave call: ht and ht3 are the two centre positions, ht1
    /// is the exit to the left and ht2 is the return to the right.
    /// </summary>
    public virtual void  Awake (  )
    {
        ht = new Hashtable();
        ht.Add("x", 0.155f);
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
        ht3 = new Hashtable();
        ht3.Add("x", -0.0704083f);
        ht3.Add("y", -3f);
        ht3.Add("z", 0);
        ht3.Add("time", 0.5f);
        ht3.Add("islocal", true);
    }
	
    public virtual void  receiveLanguage ( string tmp  )
    {
        language = tmp;
        // Only the exact string "ENG" gets the first scale; any other value, null included, gets
        // the second.
        if ((language == "ENG"))
        {
            gameObject.transform.localScale = new Vector3(0.1300000f, 0.0450000f, 0.0400000f);
        }
        else
        {
            gameObject.transform.localScale = new Vector3(0.273516f, 0.05086043f, 0.05227321f);
        }
    }
	
    public virtual IEnumerator Wave (  )
    {
        transform.localPosition = new Vector3(5, -3, 0);
        float tmpa = 1;
        Color tmpc = renderer.material.color;
        tmpc.a = tmpa;
        renderer.material.color = tmpc;
        // A Wave run before receiveLanguage sees a null language, so it uses ht3.
        if ((language == "ENG"))
        {
            iTween.MoveTo(gameObject, ht);
        }
        else
        {
            iTween.MoveTo(gameObject, ht3);
        }
        ui.SendMessage("play_oneshot", "wave");
        yield return new WaitForSeconds(2);
        iTween.MoveTo(gameObject, ht1);
        yield return new WaitForSeconds(1.5f);
        float tmpa1 = 0;
        Color tmpc1 = renderer.material.color;
        tmpc1.a = tmpa1;
        renderer.material.color = tmpc1;
        iTween.MoveTo(gameObject, ht2);
    }
	
    public virtual void  Wave_off (  )
    {
        float tmpa = 0;
        Color tmpc = renderer.material.color;
        tmpc.a = tmpa;
        renderer.material.color = tmpc;
    }
	
    public virtual void  Main (  )
    {
    }
}
