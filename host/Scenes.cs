// What the absent scene files would hold: for each scene, the scripted objects that nothing reaches by
// GetComponent (managers that only receive messages or run by themselves), placed in this order.
// An entry is "path[#tag]: Type [Field=Value ...]" (values as in the scene file; "@" is the object
// itself and "@path" an object under its root; a number for an array is that many blank assets;
// "x;y[;z]" a vector, e.g. "UnityEngine.Transform position=-12;0"), or
// "path#tag" for an object that only carries a tag. A path that starts with "~" is an object the
// scene holds inactive (its scripts wake when it is first activated).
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
            "Manager/Popup_Manager: Popup_Manager_Cntr", "Main Camera#MainCamera: UnityEngine.Camera",
            "Manager/Levelup_Manager: Levelup_Manager_Cntr",
            "Manager/God_Manager: God_Manager_Cntr", "Manager/Shop_Manager: Shop_Manager_Cntr",
            "Manager/Common_Manager: Common_Manager_Cntr", "Manager/Enhance_Manager: Enhance_Manager_Cntr",
            "Manager/Defence_Position_Manager: Defence_Position_Manager_Cntr",
            "Canvas/Enhance/Enhance_Detail_Gunner/Weapon/1: Item_Cntr Slime=Gunner Weapon_No=1",
            "Canvas/Enhance/Enhance_Detail_Gunner/Weapon/2: Item_Cntr Slime=Gunner Weapon_No=2",
            "Canvas/Enhance/Enhance_Detail_Gunner/Weapon/3: Item_Cntr Slime=Gunner Weapon_No=3",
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
            "Canvas/Stage", "Canvas/Boss",
        },
        ["Stage_1"] = new[]
        {
            "Manager/Lang_Manager: Lang_Manager", "Device_Manager: Device_Manager", "Manager/GPGS: GPGS",
            "Manager/Sound_Manager: Sound_Manager_Cntr", "Manager/Ani_Manager: Ani_Manager_Cntr",
            "Manager/Blood_Manager: Blood_Cntr", "Manager/Item_Manager: Item_Manager_Cntr",
            "Manager/Medal_Manager: Medal_Manager_Cntr", "Manager/Exp_Manager: Exp_Manager_Cntr",
            "Manager/Missile_Manager: Missile_Manager_Cntr", "Manager/Bullet_Manager: Bullet_Manager_Cntr",
            "Manager/Enemy_Bullet_Manager: Enemy_Bullet_Manager_Cntr", "Manager/BulletLine_Manager: BulletLineManager_Cntr",
            "Manager/Damage_Value_Manager: Damge_Value_Manager_Cntr", "Manager/Vibrate_Manager: Vibrate_Manager_Cntr",
            "Manager/Clip_Manager: Clip_Manager_Cntr", "Manager/Enemy_Manager: Enemy_Manager_Cntr",
            "Manager/Wave_Manager: Wave_Manager_Cntr", "Manager/Boss_Manager: Boss_Manager_Cntr",
            "Manager/NPC_Manager: NPC_Manager_Cntr", "Party_Manager: Party_Manager_Cntr",
            "AdMob_Manager: AdMob_Manager_Cntr", "Crystal_Group: Crystar_Manager_Cntr",
            "Manager/Stage_Manager: Stage_Cntr", "Manager/Tuto_Manager: Tuto_Manager_Cntr",
        },
    };

    /// <summary>Places the scripted objects of SCENE, as loading the scene file would.</summary>
    public static void Place(string scene)
    {
        if (!placed.TryGetValue(scene, out string[] entries)) return;
        // The scene's objects all exist before any of their scripts wakes, as in Unity.
        var objects = new GameObject[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            string[] pathAndTag = entries[i].Split(':')[0].Trim().TrimStart('~').Split('#');
            objects[i] = GameObject.Find(pathAndTag[0]);
            if (objects[i] != null && pathAndTag.Length > 1) objects[i].tag = pathAndTag[1];
        }
        for (int i = 0; i < entries.Length; i++)
            if (entries[i].TrimStart().StartsWith("~") && objects[i] != null) objects[i].SetActive(false);
        for (int i = 0; i < entries.Length; i++)
        {
            string[] parts = entries[i].Split(':');
            if (parts.Length < 2) continue; // an object that only carries a tag
            if (objects[i] == null || Give(objects[i], parts[1]) == null) Debug.LogWarning("host: cannot place " + entries[i]);
        }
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
                : valueType.IsArray ? Blanks(valueType.GetElementType(), int.Parse(text))
                : valueType == typeof(Vector3) || valueType == typeof(Vector2) ? Vector(text, valueType)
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
    static Array Blanks(Type element, int count)
    {
        Array a = Array.CreateInstance(element, count);
        for (int i = 0; i < count; i++) a.SetValue(Activator.CreateInstance(element), i);
        return a;
    }

    // "@" is the object itself, "@path" an object under its root: an inspector reference.
    static object Reference(GameObject g, string path, Type type)
    {
        GameObject target = path == "" ? g : g.transform.root.Find(path).gameObject;
        return type == typeof(GameObject) ? target : (object)target.GetComponent(type);
    }
}
