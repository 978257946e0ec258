// What the absent prefab files would hold: for each Resources path, the children, tags, layers and
// scripts of its template. An entry is "[!][-]childPath[#tag][@layer]: Type [Field=Value…], Type…"
// ("" is the root; "!" says the object is only what is listed, so Transform.Find gives null for any
// other child and GetComponent null for any other component, as in Unity; "-" says it is inactive in
// the prefab). A value is a number or word, "." for the object itself, "/path" for an object of the
// prefab, or for an array of sprites the count of blank ones.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Prefabs
{
    static readonly Dictionary<string, string[]> held = new Dictionary<string, string[]>
    {
    };

    // The slimes (Prefab/Slimes/<Class>, and <Class>_NPC for NPC_Manager_Cntr): the root carries the
    // class's controller (the NPC one also its NPC_<Class>); Slime_Default is the body (Slime_Cntr,
    // physics on layer Slime, its Enemy_Check range), Slime_Bot the robot form (off until Change("Bot"));
    // the weapons "<Weapon>_1".."_n" are off, and Slime_Class.SetItem switches on and renames the one
    // the saved <Class>_Item_1 picks.
    static readonly (string Class, string Weapon, string Script, int Count)[] Slimes =
    {
        ("Defender", "Shield", "Shield_Cntr", 12), ("Gunner", "Gun", "Gun_Cntr Gun=. Animation_Fire=3", 12),
        ("Sniper", "Snipergun", "Snipergun_Cntr Snipergun=. Animation_Fire=3", 6), ("Turreter", "Turret", "Turret_Cntr Animation_Fire=3", 12),
        ("Bomber", null, null, 0), ("Sworder", "Sword", "Sword_Cntr, AudioSource, SpriteRenderer", 12), ("Shotgunner", "Gun", "Shotgun_Cntr", 12),
        ("AirStriker", "Gun", "Bazooka_Cntr", 12), ("Archer", "Gun", "Bow_Cntr", 12), ("RedArcher", "Gun", "Bow_Cntr", 12),
        ("BigSworder", "Sword", "BigSword_Cntr", 12), ("GunSworder", "Sword", "GunSword_Cntr", 12),
        ("Sickler", "Sword", "Sickle_Cntr, CircleCollider2D", 12), ("Axer", "Sword", "Axe_Cntr", 12),
        ("Wizard", "Scroll", "Scroll_Cntr", 12), ("Icer", "Scroll", "Scroll_Cntr", 12),
        ("Ninja", "Gun", "Dot_Cntr", 12), ("Hunter", "Gun", "Dot2_Cntr", 12),
    };

    static Prefabs()
    {
        foreach (var s in Slimes)
        {
            var entries = new List<string>
            {
                "Slime_Default@Slime: Slime_Cntr, Rigidbody2D, CircleCollider2D, SpriteRenderer, Animator",
                "Slime_Default/Jump_Check: Jump_Check_Cntr, BoxCollider2D isTrigger=true",
                "Slime_Default/Enemy_Check: Enemy_Check_Cntr, CircleCollider2D isTrigger=true radius=8",
                "-Slime_Bot@Slime: Rigidbody2D, CircleCollider2D, SpriteRenderer",
            };
            for (int n = 1; n <= s.Count; n++)
                // Sworder's Sword_Shield looks for a Sworder_Cntr on its parent, the sword, which has none.
                entries.Add((s.Class == "Sworder" ? "!" : "") + "-" + s.Weapon + "_" + n + ": " + s.Script);
            if (s.Class == "Sworder")
                for (int n = 1; n <= s.Count; n++)
                {
                    entries.Add("Sword_" + n + "/Sword_Shield@Party's Shield: Sword_Shield_Cntr, CircleCollider2D isTrigger=true radius=1");
                    entries.Add("Sword_" + n + "/Animation_Fire_Start_Point: SpriteRenderer");
                }
            held["Prefab/Slimes/" + s.Class] = new[] { "!#Party: " + s.Class + "_Cntr HP_Max=100" }.Concat(entries).ToArray();
            held["Prefab/Slimes/" + s.Class + "_NPC"] = new[] { "!: " + s.Class + "_Cntr HP_Max=100, NPC_" + s.Class }.Concat(entries).ToArray();
        }
    }

    /// <summary>Gives the blank template of PATH what its prefab would hold.</summary>
    public static void Fill(string path, GameObject template)
    {
        if (!held.TryGetValue(path, out string[] entries)) return;
        var listedObjects = new List<GameObject>();
        foreach (string entry in entries)
        {
            int colon = entry.IndexOf(':');
            string place = colon < 0 ? entry : entry.Substring(0, colon);
            string[] placeAndLayer = place.Trim().Split('@');
            bool listed = placeAndLayer[0].StartsWith("!");
            string where = placeAndLayer[0].TrimStart('!');
            bool inactive = where.StartsWith("-");
            string[] pathAndTag = where.TrimStart('-').Split('#');
            GameObject g = pathAndTag[0] == "" ? template : template.transform.Find(pathAndTag[0]).gameObject;
            if (listed) listedObjects.Add(g);
            if (inactive) g.SetActive(false);
            if (pathAndTag.Length > 1) g.tag = pathAndTag[1];
            if (placeAndLayer.Length > 1) g.layer = LayerMask.NameToLayer(placeAndLayer[1]);
            if (colon < 0) continue;
            foreach (string script in entry.Substring(colon + 1).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] words = script.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Type type = Type.GetType(words[0] + ", Game") ?? Type.GetType("UnityEngine." + words[0] + ", Stubs");
                if (type == null) { Debug.LogWarning("host: unknown type in prefab " + path + ": " + words[0]); continue; }
                Component c = g.GetComponent(type);
                foreach (string w in words.Skip(1)) Set(c, w.Split('=')[0], w.Split('=')[1], template);
            }
        }
        foreach (GameObject g in listedObjects) g.ListChildren();
    }

    /// <summary>Sets the field or property NAME of C to VALUE, as the prefab file would.</summary>
    static void Set(Component c, string name, string value, GameObject root)
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        FieldInfo f = c.GetType().GetField(name, all);
        PropertyInfo p = f == null ? c.GetType().GetProperty(name, all) : null;
        Type t = f?.FieldType ?? p.PropertyType;
        object v;
        if (t == typeof(GameObject)) v = value == "." ? c.gameObject : root.transform.Find(value.TrimStart('/')).gameObject;
        else if (t.IsArray) v = Enumerable.Range(0, int.Parse(value)).Select(i => Activator.CreateInstance(t.GetElementType())).ToArray().ToTypedArray(t.GetElementType());
        else if (t == typeof(string)) v = value;
        else v = Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
    }

    static Array ToTypedArray(this object[] items, Type element)
    {
        Array a = Array.CreateInstance(element, items.Length);
        for (int i = 0; i < items.Length; i++) a.SetValue(items[i], i);
        return a;
    }
}
