// What the absent scene files would hold: for each scene, the scripted objects that nothing reaches by
// GetComponent (managers that only receive messages or run by themselves), placed in this order.
// An entry is "path[#tag][@layer]: Type [Field=Value ...]" (values as in the scene file; "@" is the object
// itself and "@path" an object under its root; a number for an array is that many blank assets;
// "x;y[;z]" a vector, e.g. "UnityEngine.Transform position=-12;0"), or
// "path#tag" for an object that only carries a tag. A path that starts with "~" is an object the
// scene holds inactive (its scripts wake when it is first activated); one that starts with "!" holds
// only what is listed for it, as Prefabs.cs's "!" (Transform.Find and GetComponent give null for the rest);
// "-name" is an object the scene does not hold, which a script makes later (GameObject.Find gives null).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    static readonly Dictionary<string, string[]> placed = new Dictionary<string, string[]>
    {
        ["Title_1"] = new[]
        {
            "Data_Manager: Data_Manager_Cntr", "Lang_Manager: Lang_Manager", "GPGS: GPGS",
            "Device_Manager: Device_Manager", "~Front_Canvas/Saving_Window", "Front_Canvas/Saving_Window/Text_Title: Twinkle_Cntr",
            "Title_Manager: Title_Cntr",
        },
        ["Loading_1"] = new[]
        {
            "Lang_Manager: Lang_Manager", "Device_Manager: Device_Manager", "Stage_Load_Manager: Stage_Load_Manager",
        },
        ["Position_1"] = new[]
        {
            "Manager/Lang_Manager: Lang_Manager", "GPGS: GPGS", "Device_Manager: Device_Manager",
            "Manager/Sound_Manager: Sound_Manager_Cntr", "Chat_Princess: Chat_Cntr",
            // The popups, hidden until opened: two by SetActive, the level reset's by its scale (ConfirmLevelReset).
            "Manager/Popup_Manager: Popup_Manager_Cntr", "~Front_Canvas/Popup_Descript", "~Front_Canvas/Level_Confirm",
            "Front_Canvas/Reset_Confirm_Window: UnityEngine.Transform localScale=0;0;0", "Main Camera#MainCamera: UnityEngine.Camera",
            "Manager/Levelup_Manager: Levelup_Manager_Cntr",
            "Manager/God_Manager: God_Manager_Cntr", "Manager/Shop_Manager: Shop_Manager_Cntr",
            "Manager/Common_Manager: Common_Manager_Cntr", "Manager/Enhance_Manager: Enhance_Manager_Cntr",
            "Manager/Defence_Position_Manager: Defence_Position_Manager_Cntr",
            "Canvas/Shop/Viewport/Content/Scroll_View_Shop_Buff/Viewport/Content/Buff_Medal/Text_Buff_Level: UnityEngine.UI.Text",
            "Canvas/Position/Slot_First_Top#Slot: Slot_Cntr Slot_Name=First_Top",
            "Canvas/Position/Slot_First_Bottom#Slot: Slot_Cntr Slot_Name=First_Bottom",
            "Canvas/Position/Slot_Second_Top#Slot: Slot_Cntr Slot_Name=Second_Top LockType=Second_Top",
            "Canvas/Position/Slot_Second_Bottom#Slot: Slot_Cntr Slot_Name=Second_Bottom LockType=Second_Bottom",
            "Canvas/Position/Slot_Last_Top#Slot: Slot_Cntr Slot_Name=Last_Top LockType=Last_Top",
            "Canvas/Position/Slot_Last_Bottom#Slot: Slot_Cntr Slot_Name=Last_Bottom LockType=Last_Bottom",
            "Canvas/Position/Slot_First_Top_Delete#Slot_Delete", "Canvas/Position/Slot_First_Bottom_Delete#Slot_Delete",
            "Canvas/Position/Slot_Second_Top_Delete#Slot_Delete", "Canvas/Position/Slot_Second_Bottom_Delete#Slot_Delete",
            "Canvas/Position/Slot_Last_Top_Delete#Slot_Delete", "Canvas/Position/Slot_Last_Bottom_Delete#Slot_Delete",
            "Canvas/Position/Lock_Last_Top#Lock: Lock_Cntr LockType=Last_Top",
            "Canvas/Position/Lock_Last_Bottom#Lock: Lock_Cntr LockType=Last_Bottom",
            "Canvas/Position/Lock_Icer#Lock: Lock_Cntr LockType=Icer", "Canvas/Position/Lock_Ninja#Lock: Lock_Cntr LockType=Ninja",
            "Canvas/Position/Lock_Hunter#Lock: Lock_Cntr LockType=Hunter",
            "Canvas/Baby/Lock_Baby_2#Lock: Lock_Cntr LockType=Baby_2", "Canvas/Baby/Lock_Baby_3#Lock: Lock_Cntr LockType=Baby_3",
            "Canvas/Stage", "Canvas/Boss", "Canvas/God", "Canvas/Levelup",
            // The unit info's stat bars, on ShowSlimeInfo's 0-100 scale.
            "Front_Canvas/Slime_Info/HP/bar: UnityEngine.UI.Slider maxValue=100", "Front_Canvas/Slime_Info/SPEED/bar: UnityEngine.UI.Slider maxValue=100",
            "Front_Canvas/Slime_Info/POWER/bar: UnityEngine.UI.Slider maxValue=100", "Front_Canvas/Slime_Info/ATTACK_SPEED/bar: UnityEngine.UI.Slider maxValue=100",
            "Front_Canvas/Slime_Info/ATTACK_RANGE/bar: UnityEngine.UI.Slider maxValue=100",
        },
        ["Stage_1"] = new[]
        {
            "Manager/Lang_Manager: Lang_Manager", "Device_Manager: Device_Manager", "Manager/GPGS: GPGS",
            "Manager/Sound_Manager: Sound_Manager_Cntr", "Manager/Ani_Manager: Ani_Manager_Cntr",
            "Manager/Music_Manager: Music_Manager_Cntr Music_Track=3",
            // The camera falls back on Blood_Manager when no slime is left: it has no Slime_Default, no Slime_Class.
            "!Manager/Blood_Manager: Blood_Cntr", "Manager/Item_Manager: Item_Manager_Cntr",
            "Manager/Medal_Manager: Medal_Manager_Cntr", "Manager/Exp_Manager: Exp_Manager_Cntr",
            "Manager/Missile_Manager: Missile_Manager_Cntr", "Manager/Bullet_Manager: Bullet_Manager_Cntr",
            "Manager/Enemy_Bullet_Manager: Enemy_Bullet_Manager_Cntr", "Manager/BulletLine_Manager: BulletLineManager_Cntr",
            "Manager/Damage_Value_Manager: Damge_Value_Manager_Cntr", "Manager/Vibrate_Manager: Vibrate_Manager_Cntr",
            "Manager/Clip_Manager: Clip_Manager_Cntr", "Manager/Enemy_Manager: Enemy_Manager_Cntr",
            "Manager/Wave_Manager: Wave_Manager_Cntr", "Manager/Boss_Manager: Boss_Manager_Cntr",
            "Manager/NPC_Manager: NPC_Manager_Cntr", "Party_Manager: Party_Manager_Cntr",
            "AdMob_Manager: AdMob_Manager_Cntr", "Crystal_Group: Crystar_Manager_Cntr",
            // The walls a slime walks between: the line it holds behind it, the enemy line ahead.
            "Wall_Game/Wall_Enemy_Line: UnityEngine.Transform position=30;0", "Wall_Game/Wall_First_Line: UnityEngine.Transform position=-10;0",
            "Wall_Game/Wall_Second_Line: UnityEngine.Transform position=-30;0", "Wall_Game/Wall_Last_Line: UnityEngine.Transform position=-50;0",
            // The skill flash, hidden until a slime's ability shows it (Stage_Cntr.SkillEffect).
            "~Status_Canvas/UI/Power_Slime",
            // The ground under the slimes (the body's gravity would drop them for ever), the goal the
            // enemies must not reach, and the first wall, where an enemy breaks the first line (the
            // walls kept off Default, where a slime's missile would burst on them: Missile_Cntr).
            "Map/Land@Land: UnityEngine.BoxCollider2D size=400;1 offset=0;-1.1",
            "Wall_Goal@Ignore Raycast: UnityEngine.BoxCollider2D isTrigger=true size=1;40", "Wall_Goal: UnityEngine.Transform position=-60;0",
            "Wall_Game/Wall_First_Line@Ignore Raycast: UnityEngine.BoxCollider2D isTrigger=true size=1;40",
            // Where each line's slimes stand, between its wall and the one ahead; Relay's waiting point.
            "Slime_Start_Point/First/Top: UnityEngine.Transform position=0;0", "Slime_Start_Point/First/Bottom: UnityEngine.Transform position=-3;0",
            "Slime_Start_Point/Second/Top: UnityEngine.Transform position=-20;0", "Slime_Start_Point/Second/Bottom: UnityEngine.Transform position=-23;0",
            "Slime_Start_Point/Last/Top: UnityEngine.Transform position=-40;0", "Slime_Start_Point/Last/Bottom: UnityEngine.Transform position=-43;0",
            "Slime_Start_Point/Relay/Point: UnityEngine.Transform position=-5;0",
            "Enemy_Start_Point: UnityEngine.Transform position=35;0",
            // The menus the scripts reach both by name and by path, so that both reach the same object.
            "Menu_Canvas/Screen_Puase_Menu/Button_Master_Audio", "Menu_Canvas/Mission_Completed", "Menu_Canvas/Mission_Failed",
            // The result's buttons and rows, hidden until its count-ups show them.
            "~Menu_Canvas/Mission_Completed/Restart", "~Menu_Canvas/Mission_Completed/Next", "~Menu_Canvas/Mission_Completed/Button_Position",
            "~Menu_Canvas/Mission_Completed/Text_Rank_1", "~Menu_Canvas/Mission_Completed/Text_Rank_2",
            "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_1", "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_2",
            "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_3", "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_4",
            "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_5", "~Menu_Canvas/Mission_Completed/Result_Slime/Buff_Slime_6",
            "~Menu_Canvas/Mission_Completed/Result_Slime/Text_Slime_Exp_Desc", "~Menu_Canvas/Mission_Completed/Result_Slime/Text_Slime_Exp",
            "Menu_Canvas/Chat_Princess: Chat_Cntr", "Menu_Canvas/Pause_Chat: Chat_Cntr", "Menu_Canvas/Chat_Princess_Center: Chat_Cntr",
            // The pads SetPad hides by their tag before it shows the selected class's.
            "Move_Pad#Class_Pad", "Right_Pad/Jump_Pad#Class_Pad", "Right_Pad/Defender_Pad#Class_Pad", "Right_Pad/Gunner_Pad#Class_Pad",
            "Right_Pad/Sniper_Pad#Class_Pad", "Right_Pad/Turreter_Pad#Class_Pad", "Right_Pad/Bomber_Pad#Class_Pad",
            "Right_Pad/Sworder_Pad#Class_Pad", "Right_Pad/Shotgunner_Pad#Class_Pad", "Right_Pad/AirStriker_Pad#Class_Pad",
            "Right_Pad/Archer_Pad#Class_Pad", "Right_Pad/RedArcher_Pad#Class_Pad", "Right_Pad/BigSworder_Pad#Class_Pad",
            "Right_Pad/GunSworder_Pad#Class_Pad", "Right_Pad/Sickler_Pad#Class_Pad", "Right_Pad/Axer_Pad#Class_Pad",
            "Right_Pad/Wizard_Pad#Class_Pad", "Right_Pad/Icer_Pad#Class_Pad", "Right_Pad/Ninja_Pad#Class_Pad", "Right_Pad/Hunter_Pad#Class_Pad",
            // The tutorial's enemy, which Tuto_Manager_Cntr calls in chapter 5 unless it is already there.
            "-Tuto_Enemy",
            // The chat under the gods' intro, which hides itself at its Start before Stage_Cntr.Start shows it.
            "Front_Canvas/Down_Chat: Down_Chat_Cntr",
            // The stage's camera size, which Stage_Cntr.Start hands to Camera_Cntr.ZoomTo (its base is 6).
            "Manager/Stage_Manager: Stage_Cntr CameraZoomSize=6", "Manager/Tuto_Manager: Tuto_Manager_Cntr",
        },
    };

    static Scenes()
    {
        // Each class's weapon icons on the enhance screen, "1".."12" (the Sniper's 6), as its _Get keys.
        var more = new List<string>();
        foreach (var s in Prefabs.Slimes)
            for (int n = 1; n <= (s.Class == "Sniper" ? 6 : 12); n++)
                more.Add("Canvas/Enhance/Enhance_Detail_" + s.Class + "/Weapon/" + n + ": Item_Cntr Slime=" + s.Class + " Weapon_No=" + n);
        // The gods' sprites, hidden until SelectPortrait slides one in: child i for god i.
        for (int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count; i++)
            more.Add("~Canvas/God/Scroll_Detail_God/Viewport/Content_Detail_God/Sprite_God/God_" + i);
        placed["Position_1"] = placed["Position_1"].Concat(more).ToArray();
        // No slime is on Stage_1 until SetParty or NPC_Manager_Cntr places it.
        placed["Stage_1"] = placed["Stage_1"].Concat(Prefabs.Slimes.SelectMany(s => new[] { "-Slime_" + s.Class, "-Slime_" + s.Class + "_NPC" })).ToArray();
    }

    /// <summary>Places the scripted objects of SCENE, as loading the scene file would.</summary>
    public static void Place(string scene)
    {
        if (!placed.TryGetValue(scene, out string[] entries)) return;
        // The scene's objects all exist before any of their scripts wakes, as in Unity.
        var objects = new GameObject[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            if (entries[i].StartsWith("-")) { Engine.Absent(entries[i].Substring(1)); continue; }
            string[] placeAndLayer = entries[i].Split(':')[0].Trim().TrimStart('!', '~').Split('@');
            string[] pathAndTag = placeAndLayer[0].Split('#');
            objects[i] = GameObject.Find(pathAndTag[0]);
            if (objects[i] != null && pathAndTag.Length > 1) objects[i].tag = pathAndTag[1];
            if (objects[i] != null && placeAndLayer.Length > 1) objects[i].layer = LayerMask.NameToLayer(placeAndLayer[1]);
        }
        for (int i = 0; i < entries.Length; i++)
            if (entries[i].TrimStart().TrimStart('!').StartsWith("~") && objects[i] != null) objects[i].SetActive(false);
        for (int i = 0; i < entries.Length; i++)
        {
            string[] parts = entries[i].Split(':');
            if (parts.Length < 2) continue; // an object that only carries a tag
            if (objects[i] == null || Give(objects[i], parts[1]) == null) Debug.LogWarning("host: cannot place " + entries[i]);
        }
        for (int i = 0; i < entries.Length; i++)
            if (entries[i].TrimStart().StartsWith("!") && objects[i] != null) objects[i].ListChildren();
    }

    /// <summary>Gives G the script of SPEC, "Type Field=Value …": the values the scene or prefab file
    /// gives the component before it wakes. Returns null for an unknown type.</summary>
    public static Component Give(GameObject g, string spec)
    {
        string[] words = spec.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Type type = Type.GetType(words[0] + ", Game") ?? typeof(GameObject).Assembly.GetType(words[0]);
        if (type == null) return null;
        if (words.Length == 1) return g.GetComponent(type);
        bool active = g.activeSelf;
        g.SetActive(false);
        Component c = g.GetComponent(type);
        foreach (string w in words.Skip(1))
        {
            string name = w.Split('=')[0], text = w.Split('=')[1];
            FieldInfo f = type.GetField(name);
            PropertyInfo p = f == null ? type.GetProperty(name) : null;
            Type valueType = f != null ? f.FieldType : p.PropertyType;
            object value = text.StartsWith("@") ? Reference(g, text.Substring(1), valueType)
                : valueType.IsArray ? Blanks(valueType.GetElementType(), int.Parse(text), name)
                : valueType == typeof(Vector3) || valueType == typeof(Vector2) ? Vector(text, valueType)
                : valueType == typeof(AudioClip) ? new AudioClip { length = float.Parse(text, CultureInfo.InvariantCulture) } // a blank clip that long
                : Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
            if (f != null) f.SetValue(c, value); else p.SetValue(c, value);
        }
        g.SetActive(active);
        return c;
    }

    // "x;y[;z]" is a vector, e.g. a position.
    static object Vector(string text, Type type)
    {
        float[] v = text.Split(';').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        var v3 = new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0f);
        return type == typeof(Vector2) ? (object)(Vector2)v3 : v3;
    }

    // An array given as a count is that many blank assets: the art that is not in the repository.
    static Array Blanks(Type element, int count, string name)
    {
        Array a = Array.CreateInstance(element, count);
        for (int i = 0; i < count; i++)
        {
            var blank = (UnityEngine.Object)Activator.CreateInstance(element);
            blank.name = name + "_" + (i + 1);
            a.SetValue(blank, i);
        }
        return a;
    }

    // "@" is the object itself, "@path" an object under its root: an inspector reference.
    static object Reference(GameObject g, string path, Type type)
    {
        GameObject target = path == "" ? g : g.transform.root.Find(path).gameObject;
        return type == typeof(GameObject) ? target : (object)target.GetComponent(type);
    }
}
