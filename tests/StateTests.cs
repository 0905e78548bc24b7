/*
 * Checks how stage objects react to the shared switch tables in SwitchRecorder and to the save
 * state in SaveChecker. One test sets switches before activation and expects each switching
 * component to choose its objects on the first frame. SwitchDeBugger then overwrites the table and
 * a debug button writes a switch into the recorded table. The other tests drive a save point by
 * touch and key press, and a yes/no save prompt that freezes and releases the player. They also
 * cover a set of pieces that dissolve, vanish, destroy themselves or change material over stepped
 * frames.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StateTests : GameTest
{
    /// <summary>
    /// Creates a plain named object with a chosen active flag; the starting state lets the asserts
    /// tell which objects a component changed.
    /// </summary>
    static GameObject Piece(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    [Fact]
    public void ObjectsFollowTheSwitchesOnLoadAndTheDebuggersOverwriteThem()
    {
        // Switches are written before Activate so that each component sees them on its first
        // frame.
        var now = SwitchRecorder.switchDictNow;
        now[SwitchEnum.Ladder] = true;
        now[SwitchEnum.Fire] = true;
        now[SwitchEnum.LadderChange] = true;
        var stage = Make("Stage");
        GameObject whenTrue = Piece("WhenTrue", false), whenFalse = Piece("WhenFalse", false);
        Add<ObjectSwitching>(stage, ("switchEnum", SwitchEnum.Fire), ("whenTrue", whenTrue), ("whenFalse", whenFalse));
        GameObject ladderBefore = Piece("LadderBefore"), ladderAfter = Piece("LadderAfter");
        Add<LadderSwitching>(stage, ("LadderBefore", ladderBefore), ("LadderAfter", ladderAfter));
        GameObject first = Piece("First"), second = Piece("Second");
        Add<Map3Manager>(stage, ("firstGameObjects", new[] { first }), ("secondGameObjects", new[] { second }));
        GameObject unlit = Piece("Unlit", false), lit = Piece("Lit", false);
        Add<Map6Setting>(stage, ("firstGameObjects", new[] { unlit }), ("secondGameObjects", new[] { lit }));
        var light = Make("Light");
        light.AddComponent<Map4LIght>();
        GameObject pit = Make("PitLadder"), plain = Make("Ladder");
        Add<Map5Laddar>(pit, ("isPit", true));
        plain.AddComponent<Map5Laddar>();
        GameObject toMap1 = Make("ToMap1"), toMap2 = Make("ToMap2");
        Add<Map6LadderChanger>(toMap1, ("isToMap1", true));
        toMap2.AddComponent<Map6LadderChanger>();
        // Everything is activated together and a single frame is stepped, so the asserts below see
        // only the start-up choice made from the switch values.
        Activate(stage, light, pit, plain, toMap1, toMap2);
        Host.Step();
        // Fire is on, so ObjectSwitching is expected to show whenTrue and keep whenFalse hidden;
        // Ladder on swaps LadderBefore for LadderAfter.
        Assert.True(whenTrue.activeSelf && !whenFalse.activeSelf);
        Assert.True(!ladderBefore.activeSelf && ladderAfter.activeSelf);
        // With these switches Map3Manager shows its second set while Map6Setting keeps its first,
        // the Map4LIght object hides itself, only the Map5Laddar without isPit stays, and only the
        // Map6LadderChanger without isToMap1 stays.
        Assert.True(!first.activeSelf && second.activeSelf);
        Assert.True(unlit.activeSelf && !lit.activeSelf);
        Assert.False(light.activeSelf);
        Assert.True(!pit.activeSelf && plain.activeSelf);
        Assert.True(!toMap1.activeSelf && toMap2.activeSelf);

        var debuggerObj = Make("SwitchDeBugger");
        Add<SwitchDeBugger>(debuggerObj, ("isLightTrue", true), ("isJumpTrue", true));
        var label = new GameObject("Label").AddComponent<TextMeshProUGUI>();
        var button = Make("DebugButton");
        Add<SwitchDebugButton>(button, ("tmPro", label)).switchEnum = SwitchEnum.Ladder;
        Activate(debuggerObj, button);
        Host.Step();
        // After SwitchDeBugger starts, the live table, read in its own order, must hold exactly
        // these five flags, replacing the values set at the top of the test.
        Assert.Equal(new[] { true, false, false, true, false }, now.Values);
        // The click for Ladder is expected to set Ladder in both the recorded and the live table
        // and to write the bool's string form into the label.
        button.GetComponent<SwitchDebugButton>().OnClicked();
        Assert.True(SwitchRecorder.switchDictRecorded[SwitchEnum.Ladder] && SwitchRecorder.switchDictNow[SwitchEnum.Ladder]);
        Assert.Equal("True", label.text);
    }

    [Fact]
    public void ASavePointRecordsTheSwitchesItsPlaceAndTheScene()
    {
        // The scene is loaded first so the saved scene name can be compared with map2.
        Load("map2");
        var player = Player();
        var block = new GameObject("Block").AddComponent<MeshRenderer>();
        var save = Make("SavePoint");
        save.transform.position = new Vector3(7, 2, 0);
        var audio = save.AddComponent<AudioSource>();
        var animator = save.AddComponent<Animator>();
        var checker = Add<SaveChecker>(save, ("saveblock", block));
        save.AddComponent<SavePointAnimation>();
        Activate(player, save);
        Host.Step();
        // Fire is set after the start-up frame, so the recorded table can only gain it through a
        // save.
        SwitchRecorder.switchDictNow[SwitchEnum.Fire] = true;

        // A stay without the key saves nothing. After Host.Press(KeyCode.Space) the same stay
        // copies the live switches to the recorded table and stores the save point's position and
        // the scene name.
        Touch(save, player, "OnTriggerStay");
        Assert.False(SwitchRecorder.switchDictRecorded[SwitchEnum.Fire]);
        Host.Press(KeyCode.Space);
        Touch(save, player, "OnTriggerStay");
        Assert.True(SwitchRecorder.switchDictRecorded[SwitchEnum.Fire]);
        Assert.Equal((new Vector3(7, 2, 0), "map2"), (SaveChecker.savePosition, SaveChecker.saveScene));
        // The save also sets the animator's IsSave bool; SaveSE and ChangeColor are then called
        // directly to check the sound and the block material.
        Assert.True(animator.GetBool("IsSave"));
        checker.SaveSE(Clip());
        Assert.True(audio.isPlaying);
        checker.ChangeColor(new Material { color = new Color(0, 1, 0) });
        Assert.Equal(new Color(0, 1, 0), block.material.color);
        // After 30 more frames SavePointAnimation is expected to have turned the point so its y
        // Euler angle reads between 300 and 359.
        Host.Step(30);
        Assert.InRange(save.transform.eulerAngles.y, 300f, 359f);
    }

    [Fact]
    public void TheSavePromptFreezesThePlayerAndGivesControlBack()
    {
        Load("map4");
        var player = Player();
        var yesPrompt = Make("YesPrompt");
        yesPrompt.AddComponent<StopMovement>();
        var yes = Add<Button>(yesPrompt, ("loadCanvas", yesPrompt));
        Activate(player, yesPrompt);
        // On the prompt's first frame StopMovement makes the player's Rigidbody kinematic and
        // disables PlayerMoveNew.
        Host.Step();
        var body = player.GetComponent<Rigidbody>();
        var move = player.GetComponent<PlayerMoveNew>();
        Assert.True(body.isKinematic && !move.enabled);
        // The player is moved while frozen; this is the place SaveYes is expected to store.
        player.transform.position = new Vector3(3, 1, 0);
        Host.Step();
        // SaveYes stores the current position and scene, hides the object given as loadCanvas and
        // gives movement back.
        yes.SaveYes();
        Assert.Equal((new Vector3(3, 1, 0), "map4"), (SaveChecker.savePosition, SaveChecker.saveScene));
        Assert.True(!yesPrompt.activeSelf && !body.isKinematic && move.enabled);

        var noPrompt = Make("NoPrompt");
        noPrompt.AddComponent<StopMovement>();
        var no = Add<Button>(noPrompt, ("loadCanvas", noPrompt));
        // The player moves to (9, 1, 0), but SaveNo must keep the earlier save at (3, 1, 0) while
        // still unfreezing the player.
        player.transform.position = new Vector3(9, 1, 0);
        Activate(noPrompt);
        Host.Step();
        Assert.True(body.isKinematic && !move.enabled);
        no.SaveNo();
        Assert.Equal(new Vector3(3, 1, 0), SaveChecker.savePosition);
        Assert.True(!noPrompt.activeSelf && !body.isKinematic && move.enabled);
    }

    [Fact]
    public void PiecesDissolveDisappearDestroyAndRecolour()
    {
        var player = Player();
        // Local helper that makes an object with a MeshRenderer and adds each listed component
        // type by reflection, because AddComponent<T> needs its type at compile time.
        GameObject Solid(string name, params System.Type[] parts)
        {
            var go = Make(name);
            go.AddComponent<MeshRenderer>();
            foreach (var t in parts) typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
            return go;
        }
        var capsule = Solid("Capsule", typeof(CapsuleCollider));
        var capsuleDust = new GameObject("Dust").AddComponent<ParticleSystem>();
        var dissolve = Add<DissolvingCapsule>(capsule, ("particle", capsuleDust));
        var rock = Solid("Rock", typeof(SphereCollider));
        var pieces = Enumerable.Range(0, 3).Select(i => new GameObject("Piece" + i)).ToArray();
        var burst = new GameObject("Burst").AddComponent<ParticleSystem>();
        var crumble = Add<Map1Dissolving>(Make("Crumble"), ("particle", burst), ("rock", rock), ("gameObjects", pieces), ("time", 0.5f));
        var vanishing = Make("Vanishing");
        vanishing.AddComponent<DisapperBlock>();
        var selfDestroying = Make("SelfDestroying");
        var destroyer = selfDestroying.AddComponent<DestroyingSelf>();
        var timed = Make("Timed");
        Add<Suiside>(timed, ("time", 1f));
        var floors = new[] { Solid("Floor1", typeof(BoxCollider)), Solid("Floor2", typeof(BoxCollider)) };
        var pitTrigger = Make("Pit");
        Add<PitTrigger>(pitTrigger, ("gameObjects", floors));
        var rockAnimator = new GameObject("RockAnim").AddComponent<Animator>();
        rockAnimator.enabled = false;
        var rockTrigger = Make("RockTrigger");
        Add<Map9RockAnime>(rockTrigger, ("animator", rockAnimator));
        var painted = Solid("Painted");
        Add<ChangeMaterial>(painted, ("material", new Material { color = new Color(0, 0, 1) }));
        Activate(player, capsule, rock, crumble.gameObject, vanishing, selfDestroying, timed, pitTrigger, rockTrigger, painted);
        Activate(floors);
        Host.Step();
        // Right after start nothing plays yet, and ChangeMaterial has already applied the blue
        // material.
        Assert.False(capsuleDust.isPlaying || burst.isPlaying);
        Assert.Equal(new Color(0, 0, 1), painted.GetComponent<Renderer>().material.color);

        // All of these actions happen within one frame, before any stepping, so the asserts below
        // see their immediate effects.
        dissolve.PlayDissolveParticle();
        crumble.PlayDissolveParticle();
        foreach (var trigger in new[] { vanishing, pitTrigger, rockTrigger }) Touch(trigger, player);
        destroyer.DestroySelf();
        Assert.False(capsule.GetComponent<MeshRenderer>().enabled || capsule.GetComponent<CapsuleCollider>().enabled);
        Assert.False(rock.GetComponent<MeshRenderer>().enabled || rock.GetComponent<SphereCollider>().enabled);
        Assert.True(capsuleDust.isPlaying && burst.isPlaying);
        Assert.False(vanishing.activeSelf);
        Assert.All(floors, f => Assert.False(f.GetComponent<BoxCollider>().enabled));
        Assert.True(rockAnimator.enabled);
        // Frame 41 in all: the self-destroyed object is gone and each crumble piece sits 30 units
        // from the origin. The Suiside object (time 1) survives until 20 frames later.
        Host.Step(40);
        Assert.True(selfDestroying == null);
        Assert.All(pieces, p => Assert.Equal(30f, p.transform.position.magnitude, 2));
        Assert.False(timed == null);
        Host.Step(20);
        Assert.True(timed == null);
    }
}
