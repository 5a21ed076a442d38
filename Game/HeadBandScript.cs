/*
 * Shows or hides the assigned HeadBand object and all its children through the closeHeadBand and
 * openHeadBand messages.
 */
using System;
using UnityEngine;

[Serializable]
public class HeadBandScript : MonoBehaviour
{
    public GameObject HeadBand;

    public void Main()
    {
    }

    public virtual void closeHeadBand()
    {
        HeadBand.SetActiveRecursively(false);
    }

    public virtual void openHeadBand()
    {
        HeadBand.SetActiveRecursively(true);
    }
}
