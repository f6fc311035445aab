/*
 * Checks in-level rules for exits, XP streaks, weapons, NPCs, both bosses and settings. Each test
 * opens a scene and advances it with Do("wait n") in steps, so asserts often sit either side of a
 * timing limit. State is pushed in through public members such as Damage, Kill and PlusXp.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EscapeRules : Game
{
    [Theory]
    [InlineData(1, "G1_L3")]
    [InlineData(2, "G1_L4")]
    [InlineData(3, "Menu")]
    public void AChapterOneExitCountsTheLevelAddsItsXpAndOpensTheNext(int done, string next)
    {
        PlayerPrefs.SetInt("GL1", done);
        PlayerPrefs.SetInt("GL1XP", 10);
        Open("G1_L1");
        One<UI_XP>().PlusXp(5);
        // Switching on the exit trigger's escape UI starts the level change, finished within two
        // steps.
        One<BLOCKS>().Escape.GetComponent<Boss_trigger>().UI_ESCAPE.SetActive(true);
        Assert.StartsWith("[" + next + "]", Do("wait 2"));
        Assert.Equal((done + 1, 15), (PlayerPrefs.GetInt("GL1"), PlayerPrefs.GetInt("GL1XP")));
    }

    [Fact]
    public void AChapterTwoExitReopensTheStoredLevelAndCountsNothing()
    {
        // A chapter two exit reloads whatever LoadScene holds and leaves GL1 and GL2 at zero.
        PlayerPrefs.SetString("LoadScene", "G2_L3");
        Open("G2_L3");
        One<BLOCKS>().Escape.GetComponent<Boss_trigger>().UI_ESCAPE.SetActive(true);
        Assert.StartsWith("[G2_L3]", Do("wait 2"));
        Assert.Equal(0, PlayerPrefs.GetInt("GL1") + PlayerPrefs.GetInt("GL2"));
    }
}

public class XpRules : Game
{
    public XpRules() => Open("G1_L1");

    [Fact]
    public void AStreakAddsGrowingXpAndEndsTwoHundredStepsAfterTheLastKill()
    {
        var kills = One<UI_kills>();
        var xp = One<UI_XP>();
        // Each element is the XP one kill adds: 0, then 50, 100, 200, 500, 600, 700; ToArray runs
        // the lazy kills in order.
        var gained = Enumerable.Range(0, 7).Select(i => { int before = xp.Xp; kills.Kill(); return xp.Xp - before; });
        Assert.Equal(new[] { 0, 50, 100, 200, 500, 600, 700 }, gained.ToArray());
        Assert.True(kills.Rampage.activeSelf && !kills.Doublekill.activeSelf);
        // The streak ends 200 steps after the last kill: at 199 the count is still 7, at 200 it
        // resets.
        Do("wait 199");
        Assert.Equal(7, kills.kills);
        Do("wait 1");
        Assert.False(kills.Rampage.activeSelf || kills.kills != 0);
    }

    [Fact]
    public void SmallXpDropsDoNotCountAsKills()
    {
        // A bullet's XP drop is worth 5 XP and is not counted as a kill.
        Object.Instantiate(One<BOSS_1>().PrefPul.GetComponent<Пуля>().XP, new Vector3(0, 0, 0), new Quaternion());
        Assert.Contains("5XP", Do("wait 1"));
        Assert.Equal(0, One<UI_kills>().kills);
    }
}

public class WeaponRules : Game
{
    public WeaponRules() => Open("G1_L1");

    static GameObject Bullet => Player.GetComponent<Персонаж_Оружее>().Guns[1].GetComponent<Пушка>().PrefPul;

    [Fact]
    public void AWeaponIsTakenOnlyThirtyStepsAfterItLandsAndOnlyWithEmptyHands()
    {
        var arms = Player.GetComponent<Персонаж_Оружее>();
        // The weapon reached at (0, -2) is takeable only 30 steps after landing: GunActive is 0 at
        // step 28 and 3 at 30.
        Put(Player.transform, 0, -2);
        Do("wait 28");
        Assert.Equal(0, arms.GunActive);
        Do("wait 2");
        Assert.Equal(3, arms.GunActive);
        // At (-4, -2) the gun already held blocks a second pickup.
        Put(Player.transform, -4, -2);
        Do("wait 40");
        Assert.Equal(3, arms.GunActive);
    }

    [Fact]
    public void TheShotgunFiresThreeBulletsEightDegreesApartAndAnEmptyGunNone()
    {
        Put(Player.transform, -2, -2);
        // One shot shows 5 / 6 rounds; sorting the three bullets' z rotations puts the reference
        // bullet in the middle.
        Assert.Contains("5 / 6", Do("wait 35", "aim 8 -2", "wait 1", "press mouse0"));
        var turns = Object.FindObjectsOfType<Пуля>().Select(b => b.transform.eulerAngles.z).OrderBy(z => z).ToArray();
        Assert.Equal(new[] { turns[1] - 8, turns[1] + 8 }, new[] { turns[0], turns[2] });
        Player.GetComponent<Персонаж_Оружее>().Guns[2].GetComponent<Пушка>().Puls = 0;
        Do("wait 10", "press mouse0");
        Assert.Equal(3, Object.FindObjectsOfType<Пуля>().Length);
    }

    [Fact]
    public void BulletsStopAtWallsAndAreRemovedFiftyStepsLater()
    {
        // Fired downward from (0, -3), the bullet hits a wall within 5 steps, loses its collider
        // and is destroyed 50 steps later.
        Object.Instantiate(Bullet, new Vector3(0, -3, 0), Quaternion.Euler(new Vector3(0, 0, 180)));
        Do("wait 5");
        Assert.False(One<Пуля>().GetComponent<BoxCollider2D>().enabled);
        Do("wait 50");
        Assert.Null(One<Пуля>());
    }

    [Fact]
    public void BulletsHurtNpcsAndTheFirstBoss()
    {
        var npc = One<NPC>();
        Object.Instantiate(Bullet, npc.transform.position + new Vector3(0, -1, 0), new Quaternion());
        Do("wait 3");
        Assert.Equal(2, npc.HP);
        GameObject.Find("BossTrigger").GetComponent<Boss_trigger_start>().UI.SetActive(true);
        Object.Instantiate(Bullet, new Vector3(0, 13.5f, 0), new Quaternion());
        Assert.Contains("5XP", Do("wait 3"));
        Assert.Equal(199, One<BOSS_1>().HP);
    }
}

public class NpcRules : Game
{
    public NpcRules() => Open("G1_L1");

    [Fact]
    public void LeavingTheRoomDisarmsNpcsAndTheyPatrolAgain()
    {
        var npc = One<NPC>();
        Put(Player.transform, 6.5f, 6);
        // Walking right into the room arms the NPC; stepping back to x 5.5 disarms it and resumes
        // NPC_Ходьба.
        Do("hold D 12", "wait 2");
        Assert.True(npc.Gun);
        Put(Player.transform, 5.5f, 6);
        Do("wait 2");
        Assert.False(npc.Gun);
        Assert.Equal("NPC_Ходьба", npc.Anim.state);
    }

    [Fact]
    public void TheLastWaypointLeadsBackToTheFirst()
    {
        var npc = One<NPC>();
        npc.St = npc.StMax;
        Put(npc, npc.S[npc.StMax].position.x, npc.S[npc.StMax].position.y);
        Do("wait 2");
        Assert.Equal(0, npc.St);
    }

    [Fact]
    public void TheBossSpawnsNpcsOnlyWhileItFights()
    {
        // No NPC clones spawn in 4000 idle steps; once ON is set and OffDead keeps the player
        // alive, clones spawn and arm near the player.
        Do("wait 4000");
        Assert.Equal(0, Count("NPC(Clone)"));
        One<BOSS_1>().ON = true;
        Player.GetComponent<Персонаж>().OffDead = true;
        Do("wait 4000");
        Put(Player.transform, 3, 14);
        Do("wait 2");
        Assert.True(GameObject.Find("NPC(Clone)").GetComponent<NPC>().Gun);
    }
}

public class BossRules : Game
{
    [Fact]
    public void TheFirstBossChangesStageOnlyAtExactHpAndEndsAtZero()
    {
        Open("G1_L1");
        Put(Player.transform, 0, 10.5f);
        Do("wait 2");
        var boss = One<BOSS_1>();
        // Stages switch only at exact damage totals: 49 still shows [4] | [3], 50 sets BOSS_3, 110
        // shows three markers, 200 ends it.
        boss.Damage(49);
        Assert.Contains("[4] | [3]", Do("wait 1"));
        boss.Damage(1);
        Assert.Equal("BOSS_3", boss.SpRen.sprite.name);
        boss.Damage(60);
        Assert.Contains("[3] | [2] | [1]", Do("wait 1"));
        boss.Damage(90);
        Assert.Contains("THE END", Do("wait 1"));
        Assert.DoesNotContain("[1]", Do("wait 1"));
    }

    [Fact]
    public void TheFirstBossWarnsAfterFiveHundredStepsAndFiresTwoHundredLater()
    {
        Open("G1_L1");
        Put(Player.transform, 0, 10.5f);
        // The ! warning appears between steps 498 and 502 and goes 200 steps later as one boss
        // bullet fires.
        Assert.DoesNotContain("!", Do("wait 498"));
        Assert.Contains("!", Do("wait 4"));
        Assert.DoesNotContain("!", Do("wait 200"));
        Assert.Equal(1, Count("Пуля(Clone)"));
        Assert.Equal("Cam_gun_boss", Camera.main.GetComponent<Animator>().state);
    }

    [Fact]
    public void TheSecondBossChangesStageAtExactHpIsKnockedBackAndEndsAtZero()
    {
        Open("G2_L1");
        Put(Player.transform, 0, 10.5f);
        Do("wait 20");
        var boss = One<BOSS_2>();
        // A 50 damage hit knocks the boss upward faster than 10; totals of 155 and 350 give [2] |
        // [1] and THE END.
        boss.Damage(50);
        Assert.True(boss.GetComponent<Rigidbody2D>().velocity.y > 10);
        boss.Damage(100);
        boss.Damage(5);
        Assert.Contains("[2] | [1]", Do("wait 1"));
        boss.Damage(195);
        Assert.Contains("THE END", Do("wait 1"));
        Assert.DoesNotContain("[1]", Do("wait 1"));
    }

    [Fact]
    public void TheSecondBossBreathesFireOnlyAfterItsCooldownAndTheFireBurnsIt()
    {
        Open("G2_L1");
        Put(Player.transform, 0, 10.5f);
        Do("wait 2");
        Put(Player.transform, 0, -40);
        var boss = One<BOSS_2>();
        // FireStart is refused until the cooldown passes; the flame's collider turns on 40 steps
        // in, and 62 steps later the attack ends having burned the boss.
        boss.FireStart();
        Assert.False(boss.Fire);
        Do("wait 350");
        boss.FireStart();
        Assert.True(boss.Fire && !boss.FireGameObject.GetComponent<PolygonCollider2D>().enabled);
        Do("wait 40");
        Assert.True(boss.FireGameObject.GetComponent<PolygonCollider2D>().enabled);
        Do("wait 62");
        Assert.False(boss.Fire || boss.FireGameObject.activeSelf);
        Assert.True(boss.HP < 350);
        boss.FireStart();
        Assert.False(boss.Fire);
        // The FIRE_OST clone left behind still kills the player.
        Put(Player.transform, GameObject.Find("FIRE_OST(Clone)").transform.position.x, GameObject.Find("FIRE_OST(Clone)").transform.position.y);
        Assert.Contains("YOU DIED", Do("wait 2"));
    }

    [Fact]
    public void AZergHitWakesThePackAndAKillLeavesACorpseWithXp()
    {
        Open("G2_L1");
        var pack = Object.FindObjectsOfType<NPC_ZERG>();
        // A slot-1 bullet takes the first zerg to 2 HP and wakes the whole pack; Pul(2) kills it
        // for 50 XP and a corpse.
        Object.Instantiate(Player.GetComponent<Персонаж_Оружее>().Guns[1].GetComponent<Пушка>().PrefPul, pack[0].transform.position + new Vector3(0, -1, 0), new Quaternion());
        Do("wait 3");
        Assert.Equal(2, pack[0].HP);
        Assert.All(pack, z => Assert.True(z.ZERG));
        pack[0].Pul(2);
        Assert.Contains("50XP", Do("wait 2"));
        Assert.NotNull(GameObject.Find("ZERG_Труп(Clone)"));
    }
}

public class SettingRules : Game
{
    [Fact]
    public void TheResolutionListStopsAtTheWidthSavedOnTheFirstStart()
    {
        // A saved MaxResStart of 1024 makes 1024x768 the last resolution, at slider index 2.
        PlayerPrefs.SetInt("MaxResStart", 1024);
        Assert.Contains("1024x768", Open("Menu"));
        Assert.Equal(2, GameObject.Find("ResSlider").GetComponent<UnityEngine.UI.Slider>().maxValue);
    }

    [Fact]
    public void OnlyBlueBonusesAddChargesAndEWithoutOneDoesNothing()
    {
        Open("G1_L1");
        // PlusBonus(2) adds no Blue charge, so E leaves Blue at 0 and timeScale at 1.
        One<UI_BONUS>().PlusBonus(2);
        Do("press E");
        Assert.Equal((0, 1f), (One<UI_BONUS>().Blue, Time.timeScale));
    }
}
