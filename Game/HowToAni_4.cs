/*
 * Plays an entrance for this object, then a steady pulse. restart resets position and scale, grows
 * the object in, and sets move_start so that the next Update tweens it to a position chosen by
 * screen width. 1.5 s later, restart enables the scale pulse. The flags hand work from the
 * coroutine to Update, and each consumer clears its flag before acting, so it fires once.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class HowToAni_4 : MonoBehaviour
{
    private bool scale_start;

    private bool move_start;

    public virtual IEnumerator restart()
    {
        // Resets position and scale first, so calling restart again replays the whole entrance.
        // The pulse of an earlier restart is stopped, so it neither runs during the entrance nor
        // adds a second loop.
        StopCoroutine("scale");
        scale_start = false;
        transform.localPosition = new Vector3(-0.49f, -0.085f, 0.55f);
        transform.localScale = new Vector3(0, 0, 0);
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1, 1), 0.5f);
        move_start = true;
        yield return new WaitForSeconds(1.5f);
        scale_start = true;
    }

    public virtual void Update()
    {
        if (scale_start)
            StartCoroutine("scale");
        if (move_start)
            move();
    }

    public virtual void move()
    {
        // Cleared first so that the move tween starts once per restart.
        move_start = false;
        int screenWidth = Screen.width;
        // Only the target x depends on the width: 480 goes to -1.1, 854 and 1280 go to -1.31, and
        // 800, 1024 and any other width go to -1.23. y, z and the 1.5 s time are the same in every
        // case.
        if (screenWidth == 480)
        {
            Hashtable moveArgs = new Hash();
            moveArgs.Add("x", -1.1f);
            moveArgs.Add("y", 0.27f);
            moveArgs.Add("z", 0.55f);
            moveArgs.Add("time", 1.5f);
            moveArgs.Add("islocal", true);
            iTween.MoveTo(gameObject, moveArgs);
        }
        else
        {
            if (screenWidth == 800)
            {
                Hashtable moveArgs = new Hash();
                moveArgs.Add("x", -1.23f);
                moveArgs.Add("y", 0.27f);
                moveArgs.Add("z", 0.55f);
                moveArgs.Add("time", 1.5f);
                moveArgs.Add("islocal", true);
                iTween.MoveTo(gameObject, moveArgs);
            }
            else
            {
                if (screenWidth == 1024)
                {
                    Hashtable moveArgs = new Hash();
                    moveArgs.Add("x", -1.23f);
                    moveArgs.Add("y", 0.27f);
                    moveArgs.Add("z", 0.55f);
                    moveArgs.Add("time", 1.5f);
                    moveArgs.Add("islocal", true);
                    iTween.MoveTo(gameObject, moveArgs);
                }
                else
                {
                    if (screenWidth == 854 || screenWidth == 1280)
                    {
                        Hashtable moveArgs = new Hash();
                        moveArgs.Add("x", -1.31f);
                        moveArgs.Add("y", 0.27f);
                        moveArgs.Add("z", 0.55f);
                        moveArgs.Add("time", 1.5f);
                        moveArgs.Add("islocal", true);
                        iTween.MoveTo(gameObject, moveArgs);
                    }
                    else
                    {
                        Hashtable moveArgs = new Hash();
                        moveArgs.Add("x", -1.23f);
                        moveArgs.Add("y", 0.27f);
                        moveArgs.Add("z", 0.55f);
                        moveArgs.Add("time", 1.5f);
                        moveArgs.Add("islocal", true);
                        iTween.MoveTo(gameObject, moveArgs);
                    }
                }
            }
        }

        // Also tweens scale to 1, the same target as the grow in restart.
        iTween.ScaleTo(gameObject, new Vector3(1, 1, 1), 0.5f);
    }

    public virtual IEnumerator scale()
    {
        // Cleared before the first yield so that Update does not start another pulse while this
        // one runs. The flag is set again at the end, so the pulse repeats every second.
        scale_start = false;
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(0.95f, 0.95f, 0.95f), 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1, 1), 0.5f);
        scale_start = true;
    }

    public virtual void Main()
    {
    }
}
