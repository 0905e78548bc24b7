using System.Collections.Generic;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the host for one test: a fresh engine world and the scripts' statics put back, plus the
/// scene-building steps the example uses (objects made inactive, components added, fields set, then
/// activated).
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        SwitchRecorder.SwitchDictInit();
        KeyManager.keyDict = new Dictionary<Command, KeyCode>
        {
            { Command.Left, KeyCode.A }, { Command.Right, KeyCode.D }, { Command.Jump, KeyCode.W },
            { Command.Down, KeyCode.S }, { Command.Action, KeyCode.Space }
        };
        RegisterKeyDict.tmpKeyDict = new Dictionary<Command, KeyCode>(KeyManager.keyDict);
        TimeCount.TimeInit();
        TimeCount.isRunning = false;
        TimeCount.timeText = null;
        TrapChecker.numberOfDeath = 0;
        DebugManager.isDebug = false;
        MenuButton.isMenuOpen = false;
        SceneSetting.isResporn = false;
        SceneSetting.isSceneMove = false;
        Music.defaultMusicID = 0;
        GameInformation.hasEndRoll = true;
        FadeManager.isPlayingFootSE = true;
        SaveChecker.savePosition = Vector3.zero;
        SaveChecker.saveScene = null;
    }

    protected static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(false);
        go.transform.SetParent(parent, false);
        return go;
    }

    protected static T Add<T>(GameObject go, params (string field, object value)[] fields) where T : Component, new()
    {
        var c = go.AddComponent<T>();
        foreach (var (field, value) in fields) Host.Set(c, field, value);
        return c;
    }

    protected static void Activate(params GameObject[] objects)
    {
        foreach (var go in objects) go.SetActive(true);
    }

    protected static TMPro.TextMeshProUGUI Text() => new GameObject("Text").AddComponent<TMPro.TextMeshProUGUI>();

    protected static AudioClip Clip(float seconds = 1f) => AudioClip.Create("clip", (int)(seconds * 1000), 1, 1000, false);

    /// <summary>Loads the scene and runs the first frame of what the sceneLoaded handlers built.</summary>
    protected static void Load(string scene)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        Host.Step(2);
    }

    /// <summary>The player as the stages hold it, tagged Player, with its Rigidbody, collider and mover.</summary>
    protected static GameObject Player()
    {
        var player = Make(SceneSetting.playerName, "Player");
        player.AddComponent<Rigidbody>();
        player.AddComponent<BoxCollider>();
        Add<PlayerMoveNew>(player, ("character", player.AddComponent<Animator>()));
        return player;
    }

    /// <summary>The SoundManager object with Music and five tracks (0 stage, 1 boss, 2 title, 3 game over, 4 clear).</summary>
    protected static Music SoundManager(params AudioClip[] tracks)
    {
        var sound = Make("SoundManager", "SoundManager");
        var music = Add<Music>(sound, ("musicAudio", sound.AddComponent<AudioSource>()),
            ("audioClips", tracks.Length > 0 ? tracks : new[] { Clip(5), Clip(5), Clip(5), Clip(5), Clip(5) }));
        sound.SetActive(true);
        return music;
    }

    /// <summary>The player's collider entering (or leaving, or staying in) a trigger on target.</summary>
    protected static void Touch(GameObject target, GameObject other, string message = "OnTriggerEnter") =>
        target.SendMessage(message, other.GetComponent<Collider>());

    protected static void PressFrame(KeyCode key)
    {
        Host.Press(key);
        Host.Step();
        Host.Release(key);
    }
}
