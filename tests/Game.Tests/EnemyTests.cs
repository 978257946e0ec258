// The enemy side in Stage_1 (PlayType Control, stage 1) as the host runs it: waves, hits, deaths,
// the goal, the defence lines and the boss.
using System;
using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test begins with StartStage, so each one runs against a fresh stage 1 with its first wave
/// fully spawned.
/// </summary>
public class EnemyTests
{
    /// <summary>A title run past the tutorial, then Loading_1 into Stage_1 until the first wave is out.</summary>
    static Stage_Cntr StartStage()
    {
        Play.Stage("Control", 1);
        Wave_Manager_Cntr wmc = Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager");
        // Waits until the first wave's whole list has been spawned, that is until Current_Enemy_No
        // catches up with arr_Current_Wave.Count, or fails after 900 frames.
        RunUntil(() => wmc.Current_Wave_No == 1 && wmc.Current_Enemy_No == wmc.arr_Current_Wave.Count, 900);
        return Play.Find<Stage_Cntr>("Manager/Stage_Manager");
    }

    static void RunUntil(Func<bool> done, int maxFrames)
    {
        // Checks done before each frame, so a condition already met costs no frames; the assert
        // after the loop turns a timeout into a failed test rather than a silent pass.
        for (int i = 0; i < maxFrames && !done(); i++) Play.Frames(1);
        Assert.True(done());
    }

    static Enemy_Class[] Enemies()
    {
        return GameObject.FindGameObjectsWithTag("Enemy").Select(e => e.GetComponent<Enemy_Class>()).ToArray();
    }

    /// <summary>
    /// Goes through SendMessage on the object named Enemy_Manager, so the Hashtable reaches its
    /// CallEnemy handler as the one argument.
    /// </summary>
    static void CallEnemy(Hashtable ht) { GameObject.Find("Enemy_Manager").SendMessage("CallEnemy", ht); }

    [Fact]
    public void A_wave_spawns_its_enemies_as_the_wave_manager_built_them()
    {
        StartStage();
        ArrayList wave = Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager").arr_Current_Wave;
        Enemy_Class[] enemies = Enemies();

        // The wave list and the spawned enemies are compared as sorted levels and types, so spawn
        // order does not matter.
        Assert.Equal(wave.Count, enemies.Length);
        Assert.Equal(wave.Cast<Hashtable>().Select(h => (int)h["Level"]).OrderBy(l => l), enemies.Select(e => e.Level).OrderBy(l => l));
        Assert.Equal(wave.Cast<Hashtable>().Select(h => (int)h["Type"]).OrderBy(t => t), enemies.Select(e => e.Enemy_Type).OrderBy(t => t));
        Assert.All(enemies, e => Assert.Equal("enemy_name_1", e.Enemy_Name));
        // Stage 1's wave: one shield bearer, three of type 1 and the semi-boss closing it.
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemy_Shield"));
        // Five enemies in all: four at level 4 and the level 8 semi-boss.
        Assert.Equal(new[] { 4, 4, 4, 4, 8 }, enemies.Select(e => e.Level).OrderBy(l => l));
    }

    [Fact]
    public void An_enemy_hit_below_zero_dies_once_pays_medals_and_experience_and_the_wave_ends_when_none_is_left()
    {
        StartStage();
        Wave_Manager_Cntr wmc = Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager");
        int medals = ObscuredPrefs.GetInt("Medal_Count"), exp = ObscuredPrefs.GetInt("Current_Exp");
        Enemy_Class[] enemies = Enemies();

        Enemy_Class first = enemies[0];
        first.gameObject.SendMessage("Hurt", first.HP);
        Assert.True(first.gameObject.activeInHierarchy);   // exactly 0 HP still stands
        first.gameObject.SendMessage("Hurt", 1f);
        Assert.False(first.gameObject.activeInHierarchy);
        // Death pays medals equal to the enemy's Level.
        Assert.Equal(medals + first.Level, ObscuredPrefs.GetInt("Medal_Count"));
        // A second Die on the dead enemy must not pay again.
        first.gameObject.SendMessage("Die");
        Assert.Equal(medals + first.Level, ObscuredPrefs.GetInt("Medal_Count"));

        // HP + 1 pushes each remaining enemy below zero in one hit.
        foreach (Enemy_Class e in enemies.Skip(1)) e.gameObject.SendMessage("Hurt", e.HP + 1f);
        // The sum includes the first enemy, already paid; with the stage 1 wave that is 4 + 4 + 4
        // + 4 + 8 = 24, gained as both medals and experience.
        int levels = enemies.Sum(e => e.Level);
        Assert.Equal(medals + levels, ObscuredPrefs.GetInt("Medal_Count"));
        Assert.Equal(exp + levels, ObscuredPrefs.GetInt("Current_Exp"));

        // With no enemy left the next wave starts within 60 frames, and its enemies appear within
        // 60 more.
        RunUntil(() => wmc.Current_Wave_No == 2, 60);
        RunUntil(() => Enemies().Length > 0, 60);
        // Stage 1 has three waves, as the timer text shows.
        Assert.Equal("WAVE 2 / 3", GameObject.Find("Wave_Timer/Timer_Text_Normal").GetComponent<Text>().text);
    }

