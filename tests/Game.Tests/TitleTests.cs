using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void MasterAudioOnOff_turns_sound_off_then_on()
    {
        Play.Open("Title_1");
        Play.Tap("Title_Manager", "MasterAudioOnOff");
        Assert.Equal("OFF", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(0f, AudioListener.volume);
        Play.Tap("Title_Manager", "MasterAudioOnOff");
        Assert.Equal("ON", Play.Pref("Master_Audio_OnOff"));
        Assert.Equal(1f, AudioListener.volume);
    }
}
