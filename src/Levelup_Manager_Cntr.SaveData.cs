/*
 * Writes every upgrade level held by Levelup_Manager_Cntr into ObscuredPrefs, the Anti-Cheat
 * Toolkit wrapper over Unity's PlayerPrefs that stores values in encoded form. The method takes no
 * input and returns nothing. It reads the current level fields of this partial class, and each
 * SetInt call stores one level under a string key spelled the same as its field. The 110 keys are
 * independent of one another, so the order of the calls does not affect what is stored. Loading
 * and changing these levels happen elsewhere in the class.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {
   
   /// <summary>
   /// Copies the in-memory level of each unit stat to storage. Each call overwrites any value
   /// already under that key, so running it twice with the same fields leaves the same result. The
   /// key strings are the only link to stored data: renaming a key leaves the old value orphaned
   /// under the old name, and a reader using the new name finds nothing there. This method makes no
   /// explicit save or flush call, so writing to disk follows the usual PlayerPrefs rules. Each
   /// field is passed to SetInt, so its value is stored as an int.
   /// </summary>
   private void SaveData()
	{
		// The Defender group has six keys, and its last two stats are specific to this unit.
		ObscuredPrefs.SetInt("Defender_HP_Level" , Defender_HP_Level);
		ObscuredPrefs.SetInt("Defender_MOVE_SPEED_Level" , Defender_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Defender_JUMP_HEIGHT_Level" , Defender_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Defender_SHIELD_HP_Level" , Defender_SHIELD_HP_Level);
		ObscuredPrefs.SetInt("Defender_SHIELD_SIZE_Level" , Defender_SHIELD_SIZE_Level);
		ObscuredPrefs.SetInt("Defender_KNOCKBACK_Level" , Defender_KNOCKBACK_Level);
		// The Gunner group has six keys: the three movement stats plus bullet count, power and
		// shot speed.
		ObscuredPrefs.SetInt("Gunner_HP_Level" , Gunner_HP_Level);
		ObscuredPrefs.SetInt("Gunner_MOVE_SPEED_Level" , Gunner_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Gunner_JUMP_HEIGHT_Level" , Gunner_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Gunner_BULLET_COUNT_Level" , Gunner_BULLET_COUNT_Level);
		ObscuredPrefs.SetInt("Gunner_POWER_Level" , Gunner_POWER_Level);
		ObscuredPrefs.SetInt("Gunner_SHOT_SPEED_Level" , Gunner_SHOT_SPEED_Level);
		// The Sniper group follows the Gunner layout but stores range in place of shot speed.
		ObscuredPrefs.SetInt("Sniper_HP_Level" , Sniper_HP_Level);
		ObscuredPrefs.SetInt("Sniper_MOVE_SPEED_Level" , Sniper_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Sniper_JUMP_HEIGHT_Level" , Sniper_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Sniper_BULLET_COUNT_Level" , Sniper_BULLET_COUNT_Level);
		ObscuredPrefs.SetInt("Sniper_POWER_Level" , Sniper_POWER_Level);
		ObscuredPrefs.SetInt("Sniper_RANGE_Level" , Sniper_RANGE_Level);
		// The Turreter group is the only one with no jump height key, so it holds five entries.
		ObscuredPrefs.SetInt("Turreter_HP_Level" , Turreter_HP_Level);
		ObscuredPrefs.SetInt("Turreter_MOVE_SPEED_Level" , Turreter_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Turreter_BULLET_COUNT_Level" , Turreter_BULLET_COUNT_Level);
		ObscuredPrefs.SetInt("Turreter_POWER_Level" , Turreter_POWER_Level);
		ObscuredPrefs.SetInt("Turreter_SHOT_SPEED_Level" , Turreter_SHOT_SPEED_Level);
		// The Bomber group has seven keys, covering bomb count, power, range and bomb size as well
		// as the usual movement stats.
		ObscuredPrefs.SetInt("Bomber_HP_Level" , Bomber_HP_Level);
		ObscuredPrefs.SetInt("Bomber_MOVE_SPEED_Level" , Bomber_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Bomber_JUMP_HEIGHT_Level" , Bomber_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Bomber_BOMB_COUNT_Level" , Bomber_BOMB_COUNT_Level);
		ObscuredPrefs.SetInt("Bomber_POWER_Level" , Bomber_POWER_Level);
		ObscuredPrefs.SetInt("Bomber_RANGE_Level" , Bomber_RANGE_Level);
		ObscuredPrefs.SetInt("Bomber_BOMB_SIZE_Level" , Bomber_BOMB_SIZE_Level);
		// The Sworder group has six keys, two of which are for its sword.
		ObscuredPrefs.SetInt("Sworder_HP_Level" , Sworder_HP_Level);
		ObscuredPrefs.SetInt("Sworder_MOVE_SPEED_Level" , Sworder_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Sworder_JUMP_HEIGHT_Level" , Sworder_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Sworder_POWER_Level" , Sworder_POWER_Level);
		ObscuredPrefs.SetInt("Sworder_SWORD_HP_Level" , Sworder_SWORD_HP_Level);
		ObscuredPrefs.SetInt("Sworder_SWORD_SIZE_Level" , Sworder_SWORD_SIZE_Level);
		// The Shotgunner group matches the Gunner group key for key, apart from the prefix.
		ObscuredPrefs.SetInt("Shotgunner_HP_Level" , Shotgunner_HP_Level);
		ObscuredPrefs.SetInt("Shotgunner_MOVE_SPEED_Level" , Shotgunner_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Shotgunner_JUMP_HEIGHT_Level" , Shotgunner_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Shotgunner_BULLET_COUNT_Level" , Shotgunner_BULLET_COUNT_Level);
		ObscuredPrefs.SetInt("Shotgunner_POWER_Level" , Shotgunner_POWER_Level);
		ObscuredPrefs.SetInt("Shotgunner_SHOT_SPEED_Level" , Shotgunner_SHOT_SPEED_Level);
		// The AirStriker group has seven keys, the Gunner set plus knockback.
		ObscuredPrefs.SetInt("AirStriker_HP_Level" , AirStriker_HP_Level);
		ObscuredPrefs.SetInt("AirStriker_MOVE_SPEED_Level" , AirStriker_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("AirStriker_JUMP_HEIGHT_Level" , AirStriker_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("AirStriker_BULLET_COUNT_Level" , AirStriker_BULLET_COUNT_Level);
		ObscuredPrefs.SetInt("AirStriker_POWER_Level" , AirStriker_POWER_Level);
		ObscuredPrefs.SetInt("AirStriker_SHOT_SPEED_Level" , AirStriker_SHOT_SPEED_Level);
		ObscuredPrefs.SetInt("AirStriker_KNOCKBACK_Level" , AirStriker_KNOCKBACK_Level);
		// The Archer group holds six keys, with arrow count in the slot other shooters use for
		// bullet count.
		ObscuredPrefs.SetInt("Archer_HP_Level" , Archer_HP_Level);
		ObscuredPrefs.SetInt("Archer_MOVE_SPEED_Level" , Archer_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Archer_JUMP_HEIGHT_Level" , Archer_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Archer_ARROW_COUNT_Level" , Archer_ARROW_COUNT_Level);
		ObscuredPrefs.SetInt("Archer_POWER_Level" , Archer_POWER_Level);
		ObscuredPrefs.SetInt("Archer_SHOT_SPEED_Level" , Archer_SHOT_SPEED_Level);
		// The RedArcher group mirrors the Archer keys exactly under its own prefix, so the two
		// units' levels are stored separately.
		ObscuredPrefs.SetInt("RedArcher_HP_Level" , RedArcher_HP_Level);
		ObscuredPrefs.SetInt("RedArcher_MOVE_SPEED_Level" , RedArcher_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("RedArcher_JUMP_HEIGHT_Level" , RedArcher_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("RedArcher_ARROW_COUNT_Level" , RedArcher_ARROW_COUNT_Level);
		ObscuredPrefs.SetInt("RedArcher_POWER_Level" , RedArcher_POWER_Level);
		ObscuredPrefs.SetInt("RedArcher_SHOT_SPEED_Level" , RedArcher_SHOT_SPEED_Level);
		// The BigSworder group has five keys and, unlike Sworder, has no sword HP entry.
		ObscuredPrefs.SetInt("BigSworder_HP_Level" , BigSworder_HP_Level);
		ObscuredPrefs.SetInt("BigSworder_MOVE_SPEED_Level" , BigSworder_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("BigSworder_JUMP_HEIGHT_Level" , BigSworder_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("BigSworder_POWER_Level" , BigSworder_POWER_Level);
		ObscuredPrefs.SetInt("BigSworder_SWORD_SIZE_Level" , BigSworder_SWORD_SIZE_Level);
		// The GunSworder group has seven keys. POWER and SHOT_POWER are separate keys, so its two
		// attack levels are saved independently.
		ObscuredPrefs.SetInt("GunSworder_HP_Level" , GunSworder_HP_Level);
		ObscuredPrefs.SetInt("GunSworder_MOVE_SPEED_Level" , GunSworder_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("GunSworder_JUMP_HEIGHT_Level" , GunSworder_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("GunSworder_POWER_Level" , GunSworder_POWER_Level);
		ObscuredPrefs.SetInt("GunSworder_SWORD_SIZE_Level" , GunSworder_SWORD_SIZE_Level);
		ObscuredPrefs.SetInt("GunSworder_SHOT_POWER_Level" , GunSworder_SHOT_POWER_Level);
		ObscuredPrefs.SetInt("GunSworder_BULLET_COUNT_Level" , GunSworder_BULLET_COUNT_Level);
		// The Sickler group has six keys, ending with a rage speed entry.
		ObscuredPrefs.SetInt("Sickler_HP_Level" , Sickler_HP_Level);
		ObscuredPrefs.SetInt("Sickler_MOVE_SPEED_Level" , Sickler_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Sickler_JUMP_HEIGHT_Level" , Sickler_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Sickler_POWER_Level" , Sickler_POWER_Level);
		ObscuredPrefs.SetInt("Sickler_SWORD_SIZE_Level" , Sickler_SWORD_SIZE_Level);
		ObscuredPrefs.SetInt("Sickler_RAGE_SPEED_Level" , Sickler_RAGE_SPEED_Level);
		// The Axer group uses the same six key suffixes as Sickler.
		ObscuredPrefs.SetInt("Axer_HP_Level" , Axer_HP_Level);
		ObscuredPrefs.SetInt("Axer_MOVE_SPEED_Level" , Axer_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Axer_JUMP_HEIGHT_Level" , Axer_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Axer_POWER_Level" , Axer_POWER_Level);
		ObscuredPrefs.SetInt("Axer_SWORD_SIZE_Level" , Axer_SWORD_SIZE_Level);
		ObscuredPrefs.SetInt("Axer_RAGE_SPEED_Level" , Axer_RAGE_SPEED_Level);
		// The Wizard group has seven keys: the movement stats, power, magic speed, and the two
		// mana stats.
		ObscuredPrefs.SetInt("Wizard_HP_Level" , Wizard_HP_Level);
		ObscuredPrefs.SetInt("Wizard_MOVE_SPEED_Level" , Wizard_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Wizard_JUMP_HEIGHT_Level" , Wizard_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Wizard_POWER_Level" , Wizard_POWER_Level);
		ObscuredPrefs.SetInt("Wizard_MAGIC_SPEED_Level" , Wizard_MAGIC_SPEED_Level);
		ObscuredPrefs.SetInt("Wizard_MANA_REGEN_SPEED_Level" , Wizard_MANA_REGEN_SPEED_Level);
		ObscuredPrefs.SetInt("Wizard_MP_Level" , Wizard_MP_Level);
		// The Icer group keeps the Wizard layout without the magic speed entry, for six keys.
		ObscuredPrefs.SetInt("Icer_HP_Level" , Icer_HP_Level);
		ObscuredPrefs.SetInt("Icer_MOVE_SPEED_Level" , Icer_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Icer_JUMP_HEIGHT_Level" , Icer_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Icer_POWER_Level" , Icer_POWER_Level);
		ObscuredPrefs.SetInt("Icer_MANA_REGEN_SPEED_Level" , Icer_MANA_REGEN_SPEED_Level);
		ObscuredPrefs.SetInt("Icer_MP_Level" , Icer_MP_Level);
		// The Ninja group stores the same six suffixes as Icer.
		ObscuredPrefs.SetInt("Ninja_HP_Level" , Ninja_HP_Level);
		ObscuredPrefs.SetInt("Ninja_MOVE_SPEED_Level" , Ninja_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Ninja_JUMP_HEIGHT_Level" , Ninja_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Ninja_POWER_Level" , Ninja_POWER_Level);
		ObscuredPrefs.SetInt("Ninja_MANA_REGEN_SPEED_Level" , Ninja_MANA_REGEN_SPEED_Level);
		ObscuredPrefs.SetInt("Ninja_MP_Level" , Ninja_MP_Level);
		// The Hunter group is the final block and repeats the Icer and Ninja layout. With it, the
		// total comes to 110 keys across eighteen units.
		ObscuredPrefs.SetInt("Hunter_HP_Level" , Hunter_HP_Level);
		ObscuredPrefs.SetInt("Hunter_MOVE_SPEED_Level" , Hunter_MOVE_SPEED_Level);
		ObscuredPrefs.SetInt("Hunter_JUMP_HEIGHT_Level" , Hunter_JUMP_HEIGHT_Level);
		ObscuredPrefs.SetInt("Hunter_POWER_Level" , Hunter_POWER_Level);
		ObscuredPrefs.SetInt("Hunter_MANA_REGEN_SPEED_Level" , Hunter_MANA_REGEN_SPEED_Level);
		ObscuredPrefs.SetInt("Hunter_MP_Level" , Hunter_MP_Level);
	}
		
}
