/*
 * Builds the stage's slime party from stored preferences and ties each spawned slime to its
 * portrait in the UI. SetParty reads the play mode from ObscuredPrefs. "Control" and "Relay" load
 * the saved slot names, while "Duo" clears every slot and draws two different random classes into
 * the first line's top and bottom. Each filled slot then becomes an instantiated prefab whose name
 * and position are appended, at the same index, to Selected_Slimes and Selected_Slimes_Position.
 * LinkSlime stores the object in a per-class field. SetPartyPortraits walks those two lists to
 * show and place one portrait per slime, so it only sees slimes added by earlier SetParty calls.
 * SetPortraitsDie swaps a portrait's button sprite for its death version.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {

	/// <summary>
	/// Fills the six position slots, spawns one slime per non-empty slot, and records each one for
	/// the portrait pass. For any PlayType other than the three checked here, the slot fields keep
	/// whatever values they already held, and those are what get spawned.
	/// </summary>
	void SetParty()
	{
		// "Control" and "Relay" share the same loading step and differ only later, at placement:
		// Relay spawns everything at Relay_Wait_Point instead of at the slot markers.
		if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
			Slot_Supporter = ObscuredPrefs.GetString("Slot_Supporter");

			// Each preference key matches its field name, so a saved value is a class name such as
			// "Gunner" that must also name a prefab under Prefab/Slimes.
			Slot_First_Top = ObscuredPrefs.GetString("Slot_First_Top");
			Slot_Second_Top = ObscuredPrefs.GetString ("Slot_Second_Top");
			Slot_Last_Top = ObscuredPrefs.GetString ("Slot_Last_Top");

			Slot_First_Bottom = ObscuredPrefs.GetString ("Slot_First_Bottom");
			Slot_Second_Bottom = ObscuredPrefs.GetString ("Slot_Second_Bottom");
			Slot_Last_Bottom = ObscuredPrefs.GetString ("Slot_Last_Bottom");
		} 
		else if(ObscuredPrefs.GetString("PlayType").Equals("Duo"))
		{
            //슬롯 초기화 시켜주고
            Slot_Supporter = string.Empty;
			// Clearing all slots first means only the two slots set by the loop below are filled.
			// The other four stay empty and are skipped by the string.Empty checks in the spawn
			// blocks.
			Slot_First_Top = string.Empty;
			Slot_Second_Top = string.Empty;
			Slot_Last_Top = string.Empty;
			Slot_First_Bottom = string.Empty;
			Slot_Second_Bottom = string.Empty;
			Slot_Last_Bottom = string.Empty;

			// With int arguments the upper bound is exclusive, so each draw falls in 0 to
			// Total_Slime_Class_Count minus 1. The switch below names indices 0 to 17, and an
			// index with no case leaves its slot empty, so nothing spawns there.
			int Slot_First = Random.RandomRange (0, Data_Manager_Cntr.Total_Slime_Class_Count);
			int Slot_Second= Random.RandomRange (0, Data_Manager_Cntr.Total_Slime_Class_Count);
            
            //두 슬롯이 중복되지 않게끔
            while(Slot_First.Equals(Slot_Second))
			{
				Slot_Second = Random.RandomRange (0, Data_Manager_Cntr.Total_Slime_Class_Count);
			}

			// Holds whichever of the two drawn indices the current pass is handling, so one switch
			// serves both slots.
			int Temp_Slot_First = 0;

			// Pass 0 writes the top slot and pass 1 writes the bottom slot of the first line. For
			// example, draws of 3 and 8 give Slot_First_Top "Turreter" and Slot_First_Bottom
			// "Archer", and both names are copied into the matching Duo_ fields.
			for (int i = 0; i < 2; i++) {
				//슬롯 2개만 돌면 됨
				if (i.Equals (0)) {
					//첫 번째
					Temp_Slot_First = Slot_First;
				} else if (i.Equals (1)) {
					//두 번째
					Temp_Slot_First = Slot_Second;
				}

				// Maps the class index to the class name. Every case writes the same name to the
				// spawn slot and to its Duo_ copy, so the two always agree after this loop.
				switch (Temp_Slot_First) {
				case 0:
				//Defender
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Defender";
                        Duo_Slot_First_Top = "Defender";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Defender";
                        Duo_Slot_First_Bottom = "Defender";
                    }
					break;
				case 1:
                    //Gunner
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Gunner";
                        Duo_Slot_First_Top = "Gunner";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Gunner";
                        Duo_Slot_First_Bottom = "Gunner";
                    }
					break;
				case 2:
                    //Sniper
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Sniper";
                        Duo_Slot_First_Top = "Sniper";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Sniper";
                        Duo_Slot_First_Bottom = "Sniper";
                    }
					break;
				case 3:
                    //Turreter
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Turreter";
                        Duo_Slot_First_Top = "Turreter";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Turreter";
                        Duo_Slot_First_Bottom = "Turreter";
                    }
					break;
				case 4:
                    //Bomber
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Bomber";
                        Duo_Slot_First_Top = "Bomber";
                    }
                    else if(i.Equals(1))
					{
						Slot_First_Bottom = "Bomber";
						Duo_Slot_First_Bottom = "Bomber";
					}
					break;
				case 5:
                    //Sworder
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Sworder";
                        Duo_Slot_First_Top = "Sworder";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Sworder";
                        Duo_Slot_First_Bottom = "Sworder";
                    }
					break;
				case 6:
                    //Shotgunner
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Shotgunner";
                        Duo_Slot_First_Top = "Shotgunner";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Shotgunner";
                        Duo_Slot_First_Bottom = "Shotgunner";
                    }
					break;
				case 7:
                    //AirStriker
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "AirStriker";
                        Duo_Slot_First_Top = "AirStriker";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "AirStriker";
                        Duo_Slot_First_Bottom = "AirStriker";
                    }
                    break;
				case 8:
                    //Archer
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Archer";
                        Duo_Slot_First_Top = "Archer";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Archer";
                        Duo_Slot_First_Bottom = "Archer";
                    }
					break;
				case 9:
                    //RedArcher
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "RedArcher";
                        Duo_Slot_First_Top = "RedArcher";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "RedArcher";
                        Duo_Slot_First_Bottom = "RedArcher";
                    }
					break;
				case 10:
                    //BigSworder
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "BigSworder";
                        Duo_Slot_First_Top = "BigSworder";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "BigSworder";
                        Duo_Slot_First_Bottom = "BigSworder";
                    }
					break;
                case 11:
                //GunSworder
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "GunSworder";
                        Duo_Slot_First_Top = "GunSworder";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "GunSworder";
                        Duo_Slot_First_Bottom = "GunSworder";
                    }
                    break;
                case 12:
                //Sickler
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Sickler";
                        Duo_Slot_First_Top = "Sickler";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Sickler";
                        Duo_Slot_First_Bottom = "Sickler";
                    }
                    break;
                case 13:
                //Axer
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Axer";
                        Duo_Slot_First_Top = "Axer";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Axer";
                        Duo_Slot_First_Bottom = "Axer";
                    }
                    break;
                case 14:
                //Wizard
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Wizard";
                        Duo_Slot_First_Top = "Wizard";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Wizard";
                        Duo_Slot_First_Bottom = "Wizard";
                    }
                    break;
                case 15:
                //Icer
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Icer";
                        Duo_Slot_First_Top = "Icer";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Icer";
                        Duo_Slot_First_Bottom = "Icer";
                    }
                    break;
                case 16:
                //Ninja
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Ninja";
                        Duo_Slot_First_Top = "Ninja";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Ninja";
                        Duo_Slot_First_Bottom = "Ninja";
                    }
                    break;
                case 17:
                //Hunter
                    if(i.Equals(0))
                    {
                        Slot_First_Top = "Hunter";
                        Duo_Slot_First_Top = "Hunter";
                    }
                    else if(i.Equals(1))
                    {
                        Slot_First_Bottom = "Hunter";
                        Duo_Slot_First_Bottom = "Hunter";
                    }
                    break;
				}

			}
		}
			// One variable is reused for every spawn block. Each block finishes configuring its
			// own object before the next Instantiate overwrites the reference.
			GameObject Party_Temp;

		#region Slimes

		#region First_Top
		// An empty slot spawns nothing and adds no list entries. The prefab path is built from the
		// slot name, so "Defender" loads Prefab/Slimes/Defender.
		if (Slot_First_Top != string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_First_Top.ToString ())) as GameObject;
			// In Relay mode every slime starts at the shared wait point. In other modes it starts
			// at the marker object for its own slot.
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = First_Top.transform.position;
			}
			// The "Slime_" prefix is six characters, and SetPartyPortraits strips exactly six
			// characters to get the class name back, so the prefix and that Substring offset must
			// change together.
			Party_Temp.name = "Slime_" + Slot_First_Top.ToString ();
			// Parenting under Party_Manager groups every spawned slime under one object.
			Party_Temp.transform.SetParent (Party_Manager.transform);
			// The prefab must carry a Slime_Class component, or this call has nothing to set. The
			// slime is told its slot by the same string used in Selected_Slimes_Position.
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "First_Top";

			// Name and position are appended together, so index i in one list always pairs with
			// index i in the other. SetPartyPortraits depends on this pairing.
			Selected_Slimes.Add ("Slime_" + Slot_First_Top.ToString ());
			Selected_Slimes_Position.Add ("First_Top");

			// Stores this instance in the per-class field that matches the slot name.
			LinkSlime (Slot_First_Top.ToString (), Party_Temp);
		}
		#endregion
		#region First_Bottom
		// The blocks run in the order first top, first bottom, second top, second bottom, last
		// top, last bottom, so the lists are built in that order. In Duo mode this gives top then
		// bottom of the first line.
		if (Slot_First_Bottom!= string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_First_Bottom.ToString ())) as GameObject;
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = First_Bottom.transform.position;
			}
			Party_Temp.name = "Slime_" + Slot_First_Bottom.ToString ();
			Party_Temp.transform.SetParent (Party_Manager.transform);
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "First_Bottom";

			Selected_Slimes.Add ("Slime_" + Slot_First_Bottom.ToString ());
			Selected_Slimes_Position.Add ("First_Bottom");

			LinkSlime (Slot_First_Bottom.ToString (), Party_Temp);
		}
		#endregion
		#region Second_Top
		// Same steps as the first-line blocks, with the Second_Top marker and position string.
		if (Slot_Second_Top != string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_Second_Top.ToString ())) as GameObject;
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = Second_Top.transform.position;
			}
			Party_Temp.name = "Slime_" + Slot_Second_Top.ToString ();
			Party_Temp.transform.SetParent (Party_Manager.transform);
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "Second_Top";

			Selected_Slimes.Add ("Slime_" + Slot_Second_Top.ToString ());
			Selected_Slimes_Position.Add ("Second_Top");

			LinkSlime (Slot_Second_Top.ToString (), Party_Temp);
		}
		#endregion
		#region Second_Bottom
		// Same steps for the second line's bottom slot. Its portrait later lands 50 units below
		// the second line's top.
		if (Slot_Second_Bottom != string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_Second_Bottom.ToString ())) as GameObject;
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = Second_Bottom.transform.position;
			}
			Party_Temp.name = "Slime_" + Slot_Second_Bottom.ToString ();
			Party_Temp.transform.SetParent (Party_Manager.transform);
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "Second_Bottom";

			Selected_Slimes.Add ("Slime_" + Slot_Second_Bottom.ToString ());
			Selected_Slimes_Position.Add ("Second_Bottom");

			LinkSlime (Slot_Second_Bottom.ToString (), Party_Temp);
		}
		#endregion
		#region Last_Top
		// Same steps for the last line's top slot.
		if (Slot_Last_Top != string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_Last_Top.ToString ())) as GameObject;
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = Last_Top.transform.position;
			}
			Party_Temp.name = "Slime_" + Slot_Last_Top.ToString ();
			// Here DefencePosition is set before reparenting, unlike the other blocks. Both steps
			// still finish before the name is added to the lists.
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "Last_Top";
			Party_Temp.transform.SetParent (Party_Manager.transform);
			Selected_Slimes.Add ("Slime_" + Slot_Last_Top.ToString ());
			Selected_Slimes_Position.Add ("Last_Top");

			LinkSlime (Slot_Last_Top.ToString (), Party_Temp);
		}
		#endregion
		#region Last_Bottom
		// The last spawn block. After it, the lists hold at most six entries, one for each filled
		// slot.
		if (Slot_Last_Bottom != string.Empty)
		{
			Party_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot_Last_Bottom.ToString ())) as GameObject;
			if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
			{
				Party_Temp.transform.position = Relay_Wait_Point.transform.position;
			}
			else
			{
				Party_Temp.transform.position = Last_Bottom.transform.position;
			}
			Party_Temp.name = "Slime_" + Slot_Last_Bottom.ToString ();
			Party_Temp.transform.SetParent (Party_Manager.transform);
			Party_Temp.GetComponent<Slime_Class> ().DefencePosition = "Last_Bottom";
			// If two slots share a class name, both entries are added here with the same "Slime_"
			// name.
			Selected_Slimes.Add ("Slime_" + Slot_Last_Bottom.ToString ());
			Selected_Slimes_Position.Add ("Last_Bottom");
			LinkSlime (Slot_Last_Bottom.ToString (), Party_Temp);
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Stores the spawned object in the field for its class. A type that matches no case changes
	/// nothing. When two slots hold the same class, the later call overwrites the field, so it
	/// refers to the slime spawned last.
	/// </summary>
	void LinkSlime(string Type, GameObject Slime)
	{
		// Case labels are the same class names used for prefab paths, so adding a class means
		// adding a case here as well as a field.
		switch (Type) {
		case "Defender":
			Slime_Defender = Slime;
			break;
		case "Gunner":
			Slime_Gunner = Slime;
			break;
		case "Sniper":
			Slime_Sniper = Slime;
			break;
		case "Turreter":
			Slime_Turreter = Slime;
			break;
		case "Bomber":
			Slime_Bomber = Slime;
			break;
		case "Sworder":
			Slime_Sworder = Slime;
			break;
		case "Shotgunner":
			Slime_Shotgunner = Slime;
			break;
		case "AirStriker":
			Slime_AirStriker = Slime;
			break;
		case "Archer":
            Slime_Archer = Slime;
            break;
		case "RedArcher":
            Slime_RedArcher = Slime;
            break;
        case "BigSworder":
            Slime_BigSworder = Slime;
            break;
        case "GunSworder":
            Slime_GunSworder = Slime;
            break;
        case "Sickler":
            Slime_Sickler = Slime;
            break;
        case "Axer":
            Slime_Axer = Slime;
            break;
        case "Wizard":
            Slime_Wizard = Slime;
            break;
        case "Icer":
			Slime_Icer = Slime;
			break;
        case "Ninja":
			Slime_Ninja = Slime;
			break;
        case "Hunter":
            Slime_Hunter = Slime;
            break;

        }
	}

	/// <summary>
	/// Marks a class as dead in the UI. It finds the child named after the class plus "_Button"
	/// under that class's portrait and replaces its Image sprite with the matching death sprite. An
	/// unknown type matches no case and changes nothing.
	/// </summary>
	public void SetPortraitsDie(string type)
	{
		// Each case needs both the portrait object and a child whose name follows the Type +
		// "_Button" pattern exactly. Renaming either in the scene breaks that class's lookup.
		switch (type) {
		case "Defender":
            Portrait_Defender.transform.FindChild("Defender_Button").GetComponent<Image>().sprite = Sprite_Portrait_Defender_Die;
			break;
		case "Gunner":
            Portrait_Gunner.transform.FindChild("Gunner_Button").GetComponent<Image>().sprite = Sprite_Portrait_Gunner_Die;
			break;
		case "Sniper":
            Portrait_Sniper.transform.FindChild("Sniper_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sniper_Die;
			break;
		case "Turreter":
            Portrait_Turreter.transform.FindChild("Turreter_Button").GetComponent<Image>().sprite = Sprite_Portrait_Turreter_Die;
			break;
		case "Bomber":
			Portrait_Bomber.transform.FindChild("Bomber_Button").GetComponent<Image>().sprite = Sprite_Portrait_Bomber_Die;
			break;
		case "Sworder":
			Portrait_Sworder.transform.FindChild("Sworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sworder_Die;
			break;
		case "Shotgunner":
			Portrait_Shotgunner.transform.FindChild("Shotgunner_Button").GetComponent<Image>().sprite = Sprite_Portrait_Shotgunner_Die;
			break;
		case "AirStriker":
			Portrait_AirStriker.transform.FindChild("AirStriker_Button").GetComponent<Image>().sprite = Sprite_Portrait_AirStriker_Die;
			break;
		case "Archer":
            Portrait_Archer.transform.FindChild("Archer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Archer_Die;
            break;
        case "RedArcher":
            Portrait_RedArcher.transform.FindChild("RedArcher_Button").GetComponent<Image>().sprite = Sprite_Portrait_RedArcher_Die;
            break;
        case "BigSworder":
            Portrait_BigSworder.transform.FindChild("BigSworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_BigSworder_Die;
            break;
        case "GunSworder":
            Portrait_GunSworder.transform.FindChild("GunSworder_Button").GetComponent<Image>().sprite = Sprite_Portrait_GunSworder_Die;
            break;
        case "Sickler":
            Portrait_Sickler.transform.FindChild("Sickler_Button").GetComponent<Image>().sprite = Sprite_Portrait_Sickler_Die;
            break;
        case "Axer":
            Portrait_Axer.transform.FindChild("Axer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Axer_Die;
            break;
        case "Wizard":
            Portrait_Wizard.transform.FindChild("Wizard_Button").GetComponent<Image>().sprite = Sprite_Portrait_Wizard_Die;
            break;
        case "Icer":
			Portrait_Icer.transform.FindChild("Icer_Button").GetComponent<Image>().sprite = Sprite_Portrait_Icer_Die;
			break;
        case "Ninja":
			Portrait_Ninja.transform.FindChild("Ninja_Button").GetComponent<Image>().sprite = Sprite_Portrait_Ninja_Die;
			break;
        case "Hunter":
                Portrait_Hunter.transform.FindChild("Hunter_Button").GetComponent<Image>().sprite = Sprite_Portrait_Hunter_Die;
                break;
        }
    }

	/// <summary>
	/// Shows one portrait per recorded slime. It reads the class and slot from the paired lists at
	/// the same index, enables the matching portrait, and sets its vertical offset and its line
	/// container.
	/// </summary>
	void SetPartyPortraits()
	{
		string Temp;

		// Runs once per entry in Selected_Slimes. Selected_Slimes_Position is read at the same
		// index, so both lists must be the same length.
		for (int i = 0; i < Selected_Slimes.Count; i++) {
			Temp = (string)Selected_Slimes[i];

			// Strips the six-character "Slime_" prefix. For example, "Slime_Gunner" becomes
			// "Gunner", which selects the Gunner portrait.
			switch(Temp.Substring (6, Temp.Length - 6))
			{
			case "Defender":
				Portrait = Portrait_Defender;
				// Every portrait gets the same scale, with x and y at 1 and z at 0.
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Gunner":
				Portrait = Portrait_Gunner;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Sniper":
				Portrait = Portrait_Sniper;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Turreter":
				Portrait = Portrait_Turreter;
				Portrait.transform.localScale = new Vector3 (1, 1, 0); 
				break;
			case "Bomber":
				Portrait = Portrait_Bomber;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Sworder":
				Portrait = Portrait_Sworder;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Shotgunner":
				Portrait = Portrait_Shotgunner;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "AirStriker":
				Portrait = Portrait_AirStriker;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
			case "Archer":
                Portrait = Portrait_Archer;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "RedArcher":
                Portrait = Portrait_RedArcher;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "BigSworder":
                Portrait = Portrait_BigSworder;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "GunSworder":
                Portrait = Portrait_GunSworder;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "Sickler":
                Portrait = Portrait_Sickler;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "Axer":
                Portrait = Portrait_Axer;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "Wizard":
                Portrait = Portrait_Wizard;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);   
                break;
            case "Icer":
				Portrait = Portrait_Icer;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
            case "Ninja":
				Portrait = Portrait_Ninja;
				Portrait.transform.localScale = new Vector3 (1, 1, 0);
				break;
            case "Hunter":
                Portrait = Portrait_Hunter;
                Portrait.transform.localScale = new Vector3 (1, 1, 0);
                break;
            }

			if (Portrait != null) {
				Portrait.SetActive (true);
				// The offsets put each line's top and bottom 50 units apart and step 120 units
				// between lines: -67/-117, -187/-237, -307/-357. SetParent keeps world position by
				// default, so each offset applies to the portrait's parent at the moment it is
				// set, before the move into its line container.
				switch (Selected_Slimes_Position [i].ToString ()) {
				case "First_Top":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -67, 0);
					// Both first-line slots share Portrait_FirstLine. The second and last lines
					// have their own containers below.
					Portrait.transform.SetParent (Portrait_FirstLine.transform);
					break;
				case "First_Bottom":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -117, 0);
					Portrait.transform.SetParent (Portrait_FirstLine.transform);
					break;
				case "Second_Top":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -187, 0);
					Portrait.transform.SetParent (Portrait_SecondLine.transform);
					break;
				case "Second_Bottom":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -237, 0);
					Portrait.transform.SetParent (Portrait_SecondLine.transform);
					break;
				case "Last_Top":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -307, 0);
					Portrait.transform.SetParent (Portrait_LastLine.transform);
					break;
				case "Last_Bottom":
					Portrait.GetComponent<RectTransform> ().localPosition = new Vector3 (0, -357, 0);
					Portrait.transform.SetParent (Portrait_LastLine.transform);
					break;
				}
			} else {
				Portrait.SetActive (false);
			}
		}
	}
}
