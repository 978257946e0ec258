/*
 * Checks the cloud save, sign-in, leaderboard and achievement calls, driving the GPGS objects by
 * message and reading saved prefs and the Saving_Window title. The cloud tests sign in first,
 * change prefs after saving, then check that loading brings the saved values back. ReportedScores
 * and AchievementProgress are read from PlayGamesPlatform.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GpgsTests
{
    static Text SavingText() { return Play.Find<Text>("Front_Canvas/Saving_Window/Text_Title"); }

    [Fact]
    public void Cloud_load_on_the_title_restores_what_the_cloud_save_wrote()
    {
        Play.Open("Title_1");
        Play.Tap("GPGS", "LogIn");
        ObscuredPrefs.SetInt("Medal_Count", 500);
        ObscuredPrefs.SetString("Slot_First_Top", "Gunner");

        Play.Tap("GPGS", "SaveToCloud");
        // Two frames let the save finish and mark Data_Save_YN.
        Play.Frames(2);
        Assert.Equal("Y", Play.Pref("Data_Save_YN"));

        ObscuredPrefs.SetInt("Medal_Count", 1);
        ObscuredPrefs.SetString("Slot_First_Top", "Sniper");
        Play.Tap("GPGS", "LoadFromCloud");
        // The first title shows at once, and the result title only after the load completes two
        // frames later.
        Assert.Equal("system_text_1", SavingText().text);
        Play.Frames(2);

        Assert.Equal("system_text_2", SavingText().text);
        Assert.Equal("500", Play.Pref("Medal_Count"));
        Assert.Equal("Gunner", Play.Pref("Slot_First_Top"));
        // Sixty-one more frames and the saving window has closed.
        Play.Frames(61);
        Assert.Null(GameObject.Find("Front_Canvas/Saving_Window"));
    }

    [Fact]
    public void Cloud_load_with_nothing_saved_reports_failure_and_changes_nothing()
    {
        Play.Open("Title_1");
        Play.Tap("GPGS", "LogIn");
        ObscuredPrefs.SetInt("Medal_Count", 7);

        Play.Tap("GPGS", "LoadFromCloud");
        Play.Frames(2);

        // With no save written, the failure title shows and the prefs stay as they were.
        Assert.Equal("system_text_3", SavingText().text);
        Assert.Equal("7", Play.Pref("Medal_Count"));
    }

    [Fact]
    public void A_shop_tab_needing_sign_in_refuses_and_starts_sign_in_then_opens()
    {
        Play.Open("Position_1");
        Play.Tap("Manager/Defence_Position_Manager", "ScreenChange", "Shop");
        Play.Frames(30);
        Assert.False(PlayGamesPlatform.Instance.IsAuthenticated());

        // Unsigned, the first tap refuses the Medal tab, shows new_108 and signs in; the second
        // tap then opens it.
        Play.Tap("Manager/Shop_Manager", "ShopTab", "Medal");
        Assert.Null(GameObject.Find("Shop/Viewport/Content/Scroll_View_Shop_Medal"));
        Assert.Equal("new_108", Play.Find<Text>("Chat_Princess/Text").text);
        Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());

        Play.Tap("Manager/Shop_Manager", "ShopTab", "Medal");
        Assert.NotNull(GameObject.Find("Shop/Viewport/Content/Scroll_View_Shop_Medal"));
        Assert.Null(GameObject.Find("Shop/Viewport/Content/Scroll_View_Shop_Buff"));
    }

    [Fact]
    public void A_stage_started_signed_in_sends_the_best_cleared_stage_and_unlocks_its_achievements()
    {
        Play.Open("Title_1");
        Play.Tap("GPGS", "LogIn");
        ObscuredPrefs.SetInt("Clear_Max_Stage", 25);
        ObscuredPrefs.SetInt("Level", 12);
        ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
        // Stage_1 is loaded directly, skipping the loading scene.
        UnityEngine.SceneManagement.SceneManager.LoadScene("Stage_1");
        Play.Frames(2);

        Assert.Contains(("leaderboard_clear_max_stage", 25L), PlayGamesPlatform.ReportedScores);

        Play.Tap("Manager/GPGS", "CheckAllAchievement");
        // Clear 25 and level 12 pass the 20-stage and level-10 marks but not 30 stages or level
        // 20.
        Assert.Equal("Y", Play.Pref("achievement_20_stage_clear"));
        Assert.Equal("Y", Play.Pref("achievement_team_level_10"));
        Assert.Equal("(none)", Play.Pref("achievement_30_stage_clear"));
        Assert.False(PlayGamesPlatform.AchievementProgress.ContainsKey("achievement_team_level_20"));
    }
}
