/*
 * Tests the slimes' weapons in a running Stage_1: each test places one slime, spawns an enemy
 * through Enemy_Manager, advances frames, then checks enemy HP, mana, reload state and the
 * per-class stage-damage tallies in Data_Manager_Cntr. Stage, Enemy and Shoot are called in that
 * order. Shoot finds its projectile among the scene roots, and Enemy moves the enemy's body onto
 * it, so the hit lands on the next frame. Tallies are read before the hit and compared after it.
 */
using System;
using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>
/// The slimes' weapons and projectiles, through the slime classes as Stage_Cntr.SetParty
/// places them in Stage_1 and the managers the scene holds.
/// </summary>
public class WeaponTests
{
    /// <summary>
    /// Starts the game, puts CLASS alone in First_Top and opens Stage_1 as the host does, so that
    /// SetParty places it; or, not PARTY, in Auto play, where NPC_Manager_Cntr places it. The
    /// host's prefabs (host/Prefabs.cs) carry the class's controllers, weapons and projectiles.
    /// </summary>
    static GameObject Stage(string Class, bool party = true)
    {
        // The second argument picks the play mode: "Control" for a party slime, "Auto" for an NPC.
        GameObject slime = Play.Party(Class, party ? "Control" : "Auto");
        // Fails unless exactly one Slime_Class component sits on the placed slime.
        Assert.Single(slime.GetComponents<Slime_Class>());
        return slime;
    }

    /// <summary>An enemy called as the waves call it, its body moved to POSITION.</summary>
    static Enemy_Class Enemy(Vector3 position)
    {
        Hashtable HT = new Hashtable { { "Type", 1 }, { "StartPoint", "1" }, { "Level", 100 }, { "Scale", 1f } };
        GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", HT);
        // The path assumes the call produced one enemy named Enemy_1; its child body is the object
        // that is moved and hurt.
        GameObject body = GameObject.Find("Enemy_1/Enemy");
        body.transform.position = position;
        return body.GetComponent<Enemy_Class>();
    }

    /// <summary>Holds fire for one frame once the weapon's shot delay has passed.</summary>
    static GameObject Shoot(GameObject slime, string missile)
    {
        Play.Frames(10);
        slime.SendMessage("FireAndStop", "Y");
        Play.Frames(1);
        slime.SendMessage("FireAndStop", "N");
        // Single throws if no root, or more than one root, has the projectile's name, so exactly
        // one shot must have been spawned.
        return Engine.Roots().Single(g => g.name == missile);
    }

    [Fact]
    public void An_arrow_that_hits_an_enemy_hurts_it()
    {
        GameObject archer = Stage("Archer");
        Bow_Cntr bow = archer.GetComponent<Archer_Cntr>().BWC;
        GameObject arrow = Shoot(archer, "SlimeMissile_Bow");
        // The tally is read before the enemy exists, so the hit is the only thing that can change
        // it.
        float tally = Data_Manager_Cntr.StageDamage_Archer;
        Enemy_Class enemy = Enemy(arrow.transform.position);

        Play.Frames(1);

        // A zero damage would let the next two checks pass without any hit.
        Assert.True(bow.Damge > 0);
        Assert.Equal(enemy.HP_Max - bow.Damge, enemy.HP);
        Assert.Equal(tally + bow.Damge, Data_Manager_Cntr.StageDamage_Archer);
    }

    [Fact]
    public void An_npc_archers_arrow_hurts_without_adding_to_the_stage_damage()
    {
        GameObject archer = Stage("Archer", party: false);
        // An NPC gets no player bonuses, so its bow's damage is the prefab's.
        archer.GetComponent<Archer_Cntr>().BWC.Damge = 5;
        GameObject arrow = Shoot(archer, "SlimeMissile_Bow_NPC");
        float tally = Data_Manager_Cntr.StageDamage_Archer;
        Enemy_Class enemy = Enemy(arrow.transform.position);

        Play.Frames(1);

        Assert.Equal(enemy.HP_Max - 5, enemy.HP);
        // The NPC's hit must leave the archer tally exactly as it was.
        Assert.Equal(tally, Data_Manager_Cntr.StageDamage_Archer);
    }

    [Fact]
    public void The_last_arrow_starts_a_reload_that_refills_the_quiver()
    {
        Bow_Cntr bow = Stage("Archer").GetComponent<Archer_Cntr>().BWC;
        Play.Frames(10);
        // With one arrow left, the next Fire is the last shot.
        bow.Bullet_Count = 1;

        bow.SendMessage("Fire");
        // Firing the last arrow starts the reload at once.
        Assert.Equal("Y", bow.Reloading_YN);
        bow.SendMessage("Fire");
        // A Fire during the reload does not refill the quiver; the count stays at 0.
        Assert.Equal(0f, bow.Bullet_Count);

        // Treats ReloadDelay as seconds at 30 frames each, plus 10 spare frames; a delay of 2
        // waits 70 frames.
        Play.Frames((int)(bow.ReloadDelay * 30) + 10);
        Assert.Equal("N", bow.Reloading_YN);
        Assert.Equal(bow.Bullet_Count_Max, bow.Bullet_Count);
    }

