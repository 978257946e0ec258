/*
 * Checks party switching, Auto-play placement with the camera following, and music track cycling
 * on Stage_1. Each test starts from OpenStage, which resets the game through the title and writes
 * the saved values Stage_1 reads before loading it directly. The stage's own start-up then builds
 * the party from that lineup.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PartyTests
{
    /// <summary>Opens Stage_1 from the title, as the loading scene would, with this lineup.</summary>
    static void OpenStage(string playType, string firstTop, string firstBottom)
    {
        // Opening the title first resets the engine and points saved data at a fresh temporary
        // folder, so the values written below are the only lineup the stage sees.
        Play.Open("Title_1");
        ObscuredPrefs.SetString("PlayType", playType);
        ObscuredPrefs.SetInt("Selected_Stage", 1);
        ObscuredPrefs.SetString("Slot_First_Top", firstTop);
        ObscuredPrefs.SetString("Slot_First_Bottom", firstBottom);
        // Stage_1 is loaded straight, skipping Loading_1, and two frames let its start-up place
        // the party.
        SceneManager.LoadScene("Stage_1");
        Play.Frames(2);
    }

    [Fact]
    public void Changing_to_the_gunner_after_the_sniper_moves_camera_pad_and_selection()
    {
        OpenStage("Control", "Sniper", "Gunner");
        Play.Tap("Main_Camera", "Change_Camera_Slime", "Slime_Sniper");
        Slime_Cntr sniperBody = Play.Find<Slime_Cntr>("Party_Manager/Slime_Sniper/Slime_Default");
        // The sniper is set walking so the switch below can be seen to stop it.
        sniperBody.MoveChange("right");

        Play.Tap("Main_Camera", "Change_Camera_Slime", "Slime_Gunner");

        Assert.Equal("Slime_Gunner", Play.Find<Camera_Cntr>("Main_Camera").Camera_Slime.name);
        Assert.Equal("Slime_Gunner", Play.Find<Party_Manager_Cntr>("Party_Manager").Now_Selected_Slime.name);
        Assert.NotNull(GameObject.Find("Right_Pad/Gunner_Pad"));
        Assert.Null(GameObject.Find("Right_Pad/Sniper_Pad"));
        // The slime left behind stops walking on the old pad input.
        Assert.Equal("", sniperBody.Move_Direction);
    }

    [Fact]
    public void Auto_play_puts_the_lineup_on_the_field_and_the_camera_follows_the_first_line_npc()
    {
        OpenStage("Auto", "Gunner", "");
        // In Auto the player's party stays empty, and the lineup appears as NPCs under NPC_Manager
        // instead.
        Assert.Equal(0, Play.Find<Party_Manager_Cntr>("Party_Manager").transform.childCount);
        GameObject npc = GameObject.Find("Manager/NPC_Manager/Slime_Gunner_NPC");
        Assert.Equal("First_Line_NPC", npc.tag);

        Play.Tap("Manager/Stage_Manager", "ChatEndGameGo");
        // 90 frames are three seconds at the 30 a second that Play.Until counts, which gives the
        // walk and the camera's easing time to settle.
        Play.Frames(90);

        Camera_Cntr camera = Play.Find<Camera_Cntr>("Main_Camera");
        Assert.Same(npc, camera.Camera_Slime);
        // In Auto play the camera leads the NPC by 10 units; it eases 30% a frame toward that spot,
        // so it trails a walking NPC a little.
        float npcX = npc.transform.Find("Slime_Default").position.x;
        Assert.InRange(camera.transform.position.x, npcX + 9.5f, npcX + 10.5f);
    }

    [Fact]
    public void Music_buttons_step_through_the_tracks_and_wrap_both_ways()
    {
        OpenStage("Control", "Gunner", "");

        // Prev from the opening track gives index 2, so the list wraps from the first to the last
        // of three; the clip name is the index plus one.
        Play.Tap("Manager/Stage_Manager", "PrevMusic");
        Assert.Equal("2", Play.Pref("Selected_Music_Track_No"));
        Assert.Equal("Music_Track_3", Play.Find<AudioSource>("Main_Bgm").clip.name);

        Play.Tap("Manager/Stage_Manager", "NextMusic");
        // Next from 2 wraps to 0, and one more tap gives 1 and Music_Track_2.
        Assert.Equal("0", Play.Pref("Selected_Music_Track_No"));
        Play.Tap("Manager/Stage_Manager", "NextMusic");
        Assert.Equal("1", Play.Pref("Selected_Music_Track_No"));
        Assert.Equal("Music_Track_2", Play.Find<AudioSource>("Main_Bgm").clip.name);
    }
}
