/*
 * Tracks a bomb count for this object. Start looks up the GamePlay-tagged object only if none is
 * set yet. check_bombCount stores one less than the value it is given, so 3 becomes 2, and then
 * asks that object to recompute combos for this GameObject.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class EnemyCount : MonoBehaviour
{
    public int bombCount;
    private GameObject gamePlay;
    
    public virtual void Start()
    {
        if (!gamePlay) gamePlay = GameObject.FindWithTag("GamePlay");
    }
    
    public virtual void check_bombCount(int tmp)
    {
        bombCount = tmp;
        bombCount--;
        gamePlay.SendMessage("setCombos", gameObject);
    }
    
    public virtual int getbombCount()
    {
        return bombCount;
    }
    
    public virtual void Main()
    {
    }
}
