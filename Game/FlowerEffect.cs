/*
 * Spins the object briefly, then fades its material alpha and destroys it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FlowerEffect : MonoBehaviour
{
    private bool startscale;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!startscale)
        {
            transform.Rotate(Vector3.forward * Time.deltaTime * 100, Space.Self);
            // Runs every frame until startscale is set, so several destroy coroutines start; the
            // first one to finish sets the flag.
            StartCoroutine(destroy());
        }

        if (startscale)
        {
            // Alpha drops by 0.05 each frame, so the fade speed depends on the frame rate.
            float alpha = renderer.material.color.a - 0.05f;
            Color color = renderer.material.color;
            color.a = alpha;
            renderer.material.color = color;
        }
    }

    public virtual IEnumerator destroy()
    {
        yield return new WaitForSeconds(0.3f);
        startscale = true;
        Destroy(gameObject, 0.25f);
    }

    public virtual void Main()
    {
    }
}
