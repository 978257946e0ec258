/*
 * Static game-rule helpers that other scripts call by class name: unlock checks, collision masks,
 * weapon damage, god badge tracking, localized god names, audio volume, coupon redemption and
 * collection bonuses. The persistent state these methods touch lives in ObscuredPrefs keys they
 * share, so one method's writes feed another's reads. CouponCheck sets the <Name>_Buy_YN flags
 * that LockCheck tests. GetGodRelics writes God_<n>_Badge_<k> flags and then calls checkGodRelics
 * to roll them up into God_<n>_Ok. The God_<n>_YN flags gate LockCheck's god entries and drive
 * both collection buffs. LockCheck's purchase branches, getGodName and CouponCheck look up scene
 * objects by name, so those objects must exist when they run.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using ObscuredTypes = CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Has no fields and only static members, so callers use the class name and no instance of this
/// component is involved; the only state any call sees is the prefs store and the scene objects
/// some methods look up.
/// </summary>
public class Common : MonoBehaviour {

    /// <summary>
    /// Keeps WEAPON (a child of its slime) at BODY + DISTANCE, bobbing up and down by 0.1, as
    /// Gun_Cntr.IE_WaveAmount keeps its gun; the slime's localScale.x sizes the offset. Bow_Cntr and
    /// Dot_Cntr run it while enabled.
    /// </summary>
    public static IEnumerator IE_WaveAmount(Transform Weapon, Transform Body, Vector3 Distance)
    {
        // WaveAmount is the current vertical offset and starts at the rest height, WaveAmountPlus
        // is its signed step rate, and WaveAmountWidth is the limit on either side, so the offset
        // moves between -0.1 and +0.1 before the slime's scale is applied.
        float WaveAmount = 0, WaveAmountPlus = 0.004f, WaveAmountWidth = 0.1f;
        // The loop has no exit condition; it keeps moving the weapon until the host that started
        // the coroutine stops it, so Weapon, Body and Weapon.parent must stay alive for as long as
        // it runs.
        while (true)
        {
            // The step is 0.004 * 100 = 0.4 per second of frame time. At 60 fps deltaTime is about
            // 0.0167, so each pass adds about 0.0067 and the offset climbs from 0 to the 0.1 limit
            // in about 15 frames; a full swing from -0.1 to +0.1 takes about half a second at
            // ordinary frame rates.
            WaveAmount += WaveAmountPlus * Time.deltaTime * 100;

            // Passing a limit pins the offset onto it and flips the sign of the step, so the next
            // pass moves the other way. Without the pin, one long frame could carry the offset
            // well past 0.1 and the bob would leave its range before turning.
            if (WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                // Negating the step rather than setting a fixed value keeps the same speed in both
                // directions; only the sign changes at each turn.
                WaveAmountPlus = WaveAmountPlus * -1;
            }
            else if (WaveAmount < -1 * WaveAmountWidth)
            {
                // The lower limit mirrors the upper one: at -0.1 the offset is pinned and the step
                // turns positive again, which completes one bob cycle of roughly one second.
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }

            // Sets the world position, not localPosition. The offset (Distance.x, Distance.y +
            // wave, 0) is multiplied by the parent's localScale.x and added to Body.position, so
            // Distance.z is dropped and z comes from Body. Example: Distance (0.3, 0.2), wave 0.05
            // and scale 2 place the weapon at Body + (0.6, 0.5, 0). Weapon.parent must not be
            // null.
            Weapon.position = Body.position + new Vector3(Distance.x, Distance.y + WaveAmount, 0) * Weapon.parent.localScale.x;

            // WaitForSeconds resumes on the first frame after 0.005 seconds have passed, which at
            // normal frame rates is simply the next frame, so the position is refreshed about once
            // per frame and deltaTime above matches the time since the last pass.
            yield return new WaitForSeconds(0.005f);
        }
    }

    /// <summary>
    /// Formats an int with a comma every three digits by slicing its decimal string at fixed
    /// positions chosen by magnitude. Each branch covers exactly one digit count, from four digits
    /// up to nine, and the slices always cover every character of the string.
    /// </summary>
    public static string ChangeToMoney(int Money)
    {
        // Only the branches below assign this, so a value that none of them covers, one of
        // 1,000,000,000 or more, is returned as the empty string.
        string MoneyStr = string.Empty;
        // Below 1000 no separator is needed. This branch also catches every negative value, which
        // therefore comes back as its plain ToString with the minus sign and no commas.
        if (Money < 1000)
        {
            MoneyStr = Money.ToString();
        }
        else if(Money >= 1000 && Money < 10000)
        {
            // Four digits: the first character is the thousands digit and Substring(1, 3) is the
            // rest. Example: 4521 becomes "4" + "," + "521" = "4,521". The lower bound in each
            // else-if test is already implied by the previous branch having failed.
            MoneyStr = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3);
        }
        else if (Money >= 10000 && Money < 100000)
        {
            // Five digits: two leading characters, then three. Example: 45210 gives "45,210".
            MoneyStr = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3);
        }
        else if (Money >= 100000 && Money < 1000000)
        {
            // Six digits: 452100 gives "452,100". The split point moves right by one as the digit
            // count grows, while the trailing group is always three characters long.
            MoneyStr = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3);
        }
        else if (Money >= 1000000 && Money < 10000000)
        {
            // Seven digits need two separators: Substring(0, 1), (1, 3) and (4, 3) together cover
            // all seven characters. Example: 1234567 gives "1,234,567".
            MoneyStr = Money.ToString().Substring(0, 1) + "," + Money.ToString().Substring(1, 3) + "," + Money.ToString().Substring(4, 3);
        }
        else if (Money >= 10000000 && Money < 100000000)
        {
            // Eight digits: slices of 2, 3 and 3 characters starting at 0, 2 and 5, so 12345678
            // gives "12,345,678".
            MoneyStr = Money.ToString().Substring(0, 2) + "," + Money.ToString().Substring(2, 3) + "," + Money.ToString().Substring(5, 3);
        }
        else if (Money >= 100000000 && Money < 1000000000)
        {
            // Nine digits, the largest range handled: slices at 0, 3 and 6, so 123456789 gives
            // "123,456,789".
            MoneyStr = Money.ToString().Substring(0, 3) + "," + Money.ToString().Substring(3, 3) + "," + Money.ToString().Substring(6, 3);
        }
        // The comma is inserted by hand, so the output uses a comma on every device whatever its
        // culture. int.ToString() emits no group separators of its own, which is why the fixed
        // slice offsets line up with the digits.
        return MoneyStr;
    }

    /// <summary>
    /// Answers whether a unit, mode or slot named by Type is available, as a string. It returns
    /// "true" when available, the required level as text when a level gate is not yet reached, or
    /// "buy" for a purchasable unit not yet bought. God entries return "true" or "false", and
    /// Baby_Count_Max returns a slot count. Any name without a case falls to the default and
    /// returns "true".
    /// </summary>
    public static string LockCheck(string Type)
    {
        // The player's level is read once from the "Level" prefs key. An unset key reads as 0, so
        // every gate with a threshold of 0 passes on a new save.
        int iPoolLevel = ObscuredTypes.ObscuredPrefs.GetInt("Level");

        // This starting value is what the default branch returns, so a name with no case here is
        // treated as unlocked.
        string curState = "true";

        // A string switch compares with exact, case-sensitive equality, so "sniper" would not
        // match "Sniper" and would take the default "true"; a null Type also goes to the default
        // rather than throwing.
        switch (Type)
        {
            // Threshold 0 passes for any level that is not negative, including an unset level of
            // 0; the "0" result is reached only when a negative level is stored.
            case "Sniper":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            // Main unit thresholds rise by one level per unit in case order: Turreter 2, Bomber 3,
            // Sworder 4, up to Wizard 13. The failure string is the threshold itself, so a Level 1
            // call for "Turreter" gets "2", which a caller can show as the level needed.
            case "Turreter":
                if (iPoolLevel >= 2)
                {
                    curState = "true";
                }
                else
                {
                    curState = "2";
                }
                break;
            // Example: Level 2 fails the >= 3 test and returns "3"; at Level 3 the same call
            // returns "true". The returned number is always the same threshold that was tested.
            case "Bomber":
                if (iPoolLevel >= 3)
                {
                    curState = "true";
                }
                else
                {
                    curState = "3";
                }
                break;
            case "Sworder":
                if (iPoolLevel >= 4)
                {
                    curState = "true";
                }
                else
                {
                    curState = "4";
                }
                break;
            case "Shotgunner":
                if (iPoolLevel >= 5)
                {
                    curState = "true";
                }
                else
                {
                    curState = "5";
                }
                break;
            case "AirStriker":
                if (iPoolLevel >= 6)
                {
                    curState = "true";
                }
                else
                {
                    curState = "6";
                }
                break;
            case "Archer":
                if (iPoolLevel >= 7)
                {
                    curState = "true";
                }
                else
                {
                    curState = "7";
                }
                break;
            case "RedArcher":
                if (iPoolLevel >= 8)
                {
                    curState = "true";
                }
                else
                {
                    curState = "8";
                }
                break;
            case "BigSworder":
                if (iPoolLevel >= 9)
                {
                    curState = "true";
                }
                else
                {
                    curState = "9";
                }
                break;
            case "GunSworder":
                // GunSworder opens at 10, the same level as Last_Top, Last_Bottom, Baby_Sniper and
                // Auto below, so all of these change from "10" to "true" together when Level
                // reaches 10.
                if (iPoolLevel >= 10)
                {
                    curState = "true";
                }
                else
                {
                    curState = "10";
                }
                break;
            case "Sickler":
                if (iPoolLevel >= 11)
                {
                    curState = "true";
                }
                else
                {
                    curState = "11";
                }
                break;
            case "Axer":
                if (iPoolLevel >= 12)
                {
                    curState = "true";
                }
                else
                {
                    curState = "12";
                }
                break;
            case "Wizard":
                if (iPoolLevel >= 13)
                {
                    curState = "true";
                }
                else
                {
                    curState = "13";
                }
                break;
            case "Icer":
                // Purchasable units are not level-gated; the gate is the Icer_Buy_YN flag, which
                // CouponCheck can also set. Any value other than exactly "Y", including an unset
                // key, counts as not bought.
                if (ObscuredTypes.ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    // A caller can tell a purchase prompt from a level gate because "buy" is not a
                    // number.
                    curState = "buy";
                    // Side effect on the not-bought path: the item the purchase confirmation
                    // should offer is written to the Defence_Position_Manager_Cntr component of
                    // the scene object named Defence_Position_Manager. That object must exist in
                    // the scene, or Find returns null and the GetComponent call throws. The Baby_
                    // and Boss_ variants of the three purchasable units make the same write.
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
                }
                break;
            // Ninja follows the Icer pattern with its own Ninja_Buy_YN flag. Each "buy" result
            // overwrites whatever item was selected before, so the last failed purchase check
            // decides what the confirmation offers.
            case "Ninja":
                if (ObscuredTypes.ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
                }
                break;
            // Hunter uses Hunter_Buy_YN. The flag is read on every call, so a purchase or coupon
            // that writes it takes effect on the next call.
            case "Hunter":
                if (ObscuredTypes.ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
                }
                break;
            // Upgrade, Baby, Enhance, Second_Top and Second_Bottom share threshold 0 and are open
            // at any non-negative level, while Boss needs 60 and Last_Top and Last_Bottom need 10.
            case "Upgrade":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            case "Baby":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            // Boss opens at level 60, so Level 59 returns "60".
            case "Boss":
                if (iPoolLevel >= 60)
                {
                    curState = "true";
                }
                else
                {
                    curState = "60";
                }
                break;
            case "Enhance":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            case "Second_Top":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            case "Second_Bottom":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            case "Last_Top":
                if (iPoolLevel >= 10)
                {
                    curState = "true";
                }
                else
                {
                    curState = "10";
                }
                break;
            case "Last_Bottom":
                if (iPoolLevel >= 10)
                {
                    curState = "true";
                }
                else
                {
                    curState = "10";
                }
                break;
            // The 56 god entries, God_1 to God_56, share one body that builds the key from Type
            // itself, so "God_7" reads "God_7_YN". They return "false" instead of a level because
            // ownership, not level, decides them; a Type of "God_0" is not among them and takes
            // the default result.
            case "God_1":
            case "God_2":
            case "God_3":
            case "God_4":
            case "God_5":
            case "God_6":
            case "God_7":
            case "God_8":
            case "God_9":
            case "God_10":
            case "God_11":
            case "God_12":
            case "God_13":
            case "God_14":
            case "God_15":
            case "God_16":
            case "God_17":
            case "God_18":
            case "God_19":
            case "God_20":
            case "God_21":
            case "God_22":
            case "God_23":
            case "God_24":
            case "God_25":
            case "God_26":
            case "God_27":
            case "God_28":
            case "God_29":
            case "God_30":
            case "God_31":
            case "God_32":
            case "God_33":
            case "God_34":
            case "God_35":
            case "God_36":
            case "God_37":
            case "God_38":
            case "God_39":
            case "God_40":
            case "God_41":
            case "God_42":
            case "God_43":
            case "God_44":
            case "God_45":
            case "God_46":
            case "God_47":
            case "God_48":
            case "God_49":
            case "God_50":
            case "God_51":
            case "God_52":
            case "God_53":
            case "God_54":
            case "God_55":
            case "God_56":
                // These God_<n>_YN keys are the same ones getCollectDamageBuff and
                // getCollectCollBuff count, so owning a god both unlocks it here and raises both
                // collection bonuses.
                if (ObscuredTypes.ObscuredPrefs.GetString(Type + "_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "false";
                }
                break;
            // Not an availability check: this returns how many baby slots the current level
            // allows, using the same 0, 20 and 40 steps as Baby_1 to Baby_3 below. Example: Level
            // 25 yields "2".
            case "Baby_Count_Max":
                if (iPoolLevel >= 0)
                {
                    curState = "1";
                }
                // These ifs are not else-linked, so a level of 20 or more replaces the "1" set
                // above with "2".
                if (iPoolLevel >= 20)
                {
                    curState = "2";
                }
                // A level of 40 or more replaces the value again, so "3" is the largest count this
                // entry returns.
                if (iPoolLevel >= 40)
                {
                    curState = "3";
                }
                break;
            // Baby_1, Baby_2 and Baby_3 gate the individual slots with the same thresholds used by
            // Baby_Count_Max, so the count and the per-slot checks agree for any level.
            case "Baby_1":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            // Baby_2 opens at 20, the level at which Baby_Count_Max starts returning "2".
            case "Baby_2":
                if (iPoolLevel >= 20)
                {
                    curState = "true";
                }
                else
                {
                    curState = "20";
                }
                break;
            // Baby_3 opens at 40, matching the third count step.
            case "Baby_3":
                if (iPoolLevel >= 40)
                {
                    curState = "true";
                }
                else
                {
                    curState = "40";
                }
                break;
            // Baby unit thresholds start at 0 for Baby_Gunner and then step by 5 per unit in the
            // main roster's order: Baby_Sniper 10, Baby_Turreter 15, up to Baby_Wizard 70.
            // Example: Level 33 has passed Baby_Shotgunner (30) and gets "35" for Baby_AirStriker.
            case "Baby_Gunner":
                if (iPoolLevel >= 0)
                {
                    curState = "true";
                }
                else
                {
                    curState = "0";
                }
                break;
            case "Baby_Sniper":
                if (iPoolLevel >= 10)
                {
                    curState = "true";
                }
                else
                {
                    curState = "10";
                }
                break;
            case "Baby_Turreter":
                if (iPoolLevel >= 15)
                {
                    curState = "true";
                }
                else
                {
                    curState = "15";
                }
                break;
            case "Baby_Bomber":
                if (iPoolLevel >= 20)
                {
                    curState = "true";
                }
                else
                {
                    curState = "20";
                }
                break;
            case "Baby_Sworder":
                if (iPoolLevel >= 25)
                {
                    curState = "true";
                }
                else
                {
                    curState = "25";
                }
                break;
            case "Baby_Shotgunner":
                if (iPoolLevel >= 30)
                {
                    curState = "true";
                }
                else
                {
                    curState = "30";
                }
                break;
            case "Baby_AirStriker":
                if (iPoolLevel >= 35)
                {
                    curState = "true";
                }
                else
                {
                    curState = "35";
                }
                break;
            case "Baby_Archer":
                if (iPoolLevel >= 40)
                {
                    curState = "true";
                }
                else
                {
                    curState = "40";
                }
                break;
            case "Baby_RedArcher":
                if (iPoolLevel >= 45)
                {
                    curState = "true";
                }
                else
                {
                    curState = "45";
                }
                break;
            case "Baby_BigSworder":
                if (iPoolLevel >= 50)
                {
                    curState = "true";
                }
                else
                {
                    curState = "50";
                }
                break;
            case "Baby_GunSworder":
                if (iPoolLevel >= 55)
                {
                    curState = "true";
                }
                else
                {
                    curState = "55";
                }
                break;
            case "Baby_Sickler":
                if (iPoolLevel >= 60)
                {
                    curState = "true";
                }
                else
                {
                    curState = "60";
                }
                break;
            case "Baby_Axer":
                if (iPoolLevel >= 65)
                {
                    curState = "true";
                }
                else
                {
                    curState = "65";
                }
                break;
            case "Baby_Wizard":
                if (iPoolLevel >= 70)
                {
                    curState = "true";
                }
                else
                {
                    curState = "70";
                }
                break;
            // The Baby_ forms of the purchasable units read the same purchase flags as the main
            // units, so buying Icer once makes Icer, Baby_Icer and Boss_Icer all return "true".
            case "Baby_Icer":
                if (ObscuredTypes.ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
                }
                break;
            // Baby_Ninja shares Ninja_Buy_YN and writes the bare name "Ninja", not "Baby_Ninja",
            // as the selected purchase.
            case "Baby_Ninja":
                if (ObscuredTypes.ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
                }
                break;
            case "Baby_Hunter":
                if (ObscuredTypes.ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
                }
                break;
            // Boss unit thresholds continue the 5-level step from 65 for Boss_Gunner to 130 for
            // Boss_Wizard. All of them sit above the Boss gate of 60, so at Level 60 Boss is open
            // while every level-gated Boss_ unit still returns a number.
            case "Boss_Gunner":
                if (iPoolLevel >= 65)
                {
                    curState = "true";
                }
                else
                {
                    curState = "65";
                }
                break;
            case "Boss_Sniper":
                if (iPoolLevel >= 70)
                {
                    curState = "true";
                }
                else
                {
                    curState = "70";
                }
                break;
            // Example: Level 72 has passed Boss_Gunner (65) and Boss_Sniper (70) and gets "75" for
            // Boss_Turreter.
            case "Boss_Turreter":
                if (iPoolLevel >= 75)
                {
                    curState = "true";
                }
                else
                {
                    curState = "75";
                }
                break;
            case "Boss_Bomber":
                if (iPoolLevel >= 80)
                {
                    curState = "true";
                }
                else
                {
                    curState = "80";
                }
                break;
            case "Boss_Sworder":
                if (iPoolLevel >= 85)
                {
                    curState = "true";
                }
                else
                {
                    curState = "85";
                }
                break;
            case "Boss_Shotgunner":
                if (iPoolLevel >= 90)
                {
                    curState = "true";
                }
                else
                {
                    curState = "90";
                }
                break;
            case "Boss_AirStriker":
                if (iPoolLevel >= 95)
                {
                    curState = "true";
                }
                else
                {
                    curState = "95";
                }
                break;
            case "Boss_Archer":
                if (iPoolLevel >= 100)
                {
                    curState = "true";
                }
                else
                {
                    curState = "100";
                }
                break;
            case "Boss_RedArcher":
                if (iPoolLevel >= 105)
                {
                    curState = "true";
                }
                else
                {
                    curState = "105";
                }
                break;
            case "Boss_BigSworder":
                if (iPoolLevel >= 110)
                {
                    curState = "true";
                }
                else
                {
                    curState = "110";
                }
                break;
            case "Boss_GunSworder":
                if (iPoolLevel >= 115)
                {
                    curState = "true";
                }
                else
                {
                    curState = "115";
                }
                break;
            case "Boss_Sickler":
                if (iPoolLevel >= 120)
                {
                    curState = "true";
                }
                else
                {
                    curState = "120";
                }
                break;
            case "Boss_Axer":
                if (iPoolLevel >= 125)
                {
                    curState = "true";
                }
                else
                {
                    curState = "125";
                }
                break;
            case "Boss_Wizard":
                if (iPoolLevel >= 130)
                {
                    curState = "true";
                }
                else
                {
                    curState = "130";
                }
                break;
            // Same purchase flag again; as in the other "buy" branches, the selected item written
            // to Defence_Position_Manager_Cntr is the bare unit name "Icer", not the Boss_ form.
            case "Boss_Icer":
                if (ObscuredTypes.ObscuredPrefs.GetString("Icer_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Icer";
                }
                break;
            case "Boss_Ninja":
                if (ObscuredTypes.ObscuredPrefs.GetString("Ninja_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Ninja";
                }
                break;
            case "Boss_Hunter":
                if (ObscuredTypes.ObscuredPrefs.GetString("Hunter_Buy_YN").Equals("Y"))
                {
                    curState = "true";
                }
                else
                {
                    curState = "buy";
                    GameObject.Find("Defence_Position_Manager").GetComponent<Defence_Position_Manager_Cntr>().Selected_Buying_Item_With_Confirm_Window = "Hunter";
                }
                break;
            // Auto, Relay and Duo open at 10, 20 and 30.
            case "Auto":
                if (iPoolLevel >= 10)
                {
                    curState = "true";
                }
                else
                {
                    curState = "10";
                }
                break;
            case "Relay":
                if (iPoolLevel >= 20)
                {
                    curState = "true";
                }
                else
                {
                    curState = "20";
                }
                break;
            case "Duo":
                if (iPoolLevel >= 30)
                {
                    curState = "true";
                }
                else
                {
                    curState = "30";
                }
                break;
            // Names with no case, including "Gunner" and "Defender" which WeaponDamageCheck does
            // handle, land here and keep the initial "true".
            default:
                break;
        }
        // Callers must test for the exact string "true"; any other result, whether a number, "buy"
        // or "false", means not available, except for Baby_Count_Max, whose result is a count.
        return curState;
    }

    /// <summary>
    /// Returns the physics layer mask that the named attack or projectile should hit, for use in
    /// physics queries. Each layer name becomes its index through LayerMask.NameToLayer and a bit
    /// through 1 &lt;&lt; index, and the bits are OR-ed together.
    /// </summary>
    public static int GetLayerMask(string Type)
    {
        // Zero remains the result for any name without a case; a mask of 0 makes Unity physics
        // queries report no colliders at all rather than all of them.
        int layerMask = 0;

        // The names matched here are attack and projectile kinds such as Slime_Sword or
        // Sword_Dash, a different set from the unit names LockCheck takes.
        switch (Type)
        {
            case "Slime_Sickle":
                // Shift binds tighter than |, so each 1 << NameToLayer(...) is computed first and
                // then combined, and no parentheses are needed. Slime_Sickle takes enemies, enemy
                // shields and both enemy bullet layers, so its queries also return enemy bullets.
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet");
                break;
            // Slime_Axe, Sword_Dash, Slime_ElecBall and Slime_IceWall use only the two enemy body
            // layers and leave out Enemy Shield and the bullet layers, so their queries report
            // neither shields nor bullets.
            case "Slime_Axe":
                layerMask = 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            case "Sword_Dash":
                layerMask = 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            // Slime_BigSword, Slime_GunSword, Slime_Line_Gun and Slime_Bomb add Enemy Shield to
            // the two enemy body layers but leave out bullets.
            case "Slime_BigSword":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            case "Slime_GunSword":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            // Slime_Sword builds the widest enemy-side mask, the same value as Slime_Sickle's.
            case "Slime_Sword":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet");
                break;
            case "Slime_Line_Gun":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            // The turreter and shotgunner line guns take the full five-layer enemy set, the same
            // as Slime_Sickle and Slime_Sword. The OR terms come in a different order, but OR does
            // not depend on order, so the mask value is identical.
            case "Slime_Line_Gun_Turreter":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet") | 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile");
                break;
            case "Slime_Line_Gun_Shotgunner":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile") | 1 << LayerMask.NameToLayer("Enemy Bullet") | 1 << LayerMask.NameToLayer("Enemy Bullet Ignore Tile");
                break;
            case "Slime_Bomb":
                layerMask = 1 << LayerMask.NameToLayer("Enemy Shield") | 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            // The only entry aimed at the player's side: it takes Slime and Party's Shield plus
            // the Land and Tile layers, so a query with this mask can stop on terrain as well as
            // on slimes and their shields.
            case "Enemy_Line_Gun":
                layerMask = 1 << LayerMask.NameToLayer("Slime") | 1 << LayerMask.NameToLayer("Party's Shield") | 1 << LayerMask.NameToLayer("Land") | 1 << LayerMask.NameToLayer("Tile");
                break;
            case "Slime_ElecBall":
                layerMask = 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
            case "Slime_IceWall":
                layerMask = 1 << LayerMask.NameToLayer("Enemy") | 1 << LayerMask.NameToLayer("Enemy Ignore Tile");
                break;
        }
        // The mask is rebuilt from the layer names on every call; nothing is cached between calls.
        return layerMask;
    }

    /// <summary>
    /// Computes a weapon's damage as three factors multiplied together: the class's base power from
    /// Data_Manager_Cntr, a grade factor 1 + (WeaponNo - 1) * Weapon_Grade_Int, and an enhancement
    /// factor 1 + Temp_Damage; the product is rounded to an int. WeaponNo 1 leaves the grade factor
    /// at 1, EnhanceNo 0 leaves the enhancement factor at 1, and a class with no case returns 0.
    /// </summary>
    public static int WeaponDamageCheck(string Type, int WeaponNo, int EnhanceNo)
    {
        int Damage = 0;
        // Sum of the per-level enhancement bonuses. It starts at 0, so an EnhanceNo of 0 or below
        // skips the loop and leaves the factor at exactly 1.
        float Temp_Damage = 0;

        // Level i + 1 adds (i + 1) * Weapon_Enhance_float, so the total is the triangular sum
        // Weapon_Enhance_float * n(n + 1) / 2 and each level is worth more than the last. Example
        // with a step of 0.1 and EnhanceNo 3: 0.1 + 0.2 + 0.3 = 0.6, an enhancement factor of 1.6.
        for (int i = 0; i < EnhanceNo; i++)
        {
            Temp_Damage = Temp_Damage + ((i + 1) * Data_Manager_Cntr.Weapon_Enhance_float);
        }

        // Each case reads its base power from a static field on Data_Manager_Cntr, so the result
        // reflects that class's values at the moment of the call.
        switch (Type) 
        {
            case "Defender":
                // Worked case: base power 100, WeaponNo 3, a grade step of 1 and an enhancement
                // factor of 1.6 give 100 * (1 + 2 * 1) * 1.6 = 480. Every case below has this same
                // shape and differs only in which *_Item_1_Power field supplies the base.
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Defender_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Gunner":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Gunner_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Sniper":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Sniper_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Turreter":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Turreter_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Bomber":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Bomber_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Sworder":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Sworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "Shotgunner":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Shotgunner_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
            break;
            case "AirStriker":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.AirStriker_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Archer":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Archer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "RedArcher":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.RedArcher_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "BigSworder":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.BigSworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "GunSworder":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.GunSworder_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Sickler":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Sickler_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Axer":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Axer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Wizard":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Wizard_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            // Icer, Ninja and Hunter use the same formula. Purchase is not checked here, so damage
            // can be computed for a unit that LockCheck still reports as "buy".
            case "Icer":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Icer_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Ninja":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Ninja_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            case "Hunter":
                Damage = Mathf.RoundToInt((Data_Manager_Cntr.Hunter_Item_1_Power * (1 + ((WeaponNo - 1) * Data_Manager_Cntr.Weapon_Grade_Int)) * (1 + Temp_Damage)));
                break;
            // A class name with no case leaves Damage at 0, so a misspelled Type shows up as a
            // weapon that deals no damage rather than as an error.
            default:
                break;
        }
        // Mathf.RoundToInt rounds a value ending in .5 to the nearest even integer, so a product
        // of 2.5 becomes 2 and 3.5 becomes 4.
        return Damage;
    }

    /// <summary>
    /// Records that the currently selected god obtained relic number Type. Each god accepts only
    /// certain relic numbers, and each accepted number maps to one badge slot numbered by its
    /// position in that god's list, not by Type. Example: with Selected_God_No 1, Type 17 sets
    /// God_1_Badge_3; with god 4 selected, only Type 21 counts and sets God_4_Badge_1. A Type the
    /// selected god does not list writes nothing.
    /// </summary>
    public static void GetGodRelics(int Type)
    {
        // The god comes from the stored Selected_God_No, not from a parameter, so the caller must
        // have stored the current selection first. An unset key reads as 0, so the badge then goes
        // to god 0.
        switch (ObscuredTypes.ObscuredPrefs.GetInt("Selected_God_No")) 
        {
            case 0: //에이즘
                // Writing a badge that is already "Y" just writes "Y" again with no further
                // effect, so a repeated relic changes nothing and a badge never reverts here.
                switch (Type)
                {
                    // Example: with god 0 selected, relic 10 sets God_0_Badge_1 and relic 15 sets
                    // God_0_Badge_4.
                    case 10:
                        ObscuredTypes.ObscuredPrefs.SetString("God_0_Badge_1", "Y");
                        break;
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_0_Badge_2", "Y");
                        break;
                    case 13:
                        ObscuredTypes.ObscuredPrefs.SetString("God_0_Badge_3", "Y");
                        break;
                    case 15:
                        ObscuredTypes.ObscuredPrefs.SetString("God_0_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // Relic numbers are shared between gods: 22 is a badge relic for god 1 here and also
            // for gods 2, 5, 6, 7, 12, 18, 21 and 49. Only the selected god's branch runs and each
            // inner case breaks, so one call sets at most one badge.
            case 1: //에이블로스
                switch (Type)
                {
                    case 4:
                        ObscuredTypes.ObscuredPrefs.SetString("God_1_Badge_1", "Y");
                        break;
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_1_Badge_2", "Y");
                        break;
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_1_Badge_3", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_1_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // Which badge key is written for a shared relic such as 21 depends only on
            // Selected_God_No at the time of the call; the same relic under god 2 sets
            // God_2_Badge_2.
            case 2: //아노나
                switch (Type)
                {
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_2_Badge_1", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_2_Badge_2", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_2_Badge_3", "Y");
                        break;
                    case 23:
                        ObscuredTypes.ObscuredPrefs.SetString("God_2_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 3: //이세아나
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_3_Badge_1", "Y");
                        break;
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_3_Badge_2", "Y");
                        break;
                    case 13:
                        ObscuredTypes.ObscuredPrefs.SetString("God_3_Badge_3", "Y");
                        break;
                    case 20:
                        ObscuredTypes.ObscuredPrefs.SetString("God_3_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // God 4 has a single badge, so one relic 21 obtained while it is selected completes
            // it, and checkGodRelics tests only God_4_Badge_1 for this god.
            case 4: //젤리아
                switch (Type)
                {
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_4_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 5: //에니드
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_5_Badge_1", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_5_Badge_2", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_5_Badge_3", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 6: //카시오타
                switch (Type)
                {
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_6_Badge_1", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_6_Badge_2", "Y");
                        break;
                    case 23:
                        ObscuredTypes.ObscuredPrefs.SetString("God_6_Badge_3", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 7: //스테냐르
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_7_Badge_1", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_7_Badge_2", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_7_Badge_3", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 8: //브라다나
                switch (Type)
                {
                    case 10:
                        ObscuredTypes.ObscuredPrefs.SetString("God_8_Badge_1", "Y");
                        break;
                    case 11:
                        ObscuredTypes.ObscuredPrefs.SetString("God_8_Badge_2", "Y");
                        break;
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_8_Badge_3", "Y");
                        break;
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_8_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // Relic numbers in each list ascend but are not contiguous: god 9 takes 1, 2, 9 and
            // 20, and the badge indexes follow that order, so relic 9 fills Badge_3.
            case 9: //세아스
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_9_Badge_1", "Y");
                        break;
                    case 2:
                        ObscuredTypes.ObscuredPrefs.SetString("God_9_Badge_2", "Y");
                        break;
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_9_Badge_3", "Y");
                        break;
                    case 20:
                        ObscuredTypes.ObscuredPrefs.SetString("God_9_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 10: //크리스터
                switch (Type)
                {
                    case 4:
                        ObscuredTypes.ObscuredPrefs.SetString("God_10_Badge_1", "Y");
                        break;
                    case 6:
                        ObscuredTypes.ObscuredPrefs.SetString("God_10_Badge_2", "Y");
                        break;
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_10_Badge_3", "Y");
                        break;
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_10_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 11: //고듀나
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_11_Badge_1", "Y");
                        break;
                    case 10:
                        ObscuredTypes.ObscuredPrefs.SetString("God_11_Badge_2", "Y");
                        break;
                    case 11:
                        ObscuredTypes.ObscuredPrefs.SetString("God_11_Badge_3", "Y");
                        break;
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_11_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 12: //아비스
                switch (Type)
                {
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_12_Badge_1", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_12_Badge_2", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_12_Badge_3", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 13: //젝테비아
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_13_Badge_1", "Y");
                        break;
                    case 2:
                        ObscuredTypes.ObscuredPrefs.SetString("God_13_Badge_2", "Y");
                        break;
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_13_Badge_3", "Y");
                        break;
                    case 16:
                        ObscuredTypes.ObscuredPrefs.SetString("God_13_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 14: //쥬라니
                switch (Type)
                {
                    case 10:
                        ObscuredTypes.ObscuredPrefs.SetString("God_14_Badge_1", "Y");
                        break;
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_14_Badge_2", "Y");
                        break;
                    case 14:
                        ObscuredTypes.ObscuredPrefs.SetString("God_14_Badge_3", "Y");
                        break;
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_14_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // God 15 accepts relics 1, 2, 7 and 9; gathering all four while it is selected lets
            // checkGodRelics set God_15_Ok on the call that writes the last one.
            case 15: //그리막가
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_15_Badge_1", "Y");
                        break;
                    case 2:
                        ObscuredTypes.ObscuredPrefs.SetString("God_15_Badge_2", "Y");
                        break;
                    case 7:
                        ObscuredTypes.ObscuredPrefs.SetString("God_15_Badge_3", "Y");
                        break;
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_15_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 16: //블래이스
                switch (Type)
                {
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_16_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // Single-badge gods like this one need just one matching relic; god 17 accepts only
            // relic 5.
            case 17: //시주돌
                switch (Type)
                {
                    case 5:
                        ObscuredTypes.ObscuredPrefs.SetString("God_17_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 18: //린앤랜
                switch (Type)
                {
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_18_Badge_1", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_18_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 19: //비버타
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_19_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 20: //캣런디
                switch (Type)
                {
                    case 11:
                        ObscuredTypes.ObscuredPrefs.SetString("God_20_Badge_1", "Y");
                        break;
                    case 23:
                        ObscuredTypes.ObscuredPrefs.SetString("God_20_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 21: //이르게사
                switch (Type)
                {
                    case 4:
                        ObscuredTypes.ObscuredPrefs.SetString("God_21_Badge_1", "Y");
                        break;
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_21_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 22: //세아르
                switch (Type)
                {
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_22_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 23: //헬로이즈
                switch (Type)
                {
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_23_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 24: //페니릭스
                switch (Type)
                {
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_24_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 25: //제라
                switch (Type)
                {
                    case 11:
                        ObscuredTypes.ObscuredPrefs.SetString("God_25_Badge_1", "Y");
                        break;
                    case 23:
                        ObscuredTypes.ObscuredPrefs.SetString("God_25_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 26: //아가타
                switch (Type)
                {
                    case 16:
                        ObscuredTypes.ObscuredPrefs.SetString("God_26_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 27: //헤이젤
                switch (Type)
                {
                    case 12:
                        ObscuredTypes.ObscuredPrefs.SetString("God_27_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 28: //아이린
                switch (Type)
                {
                    case 16:
                        ObscuredTypes.ObscuredPrefs.SetString("God_28_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 29: //클로이
                switch (Type)
                {
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_29_Badge_1", "Y");
                        break;
                    case 10:
                        ObscuredTypes.ObscuredPrefs.SetString("God_29_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 30: //아스트리드
                switch (Type)
                {
                    case 7:
                        ObscuredTypes.ObscuredPrefs.SetString("God_30_Badge_1", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_30_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 31: //버니스
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_31_Badge_1", "Y");
                        break;
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_31_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 32: //제리
                switch (Type)
                {
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_32_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 33: //제느비에브
                switch (Type)
                {
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_33_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 34: //마리차
                switch (Type)
                {
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_34_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 35: //캐스틴
                switch (Type)
                {
                    case 11:
                        ObscuredTypes.ObscuredPrefs.SetString("God_35_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 36: //와이이
                switch (Type)
                {
                    case 19:
                        ObscuredTypes.ObscuredPrefs.SetString("God_36_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 37: //카마소렌
                switch (Type)
                {
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_37_Badge_1", "Y");
                        break;
                    case 18:
                        ObscuredTypes.ObscuredPrefs.SetString("God_37_Badge_2", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 38: //미시아
                switch (Type)
                {
                    case 6:
                        ObscuredTypes.ObscuredPrefs.SetString("God_38_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 39: //보이나
                switch (Type)
                {
                    case 4:
                        ObscuredTypes.ObscuredPrefs.SetString("God_39_Badge_1", "Y");
                        break;
                    case 17:
                        ObscuredTypes.ObscuredPrefs.SetString("God_39_Badge_2", "Y");
                        break;
                    case 24:
                        ObscuredTypes.ObscuredPrefs.SetString("God_39_Badge_3", "Y");
                        break;
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_39_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 40: //티아네
                switch (Type)
                {
                    case 4:
                        ObscuredTypes.ObscuredPrefs.SetString("God_40_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 41: //소프레스파
                switch (Type)
                {
                    case 19:
                        ObscuredTypes.ObscuredPrefs.SetString("God_41_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 42: //콘디스새
                switch (Type)
                {
                    case 13:
                        ObscuredTypes.ObscuredPrefs.SetString("God_42_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 43: //알셜렌
                switch (Type)
                {
                    case 19:
                        ObscuredTypes.ObscuredPrefs.SetString("God_43_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 44: //울베라
                switch (Type)
                {
                    case 23:
                        ObscuredTypes.ObscuredPrefs.SetString("God_44_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 45: //아이리
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_45_Badge_1", "Y");
                        break;
                    case 2:
                        ObscuredTypes.ObscuredPrefs.SetString("God_45_Badge_2", "Y");
                        break;
                    case 5:
                        ObscuredTypes.ObscuredPrefs.SetString("God_45_Badge_3", "Y");
                        break;
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_45_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 46: //아이그리스
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_46_Badge_1", "Y");
                        break;
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_46_Badge_2", "Y");
                        break;
                    case 5:
                        ObscuredTypes.ObscuredPrefs.SetString("God_46_Badge_3", "Y");
                        break;
                    case 7:
                        ObscuredTypes.ObscuredPrefs.SetString("God_46_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 47: //아주레나
                switch (Type)
                {
                    case 9:
                        ObscuredTypes.ObscuredPrefs.SetString("God_47_Badge_1", "Y");
                        break;
                    case 18:
                        ObscuredTypes.ObscuredPrefs.SetString("God_47_Badge_2", "Y");
                        break;
                    case 24:
                        ObscuredTypes.ObscuredPrefs.SetString("God_47_Badge_3", "Y");
                        break;
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_47_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 48: //쿠노미나
                switch (Type)
                {
                    case 21:
                        ObscuredTypes.ObscuredPrefs.SetString("God_48_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 49: //젤리오나
                switch (Type)
                {
                    case 22:
                        ObscuredTypes.ObscuredPrefs.SetString("God_49_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 50: //이토트
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_50_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 51: //아르발이
                switch (Type)
                {
                    case 8:
                        ObscuredTypes.ObscuredPrefs.SetString("God_51_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 52: //배리지
                switch (Type)
                {
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_52_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 53: //샤로에나
                switch (Type)
                {
                    case 3:
                        ObscuredTypes.ObscuredPrefs.SetString("God_53_Badge_1", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 54: //블레이
                switch (Type)
                {
                    case 5:
                        ObscuredTypes.ObscuredPrefs.SetString("God_54_Badge_1", "Y");
                        break;
                    case 7:
                        ObscuredTypes.ObscuredPrefs.SetString("God_54_Badge_2", "Y");
                        break;
                    case 13:
                        ObscuredTypes.ObscuredPrefs.SetString("God_54_Badge_3", "Y");
                        break;
                    case 15:
                        ObscuredTypes.ObscuredPrefs.SetString("God_54_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 55: //캘리아
                switch (Type)
                {
                    case 5:
                        ObscuredTypes.ObscuredPrefs.SetString("God_55_Badge_1", "Y");
                        break;
                    case 7:
                        ObscuredTypes.ObscuredPrefs.SetString("God_55_Badge_2", "Y");
                        break;
                    case 20:
                        ObscuredTypes.ObscuredPrefs.SetString("God_55_Badge_3", "Y");
                        break;
                    case 25:
                        ObscuredTypes.ObscuredPrefs.SetString("God_55_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            case 56: //에프레발레인
                switch (Type)
                {
                    case 1:
                        ObscuredTypes.ObscuredPrefs.SetString("God_56_Badge_1", "Y");
                        break;
                    case 2:
                        ObscuredTypes.ObscuredPrefs.SetString("God_56_Badge_2", "Y");
                        break;
                    case 16:
                        ObscuredTypes.ObscuredPrefs.SetString("God_56_Badge_3", "Y");
                        break;
                    case 18:
                        ObscuredTypes.ObscuredPrefs.SetString("God_56_Badge_4", "Y");
                        break;
                    default:
                        break;
                }
                break;
            // A Selected_God_No outside 0 to 56 matches no case and sets nothing; the roll-up
            // below still runs.
            default:
                break;
        }
        // Runs after every call, whether or not a badge was written, so any god whose badges are
        // all "Y", from this or an earlier call, gets its God_<n>_Ok flag here.
        checkGodRelics();
    }

    /// <summary>
    /// Rolls badges up into completion flags: for each god from 0 to 56, if all of that god's
    /// badges are "Y", it writes God_&lt;n&gt;_Ok = "Y". The number of badges tested for each god
    /// equals the number GetGodRelics can set for it, four for god 0, three for god 5, one for god
    /// 4 and so on. The flag is only ever set here, never cleared, and the whole table is scanned
    /// on each call, not just the selected god.
    /// </summary>
    public static void checkGodRelics()
    {
        // The && chain stops at the first badge that is not "Y", so a god still missing badge 1
        // costs a single prefs read.
        if (ObscuredTypes.ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_0_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_1_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_2_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_3_Ok", "Y");
        }
        // Gods with fewer relics test fewer keys; god 4 is complete as soon as God_4_Badge_1 is
        // "Y".
        if (ObscuredTypes.ObscuredPrefs.GetString("God_4_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_4_Ok", "Y");
        }
        // God 5 has three badges, matching the three relic numbers 8, 21 and 22 that GetGodRelics
        // accepts for it, so no Badge_4 key is tested.
        if (ObscuredTypes.ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_5_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_6_Badge_3").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_6_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_7_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_8_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_9_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_10_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_11_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_11_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_11_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_11_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_11_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_12_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_13_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_14_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_15_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_16_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_16_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_17_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_17_Ok", "Y");
        }
        // Two-badge gods such as 18 complete once relics 21 and 22 have both been obtained while
        // that god was selected, in either order.
        if (ObscuredTypes.ObscuredPrefs.GetString("God_18_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_18_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_18_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_19_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_19_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_20_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_21_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_21_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_21_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_22_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_23_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_24_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_25_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_26_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_26_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_27_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_28_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_29_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_29_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_30_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_30_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_30_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_31_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_32_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_32_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_33_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_34_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_35_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_36_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_36_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_37_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_37_Badge_2").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_37_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_38_Ok", "Y");
        }
        // God 39 is one of the four-badge gods among the later numbers, along with 45, 46, 47, 54,
        // 55 and 56.
        if (ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_39_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_40_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_40_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_41_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_42_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_42_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_43_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_44_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_45_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_46_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_47_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_48_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_48_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_49_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_49_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_50_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_50_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_51_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_51_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_52_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_52_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_53_Badge_1").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_53_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_54_Ok", "Y");
        }
        if (ObscuredTypes.ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_55_Ok", "Y");
        }
        // God 56 is the last god checked, matching the highest Selected_God_No that GetGodRelics
        // handles and the highest God_ case in LockCheck.
        if (ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") && ObscuredTypes.ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("God_56_Ok", "Y");
        }
    }

    /// <summary>
    /// Returns the display name of god God_No in language Lang. For "KO" the name comes from the
    /// language manager's text table under the key "god_name_&lt;No&gt;"; for "EN" it is a fixed
    /// English string written in this method. Any other Lang, or a God_No outside 0 to 56, returns
    /// an empty string.
    /// </summary>
    public static string getGodName(int God_No, string Lang)
    {
        // The language manager is found by object name on every call, including EN calls that
        // never use it, so an object named Lang_Manager must exist in the scene for any call;
        // otherwise Find returns null and the .gameObject access throws.
        GameObject Lang_Manager_GO = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager Lang_Manager_Cntr = Lang_Manager_GO.GetComponent<Lang_Manager>();

            // Stays empty until a language branch assigns it, and that empty value is what unknown
            // languages or god numbers return.
            string God_Name = string.Empty;
            switch(God_No)
            {
                case 0: //에이즘
                    switch (Lang)
                    {
                        // The KO key is built from God_No itself, so god 0 reads "god_name_0".
                        // Every KO branch does the same, so the outer switch only matters for
                        // choosing the EN strings.
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        // Language codes match only in upper case, so "en" or "ko" fall to the
                        // default and produce an empty name.
                        case "EN":
                            God_Name = "Eism";
                            break;
                        default:
                            break;
                    }
                    break;
                case 1: //에이블로스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Eablos";
                            break;
                        default:
                            break;
                    }
                    break;
                case 2: //아노나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Anonna";
                            break;
                        default:
                            break;
                    }
                    break;
                case 3: //이세아나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Iseana";
                            break;
                        default:
                            break;
                    }
                    break;
                case 4: //젤리아
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Zelia";
                            break;
                        default:
                            break;
                    }
                    break;
                case 5: //에니드
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Enidd";
                            break;
                        default:
                            break;
                    }
                    break;
                case 6: //카시오타
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Caciota";
                            break;
                        default:
                            break;
                    }
                    break;
                case 7: //스테냐르
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Stenyar";
                            break;
                        default:
                            break;
                    }
                    break;
                case 8: //브라다나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Bradana";
                            break;
                        default:
                            break;
                    }
                    break;
                case 9: //세아스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Seas";
                            break;
                        default:
                            break;
                    }
                    break;
                case 10: //크리스터
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Crister";
                            break;
                        default:
                            break;
                    }
                    break;
                case 11: //고듀나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Godeuna";
                            break;
                        default:
                            break;
                    }
                    break;
                case 12: //아비스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Avis";
                            break;
                        default:
                            break;
                    }
                    break;
                case 13: //젝테비아
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Xectavina";
                            break;
                        default:
                            break;
                    }
                    break;
                case 14: //쥬라니
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Jurannyn";
                            break;
                        default:
                            break;
                    }
                    break;
                case 15: //그리막가
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Grimagga";
                            break;
                        default:
                            break;
                    }
                    break;
                case 16: //블래이스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Blaith";
                            break;
                        default:
                            break;
                    }
                    break;
                case 17: //시주돌
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Sijurdol";
                            break;
                        default:
                            break;
                    }
                    break;
                // Example: getGodName(18, "EN") returns "Rinn&Renn", while getGodName(18, "KO")
                // returns whatever the text table holds for "god_name_18".
                case 18: //린앤랜
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Rinn&Renn";
                            break;
                        default:
                            break;
                    }
                    break;
                case 19: //비버타
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Bibertagh";
                            break;
                        default:
                            break;
                    }
                    break;
                case 20: //캣런디
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Katlandi";
                            break;
                        default:
                            break;
                    }
                    break;
                case 21: //이르게사
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Argesa";
                            break;
                        default:
                            break;
                    }
                    break;
                case 22: //세아르
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Saer";
                            break;
                        default:
                            break;
                    }
                    break;
                case 23: //헬로이즈
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Heloise";
                            break;
                        default:
                            break;
                    }
                    break;
                case 24: //페니릭스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Pheonix";
                            break;
                        default:
                            break;
                    }
                    break;
                case 25: //제라
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Zorah";
                            break;
                        default:
                            break;
                    }
                    break;
                case 26: //아가타
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Agatha";
                            break;
                        default:
                            break;
                    }
                    break;
                case 27: //헤이젤
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Hazel";
                            break;
                        default:
                            break;
                    }
                    break;
                case 28: //아이린
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Irene";
                            break;
                        default:
                            break;
                    }
                    break;
                case 29: //클로이
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Chloe";
                            break;
                        default:
                            break;
                    }
                    break;
                case 30: //아스트리드
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Astrid";
                            break;
                        default:
                            break;
                    }
                    break;
                case 31: //버니스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Bernis";
                            break;
                        default:
                            break;
                    }
                    break;
                case 32: //제리
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Cherry";
                            break;
                        default:
                            break;
                    }
                    break;
                case 33: //제느비에브
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Genevieve";
                            break;
                        default:
                            break;
                    }
                    break;
                case 34: //마리차
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Martina";
                            break;
                        default:
                            break;
                    }
                    break;
                case 35: //캐스틴
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Castint";
                            break;
                        default:
                            break;
                    }
                    break;
                case 36: //와이이
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Waehea";
                            break;
                        default:
                            break;
                    }
                    break;
                case 37: //카마소렌
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Carmasoren";
                            break;
                        default:
                            break;
                    }
                    break;
                case 38: //미시아
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Missia";
                            break;
                        default:
                            break;
                    }
                    break;
                case 39: //보이나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Boyna";
                            break;
                        default:
                            break;
                    }
                    break;
                case 40: //티아네
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Tiane";
                            break;
                        default:
                            break;
                    }
                    break;
                case 41: //소프레스파
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Soprespar";
                            break;
                        default:
                            break;
                    }
                    break;
                case 42: //콘디스새
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Contiannes";
                            break;
                        default:
                            break;
                    }
                    break;
                case 43: //알셜렌
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Alshallen";
                            break;
                        default:
                            break;
                    }
                    break;
                case 44: //울베라
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Ulvera";
                            break;
                        default:
                            break;
                    }
                    break;
                case 45: //아이리
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Arya";
                            break;
                        default:
                            break;
                    }
                    break;
                case 46: //아이그리스
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Aigris";
                            break;
                        default:
                            break;
                    }
                    break;
                case 47: //아주레나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Azurena";
                            break;
                        default:
                            break;
                    }
                    break;
                case 48: //쿠노미나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Kunomina";
                            break;
                        default:
                            break;
                    }
                    break;
                case 49: //젤리오나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Gelliona";
                            break;
                        default:
                            break;
                    }
                    break;
                case 50: //이토트
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Itort";
                            break;
                        default:
                            break;
                    }
                    break;
                case 51: //아르발이
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Arvaldo";
                            break;
                        default:
                            break;
                    }
                    break;
                case 52: //배리지
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Belize";
                            break;
                        default:
                            break;
                    }
                    break;
                case 53: //샤로에나
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Sharrowena";
                            break;
                        default:
                            break;
                    }
                    break;
                case 54: //블레이
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Bleigh";
                            break;
                        default:
                            break;
                    }
                    break;
                case 55: //캘리아
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Calika";
                            break;
                        default:
                            break;
                    }
                    break;
                case 56: //에프레발레인
                    switch (Lang)
                    {
                        case "KO":
                            God_Name = Lang_Manager_Cntr.GetText("god_name_" + God_No);
                            break;
                        case "EN":
                            God_Name = "Efrevalain";
                            break;
                        default:
                            break;
                    }
                    break;
                // God numbers outside 0 to 56 skip both inner switches, so even a KO call does not
                // consult the text table for them.
                default:
                    break;
            }
            // Callers showing this name get an empty label rather than an exception when the
            // language or god number is not handled, as long as the Lang_Manager object was found.
            return God_Name;
    }

    /// <summary>
    /// Finds every active GameObject tagged "Lock" and sends each one the "Reset" message, which
    /// Unity delivers to every component on that object that has a method named Reset. Inactive
    /// objects are not returned by FindGameObjectsWithTag, so they are not reset.
    /// </summary>
    public static void LockReset()
    {
        // The objects are collected before any message is sent, so the set that gets reset is
        // fixed at the moment of the search.
        GameObject[] Objects_Lock_Temp = GameObject.FindGameObjectsWithTag("Lock");
        for (int i = 0; i < GameObject.FindGameObjectsWithTag("Lock").Length; i++)
        {
            // SendMessage reaches the components of this object only, not its children, and with
            // its default options Unity logs an error when no component on the object has a Reset
            // method.
            Objects_Lock_Temp[i].gameObject.SendMessage("Reset");
        }
    }

    /// <summary>
    /// Applies the stored sound settings to the global AudioListener volume, writing defaults on
    /// first run. The volume becomes the stored Audio_Volume when the master switch reads "ON" or
    /// empty, and 0 otherwise.
    /// </summary>
    public static void AudioVolumeSetting()
    {
        // First run: with no master key yet, sound is switched ON at full volume 1.0 before the
        // reads below, so a new save starts audible.
        if (!ObscuredTypes.ObscuredPrefs.HasKey("Master_Audio_OnOff"))
        {
            ObscuredTypes.ObscuredPrefs.SetString("Master_Audio_OnOff", "ON");
            ObscuredTypes.ObscuredPrefs.SetFloat("Audio_Volume", 1.0f);
        }

        // An empty string counts as ON too, so a master value that reads back empty still lets the
        // stored volume through; any other text, such as "OFF", mutes.
        if (ObscuredTypes.ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredTypes.ObscuredPrefs.GetString("Master_Audio_OnOff") == string.Empty)
        {
            // AudioListener.volume scales every audio source in the app, so this one assignment
            // restores all sound at the stored level.
            AudioListener.volume = ObscuredTypes.ObscuredPrefs.GetFloat("Audio_Volume");
        }
        else
        {
            // Muting sets the listener to 0 without touching Audio_Volume, so the next call with
            // the switch ON restores the earlier level.
            AudioListener.volume = 0;
        }
    }

    /// <summary>
    /// Redeems a coupon code and returns the text to show. An unknown code returns "false" and a
    /// one-time code already used returns "Already". Otherwise the reward is added to the stored
    /// counters, the code is marked used under "Coupon_&lt;code&gt;", and a message with the
    /// amounts is returned.
    /// </summary>
    public static string CouponCheck(string Coupon_Number)
    {
        // As in getGodName, the Lang_Manager object is found by name on every call, even for
        // unknown codes, and must exist; its text table supplies the words for the reward units.
        GameObject Lang_Manager_GO = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager Lang_Manager_Cntr = Lang_Manager_GO.GetComponent<Lang_Manager>();

        // Result for a code with no case; callers tell the outcomes apart by comparing against
        // this, "Already" and the reward text.
        string Result = "false";
        // The match is exact and case-sensitive on the raw string, so upper-case letters or
        // leading or trailing spaces in what the player typed make the code unknown.
        switch (Coupon_Number)
        {
            case "openevent":
            // Pattern for each one-time reward: the guard key is "Coupon_" plus the code, and it
            // is written in the same branch right after the counters are credited, so a second
            // redemption finds "Y" and changes nothing.
            if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_openevent").Equals("Y"))
            {
                Result = "Already";
            }
            else
            {
                // Read, add, write on Medal_Count: an unset count reads as 0, so a fresh save ends
                // at exactly the reward. Example: 1200 stored medals plus this reward of 50000
                // gives 51200.
                ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 50000);
                ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                // Marking the code used is what makes it one-time; without this write the branch
                // would credit the reward on every redemption.
                ObscuredTypes.ObscuredPrefs.SetString("Coupon_openevent", "Y");
                // The message is the medal amount, a space, the text for key "coupon_0", then the
                // gem amount and the text for "coupon_1", for example "50000 <coupon_0 text> 5
                // <coupon_1 text>". The numbers are literals in the string and must be kept in
                // step with the amounts added above.
                Result = "50000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
            }
                break;
            // Eleven of the codes grant the same 100000 medals and 5 gems; each has its own
            // Coupon_ flag, so each can be redeemed once independently of the others.
            case "smallandbigcoupon":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_smallandbigcoupon").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_smallandbigcoupon", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "ddoddo":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_ddoddo").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_ddoddo", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "defendercoupon":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_defendercoupon").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_defendercoupon", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "backdash":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_backdash").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_backdash", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "goandback":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_goandback").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_goandback", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;

            case "doublepoo":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_doublepoo").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_doublepoo", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "doublego":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_doublego").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    // This tier grants 200000 medals and 10 gems, and the literal amounts in
                    // Result match those added here; two more codes below use the same tier.
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 200000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_doublego", "Y");
                    Result = "200000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "slimeandssico":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_slimeandssico").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 200000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_slimeandssico", "Y");
                    Result = "200000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "yesterday":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_yesterday").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 200000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 10);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_yesterday", "Y");
                    Result = "200000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 10 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "sorry":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_sorry").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_sorry", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "onemore":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_onemore").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_onemore", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "goodgame":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_goodgame").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_goodgame", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "ondesk":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_ondesk").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_ondesk", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "regame":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_regame").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 100000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 5);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_regame", "Y");
                    Result = "100000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 5 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "medalcomeon":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_medalcomeon").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    // This reward leans toward medals: 1,000,000 medals and a single gem.
                    ObscuredTypes.ObscuredPrefs.SetInt("Medal_Count", ObscuredTypes.ObscuredPrefs.GetInt("Medal_Count") + 1000000);
                    ObscuredTypes.ObscuredPrefs.SetInt("Gem_Count", ObscuredTypes.ObscuredPrefs.GetInt("Gem_Count") + 1);
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_medalcomeon", "Y");
                    Result = "1000000 " + Lang_Manager_Cntr.GetText("coupon_0") + " 1 " + Lang_Manager_Cntr.GetText("coupon_1");
                }
                break;
            case "iceheart":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_iceheart").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    // Unit coupons credit no currency; they set the same Icer_Buy_YN flag that
                    // LockCheck tests, so Icer, Baby_Icer and Boss_Icer stop returning "buy" after
                    // redemption.
                    ObscuredTypes.ObscuredPrefs.SetString("Icer_Buy_YN", "Y");
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_iceheart", "Y");
                    // Unit coupons return a fixed English unit name instead of a localized message
                    // built from the text table.
                    Result = "Ice Slime";
                }
                break;
            case "ninjadot":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_ninjadot").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    // Same unit pattern with Ninja_Buy_YN. LockCheck reads only the buy flag, so
                    // the unit stays unlocked whatever happens to this coupon's own flag later.
                    ObscuredTypes.ObscuredPrefs.SetString("Ninja_Buy_YN", "Y");
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_ninjadot", "Y");
                    Result = "Ninja Slime";
                }
                break;
            case "hunterdrop":
                if (ObscuredTypes.ObscuredPrefs.GetString("Coupon_hunterdrop").Equals("Y"))
                {
                    Result = "Already";
                }
                else
                {
                    // Same unit pattern with Hunter_Buy_YN, returning a fixed name.
                    ObscuredTypes.ObscuredPrefs.SetString("Hunter_Buy_YN", "Y");
                    ObscuredTypes.ObscuredPrefs.SetString("Coupon_hunterdrop", "Y");
                    Result = "Hunter Slime";
                }
                break;
            case "resetitem":
                // This code has no used flag, so it can be entered any number of times; it only
                // deletes the "Ad" key, after which readers see that key as unset.
                ObscuredTypes.ObscuredPrefs.DeleteKey("Ad");
                Result = "광고 아이템 리셋";
                break;
            case "removeadnow801":
                // Also repeatable: the key is deleted and then written with "N", so after this
                // call "Ad" exists and holds "N". Both of these ad-related results are fixed
                // strings rather than text-table lookups.
                ObscuredTypes.ObscuredPrefs.DeleteKey("Ad");
                ObscuredTypes.ObscuredPrefs.SetString("Ad", "N");
                Result = "광고 제거";
                break;
            // Unknown codes leave Result at "false" and touch no prefs.
            default:
                break;
        }
        // The counters are written through ObscuredPrefs one call at a time; this method does not
        // call Save itself.
        return Result;
    }

    /// <summary>
    /// Returns a damage bonus of 3 percent per collected god, as a fraction, with no cap. A god
    /// counts as collected when its God_&lt;i&gt;_YN key is exactly "Y", for i from 0 to
    /// Total_God_Class_Count - 1. Example: 12 collected gods give 36, returned as 0.36.
    /// </summary>
    public static float getCollectDamageBuff()
    {
        int GodCollectCount = 0;
        // The bound is read from Data_Manager_Cntr on every call, and index 0 is included, so
        // God_0_YN counts toward the total while any god at or above the bound does not.
        for (int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count; i++)
        {
            // Any value other than "Y", including an unset key, is not counted.
            if (ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y"))
            {
                GodCollectCount++;
            }
        }
        // Percentage points as an int, 3 per god, before conversion to a fraction.
        int BonusDamage = GodCollectCount * 3;
        // Multiplying by 0.01f turns points into a fraction; the float result can differ from the
        // exact decimal in its last bits, so 36 * 0.01f is very close to, but not exactly, 0.36.
        return BonusDamage * 0.01f;
    }

    /// <summary>
    /// Counts collected gods the same way as getCollectDamageBuff, but at 2 percent per god with a
    /// cap of 50 percent, so it stops rising at 25 collected gods. Example: 30 gods give 60 points,
    /// capped to 50 and returned as 0.5; 10 gods give 0.2.
    /// </summary>
    public static float getCollectCollBuff()
    {
        int GodCollectCount = 0;
        for (int i = 0; i < Data_Manager_Cntr.Total_God_Class_Count; i++)
        {
            if (ObscuredTypes.ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y"))
            {
                GodCollectCount++;
            }
        }
        int BonusCritical = GodCollectCount * 2;

        // The cap applies to the percentage points before conversion, so the returned fraction is
        // at most 50 * 0.01f.
        if (BonusCritical > 50)
        {
            BonusCritical = 50;
        }

        // Fraction form, 0.02 per god up to the cap.
        return BonusCritical * 0.01f;
    }

    /// <summary>
    /// Returns the item bonus for god number Type from five item slots, a to e. The slot values are
    /// summed, 5 is added when all five slots are non-zero, and the total is doubled. Example:
    /// slots 1, 2, 0, 3 and 1 sum to 7 with no full-set bonus, giving 14; five slots of 1 sum to 5,
    /// plus 5 makes 10, giving 20.
    /// </summary>
    public static int getGodItemBuff(int Type)
    {
        int GodItemBuff = 0;
        // Each slot key is built as "God_Item_<letter>_" plus Type + 1, as the item writers number
        // the gods. An unset key reads as 0 from the prefs, so an unset slot adds nothing to the sum.
        GodItemBuff = ObscuredTypes.ObscuredPrefs.GetInt("God_Item_a_" + (Type + 1)) + ObscuredTypes.ObscuredPrefs.GetInt("God_Item_b_" + (Type + 1)) + ObscuredTypes.ObscuredPrefs.GetInt("God_Item_c_" + (Type + 1)) + ObscuredTypes.ObscuredPrefs.GetInt("God_Item_d_" + (Type + 1)) + ObscuredTypes.ObscuredPrefs.GetInt("God_Item_e_" + (Type + 1));
        // Full-set test: the same five keys are read again, and each must hold a value other than
        // 0 for the bonus to apply; one empty slot cancels it.
        if (ObscuredTypes.ObscuredPrefs.GetInt("God_Item_a_" + (Type + 1)) != 0 && ObscuredTypes.ObscuredPrefs.GetInt("God_Item_b_" + (Type + 1)) != 0 && ObscuredTypes.ObscuredPrefs.GetInt("God_Item_c_" + (Type + 1)) != 0 && ObscuredTypes.ObscuredPrefs.GetInt("God_Item_d_" + (Type + 1)) != 0 && ObscuredTypes.ObscuredPrefs.GetInt("God_Item_e_" + (Type + 1)) != 0)
        {
            // The full-set bonus is added before doubling, so it is worth 10 in the returned
            // value.
            GodItemBuff = GodItemBuff + 5;
        }
        // The doubling covers both the slot sum and the set bonus; with all five slots at 0 the
        // result is 0.
        return GodItemBuff * 2;
    }

}
