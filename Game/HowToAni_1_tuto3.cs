/*
 * Loops a longer variant of the hand01 gesture. restart finds the hand and clears playing. Update
 * starts one cycle of five delayed tweens plus a toggle coroutine, and the coroutine clears
 * playing after 5.5 seconds so the next cycle can begin. hand is assigned only by restart.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class HowToAni_1_tuto3 : MonoBehaviour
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
        // All tweens start together and are ordered by delay: 0 to 0.5 s down-left, 0.5 to 2 s
        // down, 2.5 to 3.25 s back up to y -0.7, 3.25 to 4 s down again, then a 0.3 s sideways
        // move at 4 s.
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
        moveArgs3.Add("x", 0.15f);
        moveArgs3.Add("y", -0.7f);
        moveArgs3.Add("z", 0.354f);
        moveArgs3.Add("time", 0.75f);
        moveArgs3.Add("delay", 2.5f);
        moveArgs3.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs3);
        Hashtable moveArgs4 = new Hash();
        moveArgs4.Add("x", 0.15f);
        moveArgs4.Add("y", -0.96f);
        moveArgs4.Add("z", 0.354f);
        moveArgs4.Add("time", 0.75f);
        moveArgs4.Add("delay", 3.25f);
        moveArgs4.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs4);
        Hashtable moveArgs5 = new Hash();
        moveArgs5.Add("x", 0.2f);
        moveArgs5.Add("y", -0.96f);
        moveArgs5.Add("z", 0.354f);
        moveArgs5.Add("time", 0.3f);
        moveArgs5.Add("delay", 4);
        moveArgs5.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs5);
    }

    public virtual IEnumerator changeTex()
    {
        // The 4 s wait matches the last tween's delay, so toggle state 1 begins with the sideways
        // move and reverts to 0 after 1.5 s.
        yield return new WaitForSeconds(4f);
        hand.SendMessage("mySetToggleState", 1);
        yield return new WaitForSeconds(1.5f);
        hand.SendMessage("mySetToggleState", (object)0);
        playing = false;
    }

    public virtual void Main()
    {
    }
}
