/*
 * Loops a hand gesture whose last step waits a set time. setWaitTime stores WaitTime, which both
 * the final tween delay and changeTex use. Update starts a cycle whenever playing is false. The
 * coroutine steps the hand's toggle state through t1, t3 and t2, and clears playing after WaitTime
 * plus 1.5 seconds.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class HowToAni_2 : MonoBehaviour
{
    public GameObject hand;

    private bool playing;

    /// <summary>
    /// Set through setWaitTime. With WaitTime 4, t3 shows from 2 s to 4 s and t2 from 4 s to 5.5 s.
    /// </summary>
    private float WaitTime;

    public virtual void setWaitTime(float tmp)
    {
        WaitTime = tmp;
    }

    public virtual void restart()
    {
        playing = false;
        hand.SendMessage("mySetToggleState", "t1");
    }

    public virtual void Update()
    {
        if (!playing)
        {
            playing = true;
            StartCoroutine(changeTex());
            playAni();
        }
    }

    public virtual void playAni()
    {
        hand.transform.localPosition = new Vector3(0.223f, -0.34f, 0.327f);
        Hashtable moveArgs1 = new Hash();
        moveArgs1.Add("x", 0.15f);
        moveArgs1.Add("y", -0.423f);
        moveArgs1.Add("z", 0.327f);
        moveArgs1.Add("time", 0.5f);
        moveArgs1.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs1);
        Hashtable moveArgs2 = new Hash();
        moveArgs2.Add("x", 0.15f);
        moveArgs2.Add("y", -0.98f);
        moveArgs2.Add("z", 0.327f);
        moveArgs2.Add("time", 1.5f);
        moveArgs2.Add("delay", 0.5f);
        moveArgs2.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs2);
        Hashtable moveArgs3 = new Hash();
        moveArgs3.Add("x", 0.2f);
        moveArgs3.Add("y", -0.98f);
        moveArgs3.Add("z", 0.327f);
        moveArgs3.Add("time", 0.3f);
        moveArgs3.Add("delay", WaitTime);
        moveArgs3.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs3);
    }

    public virtual IEnumerator changeTex()
    {
        hand.SendMessage("mySetToggleState", "t1");
        yield return new WaitForSeconds(2f);
        hand.SendMessage("mySetToggleState", "t3");
        // Together with the 2 s wait above, this ends at WaitTime, when the final sideways tween
        // begins.
        yield return new WaitForSeconds(WaitTime - 2f);
        hand.SendMessage("mySetToggleState", "t2");
        yield return new WaitForSeconds(1.5f);
        playing = false;
    }

    public virtual void Main()
    {
    }
}
