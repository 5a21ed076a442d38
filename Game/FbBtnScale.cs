/*
 * Pulses this object's scale. restart grows the object to full size after half a second, then sets
 * the flag that makes Update start a loop that shrinks it to 0.95 and back.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FbBtnScale : MonoBehaviour
{
    private bool scale_start;

    public virtual IEnumerator restart()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1, 1), 0.5f);
        scale_start = true;
    }

    public virtual void Update()
    {
        if (scale_start)
            StartCoroutine(scale());
    }

    public virtual IEnumerator scale()
    {
        // Cleared before the first yield so Update starts only one scale coroutine at a time.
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
