/*
 * Three scene tests drive gameplay gadgets frame by frame through Host and the GameTest builders:
 * the game timer, moving blocks and their triggers, a chaser, a bullet spawner, the anchor zone,
 * and the text reveal components. Each test builds its objects inactive and sets fields by name
 * with Add. It then activates them together so their start-up runs in one frame, steps the host,
 * and asserts on positions, enabled flags and text. TimeCount keeps its state in statics, which
 * the GameTest constructor resets before each test.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class GadgetTests : GameTest
{
    [Fact]
    public void TheTimerCountsGameTimeAndCarriesMinutes()
    {
        var text = new GameObject("TimeText").AddComponent<TextMeshProUGUI>();
        var counter = Make("TimeCounter");
        Add<TimeCount>(counter, ("text", text));
        Activate(counter);
        // The counter only advances while the static isRunning flag is set, so the test raises it
        // by hand.
        TimeCount.isRunning = true;
        Host.Step(3, 30f);
        Host.Step(1, 5.5f);
        // The frames add up to 3 × 30 s + 5.5 s = 95.5 s, shown as one minute and 35.50 seconds,
        // so seconds past 60 carry into the minute field.
        Assert.Equal("01:35.50", text.text);
        Assert.Equal((1, 35.5f), (TimeCount.displayedMin, TimeCount.currentSec));
        TimeCount.isRunning = false;
        // With isRunning cleared, ten more one-second frames leave the static timeText unchanged.
        Host.Step(10, 1f);
        Assert.Equal("01:35.50", TimeCount.timeText);
    }

    [Fact]
    public void BlocksMoveChasersFollowBulletsFlyAndTheAnchorShows()
    {
        var player = Player();
        player.GetComponent<Rigidbody>().isKinematic = true;
        player.transform.position = new Vector3(0, 5, 0);
        GameObject Block(string name)
        {
            var block = Make(name);
            var mover = block.AddComponent<MovingBlock>();
            mover.speed = 2;
            // Each block heads for (4, 0, 0) at speed 2 and starts disabled, so only a trigger can
            // start it.
            mover.mokutekiti = new Vector3(4, 0, 0);
            mover.enabled = false;
            return block;
        }
        var block1 = Block("Block1");
        var block2 = Block("Block2");
        var trigger1 = Make("Trigger1");
        // MovingBlockTrigger is handed block1 itself, while MovigBlockTrigger gets only the string
        // Block2, so that block's name must match it exactly.
        Add<MovingBlockTrigger>(trigger1, ("moveBlock", block1));
        var trigger2 = Make("Trigger2");
        trigger2.AddComponent<MovigBlockTrigger>().movingBlock = "Block2";
        var chaser = Make("Chaser");
        chaser.AddComponent<PlayerChace>().speed = 0.1f;
        var gun = new GameObject("Gun");
        gun.transform.position = new Vector3(2, 1, 0);
        var bullet = new GameObject("Bullet");
        bullet.SetActive(false);
        Add<BulletAnime>(bullet, ("movePosX", 5f), ("moveTime", 0.5f));
        var shooter = Make("Shooter");
        Add<BulletInstantiater>(shooter, ("parent", gun.transform), ("bullet", bullet));
        var anchor = new GameObject("Ikari");
        anchor.SetActive(false);
        var anchorZone = Make("AnchorZone");
        Add<Map6Gimmick>(anchorZone, ("ikari", anchor));
        Activate(player, block1, block2, trigger1, trigger2, chaser, shooter, anchorZone);
        Host.Step();

        Touch(trigger1, player);
        Touch(trigger2, player);
        Host.Step(10);
        Assert.Equal(new Vector3(0, 1.1f, 0), chaser.transform.position);
        Host.Step(140);
        foreach (var block in new[] { block1, block2 })
        {
            // After 150 frames both blocks sit at x = 4 to one decimal place and have disabled
            // their own MovingBlock, so arriving stops them.
            Assert.Equal(4f, block.transform.position.x, 1);
            Assert.False(block.GetComponent<MovingBlock>().enabled);
        }

        // Each touch spawns one bullet as a child of the gun's transform, so two touches give two
        // children.
        Touch(shooter, player);
        Touch(shooter, player);
        Host.Step(15);
        var bullets = gun.transform.Cast<Transform>().ToList();
        Assert.Equal(2, bullets.Count);
        // The gun is at x = 2 and each bullet moves 5 along x over 0.5 s, so mid-flight both lie
        // between 3 and 7.
        Assert.All(bullets, b => Assert.InRange(b.position.x, 3f, 7f));
        Host.Step(20);
        // Twenty frames later both bullets are expected to be gone from under the gun.
        Assert.Empty(gun.transform.Cast<Transform>());

        PressFrame(KeyCode.W);
        // W (the Jump key) pressed outside the zone leaves the anchor hidden; only after the
        // player has entered the zone does the same key show it.
        Assert.False(anchor.activeSelf);
        Touch(anchorZone, player);
        PressFrame(KeyCode.W);
        Assert.True(anchor.activeSelf);
    }

    [Fact]
    public void TextAppearsLetterByLetterAndPieceByPieceFasterOnAKey()
    {
        var sentence = new GameObject("Sentence").AddComponent<TextMeshProUGUI>();
        sentence.text = "Hello";
        var typer = Make("Typer");
        // Mojiokuri reveals Sentence through its maxVisibleCharacters with a feedTime of 0.5, and
        // TextAppearManager activates the UI pieces in turn with one flowTime entry per piece.
        Add<Mojiokuri>(typer, ("Sentence", sentence), ("feedTime", 0.5f));
        var pieces = Enumerable.Range(0, 3).Select(i => new GameObject("UI" + i)).ToArray();
        foreach (var p in pieces) p.SetActive(false);
        var flow = Make("Flow");
        var appear = Add<TextAppearManager>(flow, ("UI", pieces), ("flowTime", new[] { 1f, 1f, 1f }));
        var parent = new GameObject("KeyConfigPanel");
        var config = Make("KeyConfigText");
        var text = Add<KeyConfigText>(config, ("parent", parent.transform), ("textMeshPro", new GameObject("Prefab").AddComponent<TextMeshProUGUI>()), ("posx", 3f), ("posy", 4f));
        Activate(typer, flow, config);
        Host.Step();
        Assert.Equal(0, sentence.maxVisibleCharacters);
        Host.Step(60);
        // After 61 frames two of the five letters show and only the first piece is active.
        Assert.Equal(2, sentence.maxVisibleCharacters);
        Assert.Equal(new[] { true, false, false }, pieces.Select(p => p.activeSelf));

        // Holding Space (the Action key) speeds both reveals: four frames later all five letters
        // and all three pieces show, and TextAppearManager has disabled itself.
        Host.Press(KeyCode.Space);
        Host.Step(4);
        Assert.Equal(5, sentence.maxVisibleCharacters);
        Assert.True(pieces.All(p => p.activeSelf));
        Assert.False(appear.enabled);

        // AppearKeyConfigText adds one copy of the prefab text under parent with the given
        // message, placed at (posx, posy, 0).
        text.AppearKeyConfigText("Changed!");
        var shown = parent.transform.Cast<Transform>().Single();
        Assert.Equal("Changed!", shown.GetComponent<TextMeshProUGUI>().text);
        Assert.Equal(new Vector3(3, 4, 0), shown.localPosition);
    }
}
