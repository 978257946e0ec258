/*
 * Keeps the slime placement screen and the lobby screens in step with saved data. Placement is
 * stored in ObscuredPrefs: each slot's Slot_State is saved under the slot GameObject's name, and a
 * "<Type>_Selected_YN" key is saved for each placed slime type. LoadPositionData reads both back
 * into the Slot_Cntr components and the flag fields. ScreenChange hides every screen through
 * HiddenAllScreen and then shows the one asked for; several screens are gated by Common.LockCheck,
 * and a locked screen gets a princess chat message instead. When a slot is cleared, CheckSlotState
 * rebuilds the flags from the live slots and SettingSlimeButton turns those flags into portrait
 * sprites, so the two must run in that order.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/**
* @file Defence_Position_Manager_Cntr.cs
* @brief 슬라임의 위치 및 슬라임 강화, 슬라임의 성장 등의 설정을 하는
*/
public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
	/**
     * @brief 슬라임이 배치되어 있는 슬롯의 정보를 저장한다.
     */
	void SavePositionData()
	{		
		// Reused for each slot in turn; each slot GameObject is expected to carry a Slot_Cntr
		// component.
		Slot_Cntr Slot_Cntr_Manager;
		
		// Writes one pref per slot, keyed by the slot's name, so loading only works while the slot
		// names stay the same. Flags are only ever set to "Y" here and are not reset. Because of
		// that, a type that was removed from every slot keeps whatever flag value was stored
		// before.
		for(int i = 0; i < Slots.Length; ++i)
		{
			//슬롯 오브젝트의 Slot_Cntr스크립에에 접근한다.
			Slot_Cntr_Manager = Slots[i].GetComponent<Slot_Cntr>();
			//슬라임 이름을 키 값으로 하여 슬라임 이름에서 슬롯이름으로 맵핑을 하는 방식을 이용
			switch(Slot_Cntr_Manager.Slot_State)
			{
			    // Each named case records that the type is placed and writes the type's name as
			    // the slot's value. A Slot_State matching no case writes nothing, so that slot's
			    // previously saved value stays in the prefs.
			    case "Defender":
					ObscuredPrefs.SetString("Defender_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Defender");
					break;
				case "Gunner":
					ObscuredPrefs.SetString("Gunner_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Gunner");
					break;
				case "Sniper":
					ObscuredPrefs.SetString("Sniper_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sniper");
					break;
				case "Turreter":
					ObscuredPrefs.SetString("Turreter_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Turreter");
					break;
				case "Bomber":
					ObscuredPrefs.SetString("Bomber_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Bomber");
					break;
				case "Sworder":
					ObscuredPrefs.SetString("Sworder_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sworder");
					break;
				case "Shotgunner":
					ObscuredPrefs.SetString("Shotgunner_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Shotgunner");
					break;
				case "AirStriker":
					ObscuredPrefs.SetString("AirStriker_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "AirStriker");
					break;
				case "Archer":
					ObscuredPrefs.SetString("Archer_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Archer");
					break;
				case "RedArcher":
					ObscuredPrefs.SetString("RedArcher_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "RedArcher");
					break;
				case "BigSworder":
					ObscuredPrefs.SetString("BigSworder_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "BigSworder");
					break;
				case "GunSworder":
					ObscuredPrefs.SetString("GunSworder_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "GunSworder");
					break;
				case "Sickler":
					ObscuredPrefs.SetString("Sickler_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Sickler");
					break;
				case "Axer":
					ObscuredPrefs.SetString("Axer_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Axer");
					break;
				case "Wizard":
					ObscuredPrefs.SetString("Wizard_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Wizard");
					break;
				case "Icer":
					ObscuredPrefs.SetString("Icer_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Icer");
					break;
				case "Ninja":
					ObscuredPrefs.SetString("Ninja_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Ninja");
					break;
				case "Hunter":
					ObscuredPrefs.SetString("Hunter_Selected_YN", "Y");
					ObscuredPrefs.SetString(Slots[i].name.ToString(), "Hunter");
					break;		
				// An emptied slot is saved as empty text, which checkSlimeSlot later skips when it
				// counts occupied slots.
				case "":
					ObscuredPrefs.SetString(Slots[i].name.ToString(),"");
					break;

			}
		}
		
	}

	/**
     * @brief 슬롯의 배치 정보를 정보를 읽어들여 각 슬롯에 슬라임 이름을 식별하여 저장
     */
	void LoadPositionData()
	{
		// Reused for each slot while the saved state is copied back in.
		Slot_Cntr Slot_Cntr_Manager;
		
		// Restores every slot's Slot_State from the pref named after that slot. This happens
		// before the flags below are read and does not depend on them.
		for(int i = 0; i < Slots.Length; ++i)
		{
			Slot_Cntr_Manager = Slots[i].GetComponent<Slot_Cntr>();
			Slot_Cntr_Manager.Slot_State = ObscuredPrefs.GetString( Slots[i].name.ToString() );
		}
		
		// The flags are taken directly from what SavePositionData stored and are not recomputed
		// from the slot states just loaded. SettingSlimeButton shows the highlighted portrait only
		// for an exact "Y".
		Defender_Selected_YN			= ObscuredPrefs.GetString("Defender_Selected_YN");
		Gunner_Selected_YN				= ObscuredPrefs.GetString("Gunner_Selected_YN");
		Sniper_Selected_YN				= ObscuredPrefs.GetString("Sniper_Selected_YN");
		Turreter_Selected_YN			= ObscuredPrefs.GetString("Turreter_Selected_YN");
		Bomber_Selected_YN				= ObscuredPrefs.GetString("Bomber_Selected_YN");
		Sworder_Selected_YN				= ObscuredPrefs.GetString("Sworder_Selected_YN");
		Shotgunner_Selected_YN			= ObscuredPrefs.GetString("Shotgunner_Selected_YN");
		AirStriker_Selected_YN			= ObscuredPrefs.GetString("AirStriker_Selected_YN");
		Archer_Selected_YN				= ObscuredPrefs.GetString("Archer_Selected_YN");
		RedArcher_Selected_YN			= ObscuredPrefs.GetString("RedArcher_Selected_YN");
		BigSworder_Selected_YN			= ObscuredPrefs.GetString("BigSworder_Selected_YN");
		GunSworder_Selected_YN			= ObscuredPrefs.GetString("GunSworder_Selected_YN");
		Sickler_Selected_YN				= ObscuredPrefs.GetString("Sickler_Selected_YN");
		Axer_Selected_YN				= ObscuredPrefs.GetString("Axer_Selected_YN");
		Wizard_Selected_YN				= ObscuredPrefs.GetString("Wizard_Selected_YN");
		Icer_Selected_YN				= ObscuredPrefs.GetString("Icer_Selected_YN");
		Ninja_Selected_YN				= ObscuredPrefs.GetString("Ninja_Selected_YN");
		Hunter_Selected_YN				= ObscuredPrefs.GetString("Hunter_Selected_YN");
	}

	/**
     * @brief 스테이지 버튼 클릭시 로딩씬을 호출하는 함수
     */
	public void Battle()
	{			
		// Refuses a stage more than 100 above the highest cleared stage. For example, with
		// Clear_Max_Stage = 5, stage 105 passes (105 < 105 is false) and stage 106 is refused (106
		// < 106 is false, 105 < 106 is true).
		if( CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Clear_Max_Stage") + 100 < Stage_Button_Stage )
		{
			// arr is a shared list that every princess message reuses, so it is cleared before
			// each new message is built.
			arr.Clear();
			arr.Add(LC.GetText("princess_chat_0"));
			Chat_Princess.SendMessage("Say", arr);
		}
		else
		{
			// The chosen stage is stored so the next scene can read it, and it must be written
			// before the scene load.
			ObscuredPrefs.SetInt("Selected_Stage", Stage_Button_Stage);
			SceneManager.LoadScene("Loading_1");
		}
		
	}

	/// <summary>
	/// Stores the chosen play mode and then calls Battle, which can still refuse the stage.
	/// </summary>
	public void SelectPlayType(string Type)
	{
		// An unrecognised Type writes nothing, so the previously stored PlayType is kept and
		// Battle still runs.
		switch(Type)
		{
			case("Control"):
				ObscuredPrefs.SetString("PlayType", "Control");
				break;
			case("Auto"):
				// Auto is only allowed when LockCheck returns "true". Any other value it returns
				// is placed between the princess_chat_1 and princess_chat_2 texts in the message.
				if( Common.LockCheck(Type).Equals("true") )
				{
					ObscuredPrefs.SetString("PlayType", "Auto");
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1")+" " + Common.LockCheck("Auto") + LC.GetText("princess_chat_2"));
					Chat_Princess.SendMessage("Say", arr);
					// Returning here skips Battle, so a locked Auto mode never starts a stage.
					return;
				}
				break;
			case("Relay"):
				ObscuredPrefs.SetString("PlayType", "Relay");
				break;
			case("Duo"):
				ObscuredPrefs.SetString("PlayType", "Duo");
				break;
		}
		Battle();
	}

	/// <summary>
	/// Counts occupied slots from the saved prefs, not from the live slots, so SavePositionData has
	/// to run first. ScreenChange does this before reading the count.
	/// </summary>
	public void checkSlimeSlot()
	{
		//선택된 슬라임의 슬롯을 확인해본다.
		SelectedSlotCoun = 0;
		// Only these six keys are counted; a slot whose name is not one of them is never included.
		// A slot counts when its stored value is not empty.
		if(ObscuredPrefs.GetString("Slot_First_Top")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
		if(ObscuredPrefs.GetString("Slot_Second_Top")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
		if(ObscuredPrefs.GetString("Slot_Last_Top")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
		if(ObscuredPrefs.GetString("Slot_First_Bottom")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
		if(ObscuredPrefs.GetString("Slot_Second_Bottom")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
		if(ObscuredPrefs.GetString("Slot_Last_Bottom")!=string.Empty)
		{
			SelectedSlotCoun+=1;
		}
	}

	/**
     * @brief 메인로비에서 버튼 클릭시 그 버튼에 해당하는 스크린을 표시해주는 함수
	 * @param Type: 버튼 이름
     */
	public void ScreenChange(string Type)
	{
        // Stopping a coroutine by its string name only affects coroutines that were started by
        // name on this behaviour.
        StopCoroutine("IE_ShowSelectedPortrait");

		switch(Type)
		{
			case("Stage"):
				// Saving first makes the stored slot values match the screen before checkSlimeSlot
				// counts them.
				SavePositionData();
				checkSlimeSlot();

				// At least one occupied slot is needed to open the stage screen.
				if(SelectedSlotCoun>=1)
				{
					// Walks Viewport/Content/Text_Team_Level under the stage screen and shows the
					// saved Level there. If that child path changes, this lookup fails.
					Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Text_Team_Level").GetComponent<Text>().text=ObscuredPrefs.GetInt("Level").ToString();
				}
				else
				{
					arr.Clear();

					arr.Add("Surprise");
					arr.Add(LC.GetText("princess_chat_3"));
					arr.Add("Fear_Big");
					arr.Add(LC.GetText("princess_chat_4"));
					arr.Add(LC.GetText("princess_chat_5"));

					Chat_Princess.SendMessage("Say", arr);
					// With no slime placed, the method returns before switching screens, so
					// Current_Screen keeps its old value.
					return;
				}
				
				// Every branch that opens a screen hides all of them first, so exactly one of the
				// eight screens remains active.
				HiddenAllScreen();
				Screen_Stage.SetActive(true);
				Main_Menu_Button.SetActive(false);
				break;

			case("Position"):
				HiddenAllScreen();
				Screen_Position.SetActive(true);
				// The position screen is the only one shown here that keeps Main_Menu_Button
				// visible.
				Main_Menu_Button.SetActive(true);
				break;
                
            case("Upgrade"):
				// Same gate as Auto mode: the screen opens only when LockCheck returns "true", and
				// the refusal message includes whatever other value it returned.
				if( Common.LockCheck("Upgrade").Equals("true") )
				{
					HiddenAllScreen();
					Screen_Levelup.SetActive(true);
					Main_Menu_Button.SetActive(false);
					// Sent after the screen is activated, so the level-up manager refreshes while
					// its screen is showing.
					Levelup_Manager.SendMessage("GetHave");
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1") + " " + Common.LockCheck("Upgrade") + LC.GetText("princess_chat_2") );
					Chat_Princess.SendMessage("Say", arr);
					// Returning on a locked screen leaves the current screen visible and
					// Current_Screen unchanged. The Baby, Boss, Enhance and God branches below
					// follow the same rule.
					return;
				}
				break;
              
			case("Baby"):
				if( Common.LockCheck("Baby").Equals("true") )
				{
					HiddenAllScreen();
					Screen_Baby.SetActive(true);
					Main_Menu_Button.SetActive(false);
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1") + " " + Common.LockCheck("Baby") + LC.GetText("princess_chat_2") );
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				break;
                
			case("Boss"):
				if( Common.LockCheck("Boss").Equals("true") )
				{
					HiddenAllScreen();
					Screen_Boss.SetActive(true);
					Main_Menu_Button.SetActive(false);
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1") + " " + Common.LockCheck("Boss") + LC.GetText("princess_chat_2") );
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				break;
                
			case("Enhance"):
				if( Common.LockCheck("Enhance").Equals("true") )
				{
					HiddenAllScreen();
					Screen_Enhance.SetActive(true);		
					Main_Menu_Button.SetActive(false);
					// The enhance manager receives the same GetHave message as the level-up
					// manager once its screen is shown.
					Enhance_Manager.SendMessage("GetHave");	
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1") + " " + Common.LockCheck("Enhance") + LC.GetText("princess_chat_2") );
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				break;
                
			case("God"):
				if( Common.LockCheck("God").Equals("true") )
				{
					HiddenAllScreen();
					Screen_God.SetActive(true);
					Main_Menu_Button.SetActive(false);	
					// The god manager is told to refresh its collection buff view after its screen
					// is activated.
					God_Manager.SendMessage("ViewGodCollectBuff");
				}
				else
				{
					arr.Clear();
					arr.Add("Normal");
					arr.Add( LC.GetText("princess_chat_1") + " " + Common.LockCheck("God") + LC.GetText("princess_chat_2") );
					Chat_Princess.SendMessage("Say", arr);
					return;
				}
				break;

			// The shop is not gated by LockCheck and always opens, then refreshes the medal
			// amount.
			case("Shop"):
				HiddenAllScreen();
				Screen_Shop.SetActive(true);
				Main_Menu_Button.SetActive(false);
				Shop_Manager.SendMessage("UpdateMedalAmount");
				break;								
		}
		// This is reached for a shown screen and for any unmatched Type. An unmatched Type still
		// changes Current_Screen even though no screen was switched.
		Current_Screen = Type;
	}

	/**
     * @brief 모든 스크린창을 닫아 주는 함수
     */
	public void HiddenAllScreen()
	{
		// A new screen has to be added here as well, otherwise it stays visible when another
		// screen opens.
		Screen_Stage.SetActive(false);
		Screen_Position.SetActive(false);
		Screen_Levelup.SetActive(false);
		Screen_Baby.SetActive(false);
		Screen_Boss.SetActive(false);
		Screen_Enhance.SetActive(false);
		Screen_God.SetActive(false);
		Screen_Shop.SetActive(false);
	}

	/**
	 * @brief 슬라임 배치창에 위치해 있는 슬롯들의 스프라이트를 제거한다.
	 * @param Type: string형, 스프라이트를 제거할 슬롯의 이름을 가진다.
	 */
	public void SlotClear(string Type)
	{
		// Looks up the slot as "Slot_" plus Type. GameObject.Find only finds active objects, so
		// the slot must be active. Only the live Slot_State is cleared; the saved prefs change
		// only the next time SavePositionData runs.
		GameObject.Find("Slot_" + Type.ToString()).GetComponent<Slot_Cntr>().Slot_State = "";
		SlotControl("All_Normal");	
		// CheckSlotState has to run before SettingSlimeButton. Otherwise the sprites would be
		// chosen from flags that still count the slime that was just removed.
		CheckSlotState();
		SettingSlimeButton();
	}
	
	/**
	 * @brief 슬롯의 상태를 체크한다.
	 */
	public void CheckSlotState()
	{
		// Resetting every flag to "N" first is what clears a type that is no longer in any slot.
		// The loop below then only has to raise flags back to "Y".
		Defender_Selected_YN			= "N";
		Gunner_Selected_YN				= "N";
		Sniper_Selected_YN				= "N";
		Turreter_Selected_YN			= "N";
		Bomber_Selected_YN				= "N";
		Sworder_Selected_YN				= "N";
		Shotgunner_Selected_YN			= "N";
		AirStriker_Selected_YN			= "N";
		Archer_Selected_YN				= "N";
		RedArcher_Selected_YN			= "N";
		BigSworder_Selected_YN			= "N";
		GunSworder_Selected_YN			= "N";
		Sickler_Selected_YN				= "N";
		Axer_Selected_YN				= "N";
		Wizard_Selected_YN				= "N";
		Icer_Selected_YN				= "N";
		Ninja_Selected_YN				= "N";
		Hunter_Selected_YN				= "N";

		Slot_Cntr Slot_Cntr_Manager;
		
		// A type placed in two slots sets its flag twice with the same result. Empty or
		// unrecognised states raise no flag.
		for(int i = 0; i < Slots.Length; ++i)
		{
			Slot_Cntr_Manager = Slots[i].GetComponent<Slot_Cntr>();						
			switch(Slot_Cntr_Manager.Slot_State)
			{
			    case "Defender":
					Defender_Selected_YN		="Y";						
					break;
				case "Gunner":
					Gunner_Selected_YN			="Y";						
					break;
				case "Sniper":
					Sniper_Selected_YN			="Y";					
					break;
				case "Turreter":
					Turreter_Selected_YN		="Y";						
					break;
				case "Bomber":
					Bomber_Selected_YN			="Y";					
					break;
				case "Sworder":
					Sworder_Selected_YN			="Y";					
					break;
				case "Shotgunner":
					Shotgunner_Selected_YN		="Y";					
					break;
				case "AirStriker":
					AirStriker_Selected_YN		="Y";					
					break;
				case "Archer":
					Archer_Selected_YN			="Y";					
					break;
				case "RedArcher":
					RedArcher_Selected_YN		="Y";					
					break;
				case "BigSworder":
					BigSworder_Selected_YN		="Y";					
					break;
				case "GunSworder":
					GunSworder_Selected_YN		="Y";					
					break;
				case "Sickler":
					Sickler_Selected_YN			="Y";				
					break;
				case "Axer":
					Axer_Selected_YN			="Y";				
					break;
				case "Wizard":
					Wizard_Selected_YN			="Y";					
					break;
				case "Icer":
					Icer_Selected_YN			="Y";				
					break;
				case "Ninja":
					Ninja_Selected_YN			="Y";				
					break;
				case "Hunter":
					Hunter_Selected_YN			="Y";				
					break;				
			}
		}
		
	}
	
	/**
	 * @brief 슬라임의 이미지를 변경한다. 배치중인 슬롯에 배치되어있지 않다면 평범한 초상화로, 배치되어 있으면 강조된 초상화
	 */	
	public void SettingSlimeButton()
	{
		// Each type uses the same pattern: the highlighted sprite is shown for an exact "Y" and
		// the plain sprite for any other value, including an empty string loaded from the prefs.
		if(Defender_Selected_YN=="Y")
		{
			Button_Defender.GetComponent<Image>().sprite = Sprite_Defender_Selected;
		}
		else
		{
			Button_Defender.GetComponent<Image>().sprite = Sprite_Defender;
		}
		if(Gunner_Selected_YN=="Y")
		{
			Button_Gunner.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
		}
		else
		{
			Button_Gunner.GetComponent<Image>().sprite = Sprite_Gunner;
		}
		if(Sniper_Selected_YN=="Y")
		{
			Button_Sniper.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
		}
		else
		{
			Button_Sniper.GetComponent<Image>().sprite = Sprite_Sniper;
		}
		if(Turreter_Selected_YN=="Y")
		{
			Button_Turreter.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
		}
		else
		{
			Button_Turreter.GetComponent<Image>().sprite = Sprite_Turreter;
		}
		if(Bomber_Selected_YN=="Y")
		{
			Button_Bomber.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
		}
		else
		{
			Button_Bomber.GetComponent<Image>().sprite = Sprite_Bomber;
		}
		if(Sworder_Selected_YN=="Y")
		{
			Button_Sworder.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
		}
		else
		{
			Button_Sworder.GetComponent<Image>().sprite = Sprite_Sworder;
		}
		if(Shotgunner_Selected_YN=="Y")
		{
			Button_Shotgunner.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
		}
		else
		{
			Button_Shotgunner.GetComponent<Image>().sprite = Sprite_Shotgunner;
		}
		if(AirStriker_Selected_YN=="Y")
		{
			Button_AirStriker.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
		}
		else
		{
			Button_AirStriker.GetComponent<Image>().sprite = Sprite_AirStriker;
		}
		if(Archer_Selected_YN=="Y")
		{
			Button_Archer.GetComponent<Image>().sprite = Sprite_Archer_Selected;
		}
		else
		{
			Button_Archer.GetComponent<Image>().sprite = Sprite_Archer;
		}
		if(RedArcher_Selected_YN=="Y")
		{
			Button_RedArcher.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
		}
		else
		{
			Button_RedArcher.GetComponent<Image>().sprite = Sprite_RedArcher;
		}
		if(BigSworder_Selected_YN=="Y")
		{
			Button_BigSworder.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
		}
		else
		{
			Button_BigSworder.GetComponent<Image>().sprite = Sprite_BigSworder;
		}
		if(GunSworder_Selected_YN=="Y")
		{
			Button_GunSworder.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
		}
		else
		{
			Button_GunSworder.GetComponent<Image>().sprite = Sprite_GunSworder;
		}
		if(Sickler_Selected_YN=="Y")
		{
			Button_Sickler.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
		}
		else
		{
			Button_Sickler.GetComponent<Image>().sprite = Sprite_Sickler;
		}
		if(Axer_Selected_YN=="Y")
		{
			Button_Axer.GetComponent<Image>().sprite = Sprite_Axer_Selected;
		}
		else
		{
			Button_Axer.GetComponent<Image>().sprite = Sprite_Axer;
		}
		if(Wizard_Selected_YN=="Y")
		{
			Button_Wizard.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
		}
		else
		{
			Button_Wizard.GetComponent<Image>().sprite = Sprite_Wizard;
		}
		if(Icer_Selected_YN=="Y")
		{
			Button_Icer.GetComponent<Image>().sprite = Sprite_Icer_Selected;
		}
		else
		{
			Button_Icer.GetComponent<Image>().sprite = Sprite_Icer;
		}
		if(Ninja_Selected_YN=="Y")
		{
			Button_Ninja.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
		}
		else
		{
			Button_Ninja.GetComponent<Image>().sprite = Sprite_Ninja;
		}
		if(Hunter_Selected_YN=="Y")
		{
			Button_Hunter.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
		}
		else
		{
			Button_Hunter.GetComponent<Image>().sprite = Sprite_Hunter;
		}
		
	}
}
