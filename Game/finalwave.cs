/*
 * Runs the final-wave banner and reports when it ends. Wave waits 3 seconds, plays the
 * finalwave_op sound through ui, makes the material opaque and slides to the centre. It slides out
 * left after 2.2 seconds, goes transparent 1.5 seconds later and moves back right. It then sends
 * FinalWaveDone(true) to the object tagged GamePlay, found in Start. Wave_off hides it at once by
 * setting alpha to zero.
 */
using UnityEngine;
using System.Collections;

public class finalwave : MonoBehaviour
{
    GameObject gamePlay;
    public GameObject ui;
    public finalwave ()
    {
    }
	
    public virtual void  Start (  )
    {
        gamePlay = GameObject.FindWithTag("GamePlay");
    }
	
    public virtual IEnumerator Wave (  )
    {
        yield return new WaitForSeconds (3);
        ui.SendMessage("play_oneshot", "finalwave_op");
        float tmpa = 1;
        Color tmpc = renderer.material.color;
        tmpc.a = tmpa;
        renderer.material.color = tmpc;
        iTween.MoveTo(gameObject, iTween.Hash("x", -0.07242641f, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
        yield return new WaitForSeconds(2.2f);
        iTween.MoveTo(gameObject, iTween.Hash("x", - 5f, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        float tmpa1 = 0;
        Color tmpc1 = renderer.material.color;
        tmpc1.a = tmpa1;
        renderer.material.color = tmpc1;
        iTween.MoveTo(gameObject, iTween.Hash("x", 5f, "y", -3f, "z", 0, "time", 0.5f, "islocal", true));
        gamePlay.SendMessage("FinalWaveDone", true);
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
