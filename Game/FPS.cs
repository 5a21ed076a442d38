/*
 * Shows an averaged frame rate in the attached GUIText and refreshes it every updateInterval
 * seconds; Start disables the component when no GUIText is present, so Update never runs without
 * one.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[RequireComponent(typeof(GUIText))]
[Serializable]
public class FPS : MonoBehaviour
{
    public float updateInterval;

    private float accum;

    private int frames;

    private float timeleft;

    public FPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        if (!guiText)
        {
            print("FramesPerSecond needs a GUIText component!");
            enabled = false;
        }
        else
        {
            timeleft = updateInterval;
        }
    }

    public virtual void Update()
    {
        timeleft -= Time.deltaTime;
        // Adds this frame's rate, scaled by timeScale; for example, a 0.02 s frame at timeScale 1
        // adds 50.
        accum += Time.timeScale / Time.deltaTime;
        frames++;
        if (!(timeleft > 0))
        {
            guiText.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }
    }

    public virtual void Main()
    {
    }
}
