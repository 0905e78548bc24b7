/*
 * Steps DOTween-driven objects frame by frame and compares positions, angles and scales with
 * values worked out from their fields, using Near as the tolerance. The tests cover pickups that
 * spin and are collected, and floors, walls, a ceiling and needles set off by triggers. They also
 * cover flame rows spawned from a prefab, trap fires, and UI elements that scale, plus a marker
 * that moves and pulses.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class TweenTests : GameTest
{
    /// <summary>
    /// Floats are compared to two decimal places; vectors by a distance under 0.01, with both
    /// values shown on failure.
    /// </summary>
    static void Near(float expected, float actual) => Assert.Equal(expected, actual, 2);
    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.01f, $"expected {expected}, was {actual}");

    [Fact]
    public void ItemsSpinAndArePickedUpOnce()
    {
        var player = Player();
        var gem = Make("KeyGem");
        var gemAudio = gem.AddComponent<AudioSource>();
        // The same pickup fields go to all three item types; the gem and the jump item add their
        // audio on top.
        var pickup = new (string, object)[] { ("rotSpeed1", 2f), ("posY", 1f), ("time1", 0.5f), ("time2", 0.5f) };
        Add<KeyItem>(gem, pickup.Concat(new (string, object)[] { ("audioSource", gemAudio), ("audioClip", Clip()) }).ToArray());
        var jump = Make("JumpItem");
        var jumpAudio = jump.AddComponent<AudioSource>();
        var messages = new GameObject("Messages");
        var message = new GameObject("Message").AddComponent<TextMeshProUGUI>();
        Add<ShowingText>(jump, ("parent", messages.transform), ("textMeshPro", message));
        Add<Map10Jump>(jump, pickup.Append(("audioClip", Clip())).ToArray());
        var item = Make("Item");
        Add<ItemAnimation>(item, pickup);
        jump.transform.position = new Vector3(5, 1, 0);
        Activate(player, gem, jump, item);
        // Light is set so the gem pickup can be seen to clear it.
        SwitchRecorder.switchDictNow[SwitchEnum.Light] = true;
        Host.Step(60);
        Near(270f, gem.transform.eulerAngles.y);
        Near(270f, item.transform.eulerAngles.y);

        // All three are touched in one frame. The gem plays, sets Fire and clears Light. The jump
        // item plays, sets Jump, raises jumpFrequency to 2 and adds one message under messages.
        foreach (var target in new[] { gem, jump, item }) Touch(target, player);
        Assert.True(gemAudio.isPlaying && jumpAudio.isPlaying);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.Fire]);
        Assert.False(SwitchRecorder.switchDictNow[SwitchEnum.Light]);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.Jump]);
        Assert.Equal(2, player.GetComponent<PlayerMoveNew>().jumpFrequency);
        var shown = messages.transform.Cast<Transform>().Single().GetComponent<TextMeshProUGUI>();
        Assert.Equal("2段ジャンプが\nできるようになった", shown.text);
        // The jump item starts at y 1 and is expected at y 2 after 30 frames, then partly shrunk
        // 15 frames later.
        Host.Step(30);
        Near(2f, jump.transform.position.y);
        Host.Step(15);
        Assert.InRange(jump.transform.localScale.x, 0.01f, 0.99f);
        // The gem is touched again; 20 frames later all three objects are expected to be
        // destroyed.
        Touch(gem, player);
        Host.Step(20);
        Assert.True(gem == null && jump == null && item == null);

        // With Fire and Jump already recorded, fresh copies of both items deactivate themselves on
        // start.
        SwitchRecorder.switchDictRecorded[SwitchEnum.Fire] = true;
        SwitchRecorder.switchDictRecorded[SwitchEnum.Jump] = true;
        var recordedGem = Make("KeyGem");
        Add<KeyItem>(recordedGem, ("rotSpeed1", 2f));
        var recordedJump = Make("JumpItem");
        Add<Map10Jump>(recordedJump, ("rotSpeed1", 2f));
        Activate(recordedGem, recordedJump);
        Host.Step();
        Assert.False(recordedGem.activeSelf || recordedJump.activeSelf);
    }

    [Fact]
    public void FloorsWallsAndNeedlesMoveWhereTheirFieldsSay()
    {
        var player = Player();
        var floor = Make("MoveFloor2");
        floor.transform.position = new Vector3(10, 0, 0);
        // The floor, starting at x 10, first rises to y 2 (posY). After its trigger it moves right
        // by posX1, posX2 and posX3 in turn, reaching x 11, 13 and 16, and then drops back to y 0.
        var floor2 = Add<Map3MoveFloor2>(floor, ("posY", 2f), ("posX1", 1f), ("posX2", 2f), ("posX3", 3f),
            ("time1", 0.5f), ("time2", 0.5f), ("time3", 0.5f), ("time4", 0.5f), ("time5", 0.5f));
        var floorTrigger = Make("Trigger");
        Add<Map3Trigger>(floorTrigger, ("movefloor", floor2));
        var shuttle = Make("MoveFloor");
        var later = new GameObject("NextTrigger");
        later.SetActive(false);
        var shuttleFloor = Add<Map6MoveFloor>(shuttle, ("trigger", later));
        var shuttleTrigger = Make("Trigger2");
        Add<Map6Trigger2>(shuttleTrigger, ("movefloor", shuttleFloor));
        var ceilingTrigger = Make("CeilingTrigger");
        // The ceiling waits on this TriggerScript. After the touch it is expected at x -4
        // (moveXpos) once its 1 s move ends, and the trigger object is deactivated.
        var entered = Add<TriggerScript>(ceilingTrigger, ("eventType", EventType.boolean));
        var ceiling = Make("Ceiling");
        ceiling.transform.position = new Vector3(3, 9, 0);
        Add<Map10Ceilling>(ceiling, ("triggerScript", entered), ("moveTime", 1f), ("moveXpos", -4f));
        var wall = Make("Wall");
        wall.transform.position = new Vector3(0, 0, 2);
        // The wall runs a Yoyo loop between its start (0, 0, 2) and y 3 every 0.5 s, keeping its
        // z.
        Add<map7MoveGimmick>(wall, ("goPosition", new Vector3(0, 3, 0)), ("time", 0.5f), ("LoopType", DG.Tweening.LoopType.Yoyo));
        Activate(player, floor, floorTrigger, shuttle, shuttleTrigger, ceilingTrigger, ceiling, wall);
        Host.Step(40);
        Near(new Vector3(10, 2, 0), floor.transform.position);

        var music = SoundManager();
        var needles = new GameObject("WallNeedles");
        var rock = new GameObject("Rock");
        rock.SetActive(false);
        var needleTrigger = Make("NeedleTrigger");
        Add<Map5Trigger>(needleTrigger, ("rock", rock), ("wallNeedles", needles), ("yNeedles", new GameObject[0]));
        var kabe = new GameObject("Kabe");
        var wallTrigger = Make("WallTrigger");
        wallTrigger.AddComponent<BoxCollider>();
        var gimmick = Add<Map7gimmic>(wallTrigger, ("kabe", kabe));
        (gimmick.posZ1, gimmick.posZ2, gimmick.time1, gimmick.time2) = (2, -2, 1, 1);
        var stage = Make("SceneSetting");
        Add<SceneSetting>(stage, ("kuma", new GameObject("kuma")));
        // music is read at the end: playingMusicID 1 is expected once the needle trigger has run
        // and gone.
        Activate(needleTrigger, wallTrigger, stage);
        Host.Step();
        // All five triggers are touched in one frame, and the frame counts below run from this
        // touch.
        foreach (var trigger in new[] { floorTrigger, shuttleTrigger, ceilingTrigger, needleTrigger, wallTrigger }) Touch(trigger, player);
        Assert.True(rock.activeSelf && !wallTrigger.GetComponent<BoxCollider>().enabled);
        Host.Step(30);
        // Map3Trigger and Map6Trigger2 are expected to have destroyed their objects within 30
        // frames.
        Assert.True(floorTrigger == null && shuttleTrigger == null);
        Assert.False(ceilingTrigger.activeSelf);
        Near(new Vector3(11, 2, 0), floor.transform.position);
        // The shuttle reaches x 1 after 30 frames and is back at 0 by the end. Its later trigger
        // turns on between 60 and 95 frames after the touch.
        Near(1f, shuttle.transform.position.x);
        Assert.False(later.activeSelf);
        Host.Step(30);
        Near(-4f, ceiling.transform.position.x);
        Near(new Vector3(13, 2, 0), floor.transform.position);
        Host.Step(35);
        Assert.True(later.activeSelf);
        Host.Step(60);
        Near(new Vector3(16, 0, 0), floor.transform.position);
        Near(0f, shuttle.transform.position.x);
        Assert.Equal(new Vector3(-4, 9, 0), ceiling.transform.position);
        Assert.Equal(new Vector3(3, 0, 0), needles.transform.position);
        Assert.True(needleTrigger == null && music.playingMusicID == 1);
        Assert.Equal(2f, kabe.transform.position.z, 3);
        // 196 frames have run; at 6.9 s the wall is on its seventh way down, at 7 s back at the start.
        Host.Step(7 * 60 - 196 - 6);
        Assert.InRange(wall.transform.position.y, 0.5f, 1.5f);
        Host.Step(6);
        Near(new Vector3(0, 0, 2), wall.transform.position);
        Host.Step(30);
        Near(new Vector3(0, 3, 2), wall.transform.position);
        // The second wall move starts 8 s after the entry and takes 1 s.
        Host.Step(135);
        Assert.Equal(0f, kabe.transform.position.z, 3);
    }

    [Fact]
    public void FlamesBobInARowUnlessFireIsOnAndTrapFiresRiseAndReturn()
    {
        var player = Player();
        var prefab = new GameObject("Flame");
        prefab.SetActive(false);
        // Each flame is set up to rise to max_y 5 over move_sec 1, with delayRate offsetting later
        // flames.
        Add<MoveLikeFire>(prefab, ("max_y", 5f), ("move_sec", 1f), ("delayRate", 0.3f));
        var row = new GameObject("Flames");
        var spawner = Make("Spawner");
        Add<InstanceFlames>(spawner, ("prefab", prefab.GetComponent<MoveLikeFire>()), ("parent", row.transform), ("quantity", 3), ("interval", 2f));
        var fires = new[] { Make("Fire0"), Make("Fire1") };
        foreach (var f in fires) { f.AddComponent<Map4Fire>(); f.transform.position = new Vector3(0, 1, 0); }
        var trap = Make("FireTrigger");
        Add<Map4Trigger>(trap, ("fires", fires.Select(f => f.GetComponent<Map4Fire>()).ToArray()), ("duration", 0.5f), ("posY", 4f), ("space", 2f));
        var soul = Make("Soul");
        var particles = new GameObject("Particles").AddComponent<ParticleSystem>();
        Add<Map4Soul>(soul, ("particle", particles));
        Activate(player, spawner, trap, soul);
        // The fires are active for the first frame only, so the trap touch below must show them
        // again.
        foreach (var f in fires) f.SetActive(true);
        Host.Step();
        foreach (var f in fires) f.SetActive(false);

        var flames = row.transform.Cast<Transform>().ToList();
        // quantity 3 and interval 2 give x 0, 2 and 4. At 60 frames the first flame is at 5, the
        // second part way and the third still at 0. At 120 frames the first is back at 0.
        Assert.Equal(new[] { 0f, 2f, 4f }, flames.Select(t => t.position.x));
        Host.Step(59);
        Near(5f, flames[0].position.y);
        Assert.InRange(flames[1].position.y, 0.1f, 4.9f);
        Near(0f, flames[2].position.y);
        Host.Step(60);
        Near(0f, flames[0].position.y);

        Touch(trap, player);
        Assert.True(fires.All(f => f.activeSelf));
        Host.Step(30);
        // After 30 frames (duration 0.5) the two fires sit at y 2 and 6. Thirty-one frames later
        // they are hidden and back at (0, 1, 0).
        Near(2f, fires[0].transform.position.y);
        Near(6f, fires[1].transform.position.y);
        Host.Step(31);
        Assert.True(fires.All(f => !f.activeSelf && f.transform.position == new Vector3(0, 1, 0)));

        Touch(soul, player);
        // Touching Map4Soul is expected to leave its particles stopped.
        Assert.False(particles.isPlaying);

        // With Fire on, the second spawner creates no flames and Map5Fire stays at the origin.
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;
        var quiet = Make("Map5Fire");
        quiet.AddComponent<Map5Fire>();
        var spawner2 = Make("Spawner2");
        Add<InstanceFlames>(spawner2, ("prefab", prefab.GetComponent<MoveLikeFire>()), ("parent", spawner2.transform), ("quantity", 2), ("interval", 2f));
        Activate(quiet, spawner2);
        Host.Step(30);
        Assert.Empty(spawner2.transform.Cast<Transform>());
        Assert.Equal(Vector3.zero, quiet.transform.position);
    }

    [Fact]
    public void MenuButtonsGrowAndShrinkAndTheMarkerPulsesUntilReset()
    {
        var button = Make("Button");
        button.AddComponent<RectTransform>();
        var grow = Add<ExpandingOnMouseOver>(button, ("expandingRate", 1.5f), ("expandingTime", 0.3f));
        var marker = Make("Marker");
        var mark = marker.AddComponent<RectTransform>();
        mark.localPosition = new Vector3(10, 5, 0);
        var moving = Add<MarkerMoving>(Make("MarkerOwner"), ("markObjTrans", mark), ("moveX", 80f), ("markTime", 1f), ("maxMarkScale", 3f));
        var ui = new GameObject("UI");
        var animated = Make("Animated");
        Add<TestUIAni>(animated, ("ui", ui));
        Activate(button, marker, moving.gameObject, animated);
        Host.Step();

        // Expanding (rate 1.5 over 0.3 s, 18 frames) scales the button to 1.5 within 20 frames;
        // Shrinking brings it back to 1.
        grow.Expanding();
        Host.Step(20);
        Near(new Vector3(1.5f, 1.5f, 1.5f), button.transform.localScale);
        grow.Shrinking();
        Host.Step(20);
        Near(Vector3.one, button.transform.localScale);

        // The marker reaches maxMarkScale 3 within 30 frames and moveX 80 within 60. At 144 and
        // 276 frames it reads x 21.2 and 68.8, with scale 2.28 both times.
        moving.DoMarking(true);
        Host.Step(30);
        Assert.InRange(mark.localScale.x, 2.9f, 3f);
        Host.Step(30);
        Near(80f, mark.localPosition.x);
        Host.Step(84);
        Near(21.2f, mark.localPosition.x);
        Near(2.28f, mark.localScale.x);
        Host.Step(132);
        Near(68.8f, mark.localPosition.x);
        Near(2.28f, mark.localScale.x);
        // DoMarking(false) returns the marker to (10, 5, 0) and scale 1 within 10 frames.
        moving.DoMarking(false);
        Host.Step(10);
        Near(new Vector3(10, 5, 0), mark.localPosition);
        Near(1f, mark.localScale.x);
        // By frame 627 in all, TestUIAni is expected to have moved ui to (100, 0, 0).
        Host.Step(300);
        Near(new Vector3(100, 0, 0), ui.transform.position);
    }
}
