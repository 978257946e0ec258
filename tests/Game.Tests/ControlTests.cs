using System;
using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Abstractions;

public class ControlTests
{
    readonly ITestOutputHelper o;
    public ControlTests(ITestOutputHelper o) { this.o = o; }

    static GameObject Stage(string Class)
    {
        Play.Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("PlayType", "Control");
        ObscuredPrefs.SetInt("Clear_Max_Stage", 1);
        ObscuredPrefs.SetInt("Selected_Stage", 2);
        ObscuredPrefs.SetString("Slot_First_Top", Class);
        SceneManager.LoadScene("Loading_1");
        Play.Until("Stage_1");
        return GameObject.Find("Party_Manager/Slime_" + Class);
    }

    [Fact]
    public void Explore()
    {
        GameObject s = Stage("Gunner");
        var body = s.transform.Find("Slime_Default");
        o.WriteLine("slime " + s.transform.position + " body " + body.position);
        foreach (var n in new[]{"Wall_Game/Wall_Enemy_Line","Wall_Game/Wall_First_Line","Wall_Game/Wall_Second_Line","Wall_Game/Wall_Last_Line","First_Top","Land_Position_Y"}) o.WriteLine(n + " " + GameObject.Find(n).transform.position);
        o.WriteLine("status " + GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>().StageStatus + " line " + GameObject.Find("Stage_Manager").GetComponent<Stage_Cntr>().CurrentLine);
        Play.Tap("Party_Manager/Slime_Gunner/Slime_Default", "MoveChange", "right");
        for (int i = 0; i < 5; i++) { Play.Frames(3); o.WriteLine("body " + body.position); }
    }
}
