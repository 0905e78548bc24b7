/*
 * Tests for the game's ending scripts. Each test builds its objects, activates them, advances
 * frames with Host.Step and feeds keys and contacts through Host.Press and Touch, then checks the
 * resulting state. They cover music that crossfades and survives a scene load as a single manager,
 * mixer volumes in decibels, the door that needs the key and ends the timed run, credits that
 * scroll and lead to the result scene, the result screen's rank, saved score and key navigation,
 * and the output of two debug helpers. Static state such as TimeCount, ResultRecorder, TrapChecker
 * and Music is set directly where a test depends on it.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class EndTests : GameTest
{
    [Fact]
    public void MusicFadesBetweenTracksOnceReturnsToTheDefaultAndStaysSingle()
    {
        var tracks = Enumerable.Range(0, 5).Select(i => Clip(5)).ToArray();
        var music = SoundManager(tracks);
        var audio = music.GetComponent<AudioSource>();
        var player = Player();
        var zone = Make("Zone");
        var entered = Add<TriggerScript>(zone, ("eventType", EventType.boolean));
        var director = new GameObject("Timeline").AddComponent<UnityEngine.Playables.PlayableDirector>();
        // The director starts disabled so that the check after the touch shows the anchor trigger
        // switched it on.
        director.enabled = false;
        Add<Map10AnchorTrigger>(Make("Anchor"), ("triggerScript", entered), ("playableDirector", director)).gameObject.SetActive(true);
        var se = Make("SEManager");
        var seAudio = se.AddComponent<AudioSource>();
        var effects = Add<SEManager>(se, ("audioClips", new[] { Clip(0.1f), Clip(2f) }));
        Activate(player, zone, se);
        Host.Step();

        Touch(zone, player);
        Host.Step(15);
        Assert.True(director.enabled);
        // Fifteen steps into the change the volume sits mid-fade, between 0.4 and 0.6. Sixty steps
        // later the clip has switched to track 1, and full volume returns once the fade ends.
        Assert.InRange(audio.volume, 0.4f, 0.6f);
        Host.Step(45);
        Assert.Same(tracks[1], audio.clip);
        Host.Step(60);
        Assert.Equal(1f, audio.volume, 3);
        Assert.Equal(1, music.playingMusicID);
        var changer = Make("MusicZone");
        Add<MusicChanger>(changer, ("musicID", 2), ("beforeTime", 0.2f), ("afterTime", 0.2f), ("isTrigger", true));
        Activate(changer);
        Host.Step();
        Touch(changer, player);
        Host.Step(30);
        Assert.Same(tracks[2], audio.clip);
        // The second touch on the changer is checked only by the volume returning to 1, not by
        // which clip is playing.
        Touch(changer, player);
        Host.Step(15);
        Assert.Equal(1f, audio.volume, 3);

        effects.PlaySE(1);
        Host.Step(30);
        Assert.True(seAudio.isPlaying);

        // The default track is changed before the load so that the surviving manager can be seen
        // switching to track 4 and looping it.
        Music.defaultMusicID = 4;
        Load("map3");
        var second = SoundManager(tracks);
        Host.Step(130);
        // Thanks to the stubs' overloaded equality, second == null holds once the duplicate
        // manager has been destroyed. This checks that only the first manager survives the load.
        Assert.True(second == null && Music.instance == music);
        Assert.Same(tracks[4], audio.clip);
        Assert.True(audio.loop && audio.isPlaying);
    }

    [Fact]
    public void VolumeSlidersSetDecibels()
    {
        var mixer = new UnityEngine.Audio.AudioMixer();
        var changer = Add<VolChanger>(Make("Volume"), ("audioMixer", mixer));
        changer.SetMasterVol(1f);
        changer.SetBGMVol(0.5f);
        changer.SetSEVol(0f);
        float Read(string name) { mixer.GetFloat(name, out float v); return v; }
        // The expected values match 20·log10 of the slider value: 1 gives 0 dB and 0.5 gives about
        // -6.02 dB. Zero gives the -80 floor rather than negative infinity.
        Assert.Equal(0f, Read("MasterVol"), 3);
        Assert.Equal(-6.02f, Read("BGMVol"), 2);
        Assert.Equal(-80f, Read("SEVol"), 3);
    }

    [Fact]
    public void TheDoorNeedsTheKeyThenEndsTheRun()
    {
        var music = SoundManager();
        var (menu, panels) = TitleTests.Menu();
        var counter = Make("TimeCounter");
        Add<TimeCount>(counter, ("text", Text()));
        var screen = new GameObject("FadeImage").AddComponent<UnityEngine.UI.Image>();
        var fader = Add<FadeOut>(Make("Fader"), ("image", screen), ("speed", 0.1f));
        var door = Make("Door");
        var doorAudio = door.AddComponent<AudioSource>();
        var notes = new GameObject("Notes");
        Add<ShowingText>(door, ("parent", notes.transform), ("textMeshPro", Text()));
        Add<Map0Door>(door, ("fadeOut", fader), ("notOpenSE", Clip()), ("openSE", Clip()), ("waitTime", 0.5f));
        var hint = Text();
        hint.gameObject.SetActive(false);
        var hintZone = Make("Hint");
        Add<Map0Trigger>(hintZone, ("showingMassage", Add<ShowingMassage>(hintZone, ("text", hint))));
        var player = Player();
        Activate(menu, counter, fader.gameObject, door, hintZone, player);
        // The Action command is bound to E, so the later Host.Press(KeyCode.E) counts as the
        // action key.
        KeyManager.keyDict[Command.Action] = KeyCode.E;
        TimeCount.isRunning = true;
        Host.Step(60);

        Touch(hintZone, player);
        Assert.True(hint.gameObject.activeSelf);
        Assert.Equal("Eで調べる", hint.text);
        Host.Press(KeyCode.E);
        // Without the Fire switch the door only spawns a note under the Notes parent and plays its
        // sound, and the timer keeps running.
        Touch(door, player, "OnTriggerStay");
        Assert.Equal("鍵を持っていない", notes.transform.Cast<Transform>().Single().GetComponent<TextMeshProUGUI>().text);
        Assert.True(doorAudio.isPlaying && TimeCount.isRunning);

        // With the Fire switch set, the same press and stay now open the door and stop the timer
        // instead of giving the note.
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;
        Host.Step(120);
        Host.Press(KeyCode.E);
        Touch(door, player, "OnTriggerStay");
        Assert.False(TimeCount.isRunning);
        string time = TimeCount.timeText;
        Host.Step(12);
        Assert.Equal(1f, screen.color.a, 3);
        // The screen is fully faded after 12 steps, but the EndRoll scene loads only after a
        // further wait of 31 steps.
        Assert.NotEqual("EndRoll", SceneManager.GetActiveScene().name);
        Host.Step(31);
        Assert.Equal("EndRoll", SceneManager.GetActiveScene().name);
        // The run lasts only a few seconds, so the recorded minutes are 0. The seconds and text
        // must equal what TimeCount held when the door stopped it.
        Assert.Equal((time, 0, TimeCount.currentSec), (ResultRecorder.clearTime, ResultRecorder.clearMin, ResultRecorder.clearSec));
        Assert.Equal((4, 4), (Music.defaultMusicID, music.playingMusicID));
        Assert.False(panels["menuButton"].activeSelf);
    }

    [Fact]
    public void CreditsScrollFasterOnAKeyFadeAndThenShowTheResult()
    {
        var thanks = Text();
        var roll = Make("StaffRoll");
        roll.AddComponent<RectTransform>();
        Add<EndRoll>(roll, ("thankYou", thanks), ("textScrollSpeed", 1f), ("fadeSpeed", 0.1f), ("limitPosition", 60f));
        Activate(roll);
        Host.Step(20);
        // With textScrollSpeed 1 the roll climbs 20 units in 20 steps.
        Assert.Equal(20f, roll.transform.position.y);
        Host.Press(KeyCode.Space);
        Host.Step(20);
        Host.Release(KeyCode.Space);
        // Holding Space for 20 more steps reaches 60, the limitPosition, where an unhurried scroll
        // would be at 40.
        Assert.Equal(60f, roll.transform.position.y);
        Host.Step(129);
        Assert.InRange(thanks.color.a, 0.01f, 0.99f);
        Host.Step(9);
        Assert.True(thanks.color.a <= 0);
        // The scene is still unnamed when the text has faded out. The result scene loads only 31
        // steps later.
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Host.Step(31);
        Assert.Equal("result", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Builds the result panel, holding Result with its three texts for deaths, time and rank plus
    /// ResultUI, and a separate clear panel whose ClearUI points back to it.
    /// </summary>
    static (GameObject result, GameObject clear, TextMeshProUGUI[] texts) Results()
    {
        var texts = new[] { Text(), Text(), Text() };
        GameObject result = Make("Result"), clear = Make("Clear");
        Add<Result>(result, ("deathCount", texts[0]), ("clearTime", texts[1]), ("rank", texts[2]));
        Add<ResultUI>(result, ("clear", clear));
        Add<ClearUI>(clear, ("result", result), ("title", new GameObject("Title")));
        return (result, clear, texts);
    }

    [Fact]
    public void TheResultShowsDeathsTimeAndRankSavesTheScoreAndLeads()
    {
        (ResultRecorder.clearTime, ResultRecorder.clearMin, ResultRecorder.clearSec) = ("09:10.00", 9, 10f);
        TrapChecker.numberOfDeath = 2;
        var (result, clear, texts) = Results();
        Activate(result);
        Host.Step();
        Assert.Equal(new[] { "DEATH:  2", "CLEAR TIME:  09:10.00", "RANK:  A" }, texts.Select(t => t.text));
        // The saved scores sit in a private static array on HighScore, read by reflection. The
        // newest entry is taken as the last element.
        var saved = (System.Array)typeof(HighScore).GetField("scoredatas", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        var last = (Scoredata)saved.GetValue(saved.Length - 1);
        Assert.Equal(("09:10.00", 2, "A"), (last.time, last.death, last.rank));

        // Each press of R switches between the result and clear panels. Escape, pressed after the
        // third R has brought the clear panel back, leads to the Title scene.
        PressFrame(KeyCode.R);
        Assert.True(!result.activeSelf && clear.activeSelf);
        PressFrame(KeyCode.R);
        Assert.True(result.activeSelf && !clear.activeSelf);
        PressFrame(KeyCode.R);
        PressFrame(KeyCode.Escape);
        Assert.Equal("Title", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void EachDeathAddsTenAndExactly300RanksSS()
    {
        (ResultRecorder.clearMin, ResultRecorder.clearSec) = (4, 20f);
        var ranks = new List<string>();
        foreach (int deaths in new[] { 3, 4 })
        {
            TrapChecker.numberOfDeath = deaths;
            var (result, _, texts) = Results();
            Activate(result);
            Host.Step();
            ranks.Add(texts[2].text);
        }
        Assert.Equal(new[] { "RANK:  SSS", "RANK:  SS" }, ranks);
    }

    [Fact]
    public void DebugHelpersLogAtTheirTimes()
    {
        var logs = new List<(float, string)>();
        // Each log is stored with Time.time, so the coroutine's messages can be checked at about
        // 0, 1 and 2 seconds.
        Application.logMessageReceived += (text, stack, type) => logs.Add((Time.time, text));
        var helpers = Make("Helpers");
        helpers.AddComponent<TESTCOROUTINE>();
        var button = helpers.AddComponent<ButtonDebug>();
        Activate(helpers);
        Host.Step(130);
        button.DebugBottun();
        Assert.Equal(new[] { "start coroutine", "...1", "...2", "Button is clicked!" }, logs.Select(l => l.Item2));
        Assert.Equal(new[] { 0, 1, 2 }, logs.Take(3).Select(l => (int)System.Math.Round(l.Item1)));

        var output = new System.IO.StringWriter();
        System.Console.SetOut(output);
        // FizzBuzz's Main is private, so it is invoked by reflection while Console output goes to
        // the StringWriter.
        typeof(FizzBuzz).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        // Standard output is reattached with AutoFlush so that later output no longer lands in the
        // captured writer.
        System.Console.SetOut(new System.IO.StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        // Carriage returns are stripped so the check holds for either line ending. The expected hp
        // lines fall by 24 each and stop at 0 instead of going negative.
        Assert.Equal("hpは76です\nhpは52です\nhpは28です\nhpは4です\nhpは0です\nあ～あ死んじゃった\n", output.ToString().Replace("\r", ""));
    }
}
