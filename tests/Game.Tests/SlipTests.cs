using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Values written under one name and read under another, and slips that gave a wrong result,
/// through the classes that read them.
/// </summary>
public class SlipTests
{
    static GameObject Stage(string Class, Action prefs = null) { return Play.Party(Class, "Control", prefs); }

    /// <summary>The class's controller.</summary>
    static Slime_Class Unit(GameObject slime, string Class) { return (Slime_Class)slime.GetComponent(Type.GetType(Class + "_Cntr, Game")); }

    /// <summary>
    /// What SetGodBuff adds to STAT once god GOD (level 10, not the selected one) has badges
    /// 1..BADGES collected.
    /// </summary>
    static float GodBuffGain(Slime_Class unit, Func<float> stat, int god, int badges)
    {
        ObscuredPrefs.SetInt("Selected_God_No", 99);
        ObscuredPrefs.SetInt("God_" + god + "_Level", 10);
        for (int i = 1; i <= badges; i++) ObscuredPrefs.SetString("God_" + god + "_Badge_" + i, "Y");
        float before = stat();
        unit.SetGodBuff();
        return stat() - before;
    }

    [Fact]
    public void A_gods_item_buff_comes_from_that_gods_own_items()
    {
        Play.Open("Title_1");
        // The item screens save god 0's items under "_1" (god number + 1).
        foreach (string slot in new[] { "a", "b", "c", "d", "e" }) ObscuredPrefs.SetInt("God_Item_" + slot + "_1", 1);

        Assert.Equal(20, Common.getGodItemBuff(0));
        Assert.Equal(0, Common.getGodItemBuff(1));
    }

    /// <summary>A staged Hunter's or Ninja's mana maximum and regeneration after MP and MANA_REGEN_SPEED upgrades.</summary>
    static (float max, float regen) Mana(string Class, int mp, int regen)
    {
        Slime_Class unit = Unit(Stage(Class, () => { ObscuredPrefs.SetInt(Class + "_MP_Level", mp); ObscuredPrefs.SetInt(Class + "_MANA_REGEN_SPEED_Level", regen); }), Class);
        return unit is Hunter_Cntr h ? (h.MP_Max, h.MP_RegenPerSecond) : (((Ninja_Cntr)unit).MP_Max, ((Ninja_Cntr)unit).MP_RegenPerSecond);
    }

    [Theory]
    [InlineData("Hunter")]
    [InlineData("Ninja")]
    public void Hunter_and_ninja_mana_upgrades_raise_their_mana(string Class)
    {
        var plain = Mana(Class, 0, 0);
        var upgraded = Mana(Class, 3, 2);

        Assert.Equal(plain.max + 3 * 10f, upgraded.max, 3);
        Assert.Equal(plain.regen + 2 * 0.1f, upgraded.regen, 3);
    }

    [Fact]
    public void A_gunsworders_shot_that_hits_an_enemy_shows_blood_where_it_hit()
    {
        GunSword_Cntr gun = Stage("GunSworder").transform.Find("Sword").GetComponent<GunSword_Cntr>();
        gun.Bullet_Count = 1;
        GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", new System.Collections.Hashtable { { "Type", 1 }, { "StartPoint", "1" }, { "Level", 100 }, { "Scale", 1f } });
        Play.Frames(30);
        // The gun aims along +x, at an enemy 5 units ahead of the muzzle.
        Vector3 muzzle = gun.transform.Find("Bullet_Point").position;
        gun.transform.Find("Target_Point").position = muzzle + new Vector3(10, 0, 0);
        Transform enemy = GameObject.Find("Enemy_1/Enemy").transform;
        enemy.position = muzzle + new Vector3(5, 0, 0);

        gun.Fire();
        Play.Frames(1);

        Assert.Contains(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name.StartsWith("Ani_Blood_001") && t.gameObject.activeSelf && Vector3.Distance(t.position, enemy.position) < 1);
    }

    [Fact]
    public void A_dead_shotgunners_control_pad_is_removed()
    {
        GameObject shotgunner = Stage("Shotgunner");
        GameObject pad = shotgunner.GetComponent<Shotgunner_Cntr>().Shotgunner_Pad;
        Assert.NotNull(pad);
        // Its pad shows while it is the selected slime.
        Play.Tap("Main_Camera", "Change_Camera_Slime", "Slime_Shotgunner");

        shotgunner.SendMessage("Die");
        Play.Frames(1);

        Assert.True(pad == null);
    }

    [Theory]
    [InlineData("Archer")]
    [InlineData("Ninja")]
    [InlineData("RedArcher")]
    public void God_29s_hp_buff_needs_both_its_badges(string Class)
    {
        Slime_Class unit = Unit(Stage(Class), Class);

        Assert.Equal(0f, GodBuffGain(unit, () => unit.HP_Max, 29, 1));
        Assert.Equal(2 * 5 * 10f, GodBuffGain(unit, () => unit.HP_Max, 29, 2));
    }

    [Fact]
    public void Gunner_jump_levels_are_charged_once_in_the_stars_spent()
    {
        Play.Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetInt("Clear_Max_Stage", 10);
        ObscuredPrefs.SetInt("Level", 1);
        ObscuredPrefs.SetInt("Gunner_JUMP_HEIGHT_Level", 3);
        Play.Tap("Title_Manager", "PositionScreenLoad");
        Play.Until("Position_1");

        Play.Tap("Manager/Defence_Position_Manager", "ScreenChange", "Upgrade");

        // 10 stages × 3 stars, less 2 stars for each of the 3 jump levels.
        Assert.Equal("24", Play.Find<Text>("Text_Have_Star").text);
    }

    [Theory]
    [InlineData("Bomber", 5, 3, true)]
    [InlineData("Shotgunner", 6, 3, true)]
    [InlineData("Wizard", 22, 1, true)]
    [InlineData("Icer", 22, 1, true)]
    [InlineData("Bomber", 11, 3, false)]
    public void A_completed_gods_buff_follows_the_badges_its_relics_give(string Class, int god, int badges, bool applies)
    {
        GameObject slime = Stage(Class);
        Slime_Class unit = Unit(slime, Class);
        // These gods' buffs raise HP or damage; the sum moves when any of them does.
        Func<float> stats = () => unit.HP_Max + (unit is Bomber_Cntr b ? b.Bomb_Damage : 0) + (unit is Shotgunner_Cntr s ? s.SGC.Damge : 0)
            + (unit is Wizard_Cntr || unit is Icer_Cntr ? slime.transform.Find("Scroll").GetComponent<Scroll_Cntr>().Damage : 0);

        Assert.Equal(applies, GodBuffGain(unit, stats, god, badges) > 0);
    }

    [Fact]
    public void Each_bigsworder_sword_size_level_widens_the_sword()
    {
        GameObject bigsworder = Stage("BigSworder");
        BigSworder_Cntr unit = bigsworder.GetComponent<BigSworder_Cntr>();
        BigSword_Cntr sword = bigsworder.transform.Find("Sword").GetComponent<BigSword_Cntr>();
        sword.Sword_Range = new Vector2(6, 6);

        ObscuredPrefs.SetInt("BigSworder_SWORD_SIZE_Level", 9);
        unit.SetSlimeStats(1f);

        // 9 of 27 levels: half the range times 9/27.
        Assert.Equal(7f, sword.Sword_Range.x, 3);
    }
}
