// The start: plays the scene on the engine stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Keys of the three saved levels; BuildScene stores args[1] to args[3] under them in this
    /// order, and Main's last line reads them back in the same order.
    /// </summary>
    static string[] levels = { "iaType01Lv", "sorcererAttackSpeedLv", "sorcererDamageLv" };

    public static void Main(string[] args)
    {
        // The arguments are the attack type, the three levels, then one life per enemy from index
        // 4 on; the default gives lightningChain, levels 1, 30 and 2, and four enemies with lives
        // 5, 3, 8 and 1.
        List<Enemy> enemies = BuildScene(args.Length > 0 ? args : "lightningChain 1 30 2 5 3 8 1".Split(' '));
        // Each frame is 0.1 s, so 300 frames make at most 30 s; the loop also stops as soon as no
        // enemy has life above 0.
        for (int frame = 1; frame <= 300 && enemies.Any(enemy => enemy.life > 0); frame++)
        {
            Time.Tick(0.1f);
            Console.WriteLine($"{frame / 10f:0.0}s " + string.Join(" | ", enemies.Select(enemy => $"{enemy.life}/{enemy.fictiveLife}")));
        }
        UIManager uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
        uiManager.OpenUIClose();
        Console.Write($"panel active {uiManager.UIClose.activeSelf}, ");
        uiManager.CloseUIClose();
        uiManager.GoToCamp();
        Console.WriteLine($"{uiManager.UIClose.activeSelf}; saved {string.Join(" ", levels.Select(PlayerPrefs.GetInt))}; scene {SceneManager.GetActiveScene().name}");
    }

    public static List<Enemy> BuildScene(string[] args)
    {
        SceneManager.LoadScene("GameScene");
        for (int i = 0; i < 3; i++)
        {
            PlayerPrefs.SetInt(levels[i], int.Parse(args[i + 1]));
        }
        // Data's Awake reads PlayerPrefs inside AddComponent, so the levels must already be
        // stored, which the loop above does.
        new GameObject("Data").AddComponent<Data>();
        new GameObject("GameManager").AddComponent<GameManager>();
        Turret turret = new GameObject("Turret").AddComponent<Turret>();
        turret.fireBolt = new GameObject("FireBolt").AddComponent<FireBolt>().gameObject;
        turret.lightningChain = new GameObject("LightningChain").AddComponent<LightingChain>().gameObject;
        turret.attackType = Enum.Parse<Data.AttackType>(args[0]);
        List<Enemy> enemies = new List<Enemy>();
        for (int i = 4; i < args.Length; i++)
        {
            enemies.Add(new GameObject("Enemy").AddComponent<Enemy>());
            enemies[^1].life = int.Parse(args[i]);
            // With i starting at 4, the first enemy sits at x = 2 and each next one a unit further
            // along the x axis.
            enemies[^1].transform.position = new Vector3(i - 2, 0, 0);
        }
        UIManager uiManager = new GameObject("UIManager").AddComponent<UIManager>();
        uiManager.UIClose = new GameObject("UIClose");
        uiManager.UIClose.SetActive(false);
        turret.fireBolt.SetActive(false);
        turret.lightningChain.SetActive(false);
        return enemies;
    }
}
