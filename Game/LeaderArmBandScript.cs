/*
 * Hides the leader armband and its children on closeLeaderArmBand, which EnemyParameter_shield
 * sends to every enemy whose group number is not 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LeaderArmBandScript : MonoBehaviour
{
    public GameObject LeaderArmBand;

    public void Main()
    {
    }

    public virtual void closeLeaderArmBand()
    {
        LeaderArmBand.SetActiveRecursively(false);
    }
}
