using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
public class ScratchWeapon
{
    [Fact]
    public void Probe()
    {
        var log = new System.Text.StringBuilder();
        Play.Open("Title_1");
        Application.logMessageReceived += (t, tr, ty) => { if (ty != LogType.Log) log.AppendLine(ty + ": " + t); };
        ObscuredPrefs.SetString("PlayType", "Control");
        foreach (string slot in new[] { "Slot_Supporter", "Slot_First_Top", "Slot_First_Bottom", "Slot_Second_Top", "Slot_Second_Bottom", "Slot_Last_Top", "Slot_Last_Bottom" }) ObscuredPrefs.SetString(slot, "");
        ObscuredPrefs.SetString("Slot_First_Top", "Archer");
        GameObject template = (GameObject)Resources.Load("Prefab/Slimes/Archer");
        template.tag = "Party";
        template.AddComponent<Archer_Cntr>();
        log.AppendLine("before scene");
        Host.Run("scene Stage_1");
        log.AppendLine("after scene");
        Play.Frames(2);
        foreach (var g in Engine.Roots()) if (g.name.Contains("Archer") || g.name=="Party_Manager") log.AppendLine("root " + g.name + " tag " + g.tag);
        var s = GameObject.Find("Party_Manager/Slime_Archer");
        log.AppendLine("slime " + (s == null ? "null" : s.tag + " " + string.Join(",", s.GetComponents<Component>().Select(c => c.GetType().Name))));
        s.SendMessage("FireAndStop", "Y");
        Play.Frames(1);
        var a = s.GetComponent<Archer_Cntr>();
        log.AppendLine("bow " + a.BWC.Bullet_Count + " shot " + a.BWC.ShotTime + " delay " + a.BWC.ShotDelay + " fire " + a.Gun_Fire_YN + " gun " + a.Gun.name + " " + string.Join(",", a.Gun.GetComponents<Component>().Select(c => c.GetType().Name)));
        foreach (var g in Engine.Roots()) log.AppendLine("root " + g.name + " " + string.Join(",", g.GetComponents<Component>().Select(c => c.GetType().Name)));
        System.IO.File.WriteAllText("/tmp/probe.log", log.ToString());
    }
}
