using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Xunit.Abstractions;
public class ZzCtlProbe
{
    readonly ITestOutputHelper o; public ZzCtlProbe(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Probe()
    {
        Play.Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N"); ObscuredPrefs.SetString("PlayType", "Control");
        ObscuredPrefs.SetInt("Clear_Max_Stage", 1); ObscuredPrefs.SetInt("Selected_Stage", 2); ObscuredPrefs.SetString("Slot_First_Top", "AirStriker");
        SceneManager.LoadScene("Loading_1"); Play.Until("Stage_1");
        Play.Tap("Manager/Stage_Manager", "ChatEndGameGo"); Play.Frames(180);
        Play.Tap("Party_Manager/Slime_AirStriker/Slime_Default", "MoveChange", "left"); Play.Frames(45);
        Play.Tap("Party_Manager/Slime_AirStriker/Slime_Default", "MoveChange", "");
        var g0 = GameObject.Find("Party_Manager/Slime_AirStriker/Gun");
        foreach (var c in Physics2D.OverlapBoxAll(g0.transform.position, new Vector2(1.2f, 1.2f), 0)) o.WriteLine("overlap " + Host.PathOf(c.transform) + " layer " + c.gameObject.layer + " trig " + c.isTrigger);
        Play.Tap("Party_Manager/Slime_AirStriker", "FireAndStop", "Y");
        var gun = GameObject.Find("Party_Manager/Slime_AirStriker/Gun");
        for (int i = 0; i < 20; i++) { Play.Frames(3);
            o.WriteLine("gun " + gun.transform.position + " rot " + gun.transform.eulerAngles.z + " enemies " + string.Join(" ", GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.transform.position.x.ToString("0.0"))) + " missiles " + string.Join(" ", Engine.Roots().Where(g => g.name == "SlimeMissile_Bazooka").Select(g => g.activeSelf + "@" + g.transform.position))); }
    }
}
