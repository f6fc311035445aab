/*
 * Plays level G2_L1 through host commands and checks two fights: the NPC_ZERG pack wakes, kills
 * the player and reaches the body, and BOSS_2 counts down and then kills by touch. xUnit builds a
 * new instance for each test, so the level is reopened every time.
 */
using UnityEngine;
using Xunit;

public class ChapterTwoJobs : Game
{
    public ChapterTwoJobs() => Open("G2_L1");

    [Fact]
    public void TheZergPackWakesChasesKillsThePlayerAndGoesForTheBody()
    {
        // The pack is captured once, so each later assert checks the same objects as the frames go
        // by.
        var pack = Object.FindObjectsOfType<NPC_ZERG>();
        Do("hold A 40");
        Assert.All(pack, z => Assert.True(z.ZERG));
        Assert.Contains("YOU DIED", Do("wait 60"));
        Assert.All(pack, z => Assert.True(z.KILL && z.Pers.tag == "PersDead"));
        Do("wait 100");
        Assert.Contains(pack, z => z.KILL_STOP && z.Anim.state == "ZERG_KILL");
    }

    [Fact]
    public void TheSecondBossStartsChasesAndKillsByTouch()
    {
        var boss = One<BOSS_2>();
        Put(Player.transform, 0, 9.5f);
        Do("hold W 3");
        Assert.True(boss.enabled);
        Assert.Contains("[4] | [3] | [2] | [1]", Do("wait 20"));
        Assert.True(boss.transform.position.y < 15.5f);
        Assert.Contains("YOU DIED", Do("wait 100"));
    }
}
