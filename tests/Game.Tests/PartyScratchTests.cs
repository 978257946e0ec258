using UnityEngine;
using Xunit;
public class PartyScratchTests
{
    [Fact]
    public void Dbg()
    {
        Play.Open("Position_1"); Play.Frames(2);
        var t = GameObject.Find("Shop/Viewport/Content").transform;
        for (int i = 0; i < t.childCount; i++) System.Console.WriteLine("DBG " + t.GetChild(i).name + " " + t.GetChild(i).gameObject.activeSelf);
        System.Console.WriteLine("DBG shop active " + GameObject.Find("Shop"));
    }
}
