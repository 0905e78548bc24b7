// The start: plays the host's part for one short run. It builds the Title scene's objects, clicks
// Play as the button would, builds map0 when it loads, holds Right for a second and prints where
// the player is and what the timer shows. Clips and images are blank placeholders.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program
{
    static AudioClip Clip(string name) => AudioClip.Create(name, 44100, 1, 44100, false);

    static GameObject Make(string name, string tag = "Untagged", Transform parent = null)
    {
        var go = new GameObject(name) { tag = tag };
        go.SetActive(false);
        go.transform.SetParent(parent, false);
        return go;
    }

    static void Main()
    {
        // Title scene.
        SceneManager.LoadScene("Title");
        Host.Step();
        var sound = Make("SoundManager", "SoundManager");
        Host.Set(sound.AddComponent<Music>(), "musicAudio", sound.AddComponent<AudioSource>());
        Host.Set(sound.GetComponent<Music>(), "audioClips", new[] { Clip("stage"), Clip("boss"), Clip("title"), Clip("gameover"), Clip("clear") });
        var se = Make("SEManager");
        se.AddComponent<AudioSource>();
        Host.Set(se.AddComponent<SEManager>(), "audioClips", new[] { Clip("start") });
        var menu = Make("Menu", "Menu");
        var menuSetting = menu.AddComponent<MenuSetting>();
        foreach (var field in new[] { "resporn", "menuButton", "mainMenu", "timeText", "titlePanel" })
            Host.Set(menuSetting, field, Make(field, parent: menu.transform));
        menu.AddComponent<MenuSingleton>();
        var title = Make("Title");
        title.AddComponent<TitleSetting>();
        var play = title.AddComponent<TitlePlay>();
        foreach (var go in new[] { sound, se, menu, title }) go.SetActive(true);
        Host.Step(10);
        Console.WriteLine("Title: scene " + SceneManager.GetActiveScene().name + ", music track " + sound.GetComponent<Music>().playingMusicID);

        GameObject player = null;
        TextMeshProUGUI timer = null;
        SceneManager.sceneLoaded += (scene, mode) =>
        {
            if (scene.name != "map0") return;
            var camera = Make("Main Camera", "MainCamera");
            camera.AddComponent<SuperBlur.SuperBlur>();
            player = Make("Playerver4", "Player");
            player.AddComponent<Rigidbody>();
            player.AddComponent<BoxCollider>();
            Host.Set(player.AddComponent<PlayerMoveNew>(), "character", player.AddComponent<Animator>());
            var setting = Make("SceneSetting");
            Host.Set(setting.AddComponent<SceneSetting>(), "kuma", Make("kuma"));
            var counter = Make("TimeCounter");
            timer = Make("TimeText").AddComponent<TextMeshProUGUI>();
            Host.Set(counter.AddComponent<TimeCount>(), "text", timer);
            foreach (var go in new[] { camera, player, setting, counter }) go.SetActive(true);
        };

        // The floor of map0: the host stands in for the contact the physics engine would report.
        void StepOnFloor(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Host.Step();
                if (player == null || player.transform.position.y >= 0) continue;
                var body = player.GetComponent<Rigidbody>();
                player.transform.position = new Vector3(player.transform.position.x, 0, 0);
                body.velocity = new Vector3(body.velocity.x, 0, 0);
            }
        }

        Console.WriteLine("Clicking Play");
        play.PlayGame();
        StepOnFloor(40);
        Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name + ", player at " + player.transform.position);

        Host.Press(KeyCode.D);
        StepOnFloor(60);
        Host.Release(KeyCode.D);
        StepOnFloor(1);
        Console.WriteLine("After holding Right for a second the player is at " + player.transform.position);
        Console.WriteLine("Timer: " + timer.text);
    }
}
