/*
 * Tracks two counters, the player's hit points and the flower count, and keeps the flower objects
 * under one "Flowers" parent. SpawnFlower sets both counters and creates the flowers. SubFlower
 * and AddFlower change the flower count by damage, and ApplyAttack lowers hit points. Update
 * refreshes the zeroFlower flag that checkZero reports. Start must run before SpawnFlower or
 * killAll so that the parent exists.
 */
using System;
using PreviewLabs;
using UnityEngine;

[Serializable]
public class FlowerLifeControl : MonoBehaviour
{
    public int player_hp;

    public int flower_num;

    public float damage;

    public Transform[] flowerSpawnPoint;

    public GameObject flowerPrefab;

    private GameObject clone;

    private GameObject Flowers;

    private bool[] check;

    public bool zeroFlower;

    private PreviewLabs.PlayerPrefs myPlayerPrefs;

    public FlowerLifeControl()
    {
        player_hp = 5;
        flower_num = 5;
        damage = 1;
    }

    public virtual void Start()
    {
        Flowers = new GameObject("Flowers");
    }

    public virtual void SpawnFlower(int fn)
    {
        check = new bool[flowerSpawnPoint.Length];
        player_hp = fn;
        flower_num = fn;
        // fn must not exceed flowerSpawnPoint.Length, since each flower uses the spawn point at
        // its own index.
        for (int i = 0; i < fn; i++)
        {
            clone = (GameObject) Instantiate(flowerPrefab, flowerSpawnPoint[i].transform.localPosition,
                flowerSpawnPoint[i].transform.localRotation);
            clone.transform.parent = Flowers.transform;
            float ranSpeed = UnityEngine.Random.Range(0.7f, 1.1f);
            clone.animation["waving"].speed = ranSpeed;
        }
    }

    public virtual void SubFlower()
    {
        flower_num = (int) (flower_num - damage);
    }

    public virtual void AddFlower()
    {
        flower_num = (int) (flower_num + damage);
    }

    public virtual bool checkZero()
    {
        return zeroFlower;
    }

    public virtual int getPlayerHp()
    {
        return player_hp;
    }

    public virtual void savePlayerHp()
    {
        PreviewLabs.PlayerPrefs.SetInt("PlayerHp", player_hp);
    }

    public virtual int getFlowerNum()
    {
        return flower_num;
    }

    public virtual void Update()
    {
        if (flower_num > 0)
            zeroFlower = false;
        else
            zeroFlower = true;
    }

    public virtual void ApplyAttack()
    {
        // An attack that would take hit points below zero is ignored. With damage 1 and hp 1, hp
        // becomes 0 and playerDie is sent once.
        if (!(player_hp - damage < 0))
        {
            player_hp = (int) (player_hp - damage);
            if (player_hp == 0)
                SendMessage("playerDie");
        }
    }

    public virtual void killAll()
    {
        // Destroying the parent removes every spawned flower, and a fresh parent is created for
        // later spawns.
        Destroy(Flowers);
        Flowers = new GameObject("Flowers");
    }

    public virtual void Main()
    {
    }
}
