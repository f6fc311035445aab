/*
 * Plays the first level, G1_L1, through host commands such as hold, press, aim, scroll, click and
 * wait, and checks both the objects found in the scene and the text printed by the last command.
 * xUnit builds a new instance for each test, so the constructor reopens the level every time, on
 * top of the fresh start that Game gives. The tests cover movement and the camera, weapons and
 * ammo counts, crates and the block counter, NPCs, kill banners, the time bonus, the first boss,
 * death, the exit, the pause menu and a camera filter's statics.
 */
using UnityEngine;
using Xunit;

public class LevelJobs : Game
{
    public LevelJobs() => Open("G1_L1");

    [Fact]
    public void MovesWithWasdTurnsLegsAimsBodyAndTheCameraFollowsAndZooms()
    {
        Do("aim 10 1", "hold W D 10", "wait 1");
        var pers = Player.GetComponent<Персонаж>();
        Assert.InRange(pers.transform.position.x, 0.9f, 1.1f);
        Assert.InRange(pers.transform.position.y, 0.9f, 1.1f);
        // A z angle of 315 turns up (0,1) to about (0.71,0.71) under the stub's rotation, so the
        // legs face up and right, the way W and D move; the third argument compares to one decimal
        // place.
        Assert.Equal(315, pers.Nogi.eulerAngles.z, 1);
        // An angle near 270 turns up (0,1) to (1,0), so the body faces along +x.
        Assert.InRange(pers.Body.eulerAngles.z, 270, 273);
        Assert.InRange(Camera.main.transform.position.x, 2, 6);
        Do("scroll 4");
        Assert.True(Camera.main.orthographicSize < 8);
    }

    [Fact]
    public void PicksUpAWeaponWithAHintShowsAmmoAndDropsIt()
    {
        Assert.Contains("30 / 30", Do("hold S 15", "wait 20"));
        Assert.Equal("UI_INFO_TEXT", GameObject.Find("Q_INFO").GetComponent<Animator>().state);
        // Pressing mouse1 drops the weapon, so the ammo line must no longer be printed.
        Assert.DoesNotContain("30 / 30", Do("press mouse1", "wait 40"));
        // The dropped copy still holds 30, so no rounds were spent while it was carried.
        Assert.Equal(30, GameObject.Find("Автомат_pick-up(Clone)").GetComponent<Оружее>().Puls);
        Assert.True(GameObject.Find("Автомат_pick-up(Clone)").transform.position.y > 2);
    }

    [Fact]
    public void ThePistolShootsACrateToPieces()
    {
        Do("hold A 40", "hold S 15", "wait 20", "aim -3 4");
        // Each shot is followed by 20 frames of waiting; three shots bring the 12-round count to 9
        // / 12, and the crate must end at 0 HP.
        Assert.Contains("9 / 12", Do("press mouse0", "wait 20", "press mouse0", "wait 20", "press mouse0", "wait 20"));
        Assert.Equal(0, GameObject.Find("Коробка").GetComponent<Коробка>().HP);
    }

    [Fact]
    public void TheSoapGunIsThrownHurtsAndDropsSoap()
    {
        Do("hold D 20", "hold S 15", "wait 20", "aim 3 4", "press mouse0", "wait 30");
        // Index 1 depends on the order in which the scene's objects are listed, so it names the
        // same crate only while the scene keeps building its crates in that order.
        Assert.Equal(1, Object.FindObjectsOfType<Коробка>()[1].HP);
        Assert.Equal(0, Player.GetComponent<Персонаж_Оружее>().GunActive);
        Assert.NotNull(GameObject.Find("Мыло_pick-up(Clone)"));
    }

    [Fact]
    public void TheWrenchHitsWhatItTouches()
    {
        Do("hold D 40", "hold S 15", "wait 20", "aim 3 5");
        // The is var pattern always matches, so this only runs the press before the animator's
        // state is read.
        Assert.Equal("Удар_гаечнымключем", Do("press mouse0") is var _ ? GameObject.Find("Удар").GetComponent<Animator>().state : "");
        Do("hold W 50");
        Assert.Equal(0, Object.FindObjectsOfType<Коробка>()[1].HP);
        Player.GetComponent<Персонаж_Оружее>().DM_RUK = false;
        Put(Player.transform, 0, 10.5f);
        Do("wait 2");
        var hit = GameObject.Find("Удар").transform.position;
        // The boss is moved onto the spot of the hit object, so their colliders can only meet by
        // overlap, since the stub's Physics2D compares centre distance with the sum of the radii.
        Put(One<BOSS_1>(), hit.x, hit.y);
        Do("wait 5");
        Assert.Equal(200, One<BOSS_1>().HP);
    }

    [Fact]
    public void BreakingEveryCrateCountsTheBlocksAndOpensTheExit()
    {
        Assert.Contains("0 / 2", Do("hold S 15", "wait 20", "aim -3 4", "wait 12"));
        // The two held bursts, aimed one way and then the other, must raise the counter from 0 / 2
        // to 2 / 2.
        Assert.Contains("2 / 2", Do("hold mouse0 23", "aim 3 4", "wait 12", "hold mouse0 23", "wait 20"));
        Assert.True(One<BLOCKS>().Escape.activeSelf);
    }

