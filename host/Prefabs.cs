// What the absent prefab files would hold: for each Resources path, the children, tags, layers and
// scripts of its template. An entry is "[!]childPath[#tag][@layer]: Type [Field=Value…], …" ("" is the root; "!"
// says the object's children are only those listed, so Transform.Find gives null for any other).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Prefabs
{
    static readonly Dictionary<string, string[]> held = new Dictionary<string, string[]>
    {
        ["Prefab/Animation/Ani_Blood_001"] = new[] { "Ani: Ani_Blood_001_Cntr AnimationSprites=4 Animation_Delay=0.05" },
        ["Prefab/Animation/Ani_Die_001"] = new[] { "Ani: Ani_Die_001_Cntr AnimationSprites=4 Animation_Delay=0.05" },
    };

    /// <summary>Gives the blank template of PATH what its prefab would hold.</summary>
    public static void Fill(string path, GameObject template)
    {
        if (!held.TryGetValue(path, out string[] entries)) return;
        var listedObjects = new List<GameObject>();
        foreach (string entry in entries)
        {
            string[] parts = entry.Split(':');
            string[] placeAndLayer = parts[0].Trim().Split('@');
            bool listed = placeAndLayer[0].StartsWith("!");
            string[] pathAndTag = placeAndLayer[0].TrimStart('!').Split('#');
            GameObject g = pathAndTag[0] == "" ? template : template.transform.Find(pathAndTag[0]).gameObject;
            if (listed) listedObjects.Add(g);
            if (pathAndTag.Length > 1) g.tag = pathAndTag[1];
            if (placeAndLayer.Length > 1) g.layer = LayerMask.NameToLayer(placeAndLayer[1]);
            if (parts.Length < 2) continue;
            foreach (string spec in parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries))
                if (Scenes.Give(g, spec) == null) Debug.LogWarning("host: unknown type in prefab " + path + ": " + spec);
        }
        foreach (GameObject g in listedObjects) g.ListChildren();
    }
}
