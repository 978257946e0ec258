/*
 * Loads the saved selection flag for each baby unit and shows it on the roster buttons and the
 * numbered dummy slots. It also runs the coupon window and the confirm-to-buy window for three
 * units and two play modes. BabyDataLoad hides every dummy first, then fills slots from 1 upward
 * in a fixed check order. CouponCheck, OpenBuyConfirmWindow and BuyWithConfirmWindow all report
 * results through the shared arr list, sent to Chat_Princess as a face name followed by a text.
 * Only the Relay and Duo branches of OpenBuyConfirmWindow set
 * Selected_Buying_Item_With_Confirm_Window, which BuyWithConfirmWindow then switches on.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Rebuilds the roster view each time it runs. The counter i is the number of selected units
	/// placed so far, so ShowBabyDummy receives slot numbers starting at 1. For example, if only
	/// Sniper and Gunner are "Y", Sniper takes slot 1 and Gunner takes slot 2, because Sniper is
	/// checked first.
	/// </summary>
	public void BabyDataLoad()
	{
		// Hiding every dummy first means a unit that is no longer selected does not stay visible
		// from an earlier load.
		OffAllBabyDummy();		
		int i = 0;
		// A unit counts as selected only when its stored string is exactly "Y". Any other stored
		// value leaves the button on its unselected sprite.
		Baby_Defender_Selected_YN = ObscuredPrefs.GetString("Baby_Defender_Selected_YN");
		Baby_Gunner_Selected_YN = ObscuredPrefs.GetString("Baby_Gunner_Selected_YN");
		Baby_Sniper_Selected_YN = ObscuredPrefs.GetString("Baby_Sniper_Selected_YN");
		Baby_Turreter_Selected_YN = ObscuredPrefs.GetString("Baby_Turreter_Selected_YN");
		Baby_Bomber_Selected_YN = ObscuredPrefs.GetString("Baby_Bomber_Selected_YN");
		Baby_Sworder_Selected_YN = ObscuredPrefs.GetString("Baby_Sworder_Selected_YN");
		Baby_Shotgunner_Selected_YN = ObscuredPrefs.GetString("Baby_Shotgunner_Selected_YN");
		Baby_AirStriker_Selected_YN = ObscuredPrefs.GetString("Baby_AirStriker_Selected_YN");
		Baby_Archer_Selected_YN = ObscuredPrefs.GetString("Baby_Archer_Selected_YN");
		Baby_RedArcher_Selected_YN = ObscuredPrefs.GetString("Baby_RedArcher_Selected_YN");
		Baby_BigSworder_Selected_YN = ObscuredPrefs.GetString("Baby_BigSworder_Selected_YN");
		Baby_GunSworder_Selected_YN = ObscuredPrefs.GetString("Baby_GunSworder_Selected_YN");
		Baby_Sickler_Selected_YN = ObscuredPrefs.GetString("Baby_Sickler_Selected_YN");
		Baby_Axer_Selected_YN = ObscuredPrefs.GetString("Baby_Axer_Selected_YN");
		Baby_Wizard_Selected_YN = ObscuredPrefs.GetString("Baby_Wizard_Selected_YN");
		Baby_Icer_Selected_YN = ObscuredPrefs.GetString("Baby_Icer_Selected_YN");
		Baby_Ninja_Selected_YN = ObscuredPrefs.GetString("Baby_Ninja_Selected_YN");
        Baby_Hunter_Selected_YN = ObscuredPrefs.GetString("Baby_Hunter_Selected_YN");
		
		// The units are checked in this order, not in the load order above, and this order alone
		// decides which dummy slot each selected unit gets.
		if(Baby_Turreter_Selected_YN == "Y")
		{
			Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
			ShowBabyDummy(i+1, "Turreter_Dummy");
			i++;
		} else {Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter;}	
		if(Baby_Sniper_Selected_YN == "Y")
		{
			Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
			ShowBabyDummy(i+1, "Sniper_Dummy");
			i++;
		} else {Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper;}
		if(Baby_Bomber_Selected_YN == "Y")
		{
			Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
			ShowBabyDummy(i+1, "Bomber_Dummy");
			i++;
		} else {Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber;}
		if(Baby_Shotgunner_Selected_YN == "Y")
		{
			Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
			ShowBabyDummy(i+1, "Shotgunner_Dummy");
			i++;
		} else {Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner;}	
		if(Baby_AirStriker_Selected_YN == "Y")
		{
			Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
			ShowBabyDummy(i+1, "AirStriker_Dummy");
			i++;
		} else {Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker;}
		if(Baby_Archer_Selected_YN == "Y")
		{
			Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer_Selected;
			ShowBabyDummy(i+1, "Archer_Dummy");
			i++;
		} else {Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer;}
		if(Baby_RedArcher_Selected_YN == "Y")
		{
			Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
			ShowBabyDummy(i+1, "RedArcher_Dummy");
			i++;
		} else {Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher;}			
		if(Baby_Gunner_Selected_YN == "Y")
		{
			Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
			ShowBabyDummy(i+1, "Gunner_Dummy");
			i++;
		} else {Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner;}
		if(Baby_Defender_Selected_YN == "Y")
		{
			Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender_Selected;
			ShowBabyDummy(i+1, "Defender_Dummy");
			i++;
		} else {Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender;}
		if(Baby_Sworder_Selected_YN == "Y")
		{
			Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
			ShowBabyDummy(i+1, "Sworder_Dummy");
			i++;
		} else {Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder;}
		if(Baby_GunSworder_Selected_YN == "Y")
		{
			Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
			ShowBabyDummy(i+1, "GunSworder_Dummy");
			i++;
		} else {Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder;}
		if(Baby_BigSworder_Selected_YN == "Y")
		{
			Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
			ShowBabyDummy(i+1, "BigSworder_Dummy");
			i++;
		} else {Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder;}
		if(Baby_Sickler_Selected_YN == "Y")
		{
			Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
			ShowBabyDummy(i+1, "Sickler_Dummy");
			i++;
		} else {Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler;}
		if(Baby_Axer_Selected_YN == "Y")
		{
			Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer_Selected;
			ShowBabyDummy(i+1, "Axer_Dummy");
			i++;
		} else {Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer;}
		if(Baby_Wizard_Selected_YN == "Y")
		{
			Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
			ShowBabyDummy(i+1, "Wizard_Dummy");
			i++;
		} else {Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard;}
		if(Baby_Icer_Selected_YN == "Y")
		{
			Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer_Selected;
			ShowBabyDummy(i+1, "Icer_Dummy");
			i++;
		} else {Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer;}
		if(Baby_Ninja_Selected_YN == "Y")
		{
			Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
			ShowBabyDummy(i+1, "Ninja_Dummy");
			i++;
		} else {Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja;}
        // Hunter is checked last, so it gets the highest slot in use. For example, it gets slot 18
        // when all eighteen flags are "Y".
        if (Baby_Hunter_Selected_YN == "Y")
        {
            Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
            ShowBabyDummy(i + 1, "Hunter_Dummy");
            i++;
        }
        else { Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter; }
	}

	public void ShowCoupunWindow()
	{
        // Looks up the window by name under Front_Canvas on every call instead of keeping a
        // reference.
        Front_Canvas.transform.FindChild("Input_Coupon_Window").gameObject.SetActive(true);
	} 

	public void CloseCoupunWindow()
	{
        Front_Canvas.transform.FindChild("Input_Coupon_Window").gameObject.SetActive(false);
	} 

	/// <summary>
	/// Closes the window first and then reads the entered code from the Text_Coupon child under it.
	/// </summary>
	public void CouponCheck()
	{
		CloseCoupunWindow();
		
		string Result = string.Empty;
		
		// A result of "false" or "Already" gets one of two sad replies. Any other string counts as
		// success and is placed between two localized pieces. For example, a result R is shown as
		// princess_chat_9 + R + princess_chat_10.
		Result = Common.CouponCheck(Front_Canvas.transform.FindChild("Input_Coupon_Window").FindChild("InputField_Coupon").FindChild("Text_Coupon").GetComponent<Text>().text);
		
		if(Result.Equals("false"))
		{
			// arr is a shared field, so it is cleared before each message. Its first entry picks
			// the face and its second holds the text.
			arr.Clear();
			arr.Add("Cry");
			arr.Add(LC.GetText("princess_chat_7"));
			Chat_Princess.SendMessage("Say", arr);			
		} else if(Result.Equals("Already")) {
			arr.Clear();
			arr.Add("Cry");
			arr.Add(LC.GetText("princess_chat_8"));
			Chat_Princess.SendMessage("Say", arr);			
		} else {
			arr.Clear();
			arr.Add("Happy");
			arr.Add(LC.GetText("princess_chat_9") + Result + LC.GetText("princess_chat_10"));
			Chat_Princess.SendMessage("Say", arr);						
		}
		
		// These three managers are asked to refresh after every coupon check, whatever the result
		// was.
		Levelup_Manager.SendMessage("GetHave");
		Enhance_Manager.SendMessage("GetHave");
		Shop_Manager.SendMessage("UpdateMedalAmount");
	}
	
	/// <summary>
	/// Saves the play type and the tutorial flag before the scene change, so both values are stored
	/// by the time Loading_1 loads.
	/// </summary>
	public void GoTutorial()
	{
		ObscuredPrefs.SetString("PlayType" , "Control");
		ObscuredPrefs.SetString("Tuto_Doing_YN" , "Y");
		UnityEngine.SceneManagement.SceneManager.LoadScene("Loading_1");		
	}
	
	/// <summary>
	/// Fills the confirm window's diamond, cost and item labels for the given Type and then shows
	/// the window. Unit prices are fixed text. Mode prices come from Data_Manager_Cntr, with the
	/// medal cost multiplied by Focusing_Stage. A Type that matches no case still opens the window
	/// with whatever text it already held.
	/// </summary>
	public void OpenBuyConfirmWindow(string Type)
	{
		switch(Type) 
		{
			case "Icer" :				
				Buy_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "10";
				Buy_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "1,000,000";
				Buy_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_0");
				break;
			case "Ninja" :				
				Buy_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "20";
				Buy_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "2,000,000";
				Buy_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_1");
				break;
            case "Hunter":
                Buy_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = "30";
                Buy_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = "3,000,000";
                Buy_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_29");
                break;
				
			// Relay is offered only when Common.LockCheck returns "true". Otherwise the returned
			// string is shown between two localized pieces, and the method returns without opening
			// the window.
			case "Relay" :			
				if(Common.LockCheck(Type).Equals("true") == false)
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				Buy_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = Data_Manager_Cntr.Relay_Price_Diamond_Count.ToString();
				// Example: with Focusing_Stage 3 and Relay_Price_Int 100, the cost label shows
				// Common.ChangeToMoney(300).
				Buy_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = Common.ChangeToMoney(Focusing_Stage * Data_Manager_Cntr.Relay_Price_Int);
				Buy_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_64");
				// Storing the choice here is what lets BuyWithConfirmWindow handle Relay when the
				// confirm button is pressed.
				Selected_Buying_Item_With_Confirm_Window = "Relay";
				break;
				
			// DUO
			case "Duo" :	
				// Uses the same lock gate as Relay, with the Duo key passed to LockCheck.
				if(Common.LockCheck(Type).Equals("true") == false)
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Type) + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				Buy_Confirm.transform.FindChild("Text_Buy_Diamond").GetComponent<Text>().text = Data_Manager_Cntr.Duo_Price_Diamond_Count.ToString();
				// Example: with Focusing_Stage 2 and Duo_Price_Int 500, the label shows
				// Common.ChangeToMoney(1000).
				Buy_Confirm.transform.FindChild("Text_Buy_Cost").GetComponent<Text>().text = Common.ChangeToMoney(Focusing_Stage * Data_Manager_Cntr.Duo_Price_Int);
				Buy_Confirm.transform.FindChild("Text_Selected_Item").GetComponent<Text>().text = LC.GetText("new_78");
				Selected_Buying_Item_With_Confirm_Window = "Duo";
				break;
		}
		Buy_Confirm.SetActive(true);
	}
	
	/// <summary>
	/// Acts on the item stored by OpenBuyConfirmWindow. A unit purchase checks gems, then medals.
	/// Only when both are enough does it set the unit's Buy_YN flag, subtract both prices from the
	/// saved counts and call Common.LockReset. Any failed check returns early, which leaves the
	/// confirm window open. The mode branches only check funds and then call SelectPlayType.
	/// </summary>
	public void BuyWithConfirmWindow()
	{
		switch(Selected_Buying_Item_With_Confirm_Window)
		{
			case "Icer" :
				int Icer_Gem_Price = 10;
				int Icer_Medal_Price = 1000000;
				// Example: a player with 9 gems stops here with the princess_chat_11 message, and
				// no saved value changes.
				if(Icer_Gem_Price > ObscuredPrefs.GetInt("Gem_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_11"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				} 
				if(Icer_Medal_Price > ObscuredPrefs.GetInt("Medal_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_12"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				} 
				// The flag and both counts are written only after both checks pass, so a failed
				// check never leaves a partly saved purchase.
				ObscuredPrefs.SetString("Icer_Buy_YN", "Y");
				ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count")-Icer_Gem_Price);
				ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count")-Icer_Medal_Price);
				
				arr.Clear();
				arr.Add("Happy");
				arr.Add(LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage("Say", arr);
				
				// Called only after the new Buy_YN flag and the reduced counts are saved.
				Common.LockReset();
				break;
			case "Ninja" :
				int Ninja_Gem_Price = 20;
				int Ninja_Medal_Price = 2000000;
				// Same two checks as Icer, with prices of 20 gems and 2,000,000 medals.
				if(Ninja_Gem_Price > ObscuredPrefs.GetInt("Gem_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_11"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				} 
				if(Ninja_Medal_Price > ObscuredPrefs.GetInt("Medal_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_12"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				} 
				
				ObscuredPrefs.SetString("Ninja_Buy_YN", "Y");
				ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count")-Ninja_Gem_Price);
				ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count")-Ninja_Medal_Price);
				
				arr.Clear();
				arr.Add("Happy");
				arr.Add(LC.GetText("princess_chat_13"));
				Chat_Princess.SendMessage("Say", arr);
				
				Common.LockReset();
				break;
            case "Hunter":
                int Hunter_Gem_Price = 30;
                int Hunter_Medal_Price = 3000000;
                // Same two checks as Icer, with prices of 30 gems and 3,000,000 medals.
                if (Hunter_Gem_Price > ObscuredPrefs.GetInt("Gem_Count"))
                {
                    arr.Clear();
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_11"));
                    Chat_Princess.SendMessage("Say", arr);
                    return;
                }
                if (Hunter_Medal_Price > ObscuredPrefs.GetInt("Medal_Count"))
                {
                    arr.Clear();
                    arr.Add("Cry");
                    arr.Add(LC.GetText("princess_chat_12"));
                    Chat_Princess.SendMessage("Say", arr);
                    return;
                }

                ObscuredPrefs.SetString("Hunter_Buy_YN", "Y");
                ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") - Hunter_Gem_Price);
                ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - Hunter_Medal_Price);

                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_13"));
                Chat_Princess.SendMessage("Say", arr);

                Common.LockReset();
                break;
				
			case "Relay" :
				int Relay_Gem_Cost = Data_Manager_Cntr.Relay_Price_Diamond_Count;
				int Relay_Medal_Cost = Focusing_Stage * Data_Manager_Cntr.Relay_Price_Int;
				// Relay checks medals before gems, the reverse of the other branches. Its gem
				// shortage shows the language_52 text instead of princess_chat_11.
				if(ObscuredPrefs.GetInt("Medal_Count") < (Focusing_Stage * Data_Manager_Cntr.Relay_Price_Int))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_12"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				if(ObscuredPrefs.GetInt("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count)
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("language_52"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}			
				// No gem or medal count changes in this branch; only the mode name is passed on to
				// SelectPlayType.
				SelectPlayType("Relay");
				break;
				
				// Duo
			case "Duo" :
				int Duo_Gem_Cost = Data_Manager_Cntr.Duo_Price_Diamond_Count;
				int Duo_Medal_Cost = Focusing_Stage * Data_Manager_Cntr.Duo_Price_Int;
				// Gems are checked first. Example: with a Duo_Price_Diamond_Count of 5 and 4 saved
				// gems, the method stops here.
				if(Duo_Gem_Cost > ObscuredPrefs.GetInt("Gem_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_11"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				if(Duo_Medal_Cost > ObscuredPrefs.GetInt("Medal_Count"))
				{
					arr.Clear();
					arr.Add("Cry");
					arr.Add(LC.GetText("princess_chat_12"));
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				// As with Relay, this branch deducts nothing itself and only passes the mode name
				// to SelectPlayType.
				SelectPlayType("Duo");
				break;
		}
		// Reached only when no branch returned early, including when the stored item matches no
		// case.
		CloseBuyConfirmWindow();
	}
	
	public void CloseBuyConfirmWindow()
	{
		Buy_Confirm.SetActive(false);
	}
}
