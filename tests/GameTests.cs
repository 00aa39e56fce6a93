/*
 * Drives the game headless through Program.BuildScene and 0.1 s ticks; each BuildScene clears the
 * shared scene, while PlayerPrefs keep their values between tests until overwritten.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class: the tests share the stand-in's scene.
public class GameTests
{
    static List<Enemy> Play(string args, int frames)
    {
        List<Enemy> enemies = Program.BuildScene(args.Split(' '));
        for (int i = 0; i < frames; i++)
        {
            Time.Tick(0.1f);
        }
        return enemies;
    }

    [Theory]
    [InlineData("fireBolt 0 95 0 1 1", 3, -2, 1)]
    [InlineData("fireBolt 1 95 0 1 1", 3, 0, 0)]
    [InlineData("lightningChain 0 95 0 1 1 1 1", 2, -1, 1)]
    [InlineData("lightningChain 1 95 0 1 1 1 1", 3, 0, 0)]
    public void TurretAimsByIALevelAndKills(string args, int frames, int fictiveLife, int nextFictiveLife)
    {
        List<Enemy> enemies = Play(args, frames);
        Assert.Equal((fictiveLife, nextFictiveLife), (enemies[^2].fictiveLife, enemies[^1].fictiveLife));
        // The stub's == makes a destroyed enemy equal null, yet the C# reference still reaches its
        // gameObject on the next line.
        Assert.True(enemies[0] == null);
        Assert.DoesNotContain(enemies[0].gameObject, GameObject.Find("GameManager").GetComponent<GameManager>().enemyList);
    }

    [Fact]
    public void IntervalShrinksToAFloorAndRunsOnWhileQueueIsEmpty()
    {
        foreach ((string speedLv, float early, float late) in new[] { ("30", 0.65f, 0.1f), ("95", 0.09f, 0.02f) })
        {
            Enemy enemy = Play("fireBolt 0 " + speedLv + " 0 100", 1)[0];
            Time.Tick(early);
            Assert.Equal(99, enemy.fictiveLife);
            Time.Tick(late);
            Assert.Equal(98, enemy.fictiveLife);
        }
        Play("fireBolt 0 0 0", 1);
        Enemy arriving = new GameObject("Enemy").AddComponent<Enemy>();
        arriving.life = 5;
        // Enemy.Start copies life 5 into fictiveLife and joins enemyList during the Start pass,
        // before any Update of this tick runs.
        Time.Tick(0.1f);
        Assert.Equal(4, arriving.fictiveLife);
    }

    [Fact]
    public void PanelOpensAndClosesAndGoToCampSavesLevels()
    {
        Play("fireBolt 1 30 2", 0);
        UIManager uiManager = GameObject.Find("UIManager").GetComponent<UIManager>();
        uiManager.OpenUIClose();
        Assert.True(uiManager.UIClose.activeSelf);
        uiManager.CloseUIClose();
        Assert.False(uiManager.UIClose.activeSelf);
        new GameObject("NoPanel").AddComponent<UIManager>().CloseUIClose();
        GameObject.Find("Data").GetComponent<Data>().sorcererDamageLv = 7;
        uiManager.GoToCamp();
        Assert.Equal("CampScene", SceneManager.GetActiveScene().name);
        // A fresh Data's Awake reads PlayerPrefs, so the 7 set above on the old Data shows that
        // GoToCamp saved the in-memory levels.
        Data data = new GameObject("Data").AddComponent<Data>();
        Assert.Equal((1, 30, 7), (data.iaType01Lv, data.sorcererAttackSpeedLv, data.sorcererDamageLv));
    }
}
