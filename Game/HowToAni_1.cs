/*
 * Replays a hand gesture in a loop. restart finds the object named hand01 and clears playing.
 * Update then starts one cycle of tweened moves together with a coroutine that switches the hand's
 * toggle state. The coroutine clears playing after 3.5 seconds, which lets Update begin the next
 * cycle. hand is assigned only in restart, so restart has to run before Update uses it.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class HowToAni_1 : MonoBehaviour
{
    private GameObject hand;

    public bool playing;

    public virtual void restart()
    {
        hand = GameObject.Find("hand01");
        playing = false;
        hand.SendMessage("mySetToggleState", (object)0);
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
        hand.transform.localPosition = new Vector3(0.32f, -0.26f, 0.354f);
        // All three tweens start at once and are ordered by their delays: down-left over 0.5 s,
        // then down from 0.5 s to 2 s, then a short sideways move at 2 s.
        Hashtable moveArgs1 = new Hash();
        moveArgs1.Add("x", 0.15f);
        moveArgs1.Add("y", -0.4f);
        moveArgs1.Add("z", 0.354f);
        moveArgs1.Add("time", 0.5f);
        moveArgs1.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs1);
        Hashtable moveArgs2 = new Hash();
        moveArgs2.Add("x", 0.15f);
        moveArgs2.Add("y", -0.96f);
        moveArgs2.Add("z", 0.354f);
        moveArgs2.Add("time", 1.5f);
        moveArgs2.Add("delay", 0.5f);
        moveArgs2.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs2);
        Hashtable moveArgs3 = new Hash();
        moveArgs3.Add("x", 0.2f);
        moveArgs3.Add("y", -0.96f);
        moveArgs3.Add("z", 0.354f);
        moveArgs3.Add("time", 0.3f);
        moveArgs3.Add("delay", 2f);
        moveArgs3.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs3);
    }

    public virtual IEnumerator changeTex()
    {
        // The 2 s wait matches the last tween's delay, so toggle state 1 shows during the sideways
        // move and for 1.5 s in all.
        yield return new WaitForSeconds(2f);
        hand.SendMessage("mySetToggleState", 1);
        yield return new WaitForSeconds(1.5f);
        hand.SendMessage("mySetToggleState", (object)0);
        playing = false;
    }

    public virtual void Main()
    {
    }
}
