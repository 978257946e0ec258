// Scratch probe for the stage work (issue 9); removed before landing.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ZzStageProbe
{
    static void Dump(Transform t, int depth, StreamWriter w)
    {
        w.WriteLine(new string(' ', depth * 2) + t.name + (t.gameObject.activeSelf ? "" : " (off)") + " [" + string.Join(",", t.gameObject.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name)) + "] " + t.gameObject.tag + " s=" + t.localScale.x);
        foreach (Transform c in t.Cast<Transform>().ToArray()) Dump(c, depth + 1, w);
    }

    [Fact]
    public void Probe()
    {
        string what = Environment.GetEnvironmentVariable("PROBE");
        if (what == null) return;
        Play.Stage("Control", 2, "Gunner", "Sniper");
        Play.Frames(int.Parse(Environment.GetEnvironmentVariable("PROBE_FRAMES") ?? "10"));
        using var w = new StreamWriter("/tmp/probe.txt");
        foreach (GameObject g in Engine.Roots()) Dump(g.transform, 0, w);
    }
}
