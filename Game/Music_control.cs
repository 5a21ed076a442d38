/*
 * Switches the music on this object's AudioSource by name. The first four names set the source's
 * clip and full volume, then call Play, which replaces what was playing. "over" and "win" also set
 * the clip and volume but start the sound with PlayOneShot of the same clip. Any other name
 * changes nothing.
 */
using UnityEngine;

public class Music_control : MonoBehaviour
{
    public AudioClip bg;
    public AudioClip final_wave;
    public AudioClip Stage_Select;
    public AudioClip Tutorial_Playing;
    public AudioClip over;
    public AudioClip win;
    public Music_control ()
    {
    }
	
    public virtual void  play_music ( string music  )
    {
        switch (music) {
        case "bg":
            GetComponent(typeof(AudioSource)).audio.clip = bg;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.Play();
            break;
        case "final_wave":
            GetComponent(typeof(AudioSource)).audio.clip = final_wave;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.Play();
            break;
        case "Stage_Select":
            GetComponent(typeof(AudioSource)).audio.clip = Stage_Select;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.Play();
            break;
        case "Tutorial_Playing":
            GetComponent(typeof(AudioSource)).audio.clip = Tutorial_Playing;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.Play();
            break;
        case "over":
            GetComponent(typeof(AudioSource)).audio.clip = over;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            // PlayOneShot plays the clip without stopping what the source is already playing,
            // unlike the Play calls above.
            GetComponent(typeof(AudioSource)).audio.PlayOneShot(over);
            break;
        case "win":
            GetComponent(typeof(AudioSource)).audio.clip = win;
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.PlayOneShot(win);
            break;
        }
    }
	
    public virtual void  Main (  )
    {
    }
}
