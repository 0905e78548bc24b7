/*
 * One scene test walks the key configuration flow. KeySetter and ChangeKeyButton capture the next
 * pressed key into the pending RegisterKeyDict.tmpKeyDict and into their label.
 * RegisterKeyDict.ChangeKeyDict copies that into the live KeyManager.keyDict only when no two
 * commands share a key, and RevartDefaltKeyDict restores the defaults. ShowingText adds each
 * outcome message as a new child of the messages object, which Said reads back. The player's mover
 * reads the live dictionary, so the test proves an applied binding by moving the player.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class KeyConfigTests : GameTest
{
    [Fact]
    public void KeysAreTakenAppliedOnlyWithoutClashesAndReverted()
    {
        var seObj = Make("MenuSE");
        var seAudio = seObj.AddComponent<AudioSource>();
        var se = Add<MenuSEManager>(seObj, ("audioSource", seAudio), ("clickSound", Clip(0.1f)),
            ("clickSound2", Clip(0.1f)), ("ngSound", Clip(3f)));
        KeySetter Setter(Command command, TextMeshProUGUI label)
        {
            var go = Make("Key" + command);
            go.AddComponent<UnityEngine.UI.Image>();
            go.AddComponent<UnityEngine.UI.Button>();
            var setter = Add<KeySetter>(go, ("textMesh", label), ("menuSeMane", se));
            setter.command = command;
            return setter;
        }
        var leftLabel = Text();
        var left = Setter(Command.Left, leftLabel);
        var right = Setter(Command.Right, Text());
        var down = Make("KeyDown");
        var downLabel = Text();
        Add<ChangeKeyButton>(down, ("textMesh", downLabel)).command = Command.Down;
        var panel = Make("KeyConfig");
        var messages = new GameObject("Messages");
        Add<ShowingText>(panel, ("parent", messages.transform), ("textMeshPro", Text()));
        var labels = Enumerable.Range(0, 5).Select(i => Text()).ToArray();
        var register = Add<RegisterKeyDict>(panel, ("texts", labels), ("menuSeMane", se));
        var logs = new List<string>();
        // Every log message is captured so the test can check what the KOKOAPANTEST component
        // writes.
        Application.logMessageReceived += (text, stack, type) => logs.Add(text);
        var logger = Make("Logger");
        logger.AddComponent<KOKOAPANTEST>();
        Activate(seObj, left.gameObject, right.gameObject, down, panel, logger, Player());
        Host.Step();
        string Said() => messages.transform.Cast<Transform>().Last().GetComponent<TextMeshProUGUI>().text;

        // Enabling a setter is what starts capture, and its button turns non-interactable while it
        // waits for a key.
        left.enabled = true;
        Host.Step();
        Assert.False(left.GetComponent<UnityEngine.UI.Button>().interactable);
        PressFrame(KeyCode.J);
        Assert.Equal(KeyCode.J, RegisterKeyDict.tmpKeyDict[Command.Left]);
        Assert.Equal("J", leftLabel.text);
        Assert.True(left.GetComponent<UnityEngine.UI.Button>().interactable && !left.enabled);
        // Capture writes only the pending dictionary; the live binding for Left stays A until it
        // is applied.
        Assert.Equal(KeyCode.A, KeyManager.keyDict[Command.Left]);
        down.GetComponent<ChangeKeyButton>().enabled = true;
        PressFrame(KeyCode.K);
        Assert.Equal(("K", KeyCode.K), (downLabel.text, RegisterKeyDict.tmpKeyDict[Command.Down]));

        register.ChangeKeyDict();
        Assert.Equal("Changed!", Said());
        Assert.Equal(KeyCode.J, KeyManager.keyDict[Command.Left]);
        PressFrame(KeyCode.J);
        // After the J press the log holds RRRRR, and a held J then runs the player left at -5, so
        // Left is now bound to J.
        Assert.Contains("RRRRR", logs);
        Host.Press(KeyCode.J);
        Host.Step();
        Host.Release(KeyCode.J);
        Assert.Equal(-5f, GameObject.Find("Playerver4").GetComponent<Rigidbody>().velocity.x);

        right.enabled = true;
        Host.Step(20);
        // Right now also takes J, which Left already holds, so applying fails with Can't Change
        // and Right keeps D.
        PressFrame(KeyCode.J);
        register.ChangeKeyDict();
        Assert.Equal("Can't Change", Said());
        Assert.Equal(KeyCode.D, KeyManager.keyDict[Command.Right]);
        Host.Step(60);
        // The NG clip lasts 3 s, so 60 frames later it is expected to still be playing.
        Assert.True(seAudio.isPlaying, "the NG sound plays");

        register.RevartDefaltKeyDict();
        // Reverting resets the live bindings in Left, Right, Jump, Down, Action order and sets the
        // five labels to match.
        Assert.Equal(new[] { KeyCode.A, KeyCode.D, KeyCode.W, KeyCode.S, KeyCode.Space }, KeyManager.keyDict.Values);
        Assert.Equal(new[] { "A", "D", "W", "S", "Space" }, labels.Select(l => l.text));
        Assert.Equal("Revarted!", Said());
    }
}
