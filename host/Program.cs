// The start: Unity's part and no more. Opens Title_1 (or `scene NAME`), places each scene's scripted
// objects on sceneLoaded, runs frames and delivers the player's taps and keys. Each argument is one
// command; more commands come from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main(string[] args)
    {
        var commands = new List<string>(args);
        string first = commands.Count > 0 && commands[0].StartsWith("scene ") ? commands[0].Substring(6).Trim() : "Title_1";
        if (commands.Count > 0 && commands[0].StartsWith("scene ")) commands.RemoveAt(0);
        Start(first);
        foreach (string c in commands) if (!Run(c)) return;
        if (!Console.IsInputRedirected) return;
        for (string line; (line = Console.ReadLine()) != null;) if (!Run(line)) return;
    }

    /// <summary>Listens for scene and prefab loads, opens the first scene and runs its first frame.</summary>
    public static void Start(string scene)
    {
        SceneManager.sceneLoaded += (s, mode) => Scenes.Place(s.name);
        Engine.PrefabLoaded += Prefabs.Fill;
        Engine.OpenScene(scene);
        Engine.RunFrames(1);
    }

    /// <summary>Runs one command; false once the game has quit.</summary>
    public static bool Run(string line)
    {
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        switch (w[0])
        {
            case "scene": SceneManager.LoadScene(w[1]); Engine.RunFrames(1); break;
            case "frames": Engine.RunFrames(int.Parse(w[1])); break;
            case "tap": Tap(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
            case "type": GameObject.Find(w[1]).GetComponent<Text>().text = string.Join(" ", w.Skip(2)); break; // typing into an input field's text
            case "set": Set(w[1], w[2]); break;
            case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); Engine.RunFrames(1); break;
            case "show": Console.Write(Show()); break;
            case "pref": Console.WriteLine(w[1] + " = " + Pref(w[1])); break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
        return !Engine.QuitRequested;
    }

    /// <summary>What a button wired in the scene does: SendMessage on that object.</summary>
    public static void Tap(string path, string method, string arg)
    {
        GameObject target = GameObject.Find(path);
        if (target == null) { Console.WriteLine("tap: no active object " + path); return; }
        if (arg == null) target.SendMessage(method);
        else if (int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) target.SendMessage(method, i);
        else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) target.SendMessage(method, f);
        else if (bool.TryParse(arg, out bool b)) target.SendMessage(method, b);   // a toggle's event
        else target.SendMessage(method, arg);
    }

    /// <summary>What the player does to a Toggle ("true"/"false" sets isOn) or a Slider (a number sets its value).</summary>
    public static void Set(string path, string value)
    {
        GameObject target = GameObject.Find(path);
        if (target == null) { Console.WriteLine("set: no active object " + path); return; }
        if (bool.TryParse(value, out bool on)) target.GetComponent<Toggle>().isOn = on;
        else target.GetComponent<Slider>().value = float.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>The active scene, every active Text and Slider, as "path: text" and "path: value / max" lines;
    /// one scaled to 0 (itself or a parent), which the player cannot see, is left out.</summary>
    public static string Show()
    {
        var lines = new List<string> { "scene: " + Application.loadedLevelName };
        Func<Component, bool> seen = c => c.transform.lossyScale.x * c.transform.lossyScale.y != 0f;
        foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>().Where(seen)) lines.Add(PathOf(t.transform) + ": " + t.text);
        foreach (Slider b in UnityEngine.Object.FindObjectsOfType<Slider>().Where(seen)) lines.Add(PathOf(b.transform) + ": " + b.value.ToString(CultureInfo.InvariantCulture) + " / " + b.maxValue.ToString(CultureInfo.InvariantCulture));
        return string.Join("\n", lines) + "\n";
    }

    public static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

    /// <summary>A saved value, whatever its type.</summary>
    public static string Pref(string key)
    {
        if (!ObscuredPrefs.HasKey(key)) return "(none)";
        string s = ObscuredPrefs.GetString(key, null);
        if (s != null) return s;
        int i = ObscuredPrefs.GetInt(key);
        float f = ObscuredPrefs.GetFloat(key);
        return i != 0 || f == 0f ? i.ToString() : f.ToString(CultureInfo.InvariantCulture);
    }
}
