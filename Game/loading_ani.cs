/*
 * Steps a loading animation about every 0.1 seconds, sending duck a count that grows by one each
 * step as SetToggleState.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class loading_ani : MonoBehaviour
{
    public bool playing;
    public GameObject duck;
    int count;

    public loading_ani ()
    {
    }
	
    public virtual void  Update (  )
    {
        // The playing flag allows one play coroutine at a time. restart clears it, so Update can
        // start another while one is still waiting.
        if ((playing == false))
        {
            playing = true;
            StartCoroutine(play());
        }
    }
	
    public virtual void  restart (  )
    {
        playing = false;
    }
	
    public virtual IEnumerator play (  )
    {
        yield return new WaitForSeconds(0.10000000f);
        duck.SendMessage("SetToggleState", count);
        count++;
        playing = false;
    }
	
    public virtual void  Main (  )
    {
    }
}
