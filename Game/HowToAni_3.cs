/*
 * Pulses the object's scale. restart grows it to full size after 0.5 s and sets scale_start, after
 * which Update keeps a loop running that shrinks it to 0.8 and regrows it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HowToAni_3 : MonoBehaviour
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
        // Cleared before yielding so that only one pulse runs at a time.
        scale_start = false;
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(gameObject, new Vector3(0.8f, 0.8f, 0.8f), 0.4f);
        yield return new WaitForSeconds(0.4f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1, 1), 0.4f);
        scale_start = true;
    }

    public virtual void Main()
    {
    }
}
