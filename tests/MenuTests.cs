/*
 * Three scene tests drive the pause menu. MenuButton opens the MainMenu panel on Escape,
 * ConfigAnimation handles the panel's buttons, Blur drives the camera's SuperBlur, and
 * RespornButton drops traps on the player. Build creates the shared menu hierarchy after a scene
 * load, and in a stage also the main camera, the player and SceneSetting; the fields keep
 * references for the asserts. The tests rely on the static MenuButton.isMenuOpen, which GameTest
 * resets, and on Animator bools the menu code sets as its signals.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    GameObject menuButton, panel, sound, key, trapButton, player;
    Animator menuAnimator;
    ConfigAnimation config;
    AudioSource seAudio;

    /// <summary>The pause menu's objects; in a stage also the camera with SuperBlur, the player and SceneSetting.</summary>
    void Build(bool stage, GameObject bigTrap = null, GameObject invisibleTrap = null)
    {
        if (stage)
        {
            var camera = Make("Main Camera", "MainCamera");
            Add<SuperBlur.SuperBlur>(camera).enabled = false;
            player = Player();
            player.GetComponent<Rigidbody>().isKinematic = true;
            var setting = Make("SceneSetting");
            Add<SceneSetting>(setting, ("kuma", new GameObject("kuma")));
            Activate(camera, player, setting);
        }
        var menu = Make("Menu", "Menu");
        seAudio = menu.AddComponent<AudioSource>();
        var se = Add<MenuSEManager>(menu, ("audioSource", seAudio), ("openMenuSound", Clip()), ("closeMenuSound", Clip()));
        var blur = Add<Blur>(menu, ("speed", 0.1f));
        menuAnimator = menu.AddComponent<Animator>();
        var respawn = Add<RespornButton>(menu, ("bigTrap", bigTrap), ("invisibleTrap", invisibleTrap), ("waitTime", 1f));
        // Children are parented under Menu before it activates, and the respawn button then moves
        // under the panel so hiding the panel hides it too.
        GameObject Child(string name, bool active) { var c = new GameObject(name); c.transform.SetParent(menu.transform, false); c.SetActive(active); return c; }
        menuButton = Child("MenuButton", true);
        panel = Child("MainMenu", false);
        sound = Child("SoundConfig", false);
        key = Child("KeyConfig", false);
        trapButton = Child("RespornButton", true);
        trapButton.transform.SetParent(panel.transform, false);
        Add<MenuButton>(menuButton, ("menu", panel), ("blur", blur), ("menuSeMane", se));
        panel.AddComponent<Animator>();
        config = Add<ConfigAnimation>(panel, ("menuButton", menuButton), ("menu", menuAnimator), ("sound", sound), ("key", key),
            ("menuObj", respawn), ("respornButton", trapButton), ("blur", blur), ("seMane", se), ("panel", panel));
        Activate(menu);
        // Forty frames run before any input, so start-up work is done before a test begins.
        Host.Step(40);
    }

    [Fact]
    public void EscapeOpensTheMenuWithBlurAndCloseGivesControlBack()
    {
        Load("map1");
        Build(true);
        var blur = GameObject.FindWithTag("MainCamera").GetComponent<SuperBlur.SuperBlur>();
        var move = player.GetComponent<PlayerMoveNew>();
        PressFrame(KeyCode.Escape);
        // Escape opens the menu within one frame: the panel shows, the button hides, the open
        // sound plays and the player's mover stops.
        Assert.True(MenuButton.isMenuOpen && panel.activeSelf && !menuButton.activeSelf && seAudio.isPlaying);
        Assert.False(move.enabled);
        Host.Step(10);
        // With Blur's speed of 0.1, ten frames raise the camera blur's interpolation to at least
        // 0.9.
        Assert.True(blur.enabled && blur.interpolation >= 0.9f);
        config.OpenSoundConfig();
        config.OpenKeyConfig();
        // Opening either config panel sets the panel Animator's willBeClosed bool.
        Assert.True(sound.activeSelf && key.activeSelf && panel.GetComponent<Animator>().GetBool("willBeClosed"));

        config.CloseMenu();
        Assert.False(MenuButton.isMenuOpen || panel.activeSelf);
        // Closing gives control back and sets willAppearMenuButton; the button itself shows only
        // when AppearMenuButton runs.
        Assert.True(move.enabled && menuAnimator.GetBool("willAppearMenuButton"));
        Host.Step(12);
        Assert.False(blur.enabled);
        Assert.True(blur.interpolation <= 0);
        config.AppearMenuButton();
        Assert.True(menuButton.activeSelf);

        PressFrame(KeyCode.Escape);
        Host.Step(2);
        config.CloseMenu();
        Host.Step(12);
        // A close two frames after opening, while the blur is still rising, must still end with
        // the blur disabled.
        Assert.False(blur.enabled, "a close while the blur still rises unblurs too");
    }

    [Fact]
    public void OnTitleTheMenuHasNoRespawnAndCloseLeavesThePlayerAlone()
    {
        Load("Title");
        Build(false);
        // On the Title scene the menu button stays hidden, and the respawn button under the panel
        // is hidden once the panel opens.
        Assert.False(menuButton.activeSelf);
        panel.SetActive(true);
        Host.Step();
        Assert.False(trapButton.activeSelf);
        config.CloseMenu();
        Assert.False(panel.activeSelf || MenuButton.isMenuOpen);
        // Without a stage there is no player to give control back to, and willAppearMenuButton
        // stays false.
        Assert.False(menuAnimator.GetBool("willAppearMenuButton"));
    }

    [Fact]
    public void MenuRespawnDropsTheBigTrapThenAnInvisibleOneOnThePlayer()
    {
        Load("map6");
        var bigTrap = new GameObject("BigTrap") { tag = "DeathTrap" };
        bigTrap.SetActive(false);
        Add<RespornBigTrap>(bigTrap, ("moveYpos", 5f), ("moveTime", 0.5f));
        var invisible = new GameObject("InvisibleTrap") { tag = "DeathTrap" };
        invisible.SetActive(false);
        Build(true, bigTrap, invisible);
        PressFrame(KeyCode.Escape);
        Host.Step();
        player.transform.position = new Vector3(3, 2, 0);
        config.Resporn();
        Assert.False(panel.activeSelf || MenuButton.isMenuOpen);
        var dropped = GameObject.Find("BigTrap(Clone)");
        // The big trap clone appears at (15, 50, 0) and drops to its moveYpos of 5 within 40
        // frames.
        Assert.Equal(new Vector3(15, 50, 0), dropped.transform.position);
        Host.Step(40);
        Assert.Equal(new Vector3(15, 5, 0), dropped.transform.position);
        // The invisible trap comes later: it is absent after 40 frames and placed at the player's
        // position, (3, 2, 0), by 65.
        Assert.Null(GameObject.Find("InvisibleTrap(Clone)"));
        Host.Step(25);
        Assert.Equal(new Vector3(3, 2, 0), GameObject.Find("InvisibleTrap(Clone)").transform.position);
    }
}
