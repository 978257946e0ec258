/*
 * Lets the player reroll one item slot of the selected god for gems and medals, through a
 * confirmation panel. OpenItemResetWindow fills and shows the panel and records which slot was
 * chosen. ResetGodItem then checks login and balances, stores a new roll for that slot, charges
 * the player, refreshes the god view and saves. ResetGodItem relies on SelectedGodItem having been
 * set by OpenItemResetWindow first.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class God_Manager_Cntr : MonoBehaviour {

    public void OpenItemResetWindow (string Type)
    {
        switch (Type) {
        
            // Slots "a" to "e" all get the same labels. Any other Type leaves the labels as they
            // were, but is still recorded and still opens the panel.
            case "a":
                // These shown costs are plain literals, separate from PriceToBuy and MedalToBuy in
                // ResetGodItem, so a price change must edit both.
                Item_Reset_Confirm.transform.FindChild ("Text_Buy_Diamond").GetComponent<Text> ().text = "5";
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
                Item_Reset_Confirm.transform.FindChild ("Text_Selected_Item").GetComponent<Text> ().text = LC.GetText ("new_61");
                break;
            case "b":
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "5";
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
                Item_Reset_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_61");
                break;
            case "c":
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "5";
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
                Item_Reset_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_61");
                break;
            case "d":
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "5";
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
                Item_Reset_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_61");
                break;
            case "e":
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "5";
                Item_Reset_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
                Item_Reset_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_61");
                break;

        }

        // ResetGodItem builds its storage key from this value, so it must be set before the
        // confirm button can be pressed.
        SelectedGodItem = Type;
        Item_Reset_Confirm.SetActive (true);


    }

    public void ResetGodItem()
    {

        int PriceToBuy = 5;
        int MedalToBuy = 1000000;

        // Checks are ordered login, then gems, then medals. Each failure makes the princess speak
        // and returns before anything is charged; after a login prompt the player must confirm
        // again.
        if (!GPGSC.CheckLogin())
        {
            ArrayList PassMessage = new ArrayList();
            PassMessage.Clear();
            PassMessage.Add("Normal");
            PassMessage.Add(LC.GetText("princess_chat_35"));
            Chat_Princess.SendMessage("Say", PassMessage);

            GPGSC.LogIn();
            return;
        }

        if (PriceToBuy > ObscuredPrefs.GetInt("Gem_Count"))
        {
            ArrayList PassMessage = new ArrayList();
            PassMessage.Clear();
            PassMessage.Add("Cry");
            PassMessage.Add(LC.GetText("princess_chat_11")); // 젬이 모자랍니다.
            Chat_Princess.SendMessage("Say", PassMessage);
            return;
        }
        if (MedalToBuy > ObscuredPrefs.GetInt("Medal_Count"))
        {
            ArrayList PassMessage = new ArrayList();
            PassMessage.Clear();
            PassMessage.Add("Cry");
            PassMessage.Add(LC.GetText("princess_chat_12")); // 메달이 모자랍니다.
            Chat_Princess.SendMessage("Say", PassMessage);
            return;
        }

        // The int overload excludes its upper bound, so rolls fall in 1 to 9. The loop rerolls
        // until the result differs from the stored one; for example, a stored 4 forces a value
        // other than 4. The key uses the zero-based god index plus one, so god 0 with slot "b"
        // reads "God_Item_b_1".
        int Counter = UnityEngine.Random.RandomRange(1, 10);

        while (Counter.Equals(ObscuredPrefs.GetInt("God_Item_" + SelectedGodItem + "_" + (Selected_God_No + 1).ToString())))
        {
            Counter = UnityEngine.Random.RandomRange(1, 10);
        }
       
        ObscuredPrefs.SetInt ("God_Item_" + SelectedGodItem + "_" + (Selected_God_No+1).ToString(), Counter);
        // Both balances were checked above, so neither subtraction can go below zero.
        ObscuredPrefs.SetInt ("Gem_Count", ObscuredPrefs.GetInt ("Gem_Count") - PriceToBuy);
        ObscuredPrefs.SetInt ("Medal_Count", ObscuredPrefs.GetInt ("Medal_Count") - MedalToBuy);

        ViewGodInfo (Selected_God_No);

        ArrayList PassMessage2 = new ArrayList();
        PassMessage2.Clear();
        PassMessage2.Add("Happy");
        PassMessage2.Add(LC.GetText("new_62"));
        Chat_Princess.SendMessage("Say", PassMessage2);

        CloseItemResetWindow();

        // Runs after every local change, so the saved game includes the new roll and the charges.
        GPGSC.OpenSavedGame("slime_great_war", true);

    }

    public void CloseItemResetWindow ()
    {
        Item_Reset_Confirm.SetActive (false);
    }
	

}
