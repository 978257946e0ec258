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
        Application.logMessageReceived += (t, tr, ty) => { if (ty != LogType.Log) log.AppendLine("frame " + Time.frameCount + " " + ty + ": " + t.Split('\n')[0]); };
        ObscuredPrefs.SetString("PlayType", "Control");
        foreach (string slot in new[] { "Slot_Supporter", "Slot_First_Top", "Slot_First_Bottom", "Slot_Second_Top", "Slot_Second_Bottom", "Slot_Last_Top", "Slot_Last_Bottom" }) ObscuredPrefs.SetString(slot, "");
        ObscuredPrefs.SetString("Slot_First_Top", "Archer");
        GameObject template = (GameObject)Resources.Load("Prefab/Slimes/Archer");
        template.tag = "Party";
        template.AddComponent<Archer_Cntr>();
        log.AppendLine("before scene " + Time.frameCount);
        Host.Run("scene Stage_1");
        log.AppendLine("after scene " + Time.frameCount);
        Play.Frames(2);
        foreach (var a in UnityEngine.Object.FindObjectsOfType<Archer_Cntr>()) log.AppendLine("archer " + Host.PathOf(a.transform) + " tag " + a.tag);
        System.IO.File.WriteAllText("/tmp/probe.log", log.ToString());
    }
}
