/*
 * Starts the wave announcement. ShowWave stores the number and waits 3 seconds for every wave
 * except wave 1, then triggers the banner and both digit objects. ShowFinalWave only triggers the
 * final-wave object, which waits 3 seconds on its own.
 */
using UnityEngine;
using System.Collections;

public class Wave : MonoBehaviour
{
    public int waveNum;
    public GameObject wave1;
    public GameObject wave10;
    public GameObject gwave;
    public GameObject finalwave;
    public Wave ()
    {
    }
	
    public virtual IEnumerator ShowWave ( int tmp  )
    {
        waveNum = tmp;
        if ((waveNum != 1))
        {
            yield return new WaitForSeconds(3);
        }
        gwave.SendMessage("Wave");
        wave1.SendMessage("Wave1", waveNum);
        wave10.SendMessage("Wave10", waveNum);
    }
	
    public virtual void  ShowFinalWave (  )
    {
        finalwave.SendMessage("Wave");
    }
	
    public virtual void  Main (  )
    {
    }
}