    [Fact]
    public void NpcsPatrolAndWhenArmedInTheirRoomShootAndDeadDropGunAndCorpse()
    {
        var npc = One<NPC>();
        Do("wait 100");
        Assert.Equal(1, npc.St);
        Put(Player.transform, 6.5f, 6);
        Do("hold D 12", "wait 30");
        Assert.True(npc.Gun && npc.Guns.activeSelf);
        Assert.True(npc.Guns.GetComponent<NPC_GUN>().Puls < 10);
        // HP is set directly; one frame is then enough for the corpse and a pistol pick-up clone
        // to appear.
        npc.HP = 0;
        Do("wait 1");
        Assert.NotNull(GameObject.Find("NPC_Труп(Clone)"));
        Assert.NotNull(GameObject.Find("Пистолет_pick-up(Clone)"));
    }

    [Fact]
    public void KillsGiveXpAndAStreakBanner()
    {
        foreach (var npc in Object.FindObjectsOfType<NPC>()) npc.HP = 0;
        Assert.Contains("250XP | DOUBLE KILL", Do("wait 2"));
    }

    [Fact]
    public void ABonusPickUpSlowsTimeWithE()
    {
        // Walking left over the bonus raises the printed count to 1, and E spends it.
        Assert.Contains("| 1 |", Do("hold A 55"));
        Assert.Contains("| 0 |", Do("press E"));
        // Exact float equality works here because 0.5 and 1 are exact binary values.
        Assert.Equal(0.5f, Time.timeScale);
        // After 440 frames the slow-down must be over and timeScale back at 1.
        Do("wait 440");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheFirstBossFightShutsTheDoorShootsAndEndsWhenTheBossDies()
    {
        Put(Player.transform, 4, -2);
        Do("wait 35");
        Put(Player.transform, 0, 9.5f);
        Do("aim 0 16", "hold W 5");
        var door = GameObject.Find("Дверь").GetComponent<Rigidbody2D>();
        // Object's implicit bool turns the result of GameObject.Find into a test, so a missing or
        // destroyed BossWall fails the check.
        Assert.True(door.isKinematic && !door.simulated && GameObject.Find("BossWall") && One<CameraFilterPack_TV_Old_Movie>().enabled);
        Assert.Contains("[4] | [3] | [2] | [1]", Do("hold W 45"));
        Assert.Contains("THE END", Do("wait 200"));
        Assert.Equal("BOSS_1", One<BOSS_1>().SpRen.sprite.name);
    }

    [Fact]
    public void DeathLeavesACorpseTheCameraFollowsAndReturnRestarts()
    {
        Put(Player.transform, 6.5f, 6);
        Assert.Contains("YOU DIED", Do("hold D 12", "wait 100"));
        // Player is null once no live object carries the Player tag.
        Assert.Null(Player);
        Assert.True(Camera.main.GetComponent<Камера>().Dead);
        // The camera now follows the corpse clone instead of the player.
        Assert.Equal("Труп(Clone)", Camera.main.GetComponent<Камера>().Pers.name);
        // Scenes are built at the start of the next frame, so one wait after Return is needed
        // before a player exists again.
        Do("press Return", "wait 1");
        Assert.NotNull(Player);
    }

    [Fact]
    public void TheExitSavesProgressAndOpensTheNextLevel()
    {
        // DAMAGE(3) on every crate breaks them without any shooting, which lets the exit open.
        foreach (var crate in Object.FindObjectsOfType<Коробка>()) crate.DAMAGE(3);
        Put(Player.transform, 6, 14.5f);
        Do("hold W 5");
        // The new scene is built on the following frame, so the line printed after two frames must
        // begin with its name in brackets.
        Assert.StartsWith("[G1_L2]", Do("wait 2"));
        // The tests keep PlayerPrefs in memory, so this reads the value that the exit has just
        // set.
        Assert.Equal(1, PlayerPrefs.GetInt("GL1"));
    }

    [Fact]
    public void EscapePausesAndCloseResumesAndExitOpensTheMenu()
    {
        Assert.Contains("PAUSE", Do("press Escape"));
        // While the game is paused, the player's body is kinematic, so the stub's AddForce leaves
        // its velocity unchanged.
        Assert.True(Player.GetComponent<Rigidbody2D>().isKinematic);
        Assert.DoesNotContain("PAUSE", Do("press Escape"));
        // The third Escape reopens the pause menu so that its Close button can be clicked.
        Do("press Escape", "click Close");
        Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
        Assert.False(One<Pause>().Open);
        Do("press Escape", "click Exit");
        // Exit loads Menu, which is in place one frame later.
        Assert.StartsWith("[Menu]", Do("wait 1"));
    }

    [Fact]
    public void OtherScriptsSetTheCameraBlurThroughItsStatics()
    {
        // ChangeLevel is a static, so the value outlives this test unless something resets it; the
        // assembly's CollectionBehavior runs the tests one at a time, so they do not share it at
        // the same moment.
        CameraFilterPack_Blur_DitherOffset.ChangeLevel = 9;
        Do("wait 1");
        Assert.Equal(9, One<CameraFilterPack_Blur_DitherOffset>().Level);
    }
}
