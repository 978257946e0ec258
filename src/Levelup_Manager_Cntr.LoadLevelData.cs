/*
 * Restores every unit's saved upgrade levels from ObscuredPrefs into this manager's level fields,
 * one integer per stat. Load_Level_Data reads fixed string keys grouped by unit type, and each key
 * is spelled exactly like the field it fills. It only reads: nothing here writes back, clamps or
 * validates, so whatever integer sits under a key becomes that level. The fields are declared in
 * other parts of this partial class and shared with the rest of the manager, so any code that
 * reads them before this runs sees whatever they held before.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Every assignment is independent, so the order of the blocks has no effect. The one-argument
    /// GetInt returns 0 for a key that was never saved, so on a fresh install every stat loads as
    /// level 0 rather than failing.
    /// </summary>
    private void Load_Level_Data()
    {
        // Defender has six stats, including shield HP, shield size and knockback. Any code that
        // saves these levels must use the same key strings, and renaming a key here leaves older
        // saved data under the old name, so that stat reads as 0 for existing players.
        Defender_HP_Level = ObscuredPrefs.GetInt("Defender_HP_Level");
        Defender_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Defender_MOVE_SPEED_Level");
        Defender_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Defender_JUMP_HEIGHT_Level");
        Defender_SHIELD_HP_Level = ObscuredPrefs.GetInt("Defender_SHIELD_HP_Level");
        Defender_SHIELD_SIZE_Level = ObscuredPrefs.GetInt("Defender_SHIELD_SIZE_Level");
        Defender_KNOCKBACK_Level = ObscuredPrefs.GetInt("Defender_KNOCKBACK_Level");

        // Gunner loads six stats: HP, movement, jump, bullet count, power and shot speed.
        Gunner_HP_Level = ObscuredPrefs.GetInt("Gunner_HP_Level");
        Gunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Gunner_MOVE_SPEED_Level");
        Gunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Gunner_JUMP_HEIGHT_Level");
        Gunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Gunner_BULLET_COUNT_Level");
        Gunner_POWER_Level = ObscuredPrefs.GetInt("Gunner_POWER_Level");
        Gunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Gunner_SHOT_SPEED_Level");

        // Sniper has the same six slots as Gunner, except that range takes the place of shot
        // speed.
        Sniper_HP_Level = ObscuredPrefs.GetInt("Sniper_HP_Level");
        Sniper_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sniper_MOVE_SPEED_Level");
        Sniper_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sniper_JUMP_HEIGHT_Level");
        Sniper_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Sniper_BULLET_COUNT_Level");
        Sniper_POWER_Level = ObscuredPrefs.GetInt("Sniper_POWER_Level");
        Sniper_RANGE_Level = ObscuredPrefs.GetInt("Sniper_RANGE_Level");


        // Turreter loads only five stats because it has no jump height key. Adding one here would
        // also need a matching field elsewhere in the class.
        Turreter_HP_Level = ObscuredPrefs.GetInt("Turreter_HP_Level");
        Turreter_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Turreter_MOVE_SPEED_Level");
        Turreter_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Turreter_BULLET_COUNT_Level");
        Turreter_POWER_Level = ObscuredPrefs.GetInt("Turreter_POWER_Level");
        Turreter_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Turreter_SHOT_SPEED_Level");

        // Bomber has seven keys, the most of the ranged units, with bomb count, range and bomb
        // size alongside the shared HP, movement, jump and power.
        Bomber_HP_Level = ObscuredPrefs.GetInt("Bomber_HP_Level");
        Bomber_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Bomber_MOVE_SPEED_Level");
        Bomber_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Bomber_JUMP_HEIGHT_Level");
        Bomber_BOMB_COUNT_Level = ObscuredPrefs.GetInt("Bomber_BOMB_COUNT_Level");
        Bomber_POWER_Level = ObscuredPrefs.GetInt("Bomber_POWER_Level");
        Bomber_RANGE_Level = ObscuredPrefs.GetInt("Bomber_RANGE_Level");
        Bomber_BOMB_SIZE_Level = ObscuredPrefs.GetInt("Bomber_BOMB_SIZE_Level");

        // Sworder's melee block reads both sword HP and sword size.
        Sworder_HP_Level = ObscuredPrefs.GetInt("Sworder_HP_Level");
        Sworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sworder_MOVE_SPEED_Level");
        Sworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sworder_JUMP_HEIGHT_Level");
        Sworder_POWER_Level = ObscuredPrefs.GetInt("Sworder_POWER_Level");
        Sworder_SWORD_HP_Level = ObscuredPrefs.GetInt("Sworder_SWORD_HP_Level");
        Sworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sworder_SWORD_SIZE_Level");

        // Shotgunner reads the same six stat names as Gunner, but its keys have their own prefix,
        // so the two units level independently.
        Shotgunner_HP_Level = ObscuredPrefs.GetInt("Shotgunner_HP_Level");
        Shotgunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Shotgunner_MOVE_SPEED_Level");
        Shotgunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Shotgunner_JUMP_HEIGHT_Level");
        Shotgunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Shotgunner_BULLET_COUNT_Level");
        Shotgunner_POWER_Level = ObscuredPrefs.GetInt("Shotgunner_POWER_Level");
        Shotgunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Shotgunner_SHOT_SPEED_Level");

        // AirStriker takes Gunner's six stats and adds knockback, for seven in total.
        AirStriker_HP_Level = ObscuredPrefs.GetInt("AirStriker_HP_Level");
        AirStriker_MOVE_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_MOVE_SPEED_Level");
        AirStriker_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("AirStriker_JUMP_HEIGHT_Level");
        AirStriker_BULLET_COUNT_Level = ObscuredPrefs.GetInt("AirStriker_BULLET_COUNT_Level");
        AirStriker_POWER_Level = ObscuredPrefs.GetInt("AirStriker_POWER_Level");
        AirStriker_SHOT_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_SHOT_SPEED_Level");
        AirStriker_KNOCKBACK_Level = ObscuredPrefs.GetInt("AirStriker_KNOCKBACK_Level");

        // Archer uses arrow count where the gun units use bullet count.
        Archer_HP_Level = ObscuredPrefs.GetInt("Archer_HP_Level");
        Archer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Archer_MOVE_SPEED_Level");
        Archer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Archer_JUMP_HEIGHT_Level");
        Archer_ARROW_COUNT_Level = ObscuredPrefs.GetInt("Archer_ARROW_COUNT_Level");
        Archer_POWER_Level = ObscuredPrefs.GetInt("Archer_POWER_Level");
        Archer_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Archer_SHOT_SPEED_Level");

        // RedArcher has the same six stat names as Archer, but its separate keys keep the two
        // units' progress apart.
        RedArcher_HP_Level = ObscuredPrefs.GetInt("RedArcher_HP_Level");
        RedArcher_MOVE_SPEED_Level = ObscuredPrefs.GetInt("RedArcher_MOVE_SPEED_Level");
        RedArcher_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("RedArcher_JUMP_HEIGHT_Level");
        RedArcher_ARROW_COUNT_Level = ObscuredPrefs.GetInt("RedArcher_ARROW_COUNT_Level");
        RedArcher_POWER_Level = ObscuredPrefs.GetInt("RedArcher_POWER_Level");
        RedArcher_SHOT_SPEED_Level = ObscuredPrefs.GetInt("RedArcher_SHOT_SPEED_Level");

        // BigSworder loads five stats. It has sword size but, unlike Sworder, no sword HP key.
        BigSworder_HP_Level = ObscuredPrefs.GetInt("BigSworder_HP_Level");
        BigSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("BigSworder_MOVE_SPEED_Level");
        BigSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("BigSworder_JUMP_HEIGHT_Level");
        BigSworder_POWER_Level = ObscuredPrefs.GetInt("BigSworder_POWER_Level");
        BigSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("BigSworder_SWORD_SIZE_Level");

        // GunSworder has seven stats. Its SHOT_POWER key is separate from POWER, so its ranged and
        // melee strength are stored and loaded as different levels.
        GunSworder_HP_Level = ObscuredPrefs.GetInt("GunSworder_HP_Level");
        GunSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("GunSworder_MOVE_SPEED_Level");
        GunSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("GunSworder_JUMP_HEIGHT_Level");
        GunSworder_POWER_Level = ObscuredPrefs.GetInt("GunSworder_POWER_Level");
        GunSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("GunSworder_SWORD_SIZE_Level");
        GunSworder_SHOT_POWER_Level = ObscuredPrefs.GetInt("GunSworder_SHOT_POWER_Level");
        GunSworder_BULLET_COUNT_Level = ObscuredPrefs.GetInt("GunSworder_BULLET_COUNT_Level");

        // Sickler pairs sword size with a rage speed stat.
        Sickler_HP_Level = ObscuredPrefs.GetInt("Sickler_HP_Level");
        Sickler_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_MOVE_SPEED_Level");
        Sickler_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sickler_JUMP_HEIGHT_Level");
        Sickler_POWER_Level = ObscuredPrefs.GetInt("Sickler_POWER_Level");
        Sickler_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sickler_SWORD_SIZE_Level");
        Sickler_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_RAGE_SPEED_Level");

        // Axer reads the same six stat names as Sickler, including the SWORD_SIZE key for its
        // weapon size.
        Axer_HP_Level = ObscuredPrefs.GetInt("Axer_HP_Level");
        Axer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Axer_MOVE_SPEED_Level");
        Axer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Axer_JUMP_HEIGHT_Level");
        Axer_POWER_Level = ObscuredPrefs.GetInt("Axer_POWER_Level");
        Axer_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Axer_SWORD_SIZE_Level");
        Axer_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Axer_RAGE_SPEED_Level");

        // Wizard has seven stats, the only block with MAGIC_SPEED, next to mana regen speed and
        // MP.
        Wizard_HP_Level = ObscuredPrefs.GetInt("Wizard_HP_Level");
        Wizard_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MOVE_SPEED_Level");
        Wizard_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Wizard_JUMP_HEIGHT_Level");
        Wizard_POWER_Level = ObscuredPrefs.GetInt("Wizard_POWER_Level");
        Wizard_MAGIC_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MAGIC_SPEED_Level");
        Wizard_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MANA_REGEN_SPEED_Level");
        Wizard_MP_Level = ObscuredPrefs.GetInt("Wizard_MP_Level");

        // Icer has six stats: Wizard's set without magic speed.
        Icer_HP_Level = ObscuredPrefs.GetInt("Icer_HP_Level");
        Icer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Icer_MOVE_SPEED_Level");
        Icer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Icer_JUMP_HEIGHT_Level");
        Icer_POWER_Level = ObscuredPrefs.GetInt("Icer_POWER_Level");
        Icer_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Icer_MANA_REGEN_SPEED_Level");
        Icer_MP_Level = ObscuredPrefs.GetInt("Icer_MP_Level");

        // Ninja uses the same six stat names as Icer under its own prefix.
        Ninja_HP_Level = ObscuredPrefs.GetInt("Ninja_HP_Level");
        Ninja_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Ninja_MOVE_SPEED_Level");
        Ninja_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Ninja_JUMP_HEIGHT_Level");
        Ninja_POWER_Level = ObscuredPrefs.GetInt("Ninja_POWER_Level");
        Ninja_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Ninja_MANA_REGEN_SPEED_Level");
        Ninja_MP_Level = ObscuredPrefs.GetInt("Ninja_MP_Level");

        // Hunter is the last block and also uses the mana-based six-stat set. A new unit needs a
        // block like this one plus matching fields, or its levels will never be restored.
        Hunter_HP_Level = ObscuredPrefs.GetInt("Hunter_HP_Level");
        Hunter_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Hunter_MOVE_SPEED_Level");
        Hunter_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Hunter_JUMP_HEIGHT_Level");
        Hunter_POWER_Level = ObscuredPrefs.GetInt("Hunter_POWER_Level");
        Hunter_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Hunter_MANA_REGEN_SPEED_Level");
        Hunter_MP_Level = ObscuredPrefs.GetInt("Hunter_MP_Level");
    }
}
