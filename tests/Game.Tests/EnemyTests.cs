using System.Collections;
using System.Linq;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class EnemyTests
{
    readonly ITestOutputHelper output;
    public EnemyTests(ITestOutputHelper o) { output = o; }

    [Fact]
    public void Probe()
    {
        Play.Open("Title_1");
        ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
        Host.Run("scene Loading_1");
        for (int i = 0; i < 40; i++)
        {
            Play.Frames(30);
            Stage_Cntr stc = Object.FindObjectOfType<Stage_Cntr>();
            var enemies = GameObject.FindGameObjectsWithTag("Enemy");
            output.WriteLine(i + " " + Application.loadedLevelName + " " + (stc == null ? "-" : stc.StageStatus + " " + stc.CurrentLine + " " + stc.Wave_Time) + " enemies " + enemies.Length + " " + string.Join(",", enemies.Select(e => e.transform.parent.name + ":" + e.GetComponent<Enemy_Class>().Level + "@" + e.transform.position.x.ToString("F1") + "," + e.transform.position.y.ToString("F1"))));
        }
    }
}
