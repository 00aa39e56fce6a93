/*
 * Fires projectiles at enemies on a timer. Start finds the Data and GameManager objects by name,
 * picks a targeting level from data.iaType01Lv and derives the firing interval from the attack
 * speed level. Update adds frame time and, once the interval has passed and gameManager.enemyList
 * is not empty, spawns a fire bolt or lightning chain according to attackType. Level0 aims at the
 * front of the enemy list; Level1 skips enemies whose fictiveLife is not above zero. Damage comes
 * from data.sorcererDamageLv.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class Turret : MonoBehaviour
{
    Data data;
    GameManager gameManager;

    public enum IAType
    {
        Level0,
        Level1,
    }
    [NonSerialized] public IAType iaType;
    [NonSerialized] public Data.AttackType attackType;

    /// <summary>
    /// Each attack speed level shortens the interval between shots by 0.01 seconds.
    /// </summary>
    float intervalReductionFactor = 0.01f;
    float elapsedTime;
    public float spawnInterval; // Intervalle de temps entre les tirs

    public GameObject fireBolt;
    public GameObject lightningChain;

    void Start()
    {
        // Both lookups must run first, because the switch below and the interval formula read
        // data.
        GetGameManager();
        GetData();
        // A value of 1 selects Level1; any other value falls back to Level0.
        switch (data.iaType01Lv)
        {
            case 1:
                {
                    iaType = IAType.Level1;
                }
                break;
            default:
                {
                    iaType = IAType.Level0;
                }
                break;
        }

        // For example, level 30 gives 1 - 0.3 = 0.7 seconds, while level 100 gives 0, which the
        // check below raises to the 0.1 second floor.
        spawnInterval = 1 - intervalReductionFactor * data.sorcererAttackSpeedLv;
        if (spawnInterval < 0.1f)
        {
            spawnInterval = 0.1f;
        }
        // Starting full lets the turret fire on the first frame that has an enemy.
        elapsedTime = spawnInterval;
    }
    void Update()
    {
        elapsedTime += Time.deltaTime;
        // With no enemies the timer is not reset, so it keeps growing and the turret shoots as
        // soon as an enemy appears.
        if (elapsedTime >= spawnInterval)
        {
            if (gameManager.enemyList.Count > 0)
            {
                // Resetting to zero rather than subtracting the interval drops any overshoot from
                // the last frame.
                elapsedTime = 0;
                // Any other attack type fires nothing but still restarts the timer.
                switch (attackType)
                {
                    case Data.AttackType.fireBolt:
                        SpawnFireBolt();
                        break;
                    case Data.AttackType.lightningChain:
                        SpawnLightningChain();
                        break;
                }
            }
        }
    }
    void GetData()
    {
        data = GameObject.Find("Data").GetComponent<Data>();
    }
    void GetGameManager()
    {
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
    }
    void SpawnFireBolt()
    {
        if(iaType == IAType.Level0)
        {
            //targete first ennemie
            if (gameManager.enemyList.Count > 0)
            {
                Enemy enemy0 = gameManager.enemyList[0].GetComponent<Enemy>();
                GameObject spawnedGO = Instantiate(fireBolt, transform.position, Quaternion.identity);
                spawnedGO.GetComponent<FireBolt>().Initialisation(enemy0, data.sorcererDamageLv);
            }
        }
        else if (iaType == IAType.Level1)
        {
            //targete first ennemie with fictive life > 0
            if (gameManager.enemyList.Count > 0)
            {
                // Takes the first enemy in list order with fictiveLife above zero; if none
                // qualifies, no bolt is spawned.
                foreach(GameObject enemyGO in gameManager.enemyList)
                {
                    Enemy enemy = enemyGO.GetComponent<Enemy>();
                    if(enemy.fictiveLife > 0)
                    {
                        GameObject spawnedGO = Instantiate(fireBolt, transform.position, Quaternion.identity);
                        spawnedGO.GetComponent<FireBolt>().Initialisation(enemy, data.sorcererDamageLv);
                        break;
                    }
                }
            }
        }
    }
    void SpawnLightningChain()
    {
        if (iaType == IAType.Level0)
        {
            //targete the 3 first ennemies
            if (gameManager.enemyList.Count > 0)
            {
                List<Enemy> enemies = new List<Enemy>();
                // More than two enemies means at least three, so only the first three are taken;
                // otherwise all one or two are used.
                if (gameManager.enemyList.Count > 2)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        enemies.Add(gameManager.enemyList[i].GetComponent<Enemy>());
                    }
                }
                else
                {
                    for (int i = 0; i < gameManager.enemyList.Count; i++)
                    {
                        enemies.Add(gameManager.enemyList[i].GetComponent<Enemy>());
                    }
                }

                if (enemies.Count > 0)
                {
                    GameObject spawnedGO = Instantiate(lightningChain, transform.position, Quaternion.identity);
                    spawnedGO.GetComponent<LightingChain>().Initialisation(enemies, data.sorcererDamageLv);
                }
            }
        }
        else if (iaType == IAType.Level1)
        {
            //targete the 3 first with fictive life > 0
            if (gameManager.enemyList.Count > 0)
            {
                List<Enemy> enemies = new List<Enemy>();
                // Walks the list in order, keeping enemies with fictiveLife above zero and
                // stopping once three are collected.
                foreach(GameObject enemyGO in gameManager.enemyList)
                {
                    if(enemyGO.GetComponent<Enemy>().fictiveLife > 0)
                    {
                        enemies.Add(enemyGO.GetComponent<Enemy>());
                        if(enemies.Count >= 3)
                        {
                            break;
                        }
                    }
                }
                // The list can be empty when no enemy qualifies, and then no chain is spawned.
                if(enemies.Count > 0)
                { 
                    GameObject spawnedGO = Instantiate(lightningChain, transform.position, Quaternion.identity);
                    spawnedGO.GetComponent<LightingChain>().Initialisation(enemies, data.sorcererDamageLv);
                }
            }
        }
    }
}
