/*
 * Controls the tutorial picture. Start waits 6 seconds, then deactivates the tutorial object
 * unless Stage.current_Level is 100 or more. receiveLanguage deactivates the word object for the
 * other language. ShowTutorial puts the texture for the given number and language on the tutorial
 * object and sends it Tutorial.
 */
using UnityEngine;
using System.Collections;

public class level : MonoBehaviour
{
    public int levelNum;
    public GameObject glevel;
    public GameObject levelNumT;
    public GameObject levelNum1;
    public GameObject levelNum10;
    public GameObject tutorial;
    public Texture[] tuto_tex;
    public string language;
    public GameObject[] tutoWord;
    public level ()
    {
    }
	
    public virtual IEnumerator Start (  )
    {
        yield return new WaitForSeconds(6.000000f);
        if ((Stage.current_Level < 100))
        {
            tutorial.SetActiveRecursively(false);
        }
    }
	
    public virtual void  receiveLanguage ( string tmp  )
    {
        language = tmp;
        // "ENG" keeps tutoWord[0] and removes tutoWord[1]; any other value, null included, does
        // the reverse.
        if ((language == "ENG"))
        {
            tutoWord[1].SetActiveRecursively(false);
        }
        else
        {
            tutoWord[0].SetActiveRecursively(false);
        }
    }
	
    public virtual void  ShowTutorial ( int tmp  )
    {
        // English uses tuto_tex[0] to [2] for 101 to 103, and other languages use [3] to [5]; for
        // example, 102 without "ENG" gives tuto_tex[4]. Any other number keeps the current
        // texture.
        if ((language == "ENG"))
        {
            if ((tmp == 101))
            {
                tutorial.renderer.material.mainTexture = tuto_tex[0];
            }
            else
            {
                if ((tmp == 102))
                {
                    tutorial.renderer.material.mainTexture = tuto_tex[1];
                }
                else
                {
                    if ((tmp == 103))
                    {
                        tutorial.renderer.material.mainTexture = tuto_tex[2];
                    }
                }
            }
        }
        else
        {
            if ((tmp == 101))
            {
                tutorial.renderer.material.mainTexture = tuto_tex[3];
            }
            else
            {
                if ((tmp == 102))
                {
                    tutorial.renderer.material.mainTexture = tuto_tex[4];
                }
                else
                {
                    if ((tmp == 103))
                    {
                        tutorial.renderer.material.mainTexture = tuto_tex[5];
                    }
                }
            }
        }
        // Sent for every number, so the tutorial runs even when no texture matched.
        tutorial.SendMessage("Tutorial", tmp);
    }
	
    public virtual void  Main (  )
    {
    }
}
