// What the absent prefab files would hold: for each Resources path, the children, tags, layers and
// scripts of its template. An entry is "[!][-]childPath[#tag][@layer]: Type [Field=Value…], …" ("" is
// the root; "!" says the object is only what is listed, so Transform.Find gives null for any other
// child and GetComponent null for any other component, as in Unity; "-" says it is inactive in the
// prefab; scripts and values as in Scenes.Give, and a UnityEngine type may be named without its
// namespace).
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
        ["Prefab/Animation/Ani_Blood_001"] = new[] { "Ani: Ani_Blood_001_Cntr AnimationSprites=4 Animation_Delay=0.05" },
        ["Prefab/Animation/Ani_Die_001"] = new[] { "Ani: Ani_Die_001_Cntr AnimationSprites=4 Animation_Delay=0.05" },
        // The bullet strike's portal opens up left of the camera, turned (-296.5, -66, 3.9) by
        // AirStrike_Manager_Cntr; that turn puts Target_Point 30 right of and 6 below Bullet_Point,
        // so the barrage sprays the ground ahead, where the enemies come.
        ["Prefab/Animation/Ani_YellowPortal_Strike"] = new[] { "Bullet_Point", "Target_Point: Transform localPosition=10;-28;-7" },
        // The slimes' projectiles hit by trigger, each tweened to its Target_Position far ahead
        // (Missile_Manager_Cntr); a dot's planted sprite is a "Dot_Bomb".
        ["Prefab/Slimes/Bullet"] = new[] { ": BoxCollider2D isTrigger=true" },
        // (Missile_Cntr bursts on anything on Default, so a missile is kept off it.)
        ["Prefab/Slimes/Missile"] = new[] { "@Ignore Raycast: BoxCollider2D isTrigger=true size=0.6;0.3, Rigidbody2D isKinematic=true", "Target_Position: Transform localPosition=30;0" },
        ["Prefab/Slimes/Bow_Bullet"] = new[] { ": BoxCollider2D isTrigger=true", "Target_Position: Transform localPosition=30;0" },
        ["Prefab/Slimes/RedBow_Bullet"] = new[] { ": BoxCollider2D isTrigger=true", "Target_Position: Transform localPosition=30;0" },
        // The wind arrow hurts through the whirl around it (Wind_Shield_Cntr), a box scaled by the arrow.
        ["Prefab/Slimes/WindBow_Bullet"] = new[] { ": WindBow_Bullet_Cntr", "Wind_Shield: Wind_Shield_Cntr DamageDelay=0.2, BoxCollider2D isTrigger=true size=1;1", "Target_Position: Transform localPosition=30;0" },
        ["Prefab/Slimes/Dot_Bullet"] = new[] { ": BoxCollider2D isTrigger=true", "Target_Position: Transform localPosition=30;0" },
        ["Prefab/Slimes/Dot2_Bullet"] = new[] { ": BoxCollider2D isTrigger=true", "Target_Position: Transform localPosition=30;0" },
        ["Prefab/Particle/Dot_Bullet_Sprite"] = new[] { "#Dot_Bomb" }, ["Prefab/Particle/Dot2_Bullet_Sprite"] = new[] { "#Dot_Bomb" },
    };

    // The slimes (Prefab/Slimes/<Class>, and <Class>_NPC for NPC_Manager_Cntr): the root carries the
    // class's controller (the NPC one also its NPC_<Class>); Slime_Default is the body (Slime_Cntr,
    // physics on layer Slime, tagged for the enemies' shots, its Enemy_Check range; the NPC's also its
    // Enemy_Check_Trigger, which tells NPC_Class an enemy is near), Slime_Bot the robot form (off
    // until Change("Bot")); the weapons "<Weapon>_1".."_n" are off, and Slime_Class.SetItem switches
    // on and renames the one the saved <Class>_Item_1 picks.
    public static readonly (string Class, string Weapon, string Script, int Count)[] Slimes =
    {
        ("Defender", "Shield", "Shield_Cntr", 12), ("Gunner", "Gun", "Gun_Cntr Gun=@ Animation_Fire=3", 12),
        ("Sniper", "Snipergun", "Snipergun_Cntr Snipergun=@ Animation_Fire=3", 6), ("Turreter", "Turret", "Turret_Cntr Animation_Fire=3", 12),
        ("Bomber", null, null, 0), ("Sworder", "Sword", "Sword_Cntr, AudioSource, SpriteRenderer", 12), ("Shotgunner", "Gun", "Shotgun_Cntr", 12),
        ("AirStriker", "Gun", "Bazooka_Cntr", 12), ("Archer", "Gun", "Bow_Cntr", 12), ("RedArcher", "Gun", "Bow_Cntr", 12),
        ("BigSworder", "Sword", "BigSword_Cntr", 12), ("GunSworder", "Sword", "GunSword_Cntr", 12),
        ("Sickler", "Sword", "Sickle_Cntr, CircleCollider2D", 12), ("Axer", "Sword", "Axe_Cntr", 12),
        ("Wizard", "Scroll", "Scroll_Cntr", 12), ("Icer", "Scroll", "Scroll_Cntr", 12),
        ("Ninja", "Gun", "Dot_Cntr", 12), ("Hunter", "Gun", "Dot2_Cntr", 12),
    };

    // The inspector values the slime controls use: the body's walk (and its status, which the
    // inspector keeps as "", not null), the ability's cooldown and
    // length in seconds, each weapon's magazine, damage,
    // reload and sound ("clip=1.5" is a blank clip that long), the muzzle and aim points ahead of
    // the gun ("localPosition=x;y"), and the class's own limits. "#" stands for every "<Weapon>_n".
    const string Walk = "Move_Speed=5 Jump_Height=5 slimeStatus=", Skill = "AblityDelay=10 AblityDuration=3";
    static readonly Dictionary<string, string[]> Values = new Dictionary<string, string[]>
    {
        ["Gunner"] = new[] { "#: Gun_Cntr Bullet_Count_Max=10 Bullet_Count=10 Damge=10 ReloadDelay=2, AudioSource clip=1.5", "#/Target_Point: Transform localPosition=20;0" },
        ["Sniper"] = new[] { "#: Snipergun_Cntr Bullet_Count_Max=6 Bullet_Count=6 Gun_Damage=30 Gun_Range_Max=30 ReloadDelay=3 Shot_Clip=1.5 Reload_Clip=1.5, AudioSource clip=1.5",
            "#/Target_Point: Transform localPosition=20;0", "#/Aiming: SpriteRenderer", "#/Animation_Fire_Start_Point: SpriteRenderer" },
        ["Turreter"] = new[] { "#: Turret_Cntr Bullet_Count_Max=30 Bullet_Count=30 Damage=5 ReloadDelay=3, AudioSource clip=1.5", "#/Target_Point: Transform localPosition=20;0", "#/Animation_Fire_Start_Point: SpriteRenderer" },
        ["Shotgunner"] = new[] { "#: Shotgun_Cntr Bullet_Count_Max=6 Bullet_Count=6 Damge=5 ReloadDelay=3, AudioSource clip=1.5", "#/Target_Point: Transform localPosition=20;0", "#/Animation_Fire_Start_Point: SpriteRenderer" },
        ["AirStriker"] = new[] { "#: Bazooka_Cntr Gun_Distance=0.5;0.5 Bullet_Count_Max=4 Bullet_Count=4 Bullet_Speed=20 Bullet_Scale=1;1;1 Damge=20 ReloadDelay=3, AudioSource clip=1.5" },
        ["RedArcher"] = new[] { ": RedArcher_Cntr WindArrowDelay=10" },
        ["Bomber"] = new[] { ": Bomber_Cntr BomberLimitAngleUp=90 Bullet_Count_Max=5 Bullet_Count=5 Bomber_Throw_Power_Max=500 Bomb_Damage=10 Bomb_Range=3 Bomb_Size=1 ReloadDelay=3", "Slime_Default: AudioSource clip=1.5" },
        // The shield (tagged and on its layer for the enemies' rays and shots) stops the enemies with
        // its box, 1 ahead of the body, and pushes back those it meets (a knockback of 0 would hold
        // them where they met it while the shield walks through them).
        ["Defender"] = new[] { ": Defender_Cntr ShieldLimitAngleUp=90", "##Shield@Party's Shield: Shield_Cntr Audio=@ HP_Max=100 HP=100 Damage=10 Knockback_Power=4 Shield_Size=1 Shield_Distance=1, BoxCollider2D size=0.4;2" },
        ["Sworder"] = new[] { ": Sworder_Cntr DamageDelay=0.2 DashSwordDelay=5" },
        ["GunSworder"] = new[] { ": GunSworder_Cntr DamageDelay=0.2 Airbon_Power=4", "#: GunSword_Cntr Bullet_Count_Max=10 Bullet_Count=10 ShotDelay=0.2 ReloadDelay=2, AudioSource clip=1.5",
            "#/Target_Point: Transform localPosition=20;0", "#/Sword_Center: BoxCollider2D isTrigger=true size=6;4" },
        ["BigSworder"] = new[] { ": BigSworder_Cntr DamageDelay=0.2", "#: BigSword_Cntr Sword_Range=6;4" },
        ["Sickler"] = new[] { ": Sickler_Cntr DamageDelay=0.2 Throwing_DIstance=10", "#: Sickle_Cntr Sword_Distance=1;0, CircleCollider2D isTrigger=true radius=1.5" },
        ["Axer"] = new[] { ": Axer_Cntr DamageDelay=0.5 RageDelay=3", "#/Damage_Point: Transform localPosition=1.5;0, BoxCollider2D isTrigger=true size=3;3" },
        ["Wizard"] = new[] { ": Wizard_Cntr MP_Max=100 MP_RegenPerSecond=5 ElecBallMana=20 ThunderMana=10 Thunder_Delay=0.5 DamageDelay=0.5 Damage_Point=5;0", "#: Scroll_Cntr Scroll_Range=3" },
        ["Icer"] = new[] { ": Icer_Cntr MP_Max=100 MP_RegenPerSecond=5 IceWallMana=30", "#: Scroll_Cntr Scroll_Range=3" },
        ["Ninja"] = new[] { ": Ninja_Cntr MP_Max=100 MP_RegenPerSecond=5" },
        ["Hunter"] = new[] { ": Hunter_Cntr MP_Max=100 MP_RegenPerSecond=5" },
    };

    static Prefabs()
    {
        // The enemies (Prefab/Enemys/Enemy_<base type>, Enemy_Manager_Cntr): the body "Enemy" walks
        // and falls back onto the land when lifted (every third base type a gunner, with its firing
        // points ahead of it, toward -x), and the "Shield" in front of it is off until a shield type
        // (+2000) is called; its "Enemy_Trigger" is what an NPC's EnemyCheckTrigger_Cntr senses (kept
        // off Default, where a missile would burst).
        for (int type = 1; type <= 23; type++)
        {
            var enemy = new List<string> { "Enemy#Enemy@Enemy: SpriteRenderer, Rigidbody2D, BoxCollider2D",
                "Enemy/Enemy_Trigger#Enemy_Trigger@Ignore Raycast: BoxCollider2D isTrigger=true" };
            if (type % 3 == 0)
                enemy.AddRange(new[]
                {
                    "Enemy/Bullet_Point: Transform localPosition=-0.6;0", "Enemy/Target_Point: Transform localPosition=-20;0",
                    "Enemy/Animation_Fire_Start_Point: Transform localPosition=-0.7;0, SpriteRenderer enabled=false",
                    "Enemy: Enemy_Ground_Gunner",
                });
            else enemy.Add("Enemy: Enemy_Ground");
            enemy.Add("-Enemy/Shield#Enemy_Shield@Enemy Shield: Transform localPosition=-0.8;0, SpriteRenderer, BoxCollider2D isTrigger=true, Enemy_Shield_Cntr");
            held["Prefab/Enemys/Enemy_" + type] = enemy.ToArray();
        }
        // The bombs the Bomber throws (Bullet_Manager_Cntr: "Bomb", "Bomb_1".."Bomb_6").
        foreach (string bomb in new[] { "Bomb", "Bomb_1", "Bomb_2", "Bomb_3", "Bomb_4", "Bomb_5", "Bomb_6" })
            held["Prefab/Slimes/" + bomb] = new[] { ": Bomb_Cntr Animation_Fire=3 Bomb_Wait_Seconds=1, Rigidbody2D, CircleCollider2D, AudioSource clip=1", "Animation_Fire_Start_Point: SpriteRenderer" };
        foreach (var s in Slimes)
        {
            var entries = new List<string>
            {
                "Slime_Default#Slime_Default@Slime: Slime_Cntr, Rigidbody2D, BoxCollider2D, SpriteRenderer, Animator",
                // The ground and range checks see the land and enemies; on Default a slime's own missile
                // would burst on them (Missile_Cntr).
                "Slime_Default/Jump_Check@Ignore Raycast: Jump_Check_Cntr, BoxCollider2D isTrigger=true",
                "Slime_Default/Enemy_Check@Ignore Raycast: Enemy_Check_Cntr, CircleCollider2D isTrigger=true radius=8",
                "-Slime_Bot@Slime: Rigidbody2D, BoxCollider2D, SpriteRenderer",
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
            entries.Add("Slime_Default: Slime_Cntr " + Walk);
            entries.Add(": " + s.Class + "_Cntr " + Skill);
            if (Values.TryGetValue(s.Class, out string[] values))
                foreach (string v in values)
                    if (!v.StartsWith("#")) entries.Add(v);
                    else for (int n = 1; n <= s.Count; n++) entries.Add(s.Weapon + "_" + n + v.Substring(1));
            held["Prefab/Slimes/" + s.Class] = new[] { "!#Party: " + s.Class + "_Cntr HP_Max=100" }.Concat(entries).ToArray();
            entries.Add("Slime_Default/Enemy_Check_Trigger@Ignore Raycast: EnemyCheckTrigger_Cntr, CircleCollider2D isTrigger=true radius=10");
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
            foreach (string spec in entry.Substring(colon + 1).Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                string type = spec.Trim().Split(' ')[0];
                string named = Type.GetType(type + ", Game") == null && !type.Contains('.') ? "UnityEngine." + spec.Trim() : spec;
                if (Scenes.Give(g, named) == null) Debug.LogWarning("host: unknown type in prefab " + path + ": " + spec);
            }
        }
        foreach (GameObject g in listedObjects) g.ListChildren();
    }
}
