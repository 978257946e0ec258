/*
 * Holds the game's shared tuning numbers and runtime state as public static fields. Any script can
 * read or change them through the class name without finding an instance, and the values last
 * across scene loads for the life of the app. Only MaxLevelUp, Team_Level_Limit and
 * Total_God_Class_Count are read here, all by SetBasicData. When the component wakes in the scene
 * named "Title_1", SetBasicData writes first-run defaults into ObscuredPrefs under keys spelled
 * like many of the field names. It writes prefs only and assigns none of the static fields, so
 * moving values between the two stores is not done by this class.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

public class Data_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Every field here is a mutable static rather than a const, so callers read the current value
	/// at run time and any script may overwrite it. A const would instead be fixed into each
	/// caller. Of this block, only MaxLevelUp is read in this class: SetBasicData stores it, 27, as
	/// the first-run value for several speed levels. StageMedalAmount and StageExpAmount have no
	/// initializer and start at 0.
	/// </summary>
	public static int
	Easy_Enemy_God = 2,
	Total_Slime_Class_Count = 18,
	Total_God_Class_Count = 57,
	Total_Badge_Count = 25,
	WeaponGradePerStage = 300,
	Defender_Weapon_Total_Count = 10,
	Gunner_Weapon_Total_Count = 12,
	Sniper_Weapon_Total_Count = 6,
	Turreter_Weapon_Total_Count = 8,
	Bomber_Weapon_Total_Count = 6,
	Sworder_Weapon_Total_Count = 10,
	Shotgunner_Weapon_Total_Count = 12,
	Archer_Weapon_Total_Count = 10,
	RedArcher_Weapon_Total_Count = 10,
	AirStriker_Weapon_Total_Count = 6,
	BigSworder_Weapon_Total_Count = 10,
	GunSworder_Weapon_Total_Count = 10,
	Sickler_Weapon_Total_Count = 10,
	Axer_Weapon_Total_Count = 10,
	Wizard_Weapon_Total_Count = 10,
	Icer_Weapon_Total_Count = 10,
	Ninja_Weapon_Total_Count = 10,
	Hunter_Weapon_Total_Count = 10,
	MaxLevelUp = 27,
	Defender_Item_1_Power = 5,
	Gunner_Item_1_Power = 1,
	Sniper_Item_1_Power = 5,
	Turreter_Item_1_Power = 2,
	Bomber_Item_1_Power = 7,
	Sworder_Item_1_Power = 5,
	Shotgunner_Item_1_Power = 3,
	Archer_Item_1_Power = 5,
	RedArcher_Item_1_Power = 4,
	AirStriker_Item_1_Power = 7,
	BigSworder_Item_1_Power = 9,
	GunSworder_Item_1_Power = 8,
	Sickler_Item_1_Power = 4,
	Axer_Item_1_Power = 12,
	Wizard_Item_1_Power = 5,
	Icer_Item_1_Power = 5,
	Ninja_Item_1_Power = 7,
	Hunter_Item_1_Power = 7,
	StageMedalAmount,
	StageExpAmount;
	/// <summary>
	/// These start as string.Empty instead of null. A reader can therefore call instance methods
	/// such as Equals or Length on them before any stage fills them in, without a
	/// NullReferenceException.
	/// </summary>
	public static string
	StageGetItem = string.Empty,
	StageGetItem2 = string.Empty,
	StageGetGod = string.Empty;
	/// <summary>
	/// No initializer, so it starts at 0, the default for a static int.
	/// </summary>
	public static int 
	StageGetRelics;
	/// <summary>
	/// Eighteen per-class float totals, one per class, that start at 0f. This class never resets
	/// them, and static state outlives Unity scene loads. A value written during one stage is
	/// therefore still there in the next unless some caller zeroes it.
	/// </summary>
	public static float 
	StageDamage_Defender,
	StageDamage_Gunner,
	StageDamage_Sniper,
	StageDamage_Turreter,
	StageDamage_Bomber,
	StageDamage_Sworder,
	StageDamage_Shotgunner,
	StageDamage_Archer,
	StageDamage_RedArcher,
	StageDamage_AirStriker,
	StageDamage_BigSworder,
	StageDamage_GunSworder,
	StageDamage_Sickler,
	StageDamage_Axer,
	StageDamage_Wizard,
	StageDamage_Icer,
	StageDamage_Ninja,
	StageDamage_Hunter;
	/// <summary>
	/// Plain static int set to 2. Nothing in this class reads it.
	/// </summary>
	public static int 
	Weapon_Grade_Int = 2;
	/// <summary>
	/// Written as a float division so the value is 0.05f. With integer literals, 5/100 would
	/// truncate to 0.
	/// </summary>
	public static float 
	Weapon_Enhance_float = 5.0f/100.0f;
	/// <summary>
	/// Integer tuning values that this class only declares. Awake and SetBasicData read none of
	/// them, so changing them here does not alter the defaults written to prefs.
	/// </summary>
	public static int 
	Enhance_Percent_Int = 6,
	LevelUp_Cost_Int = 3,
	Enhance_Max = 15,
	Enhance_Cost_Int = 4,
	Total_Stage_Count = 100000;
	/// <summary>
	/// Team_Level_Limit is the only value in this block that SetBasicData reads. It caps the stored
	/// "Level" pref, so a saved 12000 is rewritten to 10000 while 9500 is left alone. Lowering this
	/// number cuts existing saves above it on the next Title_1 load.
	/// </summary>
	public static int 
	Level_Exp_Int = 500,
	God_Level_Exp_Int = 1000,
	Slime_Level_Exp_Int = 400,
	Max_Buff_Level = 10,
	Selected_Baby_Count_Max = 3,
	Relay_Price_Int = 100,
	Relay_Price_Diamond_Count = 1,
	Duo_Price_Int = 100,
	Duo_Price_Diamond_Count = 1,
	Relay_Enemy_Int = 10,
	Duo_Enemy_Int = 10,
	Rank_Damage_Int = 5,
	Team_Level_Limit = 10000;
	/// <summary>
	/// Two stage numbers, 10000 and then 20000, held as static ints. Nothing in this class compares
	/// against them.
	/// </summary>
	public static int 
	HiddenGodStage_0 = 10000,
	HiddenGodStage_1 = 20000;
	/// <summary>
	/// Static int set to 10. It is not read in this class.
	/// </summary>
	public static int 
	HiddenGodNo = 10;
	/// <summary>
	/// These strings have no initializer and so start as null. Comparing one with == against "Y"
	/// yields false. Calling an instance method such as Equals on it throws NullReferenceException
	/// until something assigns it.
	/// </summary>
	public static string 
	GotoPosition_YN,
	Title_ViewScreen,
	Master_Audio_OnOff;
	/// <summary>
	/// Progress and selection counters that default to 0. SetBasicData seeds the "Selected_Stage"
	/// pref to 1 when it reads 0, but that write does not touch the Selected_Stage field, which
	/// stays 0 until a caller assigns it.
	/// </summary>
	public static int 
	Clear_Max_Stage,
	Clear_Max_Stage_Relay,
	Clear_Max_Stage_Duo,
	Selected_Stage,
	Max_Heart,
	Selected_Music_Track_No;
	/// <summary>
	/// No initializer, so Selected_Boss is null until assigned.
	/// </summary>
	public static string 
	Selected_Boss;
	/// <summary>
	/// Starts at 0 even though SetBasicData seeds the "Selected_Baby_Count" pref to 1 when that key
	/// is missing. The field and the pref are separate stores.
	/// </summary>
	public static int 
	Selected_Baby_Count;
	/// <summary>
	/// Eighteen Y/N selection flags, one per class, all starting as null. SetBasicData gives only
	/// the Gunner flag a pref default of "Y", and only when that key has never been written.
	/// </summary>
	public static string 
	Baby_Defender_Selected_YN,
	Baby_Gunner_Selected_YN,
	Baby_Sniper_Selected_YN,
	Baby_Turreter_Selected_YN,
	Baby_Bomber_Selected_YN,
	Baby_Sworder_Selected_YN,
	Baby_Shotgunner_Selected_YN,
	Baby_AirStriker_Selected_YN,
	Baby_Archer_Selected_YN,
	Baby_RedArcher_Selected_YN,
	Baby_BigSworder_Selected_YN,
	Baby_GunSworder_Selected_YN,
	Baby_Sickler_Selected_YN,
	Baby_Axer_Selected_YN,
	Baby_Wizard_Selected_YN,
	Baby_Icer_Selected_YN,
	Baby_Ninja_Selected_YN,
	Baby_Hunter_Selected_YN;
	/// <summary>
	/// Seven Slot_ strings come first, then eighteen _Selected_YN flags in the same class order as
	/// the baby flags above. All of them are null until assigned.
	/// </summary>
	public static string 
	Slot_Supporter,
	Slot_First_Top,
	Slot_Second_Top,
	Slot_Last_Top,
	Slot_First_Bottom,
	Slot_Second_Bottom,
	Slot_Last_Bottom,
	Defender_Selected_YN,
	Gunner_Selected_YN,
	Sniper_Selected_YN,
	Turreter_Selected_YN,
	Bomber_Selected_YN,
	Sworder_Selected_YN,
	Shotgunner_Selected_YN,
	AirStriker_Selected_YN,
	Archer_Selected_YN,
	RedArcher_Selected_YN,
	BigSworder_Selected_YN,
	GunSworder_Selected_YN,
	Sickler_Selected_YN,
	Axer_Selected_YN,
	Wizard_Selected_YN,
	Icer_Selected_YN,
	Ninja_Selected_YN,
	Hunter_Selected_YN;
	/// <summary>
	/// Fifty-five star counts, Stage_1_Star through Stage_55_Star, kept as one field per stage
	/// rather than an array. Code that walks them has to name each field or use reflection. All
	/// start at 0.
	/// </summary>
	public static int 
	Stage_1_Star,
	Stage_2_Star,
	Stage_3_Star,
	Stage_4_Star,
	Stage_5_Star,
	Stage_6_Star,
	Stage_7_Star,
	Stage_8_Star,
	Stage_9_Star,
	Stage_10_Star,
	Stage_11_Star,
	Stage_12_Star,
	Stage_13_Star,
	Stage_14_Star,
	Stage_15_Star,
	Stage_16_Star,
	Stage_17_Star,
	Stage_18_Star,
	Stage_19_Star,
	Stage_20_Star,
	Stage_21_Star,
	Stage_22_Star,
	Stage_23_Star,
	Stage_24_Star,
	Stage_25_Star,
	Stage_26_Star,
	Stage_27_Star,
	Stage_28_Star,
	Stage_29_Star,
	Stage_30_Star,
	Stage_31_Star,
	Stage_32_Star,
	Stage_33_Star,
	Stage_34_Star,
	Stage_35_Star,
	Stage_36_Star,
	Stage_37_Star,
	Stage_38_Star,
	Stage_39_Star,
	Stage_40_Star,
	Stage_41_Star,
	Stage_42_Star,
	Stage_43_Star,
	Stage_44_Star,
	Stage_45_Star,
	Stage_46_Star,
	Stage_47_Star,
	Stage_48_Star,
	Stage_49_Star,
	Stage_50_Star,
	Stage_51_Star,
	Stage_52_Star,
	Stage_53_Star,
	Stage_54_Star,
	Stage_55_Star;
	/// <summary>
	/// Currency and team progress counters, each declared on its own and starting at 0.
	/// </summary>
	public static int
	Medal_Count;
	public static int
	Gem_Count;
	/// <summary>
	/// This static Level is separate from the "Level" pref. SetBasicData caps that pref at
	/// Team_Level_Limit and lifts it from 0 to 1, and neither step changes this field.
	/// </summary>
	public static int
	Level;
	public static int
	Target_Exp;
	public static int
	Current_Exp;
	/// <summary>
	/// Per-class upgrade levels, one block per class, all starting at 0. The stat set differs by
	/// class: Defender has shield entries, Turreter has no JUMP_HEIGHT, BigSworder has five entries
	/// and Wizard seven. Anything that forms a name from a class and a stat must match the exact
	/// set that class declares.
	/// </summary>
	public static int
	Defender_HP_Level,
	Defender_MOVE_SPEED_Level,
	Defender_JUMP_HEIGHT_Level,
	Defender_SHIELD_HP_Level,
	Defender_SHIELD_SIZE_Level,
	Defender_KNOCKBACK_Level;
	/// <summary>
	/// Gunner_SHOT_SPEED_Level starts at 0 here, while its pref is seeded to MaxLevelUp, 27, when
	/// the key is missing. The same split holds for the Turreter, Shotgunner, AirStriker, Archer
	/// and RedArcher SHOT_SPEED fields and for Wizard_MAGIC_SPEED_Level.
	/// </summary>
	public static int
	Gunner_HP_Level,
	Gunner_MOVE_SPEED_Level,
	Gunner_JUMP_HEIGHT_Level,
	Gunner_BULLET_COUNT_Level,
	Gunner_POWER_Level,
	Gunner_RANGE_Level,
	Gunner_SHOT_SPEED_Level;
	public static int
	Sniper_HP_Level,
	Sniper_MOVE_SPEED_Level,
	Sniper_JUMP_HEIGHT_Level,
	Sniper_BULLET_COUNT_Level,
	Sniper_POWER_Level,
	Sniper_RANGE_Level;
	public static int
	Turreter_HP_Level,
	Turreter_MOVE_SPEED_Level,
	Turreter_BULLET_COUNT_Level,
	Turreter_POWER_Level,
	Turreter_RANGE_Level,
	Turreter_SHOT_SPEED_Level;
	public static int
	Bomber_HP_Level,
	Bomber_MOVE_SPEED_Level,
	Bomber_JUMP_HEIGHT_Level,
	Bomber_BOMB_COUNT_Level,
	Bomber_POWER_Level,
	Bomber_RANGE_Level,
	Bomber_BOMB_SIZE_Level;
	public static int
	Sworder_HP_Level,
	Sworder_MOVE_SPEED_Level,
	Sworder_JUMP_HEIGHT_Level,
	Sworder_POWER_Level,
	Sworder_SWORD_HP_Level,
	Sworder_SWORD_SIZE_Level;
	public static int
	Shotgunner_HP_Level,
	Shotgunner_MOVE_SPEED_Level,
	Shotgunner_JUMP_HEIGHT_Level,
	Shotgunner_BULLET_COUNT_Level,
	Shotgunner_POWER_Level,
	Shotgunner_RANGE_Level,
	Shotgunner_SHOT_SPEED_Level;
	public static int
	AirStriker_HP_Level,
	AirStriker_MOVE_SPEED_Level,
	AirStriker_JUMP_HEIGHT_Level,
	AirStriker_BULLET_COUNT_Level,
	AirStriker_POWER_Level,
	AirStriker_SHOT_SPEED_Level,
	AirStriker_KNOCKBACK_Level;
	public static int
	Archer_HP_Level,
	Archer_MOVE_SPEED_Level,
	Archer_JUMP_HEIGHT_Level,
	Archer_ARROW_COUNT_Level,
	Archer_POWER_Level,
	Archer_SHOT_SPEED_Level;
	public static int
	RedArcher_HP_Level,
	RedArcher_MOVE_SPEED_Level,
	RedArcher_JUMP_HEIGHT_Level,
	RedArcher_ARROW_COUNT_Level,
	RedArcher_POWER_Level,
	RedArcher_SHOT_SPEED_Level;
	public static int
	BigSworder_HP_Level,
	BigSworder_MOVE_SPEED_Level,
	BigSworder_JUMP_HEIGHT_Level,
	BigSworder_POWER_Level,
	BigSworder_SWORD_SIZE_Level;
	/// <summary>
	/// GunSworder has SHOT_POWER and BULLET_COUNT but no SHOT_SPEED entry, so it is not among the
	/// shot-speed prefs that SetBasicData seeds.
	/// </summary>
	public static int
	GunSworder_HP_Level,
	GunSworder_MOVE_SPEED_Level,
	GunSworder_JUMP_HEIGHT_Level,
	GunSworder_POWER_Level,
	GunSworder_SWORD_SIZE_Level,
	GunSworder_SHOT_POWER_Level,
	GunSworder_BULLET_COUNT_Level;
	public static int
	Sickler_HP_Level,
	Sickler_MOVE_SPEED_Level,
	Sickler_JUMP_HEIGHT_Level,
	Sickler_POWER_Level,
	Sickler_SWORD_SIZE_Level,
	Sickler_RAGE_SPEED_Level;
	public static int
	Axer_HP_Level,
	Axer_MOVE_SPEED_Level,
	Axer_JUMP_HEIGHT_Level,
	Axer_POWER_Level,
	Axer_SWORD_SIZE_Level,
	Axer_RAGE_SPEED_Level;
	/// <summary>
	/// Wizard is the only class with a MAGIC_SPEED level. Its pref is the one non-shot speed that
	/// SetBasicData seeds to MaxLevelUp.
	/// </summary>
	public static int
	Wizard_HP_Level,
	Wizard_MOVE_SPEED_Level,
	Wizard_JUMP_HEIGHT_Level,
	Wizard_POWER_Level,
	Wizard_MAGIC_SPEED_Level,
	Wizard_MANA_REGEN_SPEED_Level,
	Wizard_MP_Level;
	public static int
	Icer_HP_Level,
	Icer_MOVE_SPEED_Level,
	Icer_JUMP_HEIGHT_Level,
	Icer_POWER_Level,
	Icer_MANA_REGEN_SPEED_Level,
	Icer_MP_Level;
	public static int
	Ninja_HP_Level,
	Ninja_MOVE_SPEED_Level,
	Ninja_JUMP_HEIGHT_Level,
	Ninja_POWER_Level,
	Ninja_MANA_REGEN_SPEED_Level,
	Ninja_MP_Level;
	public static int
	Hunter_HP_Level,
	Hunter_MOVE_SPEED_Level,
	Hunter_JUMP_HEIGHT_Level,
	Hunter_POWER_Level,
	Hunter_MANA_REGEN_SPEED_Level,
	Hunter_MP_Level;
	/// <summary>
	/// Selected_Class and Slelected_Stat start as empty strings, unlike the null strings above.
	/// Every _Lock flag starts at "N", and the flags follow the same class order as the selection
	/// flags.
	/// </summary>
	public static string
	Selected_Class = string.Empty,
	Slelected_Stat = string.Empty,
	Defender_Lock = "N",
	Gunner_Lock = "N",
	Sniper_Lock = "N",
	Turreter_Lock = "N",
	Bomber_Lock = "N",
	Sworder_Lock = "N",
	Shotgunner_Lock = "N",
	AirStriker_Lock = "N",
	Archer_Lock = "N",
	RedArcher_Lock = "N",
	BigSworder_Lock = "N",
	GunSworder_Lock = "N",
	Sickler_Lock = "N",
	Axer_Lock = "N",
	Wizard_Lock = "N",
	Icer_Lock = "N",
	Ninja_Lock = "N",
	Hunter_Lock = "N";
	/// <summary>
	/// Each class's Item_1 starts at 1. SetBasicData writes that same value to the matching pref
	/// when it reads 0, so on a fresh install the field and the pref agree until either one
	/// changes.
	/// </summary>
	public static int 
	Defender_Item_1 = 1,
	Gunner_Item_1 = 1,
	Sniper_Item_1 = 1;
	public static int
	Turreter_Item_1 = 1,
	Bomber_Item_1 = 1,
	Sworder_Item_1 = 1,
	Shotgunner_Item_1 = 1,
	AirStriker_Item_1 = 1,
	Archer_Item_1 = 1,
	RedArcher_Item_1 = 1,
	BigSworder_Item_1 = 1,
	GunSworder_Item_1 = 1,
	Sickler_Item_1 = 1,
	Axer_Item_1 = 1,
	Wizard_Item_1 = 1,
	Icer_Item_1 = 1,
	Ninja_Item_1 = 1,
	Hunter_Item_1 = 1;
	/// <summary>
	/// Enhance counters for the twelve Defender slots, all starting at 1 rather than 0. Each
	/// class's Enhance block is followed directly by a _Get block of the same length.
	/// </summary>
	public static int
	Defender_Item_1_1_Enhance = 1,
	Defender_Item_1_2_Enhance = 1,
	Defender_Item_1_3_Enhance = 1,
	Defender_Item_1_4_Enhance = 1,
	Defender_Item_1_5_Enhance = 1,
	Defender_Item_1_6_Enhance = 1,
	Defender_Item_1_7_Enhance = 1,
	Defender_Item_1_8_Enhance = 1,
	Defender_Item_1_9_Enhance = 1,
	Defender_Item_1_10_Enhance = 1,
	Defender_Item_1_11_Enhance = 1,
	Defender_Item_1_12_Enhance = 1;
	/// <summary>
	/// Ownership flags for the Defender slots: slot 1 starts as "Y" and the rest as "N". Every
	/// class's _Get block follows this pattern, so each class begins with its first slot marked
	/// "Y".
	/// </summary>
	public static string
	Defender_Item_1_1_Get = "Y",
	Defender_Item_1_2_Get = "N",
	Defender_Item_1_3_Get = "N",
	Defender_Item_1_4_Get = "N",
	Defender_Item_1_5_Get = "N",
	Defender_Item_1_6_Get = "N",
	Defender_Item_1_7_Get = "N",
	Defender_Item_1_8_Get = "N",
	Defender_Item_1_9_Get = "N",
	Defender_Item_1_10_Get = "N",
	Defender_Item_1_11_Get = "N",
	Defender_Item_1_12_Get = "N";
	public static int
	Gunner_Item_1_1_Enhance = 1,
	Gunner_Item_1_2_Enhance = 1,
	Gunner_Item_1_3_Enhance = 1,
	Gunner_Item_1_4_Enhance = 1,
	Gunner_Item_1_5_Enhance = 1,
	Gunner_Item_1_6_Enhance = 1,
	Gunner_Item_1_7_Enhance = 1,
	Gunner_Item_1_8_Enhance = 1,
	Gunner_Item_1_9_Enhance = 1,
	Gunner_Item_1_10_Enhance = 1,
	Gunner_Item_1_11_Enhance = 1,
	Gunner_Item_1_12_Enhance = 1;
	public static string
	Gunner_Item_1_1_Get = "Y",
	Gunner_Item_1_2_Get = "N",
	Gunner_Item_1_3_Get = "N",
	Gunner_Item_1_4_Get = "N",
	Gunner_Item_1_5_Get = "N",
	Gunner_Item_1_6_Get = "N",
	Gunner_Item_1_7_Get = "N",
	Gunner_Item_1_8_Get = "N",
	Gunner_Item_1_9_Get = "N",
	Gunner_Item_1_10_Get = "N",
	Gunner_Item_1_11_Get = "N",
	Gunner_Item_1_12_Get = "N";
	/// <summary>
	/// Sniper has six Enhance and six _Get fields, half the twelve the other classes carry. This
	/// matches Sniper_Weapon_Total_Count of 6.
	/// </summary>
	public static int
	Sniper_Item_1_1_Enhance = 1,
	Sniper_Item_1_2_Enhance = 1,
	Sniper_Item_1_3_Enhance = 1,
	Sniper_Item_1_4_Enhance = 1,
	Sniper_Item_1_5_Enhance = 1,
	Sniper_Item_1_6_Enhance = 1;
	public static string
	Sniper_Item_1_1_Get = "Y",
	Sniper_Item_1_2_Get = "N",
	Sniper_Item_1_3_Get = "N",
	Sniper_Item_1_4_Get = "N",
	Sniper_Item_1_5_Get = "N",
	Sniper_Item_1_6_Get = "N";
	public static int
	Turreter_Item_1_1_Enhance = 1,
	Turreter_Item_1_2_Enhance = 1,
	Turreter_Item_1_3_Enhance = 1,
	Turreter_Item_1_4_Enhance = 1,
	Turreter_Item_1_5_Enhance = 1,
	Turreter_Item_1_6_Enhance = 1,
	Turreter_Item_1_7_Enhance = 1,
	Turreter_Item_1_8_Enhance = 1,
	Turreter_Item_1_9_Enhance = 1,
	Turreter_Item_1_10_Enhance = 1,
	Turreter_Item_1_11_Enhance = 1,
	Turreter_Item_1_12_Enhance = 1;
	public static string
	Turreter_Item_1_1_Get = "Y",
	Turreter_Item_1_2_Get = "N",
	Turreter_Item_1_3_Get = "N",
	Turreter_Item_1_4_Get = "N",
	Turreter_Item_1_5_Get = "N",
	Turreter_Item_1_6_Get = "N",
	Turreter_Item_1_7_Get = "N",
	Turreter_Item_1_8_Get = "N",
	Turreter_Item_1_9_Get = "N",
	Turreter_Item_1_10_Get = "N",
	Turreter_Item_1_11_Get = "N",
	Turreter_Item_1_12_Get = "N";
	public static int
	Bomber_Item_1_1_Enhance = 1,
	Bomber_Item_1_2_Enhance = 1,
	Bomber_Item_1_3_Enhance = 1,
	Bomber_Item_1_4_Enhance = 1,
	Bomber_Item_1_5_Enhance = 1,
	Bomber_Item_1_6_Enhance = 1,
	Bomber_Item_1_7_Enhance = 1,
	Bomber_Item_1_8_Enhance = 1,
	Bomber_Item_1_9_Enhance = 1,
	Bomber_Item_1_10_Enhance = 1,
	Bomber_Item_1_11_Enhance = 1,
	Bomber_Item_1_12_Enhance = 1;
	public static string
	Bomber_Item_1_1_Get = "Y",
	Bomber_Item_1_2_Get = "N",
	Bomber_Item_1_3_Get = "N",
	Bomber_Item_1_4_Get = "N",
	Bomber_Item_1_5_Get = "N",
	Bomber_Item_1_6_Get = "N",
	Bomber_Item_1_7_Get = "N",
	Bomber_Item_1_8_Get = "N",
	Bomber_Item_1_9_Get = "N",
	Bomber_Item_1_10_Get = "N",
	Bomber_Item_1_11_Get = "N",
	Bomber_Item_1_12_Get = "N";
	public static int
	Sworder_Item_1_1_Enhance = 1,
	Sworder_Item_1_2_Enhance = 1,
	Sworder_Item_1_3_Enhance = 1,
	Sworder_Item_1_4_Enhance = 1,
	Sworder_Item_1_5_Enhance = 1,
	Sworder_Item_1_6_Enhance = 1,
	Sworder_Item_1_7_Enhance = 1,
	Sworder_Item_1_8_Enhance = 1,
	Sworder_Item_1_9_Enhance = 1,
	Sworder_Item_1_10_Enhance = 1,
	Sworder_Item_1_11_Enhance = 1,
	Sworder_Item_1_12_Enhance = 1;
	public static string
	Sworder_Item_1_1_Get = "Y",
	Sworder_Item_1_2_Get = "N",
	Sworder_Item_1_3_Get = "N",
	Sworder_Item_1_4_Get = "N",
	Sworder_Item_1_5_Get = "N",
	Sworder_Item_1_6_Get = "N",
	Sworder_Item_1_7_Get = "N",
	Sworder_Item_1_8_Get = "N",
	Sworder_Item_1_9_Get = "N",
	Sworder_Item_1_10_Get = "N",
	Sworder_Item_1_11_Get = "N",
	Sworder_Item_1_12_Get = "N";
	public static int
	Shotgunner_Item_1_1_Enhance = 1,
	Shotgunner_Item_1_2_Enhance = 1,
	Shotgunner_Item_1_3_Enhance = 1,
	Shotgunner_Item_1_4_Enhance = 1,
	Shotgunner_Item_1_5_Enhance = 1,
	Shotgunner_Item_1_6_Enhance = 1,
	Shotgunner_Item_1_7_Enhance = 1,
	Shotgunner_Item_1_8_Enhance = 1,
	Shotgunner_Item_1_9_Enhance = 1,
	Shotgunner_Item_1_10_Enhance = 1,
	Shotgunner_Item_1_11_Enhance = 1,
	Shotgunner_Item_1_12_Enhance = 1;
	public static string
	Shotgunner_Item_1_1_Get = "Y",
	Shotgunner_Item_1_2_Get = "N",
	Shotgunner_Item_1_3_Get = "N",
	Shotgunner_Item_1_4_Get = "N",
	Shotgunner_Item_1_5_Get = "N",
	Shotgunner_Item_1_6_Get = "N",
	Shotgunner_Item_1_7_Get = "N",
	Shotgunner_Item_1_8_Get = "N",
	Shotgunner_Item_1_9_Get = "N",
	Shotgunner_Item_1_10_Get = "N",
	Shotgunner_Item_1_11_Get = "N",
	Shotgunner_Item_1_12_Get = "N";
	public static int
	Archer_Item_1_1_Enhance = 1,
	Archer_Item_1_2_Enhance = 1,
	Archer_Item_1_3_Enhance = 1,
	Archer_Item_1_4_Enhance = 1,
	Archer_Item_1_5_Enhance = 1,
	Archer_Item_1_6_Enhance = 1,
	Archer_Item_1_7_Enhance = 1,
	Archer_Item_1_8_Enhance = 1,
	Archer_Item_1_9_Enhance = 1,
	Archer_Item_1_10_Enhance = 1,
	Archer_Item_1_11_Enhance = 1,
	Archer_Item_1_12_Enhance = 1;
	public static string
	Archer_Item_1_1_Get = "Y",
	Archer_Item_1_2_Get = "N",
	Archer_Item_1_3_Get = "N",
	Archer_Item_1_4_Get = "N",
	Archer_Item_1_5_Get = "N",
	Archer_Item_1_6_Get = "N",
	Archer_Item_1_7_Get = "N",
	Archer_Item_1_8_Get = "N",
	Archer_Item_1_9_Get = "N",
	Archer_Item_1_10_Get = "N",
	Archer_Item_1_11_Get = "N",
	Archer_Item_1_12_Get = "N";
	public static int
	RedArcher_Item_1_1_Enhance = 1,
	RedArcher_Item_1_2_Enhance = 1,
	RedArcher_Item_1_3_Enhance = 1,
	RedArcher_Item_1_4_Enhance = 1,
	RedArcher_Item_1_5_Enhance = 1,
	RedArcher_Item_1_6_Enhance = 1,
	RedArcher_Item_1_7_Enhance = 1,
	RedArcher_Item_1_8_Enhance = 1,
	RedArcher_Item_1_9_Enhance = 1,
	RedArcher_Item_1_10_Enhance = 1,
	RedArcher_Item_1_11_Enhance = 1,
	RedArcher_Item_1_12_Enhance = 1;
	public static string
	RedArcher_Item_1_1_Get = "Y",
	RedArcher_Item_1_2_Get = "N",
	RedArcher_Item_1_3_Get = "N",
	RedArcher_Item_1_4_Get = "N",
	RedArcher_Item_1_5_Get = "N",
	RedArcher_Item_1_6_Get = "N",
	RedArcher_Item_1_7_Get = "N",
	RedArcher_Item_1_8_Get = "N",
	RedArcher_Item_1_9_Get = "N",
	RedArcher_Item_1_10_Get = "N",
	RedArcher_Item_1_11_Get = "N",
	RedArcher_Item_1_12_Get = "N";
	public static int
	AirStriker_Item_1_1_Enhance = 1,
	AirStriker_Item_1_2_Enhance = 1,
	AirStriker_Item_1_3_Enhance = 1,
	AirStriker_Item_1_4_Enhance = 1,
	AirStriker_Item_1_5_Enhance = 1,
	AirStriker_Item_1_6_Enhance = 1,
	AirStriker_Item_1_7_Enhance = 1,
	AirStriker_Item_1_8_Enhance = 1,
	AirStriker_Item_1_9_Enhance = 1,
	AirStriker_Item_1_10_Enhance = 1,
	AirStriker_Item_1_11_Enhance = 1,
	AirStriker_Item_1_12_Enhance = 1;
	public static string
	AirStriker_Item_1_1_Get = "Y",
	AirStriker_Item_1_2_Get = "N",
	AirStriker_Item_1_3_Get = "N",
	AirStriker_Item_1_4_Get = "N",
	AirStriker_Item_1_5_Get = "N",
	AirStriker_Item_1_6_Get = "N",
	AirStriker_Item_1_7_Get = "N",
	AirStriker_Item_1_8_Get = "N",
	AirStriker_Item_1_9_Get = "N",
	AirStriker_Item_1_10_Get = "N",
	AirStriker_Item_1_11_Get = "N",
	AirStriker_Item_1_12_Get = "N";
	public static int
	BigSworder_Item_1_1_Enhance = 1,
	BigSworder_Item_1_2_Enhance = 1,
	BigSworder_Item_1_3_Enhance = 1,
	BigSworder_Item_1_4_Enhance = 1,
	BigSworder_Item_1_5_Enhance = 1,
	BigSworder_Item_1_6_Enhance = 1,
	BigSworder_Item_1_7_Enhance = 1,
	BigSworder_Item_1_8_Enhance = 1,
	BigSworder_Item_1_9_Enhance = 1,
	BigSworder_Item_1_10_Enhance = 1,
	BigSworder_Item_1_11_Enhance = 1,
	BigSworder_Item_1_12_Enhance = 1;
	public static string
	BigSworder_Item_1_1_Get = "Y",
	BigSworder_Item_1_2_Get = "N",
	BigSworder_Item_1_3_Get = "N",
	BigSworder_Item_1_4_Get = "N",
	BigSworder_Item_1_5_Get = "N",
	BigSworder_Item_1_6_Get = "N",
	BigSworder_Item_1_7_Get = "N",
	BigSworder_Item_1_8_Get = "N",
	BigSworder_Item_1_9_Get = "N",
	BigSworder_Item_1_10_Get = "N",
	BigSworder_Item_1_11_Get = "N",
	BigSworder_Item_1_12_Get = "N";
	public static int
	GunSworder_Item_1_1_Enhance = 1,
	GunSworder_Item_1_2_Enhance = 1,
	GunSworder_Item_1_3_Enhance = 1,
	GunSworder_Item_1_4_Enhance = 1,
	GunSworder_Item_1_5_Enhance = 1,
	GunSworder_Item_1_6_Enhance = 1,
	GunSworder_Item_1_7_Enhance = 1,
	GunSworder_Item_1_8_Enhance = 1,
	GunSworder_Item_1_9_Enhance = 1,
	GunSworder_Item_1_10_Enhance = 1,
	GunSworder_Item_1_11_Enhance = 1,
	GunSworder_Item_1_12_Enhance = 1;
	public static string
	GunSworder_Item_1_1_Get = "Y",
	GunSworder_Item_1_2_Get = "N",
	GunSworder_Item_1_3_Get = "N",
	GunSworder_Item_1_4_Get = "N",
	GunSworder_Item_1_5_Get = "N",
	GunSworder_Item_1_6_Get = "N",
	GunSworder_Item_1_7_Get = "N",
	GunSworder_Item_1_8_Get = "N",
	GunSworder_Item_1_9_Get = "N",
	GunSworder_Item_1_10_Get = "N",
	GunSworder_Item_1_11_Get = "N",
	GunSworder_Item_1_12_Get = "N";
	public static int
	Sickler_Item_1_1_Enhance = 1,
	Sickler_Item_1_2_Enhance = 1,
	Sickler_Item_1_3_Enhance = 1,
	Sickler_Item_1_4_Enhance = 1,
	Sickler_Item_1_5_Enhance = 1,
	Sickler_Item_1_6_Enhance = 1,
	Sickler_Item_1_7_Enhance = 1,
	Sickler_Item_1_8_Enhance = 1,
	Sickler_Item_1_9_Enhance = 1,
	Sickler_Item_1_10_Enhance = 1,
	Sickler_Item_1_11_Enhance = 1,
	Sickler_Item_1_12_Enhance = 1;
	public static string
	Sickler_Item_1_1_Get = "Y",
	Sickler_Item_1_2_Get = "N",
	Sickler_Item_1_3_Get = "N",
	Sickler_Item_1_4_Get = "N",
	Sickler_Item_1_5_Get = "N",
	Sickler_Item_1_6_Get = "N",
	Sickler_Item_1_7_Get = "N",
	Sickler_Item_1_8_Get = "N",
	Sickler_Item_1_9_Get = "N",
	Sickler_Item_1_10_Get = "N",
	Sickler_Item_1_11_Get = "N",
	Sickler_Item_1_12_Get = "N";
	public static int
	Axer_Item_1_1_Enhance = 1,
	Axer_Item_1_2_Enhance = 1,
	Axer_Item_1_3_Enhance = 1,
	Axer_Item_1_4_Enhance = 1,
	Axer_Item_1_5_Enhance = 1,
	Axer_Item_1_6_Enhance = 1,
	Axer_Item_1_7_Enhance = 1,
	Axer_Item_1_8_Enhance = 1,
	Axer_Item_1_9_Enhance = 1,
	Axer_Item_1_10_Enhance = 1,
	Axer_Item_1_11_Enhance = 1,
	Axer_Item_1_12_Enhance = 1;
	public static string
	Axer_Item_1_1_Get = "Y",
	Axer_Item_1_2_Get = "N",
	Axer_Item_1_3_Get = "N",
	Axer_Item_1_4_Get = "N",
	Axer_Item_1_5_Get = "N",
	Axer_Item_1_6_Get = "N",
	Axer_Item_1_7_Get = "N",
	Axer_Item_1_8_Get = "N",
	Axer_Item_1_9_Get = "N",
	Axer_Item_1_10_Get = "N",
	Axer_Item_1_11_Get = "N",
	Axer_Item_1_12_Get = "N";
	public static int
	Wizard_Item_1_1_Enhance = 1,
	Wizard_Item_1_2_Enhance = 1,
	Wizard_Item_1_3_Enhance = 1,
	Wizard_Item_1_4_Enhance = 1,
	Wizard_Item_1_5_Enhance = 1,
	Wizard_Item_1_6_Enhance = 1,
	Wizard_Item_1_7_Enhance = 1,
	Wizard_Item_1_8_Enhance = 1,
	Wizard_Item_1_9_Enhance = 1,
	Wizard_Item_1_10_Enhance = 1,
	Wizard_Item_1_11_Enhance = 1,
	Wizard_Item_1_12_Enhance = 1;
	public static string
	Wizard_Item_1_1_Get = "Y",
	Wizard_Item_1_2_Get = "N",
	Wizard_Item_1_3_Get = "N",
	Wizard_Item_1_4_Get = "N",
	Wizard_Item_1_5_Get = "N",
	Wizard_Item_1_6_Get = "N",
	Wizard_Item_1_7_Get = "N",
	Wizard_Item_1_8_Get = "N",
	Wizard_Item_1_9_Get = "N",
	Wizard_Item_1_10_Get = "N",
	Wizard_Item_1_11_Get = "N",
	Wizard_Item_1_12_Get = "N";
	public static int
	Icer_Item_1_1_Enhance = 1,
	Icer_Item_1_2_Enhance = 1,
	Icer_Item_1_3_Enhance = 1,
	Icer_Item_1_4_Enhance = 1,
	Icer_Item_1_5_Enhance = 1,
	Icer_Item_1_6_Enhance = 1,
	Icer_Item_1_7_Enhance = 1,
	Icer_Item_1_8_Enhance = 1,
	Icer_Item_1_9_Enhance = 1,
	Icer_Item_1_10_Enhance = 1,
	Icer_Item_1_11_Enhance = 1,
	Icer_Item_1_12_Enhance = 1;
	public static string
	Icer_Item_1_1_Get = "Y",
	Icer_Item_1_2_Get = "N",
	Icer_Item_1_3_Get = "N",
	Icer_Item_1_4_Get = "N",
	Icer_Item_1_5_Get = "N",
	Icer_Item_1_6_Get = "N",
	Icer_Item_1_7_Get = "N",
	Icer_Item_1_8_Get = "N",
	Icer_Item_1_9_Get = "N",
	Icer_Item_1_10_Get = "N",
	Icer_Item_1_11_Get = "N",
	Icer_Item_1_12_Get = "N";
	public static int
	Ninja_Item_1_1_Enhance = 1,
	Ninja_Item_1_2_Enhance = 1,
	Ninja_Item_1_3_Enhance = 1,
	Ninja_Item_1_4_Enhance = 1,
	Ninja_Item_1_5_Enhance = 1,
	Ninja_Item_1_6_Enhance = 1,
	Ninja_Item_1_7_Enhance = 1,
	Ninja_Item_1_8_Enhance = 1,
	Ninja_Item_1_9_Enhance = 1,
	Ninja_Item_1_10_Enhance = 1,
	Ninja_Item_1_11_Enhance = 1,
	Ninja_Item_1_12_Enhance = 1;
	public static string
	Ninja_Item_1_1_Get = "Y",
	Ninja_Item_1_2_Get = "N",
	Ninja_Item_1_3_Get = "N",
	Ninja_Item_1_4_Get = "N",
	Ninja_Item_1_5_Get = "N",
	Ninja_Item_1_6_Get = "N",
	Ninja_Item_1_7_Get = "N",
	Ninja_Item_1_8_Get = "N",
	Ninja_Item_1_9_Get = "N",
	Ninja_Item_1_10_Get = "N",
	Ninja_Item_1_11_Get = "N",
	Ninja_Item_1_12_Get = "N";
	public static int
	Hunter_Item_1_1_Enhance = 1,
	Hunter_Item_1_2_Enhance = 1,
	Hunter_Item_1_3_Enhance = 1,
	Hunter_Item_1_4_Enhance = 1,
	Hunter_Item_1_5_Enhance = 1,
	Hunter_Item_1_6_Enhance = 1,
	Hunter_Item_1_7_Enhance = 1,
	Hunter_Item_1_8_Enhance = 1,
	Hunter_Item_1_9_Enhance = 1,
	Hunter_Item_1_10_Enhance = 1,
	Hunter_Item_1_11_Enhance = 1,
	Hunter_Item_1_12_Enhance = 1;
	public static string
	Hunter_Item_1_1_Get = "Y",
	Hunter_Item_1_2_Get = "N",
	Hunter_Item_1_3_Get = "N",
	Hunter_Item_1_4_Get = "N",
	Hunter_Item_1_5_Get = "N",
	Hunter_Item_1_6_Get = "N",
	Hunter_Item_1_7_Get = "N",
	Hunter_Item_1_8_Get = "N",
	Hunter_Item_1_9_Get = "N",
	Hunter_Item_1_10_Get = "N",
	Hunter_Item_1_11_Get = "N",
	Hunter_Item_1_12_Get = "N";
	/// <summary>
	/// Index of the chosen god. It starts at 0.
	/// </summary>
	public static int 
	Selected_God_No;
	/// <summary>
	/// Unlock flags for gods 0 to 53: god 0 starts as "Y" and all others as "N". SetBasicData also
	/// writes "Y" to the "God_0_YN" pref on every Title_1 load, so that pref reads "Y" even if it
	/// was cleared or set to "N".
	/// </summary>
	public static string 
	God_0_YN = "Y",
	God_1_YN = "N",
	God_2_YN = "N",
	God_3_YN = "N",
	God_4_YN = "N",
	God_5_YN = "N",
	God_6_YN = "N",
	God_7_YN = "N",
	God_8_YN = "N",
	God_9_YN = "N",
	God_10_YN = "N",
	God_11_YN = "N",
	God_12_YN = "N",
	God_13_YN = "N",
	God_14_YN = "N",
	God_15_YN = "N",
	God_16_YN = "N",
	God_17_YN = "N",
	God_18_YN = "N",
	God_19_YN = "N",
	God_20_YN = "N",
	God_21_YN = "N",
	God_22_YN = "N",
	God_23_YN = "N",
	God_24_YN = "N",
	God_25_YN = "N",
	God_26_YN = "N",
	God_27_YN = "N",
	God_28_YN = "N",
	God_29_YN = "N",
	God_30_YN = "N",
	God_31_YN = "N",
	God_32_YN = "N",
	God_33_YN = "N",
	God_34_YN = "N",
	God_35_YN = "N",
	God_36_YN = "N",
	God_37_YN = "N",
	God_38_YN = "N",
	God_39_YN = "N",
	God_40_YN = "N",
	God_41_YN = "N",
	God_42_YN = "N",
	God_43_YN = "N",
	God_44_YN = "N",
	God_45_YN = "N",
	God_46_YN = "N",
	God_47_YN = "N",
	God_48_YN = "N",
	God_49_YN = "N",
	God_50_YN = "N",
	God_51_YN = "N",
	God_52_YN = "N",
	God_53_YN = "N";
	/// <summary>
	/// Level and experience for gods 0 to 53 in one declaration, 108 ints starting at 0.
	/// SetBasicData raises each "God_n_Level" pref from 0 to 1 but does not write these fields.
	/// </summary>
	public static int 
	God_0_Level,
	God_1_Level,
	God_2_Level,
	God_3_Level,
	God_4_Level,
	God_5_Level,
	God_6_Level,
	God_7_Level,
	God_8_Level,
	God_9_Level,
	God_10_Level,
	God_11_Level,
	God_12_Level,
	God_13_Level,
	God_14_Level,
	God_15_Level,
	God_16_Level,
	God_17_Level,
	God_18_Level,
	God_19_Level,
	God_20_Level,
	God_21_Level,
	God_22_Level,
	God_23_Level,
	God_24_Level,
	God_25_Level,
	God_26_Level,
	God_27_Level,
	God_28_Level,
	God_29_Level,
	God_30_Level,
	God_31_Level,
	God_32_Level,
	God_33_Level,
	God_34_Level,
	God_35_Level,
	God_36_Level,
	God_37_Level,
	God_38_Level,
	God_39_Level,
	God_40_Level,
	God_41_Level,
	God_42_Level,
	God_43_Level,
	God_44_Level,
	God_45_Level,
	God_46_Level,
	God_47_Level,
	God_48_Level,
	God_49_Level,
	God_50_Level,
	God_51_Level,
	God_52_Level,
	God_53_Level,
	God_0_Exp,
	God_1_Exp,
	God_2_Exp,
	God_3_Exp,
	God_4_Exp,
	God_5_Exp,
	God_6_Exp,
	God_7_Exp,
	God_8_Exp,
	God_9_Exp,
	God_10_Exp,
	God_11_Exp,
	God_12_Exp,
	God_13_Exp,
	God_14_Exp,
	God_15_Exp,
	God_16_Exp,
	God_17_Exp,
	God_18_Exp,
	God_19_Exp,
	God_20_Exp,
	God_21_Exp,
	God_22_Exp,
	God_23_Exp,
	God_24_Exp,
	God_25_Exp,
	God_26_Exp,
	God_27_Exp,
	God_28_Exp,
	God_29_Exp,
	God_30_Exp,
	God_31_Exp,
	God_32_Exp,
	God_33_Exp,
	God_34_Exp,
	God_35_Exp,
	God_36_Exp,
	God_37_Exp,
	God_38_Exp,
	God_39_Exp,
	God_40_Exp,
	God_41_Exp,
	God_42_Exp,
	God_43_Exp,
	God_44_Exp,
	God_45_Exp,
	God_46_Exp,
	God_47_Exp,
	God_48_Exp,
	God_49_Exp,
	God_50_Exp,
	God_51_Exp,
	God_52_Exp,
	God_53_Exp;
	/// <summary>
	/// Four badge flags for each god from 0 to 53, 216 strings that all start at "N".
	/// </summary>
	public static string 
	God_0_Badge_1 = "N",
	God_0_Badge_2 = "N",
	God_0_Badge_3 = "N",
	God_0_Badge_4 = "N",
	God_1_Badge_1 = "N",
	God_1_Badge_2 = "N",
	God_1_Badge_3 = "N",
	God_1_Badge_4 = "N",
	God_2_Badge_1 = "N",
	God_2_Badge_2 = "N",
	God_2_Badge_3 = "N",
	God_2_Badge_4 = "N",
	God_3_Badge_1 = "N",
	God_3_Badge_2 = "N",
	God_3_Badge_3 = "N",
	God_3_Badge_4 = "N",
	God_4_Badge_1 = "N",
	God_4_Badge_2 = "N",
	God_4_Badge_3 = "N",
	God_4_Badge_4 = "N",
	God_5_Badge_1 = "N",
	God_5_Badge_2 = "N",
	God_5_Badge_3 = "N",
	God_5_Badge_4 = "N",
	God_6_Badge_1 = "N",
	God_6_Badge_2 = "N",
	God_6_Badge_3 = "N",
	God_6_Badge_4 = "N",
	God_7_Badge_1 = "N",
	God_7_Badge_2 = "N",
	God_7_Badge_3 = "N",
	God_7_Badge_4 = "N",
	God_8_Badge_1 = "N",
	God_8_Badge_2 = "N",
	God_8_Badge_3 = "N",
	God_8_Badge_4 = "N",
	God_9_Badge_1 = "N",
	God_9_Badge_2 = "N",
	God_9_Badge_3 = "N",
	God_9_Badge_4 = "N",
	God_10_Badge_1 = "N",
	God_10_Badge_2 = "N",
	God_10_Badge_3 = "N",
	God_10_Badge_4 = "N",
	God_11_Badge_1 = "N",
	God_11_Badge_2 = "N",
	God_11_Badge_3 = "N",
	God_11_Badge_4 = "N",
	God_12_Badge_1 = "N",
	God_12_Badge_2 = "N",
	God_12_Badge_3 = "N",
	God_12_Badge_4 = "N",
	God_13_Badge_1 = "N",
	God_13_Badge_2 = "N",
	God_13_Badge_3 = "N",
	God_13_Badge_4 = "N",
	God_14_Badge_1 = "N",
	God_14_Badge_2 = "N",
	God_14_Badge_3 = "N",
	God_14_Badge_4 = "N",
	God_15_Badge_1 = "N",
	God_15_Badge_2 = "N",
	God_15_Badge_3 = "N",
	God_15_Badge_4 = "N",
	God_16_Badge_1 = "N",
	God_16_Badge_2 = "N",
	God_16_Badge_3 = "N",
	God_16_Badge_4 = "N",
	God_17_Badge_1 = "N",
	God_17_Badge_2 = "N",
	God_17_Badge_3 = "N",
	God_17_Badge_4 = "N",
	God_18_Badge_1 = "N",
	God_18_Badge_2 = "N",
	God_18_Badge_3 = "N",
	God_18_Badge_4 = "N",
	God_19_Badge_1 = "N",
	God_19_Badge_2 = "N",
	God_19_Badge_3 = "N",
	God_19_Badge_4 = "N",
	God_20_Badge_1 = "N",
	God_20_Badge_2 = "N",
	God_20_Badge_3 = "N",
	God_20_Badge_4 = "N",
	God_21_Badge_1 = "N",
	God_21_Badge_2 = "N",
	God_21_Badge_3 = "N",
	God_21_Badge_4 = "N",
	God_22_Badge_1 = "N",
	God_22_Badge_2 = "N",
	God_22_Badge_3 = "N",
	God_22_Badge_4 = "N",
	God_23_Badge_1 = "N",
	God_23_Badge_2 = "N",
	God_23_Badge_3 = "N",
	God_23_Badge_4 = "N",
	God_24_Badge_1 = "N",
	God_24_Badge_2 = "N",
	God_24_Badge_3 = "N",
	God_24_Badge_4 = "N",
	God_25_Badge_1 = "N",
	God_25_Badge_2 = "N",
	God_25_Badge_3 = "N",
	God_25_Badge_4 = "N",
	God_26_Badge_1 = "N",
	God_26_Badge_2 = "N",
	God_26_Badge_3 = "N",
	God_26_Badge_4 = "N",
	God_27_Badge_1 = "N",
	God_27_Badge_2 = "N",
	God_27_Badge_3 = "N",
	God_27_Badge_4 = "N",
	God_28_Badge_1 = "N",
	God_28_Badge_2 = "N",
	God_28_Badge_3 = "N",
	God_28_Badge_4 = "N",
	God_29_Badge_1 = "N",
	God_29_Badge_2 = "N",
	God_29_Badge_3 = "N",
	God_29_Badge_4 = "N",
	God_30_Badge_1 = "N",
	God_30_Badge_2 = "N",
	God_30_Badge_3 = "N",
	God_30_Badge_4 = "N",
	God_31_Badge_1 = "N",
	God_31_Badge_2 = "N",
	God_31_Badge_3 = "N",
	God_31_Badge_4 = "N",
	God_32_Badge_1 = "N",
	God_32_Badge_2 = "N",
	God_32_Badge_3 = "N",
	God_32_Badge_4 = "N",
	God_33_Badge_1 = "N",
	God_33_Badge_2 = "N",
	God_33_Badge_3 = "N",
	God_33_Badge_4 = "N",
	God_34_Badge_1 = "N",
	God_34_Badge_2 = "N",
	God_34_Badge_3 = "N",
	God_34_Badge_4 = "N",
	God_35_Badge_1 = "N",
	God_35_Badge_2 = "N",
	God_35_Badge_3 = "N",
	God_35_Badge_4 = "N",
	God_36_Badge_1 = "N",
	God_36_Badge_2 = "N",
	God_36_Badge_3 = "N",
	God_36_Badge_4 = "N",
	God_37_Badge_1 = "N",
	God_37_Badge_2 = "N",
	God_37_Badge_3 = "N",
	God_37_Badge_4 = "N",
	God_38_Badge_1 = "N",
	God_38_Badge_2 = "N",
	God_38_Badge_3 = "N",
	God_38_Badge_4 = "N",
	God_39_Badge_1 = "N",
	God_39_Badge_2 = "N",
	God_39_Badge_3 = "N",
	God_39_Badge_4 = "N",
	God_40_Badge_1 = "N",
	God_40_Badge_2 = "N",
	God_40_Badge_3 = "N",
	God_40_Badge_4 = "N",
	God_41_Badge_1 = "N",
	God_41_Badge_2 = "N",
	God_41_Badge_3 = "N",
	God_41_Badge_4 = "N",
	God_42_Badge_1 = "N",
	God_42_Badge_2 = "N",
	God_42_Badge_3 = "N",
	God_42_Badge_4 = "N",
	God_43_Badge_1 = "N",
	God_43_Badge_2 = "N",
	God_43_Badge_3 = "N",
	God_43_Badge_4 = "N",
	God_44_Badge_1 = "N",
	God_44_Badge_2 = "N",
	God_44_Badge_3 = "N",
	God_44_Badge_4 = "N",
	God_45_Badge_1 = "N",
	God_45_Badge_2 = "N",
	God_45_Badge_3 = "N",
	God_45_Badge_4 = "N",
	God_46_Badge_1 = "N",
	God_46_Badge_2 = "N",
	God_46_Badge_3 = "N",
	God_46_Badge_4 = "N",
	God_47_Badge_1 = "N",
	God_47_Badge_2 = "N",
	God_47_Badge_3 = "N",
	God_47_Badge_4 = "N",
	God_48_Badge_1 = "N",
	God_48_Badge_2 = "N",
	God_48_Badge_3 = "N",
	God_48_Badge_4 = "N",
	God_49_Badge_1 = "N",
	God_49_Badge_2 = "N",
	God_49_Badge_3 = "N",
	God_49_Badge_4 = "N",
	God_50_Badge_1 = "N",
	God_50_Badge_2 = "N",
	God_50_Badge_3 = "N",
	God_50_Badge_4 = "N",
	God_51_Badge_1 = "N",
	God_51_Badge_2 = "N",
	God_51_Badge_3 = "N",
	God_51_Badge_4 = "N",
	God_52_Badge_1 = "N",
	God_52_Badge_2 = "N",
	God_52_Badge_3 = "N",
	God_52_Badge_4 = "N",
	God_53_Badge_1 = "N",
	God_53_Badge_2 = "N",
	God_53_Badge_3 = "N",
	God_53_Badge_4 = "N";
	/// <summary>
	/// One more Y/N flag per god, 0 to 53, all starting at "N".
	/// </summary>
	public static string 
	God_0_Ok = "N",
	God_1_Ok = "N",
	God_2_Ok = "N",
	God_3_Ok = "N",
	God_4_Ok = "N",
	God_5_Ok = "N",
	God_6_Ok = "N",
	God_7_Ok = "N",
	God_8_Ok = "N",
	God_9_Ok = "N",
	God_10_Ok = "N",
	God_11_Ok = "N",
	God_12_Ok = "N",
	God_13_Ok = "N",
	God_14_Ok = "N",
	God_15_Ok = "N",
	God_16_Ok = "N",
	God_17_Ok = "N",
	God_18_Ok = "N",
	God_19_Ok = "N",
	God_20_Ok = "N",
	God_21_Ok = "N",
	God_22_Ok = "N",
	God_23_Ok = "N",
	God_24_Ok = "N",
	God_25_Ok = "N",
	God_26_Ok = "N",
	God_27_Ok = "N",
	God_28_Ok = "N",
	God_29_Ok = "N",
	God_30_Ok = "N",
	God_31_Ok = "N",
	God_32_Ok = "N",
	God_33_Ok = "N",
	God_34_Ok = "N",
	God_35_Ok = "N",
	God_36_Ok = "N",
	God_37_Ok = "N",
	God_38_Ok = "N",
	God_39_Ok = "N",
	God_40_Ok = "N",
	God_41_Ok = "N",
	God_42_Ok = "N",
	God_43_Ok = "N",
	God_44_Ok = "N",
	God_45_Ok = "N",
	God_46_Ok = "N",
	God_47_Ok = "N",
	God_48_Ok = "N",
	God_49_Ok = "N",
	God_50_Ok = "N",
	God_51_Ok = "N",
	God_52_Ok = "N",
	God_53_Ok = "N";
	/// <summary>
	/// Buying_Product starts empty, while Ad starts at "Y".
	/// </summary>
	public static string 
	Buying_Product = string.Empty,
	Ad = "Y";
	/// <summary>
	/// Static int counter starting at 0.
	/// </summary>
	public static int 
	Kill_Slime_Count;
	/// <summary>
	/// ReStarted_YN starts at "N" and Vibrate_YN at "Y". Both use the "Y"/"N" strings this class
	/// uses for yes/no state.
	/// </summary>
	public static string 
	ReStarted_YN = "N",
	Vibrate_YN = "Y";
	/// <summary>
	/// Three charge counters, each starting at 0.
	/// </summary>
	public static int 
	Current_Charge,
	Current_Charge_Arrow,
	Current_Charge_Bullet;
	/// <summary>
	/// Starts at 100f. SetBasicData seeds a pref with the same name separately and does not assign
	/// this field.
	/// </summary>
	public static float 
	Audio_Volume = 100f;
	/// <summary>
	/// Per-class levels start at 0 here, while SetBasicData lifts each matching
	/// "&lt;Class&gt;_Level" pref from 0 to 1.
	/// </summary>
	public static int 
	Defender_Level, 
	Gunner_Level, 
	Sniper_Level, 
	Turreter_Level, 
	Bomber_Level, 
	Sworder_Level, 
	Shotgunner_Level, 
	AirStriker_Level, 
	Archer_Level, 
	RedArcher_Level, 
	BigSworder_Level, 
	GunSworder_Level, 
	Sickler_Level, 
	Axer_Level, 
	Wizard_Level,
	Icer_Level,
	Ninja_Level,
	Hunter_Level;
	/// <summary>
	/// Per-class experience, starting at 0. SetBasicData writes no pref default for these.
	/// </summary>
	public static int 
	Defender_Exp, 
	Gunner_Exp, 
	Sniper_Exp, 
	Turreter_Exp, 
	Bomber_Exp, 
	Sworder_Exp, 
	Shotgunner_Exp, 
	AirStriker_Exp, 
	Archer_Exp, 
	RedArcher_Exp, 
	BigSworder_Exp, 
	GunSworder_Exp, 
	Sickler_Exp, 
	Axer_Exp, 
	Wizard_Exp,
	Icer_Exp,
	Ninja_Exp,
	Hunter_Exp;
	/// <summary>
	/// Tuto_Doing_YN and Data_Save_YN start as null, and each per-class _First_YN flag starts at
	/// "N".
	/// </summary>
	public static string 
	Tuto_Doing_YN,
	Data_Save_YN,
	Defender_First_YN = "N",
	Gunner_First_YN = "N",
	Sniper_First_YN = "N",
	Turreter_First_YN = "N",
	Bomber_First_YN = "N",
	Sworder_First_YN = "N",
	Shotgunner_First_YN = "N",
	AirStriker_First_YN = "N",
	Archer_First_YN = "N",
	RedArcher_First_YN = "N",
	BigSworder_First_YN = "N",
	GunSworder_First_YN = "N",
	Sickler_First_YN = "N",
	Axer_First_YN = "N",
	Wizard_First_YN = "N",
	Icer_First_YN = "N",
	Ninja_First_YN = "N",
	Hunter_First_YN = "N";
	/// <summary>
	/// Sixty-two buff values that default to 0. Eight general ones come first, then Damage, Time
	/// and HP groups with eighteen entries each, one per class, in the same class order.
	/// </summary>
	public static int 
	Buff_Medal,
	Buff_Diamond,
	Buff_Item,
	Buff_Relic,
	Buff_Slime_Exp,
	Buff_God_Exp,
	Buff_God_Item,
	Buff_Slime_Rank,
	Buff_Damage_Defender,
	Buff_Damage_Gunner,
	Buff_Damage_Sniper,
	Buff_Damage_Turreter,
	Buff_Damage_Bomber,
	Buff_Damage_Sworder,
	Buff_Damage_Shotgunner,
	Buff_Damage_AirStriker,
	Buff_Damage_Archer,
	Buff_Damage_RedArcher,
	Buff_Damage_BigSworder,
	Buff_Damage_GunSworder,
	Buff_Damage_Sickler,
	Buff_Damage_Axer,
	Buff_Damage_Wizard,
	Buff_Damage_Icer,
	Buff_Damage_Ninja,
	Buff_Damage_Hunter, 
	Buff_Time_Defender,
	Buff_Time_Gunner,
	Buff_Time_Sniper,
	Buff_Time_Turreter,
	Buff_Time_Bomber,
	Buff_Time_Sworder,
	Buff_Time_Shotgunner,
	Buff_Time_AirStriker,
	Buff_Time_Archer,
	Buff_Time_RedArcher,
	Buff_Time_BigSworder,
	Buff_Time_GunSworder,
	Buff_Time_Sickler,
	Buff_Time_Axer,
	Buff_Time_Wizard,
	Buff_Time_Icer,
	Buff_Time_Ninja,
	Buff_Time_Hunter,
	Buff_HP_Defender,
	Buff_HP_Gunner,
	Buff_HP_Sniper,
	Buff_HP_Turreter,
	Buff_HP_Bomber,
	Buff_HP_Sworder,
	Buff_HP_Shotgunner,
	Buff_HP_AirStriker,
	Buff_HP_Archer,
	Buff_HP_RedArcher,
	Buff_HP_BigSworder,
	Buff_HP_GunSworder,
	Buff_HP_Sickler,
	Buff_HP_Axer,
	Buff_HP_Wizard,
	Buff_HP_Icer,
	Buff_HP_Ninja,
	Buff_HP_Hunter;
	/// <summary>
	/// Three ints, each starting at 0.
	/// </summary>
	public static int 
	Enemy_God_Time,
	Ad_Medal_Buff_Time,
	Ad_Medal_Buff_Power;
	public static string 
	Review_Reward,
	Share_Reward;
	/// <summary>
	/// Static int starting at 0.
	/// </summary>
	public static int 
	Ad_Show_Time;
	/// <summary>
	/// Two strings with no initializer, null until assigned.
	/// </summary>
	public static string 
	event_medal_1,
	event_diamond_1;
	/// <summary>
	/// Static counter starting at 0. SetBasicData resets the "Easy_Enemy_God_Get_Count" pref, not
	/// this field.
	/// </summary>
	public static int 
	Easy_Enemy_God_Get_Count;
	/// <summary>
	/// PlayType, Language, the _Buy_YN flags and the achievement flags are strings with no
	/// initializer, so they are null until assigned. SetBasicData writes the "PlayType" and
	/// "Language" prefs on first run but leaves these fields alone.
	/// </summary>
	public static string 
	PlayType,
	Icer_Buy_YN,
	Ninja_Buy_YN,
	Hunter_Buy_YN,
	Language,
	Easy_Enemy_God_Get_Count_Control_YN,
	achievement_100_slime_kill,
	achievement_1000_slime_kill,
	achievement_10000_slime_kill,
	achievement_100000_slime_kill,
	achievement_1000000_slime_kill,
	achievement_1_stage_clear,
	achievement_10_stage_clear,
	achievement_20_stage_clear,
	achievement_30_stage_clear,
	achievement_40_stage_clear,
	achievement_50_stage_clear,
	achievement_60_stage_clear,
	achievement_70_stage_clear,
	achievement_80_stage_clear,
	achievement_90_stage_clear,
	achievement_100_stage_clear,
	achievement_200_stage_clear,
	achievement_300_stage_clear,
	achievement_400_stage_clear,
	achievement_500_stage_clear,
	achievement_1000_stage_clear,
	achievement_team_level_10,
	achievement_team_level_20,
	achievement_team_level_30,
	achievement_team_level_40,
	achievement_team_level_50,
	achievement_team_level_60,
	achievement_team_level_70,
	achievement_team_level_80,
	achievement_team_level_90,
	achievement_team_level_100,
	achievement_team_level_200,
	achievement_team_level_300,
	achievement_team_level_400,
	achievement_team_level_500;
	/// <summary>
	/// EffectDown and BiveDown are ints starting at 0.
	/// </summary>
	public static int 
	EffectDown,
	BiveDown;
	/// <summary>
	/// Five ints, suffixed a to e, for each index from 1 to 53, all starting at 0.
	/// </summary>
	public static int God_Item_a_1, God_Item_b_1, God_Item_c_1, God_Item_d_1, God_Item_e_1;
	public static int God_Item_a_2, God_Item_b_2, God_Item_c_2, God_Item_d_2, God_Item_e_2;
	public static int God_Item_a_3, God_Item_b_3, God_Item_c_3, God_Item_d_3, God_Item_e_3;
	public static int God_Item_a_4, God_Item_b_4, God_Item_c_4, God_Item_d_4, God_Item_e_4;
	public static int God_Item_a_5, God_Item_b_5, God_Item_c_5, God_Item_d_5, God_Item_e_5;
	public static int God_Item_a_6, God_Item_b_6, God_Item_c_6, God_Item_d_6, God_Item_e_6;
	public static int God_Item_a_7, God_Item_b_7, God_Item_c_7, God_Item_d_7, God_Item_e_7;
	public static int God_Item_a_8, God_Item_b_8, God_Item_c_8, God_Item_d_8, God_Item_e_8;
	public static int God_Item_a_9, God_Item_b_9, God_Item_c_9, God_Item_d_9, God_Item_e_9;
	public static int God_Item_a_10, God_Item_b_10, God_Item_c_10, God_Item_d_10, God_Item_e_10;
	public static int God_Item_a_11, God_Item_b_11, God_Item_c_11, God_Item_d_11, God_Item_e_11;
	public static int God_Item_a_12, God_Item_b_12, God_Item_c_12, God_Item_d_12, God_Item_e_12;
	public static int God_Item_a_13, God_Item_b_13, God_Item_c_13, God_Item_d_13, God_Item_e_13;
	public static int God_Item_a_14, God_Item_b_14, God_Item_c_14, God_Item_d_14, God_Item_e_14;
	public static int God_Item_a_15, God_Item_b_15, God_Item_c_15, God_Item_d_15, God_Item_e_15;
	public static int God_Item_a_16, God_Item_b_16, God_Item_c_16, God_Item_d_16, God_Item_e_16;
	public static int God_Item_a_17, God_Item_b_17, God_Item_c_17, God_Item_d_17, God_Item_e_17;
	public static int God_Item_a_18, God_Item_b_18, God_Item_c_18, God_Item_d_18, God_Item_e_18;
	public static int God_Item_a_19, God_Item_b_19, God_Item_c_19, God_Item_d_19, God_Item_e_19;
	public static int God_Item_a_20, God_Item_b_20, God_Item_c_20, God_Item_d_20, God_Item_e_20;
	public static int God_Item_a_21, God_Item_b_21, God_Item_c_21, God_Item_d_21, God_Item_e_21;
	public static int God_Item_a_22, God_Item_b_22, God_Item_c_22, God_Item_d_22, God_Item_e_22;
	public static int God_Item_a_23, God_Item_b_23, God_Item_c_23, God_Item_d_23, God_Item_e_23;
	public static int God_Item_a_24, God_Item_b_24, God_Item_c_24, God_Item_d_24, God_Item_e_24;
	public static int God_Item_a_25, God_Item_b_25, God_Item_c_25, God_Item_d_25, God_Item_e_25;
	public static int God_Item_a_26, God_Item_b_26, God_Item_c_26, God_Item_d_26, God_Item_e_26;
	public static int God_Item_a_27, God_Item_b_27, God_Item_c_27, God_Item_d_27, God_Item_e_27;
	public static int God_Item_a_28, God_Item_b_28, God_Item_c_28, God_Item_d_28, God_Item_e_28;
	public static int God_Item_a_29, God_Item_b_29, God_Item_c_29, God_Item_d_29, God_Item_e_29;
	public static int God_Item_a_30, God_Item_b_30, God_Item_c_30, God_Item_d_30, God_Item_e_30;
	public static int God_Item_a_31, God_Item_b_31, God_Item_c_31, God_Item_d_31, God_Item_e_31;
	public static int God_Item_a_32, God_Item_b_32, God_Item_c_32, God_Item_d_32, God_Item_e_32;
	public static int God_Item_a_33, God_Item_b_33, God_Item_c_33, God_Item_d_33, God_Item_e_33;
	public static int God_Item_a_34, God_Item_b_34, God_Item_c_34, God_Item_d_34, God_Item_e_34;
	public static int God_Item_a_35, God_Item_b_35, God_Item_c_35, God_Item_d_35, God_Item_e_35;
	public static int God_Item_a_36, God_Item_b_36, God_Item_c_36, God_Item_d_36, God_Item_e_36;
	public static int God_Item_a_37, God_Item_b_37, God_Item_c_37, God_Item_d_37, God_Item_e_37;
	public static int God_Item_a_38, God_Item_b_38, God_Item_c_38, God_Item_d_38, God_Item_e_38;
	public static int God_Item_a_39, God_Item_b_39, God_Item_c_39, God_Item_d_39, God_Item_e_39;
	public static int God_Item_a_40, God_Item_b_40, God_Item_c_40, God_Item_d_40, God_Item_e_40;
	public static int God_Item_a_41, God_Item_b_41, God_Item_c_41, God_Item_d_41, God_Item_e_41;
	public static int God_Item_a_42, God_Item_b_42, God_Item_c_42, God_Item_d_42, God_Item_e_42;
	public static int God_Item_a_43, God_Item_b_43, God_Item_c_43, God_Item_d_43, God_Item_e_43;
	public static int God_Item_a_44, God_Item_b_44, God_Item_c_44, God_Item_d_44, God_Item_e_44;
	public static int God_Item_a_45, God_Item_b_45, God_Item_c_45, God_Item_d_45, God_Item_e_45;
	public static int God_Item_a_46, God_Item_b_46, God_Item_c_46, God_Item_d_46, God_Item_e_46;
	public static int God_Item_a_47, God_Item_b_47, God_Item_c_47, God_Item_d_47, God_Item_e_47;
	public static int God_Item_a_48, God_Item_b_48, God_Item_c_48, God_Item_d_48, God_Item_e_48;
	public static int God_Item_a_49, God_Item_b_49, God_Item_c_49, God_Item_d_49, God_Item_e_49;
	public static int God_Item_a_50, God_Item_b_50, God_Item_c_50, God_Item_d_50, God_Item_e_50;
	public static int God_Item_a_51, God_Item_b_51, God_Item_c_51, God_Item_d_51, God_Item_e_51;
	public static int God_Item_a_52, God_Item_b_52, God_Item_c_52, God_Item_d_52, God_Item_e_52;
	public static int God_Item_a_53, God_Item_b_53, God_Item_c_53, God_Item_d_53, God_Item_e_53;
	/// <summary>
	/// Static int starting at 0.
	/// </summary>
	public static int Princess_Grow;
		/// <summary>
		/// Per-class rank values, one int per class in the same order as the levels above, all
		/// starting at 0.
		/// </summary>
		public static int Defender_Rank, Gunner_Rank, Sniper_Rank, Turreter_Rank, Bomber_Rank, Sworder_Rank, Shotgunner_Rank, AirStriker_Rank, Archer_Rank, RedArcher_Rank, BigSworder_Rank, GunSworder_Rank, Sickler_Rank, Axer_Rank, Wizard_Rank, Icer_Rank, Ninja_Rank, Hunter_Rank;
	/// <summary>
	/// Strings for six classes, null until assigned.
	/// </summary>
	public static string 
	Gunner_Package,
	Sniper_Package,
	Shotgunner_Package,
	AirStriker_Package,
	Archer_Package,
	RedArcher_Package;
	/// <summary>
	/// Unity calls Awake once when this component's object loads, before any Start call. On Title_1
	/// the defaults are therefore in prefs before other scripts' Start methods read them. The order
	/// against other scripts' Awake methods is not fixed unless a script execution order is set.
	/// </summary>
	void Awake ()
	{
		// This assignment sits before the scene check, so it runs in every scene where this
		// component wakes, not only Title_1.
		AAFQMenu.debugRaycast = true;

		// Defaults are seeded only when the loaded scene is named exactly "Title_1". Equals is
		// case-sensitive, so any other name skips every default and leaves prefs untouched.
		if (Application.loadedLevelName.Equals ("Title_1")) {
			TestData ();
			SetBasicData ();
		}
	}

	void TestData ()
	{

	}

	/// <summary>
	/// Brings ObscuredPrefs to a usable first-run state, using two patterns. HasKey checks write a
	/// default only when the key was never stored, so a stored value is kept even if it is 0.
	/// GetInt(...).Equals(0) checks also replace a stored 0, since a missing int key reads as 0. A
	/// second run finds every default already in place and changes nothing, so it can run on every
	/// Title_1 load.
	/// </summary>
	void SetBasicData ()
	{

		// One-time reset. If the control flag is anything other than "Y", including an unwritten
		// key, the count pref is set to 0 and the flag to "Y". Once the flag reads "Y", this
		// method never resets the count again; clearing only the flag pref would trigger one more
		// reset to 0.
		if (ObscuredPrefs.GetString ("Easy_Enemy_God_Get_Count_Control_YN") != "Y") {
			ObscuredPrefs.SetString ("Easy_Enemy_God_Get_Count_Control_YN", "Y");
			ObscuredPrefs.SetInt ("Easy_Enemy_God_Get_Count", 0);
		}
			
		// Caps a saved team level at Team_Level_Limit: 10500 becomes 10000, while 10000 and below
		// are kept. A stored 0 is not above the limit, so the later zero check still lifts it to
		// 1.
		if (ObscuredPrefs.GetInt ("Level") > Team_Level_Limit) {
			ObscuredPrefs.SetInt ("Level", Team_Level_Limit);
		}

		// The language is picked only once. After the key exists, a change in the device language
		// does not change the stored value.
		if (!ObscuredPrefs.HasKey ("Language")) {
			// systemLanguage is an enum whose ToString gives the member name. "Korean" maps to
			// "KO", "Japanese" to "JP", and every other language, including an unknown one, to
			// "EN".
			switch (Application.systemLanguage.ToString ()) {
			case "Korean":
				ObscuredPrefs.SetString ("Language", "KO");
				break;
			case "Japanese":
				ObscuredPrefs.SetString ("Language", "JP");
				break;
			default:
				ObscuredPrefs.SetString ("Language", "EN");
				break;
			}
		} else {

		}

		// PlayType defaults to "Control" only when the key was never stored. Any stored value is
		// kept.
		if (!ObscuredPrefs.HasKey ("PlayType")) {
			ObscuredPrefs.SetString ("PlayType", "Control");
		}

		// Uses HasKey rather than a zero test, so a stored 0 survives and only a missing key
		// becomes 1.
		if (!ObscuredPrefs.HasKey ("Selected_Baby_Count")) {
			ObscuredPrefs.SetInt ("Selected_Baby_Count", 1);
		}

		// On a fresh install only the Gunner baby flag is set to "Y"; the other baby flag keys
		// stay unwritten.
		if (!ObscuredPrefs.HasKey ("Baby_Gunner_Selected_YN")) {
			ObscuredPrefs.SetString ("Baby_Gunner_Selected_YN", "Y");
		}

		// Shot-speed levels for six classes start at MaxLevelUp, 27, instead of 0 or 1. These
		// checks use HasKey, so a save that already holds a lower value keeps it. Changing
		// MaxLevelUp affects only installs that lack the key.
		if (!ObscuredPrefs.HasKey ("Gunner_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("Gunner_SHOT_SPEED_Level", MaxLevelUp);
		}

		if (!ObscuredPrefs.HasKey ("Turreter_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("Turreter_SHOT_SPEED_Level", MaxLevelUp);
		}

		if (!ObscuredPrefs.HasKey ("Shotgunner_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("Shotgunner_SHOT_SPEED_Level", MaxLevelUp);
		}

		if (!ObscuredPrefs.HasKey ("AirStriker_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("AirStriker_SHOT_SPEED_Level", MaxLevelUp);
		}

		if (!ObscuredPrefs.HasKey ("Archer_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("Archer_SHOT_SPEED_Level", MaxLevelUp);
		}

		if (!ObscuredPrefs.HasKey ("RedArcher_SHOT_SPEED_Level")) {
			ObscuredPrefs.SetInt ("RedArcher_SHOT_SPEED_Level", MaxLevelUp);
		}

		// Wizard's magic speed gets the same MaxLevelUp default, under the same HasKey rule.
		if (!ObscuredPrefs.HasKey ("Wizard_MAGIC_SPEED_Level")) {
			ObscuredPrefs.SetInt ("Wizard_MAGIC_SPEED_Level", MaxLevelUp);
		}

		// Stores 1.0f as the volume pref when none exists.
		if (!ObscuredPrefs.HasKey ("Audio_Volume")) {
			ObscuredPrefs.SetFloat ("Audio_Volume", 1.0f);
		}

		// Class level prefs are lifted from 0 to 1: Defender's through a local variable, the rest
		// inline, and both forms test the same thing. A stored 0 is replaced, but a negative value
		// passes the test unchanged.
		int i = ObscuredPrefs.GetInt ("Defender_Level");

		if (i.Equals (0)) {
			ObscuredPrefs.SetInt ("Defender_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Gunner_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Gunner_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Sniper_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Sniper_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Turreter_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Turreter_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Bomber_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Bomber_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Sworder_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Sworder_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Shotgunner_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Shotgunner_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("AirStriker_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("AirStriker_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Archer_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Archer_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("RedArcher_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("RedArcher_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("BigSworder_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("BigSworder_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("GunSworder_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("GunSworder_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Sickler_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Sickler_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Axer_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Axer_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Wizard_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Wizard_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Icer_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Icer_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Ninja_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Ninja_Level", 1);
		}

		if (ObscuredPrefs.GetInt ("Hunter_Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Hunter_Level", 1);
		}

		// The team level pref gets the same 0-to-1 lift. A value the earlier cap lowered is
		// already above 0 and is left alone.
		if (ObscuredPrefs.GetInt ("Level").Equals (0)) {
			ObscuredPrefs.SetInt ("Level", 1);
		}

		// A stored stage of 0 becomes 1. Any other stored value is kept.
		if (ObscuredPrefs.GetInt ("Selected_Stage").Equals (0)) {
			ObscuredPrefs.SetInt ("Selected_Stage", 1);
		}
			
		// Lifts each "God_n_Level" pref from 0 to 1 for n from 0 to Total_God_Class_Count minus
		// one. With the count at 57, that covers God_0_Level through God_56_Level, so changing the
		// count changes which keys are written.
		for (int i_God = 0; i_God < Total_God_Class_Count; i_God++) {
			if (ObscuredPrefs.GetInt ("God_" + i_God + "_Level").Equals (0)) {
				ObscuredPrefs.SetInt ("God_" + i_God + "_Level", 1);
			}
		}

		// Written without a check, so the "God_0_YN" pref is set to "Y" on every Title_1 load,
		// whatever was stored before.
		ObscuredPrefs.SetString ("God_0_YN", "Y");

		// Each class's Item_1 pref is lifted from 0 to 1, matching the field initializers of 1. A
		// stored value above 0 is kept.
		if (ObscuredPrefs.GetInt ("Defender_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Defender_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Gunner_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Gunner_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Sniper_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Sniper_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Turreter_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Turreter_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Bomber_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Bomber_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Sworder_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Sworder_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Shotgunner_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Shotgunner_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("AirStriker_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("AirStriker_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Archer_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Archer_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("RedArcher_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("RedArcher_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("BigSworder_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("BigSworder_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("GunSworder_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("GunSworder_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Sickler_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Sickler_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Axer_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Axer_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Wizard_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Wizard_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Icer_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Icer_Item_1", 1);
		}

		if (ObscuredPrefs.GetInt ("Ninja_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Ninja_Item_1", 1);
		}

		// Each class appears once in the Level list and once in this Item_1 list. A class missing
		// from either list gets no pref default there.
		if (ObscuredPrefs.GetInt ("Hunter_Item_1").Equals (0)) {
			ObscuredPrefs.SetInt ("Hunter_Item_1", 1);
		}
	}
}
