/*
 * Handles a tap on one of the eighteen boss buttons in the defence setup screen. A lock status
 * string decides the outcome: a princess chat line explaining the lock, a purchase prompt, or a
 * selection toggle. Selection is stored under the "Selected_Boss" preference key. Each call
 * redraws every boss button sprite so that at most one looks highlighted, then shows or hides the
 * boss dummy to match.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

    public void SelectBoss(string Type)
    {
        // The status has three cases: "true" means unlocked, "buy" means it can be purchased, and
        // any other value is treated as a requirement and shown to the player. LockCheck is called
        // again in each branch, not cached.
        if (!Common.LockCheck("Boss_" + Type).Equals("true"))
        {
            if (Common.LockCheck("Boss_" + Type).Equals("buy"))
            {
                // arr is a shared list reused for every chat message, so it is cleared first.
                // Otherwise entries from earlier calls would reach Say. The payload is two
                // entries: a label string, then the text.
                arr.Clear();
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_6"));
                Chat_Princess.SendMessage("Say", arr);

                // Type is forwarded so the confirm window knows which boss is being bought.
                Defence_Position_Manager.SendMessage("OpenBuyConfirmWindow", Type);
            }
            else
            {
                arr.Clear();
                arr.Add("Normal");
                // If LockCheck returned "X", the line reads text1 + " X" + text2, with a space
                // only before the status and none after it.
                arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Boss_" + Type) + LC.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
            }
        }
        else
        {
            // Every button is reset to its plain sprite before any highlighting. This clears the
            // old selection whether the tap selects a new boss or deselects the current one.
            Button_Defender_Boss.GetComponent<Image>().sprite = Sprite_Defender;
            Button_Gunner_Boss.GetComponent<Image>().sprite = Sprite_Gunner;
            Button_Sniper_Boss.GetComponent<Image>().sprite = Sprite_Sniper;
            Button_Turreter_Boss.GetComponent<Image>().sprite = Sprite_Turreter;
            Button_Bomber_Boss.GetComponent<Image>().sprite = Sprite_Bomber;
            Button_Sworder_Boss.GetComponent<Image>().sprite = Sprite_Sworder;
            Button_Shotgunner_Boss.GetComponent<Image>().sprite = Sprite_Shotgunner;
            Button_AirStriker_Boss.GetComponent<Image>().sprite = Sprite_AirStriker;
            Button_Archer_Boss.GetComponent<Image>().sprite = Sprite_Archer;
            Button_RedArcher_Boss.GetComponent<Image>().sprite = Sprite_RedArcher;
            Button_BigSworder_Boss.GetComponent<Image>().sprite = Sprite_BigSworder;
            Button_GunSworder_Boss.GetComponent<Image>().sprite = Sprite_GunSworder;
            Button_Sickler_Boss.GetComponent<Image>().sprite = Sprite_Sickler;
            Button_Axer_Boss.GetComponent<Image>().sprite = Sprite_Axer;
            Button_Wizard_Boss.GetComponent<Image>().sprite = Sprite_Wizard;
            Button_Icer_Boss.GetComponent<Image>().sprite = Sprite_Icer;
            Button_Ninja_Boss.GetComponent<Image>().sprite = Sprite_Ninja;
            Button_Hunter_Boss.GetComponent<Image>().sprite = Sprite_Hunter;

            // Tapping the boss that is already selected toggles it off instead of selecting it
            // again.
            if (ObscuredPrefs.GetString("Selected_Boss").Equals(Type))
            {
                HideBossDummy();

                // An empty string stands for "no boss selected", so the next tap on any unlocked
                // boss goes to the select branch.
                ObscuredPrefs.SetString("Selected_Boss", string.Empty);
            }
            else
            {
                // An unrecognised Type hits the default case: no button is highlighted, yet the
                // code below still stores it and passes it to ShowBossDummy.
                switch (Type)
                {
                    case "Defender":
                        Button_Defender_Boss.GetComponent<Image>().sprite = Sprite_Defender_Selected;
                        break;
                    case "Gunner":
                        Button_Gunner_Boss.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
                        break;
                    case "Sniper":
                        Button_Sniper_Boss.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
                        break;
                    case "Turreter":
                        Button_Turreter_Boss.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
                        break;
                    case "Bomber":
                        Button_Bomber_Boss.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
                        break;
                    case "Sworder":
                        Button_Sworder_Boss.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
                        break;
                    case "Shotgunner":
                        Button_Shotgunner_Boss.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
                        break;
                    case "AirStriker":
                        Button_AirStriker_Boss.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
                        break;
                    case "Archer":
                        Button_Archer_Boss.GetComponent<Image>().sprite = Sprite_Archer_Selected;
                        break;
                    case "RedArcher":
                        Button_RedArcher_Boss.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
                        break;
                    case "BigSworder":
                        Button_BigSworder_Boss.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
                        break;
                    case "GunSworder":
                        Button_GunSworder_Boss.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
                        break;
                    case "Sickler":
                        Button_Sickler_Boss.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
                        break;
                    case "Axer":
                        Button_Axer_Boss.GetComponent<Image>().sprite = Sprite_Axer_Selected;
                        break;
                    case "Wizard":
                        Button_Wizard_Boss.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
                        break;
                    case "Icer":
                        Button_Icer_Boss.GetComponent<Image>().sprite = Sprite_Icer_Selected;
                        break;
                    case "Ninja":
                        Button_Ninja_Boss.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
                        break;
                    case "Hunter":
                        Button_Hunter_Boss.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
                        break;
                    default:
                        break;
                }
                // The new value is stored before the dummy is shown. This is the same key the
                // toggle check above reads on the next tap.
                ObscuredPrefs.SetString("Selected_Boss", Type);
                ShowBossDummy(Type);
            }
        }
    }
}
