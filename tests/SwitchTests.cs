/*
 * Checks switch objects built on SwitchFrag, each owning an AudioSource and a clip. The player is
 * touched into a switch's trigger and Space is held for a frame. The test then reads the switch
 * tables, the objects each switch drives, and tweens stepped over frames. The first test covers
 * one press of six kinds of switch and shows that a press after leaving changes nothing. The
 * second covers the LadderChange toggle and the clearing of Light. The third covers two lever
 * switches whose lamps and lever angle follow LadderChange.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SwitchTests : GameTest
{
    /// <summary>
    /// Makes a SwitchFrag object that owns an AudioSource. If a source from another object is
    /// passed in, the new object still gets its own, so GetComponent&lt;AudioSource&gt;() on it
    /// works either way.
    /// </summary>
    internal static SwitchFrag Switch(string name, AudioSource audio = null)
    {
        var go = Make(name);
        audio = audio ?? go.AddComponent<AudioSource>();
        if (audio.gameObject != go) go.AddComponent<AudioSource>();
        return Add<SwitchFrag>(go, ("clip", Clip()));
    }

    /// <summary>
    /// Touches each switch with the player first, then holds Space for one frame, so every given
    /// switch sees the same press.
    /// </summary>
    static void Press(GameObject player, params SwitchFrag[] switches)
    {
        foreach (var s in switches) Touch(s.gameObject, player);
        PressFrame(KeyCode.Space);
    }

    /// <summary>
    /// A material told apart only by its red channel, for colour asserts.
    /// </summary>
    static Material Paint(float r) => new Material { color = new Color(r, 0, 0) };

    [Fact]
    public void ActionInsideASwitchPressesIt()
    {
        var player = Player();
        var door = new GameObject("Door");
        door.SetActive(false);
        var area = Switch("LadderSwitch");
        Add<AreaSwitch>(area.gameObject, ("switchEnum", SwitchEnum.Ladder), ("switchFrag", area));
        Add<SwitchSetActive>(area.gameObject, ("switchFrag", area), ("setActiveObject", door));
        var liftSwitch = Switch("LiftSwitch");
        var lift = new GameObject("Lift").AddComponent<MoveY>();
        lift.enabled = false;
        Add<SwitchA>(liftSwitch.gameObject, ("moveYs", new[] { lift }), ("switchFrag", liftSwitch));
        var button = Switch("Button");
        var buttonLook = new GameObject("ButtonLook").AddComponent<MeshRenderer>();
        var pressed = Paint(0.5f);
        Add<SwitchAnim>(button.gameObject, ("buttonTrigger", button.gameObject), ("time", 0.2f), ("buttonRenderer", buttonLook), ("material", pressed));
        var lightSwitch = Switch("LightSwitch");
        var shown = new GameObject("Shown");
        shown.SetActive(false);
        var hidden = new GameObject("Hidden");
        Add<Map3Switch>(lightSwitch.gameObject, ("setActiveObjects", new[] { shown }), ("frag", lightSwitch), ("notSetActiveObject", new[] { hidden }));
        var rockSwitch = Switch("RockSwitch");
        var rock = Make("Rock");
        rock.AddComponent<MeshRenderer>();
        rock.AddComponent<SphereCollider>();
        var dust = new GameObject("Dust").AddComponent<ParticleSystem>();
        Add<map9Switch>(rockSwitch.gameObject, ("switchFrag", rockSwitch), ("rock", Add<Dissolving>(rock, ("particle", dust))));
        var blockSwitch = Switch("BlockSwitch");
        var block = new GameObject("Block");
        Add<Map1Switch1>(blockSwitch.gameObject, ("switchFrag", blockSwitch), ("block", block), ("moveTime", 0.5f), ("moveZpos", 3f));
        var all = new[] { area, liftSwitch, button, lightSwitch, rockSwitch, blockSwitch };
        Activate(all.Select(s => s.gameObject).Append(player).Append(rock).ToArray());
        Host.Step();

        // A press before any touch must change nothing, so the effects below come only from the
        // player being inside a switch.
        PressFrame(KeyCode.Space);
        Assert.False(SwitchRecorder.switchDictNow[SwitchEnum.Ladder] || door.activeSelf || lift.enabled || shown.activeSelf);
        // One press reaches all six switches: each plays its clip, Ladder is set and the door
        // shown, the lift enabled, Light set with shown and hidden swapped, the rock dissolved and
        // the button recoloured.
        Press(player, all);
        Assert.True(all.All(s => s.GetComponent<AudioSource>().isPlaying));
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.Ladder] && door.activeSelf && lift.enabled);
        Assert.True(shown.activeSelf && !hidden.activeSelf && SwitchRecorder.switchDictNow[SwitchEnum.Light]);
        Assert.False(rock.GetComponent<MeshRenderer>().enabled || rock.GetComponent<SphereCollider>().enabled);
        Assert.True(dust.isPlaying);
        Assert.Equal(pressed.color, buttonLook.material.color);
        // At 16 frames after the press, SwitchAnim (time 0.2, 12 frames) has the button down at y
        // -0.2. Map1Switch1's block, heading to z 3 over 0.5 s (30 frames), is part way.
        Host.Step(15);
        Assert.Equal(-0.2f, button.transform.position.y, 3);
        Assert.InRange(block.transform.position.z, 1f, 2.9f);
        // Twenty more frames take the block past its 0.5 s move, after which it is expected to be
        // destroyed.
        Host.Step(20);
        Assert.True(block == null);

        // After every switch sees the player leave, another press must undo nothing: the lift
        // stays enabled and the button stays down.
        foreach (var s in all) Touch(s.gameObject, player, "OnTriggerExit");
        PressFrame(KeyCode.Space);
        Assert.True(lift.enabled);
        Assert.Equal(-0.2f, button.transform.position.y, 3);
    }

    [Fact]
    public void LadderChangeTogglesOtherSwitchesOnlySetAndFireClearsLight()
    {
        var player = Player();
        var frag = Switch("Switch");
        // Three AreaSwitch components share one SwitchFrag, so a single press drives all three
        // switch values.
        foreach (var e in new[] { SwitchEnum.LadderChange, SwitchEnum.Fire, SwitchEnum.Jump })
            Add<AreaSwitch>(frag.gameObject, ("switchEnum", e), ("switchFrag", frag));
        Activate(player, frag.gameObject);
        // Light is set beforehand to show that the press clears it.
        SwitchRecorder.switchDictNow[SwitchEnum.Light] = true;
        Host.Step();
        Press(player, frag);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.LadderChange]);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.Fire] && SwitchRecorder.switchDictNow[SwitchEnum.Jump]);
        Assert.False(SwitchRecorder.switchDictNow[SwitchEnum.Light]);
        // The player is still inside, so a second press turns LadderChange off again while Fire
        // and Jump stay set.
        PressFrame(KeyCode.Space);
        Assert.False(SwitchRecorder.switchDictNow[SwitchEnum.LadderChange]);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.Fire] && SwitchRecorder.switchDictNow[SwitchEnum.Jump]);
    }

    [Fact]
    public void LeversFlipLadderChangeSwingAndLightTheLamps()
    {
        var player = Player();
        Material green = Paint(0.2f), red = Paint(0.8f), black = Paint(0);
        // Maps each ColorLight to its two lamp renderers, green first, so Lit reads a lamp colour
        // straight from the renderer.
        var lampsOf = new System.Collections.Generic.Dictionary<ColorLight, Renderer[]>();
        ColorLight Lamps()
        {
            var pair = new Renderer[] { new GameObject("G").AddComponent<MeshRenderer>(), new GameObject("R").AddComponent<MeshRenderer>() };
            var light = Add<ColorLight>(Make("Lamps"), ("green", green), ("red", red), ("black", black), ("greenLamp", pair[0]), ("redLamp", pair[1]));
            lampsOf[light] = pair;
            return light;
        }
        // Lit picks index 0 for greenLamp and index 1 for any other name.
        Color Lit(ColorLight l, string lamp) => lampsOf[l][lamp == "greenLamp" ? 0 : 1].material.color;
        // The lever component gets time 0.2 and moveAngle 45. The asserts expect the lever's z
        // angle at 45 after a press that sets LadderChange and at 0 after one that clears it.
        LeverAnimation Lever(GameObject lever) { var a = Add<LeverAnimation>(Make("LeverAnim"), ("lever", lever), ("time", 0.2f)); a.moveAngle = 45; return a; }

        var frag = Switch("Lever");
        var lever = new GameObject("Handle");
        var lamps = Lamps();
        var fire1 = new GameObject("Fire1");
        var dissolves = new System.Collections.Generic.List<ParticleSystem>();
        // Two boxes under fire1, each with its own burning particle system and a separate dissolve
        // system stored in dissolves at index i, so both kinds can be checked after the press.
        var boxes = Enumerable.Range(0, 2).Select(i =>
        {
            var box = new GameObject("Fire") { };
            box.transform.SetParent(fire1.transform, false);
            box.AddComponent<MeshRenderer>();
            dissolves.Add(new GameObject("P").AddComponent<ParticleSystem>());
            return Add<DissolvingBox>(box, ("particleNow", box.AddComponent<ParticleSystem>()), ("particle", dissolves[i]), ("box", box.AddComponent<BoxCollider>()));
        }).ToList();
        var fire2 = new GameObject("Fire2");
        fire2.SetActive(false);
        var animation = Lever(lever);
        Add<Map4Switch>(frag.gameObject, ("switchFrag", frag), ("fire1", fire1), ("fire2", fire2), ("leverAnimation", animation), ("lever", lever), ("colorLight", lamps));
        Activate(player, frag.gameObject, lamps.gameObject, animation.gameObject);
        Host.Step();
        // Before any press LadderChange is off, so the red lamp shows red and the green lamp
        // black.
        Assert.Equal(red.color, Lit(lamps, "redLamp"));
        Assert.Equal(black.color, Lit(lamps, "greenLamp"));

        Press(player, frag);
        // Twenty frames give the 0.2 s (12-frame) lever turn time to finish.
        Host.Step(20);
        Assert.True(SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] && fire2.activeSelf);
        Assert.All(boxes, b => Assert.False(b.GetComponent<MeshRenderer>().enabled || b.GetComponent<BoxCollider>().enabled || b.GetComponent<ParticleSystem>().isPlaying));
        Assert.All(dissolves, p => Assert.True(p.isPlaying, "each box plays its dissolve particles"));
        Assert.Equal(45f, lever.transform.eulerAngles.z, 2);
        Assert.Equal(green.color, Lit(lamps, "greenLamp"));
        PressFrame(KeyCode.Space);
        Host.Step(20);
        Assert.False(SwitchRecorder.switchDictNow[SwitchEnum.LadderChange]);
        Assert.Equal(0f, lever.transform.eulerAngles.z, 2);
        Assert.Equal(red.color, Lit(lamps, "redLamp"));

        // LadderChange is set before the second lever starts, so Map4Switch2 and Map6Lamp show the
        // on state at once: lever at 45 and green lamps.
        SwitchRecorder.switchDictNow[SwitchEnum.LadderChange] = true;
        var frag2 = Switch("Lever2");
        var lever2 = new GameObject("Handle2");
        var lamps2 = Lamps();
        var lamps3 = Lamps();
        var before = new GameObject("Before");
        var after = new GameObject("After");
        after.SetActive(false);
        var animation2 = Lever(lever2);
        Add<Map4Switch2>(frag2.gameObject, ("gameObjects1", new[] { before }), ("gameObjects2", new[] { after }), ("frag", frag2), ("leverAnimation", animation2), ("lever", lever2), ("colorLight", lamps2));
        Add<Map6Lamp>(lamps3.gameObject, ("colorLight", lamps3));
        Activate(frag2.gameObject, lamps2.gameObject, lamps3.gameObject, animation2.gameObject);
        Host.Step();
        Assert.Equal(45f, lever2.transform.eulerAngles.z, 2);
        Assert.Equal(green.color, Lit(lamps2, "greenLamp"));
        Assert.Equal(green.color, Lit(lamps3, "greenLamp"));
        // The player leaves the first lever so the next press reaches only the second. That press
        // clears LadderChange and swaps before for after.
        Touch(frag.gameObject, player, "OnTriggerExit");
        Press(player, frag2);
        Host.Step(20);
        Assert.True(!before.activeSelf && after.activeSelf && !SwitchRecorder.switchDictNow[SwitchEnum.LadderChange]);
        Assert.Equal(0f, lever2.transform.eulerAngles.z, 2);
        Assert.Equal(red.color, Lit(lamps2, "redLamp"));
    }
}
