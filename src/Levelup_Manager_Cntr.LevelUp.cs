/*
 * Applies one level change to one stat of one character class, after four guards that must all
 * pass in a fixed order: a stat is selected, its stored level is not at Max_Level, Price_Star does
 * not exceed Can_Star, and Price_Medal does not exceed the stored Medal_Count. A failing guard
 * closes Levelup_Confirm_Window, sends one chat message through Chat_Princess and returns without
 * changing anything. When the guards pass, a two-level switch on Selected_Class and Slelected_Stat
 * picks one per-class level field and moves it one step, kept inside 0..Max_Level. The shared arr
 * buffer carries every chat message. A success message and the SaveData, Show_Stat_Level,
 * DoCheckOutPrice and GetHave calls end each call that gets past the guards.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {
    #region // My Methods
    /// <summary>
    /// UpOrDown picks the direction. Only the exact, case-sensitive string "UP" raises; any other
    /// non-null value, such as "DOWN" or "up", lowers. Selected_Class, Slelected_Stat, Price_Star,
    /// Can_Star, Price_Medal and Max_Level are fields read here but set elsewhere, so they must
    /// hold the intended values before the call. Nothing is returned. The result shows only in the
    /// level field, the chat message and the closing calls.
    /// </summary>
    public void LevelUp(string UpOrDown)
    {
        // An empty Slelected_Stat means no stat has been picked yet. Equals is called on the field
        // itself, so a null Slelected_Stat throws here instead of taking this branch.
        if (Slelected_Stat.Equals(string.Empty))
        {
            // Each of the four refusal paths closes the confirmation window before the chat
            // message is built. The window therefore does not stay open behind a refusal.
            Levelup_Confirm_Window.SetActive(false);
            // arr is a field shared by every message in this method. Clearing it first keeps
            // entries left from an earlier message from being sent again with this one.
            arr.Clear();
            // Entries are added in pairs: a tag string first, then the text returned by LC.GetText
            // for a key. This refusal sends a single pair tagged "Normal".
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_17"));
            // SendMessage is Unity's by-name dispatch. It invokes a method named Say on the
            // components of the Chat_Princess game object and passes arr as its one argument.
            // Nothing at compile time ties the string "Say" to a real method, so renaming that
            // receiver breaks these messages without a compile error.
            Chat_Princess.SendMessage("Say", arr);
            // Returning here skips the switch and the closing calls, so no level field changes,
            // SaveData is not called and the display is not refreshed.
            return;
        }
        // The key is class, underscore, stat, then "_Level". For Selected_Class "Gunner" and
        // Slelected_Stat "POWER" it is "Gunner_POWER_Level". This guard reads the stored value,
        // not the in-memory field the switch changes below. Only an exact match with Max_Level
        // stops the call. The guard runs before the direction is looked at, so a stat whose stored
        // level equals Max_Level is refused even when UpOrDown asks to lower it.
        if(ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level").Equals(Max_Level))
        {
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_18"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // The star guard refuses only when the price is strictly greater than what is available.
        // With Price_Star 5 and Can_Star 3 it stops here. With both at 3 it passes. Like every
        // guard above the switch, it applies to lowering as well as raising.
        if(Price_Star > Can_Star)
        {
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            // This refusal builds a two-pair message, a "Cry" pair followed by a "Normal" pair, so
            // arr holds four entries when it is sent.
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_19"));
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_20"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // Unlike the star guard, which compares against the Can_Star field, the medal guard reads
        // Medal_Count fresh from ObscuredPrefs on each call. With Price_Medal 2 and a stored count
        // of 1 it refuses. GetInt returns 0 for a key that was never written, so in that case any
        // positive Price_Medal refuses.
        if(Price_Medal > ObscuredPrefs.GetInt("Medal_Count"))
        {
            Levelup_Confirm_Window.SetActive(false);
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_21"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
        // The outer switch matches Selected_Class by ordinal, case-sensitive string comparison
        // against eighteen class labels and has no default. A class spelled any other way, or a
        // null class, matches nothing and changes no field. Control still falls through to the
        // success message and the closing calls below.
        switch (Selected_Class)
        {
            #region // Defender Class
            // Defender is the one class without a POWER case. Its six stats are HP, MOVE_SPEED,
            // JUMP_HEIGHT, SHIELD_HP, SHIELD_SIZE and KNOCKBACK, so selecting "POWER" for a
            // Defender leaves the inner switch with nothing changed.
            case "Defender":
                // Each inner switch matches Slelected_Stat only against the stat names listed for
                // that class. Each case writes one field named class_STAT_Level, the same pattern
                // as the stored key read by the max guard at the top.
                switch (Slelected_Stat)
                {
                    // HP and MOVE_SPEED are the only stat names listed under all eighteen classes.
                    // They are therefore the only selections that reach a field whichever class is
                    // chosen.
                    case "HP":
                        // UpOrDown is first touched here, after both switches have matched. A null
                        // UpOrDown therefore throws only for a matched class and stat, never on
                        // the refusal or unmatched paths.
                        if (UpOrDown.Equals("UP"))
                        {
                            // Raising is capped at Max_Level. With Max_Level 10, a level of 9
                            // becomes 10, while a level of 10 stays 10. The stored-value guard at
                            // the top already refused a stored level equal to Max_Level, so this
                            // cap is what holds the field when it and the stored value disagree.
                            if (Defender_HP_Level < Max_Level)
                            {
                                Defender_HP_Level++;
                            }
                        }
                        else
                        {
                            // Lowering stops at 0: a level of 1 becomes 0 and a level of 0 stays
                            // 0. No field can be driven negative through this method.
                            if (Defender_HP_Level > 0)
                            {
                                Defender_HP_Level--;
                            }
                        }
                        // C# does not allow one case to fall into the next, so each matched stat
                        // ends here having touched exactly one field.
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Defender_MOVE_SPEED_Level < Max_Level)
                            {
                                Defender_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Defender_MOVE_SPEED_Level > 0)
                            {
                                Defender_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    // JUMP_HEIGHT is listed under seventeen classes, every one except Turreter.
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Defender_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Defender_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Defender_JUMP_HEIGHT_Level > 0)
                            {
                                Defender_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    // SHIELD_HP appears only under Defender. Choosing it for any other class
                    // matches no inner case.
                    case "SHIELD_HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Defender_SHIELD_HP_Level < Max_Level)
                            {
                                Defender_SHIELD_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Defender_SHIELD_HP_Level > 0)
                            {
                                Defender_SHIELD_HP_Level--;
                            }
                        }
                        break;
                    // SHIELD_SIZE, like SHIELD_HP, belongs to Defender alone. The sword classes
                    // use SWORD_SIZE instead, which never matches this label.
                    case "SHIELD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Defender_SHIELD_SIZE_Level < Max_Level)
                            {
                                Defender_SHIELD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (Defender_SHIELD_SIZE_Level > 0)
                            {
                                Defender_SHIELD_SIZE_Level--;
                            }
                        }
                        break;
                    // KNOCKBACK is listed under Defender and AirStriker, and each class writes its
                    // own field. Raising Defender_KNOCKBACK_Level leaves
                    // AirStriker_KNOCKBACK_Level untouched.
                    case "KNOCKBACK":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Defender_KNOCKBACK_Level < Max_Level)
                            {
                                Defender_KNOCKBACK_Level++;
                            }
                        }
                        else
                        {
                            if (Defender_KNOCKBACK_Level > 0)
                            {
                                Defender_KNOCKBACK_Level--;
                            }
                        }
                        break;
                }
                // Ending the Defender case of the outer switch here keeps control from reaching
                // any other class's stats. The next stop is the closing calls after the switch.
                break;
            #endregion // Defender Class
            #region // Gunner Class
            // Gunner has six stats: HP, MOVE_SPEED, JUMP_HEIGHT, BULLET_COUNT, POWER and
            // SHOT_SPEED. For example, "BULLET_COUNT" with UpOrDown "UP",
            // Gunner_BULLET_COUNT_Level 3 and Max_Level 5 leaves the level at 4.
            case "Gunner":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_HP_Level < Max_Level)
                            {
                                Gunner_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_HP_Level > 0)
                            {
                                Gunner_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_MOVE_SPEED_Level < Max_Level)
                            {
                                Gunner_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_MOVE_SPEED_Level > 0)
                            {
                                Gunner_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Gunner_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_JUMP_HEIGHT_Level > 0)
                            {
                                Gunner_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    // BULLET_COUNT is listed under six classes: Gunner, Sniper, Turreter,
                    // Shotgunner, AirStriker and GunSworder. Each has its own field.
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_BULLET_COUNT_Level < Max_Level)
                            {
                                Gunner_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_BULLET_COUNT_Level > 0)
                            {
                                Gunner_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                    // POWER is listed under seventeen classes, all except Defender.
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_POWER_Level < Max_Level)
                            {
                                // A worked raise: Gunner_POWER_Level 0 with Max_Level 3 becomes 1
                                // after this call. Reaching 3 takes two more calls that each pass
                                // the guards.
                                Gunner_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_POWER_Level > 0)
                            {
                                Gunner_POWER_Level--;
                            }
                        }
                        break;
                    // SHOT_SPEED appears under Gunner, Turreter, Shotgunner, AirStriker, Archer
                    // and RedArcher. The archer classes use it alongside ARROW_COUNT rather than
                    // BULLET_COUNT.
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Gunner_SHOT_SPEED_Level < Max_Level)
                            {
                                Gunner_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Gunner_SHOT_SPEED_Level > 0)
                            {
                                Gunner_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Gunner Class
            #region // Sniper Class
            // Sniper lists the same names as Gunner except that RANGE takes the place of
            // SHOT_SPEED. A "SHOT_SPEED" selection for Sniper matches nothing.
            case "Sniper":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_HP_Level < Max_Level)
                            {
                                Sniper_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Sniper_HP_Level > 0)
                            {
                                Sniper_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_MOVE_SPEED_Level < Max_Level)
                            {
                                Sniper_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Sniper_MOVE_SPEED_Level > 0)
                            {
                                Sniper_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sniper_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Sniper_JUMP_HEIGHT_Level > 0)
                            {
                                Sniper_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_BULLET_COUNT_Level < Max_Level)
                            {
                                Sniper_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Sniper_BULLET_COUNT_Level > 0)
                            {
                                Sniper_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_POWER_Level < Max_Level)
                            {
                                Sniper_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Sniper_POWER_Level > 0)
                            {
                                Sniper_POWER_Level--;
                            }
                        }
                        break;
                    // RANGE is listed only under Sniper and Bomber.
                    case "RANGE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sniper_RANGE_Level < Max_Level)
                            {
                                Sniper_RANGE_Level++;
                            }
                        }
                        else
                        {
                            // A worked lower: Sniper_RANGE_Level 2 with UpOrDown "DOWN" becomes 1.
                            // The refusal guards above still apply first, so the star and medal
                            // prices must be affordable even for this step down.
                            if (Sniper_RANGE_Level > 0)
                            {
                                Sniper_RANGE_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Sniper Class
            #region // Turreter Class
            // Turreter has five stats and is the only class with no JUMP_HEIGHT case. Selecting
            // JUMP_HEIGHT for it changes no field but still reaches the success message.
            case "Turreter":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Turreter_HP_Level < Max_Level)
                            {
                                Turreter_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Turreter_HP_Level > 0)
                            {
                                Turreter_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Turreter_MOVE_SPEED_Level < Max_Level)
                            {
                                Turreter_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Turreter_MOVE_SPEED_Level > 0)
                            {
                                Turreter_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    // Turreter's case list has no JUMP_HEIGHT between MOVE_SPEED and BULLET_COUNT.
                    // Case order has no effect on matching, because each label is a distinct
                    // constant and a duplicate label would not compile.
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Turreter_BULLET_COUNT_Level < Max_Level)
                            {
                                Turreter_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Turreter_BULLET_COUNT_Level > 0)
                            {
                                Turreter_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Turreter_POWER_Level < Max_Level)
                            {
                                Turreter_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Turreter_POWER_Level > 0)
                            {
                                Turreter_POWER_Level--;
                            }
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Turreter_SHOT_SPEED_Level < Max_Level)
                            {
                                Turreter_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Turreter_SHOT_SPEED_Level > 0)
                            {
                                Turreter_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Turreter Class
            #region // Bomber Class
            // Bomber has seven stats. It is the only class with BOMB_COUNT and BOMB_SIZE, and it
            // shares RANGE with Sniper.
            case "Bomber":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_HP_Level < Max_Level)
                            {
                                Bomber_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_HP_Level > 0)
                            {
                                Bomber_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_MOVE_SPEED_Level < Max_Level)
                            {
                                Bomber_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_MOVE_SPEED_Level > 0)
                            {
                                Bomber_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Bomber_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_JUMP_HEIGHT_Level > 0)
                            {
                                Bomber_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    // BOMB_COUNT is Bomber's counterpart to BULLET_COUNT, and the two names do not
                    // match each other. "BULLET_COUNT" for Bomber changes nothing.
                    case "BOMB_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_BOMB_COUNT_Level < Max_Level)
                            {
                                Bomber_BOMB_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_BOMB_COUNT_Level > 0)
                            {
                                Bomber_BOMB_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_POWER_Level < Max_Level)
                            {
                                Bomber_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_POWER_Level > 0)
                            {
                                Bomber_POWER_Level--;
                            }
                        }
                        break;
                    case "RANGE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_RANGE_Level < Max_Level)
                            {
                                Bomber_RANGE_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_RANGE_Level > 0)
                            {
                                Bomber_RANGE_Level--;
                            }
                        }
                        break;
                    // BOMB_SIZE is the seventh Bomber case and exists under no other class.
                    case "BOMB_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Bomber_BOMB_SIZE_Level < Max_Level)
                            {
                                Bomber_BOMB_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (Bomber_BOMB_SIZE_Level > 0)
                            {
                                Bomber_BOMB_SIZE_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Bomber Class
            #region // Sworder Class
            // Sworder's six stats include SWORD_HP, found under no other class, and SWORD_SIZE.
            // SWORD_SIZE is also listed under BigSworder, GunSworder, Sickler and Axer.
            case "Sworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_HP_Level < Max_Level)
                            {
                                Sworder_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_HP_Level > 0)
                            {
                                Sworder_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_MOVE_SPEED_Level < Max_Level)
                            {
                                Sworder_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_MOVE_SPEED_Level > 0)
                            {
                                Sworder_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_JUMP_HEIGHT_Level > 0)
                            {
                                Sworder_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_POWER_Level < Max_Level)
                            {
                                Sworder_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_POWER_Level > 0)
                            {
                                Sworder_POWER_Level--;
                            }
                        }
                        break;
                    // SWORD_HP is unique to Sworder. BigSworder, GunSworder, Sickler and Axer list
                    // SWORD_SIZE but not SWORD_HP.
                    case "SWORD_HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_SWORD_HP_Level < Max_Level)
                            {
                                Sworder_SWORD_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_SWORD_HP_Level > 0)
                            {
                                Sworder_SWORD_HP_Level--;
                            }
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sworder_SWORD_SIZE_Level < Max_Level)
                            {
                                Sworder_SWORD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (Sworder_SWORD_SIZE_Level > 0)
                            {
                                Sworder_SWORD_SIZE_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Sworder Class
            #region // Shotgunner Class
            // Shotgunner lists exactly the same six stat names as Gunner, but every case writes a
            // Shotgunner_ field. A Gunner level and a Shotgunner level for the same stat name are
            // kept and changed separately.
            case "Shotgunner":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_HP_Level < Max_Level)
                            {
                                Shotgunner_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_HP_Level > 0)
                            {
                                Shotgunner_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_MOVE_SPEED_Level < Max_Level)
                            {
                                Shotgunner_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_MOVE_SPEED_Level > 0)
                            {
                                Shotgunner_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Shotgunner_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_JUMP_HEIGHT_Level > 0)
                            {
                                Shotgunner_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_BULLET_COUNT_Level < Max_Level)
                            {
                                Shotgunner_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_BULLET_COUNT_Level > 0)
                            {
                                Shotgunner_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_POWER_Level < Max_Level)
                            {
                                Shotgunner_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_POWER_Level > 0)
                            {
                                Shotgunner_POWER_Level--;
                            }
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Shotgunner_SHOT_SPEED_Level < Max_Level)
                            {
                                // A worked raise at the cap: with Max_Level 4 and
                                // Shotgunner_SHOT_SPEED_Level already 4, this line is skipped. The
                                // call still ends with the "Happy" message and the closing calls.
                                Shotgunner_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Shotgunner_SHOT_SPEED_Level > 0)
                            {
                                Shotgunner_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Shotgunner Class
            #region // AirStriker Class
            // AirStriker has seven stats: Gunner's six plus KNOCKBACK, which it shares with
            // Defender.
            case "AirStriker":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_HP_Level < Max_Level)
                            {
                                AirStriker_HP_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_HP_Level > 0)
                            {
                                AirStriker_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_MOVE_SPEED_Level < Max_Level)
                            {
                                AirStriker_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_MOVE_SPEED_Level > 0)
                            {
                                AirStriker_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_JUMP_HEIGHT_Level < Max_Level)
                            {
                                AirStriker_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_JUMP_HEIGHT_Level > 0)
                            {
                                AirStriker_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_BULLET_COUNT_Level < Max_Level)
                            {
                                AirStriker_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_BULLET_COUNT_Level > 0)
                            {
                                AirStriker_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_POWER_Level < Max_Level)
                            {
                                AirStriker_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_POWER_Level > 0)
                            {
                                AirStriker_POWER_Level--;
                            }
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_SHOT_SPEED_Level < Max_Level)
                            {
                                AirStriker_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_SHOT_SPEED_Level > 0)
                            {
                                AirStriker_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                    case "KNOCKBACK":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (AirStriker_KNOCKBACK_Level < Max_Level)
                            {
                                AirStriker_KNOCKBACK_Level++;
                            }
                        }
                        else
                        {
                            if (AirStriker_KNOCKBACK_Level > 0)
                            {
                                AirStriker_KNOCKBACK_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // AirStriker Class
            #region // Archer Class
            // Archer uses ARROW_COUNT where the gun classes use BULLET_COUNT. Selecting
            // "BULLET_COUNT" for Archer matches no case.
            case "Archer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_HP_Level < Max_Level)
                            {
                                Archer_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_HP_Level > 0)
                            {
                                Archer_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_MOVE_SPEED_Level < Max_Level)
                            {
                                Archer_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_MOVE_SPEED_Level > 0)
                            {
                                Archer_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Archer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_JUMP_HEIGHT_Level > 0)
                            {
                                Archer_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    // ARROW_COUNT is listed only under Archer and RedArcher.
                    case "ARROW_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_ARROW_COUNT_Level < Max_Level)
                            {
                                Archer_ARROW_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_ARROW_COUNT_Level > 0)
                            {
                                Archer_ARROW_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_POWER_Level < Max_Level)
                            {
                                Archer_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_POWER_Level > 0)
                            {
                                Archer_POWER_Level--;
                            }
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Archer_SHOT_SPEED_Level < Max_Level)
                            {
                                Archer_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Archer_SHOT_SPEED_Level > 0)
                            {
                                Archer_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Archer Class
            #region // RedArcher Class
            // RedArcher repeats Archer's six stat names, but every write goes to a RedArcher_
            // field, so the two classes level independently.
            case "RedArcher":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_HP_Level < Max_Level)
                            {
                                RedArcher_HP_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_HP_Level > 0)
                            {
                                RedArcher_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_MOVE_SPEED_Level < Max_Level)
                            {
                                RedArcher_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_MOVE_SPEED_Level > 0)
                            {
                                RedArcher_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_JUMP_HEIGHT_Level < Max_Level)
                            {
                                RedArcher_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_JUMP_HEIGHT_Level > 0)
                            {
                                RedArcher_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "ARROW_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_ARROW_COUNT_Level < Max_Level)
                            {
                                RedArcher_ARROW_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_ARROW_COUNT_Level > 0)
                            {
                                RedArcher_ARROW_COUNT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_POWER_Level < Max_Level)
                            {
                                RedArcher_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_POWER_Level > 0)
                            {
                                RedArcher_POWER_Level--;
                            }
                        }
                        break;
                    case "SHOT_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (RedArcher_SHOT_SPEED_Level < Max_Level)
                            {
                                RedArcher_SHOT_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (RedArcher_SHOT_SPEED_Level > 0)
                            {
                                RedArcher_SHOT_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // RedArcher Class
            #region // BigSworder Class
            // BigSworder has five stats: HP, MOVE_SPEED, JUMP_HEIGHT, POWER and SWORD_SIZE. It has
            // no SWORD_HP, unlike Sworder.
            case "BigSworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (BigSworder_HP_Level < Max_Level)
                            {
                                BigSworder_HP_Level++;
                            }
                        }
                        else
                        {
                            if (BigSworder_HP_Level > 0)
                            {
                                BigSworder_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (BigSworder_MOVE_SPEED_Level < Max_Level)
                            {
                                BigSworder_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (BigSworder_MOVE_SPEED_Level > 0)
                            {
                                BigSworder_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (BigSworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                BigSworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (BigSworder_JUMP_HEIGHT_Level > 0)
                            {
                                BigSworder_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (BigSworder_POWER_Level < Max_Level)
                            {
                                BigSworder_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (BigSworder_POWER_Level > 0)
                            {
                                BigSworder_POWER_Level--;
                            }
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (BigSworder_SWORD_SIZE_Level < Max_Level)
                            {
                                BigSworder_SWORD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (BigSworder_SWORD_SIZE_Level > 0)
                            {
                                BigSworder_SWORD_SIZE_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // BigSworder Class
            #region // GunSworder Class
            // GunSworder has seven stats. POWER and SHOT_POWER are distinct names writing distinct
            // fields, so "POWER" changes only GunSworder_POWER_Level.
            case "GunSworder":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_HP_Level < Max_Level)
                            {
                                GunSworder_HP_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_HP_Level > 0)
                            {
                                GunSworder_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_MOVE_SPEED_Level < Max_Level)
                            {
                                GunSworder_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_MOVE_SPEED_Level > 0)
                            {
                                GunSworder_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_JUMP_HEIGHT_Level < Max_Level)
                            {
                                GunSworder_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_JUMP_HEIGHT_Level > 0)
                            {
                                GunSworder_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_POWER_Level < Max_Level)
                            {
                                GunSworder_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_POWER_Level > 0)
                            {
                                GunSworder_POWER_Level--;
                            }
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_SWORD_SIZE_Level < Max_Level)
                            {
                                GunSworder_SWORD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_SWORD_SIZE_Level > 0)
                            {
                                GunSworder_SWORD_SIZE_Level--;
                            }
                        }
                        break;
                    // SHOT_POWER exists only under GunSworder. A class that lists POWER does not
                    // respond to "SHOT_POWER".
                    case "SHOT_POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_SHOT_POWER_Level < Max_Level)
                            {
                                GunSworder_SHOT_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_SHOT_POWER_Level > 0)
                            {
                                GunSworder_SHOT_POWER_Level--;
                            }
                        }
                        break;
                    // GunSworder's BULLET_COUNT writes GunSworder_BULLET_COUNT_Level, separate
                    // from the five other classes that also list BULLET_COUNT.
                    case "BULLET_COUNT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (GunSworder_BULLET_COUNT_Level < Max_Level)
                            {
                                GunSworder_BULLET_COUNT_Level++;
                            }
                        }
                        else
                        {
                            if (GunSworder_BULLET_COUNT_Level > 0)
                            {
                                GunSworder_BULLET_COUNT_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // GunSworder Class
            #region // Sickler Class
            // Sickler lists HP, MOVE_SPEED, JUMP_HEIGHT, POWER, SWORD_SIZE and RAGE_SPEED.
            case "Sickler":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_HP_Level < Max_Level)
                            {
                                Sickler_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Sickler_HP_Level > 0)
                            {
                                Sickler_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_MOVE_SPEED_Level < Max_Level)
                            {
                                Sickler_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Sickler_MOVE_SPEED_Level > 0)
                            {
                                Sickler_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Sickler_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Sickler_JUMP_HEIGHT_Level > 0)
                            {
                                Sickler_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_POWER_Level < Max_Level)
                            {
                                Sickler_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Sickler_POWER_Level > 0)
                            {
                                Sickler_POWER_Level--;
                            }
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_SWORD_SIZE_Level < Max_Level)
                            {
                                Sickler_SWORD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (Sickler_SWORD_SIZE_Level > 0)
                            {
                                Sickler_SWORD_SIZE_Level--;
                            }
                        }
                        break;
                    // RAGE_SPEED is listed only under Sickler and Axer.
                    case "RAGE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Sickler_RAGE_SPEED_Level < Max_Level)
                            {
                                Sickler_RAGE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            // A worked lower at the floor: Sickler_RAGE_SPEED_Level 0 with
                            // UpOrDown "DOWN" stays 0. The call still gets the success message,
                            // because that message follows the switch unconditionally.
                            if (Sickler_RAGE_SPEED_Level > 0)
                            {
                                Sickler_RAGE_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Sickler Class
            #region // Axer Class
            // Axer has the same six stat names as Sickler, written to Axer_ fields.
            case "Axer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_HP_Level < Max_Level)
                            {
                                Axer_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_HP_Level > 0)
                            {
                                Axer_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_MOVE_SPEED_Level < Max_Level)
                            {
                                Axer_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_MOVE_SPEED_Level > 0)
                            {
                                Axer_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Axer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_JUMP_HEIGHT_Level > 0)
                            {
                                Axer_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_POWER_Level < Max_Level)
                            {
                                Axer_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_POWER_Level > 0)
                            {
                                Axer_POWER_Level--;
                            }
                        }
                        break;
                    case "SWORD_SIZE":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_SWORD_SIZE_Level < Max_Level)
                            {
                                Axer_SWORD_SIZE_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_SWORD_SIZE_Level > 0)
                            {
                                Axer_SWORD_SIZE_Level--;
                            }
                        }
                        break;
                    case "RAGE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Axer_RAGE_SPEED_Level < Max_Level)
                            {
                                Axer_RAGE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Axer_RAGE_SPEED_Level > 0)
                            {
                                Axer_RAGE_SPEED_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Axer Class
            #region // Wizard Class
            // Wizard has seven stats and is the only class with MAGIC_SPEED. It also lists
            // MANA_REGEN_SPEED and MP, as do Icer, Ninja and Hunter.
            case "Wizard":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_HP_Level < Max_Level)
                            {
                                Wizard_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_HP_Level > 0)
                            {
                                Wizard_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_MOVE_SPEED_Level < Max_Level)
                            {
                                Wizard_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_MOVE_SPEED_Level > 0)
                            {
                                Wizard_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Wizard_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_JUMP_HEIGHT_Level > 0)
                            {
                                Wizard_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_POWER_Level < Max_Level)
                            {
                                Wizard_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_POWER_Level > 0)
                            {
                                Wizard_POWER_Level--;
                            }
                        }
                        break;
                    // MAGIC_SPEED matches only under Wizard.
                    case "MAGIC_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_MAGIC_SPEED_Level < Max_Level)
                            {
                                Wizard_MAGIC_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_MAGIC_SPEED_Level > 0)
                            {
                                Wizard_MAGIC_SPEED_Level--;
                            }
                        }
                        break;
                    // MANA_REGEN_SPEED is listed under four classes: Wizard, Icer, Ninja and
                    // Hunter.
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Wizard_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_MANA_REGEN_SPEED_Level > 0)
                            {
                                Wizard_MANA_REGEN_SPEED_Level--;
                            }
                        }
                        break;
                    // MP here is a stat label, distinct from HP. It appears under the same four
                    // classes as MANA_REGEN_SPEED.
                    case "MP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Wizard_MP_Level < Max_Level)
                            {
                                Wizard_MP_Level++;
                            }
                        }
                        else
                        {
                            if (Wizard_MP_Level > 0)
                            {
                                Wizard_MP_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Wizard Class
            #region // Icer Class
            // Icer lists Wizard's stats minus MAGIC_SPEED, six in all.
            case "Icer":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_HP_Level < Max_Level)
                            {
                                Icer_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_HP_Level > 0)
                            {
                                Icer_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_MOVE_SPEED_Level < Max_Level)
                            {
                                Icer_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_MOVE_SPEED_Level > 0)
                            {
                                Icer_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Icer_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_JUMP_HEIGHT_Level > 0)
                            {
                                Icer_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_POWER_Level < Max_Level)
                            {
                                Icer_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_POWER_Level > 0)
                            {
                                Icer_POWER_Level--;
                            }
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Icer_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_MANA_REGEN_SPEED_Level > 0)
                            {
                                Icer_MANA_REGEN_SPEED_Level--;
                            }
                        }
                        break;
                    case "MP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Icer_MP_Level < Max_Level)
                            {
                                Icer_MP_Level++;
                            }
                        }
                        else
                        {
                            if (Icer_MP_Level > 0)
                            {
                                Icer_MP_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Icer Class
            #region // Ninja Class
            // Ninja has the same six stat names as Icer, each tied to a Ninja_ field.
            case "Ninja":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_HP_Level < Max_Level)
                            {
                                Ninja_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_HP_Level > 0)
                            {
                                Ninja_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_MOVE_SPEED_Level < Max_Level)
                            {
                                Ninja_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_MOVE_SPEED_Level > 0)
                            {
                                Ninja_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Ninja_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_JUMP_HEIGHT_Level > 0)
                            {
                                Ninja_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_POWER_Level < Max_Level)
                            {
                                Ninja_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_POWER_Level > 0)
                            {
                                Ninja_POWER_Level--;
                            }
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Ninja_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_MANA_REGEN_SPEED_Level > 0)
                            {
                                Ninja_MANA_REGEN_SPEED_Level--;
                            }
                        }
                        break;
                    case "MP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Ninja_MP_Level < Max_Level)
                            {
                                Ninja_MP_Level++;
                            }
                        }
                        else
                        {
                            if (Ninja_MP_Level > 0)
                            {
                                Ninja_MP_Level--;
                            }
                        }
                        break;
                }
                break;
            #endregion // Ninja Class
            #region // Hunter Class
            // Hunter, the last class case, again has Icer's six stat names with Hunter_ fields.
            // After its break, control goes straight to the closing steps below the switch.
            case "Hunter":
                switch (Slelected_Stat)
                {
                    case "HP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_HP_Level < Max_Level)
                            {
                                Hunter_HP_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_HP_Level > 0)
                            {
                                Hunter_HP_Level--;
                            }
                        }
                        break;
                    case "MOVE_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_MOVE_SPEED_Level < Max_Level)
                            {
                                Hunter_MOVE_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_MOVE_SPEED_Level > 0)
                            {
                                Hunter_MOVE_SPEED_Level--;
                            }
                        }
                        break;
                    case "JUMP_HEIGHT":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_JUMP_HEIGHT_Level < Max_Level)
                            {
                                Hunter_JUMP_HEIGHT_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_JUMP_HEIGHT_Level > 0)
                            {
                                Hunter_JUMP_HEIGHT_Level--;
                            }
                        }
                        break;
                    case "POWER":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_POWER_Level < Max_Level)
                            {
                                Hunter_POWER_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_POWER_Level > 0)
                            {
                                Hunter_POWER_Level--;
                            }
                        }
                        break;
                    case "MANA_REGEN_SPEED":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_MANA_REGEN_SPEED_Level < Max_Level)
                            {
                                Hunter_MANA_REGEN_SPEED_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_MANA_REGEN_SPEED_Level > 0)
                            {
                                Hunter_MANA_REGEN_SPEED_Level--;
                            }
                        }
                        break;
                    case "MP":
                        if (UpOrDown.Equals("UP"))
                        {
                            if (Hunter_MP_Level < Max_Level)
                            {
                                Hunter_MP_Level++;
                            }
                        }
                        else
                        {
                            if (Hunter_MP_Level > 0)
                            {
                                Hunter_MP_Level--;
                            }
                        }
                        break;
                }
                break;
                #endregion // Hunter Class
        }
        // Every call that passes the four guards ends here, whether or not a field changed. An
        // unmatched class or stat, a raise at the cap and a lower at 0 all get this "Happy"
        // message.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("princess_chat_22"));
        Chat_Princess.SendMessage("Say", arr);
        // On this path the window closes after the message is sent, the reverse of the refusal
        // paths. Either way it is closed before the method returns.
        Levelup_Confirm_Window.SetActive(false);
        // SaveData runs before the three refresh calls, so they run after whatever it writes. The
        // max guard at the top reads the level from ObscuredPrefs, not from the field. The field's
        // new value reaches that guard only once it is stored under the same key.
        SaveData();
        // Show_Stat_Level receives Selected_Class, the class whose level field may have just
        // changed, rather than the stat.
        Show_Stat_Level(Selected_Class);
        DoCheckOutPrice();
        GetHave();
    }
    #endregion // My Methods
}
