/*
 * Four tests drive the player's movers with held keys and hand-sent trigger and collision
 * messages. PlayerMoveNew reads its keys from KeyManager.keyDict (A, D, W, S, Space here) and sets
 * Rigidbody velocity, and ladder climbing moves the transform inside the OnTriggerStay handler.
 * The older PlayerMove limits jumps with a count that a floor collision resets. DebugMode toggles
 * a free-flight state that turns off normal movement, gravity and traps. Touch sends
 * OnTriggerEnter, Stay or Exit with the other object's collider, so ground and ladder contact
 * happen without physics.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    static GameObject Tagged(string name, string tag)
    {
        // Unlike Make, this object stays active and gets a BoxCollider, because Touch passes its
        // Collider to the player.
        var go = new GameObject(name) { tag = tag };
        go.AddComponent<BoxCollider>();
        return go;
    }

    [Fact]
    public void KeysRunJumpAndClimbWithFootsteps()
    {
        var player = Player();
        var feet = player.AddComponent<AudioSource>();
        Add<FootSound>(player, ("AudioSource", feet), ("player", player.GetComponent<PlayerMoveNew>()), ("walking", Clip(0.5f)));
        Activate(player);
        var body = player.GetComponent<Rigidbody>();
        var animator = player.GetComponent<Animator>();
        Host.Step();

        Host.Press(KeyCode.A);
        Host.Step();
        Assert.Equal(-5f, body.velocity.x);
        // Facing follows direction: 180° of yaw when running left, 0° when running right.
        Assert.Equal(180f, player.transform.eulerAngles.y, 2);
        Assert.True(animator.GetBool("IsRun") && feet.isPlaying);
        Host.Release(KeyCode.A);
        Host.Press(KeyCode.D);
        Host.Step(40);
        Assert.Equal(5f, body.velocity.x);
        Assert.Equal(0f, player.transform.eulerAngles.y, 2);
        Assert.True(feet.isPlaying);
        Host.Release(KeyCode.D);
        Host.Step();
        // Releasing the key stops the run animation, the footstep sound and the horizontal
        // velocity on the next frame.
        Assert.False(animator.GetBool("IsRun") || feet.isPlaying);
        Assert.Equal(0f, body.velocity.x);

        var floor = Tagged("Floor", "Floor");
        Touch(player, floor);
        // A Floor trigger entered and stayed in makes the player grounded, so W gives the 30 jump
        // velocity.
        Touch(player, floor, "OnTriggerStay");
        PressFrame(KeyCode.W);
        Assert.Equal(30f, body.velocity.y);
        Touch(player, floor, "OnTriggerExit");
        Host.Step(5);
        float falling = body.velocity.y;
        PressFrame(KeyCode.W);
        // After leaving the floor and falling for five frames, W no longer resets the upward
        // velocity.
        Assert.True(body.velocity.y < falling, "no second jump in the air without the Jump switch");

        var ladder = Tagged("Ladder", "ladder");
        Touch(player, ladder);
        // Entering a ladder turns gravity off, sets IsLadder and turns the player to 270°.
        Assert.False(body.useGravity);
        Assert.True(animator.GetBool("IsLadder"));
        Assert.Equal(270f, player.transform.eulerAngles.y, 2);
        float y = player.transform.position.y;
        Host.Press(KeyCode.W);
        // Each OnTriggerStay with W held lifts the player 0.1, so five calls give +0.5.
        for (int i = 0; i < 5; i++) { Touch(player, ladder, "OnTriggerStay"); Host.Step(); }
        Host.Release(KeyCode.W);
        Assert.Equal(y + 0.5f, player.transform.position.y, 3);
        Host.Press(KeyCode.S);
        Touch(player, ladder, "OnTriggerStay");
        Host.Release(KeyCode.S);
        // One Stay call with S held lowers the player 0.1 with no frame stepped, leaving +0.4.
        Assert.Equal(y + 0.4f, player.transform.position.y, 3);
        Touch(player, ladder, "OnTriggerExit");
        Assert.True(body.useGravity);
    }

    [Fact]
    public void TheJumpSwitchAllowsOneJumpInTheAir()
    {
        SwitchRecorder.switchDictNow[SwitchEnum.Jump] = true;
        var player = Player();
        Activate(player);
        var body = player.GetComponent<Rigidbody>();
        Host.Step();
        var floor = Tagged("Floor", "Floor");
        Touch(player, floor);
        Host.Step(5);
        PressFrame(KeyCode.W);
        Assert.Equal(30f, body.velocity.y);
        Host.Step(5);
        PressFrame(KeyCode.W);
        // The first press after touching the floor jumps at 30, but a second one five frames later
        // does not.
        Assert.True(body.velocity.y < 30f, "the second air jump is refused");
    }

    [Fact]
    public void TheOlderMoverTurnsStopsAtWallsAndCountsJumps()
    {
        var player = Make("Player", "Player");
        var body = player.AddComponent<Rigidbody>();
        body.isKinematic = true;
        player.AddComponent<PlayerMove>();
        var wall = new GameObject("Wall");
        wall.AddComponent<BoxCollider>();
        wall.transform.position = new Vector3(6, 0, 0);
        Activate(player);
        Host.Press(KeyCode.D);
        Host.Step(30);
        // Holding D moves 4 units in 30 frames; the next 30 stop at x = 5, short of the wall at x
        // = 6; then 15 frames of A move 2 back to x = 3 and turn the player to face -x.
        Assert.Equal(4f, player.transform.position.x, 3);
        Host.Step(30);
        Assert.Equal(5f, player.transform.position.x, 3);
        Host.Release(KeyCode.D);
        Host.Press(KeyCode.A);
        Host.Step(15);
        Host.Release(KeyCode.A);
        Assert.Equal(3f, player.transform.position.x, 3);
        Assert.Equal(-1f, player.transform.right.x, 3);

        int jumps = 0;
        for (int i = 0; i < 4; i++)
        {
            // Velocity is zeroed before each press so a jump shows as exactly 30: three of the
            // four presses count, and the Floor collision resets the count.
            body.velocity = Vector3.zero;
            PressFrame(KeyCode.Space);
            if (body.velocity.y == 30f) jumps++;
        }
        Assert.Equal(3, jumps);
        player.SendMessage("OnCollisionEnter", new Collision(new GameObject("Ground") { tag = "Floor" }));
        PressFrame(KeyCode.Space);
        Assert.Equal(30f, body.velocity.y);
    }

    [Fact]
    public void PLMTogetherSwitchesToFreeFlightWhereTrapsDoNothing()
    {
        SoundManager();
        var player = Player();
        player.AddComponent<DebugMode>();
        var gameOver = player.AddComponent<GameOverEffect>();
        gameOver.enabled = false;
        player.AddComponent<TrapChecker>();
        player.AddComponent<DebugManager>();
        Activate(player);
        var body = player.GetComponent<Rigidbody>();
        Host.Step();

        // P, L and M pressed in the same frame toggle debug mode.
        void PLM() { foreach (var k in new[] { KeyCode.P, KeyCode.L, KeyCode.M }) Host.Press(k); Host.Step(); foreach (var k in new[] { KeyCode.P, KeyCode.L, KeyCode.M }) Host.Release(k); }
        PLM();
        Assert.True(DebugManager.isDebug);
        Assert.False(player.GetComponent<PlayerMoveNew>().enabled || body.useGravity || player.GetComponent<TrapChecker>().enabled);
        body.velocity = Vector3.zero;
        var start = player.transform.position;
        Host.Press(KeyCode.D);
        Host.Press(KeyCode.W);
        Host.Step(4);
        Host.Release(KeyCode.D);
        Host.Release(KeyCode.W);
        // In free flight D and W move the transform 0.5 a frame on each axis, so four frames give
        // (2, 2, 0).
        Assert.True(start + new Vector3(2, 2, 0) == player.transform.position);

        player.SendMessage("OnCollisionEnter", new Collision(new GameObject("Spikes") { tag = "DeathTrap" }));
        Host.Step();
        // With TrapChecker disabled, a DeathTrap collision starts no game over and counts no
        // death.
        Assert.False(gameOver.enabled);
        Assert.Equal(0, TrapChecker.numberOfDeath);

        PLM();
        Assert.False(DebugManager.isDebug || player.GetComponent<DebugMode>().enabled);
        Assert.True(player.GetComponent<PlayerMoveNew>().enabled && body.useGravity && player.GetComponent<TrapChecker>().enabled);
    }
}
