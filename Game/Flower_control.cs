/*
 * Sets the flower's waving clip to loop and its grow clip to play once; aniPlay plays grow and
 * then crossfades to waving, or crossfades straight to waving.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Flower_control : MonoBehaviour
{
    public virtual void Start()
    {
        animation["waving"].wrapMode = WrapMode.Loop;
        animation["grow"].wrapMode = WrapMode.Once;
    }

    public virtual IEnumerator aniPlay(string tmp)
    {
        if (tmp == "grow")
        {
            animation.Play(tmp);
            // Waits the clip's length so that waving begins only when grow ends.
            yield return new WaitForSeconds(animation[tmp].clip.length);
            animation.CrossFade("waving");
        }
        else if (tmp == "waving")
            animation.CrossFade(tmp);
    }

    public virtual void Main()
    {
    }
}
