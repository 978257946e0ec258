// Controlling the selected slime in Stage_1 and calling air support:
// each control is a tap on Party_Manager, as its pad sends it, which hands it to the slime the
// camera gave the player (Stage_Cntr.SetParty places it).
using System;
using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Each case builds a fresh stage through Stage, sends taps by name as the pads would, advances
/// whole frames and then reads fields on the game's scripts; the frame counts assume 30 frames to a
/// second, as the wizard test's MP_RegenPerSecond * 20 / 30f shows, so 15 frames is half a second.
/// </summary>
public class ControlTests
{
    /// <summary>
    /// CLASS alone in First_Top, stage 2 in Control play, as the lobby's Battle leaves the saved
    /// data (SAVED sets more), with no Baby unit; title → Loading_1 → Stage_1, past the intro until
    /// the camera hands the player the slime. The enemies' start point is moved far ahead, so that the waves are
    /// still on their way while a test places its own enemy.
    /// </summary>
    static GameObject Stage(string Class, Action saved = null)
    {
        // The title scene is opened first so that the saved values written below are in place
        // before Loading_1 reads them.
        Play.Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        ObscuredPrefs.SetString("PlayType", "Control");
        ObscuredPrefs.SetInt("Clear_Max_Stage", 1);
        ObscuredPrefs.SetInt("Selected_Stage", 2);
        ObscuredPrefs.SetString("Slot_First_Top", Class);
        // Saved values are written as strings and ints through ObscuredPrefs, so the class name
        // and the "Y"/"N" flags must match the spelling the game compares against.
        ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "N");   // the first start's baby would shoot the test's enemy
        // The optional hook runs after the defaults above, so a caller can override any of them,
        // as the air-strike case does with a charge count.
        saved?.Invoke();
        SceneManager.LoadScene("Loading_1");
        Play.Until("Stage_1");
        // x = 200 puts the waves' spawn point far to the right, so the enemies that a test places
        // itself are the only ones in reach for the length of a case.
        GameObject.Find("Enemy_Start_Point").transform.position = new Vector3(200, 0, 0);
        // This tap on Stage_Manager ends the intro chat; without it the camera never hands over a
        // slime and the loop below runs out.
        Play.Tap("Manager/Stage_Manager", "ChatEndGameGo");
        Party_Manager_Cntr party = Play.Find<Party_Manager_Cntr>("Party_Manager");
        // The wait is capped at 300 frames (10 s), so a stage that never selects a slime fails on
        // the assertion below rather than hanging.
        for (int i = 0; i < 300 && party.Now_Selected_Slime == null; i++) Play.Frames(1);
        Assert.Equal("Slime_" + Class, party.Now_Selected_Slime.name);
        return party.Now_Selected_Slime;
    }

    /// <summary>An enemy of TYPE (3 a gunner) called as the waves call it, its body placed AT.</summary>
    static Enemy_Class Target(Vector3 at, float scale = 1f, int type = 1, string name = "Enemy_Target")
    {
        // StartPoint is passed as the string "1" and Level as 100; Name decides the root object's
        // name, which the lookup below depends on.
        var HT = new Hashtable { { "Type", type }, { "StartPoint", "1" }, { "Level", 100 }, { "Scale", scale }, { "Name", name } };
        GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", HT);
        // The lookup goes through the root's child named Enemy, so two enemies called at once need
        // different names, or the second call would find the first one's body.
        GameObject body = GameObject.Find(name + "/Enemy");
        body.transform.position = at;
        return body.GetComponent<Enemy_Class>();
    }

    /// <summary>
    /// Every slime control goes through Party_Manager, which passes it on to the selected slime;
    /// arg is null for controls that take none.
    /// </summary>
    static void Tap(string method, string arg = null) { Play.Tap("Party_Manager", method, arg); }

    [Fact]
    public void The_move_pad_walks_the_body_and_the_line_ahead_stops_it()
    {
        GameObject slime = Stage("Gunner");
        Transform body = slime.transform.Find("Slime_Default");
        float x = body.position.x;

        // At the asserted 5 units a second, 30 frames (1 s) of "right" puts the body 5 ahead, give
        // or take 0.1.
        Tap("MoveChange", "right");
        Play.Frames(30);
        Assert.InRange(body.position.x, x + 4.9f, x + 5.1f);

        // 6 frames is 0.2 s, which walks the body back 1 unit, to x + 4.
        Tap("MoveChange", "left");
        Play.Frames(6);
        Assert.InRange(body.position.x, x + 3.9f, x + 4.1f);

        // An empty direction stops the walk: the position stays at x + 4 for the next 6 frames.
        Tap("MoveChange", "");
        Play.Frames(6);
        Assert.InRange(body.position.x, x + 3.9f, x + 4.1f);

        // The held line is Wall_First_Line: the body stops 2 short of it.
        Tap("MoveChange", "left");
        // 120 frames (4 s) of walking left would cover 20 units, far enough to reach the line; the
        // exact equality shows that the body is held at line + 2 and does not end up somewhere
        // along the way.
        Play.Frames(120);
        Assert.Equal(GameObject.Find("Wall_First_Line").transform.position.x + 2, body.position.x);
    }

    [Fact]
    public void A_jump_leaves_the_ground_and_lands_and_the_jumps_in_the_air_stop_at_the_most_allowed()
    {
        GameObject slime = Stage("Gunner");
        Transform body = slime.transform.Find("Slime_Default");
        Slime_Cntr legs = body.GetComponent<Slime_Cntr>();
        Rigidbody2D fall = body.GetComponent<Rigidbody2D>();
        float ground = body.position.y;

        // 3 frames after one jump the body must already be more than 0.2 above where it started.
        Tap("Jump");
        Play.Frames(3);
        Assert.True(body.position.y > ground + 0.2f);
        Tap("Jump");
        Play.Frames(3);
        // The vertical speed after the second jump is kept, so that a third jump beyond
        // Jump_Count_Max can be shown to leave it unchanged.
        float rising = fall.velocity.y;
        Tap("Jump");
        Assert.Equal(legs.Jump_Count_Max, legs.Jump_Count);
        Assert.Equal(rising, fall.velocity.y);

        // 45 frames (1.5 s) is enough to come down; the height is compared to one decimal place,
        // and landing must reset Jump_Count to zero.
        Play.Frames(45);
        Assert.Equal(ground, body.position.y, 1);
        Assert.Equal(0f, legs.Jump_Count);
    }

    /// <summary>
    /// Reads the public static field StageDamage_&lt;Class&gt; on Data_Manager_Cntr by reflection;
    /// GetField returns null for an unknown name, so a class without such a field throws here, and
    /// the cast needs the field to be a float.
    /// </summary>
    static float StageDamage(string Class) { return (float)typeof(Data_Manager_Cntr).GetField("StageDamage_" + Class).GetValue(null); }

    [Theory]
    [InlineData("Gunner", "FireAndStop")]
    [InlineData("Shotgunner", "FireAndStop")]
    [InlineData("Turreter", "TurretFireAndStop")]
    [InlineData("GunSworder", "FireAndStop")]
    public void Firing_a_gun_hurts_the_enemy_in_its_line_and_counts_toward_the_stage_damage(string Class, string Fire)
    {
        GameObject slime = Stage(Class);
        Transform body = slime.transform.Find("Slime_Default");
        // The enemy is placed 6 units to the right of the body, on the gun's level line.
        Enemy_Class enemy = Target(body.position + new Vector3(6, 0, 0));
        float tally = StageDamage(Class);

        // Holding fire for 20 frames (2/3 s) and then releasing; the second argument is the
        // "Y"/"N" hold flag the pad sends.
        Tap(Fire, "Y");
        Play.Frames(20);
        Tap(Fire, "N");

        float lost = enemy.HP_Max - enemy.HP;
        Assert.True(lost > 0);
        // Whatever the enemy lost must equal exactly what was added to this class's stage tally,
        // within 0.01.
        Assert.Equal(tally + lost, StageDamage(Class), 0.01f);
        Play.Frames(20);
        // 20 more frames after release with no further loss shows that the gun stopped firing when
        // let go.
        Assert.Equal(enemy.HP_Max - lost, enemy.HP);
    }

    [Theory]
    [InlineData("AirStriker", "SlimeMissile_Bazooka")]
    [InlineData("Archer", "SlimeMissile_Bow")]
    [InlineData("RedArcher", "SlimeMissile_RedBow")]
    [InlineData("Ninja", "SlimeMissile_Dot")]
    [InlineData("Hunter", "SlimeMissile_Dot2")]
    public void Firing_a_launcher_sends_its_missile_out_through_the_missile_manager_to_the_enemy_ahead(string Class, string Missile)
    {
        GameObject slime = Stage(Class);
        Transform body = slime.transform.Find("Slime_Default");
        // The slime walks right for 1 s first, so the launch point can be checked against a
        // position other than the start.
        Tap("MoveChange", "right");
        Play.Frames(30);
        Tap("MoveChange", "");
        Enemy_Class enemy = Target(body.position + new Vector3(6, 0, 0));
        float tally = StageDamage(Class);

        Tap("FireAndStop", "Y");
        Play.Frames(3);
        Tap("FireAndStop", "N");
        // It leaves from where the slime has walked to.
        Assert.InRange(Engine.Roots().First(g => g.name == Missile && g.activeSelf).transform.position.x, body.position.x - 1, body.position.x + 4);

        // 90 frames (3 s) gives the missile time to fly the 6 units and hit; the tally must again
        // match the HP lost.
        Play.Frames(90);
        Assert.True(enemy.HP < enemy.HP_Max);
        Assert.Equal(tally + enemy.HP_Max - enemy.HP, StageDamage(Class), 0.01f);
    }

    [Theory]
    [InlineData("Gunner")]
    [InlineData("AirStriker")]
    [InlineData("Archer")]
    [InlineData("RedArcher")]
    [InlineData("Shotgunner")]
    public void Aiming_turns_the_gun_at_100_degrees_a_second_while_held(string Class)
    {
        GameObject slime = Stage(Class);
        Transform gun = slime.transform.Find("Gun");

        // 15 frames (0.5 s) up at 100° a second gives 50°; the 15 frames with "none" after it must
        // leave the angle there.
        Tap("GunUpDownChange", "up");
        Play.Frames(15);
        Tap("GunUpDownChange", "none");
        Play.Frames(15);
        Assert.InRange(gun.eulerAngles.z, 49f, 51f);

        // 30 frames (1 s) down turns it by 100°, from 50° to -50°, which eulerAngles reads as
        // 310°.
        Tap("GunUpDownChange", "down");
        Play.Frames(30);
        Tap("GunUpDownChange", "none");
        Assert.InRange(gun.eulerAngles.z, 360f - 51f, 360f - 49f);

        // A gun without a guide line (Awake leaves it unset) aims all the same.
        slime.GetComponent<Slime_Class>().Guide_Line = null;
        Tap("GunUpDownChange", "up");
        Play.Frames(30);
        Tap("GunUpDownChange", "none");
        Assert.InRange(gun.eulerAngles.z, 49f, 51f);
    }

    [Fact]
    public void A_shotgunners_defence_fire_shoots_up_at_45_degrees_its_normal_fire_level()
    {
        GameObject slime = Stage("Shotgunner");
        // Out of the gun's range check, which would turn it at the enemy.
        Enemy_Class enemy = Target(slime.transform.Find("Gun").position + new Vector3(9, 9, 0), 3f);

        Tap("FireAndStop", "Y");
        Play.Frames(5);
        Tap("FireAndStop", "N");
        // Normal fire for 5 frames leaves the enemy unhurt, so the level fire does not reach the
        // 45° line.
        Assert.Equal(enemy.HP_Max, enemy.HP);

        // The defence fire held for 20 frames must then hurt the same enemy.
        Tap("DefenceFireAndStop", "Y");
        Play.Frames(20);
        Tap("DefenceFireAndStop", "N");
        Assert.True(enemy.HP < enemy.HP_Max);
    }

    [Fact]
    public void A_turreters_wide_fire_spreads_two_and_a_half_times_its_normal_fire()
    {
        GameObject slime = Stage("Turreter");
        Turret_Cntr turret = slime.transform.Find("Turret").GetComponent<Turret_Cntr>();

        Tap("TurretWideFireAndStop", "Y");
        // Both fire modes are checked straight after the tap, with no frame in between: the spread
        // is set on the tap itself, and normal fire sets it back.
        Assert.Equal(turret.Orgin_RandomAmount * 2.5f, turret.RandomAmount);
        Tap("TurretFireAndStop", "Y");
        Assert.Equal(turret.Orgin_RandomAmount, turret.RandomAmount);
    }

    [Fact]
    public void A_sniper_aims_with_the_camera_zoomed_to_half_its_range_and_fires_one_shot()
    {
        GameObject slime = Stage("Sniper");
        Snipergun_Cntr rifle = slime.GetComponent<Sniper_Cntr>().SPGC;
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(6, 0, 0));

        Tap("Aiming");
        Play.Frames(15);
        Assert.Equal("Y", rifle.Aiminging_YN);
        Assert.Equal(rifle.Gun_Range_Max / 2, Play.Find<Camera>("Main_Camera").orthographicSize, 2);

        Tap("Fire");
        Assert.Equal(enemy.HP_Max - rifle.Gun_Damage, enemy.HP);
        Assert.Equal(rifle.Bullet_Count_Max - 1, rifle.Bullet_Count);
    }

    [Fact]
    public void A_defenders_shield_tilts_takes_the_shots_stops_hurts_and_pushes_back_an_enemy_and_its_dash_charges_ahead_harder()
    {
        GameObject slime = Stage("Defender");
        Defender_Cntr defender = slime.GetComponent<Defender_Cntr>();

        Tap("ShieldUpDownChange", "up");
        Play.Frames(15);
        // After 15 frames (0.5 s) the shield is near 80°, which is 160° a second; after 30 frames
        // it would be past 90°, so the exact 90° below shows the angle is held at that limit.
        Assert.InRange(defender.ShieldAngle, 79f, 81f);
        Play.Frames(15);
        Tap("ShieldUpDownChange", "none");
        Assert.Equal(90f, defender.ShieldAngle);
        Assert.Equal(90f, defender.Shield.transform.eulerAngles.z, 2);

        // A gunner walks in, shooting: its first shot (after 2 s) hits the shield, not the body,
        // and then the shield stops it, hurts it and pushes it back Knockback_Power / 2.
        defender.SHC.Knockback_Power = 12;
        // The shield's base damage is kept so that the dash's 1.5 times and the 2.5 times total
        // below can be worked out from it.
        float damage = defender.SHC.Damage;
        // Type 3 is a gunner, placed 5 units ahead of the body at normal scale.
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(5, 0, 0), 1f, 3);
        // The wait is capped at 150 frames (5 s) and ends on the first frame the enemy loses HP,
        // which is the shield's first hit on it.
        for (int i = 0; i < 150 && enemy.HP == enemy.HP_Max; i++) Play.Frames(1);
        // The shield has lost more than 50 HP and the defender's own HP is untouched, so the shots
        // landed on the shield.
        Assert.True(defender.SHC.HP < defender.SHC.HP_Max - 50);
        Assert.Equal(defender.HP_Max, defender.HP);
        Assert.Equal(enemy.HP_Max - damage, enemy.HP, 3);
        Assert.Equal(damage, Data_Manager_Cntr.StageDamage_Defender, 3);
        Play.Frames(15);
        // The enemy's left edge (centre − 0.5) minus the shield's right edge (centre + 0.2); with
        // Knockback_Power at 12 the gap must be 6, to one decimal.
        float gap = enemy.transform.position.x - 0.5f - (defender.Shield.transform.position.x + 0.2f);   // the half widths
        Assert.Equal(6, gap, 1);

        float x = slime.transform.position.x;
        Tap("DefenderDash");
        // Damage is read on the tap itself: 1.5 times the base while the dash lasts.
        Assert.Equal(damage * 1.5f, defender.SHC.Damage);
        Play.Frames(35);
        // After 35 frames the slime has gone about 10 ahead and the damage is back to the base
        // value.
        Assert.InRange(slime.transform.position.x, x + 9.5f, x + 10.5f);
        Assert.Equal(damage, defender.SHC.Damage);
        // Total loss is the base hit plus the dash hit: 1 + 1.5 = 2.5 times the base, both on the
        // enemy and in the tally.
        Assert.Equal(enemy.HP_Max - damage * 2.5f, enemy.HP, 3);
        Assert.Equal(damage * 2.5f, Data_Manager_Cntr.StageDamage_Defender, 3);
        Assert.True(enemy.transform.position.x > slime.transform.Find("Shield").position.x);
    }

    [Fact]
    public void A_sworders_dash_cuts_every_enemy_ahead_for_twenty_times_its_sword_and_then_cools_down()
    {
        GameObject slime = Stage("Sworder");
        Sworder_Cntr sworder = slime.GetComponent<Sworder_Cntr>();
        Sword_Cntr sword = slime.transform.Find("Sword").GetComponent<Sword_Cntr>();
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(8, 0, 0));
        // The wait is capped at 300 frames (10 s) and ends once DashSwordTime has reached
        // DashSwordDelay, so the first dash is allowed.
        for (int i = 0; i < 300 && sworder.DashSwordTime < sworder.DashSwordDelay; i++) Play.Frames(1);
        float x = slime.transform.position.x;

        Tap("SworderDash");
        Play.Frames(10);
        // Within 10 frames the enemy 8 ahead loses exactly 20 times the sword's damage.
        Assert.Equal(enemy.HP_Max - sword.Damage * 20, enemy.HP);
        Play.Frames(30);
        // 40 frames after the tap the slime stands about 15 ahead of where the dash began.
        Assert.InRange(slime.transform.position.x, x + 14.5f, x + 15.5f);

        float hp = enemy.HP;
        // A second dash straight after the first must do no damage, because the cooldown has
        // started again.
        Tap("SworderDash");
        Play.Frames(10);
        Assert.Equal(hp, enemy.HP);
    }

    [Fact]
    public void A_sworders_spinning_sword_cuts_the_enemy_inside_it_once_per_damage_delay()
    {
        GameObject slime = Stage("Sworder");
        Transform sword = slime.transform.Find("Sword");
        // The enemy is placed at the sword's own position, inside the spin.
        Enemy_Class enemy = Target(sword.position);

        Tap("RotateAndStop", "Y");
        Play.Frames(15);
        Tap("RotateAndStop", "N");

        float hits = (enemy.HP_Max - enemy.HP) / sword.GetComponent<Sword_Cntr>().Damage;
        // 15 frames of spinning must come to three hits' worth of damage, to one decimal place.
        Assert.Equal(3f, hits, 1);
        Play.Frames(1);
        // One frame after the release the sword is back at 0°.
        Assert.Equal(0f, sword.eulerAngles.z);
    }

    [Fact]
    public void A_bomber_aims_charges_and_throws_a_bomb_and_its_volley_empties_the_magazine()
    {
        GameObject slime = Stage("Bomber");
        Bomber_Cntr bomber = slime.GetComponent<Bomber_Cntr>();

        Tap("BombAngleUpDownChange", "down");
        Play.Frames(15);
        Tap("BombAngleUpDownChange", "none");
        // 15 frames (0.5 s) down leaves GunAngle near -5°, that is 10° a second.
        Assert.InRange(bomber.GunAngle, -6f, -4f);

        Tap("BombFireAndStop", "Y");
        Play.Frames(15);
        // Half a second of charge fills the gauge to about half of Bomber_Throw_Power_Max (between
        // 45% and 55%).
        Assert.InRange(bomber.Power_Gage.value, bomber.Bomber_Throw_Power_Max * 0.45f, bomber.Bomber_Throw_Power_Max * 0.55f);
        Tap("BombFireAndStop", "N");
        Play.Frames(1);
        Assert.Equal(bomber.Bullet_Count_Max - 1, bomber.Bullet_Count);
        // Single requires exactly one root object named SlimeBullet_Bomb_1, and it must be active
        // right after the throw.
        GameObject bomb = Engine.Roots().Single(g => g.name == "SlimeBullet_Bomb_1");
        Assert.True(bomb.activeSelf);

        // AllFire for 30 frames empties the magazine and starts the reload.
        Tap("AllFire");
        Play.Frames(30);
        Assert.Equal(0f, bomber.Bullet_Count);
        Assert.Equal("Y", bomber.Reloading_YN);
        // 150 frames (5 s) later the thrown bomb is no longer active.
        Play.Frames(150);
        Assert.False(bomb.activeSelf);
    }

    [Theory]
    [InlineData("BigSworder", 2)]
    [InlineData("GunSworder", 2)]
    [InlineData("Sickler", 12)]
    public void A_charged_sword_strikes_the_enemy_ahead_on_release_and_a_quick_release_does_nothing(string Class, float ahead)
    {
        GameObject slime = Stage(Class);
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(ahead, 0, 0));

        // A 2-frame charge followed by a release must not hurt the enemy during the next 60
        // frames.
        Tap("ChargeSword");
        Play.Frames(2);
        Tap("SwordAttack");
        Play.Frames(60);
        Assert.Equal(enemy.HP_Max, enemy.HP);

        Tap("ChargeSword");
        Play.Frames(90);
        // The 90-frame charge can let the first enemy walk, so it is put back `ahead` units in
        // front, and a second enemy with its own name is called at the same spot.
        enemy.transform.position = slime.transform.Find("Slime_Default").position + new Vector3(ahead, 0, 0);
        Enemy_Class second = Target(enemy.transform.position, name: "Enemy_Second");
        float tally = StageDamage(Class);
        Tap("SwordAttack");
        Play.Frames(60);
        Assert.True(enemy.HP < enemy.HP_Max);
        // Both enemies' losses together must equal the increase in the class's tally.
        Assert.Equal(tally + enemy.HP_Max - enemy.HP + second.HP_Max - second.HP, StageDamage(Class), 0.01f);

        // The struck enemies (the GunSworder's knocked up) are back on the land and walk on.
        Play.Frames(120);
        foreach (Enemy_Class e in new[] { enemy, second })
        {
            float x = e.transform.position.x;
            Play.Frames(10);
            Assert.True(e.transform.position.x < x && e.transform.position.y < 0.5f);
        }
    }

    [Theory]
    [InlineData("RedArcher", "WindShot")]
    [InlineData("Sickler", "IE_SickleThrow")]
    public void The_wind_shot_and_the_full_rage_throw_go_through_the_pads_spend_their_charge_and_hit(string Class, string Shot)
    {
        GameObject slime = Stage(Class);
        // Only the class under test has one of these two components, so the other lookup gives
        // null and the branches below go by which one is present.
        RedArcher_Cntr archer = slime.GetComponent<RedArcher_Cntr>();
        Sickler_Cntr sickler = slime.GetComponent<Sickler_Cntr>();
        // The charge is set to full by hand (WindArrowTime 30, or Rage 100) so that the shot is
        // allowed at once.
        if (archer != null) archer.WindArrowTime = 30; else sickler.Rage = 100;
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(8, 0, 0));

        Tap(Shot);
        Play.Frames(1);
        // One frame after the tap the charge must already be spent down to zero.
        Assert.Equal(0f, archer != null ? archer.WindArrowTime : sickler.Rage);
        Play.Frames(60);
        Assert.True(enemy.HP < enemy.HP_Max);
    }

    [Fact]
    public void An_axers_swing_hits_what_is_under_its_axe_and_fills_its_rage()
    {
        GameObject slime = Stage("Axer");
        Axer_Cntr axer = slime.GetComponent<Axer_Cntr>();
        Axe_Cntr axe = slime.transform.Find("Sword").GetComponent<Axe_Cntr>();
        // The enemy is placed at the axe's Damage_Point, under the blade.
        Enemy_Class enemy = Target(slime.transform.Find("Sword/Damage_Point").position);

        Tap("IE_AxeAttack");
        Play.Frames(5);
        Tap("IE_AxeAttack");
        Play.Frames(5);

        // The two swings 5 frames apart cost the enemy exactly one axe.Damage and raise the rage
        // by exactly one Rage_Plus.
        Assert.Equal(enemy.HP_Max - axe.Damage, enemy.HP);
        Assert.Equal(axer.Rage_Plus, axer.Rage);

        // Its rage attack swings double blows until RageDelay is over.
        axer.Rage = 100;
        Tap("IE_AxeAttackRage");
        Play.Frames(90);
        Assert.True(enemy.HP < enemy.HP_Max - axe.Damage * 5);
    }

    [Fact]
    public void A_wizards_thunder_strikes_while_held_at_its_mana_cost_and_stops_when_let_go()
    {
        GameObject slime = Stage("Wizard");
        Wizard_Cntr wizard = slime.GetComponent<Wizard_Cntr>();
        float mp = wizard.MP;

        Tap("ChangeMakeThunder_YN", "Y");
        Play.Frames(20);
        Tap("ChangeMakeThunder_YN", "N");

        // The 20 frames held is 2/3 s, so MP_RegenPerSecond * 20 / 30 is added back before the MP
        // spent is divided by ThunderMana, e.g. 100 + 2 − 62 = 40, and 40 / 20 gives 2 strikes.
        float strikes = (mp + wizard.MP_RegenPerSecond * 20 / 30f - wizard.MP) / wizard.ThunderMana;
        Assert.Equal(2f, strikes, 1);
        Assert.Contains(Engine.Roots(), g => g.name == "Ani_Blue_Laser");
        mp = wizard.MP;
        // After the release no more thunder is paid for, so MP must rise again over 20 frames.
        Play.Frames(20);
        Assert.True(wizard.MP > mp);
    }

    [Fact]
    public void A_wizards_electric_ball_hurts_and_slows_the_enemy_at_its_point()
    {
        GameObject slime = Stage("Wizard");
        Wizard_Cntr wizard = slime.GetComponent<Wizard_Cntr>();
        // The enemy is placed at the wizard's Damage_Point, measured from the body.
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + wizard.Damage_Point);
        float mp = wizard.MP, speed = enemy.MoveSpeed;

        Tap("MakeElecBall");
        Play.Frames(2);

        // Two frames after the tap the MP has gone down by ElecBallMana, compared to whole units
        // so that a little regen does not matter.
        Assert.Equal(mp - wizard.ElecBallMana, wizard.MP, 0);
        Assert.Equal(enemy.HP_Max - slime.transform.Find("Scroll").GetComponent<Scroll_Cntr>().Damage, enemy.HP);
        Assert.True(enemy.MoveSpeed < speed);
    }

    [Fact]
    public void An_icers_ice_wall_raises_ten_walls_ahead_for_its_mana()
    {
        GameObject slime = Stage("Icer");
        Icer_Cntr icer = slime.GetComponent<Icer_Cntr>();
        Enemy_Class enemy = Target(slime.transform.Find("Slime_Default").position + new Vector3(9, 0, 0));
        float mp = icer.MP;

        Tap("IceWall");
        Play.Frames(45);

        // The MP may be up to 10 above mp − IceWallMana, which leaves room for regen during the 45
        // frames.
        Assert.InRange(icer.MP, mp - icer.IceWallMana, mp - icer.IceWallMana + 10);
        // Exactly ten Ani_ice_Wall root objects must exist after 45 frames, and the enemy 9 ahead
        // must have been hurt by them.
        Assert.Equal(10, Engine.Roots().Count(g => g.name == "Ani_ice_Wall"));
        Assert.True(enemy.HP < enemy.HP_Max);
    }

    [Fact]
    public void An_archers_mini_portal_opens_beside_it_and_the_next_one_closes_the_last()
    {
        GameObject slime = Stage("Archer");

        Tap("CallMiniPortal");
        // The first portal is active straight after the tap, before any frame has run.
        GameObject first = GameObject.Find("Ani_BluePortal_Mini_Strike");
        Assert.True(first.activeSelf);

        Tap("CallMiniPortal");
        Play.Frames(40);
        // 40 frames after the second call, the first portal object is inactive and a portal found
        // by that name is active.
        Assert.False(first.activeSelf);
        Assert.True(GameObject.Find("Ani_BluePortal_Mini_Strike").activeSelf);
    }

    [Theory]
    [InlineData("Ninja")]
    [InlineData("Hunter")]
    public void Out_of_dots_the_warning_sounds_at_most_once_a_second(string Class)
    {
        GameObject slime = Stage(Class);
        AudioClip warning = Play.Find<Sound_Manager_Cntr>("Sound_Manager").Sound_NoDot;
        // Counts the active root objects whose AudioSource holds the no-dot clip.
        Func<int> playing = () => Engine.Roots().Count(g => g.activeSelf && g.GetComponent<AudioSource>() != null && g.GetComponent<AudioSource>().clip == warning);

        Tap("NoDot");
        Assert.Equal(1, playing());
        // A second tap with no frame in between must not start a second warning.
        Tap("NoDot");
        Assert.Equal(1, playing());
    }

    [Theory]
    [InlineData("Defender")] [InlineData("Gunner")] [InlineData("Sniper")] [InlineData("Turreter")] [InlineData("Bomber")]
    [InlineData("Sworder")] [InlineData("Shotgunner")] [InlineData("AirStriker")] [InlineData("Archer")] [InlineData("RedArcher")]
    [InlineData("BigSworder")] [InlineData("GunSworder")] [InlineData("Sickler")] [InlineData("Axer")] [InlineData("Wizard")]
    [InlineData("Icer")] [InlineData("Ninja")] [InlineData("Hunter")]
    public void The_ability_starts_once_its_cooldown_is_over_flashes_the_skill_and_ends_after_its_duration(string Class)
    {
        GameObject slime = Stage(Class);
        Slime_Class skill = slime.GetComponent<Slime_Class>();
        GameObject flash = GameObject.Find("Status_Canvas/UI").transform.Find("Power_Slime").gameObject;
        // A fresh stage starts with the ability still cooling down, so the first tap below must be
        // refused and the skill flash stay hidden.
        Assert.True(skill.AblityTime <= skill.AblityDelay);

        Tap("Ability");
        Assert.Equal("N", skill.AblityStatus);
        Assert.False(flash.activeSelf);

        // The wait is capped at 600 frames (20 s) and ends once AblityTime has passed AblityDelay.
        for (int i = 0; i < 600 && skill.AblityTime <= skill.AblityDelay; i++) Play.Frames(1);
        Tap("Ability");
        Assert.Equal("Y", skill.AblityStatus);
        // Starting the ability sets AblityStatus to "Y", resets AblityTime to zero and shows
        // Power_Slime under Status_Canvas/UI.
        Assert.Equal(0f, skill.AblityTime);
        Assert.True(flash.activeSelf);

        // The wait is the duration in frames plus 120 (4 s) of margin, and the whole-second cast
        // drops any fraction of AblityDuration.
        Play.Frames(30 * (int)skill.AblityDuration + 120);
        Assert.Equal("N", skill.AblityStatus);
        // For the Hunter and the Ninja the ability's end must also leave MP no higher than MP_Max.
        if (skill is Hunter_Cntr hunter) Assert.True(hunter.MP <= hunter.MP_Max);
        if (skill is Ninja_Cntr ninja) Assert.True(ninja.MP <= ninja.MP_Max);
    }

    [Fact]
    public void A_gunners_ability_fires_harder_from_an_endless_magazine_until_it_ends()
    {
        GameObject slime = Stage("Gunner");
        Gunner_Cntr gunner = slime.GetComponent<Gunner_Cntr>();
        float damage = gunner.GC.Damge, magazine = gunner.GC.Bullet_Count_Max;
        for (int i = 0; i < 600 && gunner.AblityTime <= gunner.AblityDelay; i++) Play.Frames(1);

        Tap("Ability");
        // While the ability runs, Damge is 1.5 times the base and Bullet_Count is 1000000.
        Assert.Equal(damage * 1.5f, gunner.GC.Damge);
        Assert.Equal(1000000f, gunner.GC.Bullet_Count);

        Play.Frames(30 * (int)gunner.AblityDuration + 60);
        Assert.Equal(damage, gunner.GC.Damge);
        // 60 frames after the duration ends, the damage is back to the base and the magazine size
        // is unchanged.
        Assert.Equal(magazine, gunner.GC.Bullet_Count_Max);
    }

    /// <summary>
    /// Air strikes go through AirStrike_Manager under Manager, not through Party_Manager.
    /// </summary>
    static void Strike(string Type) { Play.Tap("Manager/AirStrike_Manager", "AirStrikeGo", Type); }

    [Theory]
    [InlineData("Missile", "Current_Charge", 10, "Ani_BluePortal_Strike")]
    [InlineData("Arrow", "Current_Charge_Arrow", 10, "Ani_WhitePortal_Strike")]
    [InlineData("Bullet", "Current_Charge_Bullet", 100, "Ani_YellowPortal_Strike")]
    [InlineData("Dragon", "Current_Charge_Dragon", 100, "Dragon")]
    public void A_charged_air_strike_comes_and_spends_its_saved_charge_and_an_uncharged_one_is_refused(string Type, string Charge, int Ready, string Shows)
    {
        // The stage is built with the charge one short of Ready, so the strike must be refused and
        // show nothing.
        Stage("Gunner", () => ObscuredPrefs.SetInt(Charge, Ready - 1));
        Strike(Type);
        Play.Frames(2);
        Assert.DoesNotContain(Engine.Roots(), g => g.name == Shows && g.activeSelf);

        // The second Stage call begins again from the title, this time with the charge exactly at
        // Ready.
        Stage("Gunner", () => ObscuredPrefs.SetInt(Charge, Ready));
        Strike(Type);
        Play.Frames(2);
        Assert.Contains(Engine.Roots(), g => g.name == Shows && g.activeSelf);
        // The wait is capped at 900 frames (30 s) and ends once the saved charge, read back as a
        // string, is "0".
        for (int i = 0; i < 900 && Play.Pref(Charge) != "0"; i++) Play.Frames(1);
        Assert.Equal("0", Play.Pref(Charge));
    }

    [Fact]
    public void Each_kill_charges_one_air_strike_at_random_and_the_charge_is_saved()
    {
        Stage("Gunner");
        string[] keys = { "Current_Charge", "Current_Charge_Arrow", "Current_Charge_Bullet", "Current_Charge_Dragon" };
        // Each index matches keys: a kill may add 1 to the missile or arrow charge, 3 to the
        // bullet charge or 2 to the dragon charge.
        int[] gain = { 1, 1, 3, 2 };
        for (int kill = 1; kill <= 8; kill++)
        {
            int[] before = keys.Select(k => ObscuredPrefs.GetInt(k)).ToArray();
            // The enemy is called far off at x = 100, so that no slime can reach it, and is killed
            // at once with a hurt of 1000000.
            Target(new Vector3(100, 0, 0)).SendMessage("Hurt", 1000000f);
            int[] added = keys.Select((k, i) => ObscuredPrefs.GetInt(k) - before[i]).ToArray();
            // Exactly one of the four charges changed, and by the amount listed for that charge.
            Assert.Single(added, a => a != 0);
            Assert.Contains(Enumerable.Range(0, 4), i => added[i] == gain[i]);
            // Two frames pass before the next kill, so each kill's change is counted separately.
            Play.Frames(2);
        }
    }
}
