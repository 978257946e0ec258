/*
 * Drives class selection on the level-up screen and the reset of a class's stored stat levels.
 * SelectClass branches on the text from Common.LockCheck: an owned class becomes Selected_Class
 * and the panels and button highlight refresh, a buyable one hands off to a buy window, and
 * anything else only triggers a princess chat line. The reset path runs ConfirmLevelReset first,
 * then ShowAdForLevelReset (or ConfirmCancel to back out), and LevelReset zeroes the stored
 * levels. LevelReset acts on Selected_Class, so a class must already have been picked. The shared
 * arr list is cleared and refilled before each chat message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {

    //클래스 선택
    public void SelectClass(string Type)
    {
        // The lookup result is compared by its text form, so only the exact lowercase string
        // "true" counts as owned. LockCheck is called again in the next branch and in the message
        // text.
        if (Common.LockCheck(Type).ToString().Equals("true"))//가지고 있는 클래스일 경우
        {
            Selected_Class = Type;
            // The selected stat is cleared on every class change, so no stat picked under the
            // previous class remains chosen.
            Slelected_Stat = string.Empty;
            // Detail, stat levels and button highlight all refresh from the same Type string, so
            // they always show the class just stored in Selected_Class.
            ShowDetail(Type);
            Show_Stat_Level(Type);
            MakeButtonselected(Type);
        }
        else if (Common.LockCheck(Type).ToString().Equals("buy"))//가지고 있지 않은 클래스이고 구매가능한 상태일 경우
        {
            // SendMessage passes a single argument, so the mood name and the text are packed into
            // one list. The mood goes first and the localized line second.
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_6"));
            Chat_Princess.SendMessage("Say", arr);

            // The class name goes along so the buy window knows which class is on offer.
            Defence_Position_Manager.SendMessage("OpenBuyConfirmWindow", Type);
        }
        else//위 두 경우가 아닐 때(즉, 가지고 있지도 않은 데 구매가능한 상태도 아닌 경우를 의미)
        {
            arr.Clear();
            arr.Add("Normal");
            // Whatever text LockCheck returned is placed between two localized fragments, with a
            // space before it.
            arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Type).ToString() + LC.GetText("princess_chat_2"));
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
    }



    /// <summary>
    /// Every class button is reset to white first, and then only the chosen one is greyed, so at
    /// most one button looks pressed. The child name is built as "Button_" + Type + "_Level", so
    /// "Sniper" finds "Button_Sniper_Level". A Type with no matching child under
    /// Scroll_Class_Level_Content makes the lookup return null, and the GetComponent call then
    /// throws.
    /// </summary>
    public void MakeButtonselected(string Type)
    {
        //전체 버튼 컬러를 하얀색으로 리셋.
        Button_Defender_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Gunner_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sniper_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Turreter_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Bomber_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sworder_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Shotgunner_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_AirStriker_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        // The resets are grouped by class family. Together they cover eighteen buttons, the same
        // eighteen class names that LevelReset handles.
        Button_Archer_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_RedArcher_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        Button_BigSworder_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_GunSworder_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sickler_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Axer_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        Button_Wizard_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Icer_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        Button_Ninja_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        Button_Hunter_Level.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        //선택한 컬러 회색으로 변경하여 눌려있는 듯한 효과를 줌.
        Scroll_Class_Level_Content.transform.FindChild("Button_" + Type + "_Level").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
    }

    /// <summary>
    /// Reads the stored medal count and writes back the difference, so 30 medals with Price_Medal
    /// 10 leaves 20. Nothing here compares the two values, so the caller decides whether the
    /// purchase is affordable.
    /// </summary>
    public void DoCheckOutPrice()
    {
        ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - Price_Medal);
    }

    /// <summary>
    /// The confirm window is shown by scaling it to full size rather than by activating it, and the
    /// main canvas is hidden while it is open.
    /// </summary>
    public void ConfirmLevelReset()
    {
        Main_Canvas.SetActive(false);
        Reset_Confirm_Window.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Reverses ConfirmLevelReset exactly: the canvas comes back and the window collapses to zero
    /// scale.
    /// </summary>
    public void ConfirmCancel()
    {
        Main_Canvas.SetActive(true);
        Reset_Confirm_Window.transform.localScale = new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// When the stored "Ad" value is "N", the reset runs straight away. Otherwise the reset happens
    /// only through the ad callback.
    /// </summary>
    public void ShowAdForLevelReset()
    {
        if (ObscuredPrefs.GetString("Ad") != "N")
        {
            // If the rewarded ad isn't ready, neither the ad nor the reset happens, and the
            // confirm window stays open.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                // Unity Ads invokes the callback once the ad closes and passes how it ended.
                var options = new ShowOptions { resultCallback = ShowAdForLevelResetCallback };
                Advertisement.Show("rewardedVideo", options);
            }

        }
        else
        {
            // Resets whichever class SelectClass last stored. If nothing was selected yet, no case
            // in LevelReset matches.
            LevelReset(Selected_Class);
        }
    }

    /// <summary>
    /// Only a finished ad leads to a reset. A skipped or failed ad leaves the levels untouched and
    /// the confirm window still open, because LevelReset is what closes it.
    /// </summary>
    void ShowAdForLevelResetCallback(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                //apply reward
                LevelReset(Selected_Class);
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    public void LevelReset(string Class)
    {
        // Repeats the ConfirmCancel steps so the window closes on both the direct path and the ad
        // path.
        Main_Canvas.SetActive(true);
        Reset_Confirm_Window.transform.localScale = new Vector3(0f, 0f, 0f);
        // Keys follow "<Class>_<STAT>_Level", and each class has its own set of stats. An
        // unmatched class name changes nothing stored, but the refresh and the happy chat line
        // below still run.
        switch (Class)
        {
            case "Defender":
                ObscuredPrefs.SetInt("Defender_HP_Level", 0);
                ObscuredPrefs.SetInt("Defender_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Defender_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Defender_SHIELD_HP_Level", 0);
                ObscuredPrefs.SetInt("Defender_SHIELD_SIZE_Level", 0);
                ObscuredPrefs.SetInt("Defender_KNOCKBACK_Level", 0);
                break;
            case "Gunner":
                ObscuredPrefs.SetInt("Gunner_HP_Level", 0);
                ObscuredPrefs.SetInt("Gunner_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Gunner_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Gunner_BULLET_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Gunner_POWER_Level", 0);
                break;
            // Sniper has six stats: the Gunner set plus RANGE.
            case "Sniper":
                ObscuredPrefs.SetInt("Sniper_HP_Level", 0);
                ObscuredPrefs.SetInt("Sniper_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Sniper_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Sniper_BULLET_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Sniper_POWER_Level", 0);
                ObscuredPrefs.SetInt("Sniper_RANGE_Level", 0);
                break;
            // Turreter has only four keys and no JUMP_HEIGHT.
            case "Turreter":
                ObscuredPrefs.SetInt("Turreter_HP_Level", 0);
                ObscuredPrefs.SetInt("Turreter_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Turreter_BULLET_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Turreter_POWER_Level", 0);
                break;
            // Bomber has the largest set, with seven keys including two bomb stats.
            case "Bomber":
                ObscuredPrefs.SetInt("Bomber_HP_Level", 0);
                ObscuredPrefs.SetInt("Bomber_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Bomber_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Bomber_BOMB_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Bomber_POWER_Level", 0);
                ObscuredPrefs.SetInt("Bomber_RANGE_Level", 0);
                ObscuredPrefs.SetInt("Bomber_BOMB_SIZE_Level", 0);
                break;
            case "Sworder":
                ObscuredPrefs.SetInt("Sworder_HP_Level", 0);
                ObscuredPrefs.SetInt("Sworder_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Sworder_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Sworder_POWER_Level", 0);
                ObscuredPrefs.SetInt("Sworder_SWORD_HP_Level", 0);
                ObscuredPrefs.SetInt("Sworder_SWORD_SIZE_Level", 0);
                break;
            case "Shotgunner":
                ObscuredPrefs.SetInt("Shotgunner_HP_Level", 0);
                ObscuredPrefs.SetInt("Shotgunner_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Shotgunner_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Shotgunner_BULLET_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Shotgunner_POWER_Level", 0);
                break;
            
            case "AirStriker":
                ObscuredPrefs.SetInt("AirStriker_HP_Level", 0);
                ObscuredPrefs.SetInt("AirStriker_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("AirStriker_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("AirStriker_BULLET_COUNT_Level", 0);
                ObscuredPrefs.SetInt("AirStriker_POWER_Level", 0);
                ObscuredPrefs.SetInt("AirStriker_KNOCKBACK_Level", 0);
                break;
            
            case "Archer":
                ObscuredPrefs.SetInt("Archer_HP_Level", 0);
                ObscuredPrefs.SetInt("Archer_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Archer_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Archer_ARROW_COUNT_Level", 0);
                ObscuredPrefs.SetInt("Archer_POWER_Level", 0);
                break;
            case "RedArcher":
                ObscuredPrefs.SetInt("RedArcher_HP_Level", 0);
                ObscuredPrefs.SetInt("RedArcher_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("RedArcher_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("RedArcher_ARROW_COUNT_Level", 0);
                ObscuredPrefs.SetInt("RedArcher_POWER_Level", 0);
                break;
                
            case "BigSworder":
                ObscuredPrefs.SetInt("BigSworder_HP_Level", 0);
                ObscuredPrefs.SetInt("BigSworder_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("BigSworder_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("BigSworder_POWER_Level", 0);
                ObscuredPrefs.SetInt("BigSworder_SWORD_SIZE_Level", 0);
                break;
            // GunSworder combines sword and gun stats, for seven keys.
            case "GunSworder":
                ObscuredPrefs.SetInt("GunSworder_HP_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_POWER_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_SWORD_SIZE_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_SHOT_POWER_Level", 0);
                ObscuredPrefs.SetInt("GunSworder_BULLET_COUNT_Level", 0);
                break;
            case "Sickler":
                ObscuredPrefs.SetInt("Sickler_HP_Level", 0);
                ObscuredPrefs.SetInt("Sickler_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Sickler_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Sickler_POWER_Level", 0);
                ObscuredPrefs.SetInt("Sickler_SWORD_SIZE_Level", 0);
                ObscuredPrefs.SetInt("Sickler_RAGE_SPEED_Level", 0);
                break;
            case "Axer":
                ObscuredPrefs.SetInt("Axer_HP_Level", 0);
                ObscuredPrefs.SetInt("Axer_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Axer_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Axer_POWER_Level", 0);
                ObscuredPrefs.SetInt("Axer_SWORD_SIZE_Level", 0);
                ObscuredPrefs.SetInt("Axer_RAGE_SPEED_Level", 0);
                break;
            // Wizard, Icer, Ninja and Hunter each reset the same six stat names, including
            // MANA_REGEN_SPEED and MP.
            case "Wizard":
                ObscuredPrefs.SetInt("Wizard_HP_Level", 0);
                ObscuredPrefs.SetInt("Wizard_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Wizard_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Wizard_POWER_Level", 0);
                ObscuredPrefs.SetInt("Wizard_MANA_REGEN_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Wizard_MP_Level", 0);
                break;
            case "Icer":
                ObscuredPrefs.SetInt("Icer_HP_Level", 0);
                ObscuredPrefs.SetInt("Icer_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Icer_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Icer_POWER_Level", 0);
                ObscuredPrefs.SetInt("Icer_MANA_REGEN_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Icer_MP_Level", 0);
                break;
            case "Ninja":
                ObscuredPrefs.SetInt("Ninja_HP_Level", 0);
                ObscuredPrefs.SetInt("Ninja_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Ninja_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Ninja_POWER_Level", 0);
                ObscuredPrefs.SetInt("Ninja_MANA_REGEN_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Ninja_MP_Level", 0);
                break;
            case "Hunter":
                ObscuredPrefs.SetInt("Hunter_HP_Level", 0);
                ObscuredPrefs.SetInt("Hunter_MOVE_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Hunter_JUMP_HEIGHT_Level", 0);
                ObscuredPrefs.SetInt("Hunter_POWER_Level", 0);
                ObscuredPrefs.SetInt("Hunter_MANA_REGEN_SPEED_Level", 0);
                ObscuredPrefs.SetInt("Hunter_MP_Level", 0);
                break;

        }

        // Level data is reloaded from storage before the display refresh, so the zeroed values are
        // what Show_Stat_Level shows. Reversing these two calls would display the old levels. The
        // refresh uses Selected_Class rather than the Class parameter, and the two are the same on
        // the ad and direct paths.
        Load_Level_Data();
        Show_Stat_Level(Selected_Class);
        GetHave();

        // The chat line confirms the reset with a "Happy" mood. It runs after the data refresh,
        // whether or not any keys changed.
        arr.Clear();
        arr.Add("Happy");
        arr.Add(LC.GetText("princess_chat_16"));
        Chat_Princess.SendMessage("Say", arr);
    }
}
