using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class SlipScratch
{
    readonly ITestOutputHelper o; public SlipScratch(ITestOutputHelper o) { this.o = o; }
    [Fact]
    public void Probe()
    {
        Play.Open("Title_1");
        Application.logMessageReceived += (t, tr, ty) => { if (ty != LogType.Log) o.WriteLine(ty + ": " + t); };
        ObscuredPrefs.SetString("PlayType", "Control");
        ObscuredPrefs.SetString("Slot_First_Top", "GunSworder");
        GameObject template = (GameObject)Resources.Load("Prefab/Slimes/GunSworder");
        template.tag = "Party";
        template.AddComponent<GunSworder_Cntr>();
        Host.Run("scene Stage_1");
        Play.Frames(2);
        GameObject s = GameObject.Find("Party_Manager/Slime_GunSworder");
        GunSword_Cntr gun = s.transform.Find("Sword").GetComponent<GunSword_Cntr>();
        Vector3 muzzle = gun.transform.Find("Bullet_Point").position;
        System.Collections.Hashtable HT = new System.Collections.Hashtable { { "Type", 1 }, { "StartPoint", "1" }, { "Level", 100 }, { "Scale", 1f } };
        GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", HT);
        GameObject e = GameObject.Find("Enemy_1/Enemy");
        gun.Bullet_Count = 1;
        Play.Frames(30);
        gun.transform.Find("Target_Point").position = muzzle + new Vector3(10, 0, 0);
        e.transform.position = muzzle + new Vector3(5, 0, 0);
        o.WriteLine($"bc {gun.Bullet_Count} st {gun.ShotTime} sd {gun.ShotDelay} rl {gun.Reloading_YN} muzzle {muzzle} enemy {e.transform.position} layer {e.layer} tag {e.tag} dmg {Data_Manager_Cntr.StageDamage_GunSworder}");
        o.WriteLine(string.Join(",", e.GetComponents<Component>().Select(c => c.GetType().Name)) + " enemyLayer " + LayerMask.NameToLayer("Enemy") + " hit " + (bool)Physics2D.Raycast(new Vector2(muzzle.x, muzzle.y), Vector2.zero, 2000, 1 << 11));
        int lm = (1 << LayerMask.NameToLayer("Enemy Shield")) | (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Land")) | (1 << LayerMask.NameToLayer("Enemy Ignore Tile"));
        var h = Physics2D.Raycast(new Vector2(muzzle.x, muzzle.y), new Vector2(1, 0), 2000, lm);
        o.WriteLine("ray " + (bool)h + " " + (h ? h.transform.name + " " + h.point : "") + " parentTag " + gun.transform.parent.tag + " bp " + gun.transform.Find("Bullet_Point").position + " tp " + gun.transform.Find("Target_Point").position);
        gun.Fire();
        Play.Frames(1);
        o.WriteLine($"dmg {Data_Manager_Cntr.StageDamage_GunSworder}");
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name.Contains("Ani_"))) o.WriteLine(t.name + " " + t.gameObject.activeSelf + " " + t.position);
    }
}
