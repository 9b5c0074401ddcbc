// The start: plays Unity's part for one run. It builds the menu scene, presses Play, builds the
// first level when it loads, walks the player, delivers the key's trigger and presses next level.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Builds an object that starts inactive, so scripts added to it get no Awake or OnEnable until
    /// SetActive(true), after their fields are set; panels built with it start hidden.
    /// </summary>
    static GameObject Hidden(string name, Vector3 position = new Vector3())
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Steps 0.1 s frames, rounding the count so float error cannot drop a frame: 2.1 s gives 21
    /// frames and 0.5 s gives 5.
    /// </summary>
    static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / 0.1f); i++) Engine.Frame(0.1f);
    }

    static void Main()
    {
        // The menu scene is loaded before anything is built, since LoadLevel destroys every object
        // already in the scene.
        Application.LoadLevel("harry_menu");
        var menuObject = Hidden("menu");
        var menu = menuObject.AddComponent<playgmescript>();
        menu.feedbackpanel = Hidden("feedback");
        menu.loading = Hidden("loading");
        // Activating now wakes the menu script with both panels already assigned.
        menuObject.SetActive(true);
        Run(0.5f);
        Console.WriteLine("Level loaded: " + Application.loadedLevelName);

        menu.playme();
        Console.WriteLine("Play pressed; loading panel shown: " + menu.loading.activeSelf);
        // The tests show Play loads the level two seconds after the loading panel appears, so 2.1
        // s lets the load happen.
        Run(2.1f);
        Console.WriteLine("Level loaded: " + Application.loadedLevelName);

        // Built after the load, which destroyed the menu objects; the MainCamera tag is how
        // Camera.main finds the camera.
        var player = new GameObject("player") { tag = "Player" };
        player.AddComponent<CharacterController>();
        player.AddComponent<MovementScript>();
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<AttachCamera>().target = player.transform;

        var level = Hidden("level");
        level.AddComponent<pausescript>().pausepanel = Hidden("pause");
        var clock = level.AddComponent<timer>();
        clock.text = new GameObject("clock").AddComponent<Text>();
        clock.youlosepanel = Hidden("lose");
        var spawner = level.AddComponent<spawn_enemies_in_pos>();
        spawner.enemy1 = new GameObject("enemy1") { tag = "enemy" };
        spawner.enemy2 = new GameObject("enemy2") { tag = "enemy" };
        spawner.enemy3 = new GameObject("enemy3") { tag = "enemy" };
        spawner.enemy4 = new GameObject("enemy4") { tag = "enemy" };
        spawner.hiddenplaces = new GameObject[3];
        // Three hiding places at x = 0, 10 and 20, all at z = 30.
        for (int i = 0; i < 3; i++) spawner.hiddenplaces[i] = Hidden("place" + i, new Vector3(10 * i, 0, 30));
        var key = new GameObject("key").AddComponent<key_trigger>();
        key.wonpanel = Hidden("won");
        key.wonpanel2 = Hidden("won2");
        var next = level.AddComponent<nextlevel_script>();
        next.level_name = "harrych1_level_2";
        // Activating the level last wakes its scripts with every field already wired.
        level.SetActive(true);

        Input.axes["Horizontal"] = 1;
        Run(2);
        Console.WriteLine("Player walked to " + player.transform.position + "; camera at " + camera.transform.position + "; clock shows " + clock.text.text);

        // Delivers the trigger by hand with the player's controller as the collider; the won panel
        // follows two seconds later, hence 2.1 s.
        key.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<CharacterController>());
        Run(2.1f);
        Console.WriteLine("Key taken; won panel shown: " + key.wonpanel.activeSelf);

        next.nextlevel();
        Console.WriteLine("Next level pressed; level loaded: " + Application.loadedLevelName);
    }
}
