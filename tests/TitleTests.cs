/*
 * Builds the menu shared by the title tests and checks the title screen. On start, the title hides
 * three menu panels and keeps fading its image out and in. It also opens the config panels and
 * quits. PlayGame resets each run counter and switch, then loads map0 playing the first music
 * track.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
    /// <summary>The Menu object kept across scenes, with its five panels active.</summary>
    internal static (GameObject menu, Dictionary<string, GameObject> panels) Menu()
    {
        // Each name is both a MenuSetting field and a child object name; Host.Set writes the child
        // into that field, so tests look up panels by the same string.
        var menu = Make("Menu", "Menu");
        var setting = menu.AddComponent<MenuSetting>();
        var panels = new Dictionary<string, GameObject>();
        foreach (var field in new[] { "resporn", "menuButton", "mainMenu", "timeText", "titlePanel" })
        {
            panels[field] = new GameObject(field);
            panels[field].transform.SetParent(menu.transform, false);
            Host.Set(setting, field, panels[field]);
        }
        menu.AddComponent<MenuSingleton>();
        return (menu, panels);
    }

    [Fact]
    public void TitleHidesTheStageMenuFadesTheImageOpensConfigAndQuits()
    {
        Load("Title");
        var (menu, panels) = Menu();
        // mainMenu and titlePanel start hidden so the config button can be seen to open them.
        panels["mainMenu"].SetActive(false);
        panels["titlePanel"].SetActive(false);
        var title = Make("Title");
        title.AddComponent<TitleSetting>();
        var config = title.AddComponent<TitleConfig>();
        var exit = title.AddComponent<TitleExit>();
        var image = Make("TitleImage").AddComponent<Image>();
        Add<TitleImage>(image.gameObject, ("image", image), ("waitTime", 0.5f), ("fadeTime", 1f));
        Activate(menu, title, image.gameObject);
        Host.Step();

        Assert.False(panels["resporn"].activeSelf);
        Assert.False(panels["menuButton"].activeSelf);
        Assert.False(panels["timeText"].activeSelf);

        var alphas = new List<float>();
        // The image alpha is sampled for 420 frames. Each later search starts from the previous
        // hit, so the sequence must fall to near 0, then rise to near 1, then fall below 0.5
        // again, in that order.
        for (int i = 0; i < 420; i++) { Host.Step(); alphas.Add(image.color.a); }
        int fell = alphas.FindIndex(a => a <= 0.05f);
        int rose = alphas.FindIndex(fell, a => a >= 0.95f);
        int fellAgain = alphas.FindIndex(rose, a => a <= 0.5f);
        Assert.True(fell > 0 && rose > fell && fellAgain > rose, "the title image keeps fading out and in");

        config.OnClickTitleConfigButton();
        Assert.True(panels["titlePanel"].activeSelf && panels["mainMenu"].activeSelf);

        bool quit = false;
        // Application.quitting is how the test observes that ExitGame asked the application to
        // quit.
        Application.quitting += () => quit = true;
        exit.ExitGame();
        Assert.True(quit);
    }

    [Fact]
    public void PlayStartsAFreshRunInMap0()
    {
        Load("Title");
        var sound = Make("SoundManager", "SoundManager");
        var musicAudio = sound.AddComponent<AudioSource>();
        var tracks = new[] { Clip(5), Clip(5), Clip(5), Clip(5), Clip(5) };
        var music = Add<Music>(sound, ("musicAudio", musicAudio), ("audioClips", tracks));
        var se = Make("SEManager");
        var seAudio = se.AddComponent<AudioSource>();
        Add<SEManager>(se, ("audioClips", new[] { Clip() }));
        var (menu, panels) = Menu();
        var title = Make("Title");
        title.AddComponent<TitleSetting>();
        var play = title.AddComponent<TitlePlay>();
        Activate(sound, se, menu, title);
        Host.Step();
        // Values as if from an earlier run are planted after start-up so PlayGame must reset each
        // one.
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;
        SwitchRecorder.switchDictRecorded[SwitchEnum.Jump] = true;
        TimeCount.currentSec = 42;
        TimeCount.displayedMin = 3;
        TrapChecker.numberOfDeath = 7;
        Music.defaultMusicID = 4;

        play.PlayGame();

        Assert.All(SwitchRecorder.switchDictNow.Values, Assert.False);
        Assert.All(SwitchRecorder.switchDictRecorded.Values, Assert.False);
        Assert.Equal((0f, 0), (TimeCount.currentSec, TimeCount.displayedMin));
        Assert.True(TimeCount.isRunning);
        Assert.Equal(0, TrapChecker.numberOfDeath);
        Assert.True(panels["menuButton"].activeSelf && panels["resporn"].activeSelf && panels["timeText"].activeSelf);
        Assert.True(seAudio.isPlaying);
        Assert.Equal(0, Music.defaultMusicID);
        // After 40 frames the load of map0 is done. Track 0 is expected to play at full volume,
        // and the menu to survive the load.
        Host.Step(40);
        Assert.Equal("map0", SceneManager.GetActiveScene().name);
        Assert.Same(tracks[0], musicAudio.clip);
        Assert.True(musicAudio.isPlaying);
        Assert.Equal(1f, musicAudio.volume, 3);
        Assert.False(menu == null);
    }
}
