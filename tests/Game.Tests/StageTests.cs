// The stage's jobs: Stage_1 from the title through Loading_1 as the
// lobby's Battle starts it, played with the game's own timing; enemies die as a weapon kills them,
// by "Hurt" on their "Enemy" bodies.
using System;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StageTests
{
    /// <summary>
    /// Looked up on each use, so after a scene reload it finds the new stage's Stage_Manager rather
    /// than a destroyed one.
    /// </summary>
    static Stage_Cntr Stc { get { return Play.Find<Stage_Cntr>("Manager/Stage_Manager"); } }
    /// <summary>
    /// GameObject.Find sees only active objects, so this is null until the result screen is shown.
    /// </summary>
    static GameObject Result { get { return GameObject.Find("Menu_Canvas/Mission_Completed"); } }

    static void RunUntil(Func<bool> done, int maxFrames)
    {
        // Stops as soon as DONE holds; the assert then fails the test if MAXFRAMES frames ran out
        // first.
        for (int i = 0; i < maxFrames && !done(); i++) Play.Frames(1);
        Assert.True(done());
    }

    /// <summary>Runs until the intro is over and the first wave is called.</summary>
    static Stage_Cntr Doing()
    {
        Stage_Cntr stc = Stc;
        Wave_Manager_Cntr waves = Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager");
        // 900 frames are 30 seconds at the 30 frames a second Play.Until counts; one more frame
        // follows so the wave call has had its frame.
        RunUntil(() => waves.Current_Wave_No == 1, 900);
        Play.Frames(1);
        return stc;
    }

    static void KillEnemies()
    {
        // 1e9 is sent so a single hit kills whatever the enemy's level, and every enemy present at
        // this frame gets one.
        foreach (GameObject e in GameObject.FindGameObjectsWithTag("Enemy")) e.SendMessage("Hurt", 1e9f);
    }

    /// <summary>Kills every enemy as it comes, boss included, until the result screen is up.</summary>
    static Stage_Cntr PlayToResult()
    {
        Stage_Cntr stc = Doing();
        // At most 9000 frames, five minutes of play, killing enemies each frame as they come until
        // StageStatus reads "Completed".
        for (int i = 0; i < 9000 && stc.StageStatus != "Completed"; i++) { KillEnemies(); Play.Frames(1); }
        Assert.Equal("Completed", stc.StageStatus);
        // The Restart button shows once the result screen has finished opening.
        RunUntil(() => Result.transform.Find("Restart").gameObject.activeSelf, 600);
        Play.Frames(30);   // the medal count-up goes on a little longer
        return stc;
    }

    static string Text(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    /// <summary>A component of the pause menu, which is hidden while play runs.</summary>
    static T Menu<T>(string name) where T : Component { return GameObject.Find("Menu_Canvas").transform.Find("Screen_Puase_Menu/" + name).GetComponent<T>(); }

    // ---------- the jobs ----------

    [Fact]
    public void Control_a_stage_played_to_its_result_clears_it_and_pays_medals_experience_and_god_experience()
    {
        // Gunner fills First_Top and Sniper First_Bottom.
        Play.Stage("Control", 1, "Gunner", "Sniper");

        PlayToResult();

        Assert.Equal("1", Play.Pref("Clear_Max_Stage"));
        // The result panel is expected at full size.
        Assert.Equal(Vector3.one, Result.transform.localScale);
        Assert.True(Result.transform.Find("Win_Mark").gameObject.activeSelf);
        Assert.True(Result.transform.Find("Next").gameObject.activeSelf);
        // Stage 1: three waves of levels 4,4,4,4,8 / 4,4,4,8 / 4,4,4,8 and the boss's 100.
        Assert.Equal("164", Play.Pref("Medal_Count"));
        Assert.Equal("164", Text("Result_MedalAndExp/Text_Medal"));
        Assert.Equal("164", Play.Pref("Current_Exp"));
        // Control gives the stage number, counted in steps of 10, twice to a slime that is not the ace.
        Assert.Equal("20", Play.Pref("Gunner_Exp"));
        // The result screen shows the same 20 the saved value holds.
        Assert.Equal("20 / 400", Text("Result_Slime/Buff_Slime_2/Slime_Exp/Text_Exp"));
        Assert.Equal("10", Play.Pref("God_0_Exp"));
        Assert.Equal("10 / 1000", Text("Result_God/God_Exp/Text_Exp"));
    }

    [Fact]
    public void Auto_the_npcs_win_the_stage_by_play_pay_every_class_and_go_on_to_the_next_stage_by_itself()
    {
        Play.Stage("Auto", 1, "Gunner", "Sniper");
        // Doing only waits for the first wave; the Auto party fights on its own from here.
        Doing();
        Enemy_Class first = GameObject.FindGameObjectWithTag("Enemy").GetComponent<Enemy_Class>();

        // Nothing here hurts it: the NPCs sense it coming (EnemyCheckTrigger_Cntr) and shoot it down.
        RunUntil(() => first.Die_YN == "Y", 900);
        // In Auto a won stage moves Selected_Stage from 1 to 2 with no tap; 9000 frames allow five
        // minutes for it.
        RunUntil(() => Play.Pref("Selected_Stage") == "2", 9000);
        // Play.Until then lets the reopened stage run its second of frames before the checks.
        Play.Until("Stage_1");

        Assert.Equal("1", Play.Pref("Clear_Max_Stage"));
        // Hunter is not in the lineup yet still gets experience, because Auto pays every class.
        Assert.Equal("10", Play.Pref("Hunter_Exp"));
        Assert.Equal("2", Text("Status_Canvas/UI/Stage_Text"));
    }

    [Fact]
    public void Relay_and_Duo_fees_are_charged_when_the_stage_starts()
    {
        // Both runs start from 1000 medals and 5 gems.
        Action purse = () => { ObscuredPrefs.SetInt("Medal_Count", 1000); ObscuredPrefs.SetInt("Gem_Count", 5); };
        Play.Stage("Relay", 3, purse, "Gunner", "Sniper");
        // Relay at stage 3 takes 300 medals and one gem; Duo at stage 2 takes 200 and one gem. In
        // both cases the medal fee matches 100 per stage number.
        Assert.Equal("700", Play.Pref("Medal_Count"));
        Assert.Equal("4", Play.Pref("Gem_Count"));

        Play.Stage("Duo", 2, purse);
        Assert.Equal("800", Play.Pref("Medal_Count"));
        Assert.Equal("4", Play.Pref("Gem_Count"));
    }

    [Fact]
    public void Relay_a_stage_of_ten_waves_played_to_its_result_keeps_its_own_best_and_doubles_the_experience()
    {
        Play.Stage("Relay", 1, () => { ObscuredPrefs.SetInt("Medal_Count", 1000); ObscuredPrefs.SetInt("Gem_Count", 5); }, "Gunner", "Sniper");

        Stage_Cntr stc = PlayToResult();

        // Relay plays ten waves, where the Control stage 1 above plays three.
        Assert.Equal("10", Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager").Current_Wave_No.ToString());
        // The Relay best is kept under its own key, apart from Clear_Max_Stage.
        Assert.Equal("1", Play.Pref("Clear_Max_Stage_Relay"));
        // Both values are double the Control test's 20 and 10.
        Assert.Equal("40", Play.Pref("Gunner_Exp"));
        Assert.Equal("20", Play.Pref("God_0_Exp"));
    }

    [Fact]
    public void Duo_a_won_stage_ranks_the_two_drawn_classes()
    {
        // No slots are passed, because Duo draws its two classes itself.
        Play.Stage("Duo", 1, () => { ObscuredPrefs.SetInt("Medal_Count", 1000); ObscuredPrefs.SetInt("Gem_Count", 5); });

        Stage_Cntr stc = PlayToResult();

        Assert.Equal("1", Play.Pref("Clear_Max_Stage_Duo"));
        Assert.Equal(2, stc.Selected_Slimes.Count);
        // The rank key is built from the drawn First_Top class name.
        Assert.Equal("1", Play.Pref(stc.Duo_Slot_First_Top + "_Rank"));
        Assert.True(Result.transform.Find("Text_Rank_1").gameObject.activeSelf);
    }

    /// <summary>The lobby at LEVEL, PICKS tapped on its Defence_Position_Manager, then Battle in Control.</summary>
    static Transform Battle(int level, params string[] picks)
    {
        const string DPM = "Manager/Defence_Position_Manager";
        Play.Lobby();
        ObscuredPrefs.SetInt("Level", level);
        // PICKS come in pairs, a method name followed by its argument; an odd count would index
        // past the end.
        for (int i = 0; i < picks.Length; i += 2) Play.Tap(DPM, picks[i], picks[i + 1]);
        Play.Tap(DPM, "SelectPlayType", "Control");
        Play.Tap(DPM, "Battle");
        Play.Until("Stage_1");
        // Baby and Boss units are placed under NPC_Manager, so the tests read that transform.
        return GameObject.Find("Manager/NPC_Manager").transform;
    }

    [Fact]
    public void The_Baby_and_Boss_units_chosen_in_the_lobby_join_the_battle_the_Boss_stronger()
    {
        Transform npcs = Battle(65, "ScreenChange", "Boss", "SelectBoss", "Gunner");   // the first start picked the baby Gunner

        GameObject baby = npcs.Find("Slime_Gunner_Baby").gameObject, boss = npcs.Find("Slime_Gunner_Boss").gameObject;
        Assert.Equal("First_Line_NPC", baby.tag);
        // Only the HP maxima are compared, and the Boss must have more.
        Assert.True(boss.GetComponent<Slime_Class>().HP_Max > baby.GetComponent<Slime_Class>().HP_Max);
    }

    [Fact]
    public void With_the_Baby_deselected_and_no_Boss_chosen_no_unit_joins()
    {
        // ScreenChange opens the Baby screen, and SelectBaby on the already picked Gunner takes it
        // off again, leaving no unit.
        Transform npcs = Battle(65, "ScreenChange", "Baby", "SelectBaby", "Gunner");

        Assert.Equal(0, npcs.childCount);
    }

    [Fact]
    public void The_stage_fails_when_the_wave_timer_runs_out_on_the_last_line()
    {
        // A Defender alone kills nothing, and the waves start far ahead, so each line holds only for
        // the wave timer: First, then Second, then Last. (Stage 1 before any clear plays the fixed
        // Gunner and Sniper.)
        Play.Stage("Control", 2, () => ObscuredPrefs.SetInt("Clear_Max_Stage", 1), "Defender");
        // At x = 200 the enemies stay far from every line, so only the wave timer can break them.
        GameObject.Find("Enemy_Start_Point").transform.position = new Vector3(200, 0, 0);
        Stage_Cntr stc = Doing();

        // Four wave timers' worth of frames at 30 a second: one each for First, Second and Last,
        // and one to spare.
        RunUntil(() => stc.StageStatus == "Failed", (int)(4 * stc.Wave_Time_Max * 30));
        RunUntil(() => Result.transform.Find("Restart").gameObject.activeSelf, 600);

        Assert.Equal("Last", stc.CurrentLine);
        Assert.True(Result.transform.Find("Lose_Mark").gameObject.activeSelf);
        Assert.False(Result.transform.Find("Next").gameObject.activeSelf);
        Assert.Equal("princess_chat_94", Text("Menu_Canvas/Chat_Princess/Text"));
        // Losing stage 2 leaves the best cleared stage at the 1 set before.
        Assert.Equal("1", Play.Pref("Clear_Max_Stage"));
        // The Defender is gone from the party after the loss.
        Assert.Null(GameObject.Find("Party_Manager/Slime_Defender"));
    }

    [Fact]
    public void Restart_NextStage_gotoPosition_and_gotoMenu_leave_the_stage_where_they_say()
    {
        Play.Stage("Control", 4, () => ObscuredPrefs.SetInt("Clear_Max_Stage", 9), "Gunner", "Sniper");
        // Restart reopens the same stage 4.
        Play.Tap("Manager/Stage_Manager", "Restart");
        Play.Frames(30);
        Assert.Equal("4", Text("Status_Canvas/UI/Stage_Text"));

        // NextStage moves the saved stage to 5 and reopens the stage with it.
        Play.Tap("Manager/Stage_Manager", "NextStage");
        Play.Frames(30);
        Assert.Equal("5", Play.Pref("Selected_Stage"));
        Assert.Equal("5", Text("Status_Canvas/UI/Stage_Text"));

        Play.Tap("Manager/Stage_Manager", "gotoPosition");
        Play.Frames(2);
        Assert.Equal("Position_1", Application.loadedLevelName);

        // A fresh stage is opened, since gotoPosition left for the lobby.
        Play.Stage("Control", 4, "Gunner", "Sniper");
        Play.Tap("Manager/Stage_Manager", "pause");
        Play.Frames(30);
        // Leaving through gotoMenu from a paused stage must leave time running at normal speed on
        // the title.
        Play.Tap("Manager/Stage_Manager", "gotoMenu");
        Play.Frames(2);
        Assert.Equal("Title_1", Application.loadedLevelName);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void NextWave_calls_the_next_wave_at_once_with_a_full_timer()
    {
        Play.Stage("Control", 1, "Gunner", "Sniper");
        Stage_Cntr stc = Doing();
        // The Next Wave button appears during the first wave; up to 300 frames, ten seconds, are
        // allowed for it.
        RunUntil(() => GameObject.Find("Button_Next_Wave") != null, 300);
        Play.Frames(30);

        // No frame runs after the tap, so the asserts see the state NextWave itself leaves.
        Play.Tap("Manager/Stage_Manager", "NextWave");

        Assert.Equal(2, Play.Find<Wave_Manager_Cntr>("Manager/Wave_Manager").Current_Wave_No);
        Assert.Equal(stc.Wave_Time_Max, stc.Wave_Time);
        Assert.Null(GameObject.Find("Button_Next_Wave"));
        // The label shows the new wave over the stage's three.
        Assert.Equal("WAVE 2 / 3", Text("Wave_Timer/Timer_Text_Normal"));
        // The first wave's five are still out, and the second wave's first has come.
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Enemy").Length);
    }

    [Fact]
    public void Pause_shows_the_menu_and_stops_play_the_second_press_counts_down_and_resumes()
    {
        Play.Stage("Control", 1, "Gunner", "Sniper");
        Stage_Cntr stc = Doing();

        Play.Tap("Manager/Stage_Manager", "pause");
        // 20 frames let the pause menu come up.
        Play.Frames(20);
        Assert.True(GameObject.Find("Menu_Canvas/Screen_Puase_Menu") != null);
        Assert.True(Time.timeScale < 0.1f);
        // The wave timer is read here and must not move over 30 more paused frames.
        float timer = stc.Wave_Time;
        Play.Frames(30);
        Assert.Equal(timer, stc.Wave_Time, 3);

        // The second press hides the menu at once and starts a countdown from 3 instead of
        // resuming straight away.
        Play.Tap("Manager/Stage_Manager", "pause");
        Assert.Null(GameObject.Find("Menu_Canvas/Screen_Puase_Menu"));
        Assert.Equal("3", Text("Main_Canvas/Pause_Count"));
        // 70 frames cover the countdown; after it, normal speed is back and the counter is
        // removed.
        Play.Frames(70);
        Assert.Equal(1f, Time.timeScale);
        Assert.Null(GameObject.Find("Main_Canvas/Pause_Count"));
    }

    [Fact]
    public void The_button_guide_and_a_class_guide_open_over_a_stopped_stage_and_close_to_it()
    {
        Play.Stage("Control", 1, "Gunner", "Sniper");
        Doing();

        // The same method opens the guide, and a second tap closes it.
        Play.Tap("Manager/Stage_Manager", "ButtonGuidePause");
        Assert.NotNull(GameObject.Find("Middle_Canvas/Button_Guide_Window"));
        Assert.True(Time.timeScale < 0.1f);
        Play.Tap("Manager/Stage_Manager", "ButtonGuidePause");
        Assert.Null(GameObject.Find("Middle_Canvas/Button_Guide_Window"));
        Play.Frames(70);
        Assert.Equal(1f, Time.timeScale);

        Play.Tap("Manager/Stage_Manager", "ClassGuidePause", "Sniper");
        Assert.NotNull(GameObject.Find("Front_Canvas/Class_Guide"));
        // Opening a class's guide saves its First_YN flag as "Y".
        Assert.Equal("Y", Play.Pref("Sniper_First_YN"));
        Assert.True(Time.timeScale < 0.1f);
        Play.Tap("Manager/Stage_Manager", "ClassGuidePause", "Sniper");
        Assert.Null(GameObject.Find("Front_Canvas/Class_Guide"));
        Play.Frames(70);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void The_pause_settings_switch_sound_volume_vibration_effects_and_shake_and_keep_them()
    {
        Play.Stage("Control", 1, "Gunner", "Sniper");
        // The slider is hidden with the pause menu, so Menu reaches it through its parent.
        Slider volume = Menu<Slider>("Slider_Audio_Volume");
        string stage = "Manager/Stage_Manager";

        // The slider is moved by code, so AudioVolumeSetting is tapped to read and save it.
        volume.value = 0.4f;
        Play.Tap(stage, "AudioVolumeSetting");
        Assert.Equal("0.4", Play.Pref("Audio_Volume"));
        Assert.Equal(0.4f, AudioListener.volume);

        // Turning master audio off zeroes the listener and the slider, and turning it on brings
        // back the 0.4 saved before.
        Play.Tap(stage, "MasterAudioOnOff");
        Assert.Equal("OFF", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0f, volume.value);
        Play.Tap(stage, "MasterAudioOnOff");
        Assert.Equal("ON", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(0.4f, volume.value);
        Assert.Equal(0.4f, AudioListener.volume);

        Play.Tap(stage, "VibrateOnOff");
        Assert.Equal("N", Play.Pref("Vibrate_YN"));

        // Each toggle is set and its handler is sent true; both choices are saved as "1".
        Menu<Toggle>("Toggle_Effect").isOn = true;
        Stc.gameObject.SendMessage("EffectLevelChange", true);
        Menu<Toggle>("Toggle_Vibe").isOn = true;
        Stc.gameObject.SendMessage("VibeLevelChange", true);
        Assert.Equal("1", Play.Pref("EffectDown"));
        Assert.Equal("1", Play.Pref("BiveDown"));

        // The next stage opens with what was chosen.
        Play.Tap(stage, "Restart");
        // After the restart, the reopened stage must read back the saved choices.
        Play.Frames(30);
        Assert.True(Menu<Toggle>("Toggle_Effect").isOn);
        Assert.Equal(0.4f, Menu<Slider>("Slider_Audio_Volume").value);
    }

    [Fact]
    public void The_tutorial_runs_its_chapters_breaks_the_line_in_chapter_12_and_ends_in_the_lobby()
    {
        Play.Open("Title_1");
        // Without Tuto_Doing_YN set to "N", which Play.Lobby sets, this tap opens the tutorial in
        // Stage_1 instead of the lobby.
        Play.Tap("Title_Manager", "PositionScreenLoad");
        Play.Until("Stage_1");
        string tuto = "Manager/Tuto_Manager";
        Assert.Equal("tuto_chat_0", Text("Front_Canvas/Tuto_Guide/Text_Tuto_Normal"));
        // Chapter 0 has no Left button.
        Assert.Null(GameObject.Find("Front_Canvas/Tuto_Guide/Button_Tuto_Left"));
        // Next followed by Prev must come back to chapter 0's text.
        Play.Tap(tuto, "NextChapter");
        Play.Tap(tuto, "PrevChapter");
        Assert.Equal("tuto_chat_0", Text("Front_Canvas/Tuto_Guide/Text_Tuto_Normal"));

        // Twelve taps reach chapter 12, with five frames after each to let the chapter open. Each
        // chapter n shows tuto_chat_(2n), so chapter 12 shows tuto_chat_24.
        for (int i = 0; i < 12; i++) { Play.Tap(tuto, "NextChapter"); Play.Frames(5); }
        Assert.Equal("tuto_chat_24", Text("Front_Canvas/Tuto_Guide/Text_Tuto_Normal"));
        // Both arrows are hidden in chapter 12, so only the line breaking moves the tutorial on.
        Assert.Null(GameObject.Find("Front_Canvas/Tuto_Guide/Button_Tuto_Right"));
        Assert.Null(GameObject.Find("Front_Canvas/Tuto_Guide/Button_Tuto_Left"));
        // The tutorial's enemy walks to the first line; when it breaks, chapter 13 comes by itself.
        RunUntil(() => Text("Front_Canvas/Tuto_Guide/Text_Tuto_Normal") == "tuto_chat_26", 300);
        // The First line broke, so play now stands on Second.
        Assert.Equal("Second", Stc.CurrentLine);

        // Seven taps, chapters 13 to 19, go past the last chapter and end the tutorial.
        for (int i = 13; i < 20; i++) Play.Tap(tuto, "NextChapter");
        Play.Frames(2);
        Assert.Equal("Position_1", Application.loadedLevelName);
        // Ending the tutorial saves Tuto_Doing_YN as "N".
        Assert.Equal("N", Play.Pref("Tuto_Doing_YN"));
    }

    // ---------- the rules these jobs rest on ----------

    [Theory]
    [InlineData("Control", 11, 0, "Y", 1)]   // past stage 10, the cooldown run out: shown, and the cooldown starts again
    [InlineData("Control", 10, 0, "Y", 0)]   // stage 10 or lower: none
    [InlineData("Control", 11, 5, "Y", 0)]   // on its cooldown: none
    [InlineData("Auto", 11, 0, "Y", 0)]      // Auto: none
    [InlineData("Control", 11, 0, "N", 0)]   // Ad "N" (ads removed): none
    public void The_interstitial_shows_only_past_stage_10_off_cooldown_outside_Auto_and_with_ads_on(string playType, int stage, int cooldown, string ad, int shown)
    {
        // Ad is written before the stage opens.
        Play.Stage(playType, stage, () => ObscuredPrefs.SetString("Ad", ad), "Gunner", "Sniper");
        // The cooldown is written after the stage has opened, just before NextStage is tapped.
        ObscuredPrefs.SetInt("Ad_Show_Time", cooldown);

        Play.Tap("Manager/Stage_Manager", "NextStage");

        Assert.Equal(shown, InterstitialAd.ShownCount);
        // When an interstitial is shown, the cooldown is set back to 160.
        if (shown == 1) Assert.Equal("160", Play.Pref("Ad_Show_Time"));
    }

    [Fact]
    public void Relay_Restart_and_NextStage_refuse_a_player_short_of_the_fee_and_charge_nothing()
    {
        // Starting stage 3 from 500 medals leaves 200, short of another stage-3 fee of 300.
        Play.Stage("Relay", 3, () => { ObscuredPrefs.SetInt("Medal_Count", 500); ObscuredPrefs.SetInt("Gem_Count", 5); }, "Gunner");
        Assert.Equal("200", Play.Pref("Medal_Count"));

        Play.Tap("Manager/Stage_Manager", "Restart");
        Play.Tap("Manager/Stage_Manager", "NextStage");
        // Neither tap opens a stage or charges anything: the saved stage, the medals and the ad
        // count all stay put, and the princess's chat 12 line is shown.
        Play.Frames(30);

        Assert.Equal("3", Play.Pref("Selected_Stage"));
        Assert.Equal("200", Play.Pref("Medal_Count"));
        Assert.Equal(0, InterstitialAd.ShownCount);
        Assert.Equal("princess_chat_12", Text("Menu_Canvas/Chat_Princess/Text"));
    }

    [Fact]
    public void Replaying_a_lower_stage_leaves_the_best_cleared_stage_where_it_was()
    {
        // The saved best of 5 is above the stage 2 being played.
        Play.Stage("Control", 2, () => ObscuredPrefs.SetInt("Clear_Max_Stage", 5), "Gunner", "Sniper");

        PlayToResult();

        // Clearing stage 2 keeps the higher best of 5.
        Assert.Equal("5", Play.Pref("Clear_Max_Stage"));
    }

    [Fact]
    public void Auto_after_a_loss_steps_back_a_stage_and_plays_it_again()
    {
        // A Defender alone kills nothing, so the Auto run fails by the wave timer.
        Play.Stage("Auto", 3, "Defender");
        Stage_Cntr stc = Doing();

        RunUntil(() => stc.StageStatus == "Failed", (int)(4 * stc.Wave_Time_Max * 30));
        // After the loss, Auto saves stage 2, one below the 3 it lost.
        RunUntil(() => Play.Pref("Selected_Stage") == "2", 600);
        Play.Until("Stage_1");

        Assert.Equal("2", Text("Status_Canvas/UI/Stage_Text"));
        // A loss pays the Defender no experience; this read goes through ObscuredPrefs.GetInt
        // rather than Play.Pref.
        Assert.Equal(0, ObscuredPrefs.GetInt("Defender_Exp"));
    }

    [Fact]
    public void Closing_the_button_guide_in_the_boss_fight_shows_the_boss_life_bar_again()
    {
        Play.Stage("Control", 1, "Gunner", "Sniper");
        Stage_Cntr stc = Doing();
        // Enemies are killed until the boss fight starts, within 3000 frames, and two more frames
        // let the life bar appear.
        for (int i = 0; i < 3000 && stc.StageStatus != "Boss"; i++) { KillEnemies(); Play.Frames(1); }
        Play.Frames(2);
        Assert.NotNull(GameObject.Find("Status_Canvas/BossLife"));

        // Opening the guide hides the boss's life bar, and closing it must show the bar again.
        Play.Tap("Manager/Stage_Manager", "ButtonGuidePause");
        Assert.Null(GameObject.Find("Status_Canvas/BossLife"));
        Play.Tap("Manager/Stage_Manager", "ButtonGuidePause");

        Assert.NotNull(GameObject.Find("Status_Canvas/BossLife"));
    }

    [Fact]
    public void Leaving_the_tutorial_for_the_lobby_ends_it_without_an_interstitial()
    {
        Play.Open("Title_1");
        // Stage 11 is past the stage 10 the interstitial rule above needs, so the zero count below
        // rests on leaving the tutorial, not on the stage number.
        ObscuredPrefs.SetInt("Selected_Stage", 11);
        // Tuto_Doing_YN is not set, so this tap opens the tutorial.
        Play.Tap("Title_Manager", "PositionScreenLoad");
        Play.Until("Stage_1");

        Play.Tap("Manager/Stage_Manager", "gotoPosition");
        Play.Frames(2);

        Assert.Equal("Position_1", Application.loadedLevelName);
        Assert.Equal("N", Play.Pref("Tuto_Doing_YN"));
        Assert.Equal(0, InterstitialAd.ShownCount);
    }
}
