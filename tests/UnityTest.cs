// Plays Unity's part for each test: fresh prefs and scene, scripts with their fields filled, frames.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class UnityTest
{
    protected StringWriter output = new StringWriter();

    protected UnityTest()
    {
        PlayerPrefs.DeleteAll();
        Input.axes.Clear();
        Time.timeScale = 1;
        Console.SetOut(output);
        Application.LoadLevel("test");
    }

    protected int Ads { get { return output.ToString().Split("ad shown").Length - 1; } }

    protected static bool Alive(UnityEngine.Object obj) { return obj; }

    protected static GameObject Hidden(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        go.transform.parent = parent;
        return go;
    }

    protected static Collider Player(Vector3 position = new Vector3())
    {
        var player = new GameObject("player") { tag = "Player" };
        player.transform.position = position;
        return player.AddComponent<CharacterController>();
    }

    // Gives each GameObject, Text and Button field a hidden object of its own; buttons start locked.
    protected static T Fill<T>(T script)
    {
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Hidden(f.Name));
            if (f.FieldType == typeof(Text)) f.SetValue(script, Hidden(f.Name).AddComponent<Text>());
            if (f.FieldType == typeof(Button)) f.SetValue(script, Locked(Hidden(f.Name)));
        }
        return script;
    }

    protected static Button Locked(GameObject go)
    {
        var button = go.AddComponent<Button>();
        button.interactable = false;
        return button;
    }

    // A script on a new object, filled, set up, then enabled as a scene's object is when it loads.
    protected static T Script<T>(Action<T> setup = null) where T : Component, new()
    {
        var go = Hidden(typeof(T).Name);
        var script = Fill(go.AddComponent<T>());
        setup?.Invoke(script);
        go.SetActive(true);
        return script;
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / 0.1f); i++) Engine.Frame(0.1f);
    }
}
