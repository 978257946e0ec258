/*
 * Exercises the title and loading scenes through the host's Play helpers: Play.Tap calls a manager
 * method by object name, Play.Pref reads a saved preference, and Play.Frames or Play.Until lets
 * loads and slides finish before the checks. The tests read audio, scene, text, transform and
 * engine state directly to confirm what each tap did.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Title_1 and Loading_1: the jobs the title offers, through Title_Cntr, Stage_Load_Manager,
// Lang_Manager and Device_Manager as the host places them.
public class TitleTests
{
    [Fact]
    public void MasterAudioOnOff_turns_sound_off_then_on()
    {
        Play.Open("Title_1");
        Play.Tap("Title_Manager", "MasterAudioOnOff");
        // Off is stored as the text OFF and applied by setting AudioListener.volume to 0, and the
        // second tap restores ON and 1.
        Assert.Equal("OFF", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(0f, AudioListener.volume);
        Play.Tap("Title_Manager", "MasterAudioOnOff");
        Assert.Equal("ON", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void A_first_start_fills_the_defaults_and_goes_through_loading_into_the_tutorial()
    {
        Play.Open("Title_1");
        // Before any tap, a fresh start has already saved defaults such as the Control play type
        // and Defender level 1.
        Assert.Equal("Control", Play.Pref("PlayType"));
        Assert.Equal("1", Play.Pref("Defender_Level"));
        Play.Tap("Title_Manager", "PositionScreenLoad");
        // Two frames let the scene switch reach Loading_1 before its tip text is read.
        Play.Frames(2);
        Assert.Equal("Loading_1", Application.loadedLevelName);
        Assert.StartsWith("loading_tip_", Play.Find<Text>("Text_Tip").text);
        // Loading then carries on by itself into Stage_1, and by then the tutorial flag and the
        // first two slot classes have been saved.
        Play.Until("Stage_1");
        Assert.Equal("Y", Play.Pref("Tuto_Doing_YN"));
        Assert.Equal("Defender", Play.Pref("Slot_First_Top"));
        Assert.Equal("Sniper", Play.Pref("Slot_Second_Top"));
    }

    [Fact]
    public void After_the_tutorial_the_start_goes_to_the_lobby_once()
    {
        Play.Lobby();
        Assert.Equal("Position_1", Application.loadedLevelName);
        // Reaching Position_1 leaves GotoPosition_YN at N.
        Assert.Equal("N", Play.Pref("GotoPosition_YN"));
    }

    [Fact]
    public void The_purchase_panel_slides_in_and_escape_brings_the_title_back_then_quits()
    {
        Play.Open("Title_1");
        Play.Frames(30);
        Transform purchase = GameObject.Find("Screen_Purchase").transform;
        Transform logo = GameObject.Find("Title_Logo").transform;
        Vector3 logoHome = logo.position;
        Play.Tap("Title_Manager", "GotoScreen", "PurchaseScreen");
        Play.Frames(30);
        // After thirty frames the purchase panel has slid to the origin and the logo sits 10 units
        // above where it started.
        Assert.Equal(Vector3.zero, purchase.position);
        Assert.Equal(logoHome + new Vector3(0, 10, 0), logo.position);
        Host.Run("key escape");
        Play.Frames(30);
        Assert.Equal(logoHome, logo.position);
        // The first escape only closes the panel and brings the title back, and a quit is
        // requested only by the escape pressed after that.
        Assert.False(Engine.QuitRequested);
        Host.Run("key escape");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Changing_the_language_saves_it_and_relabels_the_lobby()
    {
        System.Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Play.Lobby();
        // The language comes from the LANG variable set above, so en_US is saved as EN, and with
        // EN the G-CAFE element is inactive.
        Assert.Equal("EN", Play.Pref("Language"));
        Assert.False(GameObject.Find("Canvas").transform.Find("G-CAFE").gameObject.activeSelf);
        // The title text is cleared first, so the check below shows that ChangeLanguage rewrote it
        // rather than that it kept its old value.
        Play.Find<Text>("Text_Stage_Title").text = "";
        Play.Tap("Manager/Lang_Manager", "ChangeLanguage", "KO");
        Assert.Equal("KO", Play.Pref("Language"));
        Assert.Equal("position_stage_0", Play.Find<Text>("Text_Stage_Title").text);
    }

    [Fact]
    public void The_store_button_opens_the_store_page()
    {
        Play.Open("Title_1");
        Play.Tap("Device_Manager", "OpenURL");
        // Exactly one URL is opened, and it is a Play Store details page.
        Assert.Single(Engine.OpenedUrls);
        Assert.Contains("play.google.com/store/apps/details", Engine.OpenedUrls[0]);
    }
}
