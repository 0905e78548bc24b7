/*
 * Five scene tests cover death, game over, respawn, scene moves and the fade effect.
 * BuildStagesOnLoad hooks SceneManager.sceneLoaded so every Load builds a kinematic player and a
 * SceneSetting in the new scene. That is why the tests find the player by name after a load rather
 * than keep an old reference. FadeManagerObject gives the fade code a transparent black image to
 * animate, and its alpha tells how far a fade has gone. Static state such as the save position,
 * the scene-move target and the death count is set or checked directly.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LifeTests : GameTest
{
    /// <summary>Plays the scene loader for stages: each load builds the player at the origin and SceneSetting.</summary>
    internal static void BuildStagesOnLoad(System.Action<GameObject> extras = null)
    {
        // Nothing here unsubscribes the handler, so each later load in the test, including one a
        // respawn or scene move causes, builds its own player.
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            var player = Player();
            player.GetComponent<Rigidbody>().isKinematic = true;
            extras?.Invoke(player);
            var stage = Make("SceneSetting");
            Add<SceneSetting>(stage, ("kuma", new GameObject("kuma")));
            Activate(player, stage);
        };
    }

    internal static Image FadeManagerObject()
    {
        var fader = Make("FadeManager");
        var image = new GameObject("FadeImage").AddComponent<Image>();
        image.transform.SetParent(fader.transform, false);
        // Alpha starts at zero so the scene begins unfaded.
        image.color = new Color(0, 0, 0, 0);
        Add<FadeManager>(fader, ("fadeImage", image));
        fader.SetActive(true);
        return image;
    }

    [Fact]
    public void ADeathStopsThePlayerCountsOnceRollsBackAndShowsGameOver()
    {
        var music = SoundManager();
        var canvas = new GameObject("GameOverCanvas");
        canvas.SetActive(false);
        new GameObject("StageCamera").transform.position = new Vector3(0, 3, 4);
        var player = Player();
        player.AddComponent<TrapChecker>();
        var effect = Add<GameOverEffect>(player, ("gameOverCanvas", canvas));
        effect.playerSpeed = 3;
        effect.enabled = false;
        Activate(player);
        Host.Step();
        player.transform.position = Vector3.zero;
        player.GetComponent<Rigidbody>().isKinematic = true;
        // Ladder is set only in the recorded switches and Fire only in the current ones, so a
        // rollback shows up in switchDictNow.
        SwitchRecorder.switchDictRecorded[SwitchEnum.Ladder] = true;
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;

        var trap = new Collision(new GameObject("Needle") { tag = "DeathTrap" });
        player.SendMessage("OnCollisionEnter", trap);
        // The first trap hit disables movement at once, before any frame runs.
        Assert.False(player.GetComponent<PlayerMoveNew>().enabled);
        Host.Step();
        // A second hit one frame later must not count another death.
        player.SendMessage("OnCollisionEnter", trap);
        Host.Step(29);
        Assert.Equal(1, TrapChecker.numberOfDeath);
        // After the death switchDictNow matches the recorded switches: Fire is cleared and the one
        // true entry is the recorded value.
        Assert.Equal(new[] { false, false, true, false, false }, SwitchRecorder.switchDictNow.Values);
        Assert.InRange(player.transform.position.z, 1.1f, 1.3f);
        Assert.False(canvas.activeSelf);
        Host.Step(40);
        Assert.True(canvas.activeSelf && !effect.enabled);
        // The player moves toward the StageCamera at (0, 3, 4); (0, 1.8, 2.4) is 0.6 of that
        // vector, reached after 70 frames.
        Assert.True((new Vector3(0, 1.8f, 2.4f) - player.transform.position).magnitude < 0.06f);
        // Track 3 is the game-over track and is set not to loop, so 300 frames later its 5 s clip
        // has stopped.
        Assert.Equal(3, music.playingMusicID);
        var audio = music.GetComponent<AudioSource>();
        Assert.False(audio.loop);
        Host.Step(300);
        Assert.Equal(1, TrapChecker.numberOfDeath);
        Assert.False(audio.isPlaying);
    }

    [Fact]
    public void AKeyAfterGameOverRespawnsAtTheSaveBehindAFade()
    {
        var fade = FadeManagerObject();
        BuildStagesOnLoad(p => { p.AddComponent<Resporn>().enabled = false; p.AddComponent<GameOverEffect>().enabled = false; });
        Load("map2");
        var player = GameObject.Find("Playerver4");
        player.transform.position = new Vector3(6, 0, 0);
        var prompt = Make("Prompt");
        // SaveYes is expected to store the player's position at this moment, (6, 0, 0); moving to
        // (9, 0, 0) afterwards shows that the respawn uses the saved point.
        Add<Button>(prompt, ("loadCanvas", prompt)).SaveYes();
        player.transform.position = new Vector3(9, 0, 0);
        var canvas = Make("GameOverCanvas");
        Add<GameOverContinue>(canvas, ("playerObj", player));
        Activate(canvas);
        Host.Step();

        // Return on the game-over canvas enables Resporn, which fades out, reloads with a new
        // player and fades back in.
        PressFrame(KeyCode.Return);
        Assert.True(player.GetComponent<Resporn>().enabled);
        Host.Step(15);
        Assert.InRange(fade.color.a, 0.4f, 0.6f);
        Host.Step(20);
        var respawned = GameObject.Find("Playerver4");
        // The reload destroys the old player object, and a fresh one from BuildStagesOnLoad stands
        // at the save position.
        Assert.True(player == null && respawned != null);
        Assert.Equal(new Vector3(6, 0, 0), respawned.transform.position);
        Host.Step(31);
        Assert.Equal(0f, fade.color.a, 3);
        Assert.False(SceneSetting.isResporn);
    }

    [Fact]
    public void ARespawnWinsOverASceneMove()
    {
        FadeManagerObject();
        BuildStagesOnLoad(p => { p.AddComponent<Resporn>().enabled = false; p.AddComponent<GameOverEffect>().enabled = false; });
        Load("map1");
        SaveChecker.savePosition = new Vector3(4, 4, 0);
        SceneMoveManager.sceneMovePosition = new Vector3(8, 8, 0);
        var prompt = Make("Prompt");
        var button = Add<Button>(prompt, ("loadCanvas", prompt));
        Activate(prompt);
        // A save point and a scene-move target are both set and isSceneMove is raised, yet
        // Continue puts the player at the save position (4, 4, 0).
        SceneSetting.isSceneMove = true;
        button.Continue();
        Host.Step(40);
        Assert.Equal(new Vector3(4, 4, 0), GameObject.Find("Playerver4").transform.position);
        Assert.False(prompt.activeSelf);
    }

    [Fact]
    public void AMovePointFadesLoadsTheTargetAndPlacesThePlayer()
    {
        SoundManager();
        FadeManagerObject();
        var footAudio = GameObject.Find("FadeManager").AddComponent<AudioSource>();
        Add<DoFootSE>(GameObject.Find("FadeManager"), ("footSound", Clip()), ("AudioSource", footAudio));
        BuildStagesOnLoad(p => { p.AddComponent<TrapChecker>(); p.AddComponent<SceneMoveManager>(); });
        Load("map4");
        var player = GameObject.Find("Playerver4");
        var point = new GameObject("Exit") { tag = "SceneMovePoint" };
        point.AddComponent<BoxCollider>();
        var place = point.AddComponent<SceneMovePlace>();
        (place.afterMovedPosition, place.afterMovedScene, place.footSE) = (new Vector3(20, 3, 0), "map5", true);
        Host.Step(31);

        // The point's collider is sent to the player's OnTriggerEnter, where SceneMoveManager
        // reacts to it.
        Touch(player, point);
        Assert.False(player.GetComponent<PlayerMoveNew>().enabled || player.GetComponent<TrapChecker>().enabled);
        Assert.True(footAudio.isPlaying);
        Host.Step(31);
        Assert.Equal("map5", SceneManager.GetActiveScene().name);
        Assert.Equal(new Vector3(20, 3, 0), GameObject.Find("Playerver4").transform.position);

        var animated = Make("MoveAnimation");
        var move = GameObject.Find("Playerver4").GetComponent<PlayerMoveNew>();
        Add<SceneMoveAnime>(animated, ("playerMoveNew", move));
        var stepAudio = animated.AddComponent<AudioSource>();
        var se = Add<SceneMoveSE>(animated, ("AudioSource", stepAudio), ("FootSound", Clip()));
        Activate(animated);
        Host.Step(31);
        // These messages are SceneMoveAnime's animation-event entry points, and they toggle the
        // mover's enabled flag directly.
        animated.SendMessage("StopPlayerMove", null);
        Assert.False(move.enabled);
        animated.SendMessage("RestartPlayerMove", null);
        Assert.True(move.enabled);
        se.SE();
        Assert.True(stepAudio.isPlaying);
        // ChangeScene reads the static target scene and position from SceneMoveManager, so setting
        // them here picks the destination.
        SceneMoveManager.sceneMovePosition = new Vector3(-2, 1, 0);
        SceneMoveManager.sceneMoveScene = "map3";
        animated.SendMessage("ChangeScene", null);
        Host.Step(2);
        Assert.Equal("map3", SceneManager.GetActiveScene().name);
        Assert.Equal(new Vector3(-2, 1, 0), GameObject.Find("Playerver4").transform.position);
    }

    [Fact]
    public void TheFadeTestFadesInThenOut()
    {
        var image = new GameObject("Image").AddComponent<Image>();
        var fader = Make("Fade");
        var fade = Add<Fade>(fader, ("image", image));
        Add<TestFade>(fader, ("fade", fade));
        Activate(fader);
        fader.GetComponent<TestFade>().OnClick();
        // OnClick makes the image fully opaque at once; it then fades to zero over about 60 frames
        // and back to one over the next 60.
        Assert.Equal(1f, image.color.a);
        Host.Step(30);
        Assert.InRange(image.color.a, 0.45f, 0.55f);
        Host.Step(31);
        Assert.Equal(0f, image.color.a, 3);
        Host.Step(30);
        Assert.InRange(image.color.a, 0.45f, 0.55f);
        Host.Step(31);
        Assert.Equal(1f, image.color.a, 3);
    }
}
