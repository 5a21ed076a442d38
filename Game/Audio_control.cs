/*
 * Plays the game's sound effects through the AudioSource on this object, picked by a name string
 * that other objects pass to play_oneshot, often by SendMessage. Most names layer a clip with
 * PlayOneShot, but the enemy voice sets the source's own clip and plays it. Update adds random
 * enemy chatter during play. It is gated by the isVoice latch, which Update sets and later clears,
 * and by noVoice, which setnoVoice switches from outside.
 */
using UnityEngine;

public class Audio_control : MonoBehaviour
{
    /// <summary>
    /// The "oh" case reads indexes 0 to 2 at random, so this needs at least three clips.
    /// </summary>
    public AudioClip[] oh;
    public AudioClip shoot;
    public AudioClip finalwave_op;
    public AudioClip wave;
    public AudioClip pick;
    public AudioClip blowEffect;
    public AudioClip[] star;
    public AudioClip cheer;
    public AudioClip oh_echo;
    public AudioClip shielddong;
    public AudioClip helmetdong;
    public AudioClip poison;
    /// <summary>
    /// The "enemy_vioice" case picks one of indexes 0 to 3, so four clips are needed.
    /// </summary>
    public AudioClip[] enemy_vioice;
    public AudioClip raven;
    /// <summary>
    /// Set when an enemy voice starts; while it is true, Update starts no new voice until the flag
    /// is cleared again.
    /// </summary>
    public bool isVoice;
    public AudioClip[] barkley_vioice;
    public AudioClip[] crow;
    public AudioClip lightSpark;
    public bool noVoice;
    public Audio_control ()
    {
    }
	
    /// <summary>
    /// The checks on the whole second of Time.time stay true for that full second, so they can pass
    /// on many frames in a row; the isVoice latch keeps that to one voice.
    /// </summary>
    public virtual void  Update (  )
    {
        // A voice starts only when all of these hold: the whole second is a multiple of 13, at
        // least three enemies are present, the level is below 100, and neither flag is set.
        // Random.Range(1, 10) returns 1 to 9 and must give 3 or less, a 3 in 9 chance on each
        // frame tried.
        if (((((UnityScript.Lang.UnityBuiltins.parseInt(Time.time) % 13) == 0) && (Stage.EnemyInScene >= 3)) && (Random.Range(1, 10) <= 3) && (Stage.current_Level < 100) && (isVoice == false) && (noVoice == false)))
        {
            play_oneshot("enemy_vioice");
            isVoice = true;
        }
        else
        {
            // The latch clears only in a second that is a multiple of 12 and only once the source
            // has stopped. For example, a voice started at second 26 clears at 36 at the earliest,
            // so the next chance is second 39.
            if ((((UnityScript.Lang.UnityBuiltins.parseInt(Time.time) % 12) == 0) && (GetComponent(typeof(AudioSource)).audio.isPlaying == false)))
            {
                isVoice = false;
            }
        }
    }
	
    public virtual void  setnoVoice ( bool tmp  )
    {
        noVoice = tmp;
    }
	
    public virtual void  play_oneshot ( string Audio  )
    {
        // A muted source returns before the switch, so no name plays anything.
        if ((GetComponent(typeof(AudioSource)).audio.mute == true))
        {
            return;
        }
        // A name that matches no case does nothing.
        switch (Audio) {
        case "enemy_vioice":
        {
            // Reseeds Unity's generator with a value drawn from it before the clip is chosen.
            Random.seed = Random.Range(1, 100);
            int son = Random.Range(0, 4);
            if ((son == 0))
            {
                GetComponent(typeof(AudioSource)).audio.clip = enemy_vioice[0];
            }
            else
            {
                if ((son == 1))
                {
                    GetComponent(typeof(AudioSource)).audio.clip = enemy_vioice[1];
                }
                else
                {
                    if ((son == 2))
                    {
                        GetComponent(typeof(AudioSource)).audio.clip = enemy_vioice[2];
                    }
                    else
                    {
                        if ((son == 3))
                        {
                            GetComponent(typeof(AudioSource)).audio.clip = enemy_vioice[3];
                        }
                    }
                }
            }
            // Setting the clip and calling Play replaces what the source's main clip was playing,
            // at full volume; the other cases layer clips with PlayOneShot instead.
            GetComponent(typeof(AudioSource)).audio.volume = 1.000000f;
            GetComponent(typeof(AudioSource)).audio.Play();
            break;
        }
        case "oh":
        {
            Random.seed = Random.Range(1, 100);
            int son = Random.Range(0, 3);
            if ((son == 0))
            {
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(oh[0]);
            }
            else
            {
                if ((son == 1))
                {
                    ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(oh[1]);
                }
                else
                {
                    if ((son == 2))
                    {
                        ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(oh[2]);
                    }
                }
            }
            break;
        }
        case "shoot":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(shoot);
            break;
        case "finalwave_op":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(finalwave_op);
            break;
        case "wave":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(wave);
            break;
        case "pick":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(pick);
            break;
        case "blowEffect":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(blowEffect);
            break;
        case "star1":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(star[0]);
            break;
        case "star2":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(star[1]);
            break;
        case "star3":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(star[2]);
            break;
        case "cheer":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(cheer);
            break;
        case "oh_echo":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(oh_echo);
            break;
        case "shielddong":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(shielddong);
            break;
        case "helmetdong":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(helmetdong);
            break;
        case "poison":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(poison);
            break;
        // The "catFire" name plays the first barkley_vioice clip.
        case "catFire":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(barkley_vioice[0]);
            break;
        case "raven":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(raven);
            break;
        // The three crow names map to crow indexes 0, 1 and 2.
        case "crow_start":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(crow[0]);
            break;
        case "crow_hit":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(crow[1]);
            break;
        case "crow_hit_echo":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(crow[2]);
            break;
        case "lightSpark":
            ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(lightSpark);
            break;
        }
    }
	
    public virtual void  Main (  )
    {
    }
}
