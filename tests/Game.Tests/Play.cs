// Test helper: a fresh game as the host starts it, with saved data in a temporary folder.
using System;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>Resets the engine, points saved data at a new temporary folder and opens SCENE.</summary>
    public static void Open(string scene = "Title_1")
    {
        Engine.Reset();
        string dir = Path.Combine(Path.GetTempPath(), "slime-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        Engine.Reset();
        Host.Start(scene);
    }

    /// <summary>Title_1, past the tutorial, through Loading_1 into the lobby (Position_1).</summary>
    public static void Lobby()
    {
        Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        Tap("Title_Manager", "PositionScreenLoad");
        Until("Position_1");
    }

    /// <summary>Runs frames until SCENE is open and has run a second of frames (at most 20 s).</summary>
    public static void Until(string scene)
    {
        for (int i = 0; i < 600 && Application.loadedLevelName != scene; i++) Engine.RunFrames(1);
        Assert.Equal(scene, Application.loadedLevelName);
        Engine.RunFrames(30);
    }

    /// <summary>
    /// Title_1 past the tutorial, then Loading_1 into Stage_1 with the saved values the lobby's
    /// Battle writes (PlayType, Selected_Stage, the slots; GotoPosition_YN "N"), until the stage has
    /// run a second. SLOTS fill First_Top, First_Bottom, Second_Top… in that order.
    /// </summary>
    public static void Stage(string playType, int stage, params string[] slots) { Stage(playType, stage, null, slots); }

    /// <summary>The same, with PREFS setting saved values the player has before the stage.</summary>
    public static void Stage(string playType, int stage, Action prefs, params string[] slots)
    {
        Open("Title_1");
        prefs?.Invoke();
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("GotoPosition_YN", "N");
        ObscuredPrefs.SetString("PlayType", playType);
        ObscuredPrefs.SetInt("Selected_Stage", stage);
        string[] names = { "First_Top", "First_Bottom", "Second_Top", "Second_Bottom", "Last_Top", "Last_Bottom" };
        for (int i = 0; i < names.Length; i++) ObscuredPrefs.SetString("Slot_" + names[i], i < slots.Length ? slots[i] : "");
        UnityEngine.SceneManagement.SceneManager.LoadScene("Loading_1");
        Until("Stage_1");
    }

    /// <summary>
    /// CLASS alone in First_Top, Stage_1 opened straight from the title, where Stage_Cntr.SetParty
    /// places it (Control) or NPC_Manager_Cntr does (Auto); PREFS sets more saved values first.
    /// </summary>
    public static GameObject Party(string Class, string playType = "Control", Action prefs = null)
    {
        Open("Title_1");
        ObscuredPrefs.SetString("PlayType", playType);
        foreach (string slot in new[] { "Supporter", "First_Top", "First_Bottom", "Second_Top", "Second_Bottom", "Last_Top", "Last_Bottom" })
            ObscuredPrefs.SetString("Slot_" + slot, "");
        ObscuredPrefs.SetString("Slot_First_Top", Class);
        prefs?.Invoke();
        Host.Run("scene Stage_1");
        Engine.RunFrames(2);
        return playType == "Auto" ? GameObject.Find("NPC_Manager/Slime_" + Class + "_NPC") : GameObject.Find("Party_Manager/Slime_" + Class);
    }

    public static void Frames(int n) { Engine.RunFrames(n); }
    public static void Tap(string path, string method, string arg = null) { Host.Tap(path, method, arg); }
    public static string Pref(string key) { return Host.Pref(key); }
    public static T Find<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }
}
