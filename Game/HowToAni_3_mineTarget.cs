/*
 * Pulses a stretched target. restart grows it to (1, 1.2, 1), sets its toggle state to t4, and
 * enables a loop in which Update runs scale, squeezing it to (0.8, 1, 1) and back each second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HowToAni_3_mineTarget : MonoBehaviour
{
    private bool scale_start;

    public virtual IEnumerator restart()
    {
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1.2f, 1), 0.5f);
        SendMessage("mySetToggleState", "t4");
        scale_start = true;
    }

    public virtual void Update()
    {
        if (scale_start)
            StartCoroutine(scale());
    }

    public virtual IEnumerator scale()
    {
        // Reset first so that Update cannot start a second, overlapping pulse.
        scale_start = false;
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(0.8f, 1, 1), 0.5f);
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(gameObject, new Vector3(1, 1.2f, 1), 0.5f);
        scale_start = true;
    }

    public virtual void Main()
    {
    }
}
