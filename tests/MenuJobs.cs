/*
 * Drives the menu through the Game helpers Open and Do, whose returned text starts with the
 * current scene in brackets. The tests check chapter locks, progress, loading, volume, resolution,
 * quitting and music against PlayerPrefs, seeding keys before the scene that reads them opens.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuJobs : Game
{
    [Fact]
    public void ChapterSelectShowsSavedXpUnlocksChapterTwoAndStoresItsNextLevel()
    {
        // With no progress saved, the chapter two button is refused with a locked message.
        Assert.Contains("Chapter 2 locked", Do("click Chapter2"));
        PlayerPrefs.SetInt("GL1", 4);
        PlayerPrefs.SetInt("GL1XP", 120);
        PlayerPrefs.SetInt("GL2", 1);
        var shown = Open("Menu");
        Assert.Contains("120XP", shown);
        Assert.DoesNotContain("Chapter 2 locked", shown);
        Assert.StartsWith("[Loading]", Do("click Chapter2"));
        // Clicking an unlocked chapter two stores its scene in LoadScene; with GL2 at 1 that is
        // G2_L2.
        Assert.Equal("G2_L2", PlayerPrefs.GetString("LoadScene"));
        Open("Menu");
        // With GL1 at 4, the chapter one click ends back in Menu once the 300-step load is over.
        Assert.StartsWith("[Menu]", Do("click Chapter1", "wait 301"));
    }

    [Fact]
    public void ChapterProgressIsShownInPerCent()
    {
        PlayerPrefs.SetInt("GL1", 2);
        PlayerPrefs.SetInt("GL2", 3);
        // Two saved chapter one levels are expected to read 60% in the menu text, and three
        // chapter two levels 100% on Percent2.
        Assert.Contains("| 60% |", Open("Menu"));
        Assert.Equal("100%", GameObject.Find("Percent2").GetComponent<Text>().text);
    }

    [Fact]
    public void LoadingHoldsThreeHundredStepsThenOpensTheStoredLevel()
    {
        Assert.StartsWith("[Loading]", Do("click Chapter1", "wait 299"));
        Assert.StartsWith("[G1_L1]", Do("wait 2"));
        Assert.NotNull(Player.GetComponent<Персонаж>());
    }

    [Fact]
    public void VolumeSlidersSaveTheVolumeThatAudioSourcesTake()
    {
        Assert.Equal(0.5f, GameObject.Find("Music").GetComponent<AudioSource>().volume);
        Do("slide MusicVolume 0.8", "slide EffectsVolume 0.3");
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("Audio_Fone"));
        Assert.Equal(0.8f, GameObject.Find("Music").GetComponent<AudioSource>().volume);
        Open("G1_L1");
        Assert.Equal(0.3f, GameObject.Find("Effects").GetComponent<AudioSource>().volume);
    }

    [Fact]
    public void ResolutionIsChosenAppliedAndRemembered()
    {
        // The resolution label fills after one step with 1920x1080; slider value 1 then selects
        // 800x600.
        Assert.Contains("1920x1080", Do("wait 1"));
        Assert.Contains("800x600", Do("slide ResSlider 1"));
        Do("toggle FullScreen", "click Apply");
        Assert.Equal((800, 600, false), (Screen.width, Screen.height, Screen.fullScreen));
        Assert.Contains("800x600", Open("Menu"));
        // Reopening the menu restores the saved slider position and windowed mode.
        Assert.Equal(1, GameObject.Find("ResSlider").GetComponent<Slider>().value);
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void ExitQuitsTheGame()
    {
        Do("click Exit");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void MusicPlaysOneOfItsClips()
    {
        var music = GameObject.Find("Music");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(music.GetComponent<AudioSource>().clip, music.GetComponent<Music>().Clips);
    }
}
