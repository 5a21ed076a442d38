/*
 * Loops a short tap of the assigned hand. Update sets playing, starts two tweens that lift the
 * hand and lower it again, and starts a coroutine that clears playing after 0.4 s, so cycles run
 * back to back. restart only clears playing.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class HowToAni_poisoning : MonoBehaviour
{
    public GameObject hand;

    public bool playing;

    public virtual void restart()
    {
        playing = false;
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
        // The hand snaps to its start point each cycle. It rises over 0.2 s, then falls over 0.2 s
        // after a 0.2 s delay, which matches the coroutine's 0.4 s.
        hand.transform.localPosition = new Vector3(0.09f, -0.05416587f, 0.7f);
        Hashtable moveArgs1 = new Hash();
        moveArgs1.Add("x", 0.09f);
        moveArgs1.Add("y", 0.0585f);
        moveArgs1.Add("z", 0.7f);
        moveArgs1.Add("time", 0.2f);
        moveArgs1.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs1);
        Hashtable moveArgs2 = new Hash();
        moveArgs2.Add("x", 0.09f);
        moveArgs2.Add("y", -0.05416587f);
        moveArgs2.Add("z", 0.7f);
        moveArgs2.Add("time", 0.2f);
        moveArgs2.Add("delay", 0.2f);
        moveArgs2.Add("islocal", true);
        iTween.MoveTo(hand, moveArgs2);
    }

    public virtual IEnumerator changeTex()
    {
        yield return new WaitForSeconds(0.4f);
        playing = false;
    }

    public virtual void Main()
    {
    }
}