    /// <summary>A ninja whose thrown dot has hit an enemy and stuck to it.</summary>
    static (GameObject ninja, Enemy_Class enemy, float damage, float tally) NinjaDotOnEnemy()
    {
        GameObject ninja = Stage("Ninja");
        GameObject dot = Shoot(ninja, "SlimeMissile_Dot");
        float tally = Data_Manager_Cntr.StageDamage_Ninja;
        Enemy_Class enemy = Enemy(dot.transform.position);
        Play.Frames(1);
        // Damage is read from the ninja's dot controller after the hit, for callers to compare.
        return (ninja, enemy, ninja.GetComponent<Ninja_Cntr>().DOTC.Damage, tally);
    }

    [Fact]
    public void A_dot_that_hits_an_enemy_hurts_it_and_sticks_to_it_as_a_bomb()
    {
        var (_, enemy, damage, tally) = NinjaDotOnEnemy();

        Assert.Equal(enemy.HP_Max - damage, enemy.HP);
        Assert.Equal(tally + damage, Data_Manager_Cntr.StageDamage_Ninja);
        // Single requires exactly one bomb among the enemy's children.
        Dot_Bomb_Cntr bomb = enemy.GetComponentsInChildren<Dot_Bomb_Cntr>().Single();
        Assert.Equal(damage, bomb.Damage);
    }

    [Theory]
    [InlineData("Ninja")]
    [InlineData("Hunter")]
    public void A_dot_bomb_explodes_on_DotBomb_for_two_mana(string Class)
    {
        GameObject slime = Stage(Class);
        // A delegate is used because MP must be read both before and after DotBomb, and the
        // controller type depends on the class.
        Func<float> mp = () => Class == "Ninja" ? slime.GetComponent<Ninja_Cntr>().MP : slime.GetComponent<Hunter_Cntr>().MP;
        // Uses reflection to read the static field StageDamage_Ninja or StageDamage_Hunter,
        // matching the class under test.
        Func<float> tally = () => (float)typeof(Data_Manager_Cntr).GetField("StageDamage_" + Class).GetValue(null);
        Enemy_Class enemy = Enemy(Shoot(slime, Class == "Ninja" ? "SlimeMissile_Dot" : "SlimeMissile_Dot2").transform.position);
        Play.Frames(1);
        float damage = Class == "Ninja" ? slime.GetComponent<Ninja_Cntr>().DOTC.Damage : slime.GetComponent<Hunter_Cntr>().DOT2C.Damage;
        float hp = enemy.HP, before = mp(), counted = tally();
        // Exactly one object tagged Dot_Bomb must exist after the hit.
        GameObject bomb = GameObject.FindGameObjectsWithTag("Dot_Bomb").Single();

        slime.SendMessage("DotBomb");

        Assert.False(bomb.activeSelf);
        Assert.Equal(before - 2, mp());
        // The explosion deals the dot's damage twice; with damage 10, HP drops by a further 20.
        Assert.Equal(hp - damage * 2, enemy.HP);
        Assert.Equal(counted + damage * 2, tally());
        Assert.Contains(Engine.Roots(), g => g.name == (Class == "Ninja" ? "Ani_Dot_Explo" : "Ani_Dot2_Explo") && g.activeSelf);
    }

    [Fact]
    public void A_gunners_gun_turns_toward_an_enemy_inside_its_check_range_and_lets_go_outside_it()
    {
        GameObject gunner = Stage("Gunner");
        Transform gun = gunner.transform.Find("Gun");
        CircleCollider2D range = gunner.transform.Find("Slime_Default/Enemy_Check").GetComponent<CircleCollider2D>();
        // At an offset of (4, 4) the enemy is about 5.66 units from the gun and at 45 degrees from
        // it.
        Enemy_Class enemy = Enemy(gun.position + new Vector3(4, 4, 0));

        // Two frames let the range check pick a target and the gun rotate toward it.
        Play.Frames(2);
        Enemy_Check_Cntr check = range.GetComponent<Enemy_Check_Cntr>();
        Assert.Equal(enemy.gameObject, check.TargetEnemy);
        Vector3 look = enemy.transform.position - gun.position;
        // Allows 2 degrees either side of the angle given by atan2, which is 45 degrees for the
        // offset above.
        Assert.InRange(gun.eulerAngles.z, Mathf.Atan2(look.y, look.x) * Mathf.Rad2Deg - 2, Mathf.Atan2(look.y, look.x) * Mathf.Rad2Deg + 2);

        // Twenty units to the right is expected to be outside the check collider, so the target is
        // cleared.
        enemy.transform.position = range.transform.position + new Vector3(20, 0, 0);
        Play.Frames(1);
        Assert.Null(check.TargetEnemy);
    }

    [Fact]
    public void A_slime_bullet_hurts_the_enemy_it_hits()
    {
        // The archer is placed only so that Stage_1 and its Bullet_Manager are loaded.
        Stage("Archer");
        Enemy_Class enemy = Enemy(new Vector3(30, 0, 0));
        // The 5f is the damage the assertion expects; the bullet spawns on the enemy's position.
        ArrayList arr = new ArrayList { "SlimeBullet_Gun", new Vector3(30, 0, 0), 5f, 0f, 0f };

        GameObject.Find("Bullet_Manager").SendMessage("CallBullet", arr);
        Play.Frames(1);

        Assert.Equal(enemy.HP_Max - 5f, enemy.HP);
    }
}