    [Fact]
    public void An_enemy_reaching_the_goal_is_put_away_and_costs_a_life()
    {
        StartStage();
        // The goal wall of the scene (a trigger), moved just left of the enemies of the wave.
        GameObject goal = GameObject.Find("Wall_Goal");
        // At x 25 the first enemy reaches the trigger within the 300 frames allowed below.
        goal.transform.position = new Vector3(25f, 0, 0);
        Wall_Goal_Cntr wgc = goal.GetComponent<Wall_Goal_Cntr>();
        int medals = ObscuredPrefs.GetInt("Medal_Count");
        GameObject first = GameObject.Find("Enemy_1");

        // Waits for the heart count to reach 9, one life lost.
        RunUntil(() => wgc.Current_Heart == 9, 300);
        Assert.False(first.activeSelf);
        // The other four enemies remain, and reaching the goal pays no medals.
        Assert.Equal(4, Enemies().Length);
        Assert.Equal("9", GameObject.Find("Heart/Text_Count").GetComponent<Text>().text);
        Assert.Equal(medals, ObscuredPrefs.GetInt("Medal_Count"));
    }

    [Fact]
    public void The_wave_timer_running_out_breaks_the_line_and_the_next_line_gets_a_fresh_timer()
    {
        Stage_Cntr stc = StartStage();
        Assert.Equal("First", stc.CurrentLine);

        // A nearly spent timer runs out within the next three frames, breaking the current line.
        stc.Wave_Time = 0.01f;
        Play.Frames(3);
        Assert.Equal("Second", stc.CurrentLine);
        // The new line's timer starts close to Wave_Time_Max.
        Assert.True(stc.Wave_Time > stc.Wave_Time_Max - 1f);

        // The camera repeats LineBreak("First") while its lead stands behind it: no further break.
        GameObject.Find("Wall_First_Line").GetComponent<Enemy_Wall_Cntr>().LineBreak("First");
        Assert.Equal("Second", stc.CurrentLine);

        stc.Wave_Time = 0.01f;
        Play.Frames(3);
        Assert.Equal("Last", stc.CurrentLine);
        // Even after the last line is reached the stage stays in progress.
        Assert.Equal("Doing", stc.StageStatus);
    }

    [Fact]
    public void A_lead_on_the_last_line_breaks_the_first_two_lines_at_once()
    {
        Stage_Cntr stc = StartStage();
        Enemy_Wall_Cntr wall = GameObject.Find("Wall_First_Line").GetComponent<Enemy_Wall_Cntr>();
        // Breaking Second while on First skips straight to Last; a later break of First does not
        // move the line back.
        wall.LineBreak("Second");
        Assert.Equal("Last", stc.CurrentLine);
        wall.LineBreak("First");
        Assert.Equal("Last", stc.CurrentLine);
    }

