/*
 * Holds the three upgrade levels as plain fields, loaded from PlayerPrefs in Awake with 0 for a
 * key never set; GameManager.SaveData writes them back under the same keys.
 */
using UnityEngine;

public class Data : MonoBehaviour
{
    public enum AttackType
    {
        fireBolt,
        lightningChain,
    }
    public int iaType01Lv;
    public int sorcererAttackSpeedLv;
    public int sorcererDamageLv;

    void Awake()
    {
        iaType01Lv = PlayerPrefs.GetInt("iaType01Lv");
        sorcererAttackSpeedLv = PlayerPrefs.GetInt("sorcererAttackSpeedLv");
        sorcererDamageLv = PlayerPrefs.GetInt("sorcererDamageLv");
    }
}
