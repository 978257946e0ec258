/*
 * Drives the lobby only through Play.Tap messages to named objects, Host key commands and
 * ObscuredPrefs, and reads each outcome back from shown texts, whether a path resolves, slot
 * states and saved prefs. Lobby writes team level, medals and gems after Play.Lobby arrives, so
 * the rules under test see those values. Refusals are checked through the princess's chat line,
 * built from message keys, sometimes with the needed level between them. Play.Pref gives "(none)"
 * for a key never saved.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Position_1: team slots, unit info, the stage browser, starting a stage, Relay and Duo, premium
// units, Baby and Boss picks, tutorial replay and back/Escape, through Defence_Position_Manager_Cntr,
// Slot_Cntr and Lock_Cntr as the host places them. Play.Lobby() arrives with the first-stage team
// the loading scene sets (Gunner in Slot_First_Top, Sniper in Slot_First_Bottom).
public class LobbyTests
{
    const string DPM = "Defence_Position_Manager";

    static string Chat() { return Play.Find<Text>("Chat_Princess/Text").text; }
    static bool Active(string path) { return GameObject.Find(path) != null; }
    /// <summary>
    /// Slot_State holds the unit name placed in the slot, or an empty string when it is clear.
    /// </summary>
    static string Slot(string name) { return Play.Find<Slot_Cntr>("Slot_" + name).Slot_State; }
    static string Shown(string path) { return Play.Find<Text>(path).text; }

    static void Lobby(int level, int medals = 0, int gems = 0)
    {
        Play.Lobby();
        ObscuredPrefs.SetInt("Level", level);
        ObscuredPrefs.SetInt("Medal_Count", medals);
        ObscuredPrefs.SetInt("Gem_Count", gems);
    }

    // ---------- the jobs ----------

    [Fact]
    public void Team_slots_fill_swap_clear_and_are_saved_when_the_stage_screen_opens()
    {
        Lobby(5);
        // Slot then portrait: Defender goes into Second_Top.
        Play.Tap("Slot_Second_Top", "clickThisSlot");
        Play.Tap(DPM, "ClickPortrait", "Defender");
        Play.Tap(DPM, "ClickPortrait", "Bomber");       // portrait first, then the slot
        Play.Tap("Slot_Second_Bottom", "clickThisSlot");
        // First_Top (Gunner) then Second_Top (Defender) swaps them; the delete mark shows while
        // First_Top is the picked slot and goes once the swap is done.
        Play.Tap("Slot_First_Top", "clickThisSlot");    // two-click swap
        Assert.True(Play.Find<Image>("Slot_First_Top_Delete").enabled);
        Play.Tap("Slot_Second_Top", "clickThisSlot");
        // Clearing First_Bottom removes Sniper, leaving an empty state.
        Play.Tap(DPM, "SlotClear", "First_Bottom");

        Assert.Equal("Defender", Slot("First_Top"));
        Assert.Equal("Gunner", Slot("Second_Top"));
        Assert.Equal("", Slot("First_Bottom"));
        Assert.False(Play.Find<Image>("Slot_First_Top_Delete").enabled);
        // The slots reach the prefs only here, when the stage screen opens, along with
        // Bomber_Selected_YN for a unit placed in a slot.
        Play.Tap(DPM, "ScreenChange", "Stage");
        Assert.Equal("Defender", Play.Pref("Slot_First_Top"));
        Assert.Equal("Bomber", Play.Pref("Slot_Second_Bottom"));
        Assert.Equal("Y", Play.Pref("Bomber_Selected_YN"));
    }

    [Fact]
    public void Unit_info_shows_level_experience_and_rank_and_closes()
    {
        Lobby(5);
        // Level 3, 250 experience and rank 4 for the Gunner, shown as LV 3, 250 / 1200 and a + 20%
        // rank line.
        ObscuredPrefs.SetInt("Gunner_Level", 3);
        ObscuredPrefs.SetInt("Gunner_Exp", 250);
        ObscuredPrefs.SetInt("Gunner_Rank", 4);
        // The placeholder is taken before the info opens, so the test can see it destroyed and a
        // rank badge in its place after one frame.
        Transform info = GameObject.Find("Front_Canvas").transform.Find("Slime_Info");
        GameObject placeholder = info.Find("Slime_Rank").gameObject;
        Play.Tap(DPM, "ShowSlimeInfo", "Gunner");

        Assert.Equal("slime_info_3", Shown("Front_Canvas/Slime_Info/Text_Slime_Name"));
        Assert.Equal("LV 3", Shown("Front_Canvas/Slime_Info/Text_Level"));
        Assert.Equal("250 / 1200", Shown("Front_Canvas/Slime_Info/Icon_Slime/Slime_Exp/Text_Exp"));
        Assert.Equal("position_enhance_3 + 20%", Shown("Front_Canvas/Slime_Info/Text_Rank"));
        Play.Frames(1);
        Assert.True(placeholder == null && info.Find("Slime_Rank").gameObject.activeSelf);   // the rank badge took its place
        Play.Tap(DPM, "CloseSlimeInfo");
        Assert.False(Active("Front_Canvas/Slime_Info"));
    }

    [Fact]
    public void The_stage_browser_steps_and_locks_more_than_100_past_the_highest_clear()
    {
        Lobby(5);
        // Clear 20 allows stages up to 120: 1 + 100 + 50 = 151 is locked and 151 − 50 = 101 is
        // open. The 15 frames after each step let the browser settle.
        ObscuredPrefs.SetInt("Clear_Max_Stage", 20);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Assert.True(Active("Stage"));
        Assert.Equal("5", Shown("Stage/Viewport/Content/Text_Team_Level"));
        Play.Tap(DPM, "StageSettingNext", "100");
        Play.Frames(15);
        Play.Tap(DPM, "StageSettingNext", "50");
        Play.Frames(15);
        Transform button = GameObject.Find("Origin_Stage_Button").transform;
        Assert.Equal("STAGE 151", button.Find("Text").GetComponent<Text>().text);
        Assert.Equal("new_63 : 15,100 stage_result_2 & 1 new_68", Shown("Stage/Viewport/Content/Text_Button_Stage_Play_Relay_Price"));
        Assert.True(button.Find("Locker").gameObject.activeSelf);
        Play.Tap(DPM, "StageSettingPrev", "-50");
        Play.Frames(15);
        Assert.Equal("STAGE 101", button.Find("Text").GetComponent<Text>().text);
        Assert.False(button.Find("Locker").gameObject.activeSelf);
    }

    [Fact]
    public void Control_starts_the_shown_stage_through_loading()
    {
        Lobby(5);
        Play.Tap(DPM, "ScreenChange", "Stage");
        // One step from stage 1 selects stage 2, saved as Selected_Stage once the stage starts.
        Play.Tap(DPM, "StageSettingNext", "1");
        Play.Frames(15);
        Play.Tap(DPM, "SelectPlayType", "Control");
        Play.Frames(2);
        // The stage is reached through Loading_1.
        Assert.Equal("Loading_1", Application.loadedLevelName);
        Play.Until("Stage_1");
        Assert.Equal("2", Play.Pref("Selected_Stage"));
        Assert.Equal("Control", Play.Pref("PlayType"));
    }

    [Fact]
    public void Auto_starts_a_stage_from_team_level_10()
    {
        // Team level 10 is the lowest that Auto accepts, as the refusal test below shows at 9.
        Lobby(10);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "SelectPlayType", "Auto");
        Play.Until("Stage_1");
        Assert.Equal("Auto", Play.Pref("PlayType"));
    }

    [Fact]
    public void Relay_shows_its_price_and_the_stage_charges_it()
    {
        // Relay costs 100 medals and 1 gem: 150 − 100 = 50 medals and 1 − 1 = 0 gems remain once
        // the stage is reached.
        Lobby(20, medals: 150, gems: 1);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Relay");
        Assert.Equal("100", Shown("Front_Canvas/Buy_Confirm/Text_Buy_Cost"));
        Assert.Equal("1", Shown("Front_Canvas/Buy_Confirm/Text_Buy_Diamond"));
        Assert.Equal("new_64", Shown("Front_Canvas/Buy_Confirm/Text_Selected_Item"));
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Play.Until("Stage_1");
        Assert.Equal("Relay", Play.Pref("PlayType"));
        Assert.Equal("50", Play.Pref("Medal_Count"));
        Assert.Equal("0", Play.Pref("Gem_Count"));
    }

    [Fact]
    public void Duo_starts_from_team_level_30_with_its_price()
    {
        // Duo's price takes exactly 100 medals and 1 gem, leaving both at 0.
        Lobby(30, medals: 100, gems: 1);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Duo");
        Assert.Equal("new_78", Shown("Front_Canvas/Buy_Confirm/Text_Selected_Item"));
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Play.Until("Stage_1");
        Assert.Equal("Duo", Play.Pref("PlayType"));
        Assert.Equal("0", Play.Pref("Medal_Count"));
        Assert.Equal("0", Play.Pref("Gem_Count"));
    }

    [Fact]
    public void A_premium_unit_is_bought_with_medals_and_gems_and_its_lock_lifts()
    {
        // Ninja costs 2,000,000 medals and 20 gems: 2,500,000 − 2,000,000 = 500,000 and 25 − 20 =
        // 5.
        Lobby(5, medals: 2500000, gems: 25);
        Assert.True(Active("Lock_Ninja"));
        // A locked premium portrait opens the buy window instead of placing the unit.
        Play.Tap(DPM, "ClickPortrait", "Ninja");
        Assert.Equal("princess_chat_6", Chat());
        Assert.Equal("2,000,000", Shown("Front_Canvas/Buy_Confirm/Text_Buy_Cost"));
        Assert.Equal("20", Shown("Front_Canvas/Buy_Confirm/Text_Buy_Diamond"));
        Play.Tap(DPM, "BuyWithConfirmWindow");

        Assert.Equal("Y", Play.Pref("Ninja_Buy_YN"));
        Assert.Equal("500000", Play.Pref("Medal_Count"));
        Assert.Equal("5", Play.Pref("Gem_Count"));
        Assert.Equal("princess_chat_13", Chat());
        Assert.False(Active("Lock_Ninja"));
        Assert.False(Active("Front_Canvas/Buy_Confirm"));
        // Once bought, the Ninja is placed like any other unit.
        Play.Tap("Slot_Second_Top", "clickThisSlot");
        Play.Tap(DPM, "ClickPortrait", "Ninja");
        Assert.Equal("Ninja", Slot("Second_Top"));
    }

    [Fact]
    public void Baby_picks_toggle_up_to_the_level_limit_and_fill_the_previews()
    {
        Lobby(20);   // a first start has picked the baby Gunner; level 20 allows two
        Play.Tap(DPM, "ScreenChange", "Baby");
        Assert.True(Active("Baby"));
        // With the Gunner already picked, Defender makes two, the level-20 limit.
        Play.Tap(DPM, "SelectBaby", "Defender");
        Play.Tap(DPM, "SelectBaby", "Turreter");   // a third pick is over the limit
        Assert.Equal("2", Play.Pref("Selected_Baby_Count"));
        Assert.Equal("(none)", Play.Pref("Baby_Turreter_Selected_YN"));
        // Tapping a picked baby again unpicks it, saving N and lowering the count to 1.
        Play.Tap(DPM, "SelectBaby", "Gunner");

        Assert.Equal("1", Play.Pref("Selected_Baby_Count"));
        Assert.Equal("N", Play.Pref("Baby_Gunner_Selected_YN"));
        Assert.Equal("Y", Play.Pref("Baby_Defender_Selected_YN"));
        // The first preview slot now shows only the Defender.
        Transform first = GameObject.Find("Baby_Dummy_1").transform;
        Assert.True(first.Find("Defender_Dummy").gameObject.activeSelf);
        Assert.False(first.Find("Gunner_Dummy").gameObject.activeSelf);
    }

    [Fact]
    public void A_boss_pick_is_saved_previewed_and_toggled_off()
    {
        // Level 65 is enough for the Gunner boss.
        Lobby(65);
        Play.Tap(DPM, "ScreenChange", "Boss");
        Assert.True(Active("Boss"));
        Play.Tap(DPM, "SelectBoss", "Gunner");
        Assert.Equal("Gunner", Play.Pref("Selected_Boss"));
        Assert.True(GameObject.Find("Boss_Dummy").transform.Find("Gunner_Dummy").gameObject.activeSelf);
        // A second tap on the same boss clears the pick to an empty string and hides its preview.
        Play.Tap(DPM, "SelectBoss", "Gunner");
        Assert.Equal("", ObscuredPrefs.GetString("Selected_Boss"));
        Assert.False(GameObject.Find("Boss_Dummy").transform.Find("Gunner_Dummy").gameObject.activeSelf);
    }

    [Fact]
    public void The_tutorial_replays_in_control_with_its_fixed_team()
    {
        Lobby(20);
        // PlayType is set to Auto first to show that the tutorial replay switches it back to
        // Control.
        ObscuredPrefs.SetString("PlayType", "Auto");
        Play.Tap(DPM, "GoTutorial");
        Play.Until("Stage_1");
        Assert.Equal("Y", Play.Pref("Tuto_Doing_YN"));
        Assert.Equal("Control", Play.Pref("PlayType"));
        // The tutorial puts its own team in place, with Defender in Slot_First_Top.
        Assert.Equal("Defender", Play.Pref("Slot_First_Top"));
        Assert.Equal("tuto_chat_0", Shown("Front_Canvas/Tuto_Guide/Text_Tuto_Normal"));
    }

    [Fact]
    public void Back_and_escape_return_to_position_cancel_a_slot_pick_and_then_leave_for_the_title()
    {
        Lobby(5);
        Play.Tap(DPM, "ScreenChange", "Baby");
        // Escape from the Baby screen returns to Position, as GoBack does from Stage.
        Host.Run("key escape");
        Assert.True(Active("Canvas/Position"));
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "GoBack");
        Assert.True(Active("Canvas/Position"));
        Assert.False(Active("Stage"));
        Play.Tap("Slot_First_Top", "clickThisSlot");
        // With a slot picked, escape only cancels the pick: the state returns to First and the
        // lobby stays loaded.
        Host.Run("key escape");
        Assert.Equal("First", Play.Find<Defence_Position_Manager_Cntr>(DPM).Current_State);
        Assert.Equal("Position_1", Application.loadedLevelName);
        // From Position with nothing picked, GoBack leaves for the title two frames later.
        Play.Tap(DPM, "GoBack");
        Play.Frames(2);
        Assert.Equal("Title_1", Application.loadedLevelName);
    }

    // ---------- the rules and refusals the jobs rest on ----------

    [Fact]
    public void Locked_slots_and_units_refuse_with_the_level_they_need()
    {
        Lobby(9);
        Assert.True(Active("Lock_Last_Top"));
        Play.Tap("Slot_Last_Top", "clickThisSlot");
        // This refusal is literal text, not a key; the slot pick is refused and the state stays
        // First.
        Assert.Equal("팀 레벨 10에 잠금 해제되~", Chat());
        Assert.Equal("First", Play.Find<Defence_Position_Manager_Cntr>(DPM).Current_State);

        Play.Tap("Slot_Second_Top", "clickThisSlot");
        // GunSworder needs team level 10: the key pair carries the level and the slot stays empty.
        Play.Tap(DPM, "ClickPortrait", "GunSworder");
        Assert.Equal("princess_chat_1 10princess_chat_2", Chat());
        Assert.Equal("", Slot("Second_Top"));

        // The info panel of a locked unit does not open.
        Play.Tap(DPM, "ShowSlimeInfo", "Wizard");
        Assert.False(Active("Front_Canvas/Slime_Info"));
    }

    [Fact]
    public void A_unit_already_on_the_team_is_not_placed_twice()
    {
        Lobby(5);
        Play.Tap("Slot_Second_Top", "clickThisSlot");
        // The Gunner already in First_Top is not placed a second time.
        Play.Tap(DPM, "ClickPortrait", "Gunner");
        Assert.Equal("", Slot("Second_Top"));
        Assert.Equal("Gunner", Slot("First_Top"));
    }

    [Fact]
    public void The_stage_screen_refuses_an_empty_team_even_after_an_earlier_visit()
    {
        Lobby(5);
        // An earlier visit to the stage screen must not let it open once the team has been
        // cleared.
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "GoBack");
        Play.Tap(DPM, "SlotClear", "First_Top");
        Play.Tap(DPM, "SlotClear", "First_Bottom");
        Play.Tap(DPM, "ScreenChange", "Stage");
        Assert.Equal("princess_chat_3", Chat());
        Assert.False(Active("Stage"));
        // The back key still leaves the lobby from the Position screen after the refusal.
        Host.Run("key escape");
        Play.Frames(1);
        Assert.Equal("Title_1", Application.loadedLevelName);
    }

    [Fact]
    public void Auto_is_refused_below_team_level_10()
    {
        Lobby(9);
        // PlayType is preset so the test can see the refusal leave it unchanged and the scene
        // stay.
        ObscuredPrefs.SetString("PlayType", "Control");
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "SelectPlayType", "Auto");
        Play.Frames(2);
        Assert.Equal("princess_chat_1 10princess_chat_2", Chat());
        Assert.Equal("Control", Play.Pref("PlayType"));
        Assert.Equal("Position_1", Application.loadedLevelName);
    }

    [Fact]
    public void A_stage_more_than_100_past_the_highest_clear_does_not_start()
    {
        Lobby(5);
        Play.Tap(DPM, "ScreenChange", "Stage");
        // Stepping 100 from stage 1 selects 101; the start is refused and Selected_Stage keeps 1.
        Play.Tap(DPM, "StageSettingNext", "100");
        Play.Frames(15);
        Play.Tap(DPM, "SelectPlayType", "Control");
        Play.Frames(2);
        Assert.Equal("princess_chat_0", Chat());
        Assert.Equal("1", Play.Pref("Selected_Stage"));
        Assert.Equal("Position_1", Application.loadedLevelName);
    }

    [Fact]
    public void Relay_and_duo_stay_closed_below_their_levels()
    {
        Lobby(29, medals: 100000, gems: 10);
        Play.Tap(DPM, "ScreenChange", "Stage");
        // At level 29 Duo names level 30, and at 19 Relay names level 20; the confirm window's
        // item text stays empty.
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Duo");
        Assert.Equal("princess_chat_1 30princess_chat_2", Chat());
        ObscuredPrefs.SetInt("Level", 19);
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Relay");
        Assert.Equal("princess_chat_1 20princess_chat_2", Chat());
        Assert.Equal("", Shown("Front_Canvas/Buy_Confirm/Text_Selected_Item"));
    }

    [Fact]
    public void Relay_is_refused_when_short_of_medals_or_gems_and_charges_nothing()
    {
        // 99 medals gives princess_chat_12; with enough medals but no gem the answer is
        // language_52, no stage starts and the 100 medals stay.
        Lobby(20, medals: 99, gems: 1);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Relay");
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Assert.Equal("princess_chat_12", Chat());
        ObscuredPrefs.SetInt("Medal_Count", 100);
        ObscuredPrefs.SetInt("Gem_Count", 0);
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Play.Frames(2);
        Assert.Equal("language_52", Chat());
        Assert.Equal("Position_1", Application.loadedLevelName);
        Assert.Equal("100", Play.Pref("Medal_Count"));
    }

    [Fact]
    public void Duo_is_refused_when_short_of_gems()
    {
        Lobby(30, medals: 100, gems: 0);
        Play.Tap(DPM, "ScreenChange", "Stage");
        Play.Tap(DPM, "OpenBuyConfirmWindow", "Duo");
        // No gem for Duo gives princess_chat_11 and the lobby stays loaded.
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Play.Frames(2);
        Assert.Equal("princess_chat_11", Chat());
        Assert.Equal("Position_1", Application.loadedLevelName);
    }

    [Fact]
    public void A_premium_unit_is_refused_when_short_of_gems_or_medals()
    {
        Lobby(5, medals: 999999, gems: 10);
        // Icer is refused with 999,999 medals and Hunter with 3,000,000, each with its own key;
        // nothing is bought, the 10 gems remain and Hunter stays locked.
        Play.Tap(DPM, "ClickPortrait", "Icer");
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Assert.Equal("princess_chat_12", Chat());
        ObscuredPrefs.SetInt("Medal_Count", 3000000);
        Play.Tap(DPM, "ClickPortrait", "Hunter");
        Play.Tap(DPM, "BuyWithConfirmWindow");
        Assert.Equal("princess_chat_11", Chat());

        Assert.Equal("(none)", Play.Pref("Icer_Buy_YN"));
        Assert.Equal("(none)", Play.Pref("Hunter_Buy_YN"));
        Assert.Equal("10", Play.Pref("Gem_Count"));
        Assert.True(Active("Lock_Hunter"));
    }

    [Fact]
    public void Locked_baby_units_and_slots_only_explain_their_level()
    {
        Lobby(19);
        Play.Tap(DPM, "ScreenChange", "Baby");
        Play.Frames(1);
        // At level 19 the Bomber baby is refused with level 20 named.
        Play.Tap(DPM, "SelectBaby", "Bomber");
        Assert.Equal("princess_chat_1 20princess_chat_2", Chat());
        Assert.Equal("(none)", Play.Pref("Baby_Bomber_Selected_YN"));
        // The baby slot lock only explains itself, through princess_chat_14.
        Play.Tap("Lock_Baby_2", "Princess_Chat", "Baby_2");
        Assert.Equal("princess_chat_14", Chat());
        Play.Tap(DPM, "SelectBaby", "Icer");   // a premium baby opens the buy window
        Assert.Equal("new_0", Shown("Front_Canvas/Buy_Confirm/Text_Selected_Item"));
    }

    [Fact]
    public void The_boss_screen_opens_at_level_60_and_each_boss_at_its_own_level()
    {
        // The boss screen needs level 60; at 64 it opens, but the Gunner boss still wants 65 and
        // nothing is saved.
        Lobby(59);
        Play.Tap(DPM, "ScreenChange", "Boss");
        Assert.Equal("princess_chat_1 60princess_chat_2", Chat());
        Assert.False(Active("Boss"));
        ObscuredPrefs.SetInt("Level", 64);
        Play.Tap(DPM, "ScreenChange", "Boss");
        Play.Tap(DPM, "SelectBoss", "Gunner");
        Assert.Equal("princess_chat_1 65princess_chat_2", Chat());
        Assert.Equal("(none)", Play.Pref("Selected_Boss"));
    }
}