    [Fact]
    public void The_boss_dying_completes_the_stage()
    {
        Stage_Cntr stc = StartStage();
        Assert.Equal(0, ObscuredPrefs.GetInt("Clear_Max_Stage"));
        // What Wave_Manager_Cntr does after the last wave.
        stc.StageStatus = "Boss";
        // Boss 1 is called by message as a button would, with its number as a string.
        Play.Tap("Manager/Boss_Manager", "CallBoss", "1");

        Enemy_Class boss = GameObject.Find("Enemy_Boss/Enemy").GetComponent<Enemy_Class>();
        // Boss 1 comes at Level 10 with 1000 HP, held kinematic, and its life bar shows current
        // and maximum HP.
        Assert.Equal(10, boss.Level);
        Assert.Equal(1000f, boss.HP_Max);
        Assert.True(boss.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Equal("1000  /  1000", GameObject.Find("Status_Canvas/BossLife/Text_Life").GetComponent<Text>().text);

        // 600 leaves 400 HP, so it stands; the second 600 takes it to minus 200 and it dies.
        boss.gameObject.SendMessage("Hurt", 600f);
        Assert.True(boss.gameObject.activeInHierarchy);
        boss.gameObject.SendMessage("Hurt", 600f);
        Assert.False(boss.gameObject.activeInHierarchy);
        Assert.Empty(Enemies());

        // Clearing stage 1 raises Clear_Max_Stage from 0 to 1, and the time scale is back at 1 by
        // then.
        RunUntil(() => ObscuredPrefs.GetInt("Clear_Max_Stage") == 1, 300);
        Assert.Equal("Completed", stc.StageStatus);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void CallEnemy_takes_the_tutorials_pack_and_reuses_put_away_enemies_of_the_same_type()
    {
        StartStage();
        GameObject points = GameObject.Find("Enemy_Start_Point");
        // Start point 101 is a child found or made under Enemy_Start_Point, then placed at (12,
        // 1).
        points.transform.FindChild("101").position = new Vector3(12f, 1f, 0);

        // The tutorial sends Scale as an int and StartPoint as a string.
        CallEnemy(new Hashtable { { "Type", 5 }, { "Scale", 1 }, { "StartPoint", "101" }, { "Level", 1 }, { "Name", "Tuto_Enemy" }, { "Tuto_YN", "Y" } });
        GameObject tuto = GameObject.Find("Tuto_Enemy");
        Enemy_Class ec = tuto.transform.FindChild("Enemy").GetComponent<Enemy_Class>();
        Assert.Equal(new Vector3(12f, 1f, 0), ec.transform.position);
        // A tutorial enemy stands still: speed 0 and the same x after 30 frames.
        Assert.Equal(0f, ec.MoveSpeed);
        Play.Frames(30);
        Assert.Equal(12f, ec.transform.position.x);

        // Put away twice; the repeat must not break the reuse below.
        GameObject.Find("Enemy_Manager").SendMessage("UncallEnemy", new ArrayList { "Tuto_Enemy", tuto });
        GameObject.Find("Enemy_Manager").SendMessage("UncallEnemy", new ArrayList { "Tuto_Enemy", tuto });
        Hashtable wave = new Hashtable { { "Type", 5 }, { "Scale", 1.5f }, { "StartPoint", 3 }, { "Level", 4 } };
        // Two calls with the same wave pack leave two active type 5 enemies, one of them the
        // reused tutorial object, now renamed Enemy_.
        CallEnemy(wave);
        CallEnemy(wave);
        Assert.True(tuto.activeSelf);
        Assert.StartsWith("Enemy_", tuto.name);
        // Wave values replace the tutorial ones: speed 1, scale 1.5 from the float Scale, and
        // HP_Max 40 at Level 4.
        Assert.Equal(1f, ec.MoveSpeed);
        Assert.Equal(1.5f, ec.transform.localScale.x);
        Assert.Equal(40f, ec.HP_Max);
        Assert.Equal(2, GameObject.FindObjectsOfType<Enemy_Class>().Count(e => e.Enemy_Type == 5 && e.gameObject.activeInHierarchy));
    }

    [Fact]
    public void Hits_the_shield_takes_first_the_combo_the_slow_and_the_dragons_breath()
    {
        StartStage();
        // Type 2001 is the one shield bearer of the wave.
        Enemy_Class bearer = Enemies().Single(e => e.Enemy_Type == 2001);
        GameObject shield = GameObject.FindGameObjectWithTag("Enemy_Shield");
        Enemy_Shield_Cntr esc = shield.GetComponent<Enemy_Shield_Cntr>();
        // The shield starts with the bearer's maximum HP as its own.
        Assert.Equal(bearer.HP_Max, esc.HP);
        // A hit past the shield's HP puts it away without touching the bearer.
        shield.SendMessage("Defend_Enemy_Sword");
        shield.SendMessage("Hurt", esc.HP + 1f);
        Assert.False(shield.activeSelf);
        Assert.Equal(bearer.HP_Max, bearer.HP);

        // Only the player's own hits count toward the combo.
        Text combo = GameObject.Find("Status_Canvas/UI/Combo_Count").GetComponent<Text>();
        // HurtWithoutCombo costs HP but leaves the combo text hidden, while Hurt starts the count;
        // the two 1-point hits leave HP_Max minus 2.
        bearer.gameObject.SendMessage("HurtWithoutCombo", 1f);
        Assert.False(combo.enabled);
        bearer.gameObject.SendMessage("Hurt", 1f);
        Assert.Equal("1 HIT COMBO!", combo.text);
        Assert.Equal(bearer.HP_Max - 2f, bearer.HP);

        // Slow halves the walking speed for its time, then gives it back.
        bearer.gameObject.SendMessage("ChangeStatus", new ArrayList { "Slow", 0.5f });
        Assert.Equal(0.5f, bearer.MoveSpeed);
        // After 20 frames the slow has run out and speed is back to 1.
        Play.Frames(20);
        Assert.Equal(1f, bearer.MoveSpeed);

        // The dragon's breath hurts every enemy by twice the team level each tick.
        Enemy_Class other = Enemies().First(e => e != bearer);
        // Starting and stopping at once runs the coroutine only up to its first yield, so one tick
        // lands: with team Level L, the other enemy loses 2 × L HP.
        Play.Find<AirStrike_Manager_Cntr>("Manager/AirStrike_Manager").StartCoroutine("IE_DragonDamage");
        Play.Find<AirStrike_Manager_Cntr>("Manager/AirStrike_Manager").StopCoroutine("IE_DragonDamage");
        Assert.Equal(other.HP_Max - 2f * ObscuredPrefs.GetInt("Level"), other.HP);
    }
}
