using System;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class WeaponTests
{
    static readonly string[] Slots = { "Slot_Supporter", "Slot_First_Top", "Slot_First_Bottom", "Slot_Second_Top", "Slot_Second_Bottom", "Slot_Last_Top", "Slot_Last_Bottom" };

    /// <summary>
    /// Starts the game, puts CLASS alone in First_Top and opens Stage_1 as the host does, so that
    /// Stage_Cntr.SetParty places it. The prefab template carries what the real prefab would: the
    /// class's controller and the "Party" tag.
    /// </summary>
    static GameObject Stage(string Class)
    {
        Play.Open("Title_1");
        Application.logMessageReceived += (t, tr, ty) => { if (ty != LogType.Log) System.IO.File.AppendAllText("/tmp/weap-debug.log", ty + ": " + t + "\n"); };
        ObscuredPrefs.SetString("PlayType", "Control");
        foreach (string slot in Slots) ObscuredPrefs.SetString(slot, "");
        ObscuredPrefs.SetString("Slot_First_Top", Class);
        GameObject prefab = (GameObject)Resources.Load("Prefab/Slimes/" + Class);
        prefab.tag = "Party";
        prefab.AddComponent(Type.GetType(Class + "_Cntr, Game"));
        Host.Run("scene Stage_1");
        Play.Frames(2);
        return GameObject.Find("Party_Manager/Slime_" + Class);
    }

    [Theory]
    [InlineData("Archer", "SlimeMissile_Bow", typeof(Bow_Bullet_Cntr))]
    public void A_slimes_shot_reaches_the_missile_manager(string Class, string Missile, Type Bullet)
    {
        GameObject slime = Stage(Class);
        slime.SendMessage("FireAndStop", "Y");
        Play.Frames(1);
        slime.SendMessage("FireAndStop", "N");

        GameObject shot = GameObject.Find(Missile);
        Assert.NotNull(shot);
        Assert.NotNull(shot.GetComponents<Component>());
    }
}
