/*
 * Rolls loot at a given world position, saves the reward through ObscuredPrefs and plays a short
 * pickup animation for it. Awake finds the scene objects and a sibling component. Start then fills
 * the HS_Sprite table from the inspector sprites and from that sibling's God_Item sprites, so
 * every later sprite lookup depends on Start having run. The ItemDrop coroutine branches on the
 * stored PlayType. Control and Auto roll for a weapon, a badge or a diamond, while Relay starts
 * two GodItemDrop coroutines. Each drop saves its reward first, notes it in static fields on
 * Data_Manager_Cntr, then spawns an Item prefab that is flung, moved to MedalCollectPosition,
 * faded and destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Needs a Defence_Position_Manager_Cntr on the same GameObject and scene objects named
/// Stage_Manager and MedalCollectPosition. Awake calls a method on the Stage_Manager lookup
/// straight away, so a missing Stage_Manager throws a NullReferenceException there. A missing
/// sibling component throws later, in Start.
/// </summary>
public class Item_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Found by name in Awake and used there to fetch the Stage_Cntr component held in STC.
	/// </summary>
	private GameObject Stage_Manager;
	private Stage_Cntr STC;
    /// <summary>
    /// Sibling component whose God_Item_&lt;letter&gt;_&lt;n&gt; sprite fields Start copies into
    /// HS_Sprite. It is assigned in Awake, and Unity runs Awake before Start, so it is already set
    /// when Start reads it.
    /// </summary>
    private Defence_Position_Manager_Cntr DPMC;

    /// <summary>
    /// Maps a string key to a Sprite so a drop can pick its art by building a name at run time.
    /// Keys follow Sprite_&lt;Class&gt;_1_&lt;grade&gt;, Sprite_Badge_&lt;n&gt;, Sprite_Diamond and
    /// Sprite_God_Item_&lt;letter&gt;_&lt;n&gt;. If a built key was never added, the Hashtable
    /// indexer returns null and the cast passes that null on, so the spawned item shows no image
    /// instead of throwing.
    /// </summary>
    public Hashtable HS_Sprite = new Hashtable();
    /// <summary>
    /// Weapon art assigned in the inspector, one field per class and grade. The counts differ by
    /// class: Sniper, Bomber and AirStriker stop at 6, Turreter at 8, Gunner and Shotgunner at 12,
    /// and the rest at 10. A grade chosen in ItemDrop only has art if its field exists here and
    /// Start registers it.
    /// </summary>
    public Sprite Sprite_Defender_1_1;
    public Sprite Sprite_Defender_1_2;
    public Sprite Sprite_Defender_1_3;
    public Sprite Sprite_Defender_1_4;
    public Sprite Sprite_Defender_1_5;
    public Sprite Sprite_Defender_1_6;
    public Sprite Sprite_Defender_1_7;
    public Sprite Sprite_Defender_1_8;
    public Sprite Sprite_Defender_1_9;
    public Sprite Sprite_Defender_1_10;
    public Sprite Sprite_Gunner_1_1;
    public Sprite Sprite_Gunner_1_2;
    public Sprite Sprite_Gunner_1_3;
    public Sprite Sprite_Gunner_1_4;
    public Sprite Sprite_Gunner_1_5;
    public Sprite Sprite_Gunner_1_6;
    public Sprite Sprite_Gunner_1_7;
    public Sprite Sprite_Gunner_1_8;
    public Sprite Sprite_Gunner_1_9;
    public Sprite Sprite_Gunner_1_10;
    public Sprite Sprite_Gunner_1_11;
    public Sprite Sprite_Gunner_1_12;
    public Sprite Sprite_Sniper_1_1;
    public Sprite Sprite_Sniper_1_2;
    public Sprite Sprite_Sniper_1_3;
    public Sprite Sprite_Sniper_1_4;
    public Sprite Sprite_Sniper_1_5;
    public Sprite Sprite_Sniper_1_6;
    public Sprite Sprite_Turreter_1_1;
    public Sprite Sprite_Turreter_1_2;
    public Sprite Sprite_Turreter_1_3;
    public Sprite Sprite_Turreter_1_4;
    public Sprite Sprite_Turreter_1_5;
    public Sprite Sprite_Turreter_1_6;
    public Sprite Sprite_Turreter_1_7;
    public Sprite Sprite_Turreter_1_8;
    public Sprite Sprite_Bomber_1_1;
    public Sprite Sprite_Bomber_1_2;
    public Sprite Sprite_Bomber_1_3;
    public Sprite Sprite_Bomber_1_4;
    public Sprite Sprite_Bomber_1_5;
    public Sprite Sprite_Bomber_1_6;
    public Sprite Sprite_Sworder_1_1;
    public Sprite Sprite_Sworder_1_2;
    public Sprite Sprite_Sworder_1_3;
    public Sprite Sprite_Sworder_1_4;
    public Sprite Sprite_Sworder_1_5;
    public Sprite Sprite_Sworder_1_6;
    public Sprite Sprite_Sworder_1_7;
    public Sprite Sprite_Sworder_1_8;
    public Sprite Sprite_Sworder_1_9;
    public Sprite Sprite_Sworder_1_10;
    public Sprite Sprite_Shotgunner_1_1;
    public Sprite Sprite_Shotgunner_1_2;
    public Sprite Sprite_Shotgunner_1_3;
    public Sprite Sprite_Shotgunner_1_4;
    public Sprite Sprite_Shotgunner_1_5;
    public Sprite Sprite_Shotgunner_1_6;
    public Sprite Sprite_Shotgunner_1_7;
    public Sprite Sprite_Shotgunner_1_8;
    public Sprite Sprite_Shotgunner_1_9;
    public Sprite Sprite_Shotgunner_1_10;
    public Sprite Sprite_Shotgunner_1_11;
    public Sprite Sprite_Shotgunner_1_12;
    public Sprite Sprite_Archer_1_1;
    public Sprite Sprite_Archer_1_2;
    public Sprite Sprite_Archer_1_3;
    public Sprite Sprite_Archer_1_4;
    public Sprite Sprite_Archer_1_5;
    public Sprite Sprite_Archer_1_6;
    public Sprite Sprite_Archer_1_7;
    public Sprite Sprite_Archer_1_8;
    public Sprite Sprite_Archer_1_9;
    public Sprite Sprite_Archer_1_10;
    public Sprite Sprite_RedArcher_1_1;
    public Sprite Sprite_RedArcher_1_2;
    public Sprite Sprite_RedArcher_1_3;
    public Sprite Sprite_RedArcher_1_4;
    public Sprite Sprite_RedArcher_1_5;
    public Sprite Sprite_RedArcher_1_6;
    public Sprite Sprite_RedArcher_1_7;
    public Sprite Sprite_RedArcher_1_8;
    public Sprite Sprite_RedArcher_1_9;
    public Sprite Sprite_RedArcher_1_10;
    public Sprite Sprite_AirStriker_1_1;
    public Sprite Sprite_AirStriker_1_2;
    public Sprite Sprite_AirStriker_1_3;
    public Sprite Sprite_AirStriker_1_4;
    public Sprite Sprite_AirStriker_1_5;
    public Sprite Sprite_AirStriker_1_6;
    public Sprite Sprite_BigSworder_1_1;
    public Sprite Sprite_BigSworder_1_2;
    public Sprite Sprite_BigSworder_1_3;
    public Sprite Sprite_BigSworder_1_4;
    public Sprite Sprite_BigSworder_1_5;
    public Sprite Sprite_BigSworder_1_6;
    public Sprite Sprite_BigSworder_1_7;
    public Sprite Sprite_BigSworder_1_8;
    public Sprite Sprite_BigSworder_1_9;
    public Sprite Sprite_BigSworder_1_10;
    public Sprite Sprite_GunSworder_1_1;
    public Sprite Sprite_GunSworder_1_2;
    public Sprite Sprite_GunSworder_1_3;
    public Sprite Sprite_GunSworder_1_4;
    public Sprite Sprite_GunSworder_1_5;
    public Sprite Sprite_GunSworder_1_6;
    public Sprite Sprite_GunSworder_1_7;
    public Sprite Sprite_GunSworder_1_8;
    public Sprite Sprite_GunSworder_1_9;
    public Sprite Sprite_GunSworder_1_10;
    public Sprite Sprite_Sickler_1_1;
    public Sprite Sprite_Sickler_1_2;
    public Sprite Sprite_Sickler_1_3;
    public Sprite Sprite_Sickler_1_4;
    public Sprite Sprite_Sickler_1_5;
    public Sprite Sprite_Sickler_1_6;
    public Sprite Sprite_Sickler_1_7;
    public Sprite Sprite_Sickler_1_8;
    public Sprite Sprite_Sickler_1_9;
    public Sprite Sprite_Sickler_1_10;
    public Sprite Sprite_Axer_1_1;
    public Sprite Sprite_Axer_1_2;
    public Sprite Sprite_Axer_1_3;
    public Sprite Sprite_Axer_1_4;
    public Sprite Sprite_Axer_1_5;
    public Sprite Sprite_Axer_1_6;
    public Sprite Sprite_Axer_1_7;
    public Sprite Sprite_Axer_1_8;
    public Sprite Sprite_Axer_1_9;
    public Sprite Sprite_Axer_1_10;
    public Sprite Sprite_Wizard_1_1;
    public Sprite Sprite_Wizard_1_2;
    public Sprite Sprite_Wizard_1_3;
    public Sprite Sprite_Wizard_1_4;
    public Sprite Sprite_Wizard_1_5;
    public Sprite Sprite_Wizard_1_6;
    public Sprite Sprite_Wizard_1_7;
    public Sprite Sprite_Wizard_1_8;
    public Sprite Sprite_Wizard_1_9;
    public Sprite Sprite_Wizard_1_10;
    public Sprite Sprite_Icer_1_1;
    public Sprite Sprite_Icer_1_2;
    public Sprite Sprite_Icer_1_3;
    public Sprite Sprite_Icer_1_4;
    public Sprite Sprite_Icer_1_5;
    public Sprite Sprite_Icer_1_6;
    public Sprite Sprite_Icer_1_7;
    public Sprite Sprite_Icer_1_8;
    public Sprite Sprite_Icer_1_9;
    public Sprite Sprite_Icer_1_10;
    public Sprite Sprite_Ninja_1_1;
    public Sprite Sprite_Ninja_1_2;
    public Sprite Sprite_Ninja_1_3;
    public Sprite Sprite_Ninja_1_4;
    public Sprite Sprite_Ninja_1_5;
    public Sprite Sprite_Ninja_1_6;
    public Sprite Sprite_Ninja_1_7;
    public Sprite Sprite_Ninja_1_8;
    public Sprite Sprite_Ninja_1_9;
    public Sprite Sprite_Ninja_1_10;
    public Sprite Sprite_Hunter_1_1;
    public Sprite Sprite_Hunter_1_2;
    public Sprite Sprite_Hunter_1_3;
    public Sprite Sprite_Hunter_1_4;
    public Sprite Sprite_Hunter_1_5;
    public Sprite Sprite_Hunter_1_6;
    public Sprite Sprite_Hunter_1_7;
    public Sprite Sprite_Hunter_1_8;
    public Sprite Sprite_Hunter_1_9;
    public Sprite Sprite_Hunter_1_10;
    /// <summary>
    /// Badge art numbered 1 to 25. ItemDrop adds one to a 0-based random index to build
    /// Sprite_Badge_&lt;n&gt;, so n must stay in this range for a badge drop to have art.
    /// </summary>
    public Sprite Sprite_Badge_1;
    public Sprite Sprite_Badge_2;
    public Sprite Sprite_Badge_3;
    public Sprite Sprite_Badge_4;
    public Sprite Sprite_Badge_5;
    public Sprite Sprite_Badge_6;
    public Sprite Sprite_Badge_7;
    public Sprite Sprite_Badge_8;
    public Sprite Sprite_Badge_9;
    public Sprite Sprite_Badge_10;
    public Sprite Sprite_Badge_11;
    public Sprite Sprite_Badge_12;
    public Sprite Sprite_Badge_13;
    public Sprite Sprite_Badge_14;
    public Sprite Sprite_Badge_15;
    public Sprite Sprite_Badge_16;
    public Sprite Sprite_Badge_17;
    public Sprite Sprite_Badge_18;
    public Sprite Sprite_Badge_19;
    public Sprite Sprite_Badge_20;
    public Sprite Sprite_Badge_21;
    public Sprite Sprite_Badge_22;
    public Sprite Sprite_Badge_23;
    public Sprite Sprite_Badge_24;
    public Sprite Sprite_Badge_25;

	/// <summary>
	/// Art for the diamond drop, which is drawn at 0.3 scale.
	/// </summary>
	public Sprite Sprite_Diamond;

    /// <summary>
    /// Destination of the collect tween that every drop plays. It is found by name in Awake. If no
    /// scene object has that name, the field is null and the first drop throws when it reaches its
    /// move step.
    /// </summary>
    private GameObject MedalCollectPosition;

    // Use this for initialization
    void Awake () {
		// GameObject.Find searches active objects by name and returns null when none matches,
		// which makes the next line throw.
		Stage_Manager	= GameObject.Find ("Stage_Manager");
		STC = Stage_Manager.GetComponent<Stage_Cntr> ();
        // Looks on this GameObject, not on Stage_Manager, so the component has to sit beside this
        // script.
        DPMC = GetComponent<Defence_Position_Manager_Cntr>();
        MedalCollectPosition = GameObject.Find("MedalCollectPosition");
    }

    // Use this for initialization
    void Start() {
        // Registers each sprite under a key equal to its field name. This runs in Start rather
        // than Awake so that DPMC, fetched in Awake, is already set. Hashtable.Add throws an
        // ArgumentException on a repeated key, so each key may appear only once. Adding a class or
        // grade takes both a field above and a line here whose string matches exactly what
        // ItemDrop or GodItemDrop builds.
        HS_Sprite.Add("Sprite_Defender_1_1", Sprite_Defender_1_1);
        HS_Sprite.Add("Sprite_Defender_1_2", Sprite_Defender_1_2);
        HS_Sprite.Add("Sprite_Defender_1_3", Sprite_Defender_1_3);
        HS_Sprite.Add("Sprite_Defender_1_4", Sprite_Defender_1_4);
        HS_Sprite.Add("Sprite_Defender_1_5", Sprite_Defender_1_5);
        HS_Sprite.Add("Sprite_Defender_1_6", Sprite_Defender_1_6);
        HS_Sprite.Add("Sprite_Defender_1_7", Sprite_Defender_1_7);
        HS_Sprite.Add("Sprite_Defender_1_8", Sprite_Defender_1_8);
        HS_Sprite.Add("Sprite_Defender_1_9", Sprite_Defender_1_9);
        HS_Sprite.Add("Sprite_Defender_1_10", Sprite_Defender_1_10);
        // Gunner keys run to grade 12, matching its twelve sprite fields. The grade cap in
        // ItemDrop comes from Data_Manager_Cntr, so any grade that cap allows needs an entry here.
        HS_Sprite.Add("Sprite_Gunner_1_1", Sprite_Gunner_1_1);
        HS_Sprite.Add("Sprite_Gunner_1_2", Sprite_Gunner_1_2);
        HS_Sprite.Add("Sprite_Gunner_1_3", Sprite_Gunner_1_3);
        HS_Sprite.Add("Sprite_Gunner_1_4", Sprite_Gunner_1_4);
        HS_Sprite.Add("Sprite_Gunner_1_5", Sprite_Gunner_1_5);
        HS_Sprite.Add("Sprite_Gunner_1_6", Sprite_Gunner_1_6);
        HS_Sprite.Add("Sprite_Gunner_1_7", Sprite_Gunner_1_7);
        HS_Sprite.Add("Sprite_Gunner_1_8", Sprite_Gunner_1_8);
        HS_Sprite.Add("Sprite_Gunner_1_9", Sprite_Gunner_1_9);
        HS_Sprite.Add("Sprite_Gunner_1_10", Sprite_Gunner_1_10);
        HS_Sprite.Add("Sprite_Gunner_1_11", Sprite_Gunner_1_11);
        HS_Sprite.Add("Sprite_Gunner_1_12", Sprite_Gunner_1_12);
        HS_Sprite.Add("Sprite_Sniper_1_1", Sprite_Sniper_1_1);
        HS_Sprite.Add("Sprite_Sniper_1_2", Sprite_Sniper_1_2);
        HS_Sprite.Add("Sprite_Sniper_1_3", Sprite_Sniper_1_3);
        HS_Sprite.Add("Sprite_Sniper_1_4", Sprite_Sniper_1_4);
        HS_Sprite.Add("Sprite_Sniper_1_5", Sprite_Sniper_1_5);
        HS_Sprite.Add("Sprite_Sniper_1_6", Sprite_Sniper_1_6);
        HS_Sprite.Add("Sprite_Turreter_1_1", Sprite_Turreter_1_1);
        HS_Sprite.Add("Sprite_Turreter_1_2", Sprite_Turreter_1_2);
        HS_Sprite.Add("Sprite_Turreter_1_3", Sprite_Turreter_1_3);
        HS_Sprite.Add("Sprite_Turreter_1_4", Sprite_Turreter_1_4);
        HS_Sprite.Add("Sprite_Turreter_1_5", Sprite_Turreter_1_5);
        HS_Sprite.Add("Sprite_Turreter_1_6", Sprite_Turreter_1_6);
        HS_Sprite.Add("Sprite_Turreter_1_7", Sprite_Turreter_1_7);
        HS_Sprite.Add("Sprite_Turreter_1_8", Sprite_Turreter_1_8);
        HS_Sprite.Add("Sprite_Bomber_1_1", Sprite_Bomber_1_1);
        HS_Sprite.Add("Sprite_Bomber_1_2", Sprite_Bomber_1_2);
        HS_Sprite.Add("Sprite_Bomber_1_3", Sprite_Bomber_1_3);
        HS_Sprite.Add("Sprite_Bomber_1_4", Sprite_Bomber_1_4);
        HS_Sprite.Add("Sprite_Bomber_1_5", Sprite_Bomber_1_5);
        HS_Sprite.Add("Sprite_Bomber_1_6", Sprite_Bomber_1_6);
        HS_Sprite.Add("Sprite_Sworder_1_1", Sprite_Sworder_1_1);
        HS_Sprite.Add("Sprite_Sworder_1_2", Sprite_Sworder_1_2);
        HS_Sprite.Add("Sprite_Sworder_1_3", Sprite_Sworder_1_3);
        HS_Sprite.Add("Sprite_Sworder_1_4", Sprite_Sworder_1_4);
        HS_Sprite.Add("Sprite_Sworder_1_5", Sprite_Sworder_1_5);
        HS_Sprite.Add("Sprite_Sworder_1_6", Sprite_Sworder_1_6);
        HS_Sprite.Add("Sprite_Sworder_1_7", Sprite_Sworder_1_7);
        HS_Sprite.Add("Sprite_Sworder_1_8", Sprite_Sworder_1_8);
        HS_Sprite.Add("Sprite_Sworder_1_9", Sprite_Sworder_1_9);
        HS_Sprite.Add("Sprite_Sworder_1_10", Sprite_Sworder_1_10);
        HS_Sprite.Add("Sprite_Shotgunner_1_1", Sprite_Shotgunner_1_1);
        HS_Sprite.Add("Sprite_Shotgunner_1_2", Sprite_Shotgunner_1_2);
        HS_Sprite.Add("Sprite_Shotgunner_1_3", Sprite_Shotgunner_1_3);
        HS_Sprite.Add("Sprite_Shotgunner_1_4", Sprite_Shotgunner_1_4);
        HS_Sprite.Add("Sprite_Shotgunner_1_5", Sprite_Shotgunner_1_5);
        HS_Sprite.Add("Sprite_Shotgunner_1_6", Sprite_Shotgunner_1_6);
        HS_Sprite.Add("Sprite_Shotgunner_1_7", Sprite_Shotgunner_1_7);
        HS_Sprite.Add("Sprite_Shotgunner_1_8", Sprite_Shotgunner_1_8);
        HS_Sprite.Add("Sprite_Shotgunner_1_9", Sprite_Shotgunner_1_9);
        HS_Sprite.Add("Sprite_Shotgunner_1_10", Sprite_Shotgunner_1_10);
        HS_Sprite.Add("Sprite_Shotgunner_1_11", Sprite_Shotgunner_1_11);
        HS_Sprite.Add("Sprite_Shotgunner_1_12", Sprite_Shotgunner_1_12);
        HS_Sprite.Add("Sprite_Archer_1_1", Sprite_Archer_1_1);
        HS_Sprite.Add("Sprite_Archer_1_2", Sprite_Archer_1_2);
        HS_Sprite.Add("Sprite_Archer_1_3", Sprite_Archer_1_3);
        HS_Sprite.Add("Sprite_Archer_1_4", Sprite_Archer_1_4);
        HS_Sprite.Add("Sprite_Archer_1_5", Sprite_Archer_1_5);
        HS_Sprite.Add("Sprite_Archer_1_6", Sprite_Archer_1_6);
        HS_Sprite.Add("Sprite_Archer_1_7", Sprite_Archer_1_7);
        HS_Sprite.Add("Sprite_Archer_1_8", Sprite_Archer_1_8);
        HS_Sprite.Add("Sprite_Archer_1_9", Sprite_Archer_1_9);
        HS_Sprite.Add("Sprite_Archer_1_10", Sprite_Archer_1_10);
        HS_Sprite.Add("Sprite_RedArcher_1_1", Sprite_RedArcher_1_1);
        HS_Sprite.Add("Sprite_RedArcher_1_2", Sprite_RedArcher_1_2);
        HS_Sprite.Add("Sprite_RedArcher_1_3", Sprite_RedArcher_1_3);
        HS_Sprite.Add("Sprite_RedArcher_1_4", Sprite_RedArcher_1_4);
        HS_Sprite.Add("Sprite_RedArcher_1_5", Sprite_RedArcher_1_5);
        HS_Sprite.Add("Sprite_RedArcher_1_6", Sprite_RedArcher_1_6);
        HS_Sprite.Add("Sprite_RedArcher_1_7", Sprite_RedArcher_1_7);
        HS_Sprite.Add("Sprite_RedArcher_1_8", Sprite_RedArcher_1_8);
        HS_Sprite.Add("Sprite_RedArcher_1_9", Sprite_RedArcher_1_9);
        HS_Sprite.Add("Sprite_RedArcher_1_10", Sprite_RedArcher_1_10);
        HS_Sprite.Add("Sprite_AirStriker_1_1", Sprite_AirStriker_1_1);
        HS_Sprite.Add("Sprite_AirStriker_1_2", Sprite_AirStriker_1_2);
        HS_Sprite.Add("Sprite_AirStriker_1_3", Sprite_AirStriker_1_3);
        HS_Sprite.Add("Sprite_AirStriker_1_4", Sprite_AirStriker_1_4);
        HS_Sprite.Add("Sprite_AirStriker_1_5", Sprite_AirStriker_1_5);
        HS_Sprite.Add("Sprite_AirStriker_1_6", Sprite_AirStriker_1_6);
        HS_Sprite.Add("Sprite_BigSworder_1_1", Sprite_BigSworder_1_1);
        HS_Sprite.Add("Sprite_BigSworder_1_2", Sprite_BigSworder_1_2);
        HS_Sprite.Add("Sprite_BigSworder_1_3", Sprite_BigSworder_1_3);
        HS_Sprite.Add("Sprite_BigSworder_1_4", Sprite_BigSworder_1_4);
        HS_Sprite.Add("Sprite_BigSworder_1_5", Sprite_BigSworder_1_5);
        HS_Sprite.Add("Sprite_BigSworder_1_6", Sprite_BigSworder_1_6);
        HS_Sprite.Add("Sprite_BigSworder_1_7", Sprite_BigSworder_1_7);
        HS_Sprite.Add("Sprite_BigSworder_1_8", Sprite_BigSworder_1_8);
        HS_Sprite.Add("Sprite_BigSworder_1_9", Sprite_BigSworder_1_9);
        HS_Sprite.Add("Sprite_BigSworder_1_10", Sprite_BigSworder_1_10);
        HS_Sprite.Add("Sprite_GunSworder_1_1", Sprite_GunSworder_1_1);
        HS_Sprite.Add("Sprite_GunSworder_1_2", Sprite_GunSworder_1_2);
        HS_Sprite.Add("Sprite_GunSworder_1_3", Sprite_GunSworder_1_3);
        HS_Sprite.Add("Sprite_GunSworder_1_4", Sprite_GunSworder_1_4);
        HS_Sprite.Add("Sprite_GunSworder_1_5", Sprite_GunSworder_1_5);
        HS_Sprite.Add("Sprite_GunSworder_1_6", Sprite_GunSworder_1_6);
        HS_Sprite.Add("Sprite_GunSworder_1_7", Sprite_GunSworder_1_7);
        HS_Sprite.Add("Sprite_GunSworder_1_8", Sprite_GunSworder_1_8);
        HS_Sprite.Add("Sprite_GunSworder_1_9", Sprite_GunSworder_1_9);
        HS_Sprite.Add("Sprite_GunSworder_1_10", Sprite_GunSworder_1_10);
        HS_Sprite.Add("Sprite_Sickler_1_1", Sprite_Sickler_1_1);
        HS_Sprite.Add("Sprite_Sickler_1_2", Sprite_Sickler_1_2);
        HS_Sprite.Add("Sprite_Sickler_1_3", Sprite_Sickler_1_3);
        HS_Sprite.Add("Sprite_Sickler_1_4", Sprite_Sickler_1_4);
        HS_Sprite.Add("Sprite_Sickler_1_5", Sprite_Sickler_1_5);
        HS_Sprite.Add("Sprite_Sickler_1_6", Sprite_Sickler_1_6);
        HS_Sprite.Add("Sprite_Sickler_1_7", Sprite_Sickler_1_7);
        HS_Sprite.Add("Sprite_Sickler_1_8", Sprite_Sickler_1_8);
        HS_Sprite.Add("Sprite_Sickler_1_9", Sprite_Sickler_1_9);
        HS_Sprite.Add("Sprite_Sickler_1_10", Sprite_Sickler_1_10);
        HS_Sprite.Add("Sprite_Axer_1_1", Sprite_Axer_1_1);
        HS_Sprite.Add("Sprite_Axer_1_2", Sprite_Axer_1_2);
        HS_Sprite.Add("Sprite_Axer_1_3", Sprite_Axer_1_3);
        HS_Sprite.Add("Sprite_Axer_1_4", Sprite_Axer_1_4);
        HS_Sprite.Add("Sprite_Axer_1_5", Sprite_Axer_1_5);
        HS_Sprite.Add("Sprite_Axer_1_6", Sprite_Axer_1_6);
        HS_Sprite.Add("Sprite_Axer_1_7", Sprite_Axer_1_7);
        HS_Sprite.Add("Sprite_Axer_1_8", Sprite_Axer_1_8);
        HS_Sprite.Add("Sprite_Axer_1_9", Sprite_Axer_1_9);
        HS_Sprite.Add("Sprite_Axer_1_10", Sprite_Axer_1_10);
        HS_Sprite.Add("Sprite_Wizard_1_1", Sprite_Wizard_1_1);
        HS_Sprite.Add("Sprite_Wizard_1_2", Sprite_Wizard_1_2);
        HS_Sprite.Add("Sprite_Wizard_1_3", Sprite_Wizard_1_3);
        HS_Sprite.Add("Sprite_Wizard_1_4", Sprite_Wizard_1_4);
        HS_Sprite.Add("Sprite_Wizard_1_5", Sprite_Wizard_1_5);
        HS_Sprite.Add("Sprite_Wizard_1_6", Sprite_Wizard_1_6);
        HS_Sprite.Add("Sprite_Wizard_1_7", Sprite_Wizard_1_7);
        HS_Sprite.Add("Sprite_Wizard_1_8", Sprite_Wizard_1_8);
        HS_Sprite.Add("Sprite_Wizard_1_9", Sprite_Wizard_1_9);
        HS_Sprite.Add("Sprite_Wizard_1_10", Sprite_Wizard_1_10);
        HS_Sprite.Add("Sprite_Icer_1_1", Sprite_Icer_1_1);
        HS_Sprite.Add("Sprite_Icer_1_2", Sprite_Icer_1_2);
        HS_Sprite.Add("Sprite_Icer_1_3", Sprite_Icer_1_3);
        HS_Sprite.Add("Sprite_Icer_1_4", Sprite_Icer_1_4);
        HS_Sprite.Add("Sprite_Icer_1_5", Sprite_Icer_1_5);
        HS_Sprite.Add("Sprite_Icer_1_6", Sprite_Icer_1_6);
        HS_Sprite.Add("Sprite_Icer_1_7", Sprite_Icer_1_7);
        HS_Sprite.Add("Sprite_Icer_1_8", Sprite_Icer_1_8);
        HS_Sprite.Add("Sprite_Icer_1_9", Sprite_Icer_1_9);
        HS_Sprite.Add("Sprite_Icer_1_10", Sprite_Icer_1_10);
        HS_Sprite.Add("Sprite_Ninja_1_1", Sprite_Ninja_1_1);
        HS_Sprite.Add("Sprite_Ninja_1_2", Sprite_Ninja_1_2);
        HS_Sprite.Add("Sprite_Ninja_1_3", Sprite_Ninja_1_3);
        HS_Sprite.Add("Sprite_Ninja_1_4", Sprite_Ninja_1_4);
        HS_Sprite.Add("Sprite_Ninja_1_5", Sprite_Ninja_1_5);
        HS_Sprite.Add("Sprite_Ninja_1_6", Sprite_Ninja_1_6);
        HS_Sprite.Add("Sprite_Ninja_1_7", Sprite_Ninja_1_7);
        HS_Sprite.Add("Sprite_Ninja_1_8", Sprite_Ninja_1_8);
        HS_Sprite.Add("Sprite_Ninja_1_9", Sprite_Ninja_1_9);
        HS_Sprite.Add("Sprite_Ninja_1_10", Sprite_Ninja_1_10);
        HS_Sprite.Add("Sprite_Hunter_1_1", Sprite_Hunter_1_1);
        HS_Sprite.Add("Sprite_Hunter_1_2", Sprite_Hunter_1_2);
        HS_Sprite.Add("Sprite_Hunter_1_3", Sprite_Hunter_1_3);
        HS_Sprite.Add("Sprite_Hunter_1_4", Sprite_Hunter_1_4);
        HS_Sprite.Add("Sprite_Hunter_1_5", Sprite_Hunter_1_5);
        HS_Sprite.Add("Sprite_Hunter_1_6", Sprite_Hunter_1_6);
        HS_Sprite.Add("Sprite_Hunter_1_7", Sprite_Hunter_1_7);
        HS_Sprite.Add("Sprite_Hunter_1_8", Sprite_Hunter_1_8);
        HS_Sprite.Add("Sprite_Hunter_1_9", Sprite_Hunter_1_9);
        HS_Sprite.Add("Sprite_Hunter_1_10", Sprite_Hunter_1_10);
        // Badge keys are numbered from 1, matching the 1-based badge number ItemDrop derives from
        // its 0-based random index.
        HS_Sprite.Add("Sprite_Badge_1", Sprite_Badge_1);
        HS_Sprite.Add("Sprite_Badge_2", Sprite_Badge_2);
        HS_Sprite.Add("Sprite_Badge_3", Sprite_Badge_3);
        HS_Sprite.Add("Sprite_Badge_4", Sprite_Badge_4);
        HS_Sprite.Add("Sprite_Badge_5", Sprite_Badge_5);
        HS_Sprite.Add("Sprite_Badge_6", Sprite_Badge_6);
        HS_Sprite.Add("Sprite_Badge_7", Sprite_Badge_7);
        HS_Sprite.Add("Sprite_Badge_8", Sprite_Badge_8);
        HS_Sprite.Add("Sprite_Badge_9", Sprite_Badge_9);
        HS_Sprite.Add("Sprite_Badge_10", Sprite_Badge_10);
        HS_Sprite.Add("Sprite_Badge_11", Sprite_Badge_11);
        HS_Sprite.Add("Sprite_Badge_12", Sprite_Badge_12);
        HS_Sprite.Add("Sprite_Badge_13", Sprite_Badge_13);
        HS_Sprite.Add("Sprite_Badge_14", Sprite_Badge_14);
        HS_Sprite.Add("Sprite_Badge_15", Sprite_Badge_15);
        HS_Sprite.Add("Sprite_Badge_16", Sprite_Badge_16);
        HS_Sprite.Add("Sprite_Badge_17", Sprite_Badge_17);
        HS_Sprite.Add("Sprite_Badge_18", Sprite_Badge_18);
        HS_Sprite.Add("Sprite_Badge_19", Sprite_Badge_19);
        HS_Sprite.Add("Sprite_Badge_20", Sprite_Badge_20);
        HS_Sprite.Add("Sprite_Badge_21", Sprite_Badge_21);
        HS_Sprite.Add("Sprite_Badge_22", Sprite_Badge_22);
        HS_Sprite.Add("Sprite_Badge_23", Sprite_Badge_23);
        HS_Sprite.Add("Sprite_Badge_24", Sprite_Badge_24);
        HS_Sprite.Add("Sprite_Badge_25", Sprite_Badge_25);
        // The diamond has a single fixed key, and the diamond branch of ItemDrop looks it up
        // literally.
        HS_Sprite.Add("Sprite_Diamond", Sprite_Diamond);
        // God item art is not held in this class; it is read from DPMC's fields. Keys run over
        // tier letters a to e and god numbers 1 to 47. GodItemDrop builds
        // Sprite_God_Item_<letter>_<RandomGodNo + 1>, so a god number above 47 finds no entry and
        // the drop shows no image.
        HS_Sprite.Add("Sprite_God_Item_a_1", DPMC.God_Item_a_1);
        HS_Sprite.Add("Sprite_God_Item_b_1", DPMC.God_Item_b_1);
        HS_Sprite.Add("Sprite_God_Item_c_1", DPMC.God_Item_c_1);
        HS_Sprite.Add("Sprite_God_Item_d_1", DPMC.God_Item_d_1);
        HS_Sprite.Add("Sprite_God_Item_e_1", DPMC.God_Item_e_1);
        HS_Sprite.Add("Sprite_God_Item_a_2", DPMC.God_Item_a_2);
        HS_Sprite.Add("Sprite_God_Item_b_2", DPMC.God_Item_b_2);
        HS_Sprite.Add("Sprite_God_Item_c_2", DPMC.God_Item_c_2);
        HS_Sprite.Add("Sprite_God_Item_d_2", DPMC.God_Item_d_2);
        HS_Sprite.Add("Sprite_God_Item_e_2", DPMC.God_Item_e_2);
        HS_Sprite.Add("Sprite_God_Item_a_3", DPMC.God_Item_a_3);
        HS_Sprite.Add("Sprite_God_Item_b_3", DPMC.God_Item_b_3);
        HS_Sprite.Add("Sprite_God_Item_c_3", DPMC.God_Item_c_3);
        HS_Sprite.Add("Sprite_God_Item_d_3", DPMC.God_Item_d_3);
        HS_Sprite.Add("Sprite_God_Item_e_3", DPMC.God_Item_e_3);
        HS_Sprite.Add("Sprite_God_Item_a_4", DPMC.God_Item_a_4);
        HS_Sprite.Add("Sprite_God_Item_b_4", DPMC.God_Item_b_4);
        HS_Sprite.Add("Sprite_God_Item_c_4", DPMC.God_Item_c_4);
        HS_Sprite.Add("Sprite_God_Item_d_4", DPMC.God_Item_d_4);
        HS_Sprite.Add("Sprite_God_Item_e_4", DPMC.God_Item_e_4);
        HS_Sprite.Add("Sprite_God_Item_a_5", DPMC.God_Item_a_5);
        HS_Sprite.Add("Sprite_God_Item_b_5", DPMC.God_Item_b_5);
        HS_Sprite.Add("Sprite_God_Item_c_5", DPMC.God_Item_c_5);
        HS_Sprite.Add("Sprite_God_Item_d_5", DPMC.God_Item_d_5);
        HS_Sprite.Add("Sprite_God_Item_e_5", DPMC.God_Item_e_5);
        HS_Sprite.Add("Sprite_God_Item_a_6", DPMC.God_Item_a_6);
        HS_Sprite.Add("Sprite_God_Item_b_6", DPMC.God_Item_b_6);
        HS_Sprite.Add("Sprite_God_Item_c_6", DPMC.God_Item_c_6);
        HS_Sprite.Add("Sprite_God_Item_d_6", DPMC.God_Item_d_6);
        HS_Sprite.Add("Sprite_God_Item_e_6", DPMC.God_Item_e_6);
        HS_Sprite.Add("Sprite_God_Item_a_7", DPMC.God_Item_a_7);
        HS_Sprite.Add("Sprite_God_Item_b_7", DPMC.God_Item_b_7);
        HS_Sprite.Add("Sprite_God_Item_c_7", DPMC.God_Item_c_7);
        HS_Sprite.Add("Sprite_God_Item_d_7", DPMC.God_Item_d_7);
        HS_Sprite.Add("Sprite_God_Item_e_7", DPMC.God_Item_e_7);
        HS_Sprite.Add("Sprite_God_Item_a_8", DPMC.God_Item_a_8);
        HS_Sprite.Add("Sprite_God_Item_b_8", DPMC.God_Item_b_8);
        HS_Sprite.Add("Sprite_God_Item_c_8", DPMC.God_Item_c_8);
        HS_Sprite.Add("Sprite_God_Item_d_8", DPMC.God_Item_d_8);
        HS_Sprite.Add("Sprite_God_Item_e_8", DPMC.God_Item_e_8);
        HS_Sprite.Add("Sprite_God_Item_a_9", DPMC.God_Item_a_9);
        HS_Sprite.Add("Sprite_God_Item_b_9", DPMC.God_Item_b_9);
        HS_Sprite.Add("Sprite_God_Item_c_9", DPMC.God_Item_c_9);
        HS_Sprite.Add("Sprite_God_Item_d_9", DPMC.God_Item_d_9);
        HS_Sprite.Add("Sprite_God_Item_e_9", DPMC.God_Item_e_9);
        HS_Sprite.Add("Sprite_God_Item_a_10", DPMC.God_Item_a_10);
        HS_Sprite.Add("Sprite_God_Item_b_10", DPMC.God_Item_b_10);
        HS_Sprite.Add("Sprite_God_Item_c_10", DPMC.God_Item_c_10);
        HS_Sprite.Add("Sprite_God_Item_d_10", DPMC.God_Item_d_10);
        HS_Sprite.Add("Sprite_God_Item_e_10", DPMC.God_Item_e_10);
        HS_Sprite.Add("Sprite_God_Item_a_11", DPMC.God_Item_a_11);
        HS_Sprite.Add("Sprite_God_Item_b_11", DPMC.God_Item_b_11);
        HS_Sprite.Add("Sprite_God_Item_c_11", DPMC.God_Item_c_11);
        HS_Sprite.Add("Sprite_God_Item_d_11", DPMC.God_Item_d_11);
        HS_Sprite.Add("Sprite_God_Item_e_11", DPMC.God_Item_e_11);
        HS_Sprite.Add("Sprite_God_Item_a_12", DPMC.God_Item_a_12);
        HS_Sprite.Add("Sprite_God_Item_b_12", DPMC.God_Item_b_12);
        HS_Sprite.Add("Sprite_God_Item_c_12", DPMC.God_Item_c_12);
        HS_Sprite.Add("Sprite_God_Item_d_12", DPMC.God_Item_d_12);
        HS_Sprite.Add("Sprite_God_Item_e_12", DPMC.God_Item_e_12);
        HS_Sprite.Add("Sprite_God_Item_a_13", DPMC.God_Item_a_13);
        HS_Sprite.Add("Sprite_God_Item_b_13", DPMC.God_Item_b_13);
        HS_Sprite.Add("Sprite_God_Item_c_13", DPMC.God_Item_c_13);
        HS_Sprite.Add("Sprite_God_Item_d_13", DPMC.God_Item_d_13);
        HS_Sprite.Add("Sprite_God_Item_e_13", DPMC.God_Item_e_13);
        HS_Sprite.Add("Sprite_God_Item_a_14", DPMC.God_Item_a_14);
        HS_Sprite.Add("Sprite_God_Item_b_14", DPMC.God_Item_b_14);
        HS_Sprite.Add("Sprite_God_Item_c_14", DPMC.God_Item_c_14);
        HS_Sprite.Add("Sprite_God_Item_d_14", DPMC.God_Item_d_14);
        HS_Sprite.Add("Sprite_God_Item_e_14", DPMC.God_Item_e_14);
        HS_Sprite.Add("Sprite_God_Item_a_15", DPMC.God_Item_a_15);
        HS_Sprite.Add("Sprite_God_Item_b_15", DPMC.God_Item_b_15);
        HS_Sprite.Add("Sprite_God_Item_c_15", DPMC.God_Item_c_15);
        HS_Sprite.Add("Sprite_God_Item_d_15", DPMC.God_Item_d_15);
        HS_Sprite.Add("Sprite_God_Item_e_15", DPMC.God_Item_e_15);
        HS_Sprite.Add("Sprite_God_Item_a_16", DPMC.God_Item_a_16);
        HS_Sprite.Add("Sprite_God_Item_b_16", DPMC.God_Item_b_16);
        HS_Sprite.Add("Sprite_God_Item_c_16", DPMC.God_Item_c_16);
        HS_Sprite.Add("Sprite_God_Item_d_16", DPMC.God_Item_d_16);
        HS_Sprite.Add("Sprite_God_Item_e_16", DPMC.God_Item_e_16);
        HS_Sprite.Add("Sprite_God_Item_a_17", DPMC.God_Item_a_17);
        HS_Sprite.Add("Sprite_God_Item_b_17", DPMC.God_Item_b_17);
        HS_Sprite.Add("Sprite_God_Item_c_17", DPMC.God_Item_c_17);
        HS_Sprite.Add("Sprite_God_Item_d_17", DPMC.God_Item_d_17);
        HS_Sprite.Add("Sprite_God_Item_e_17", DPMC.God_Item_e_17);
        HS_Sprite.Add("Sprite_God_Item_a_18", DPMC.God_Item_a_18);
        HS_Sprite.Add("Sprite_God_Item_b_18", DPMC.God_Item_b_18);
        HS_Sprite.Add("Sprite_God_Item_c_18", DPMC.God_Item_c_18);
        HS_Sprite.Add("Sprite_God_Item_d_18", DPMC.God_Item_d_18);
        HS_Sprite.Add("Sprite_God_Item_e_18", DPMC.God_Item_e_18);
        HS_Sprite.Add("Sprite_God_Item_a_19", DPMC.God_Item_a_19);
        HS_Sprite.Add("Sprite_God_Item_b_19", DPMC.God_Item_b_19);
        HS_Sprite.Add("Sprite_God_Item_c_19", DPMC.God_Item_c_19);
        HS_Sprite.Add("Sprite_God_Item_d_19", DPMC.God_Item_d_19);
        HS_Sprite.Add("Sprite_God_Item_e_19", DPMC.God_Item_e_19);
        HS_Sprite.Add("Sprite_God_Item_a_20", DPMC.God_Item_a_20);
        HS_Sprite.Add("Sprite_God_Item_b_20", DPMC.God_Item_b_20);
        HS_Sprite.Add("Sprite_God_Item_c_20", DPMC.God_Item_c_20);
        HS_Sprite.Add("Sprite_God_Item_d_20", DPMC.God_Item_d_20);
        HS_Sprite.Add("Sprite_God_Item_e_20", DPMC.God_Item_e_20);
        HS_Sprite.Add("Sprite_God_Item_a_21", DPMC.God_Item_a_21);
        HS_Sprite.Add("Sprite_God_Item_b_21", DPMC.God_Item_b_21);
        HS_Sprite.Add("Sprite_God_Item_c_21", DPMC.God_Item_c_21);
        HS_Sprite.Add("Sprite_God_Item_d_21", DPMC.God_Item_d_21);
        HS_Sprite.Add("Sprite_God_Item_e_21", DPMC.God_Item_e_21);
        HS_Sprite.Add("Sprite_God_Item_a_22", DPMC.God_Item_a_22);
        HS_Sprite.Add("Sprite_God_Item_b_22", DPMC.God_Item_b_22);
        HS_Sprite.Add("Sprite_God_Item_c_22", DPMC.God_Item_c_22);
        HS_Sprite.Add("Sprite_God_Item_d_22", DPMC.God_Item_d_22);
        HS_Sprite.Add("Sprite_God_Item_e_22", DPMC.God_Item_e_22);
        HS_Sprite.Add("Sprite_God_Item_a_23", DPMC.God_Item_a_23);
        HS_Sprite.Add("Sprite_God_Item_b_23", DPMC.God_Item_b_23);
        HS_Sprite.Add("Sprite_God_Item_c_23", DPMC.God_Item_c_23);
        HS_Sprite.Add("Sprite_God_Item_d_23", DPMC.God_Item_d_23);
        HS_Sprite.Add("Sprite_God_Item_e_23", DPMC.God_Item_e_23);
        HS_Sprite.Add("Sprite_God_Item_a_24", DPMC.God_Item_a_24);
        HS_Sprite.Add("Sprite_God_Item_b_24", DPMC.God_Item_b_24);
        HS_Sprite.Add("Sprite_God_Item_c_24", DPMC.God_Item_c_24);
        HS_Sprite.Add("Sprite_God_Item_d_24", DPMC.God_Item_d_24);
        HS_Sprite.Add("Sprite_God_Item_e_24", DPMC.God_Item_e_24);
        HS_Sprite.Add("Sprite_God_Item_a_25", DPMC.God_Item_a_25);
        HS_Sprite.Add("Sprite_God_Item_b_25", DPMC.God_Item_b_25);
        HS_Sprite.Add("Sprite_God_Item_c_25", DPMC.God_Item_c_25);
        HS_Sprite.Add("Sprite_God_Item_d_25", DPMC.God_Item_d_25);
        HS_Sprite.Add("Sprite_God_Item_e_25", DPMC.God_Item_e_25);
        HS_Sprite.Add("Sprite_God_Item_a_26", DPMC.God_Item_a_26);
        HS_Sprite.Add("Sprite_God_Item_b_26", DPMC.God_Item_b_26);
        HS_Sprite.Add("Sprite_God_Item_c_26", DPMC.God_Item_c_26);
        HS_Sprite.Add("Sprite_God_Item_d_26", DPMC.God_Item_d_26);
        HS_Sprite.Add("Sprite_God_Item_e_26", DPMC.God_Item_e_26);
        HS_Sprite.Add("Sprite_God_Item_a_27", DPMC.God_Item_a_27);
        HS_Sprite.Add("Sprite_God_Item_b_27", DPMC.God_Item_b_27);
        HS_Sprite.Add("Sprite_God_Item_c_27", DPMC.God_Item_c_27);
        HS_Sprite.Add("Sprite_God_Item_d_27", DPMC.God_Item_d_27);
        HS_Sprite.Add("Sprite_God_Item_e_27", DPMC.God_Item_e_27);
        HS_Sprite.Add("Sprite_God_Item_a_28", DPMC.God_Item_a_28);
        HS_Sprite.Add("Sprite_God_Item_b_28", DPMC.God_Item_b_28);
        HS_Sprite.Add("Sprite_God_Item_c_28", DPMC.God_Item_c_28);
        HS_Sprite.Add("Sprite_God_Item_d_28", DPMC.God_Item_d_28);
        HS_Sprite.Add("Sprite_God_Item_e_28", DPMC.God_Item_e_28);
        HS_Sprite.Add("Sprite_God_Item_a_29", DPMC.God_Item_a_29);
        HS_Sprite.Add("Sprite_God_Item_b_29", DPMC.God_Item_b_29);
        HS_Sprite.Add("Sprite_God_Item_c_29", DPMC.God_Item_c_29);
        HS_Sprite.Add("Sprite_God_Item_d_29", DPMC.God_Item_d_29);
        HS_Sprite.Add("Sprite_God_Item_e_29", DPMC.God_Item_e_29);
        HS_Sprite.Add("Sprite_God_Item_a_30", DPMC.God_Item_a_30);
        HS_Sprite.Add("Sprite_God_Item_b_30", DPMC.God_Item_b_30);
        HS_Sprite.Add("Sprite_God_Item_c_30", DPMC.God_Item_c_30);
        HS_Sprite.Add("Sprite_God_Item_d_30", DPMC.God_Item_d_30);
        HS_Sprite.Add("Sprite_God_Item_e_30", DPMC.God_Item_e_30);
        HS_Sprite.Add("Sprite_God_Item_a_31", DPMC.God_Item_a_31);
        HS_Sprite.Add("Sprite_God_Item_b_31", DPMC.God_Item_b_31);
        HS_Sprite.Add("Sprite_God_Item_c_31", DPMC.God_Item_c_31);
        HS_Sprite.Add("Sprite_God_Item_d_31", DPMC.God_Item_d_31);
        HS_Sprite.Add("Sprite_God_Item_e_31", DPMC.God_Item_e_31);
        HS_Sprite.Add("Sprite_God_Item_a_32", DPMC.God_Item_a_32);
        HS_Sprite.Add("Sprite_God_Item_b_32", DPMC.God_Item_b_32);
        HS_Sprite.Add("Sprite_God_Item_c_32", DPMC.God_Item_c_32);
        HS_Sprite.Add("Sprite_God_Item_d_32", DPMC.God_Item_d_32);
        HS_Sprite.Add("Sprite_God_Item_e_32", DPMC.God_Item_e_32);
        HS_Sprite.Add("Sprite_God_Item_a_33", DPMC.God_Item_a_33);
        HS_Sprite.Add("Sprite_God_Item_b_33", DPMC.God_Item_b_33);
        HS_Sprite.Add("Sprite_God_Item_c_33", DPMC.God_Item_c_33);
        HS_Sprite.Add("Sprite_God_Item_d_33", DPMC.God_Item_d_33);
        HS_Sprite.Add("Sprite_God_Item_e_33", DPMC.God_Item_e_33);
        HS_Sprite.Add("Sprite_God_Item_a_34", DPMC.God_Item_a_34);
        HS_Sprite.Add("Sprite_God_Item_b_34", DPMC.God_Item_b_34);
        HS_Sprite.Add("Sprite_God_Item_c_34", DPMC.God_Item_c_34);
        HS_Sprite.Add("Sprite_God_Item_d_34", DPMC.God_Item_d_34);
        HS_Sprite.Add("Sprite_God_Item_e_34", DPMC.God_Item_e_34);
        HS_Sprite.Add("Sprite_God_Item_a_35", DPMC.God_Item_a_35);
        HS_Sprite.Add("Sprite_God_Item_b_35", DPMC.God_Item_b_35);
        HS_Sprite.Add("Sprite_God_Item_c_35", DPMC.God_Item_c_35);
        HS_Sprite.Add("Sprite_God_Item_d_35", DPMC.God_Item_d_35);
        HS_Sprite.Add("Sprite_God_Item_e_35", DPMC.God_Item_e_35);
        HS_Sprite.Add("Sprite_God_Item_a_36", DPMC.God_Item_a_36);
        HS_Sprite.Add("Sprite_God_Item_b_36", DPMC.God_Item_b_36);
        HS_Sprite.Add("Sprite_God_Item_c_36", DPMC.God_Item_c_36);
        HS_Sprite.Add("Sprite_God_Item_d_36", DPMC.God_Item_d_36);
        HS_Sprite.Add("Sprite_God_Item_e_36", DPMC.God_Item_e_36);
        HS_Sprite.Add("Sprite_God_Item_a_37", DPMC.God_Item_a_37);
        HS_Sprite.Add("Sprite_God_Item_b_37", DPMC.God_Item_b_37);
        HS_Sprite.Add("Sprite_God_Item_c_37", DPMC.God_Item_c_37);
        HS_Sprite.Add("Sprite_God_Item_d_37", DPMC.God_Item_d_37);
        HS_Sprite.Add("Sprite_God_Item_e_37", DPMC.God_Item_e_37);
        HS_Sprite.Add("Sprite_God_Item_a_38", DPMC.God_Item_a_38);
        HS_Sprite.Add("Sprite_God_Item_b_38", DPMC.God_Item_b_38);
        HS_Sprite.Add("Sprite_God_Item_c_38", DPMC.God_Item_c_38);
        HS_Sprite.Add("Sprite_God_Item_d_38", DPMC.God_Item_d_38);
        HS_Sprite.Add("Sprite_God_Item_e_38", DPMC.God_Item_e_38);
        HS_Sprite.Add("Sprite_God_Item_a_39", DPMC.God_Item_a_39);
        HS_Sprite.Add("Sprite_God_Item_b_39", DPMC.God_Item_b_39);
        HS_Sprite.Add("Sprite_God_Item_c_39", DPMC.God_Item_c_39);
        HS_Sprite.Add("Sprite_God_Item_d_39", DPMC.God_Item_d_39);
        HS_Sprite.Add("Sprite_God_Item_e_39", DPMC.God_Item_e_39);
        HS_Sprite.Add("Sprite_God_Item_a_40", DPMC.God_Item_a_40);
        HS_Sprite.Add("Sprite_God_Item_b_40", DPMC.God_Item_b_40);
        HS_Sprite.Add("Sprite_God_Item_c_40", DPMC.God_Item_c_40);
        HS_Sprite.Add("Sprite_God_Item_d_40", DPMC.God_Item_d_40);
        HS_Sprite.Add("Sprite_God_Item_e_40", DPMC.God_Item_e_40);
        HS_Sprite.Add("Sprite_God_Item_a_41", DPMC.God_Item_a_41);
        HS_Sprite.Add("Sprite_God_Item_b_41", DPMC.God_Item_b_41);
        HS_Sprite.Add("Sprite_God_Item_c_41", DPMC.God_Item_c_41);
        HS_Sprite.Add("Sprite_God_Item_d_41", DPMC.God_Item_d_41);
        HS_Sprite.Add("Sprite_God_Item_e_41", DPMC.God_Item_e_41);
        HS_Sprite.Add("Sprite_God_Item_a_42", DPMC.God_Item_a_42);
        HS_Sprite.Add("Sprite_God_Item_b_42", DPMC.God_Item_b_42);
        HS_Sprite.Add("Sprite_God_Item_c_42", DPMC.God_Item_c_42);
        HS_Sprite.Add("Sprite_God_Item_d_42", DPMC.God_Item_d_42);
        HS_Sprite.Add("Sprite_God_Item_e_42", DPMC.God_Item_e_42);
        HS_Sprite.Add("Sprite_God_Item_a_43", DPMC.God_Item_a_43);
        HS_Sprite.Add("Sprite_God_Item_b_43", DPMC.God_Item_b_43);
        HS_Sprite.Add("Sprite_God_Item_c_43", DPMC.God_Item_c_43);
        HS_Sprite.Add("Sprite_God_Item_d_43", DPMC.God_Item_d_43);
        HS_Sprite.Add("Sprite_God_Item_e_43", DPMC.God_Item_e_43);
        HS_Sprite.Add("Sprite_God_Item_a_44", DPMC.God_Item_a_44);
        HS_Sprite.Add("Sprite_God_Item_b_44", DPMC.God_Item_b_44);
        HS_Sprite.Add("Sprite_God_Item_c_44", DPMC.God_Item_c_44);
        HS_Sprite.Add("Sprite_God_Item_d_44", DPMC.God_Item_d_44);
        HS_Sprite.Add("Sprite_God_Item_e_44", DPMC.God_Item_e_44);
        HS_Sprite.Add("Sprite_God_Item_a_45", DPMC.God_Item_a_45);
        HS_Sprite.Add("Sprite_God_Item_b_45", DPMC.God_Item_b_45);
        HS_Sprite.Add("Sprite_God_Item_c_45", DPMC.God_Item_c_45);
        HS_Sprite.Add("Sprite_God_Item_d_45", DPMC.God_Item_d_45);
        HS_Sprite.Add("Sprite_God_Item_e_45", DPMC.God_Item_e_45);
        HS_Sprite.Add("Sprite_God_Item_a_46", DPMC.God_Item_a_46);
        HS_Sprite.Add("Sprite_God_Item_b_46", DPMC.God_Item_b_46);
        HS_Sprite.Add("Sprite_God_Item_c_46", DPMC.God_Item_c_46);
        HS_Sprite.Add("Sprite_God_Item_d_46", DPMC.God_Item_d_46);
        HS_Sprite.Add("Sprite_God_Item_e_46", DPMC.God_Item_e_46);
        HS_Sprite.Add("Sprite_God_Item_a_47", DPMC.God_Item_a_47);
        HS_Sprite.Add("Sprite_God_Item_b_47", DPMC.God_Item_b_47);
        HS_Sprite.Add("Sprite_God_Item_c_47", DPMC.God_Item_c_47);
        HS_Sprite.Add("Sprite_God_Item_d_47", DPMC.God_Item_d_47);
        HS_Sprite.Add("Sprite_God_Item_e_47", DPMC.God_Item_e_47);
    }

    /// <summary>
    /// Coroutine that decides what, if anything, drops at DropPosition and plays the drop. Its
    /// waits only take effect when it runs through StartCoroutine. Control and Auto roll once for
    /// at most one reward, Relay hands off to two GodItemDrop runs, and any other PlayType drops
    /// nothing.
    /// </summary>
    IEnumerator ItemDrop(Vector3 DropPosition) {

        // PlayType is read from ObscuredPrefs at each check. A value other than Control, Auto or
        // Relay matches neither branch and goes straight to the final wait.
        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) { 
            // Random.RandomRange(0, 5) returns 0 to 4, so four results out of five end the
            // coroutine here in Auto mode and only one roll in five goes on. Control mode always
            // goes on.
            if (ObscuredPrefs.GetString("PlayType").Equals("Auto") && Random.RandomRange(0, 5) > 0) {
                yield break;
            }

	        // Bonus for being ahead of the saved Level. The difference is an integer, then scaled
	        // by 0.1 and floored, then clamped to 0..5 below. For example, Selected_Stage 80 and
	        // Level 45 give 35 * 0.1 = 3.5, which floors to 3. A difference of 60 or more hits the
	        // cap of 5, and a negative difference becomes 0.
	        int itemGetChance = Mathf.FloorToInt ((ObscuredPrefs.GetInt ("Selected_Stage") - ObscuredPrefs.GetInt("Level")) * 0.1f);

		    if (itemGetChance > 5) {
			    itemGetChance = 5;
		    }
		    if (itemGetChance < 0) {
                itemGetChance = 0;
            }

		    // Drops are rolled only when Selected_Stage is at least Level and also above 20.
		    // Otherwise no reward is given, so stage 20 or lower never drops anything in Control
		    // or Auto mode.
		    if (ObscuredPrefs.GetInt ("Selected_Stage") >= ObscuredPrefs.GetInt ("Level") && ObscuredPrefs.GetInt ("Selected_Stage") > 20) {
			    // StrClass starts empty and each switch case sets it. It is then joined into the
			    // prefs keys, the static record and the sprite key.
			    string StrClass = string.Empty;
				// One roll from 0 to 99 picks among three bands checked in order: weapons from 0,
				// badges from 40 and diamonds from 90. A roll between bands drops nothing. The
				// checks are else-if, so a roll that falls in two bands goes to the earlier one.
				int RandomItemDrop = Random.Range (0, 100);
                // Weapon band upper bound = 5 + itemGetChance + Buff_Item halved and rounded.
                // Mathf.RoundToInt sends .5 to the even integer, so Buff_Item 3 and Buff_Item 5
                // both add 2. With itemGetChance 3 and Buff_Item 3 the bound is 10, so rolls 0 to
                // 10 win, 11 chances in 100.
                if (0 <= RandomItemDrop && RandomItemDrop <= 5 + itemGetChance + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Item") * 0.5f)) {
    			    // The class index is uniform over 0 to Total_Slime_Class_Count - 1, and the
    			    // switch below turns it into a class name. That name is reused in the prefs
    			    // keys and the sprite key, so its spelling must match the keys registered in
    			    // Start.
    			    int RandomClass = Random.Range (0, Data_Manager_Cntr.Total_Slime_Class_Count);
				    // The starting grade grows with the stage: the stage divided by
				    // WeaponGradePerStage, rounded, plus 2. For example, a quotient of 4 gives
				    // grade 6. Each case below caps the grade at that class's weapon total and may
				    // lower it to the lowest grade not yet owned.
				    int WeaponGrade = Mathf.RoundToInt (ObscuredPrefs.GetInt ("Selected_Stage") / Data_Manager_Cntr.WeaponGradePerStage)+2;

				    switch (RandomClass) {
				        case 0: 
                            StrClass = "Defender";
						    // The cap keeps the grade from naming a weapon beyond the class's
						    // total count.
						    if (WeaponGrade > Data_Manager_Cntr.Defender_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Defender_Weapon_Total_Count;
						    }
						    // Scans grades from 2 up to one below the current grade. At the first
						    // grade whose _Get value is anything but Y, it sets WeaponGrade to
						    // that grade. The loop then stops, because the incremented i is
						    // already past the new WeaponGrade. With grade 6, grades 2 and 3 owned
						    // and 4 not, the result is 4. If grades 2 to 5 are all owned, the
						    // grade stays 6. Grade 1 is never picked.
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Defender_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }
    				        break;
				        // Each remaining case repeats the Defender pattern with its own class
				        // name, total count and key prefix. A change to the capping or scanning
				        // rule has to be made in all eighteen cases to keep the classes
				        // consistent.
				        case 1: 
						    StrClass = "Gunner";
						    if (WeaponGrade > Data_Manager_Cntr.Gunner_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Gunner_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Gunner_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 2: 
						    StrClass = "Sniper";
						    // Sniper sprites stop at grade 6. If Sniper_Weapon_Total_Count allows
						    // a higher grade, the sprite key built later has no entry in
						    // HS_Sprite.
						    if (WeaponGrade > Data_Manager_Cntr.Sniper_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Sniper_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Sniper_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 3: 
						    StrClass = "Turreter";
						    if (WeaponGrade > Data_Manager_Cntr.Turreter_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Turreter_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Turreter_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 4: 
						    StrClass = "Bomber";
						    if (WeaponGrade > Data_Manager_Cntr.Bomber_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Bomber_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Bomber_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                                                        
                            break;
				        case 5: 
						    StrClass = "Sworder";
						    if (WeaponGrade > Data_Manager_Cntr.Sworder_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Sworder_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Sworder_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 6: 
						    StrClass = "Shotgunner";
						    if (WeaponGrade > Data_Manager_Cntr.Shotgunner_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Shotgunner_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Shotgunner_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                                                        
                            break;
				        case 7: 
						    StrClass = "Archer";
						    if (WeaponGrade > Data_Manager_Cntr.Archer_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Archer_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Archer_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 8: 
						    StrClass = "RedArcher";
						    if (WeaponGrade > Data_Manager_Cntr.RedArcher_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.RedArcher_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("RedArcher_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 9: 
						    StrClass = "AirStriker";
						    // AirStriker sprites also stop at grade 6, so the same limit applies
						    // between its total count and the keys registered in Start.
						    if (WeaponGrade > Data_Manager_Cntr.AirStriker_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.AirStriker_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("AirStriker_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 10: 
						    StrClass = "BigSworder";
						    if (WeaponGrade > Data_Manager_Cntr.BigSworder_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.BigSworder_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("BigSworder_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 11: 
						    StrClass = "GunSworder";
						    if (WeaponGrade > Data_Manager_Cntr.GunSworder_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.GunSworder_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("GunSworder_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                                                        
                            break;
				        case 12: 
						    StrClass = "Sickler";
						    if (WeaponGrade > Data_Manager_Cntr.Sickler_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Sickler_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Sickler_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 13: 
						    StrClass = "Axer";
						    if (WeaponGrade > Data_Manager_Cntr.Axer_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Axer_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Axer_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 14: 
						    StrClass = "Wizard";
						    if (WeaponGrade > Data_Manager_Cntr.Wizard_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Wizard_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Wizard_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 15: 
						    StrClass = "Icer";
						    if (WeaponGrade > Data_Manager_Cntr.Icer_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Icer_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Icer_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 16: 
						    StrClass = "Ninja";
						    if (WeaponGrade > Data_Manager_Cntr.Ninja_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Ninja_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Ninja_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				        case 17: 
						    StrClass = "Hunter";
						    if (WeaponGrade > Data_Manager_Cntr.Hunter_Weapon_Total_Count) {
							    WeaponGrade = Data_Manager_Cntr.Hunter_Weapon_Total_Count;
						    }
						    for (int i=2; i<WeaponGrade; i++) {
							    if (ObscuredPrefs.GetString("Hunter_Item_1_"+i+"_Get") != "Y") {
								    WeaponGrade = i;
							    }
						    }                            
                            break;
				    }

				    // An owned weapon is rewarded with one more enhancement, and an unowned one
				    // with ownership. Both keys use the final WeaponGrade, so the scan above
				    // decides the path. A lowered grade is always unowned, while a grade left
				    // unchanged may be either.
				    if (ObscuredPrefs.GetString(StrClass+"_Item_1_"+WeaponGrade+"_Get").Equals("Y")) {
					    // 이미 만들어진 슬라임이므로 수정치 업 해준다.
					    if (ObscuredPrefs.GetInt(StrClass+"_Item_1_"+WeaponGrade+"_Enhance") + 1 <= Data_Manager_Cntr.Enhance_Max) {
						    // The enhance value rises by one only while the result stays at or
						    // below Enhance_Max. At the cap the drop still animates but changes
						    // nothing. With an Enhance_Max of 10, a stored 9 becomes 10 and a
						    // stored 10 stays 10.
						    ObscuredPrefs.SetInt (StrClass+"_Item_1_"+WeaponGrade+"_Enhance",ObscuredPrefs.GetInt(StrClass+"_Item_1_"+WeaponGrade+"_Enhance") + 1);
					    }
				    } else {
					    // The first drop of a grade only marks it owned; its enhance value is left
					    // as stored.
					    ObscuredPrefs.SetString (StrClass+"_Item_1_"+WeaponGrade+"_Get","Y");
				    }

				    // Static field shared by every drop, so code reading it sees only the latest
				    // weapon; each drop overwrites the one before. God item slot 0 in Relay writes
				    // the same field.
				    Data_Manager_Cntr.StageGetItem = StrClass+"_1_"+WeaponGrade;

				    // The reward is saved before this point, so the animation does not affect it:
				    // stopping the coroutine now loses nothing. The prefab is loaded from
				    // Resources by path on every drop. It must carry a SpriteRenderer and a
				    // Rigidbody2D, or the next calls throw.
				    GameObject DropItem = Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
				    DropItem.GetComponent<SpriteRenderer> ().sprite = (Sprite)HS_Sprite ["Sprite_"+StrClass+"_1_"+WeaponGrade];
				    DropItem.transform.position = DropPosition;
				    // Kicks the item up with a random sideways push. Random.Range on ints excludes
				    // its upper bound, so x is -100 to 99 and y is 500 to 999, and the jump may
				    // lean either way.
				    DropItem.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Random.Range(-100,100), Random.Range(500,1000)));
				    // Physics carries the item for one second. Then a 0.5 second DOTween move to
				    // MedalCollectPosition runs alongside a fade to alpha 0.
				    yield return new WaitForSeconds (1f);
				    DropItem.transform.DOMove (MedalCollectPosition.transform.position,0.5f);
					DropItem.transform.GetComponent<SpriteRenderer> ().DOFade (0f,0.5f);
				    // This wait matches the tween length, so Destroy comes as both tweens finish,
				    // 1.5 seconds after the spawn.
				    yield return new WaitForSeconds (0.5f);
				    Destroy (DropItem);
			    } else if (40 <= RandomItemDrop && RandomItemDrop <= 60 + itemGetChance * 2 + ObscuredPrefs.GetInt("Buff_Relic") * 2) {
                    // The badge index is 0-based. The +1 turns it into the 1-based number used for
                    // the relic call, the static record and the sprite key, which exist for 1 to
                    // 25.
                    int RandomBadge = Random.Range(0, Data_Manager_Cntr.Total_Badge_Count);

                    Common.GetGodRelics(RandomBadge + 1);
                    // Kept in a different static field from the weapon record, which the badge
                    // path leaves unchanged.
                    Data_Manager_Cntr.StageGetRelics = RandomBadge + 1;

                    GameObject DropBadge = Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
                    DropBadge.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_Badge_" + (RandomBadge + 1)];
                    DropBadge.transform.position = DropPosition;
                    // Badges show at full scale. Weapons keep the prefab's own scale, diamonds use
                    // 0.3 and god items use 2.
                    DropBadge.transform.localScale = new Vector3 (1,1,1);
                    DropBadge.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
                    yield return new WaitForSeconds(1f);
                    DropBadge.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
                    DropBadge.transform.GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
                    yield return new WaitForSeconds(0.5f);
                    Destroy(DropBadge);
                } else if (90 <= RandomItemDrop && RandomItemDrop <= 95 + Mathf.CeilToInt(ObscuredPrefs.GetInt("Buff_Diamond") * 0.5f)) {
                    // The gem count is read and written back plus one, before the animation
                    // starts.
                    ObscuredPrefs.SetInt("Gem_Count",ObscuredPrefs.GetInt("Gem_Count")+1);

                    GameObject DropItem = Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
                    DropItem.GetComponent<SpriteRenderer> ().sprite = (Sprite)HS_Sprite ["Sprite_Diamond"];
                    DropItem.transform.position = DropPosition;
                    // Diamond art is drawn at 0.3 scale; the flight and timing match the other
                    // drops.
                    DropItem.transform.localScale = new Vector3 (0.3f,0.3f,0.3f);
                    DropItem.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Random.Range(-100,100), Random.Range(500,1000)));
                    yield return new WaitForSeconds (1f);
                    DropItem.transform.DOMove (MedalCollectPosition.transform.position,0.5f);
                    DropItem.transform.GetComponent<SpriteRenderer> ().DOFade (0f,0.5f);
                    yield return new WaitForSeconds (0.5f);
                    Destroy (DropItem);
                }
		    }

        } else if (ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
            // Relay mode skips the roll above and starts two separate GodItemDrop coroutines from
            // the same position. Index 0 or 1 in the ArrayList tells each run which static field
            // to fill. This loop does not wait for either run.
            for (int i = 0; i < 2; i++) {
                ArrayList arrGodItem = new ArrayList();
                arrGodItem.Add(i);
                arrGodItem.Add(DropPosition);

                // Started by method name with one object argument, which is why both values travel
                // boxed in one ArrayList. The string is matched at run time, so renaming
                // GodItemDrop stops this call from starting it without any compile error.
                StartCoroutine("GodItemDrop", arrGodItem);
            }
        }

        // A zero-second wait, so the coroutine pauses once more before it ends on each path that
        // reaches this line.
        yield return new WaitForSeconds(0f);
	}

    /// <summary>
    /// Rolls one god item for one Relay slot. arrGodItem[0] must be a boxed int, 0 or 1, naming the
    /// slot, and arrGodItem[1] a boxed Vector3 spawn position; other types make the unboxing casts
    /// throw. A win is saved only for the selected god, noted for its slot and shown with the same
    /// fling-and-collect animation as other drops.
    /// </summary>
    public IEnumerator GodItemDrop(ArrayList arrGodItem) {

        // Roll from 0 to 999, so the thresholds below are in tenths of a percent.
        int RandomItemDrop = Random.Range(0, 1000);
        int RandomItemClass = 0;
        string RandomItemClassAlphabet = string.Empty;
        // Stage bonus is the stage times 0.008, rounded, and capped at 60 below. Stage 2500 gives
        // 20, and the cap is reached around stage 7500, since 7500 * 0.008 = 60.
        int GodItemDropPlusPercent = Mathf.RoundToInt(ObscuredPrefs.GetInt("Selected_Stage") * 0.008f);

        if (GodItemDropPlusPercent > 60) {
            GodItemDropPlusPercent = 60;
        }

        // Drop threshold = 200 + 10 * stage bonus + 20 * Buff_God_Item. At stage 2500 with
        // Buff_God_Item 1 that is 200 + 200 + 20 = 420, a 42% chance. Without the buff it ranges
        // from 20% at low stages to 80% at the cap. A failed roll records nothing, so the slot's
        // static field keeps its earlier value.
        if (RandomItemDrop < 200 + (GodItemDropPlusPercent * 10) + Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_God_Item") * 20f)) {
            // The stage sets how many tiers can drop: only tier 0 below 5000, then one more tier
            // per 5000 stages, up to all five from 20000. Random.RandomRange(0, n) returns 0 to n
            // - 1 evenly. For example, stage 12000 allows tiers 0 to 2, a third each.
            if (ObscuredPrefs.GetInt("Selected_Stage") < 5000) {
                RandomItemClass = 0;
            } else if (ObscuredPrefs.GetInt("Selected_Stage") < 10000) {
                RandomItemClass = Random.RandomRange(0, 2);
            } else if (ObscuredPrefs.GetInt("Selected_Stage") < 15000) {
                RandomItemClass = Random.RandomRange(0, 3);
            } else if (ObscuredPrefs.GetInt("Selected_Stage") < 20000) {
                RandomItemClass = Random.RandomRange(0, 4);
            } else if (ObscuredPrefs.GetInt("Selected_Stage") >= 20000) {
                RandomItemClass = Random.RandomRange(0, 5);
            }
            
            // The god number is 0-based here, matching Selected_God_No, while every key and sprite
            // name below adds 1.
            int RandomGodNo = Random.Range(0, Data_Manager_Cntr.Total_God_Class_Count);

            // The tier index becomes the letter a to e used in both the prefs key and the sprite
            // key.
            switch (RandomItemClass) {
                case 0: RandomItemClassAlphabet = "a"; break;
                case 1: RandomItemClassAlphabet = "b"; break;
                case 2: RandomItemClassAlphabet = "c"; break;
                case 3: RandomItemClassAlphabet = "d"; break;
                case 4: RandomItemClassAlphabet = "e"; break;
            }

            // Only a god item for the currently selected god is saved. For any other god the item
            // is still shown and noted in the static field, but not stored. Saving sets the value
            // to 1 only when it was below 1, so dropping an item already owned adds nothing.
            if (ObscuredPrefs.GetInt("Selected_God_No").Equals(RandomGodNo)) {
                if (ObscuredPrefs.GetInt("God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString()) < 1) {
                    ObscuredPrefs.SetInt("God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString(), 1);
                }
            }

            // Slot 0 reports through StageGetItem and slot 1 through StageGetItem2, so the two
            // Relay rolls do not overwrite each other's record.
            if (((int)arrGodItem[0]).Equals(0)) {
                Data_Manager_Cntr.StageGetItem = "God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString();
            }

            if (((int)arrGodItem[0]).Equals(1)) {
                Data_Manager_Cntr.StageGetItem2 = "God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString();
            }

            GameObject DropGodItem = Instantiate(Resources.Load("Prefab/Slimes/Item/Item")) as GameObject;
            // The sprite key mirrors the prefs key with a Sprite_ prefix. Start registers letters
            // a to e and numbers 1 to 47.
            DropGodItem.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite["Sprite_God_Item_" + RandomItemClassAlphabet + "_" + (RandomGodNo + 1).ToString()];
            // The spawn position comes from the boxed Vector3 in the second list entry.
            DropGodItem.transform.position = (Vector3)arrGodItem[1];
            // God items are drawn at double scale; the push, move, fade and destroy timing match
            // the other drops.
            DropGodItem.transform.localScale = new Vector3(2, 2, 2);
            DropGodItem.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-100, 100), Random.Range(500, 1000)));
            yield return new WaitForSeconds(1f);
            DropGodItem.transform.DOMove(MedalCollectPosition.transform.position, 0.5f);
            DropGodItem.transform.GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
            yield return new WaitForSeconds(0.5f);
            Destroy(DropGodItem);
        }
    }
}
