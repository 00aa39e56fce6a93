/*
 * Keeps the enemy objects still in play, which Enemy adds in Start and removes when its life
 * reaches 0, and SaveData copies the level fields of the object named Data into PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public List<GameObject> enemyList = new List<GameObject>();

    public void SaveData()
    {
        Data data = GameObject.Find("Data").GetComponent<Data>();
        PlayerPrefs.SetInt("iaType01Lv", data.iaType01Lv);
        PlayerPrefs.SetInt("sorcererAttackSpeedLv", data.sorcererAttackSpeedLv);
        PlayerPrefs.SetInt("sorcererDamageLv", data.sorcererDamageLv);
        PlayerPrefs.Save();
    }
}
