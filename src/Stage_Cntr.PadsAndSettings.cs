/*
 * Stage controller helpers that fire the sniper shot at a point, switch the on-screen control pads
 * and class portraits, fill and show the first-time class guide, launch random enemy air strikes
 * and save the pause-menu effect and vibration toggles. SetPad depends on Hidden_Pad and
 * UnselectAllSlimePortrait running first, so that exactly one class pad and one bright portrait
 * remain afterwards. Each action reaches other objects through SendMessage, through children found
 * by name, or through ObscuredPrefs keys that other scenes read back.
 */
using UnityEngine;
using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.SceneManagement;
using UnityEngine.UI;
public partial class Stage_Cntr : MonoBehaviour {

	/// <summary>
	/// Parameters must hold a Vector3 under "Aiming_Position" and a float under "Damage", because
	/// both are cast directly. Casting a zero-length ray only tests the aiming point, so the hits
	/// are the colliders under it. Every enemy found there takes the full Damage, so two
	/// overlapping enemies are both hurt by one shot.
	/// </summary>
	public void Slime_Sniper_Fire (Hashtable Parameters) {
		Vector3 Aiming_Position = (Vector3)Parameters["Aiming_Position"];
		float Damage = (float)Parameters["Damage"];
		RaycastHit2D[] hit_list = Physics2D.RaycastAll(Aiming_Position, Vector3.zero);
		
		for (int i=0;i<hit_list.Length;i++) {
			// The collider tag and the tag of the hit transform's object are checked separately,
			// and both must be "Enemy".
			if (hit_list[i].collider.tag.Equals("Enemy")) {
				if(hit_list[i].transform.gameObject!=null) {
					if(hit_list[i].transform.gameObject.tag.Equals("Enemy")) {
						
						// arr is a shared field that is cleared and refilled on every hit, so the
						// order of the five entries is the layout Make_Blood receives.
						arr.Clear();
						arr.Add("001");
						arr.Add(Aiming_Position);
						// The inverse of the enemy's x scale is used for both axes, so an enemy
						// with localScale.x 2 gives (0.5, 0.5, 0).
						arr.Add(new Vector3(1/hit_list[i].transform.localScale.x,1/hit_list[i].transform.localScale.x,0));
						arr.Add(transform.eulerAngles);
						arr.Add(hit_list[i].transform.gameObject);
						// The blood message goes out before Hurt, while the enemy object passed in
						// arr is still in the state it had at the hit.
						Blood_Manager.SendMessage("Make_Blood",arr);

						hit_list[i].collider.transform.SendMessage("Hurt",Damage);
					}
				}
			}
		}
	}
	
	public void Camera_Zoom (float size) {
		Main_Camera.SendMessage("ZoomTo",size);
	}

	/// <summary>
	/// Tints all 18 class portrait buttons grey (100,100,100). Each child is looked up by
	/// "&lt;Class&gt;_Button", so renaming a child in the scene breaks its line.
	/// </summary>
	public void UnselectAllSlimePortrait() {
		Color32 Disabled_Color = new Color32(100, 100, 100, 255);
		Portrait_Defender.transform.FindChild("Defender_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Gunner.transform.FindChild("Gunner_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Sniper.transform.FindChild("Sniper_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Turreter.transform.FindChild("Turreter_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Bomber.transform.FindChild("Bomber_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Sworder.transform.FindChild("Sworder_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Shotgunner.transform.FindChild("Shotgunner_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_AirStriker.transform.FindChild("AirStriker_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Archer.transform.FindChild("Archer_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_RedArcher.transform.FindChild("RedArcher_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_BigSworder.transform.FindChild("BigSworder_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_GunSworder.transform.FindChild("GunSworder_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Sickler.transform.FindChild("Sickler_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Axer.transform.FindChild("Axer_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Wizard.transform.FindChild("Wizard_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Icer.transform.FindChild("Icer_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Ninja.transform.FindChild("Ninja_Button").GetComponent<Image>().color = Disabled_Color;
		Portrait_Hunter.transform.FindChild("Hunter_Button").GetComponent<Image>().color = Disabled_Color;
	}

	/// <summary>
	/// Every pad and portrait is reset first, so the later SetActive(true) calls are the only ones
	/// that stay in effect. Type must match a case exactly; "none" and any unknown string leave all
	/// class pads hidden and every portrait grey.
	/// </summary>
	public void SetPad (string Type) {
		Hidden_Pad("All");
		UnselectAllSlimePortrait();

		switch (Type) {
		case "Defender_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			// The class pad is optional and is skipped when unassigned, but Move_Pad, Jump_Pad and
			// the portrait are used without a check.
			if(Defender_Pad!=null) {
				Defender_Pad.SetActive(true);
			}
			// Full white marks the chosen class against the grey set by UnselectAllSlimePortrait.
			Portrait_Defender.transform.FindChild("Defender_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		case "Gunner_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Gunner_Pad!=null) {
				Gunner_Pad.SetActive(true);
			}
			Portrait_Gunner.transform.FindChild("Gunner_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		case "Sniper_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Sniper_Pad!=null) {
				Sniper_Pad.SetActive(true);
			}
			Portrait_Sniper.transform.FindChild("Sniper_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		// Turreter is the only class that turns on Move_Pad without Jump_Pad.
		case "Turreter_Pad" :
			Move_Pad.SetActive(true);
			if(Turreter_Pad!=null) {
				Turreter_Pad.SetActive(true);
			}
			Portrait_Turreter.transform.FindChild("Turreter_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		case "Bomber_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Bomber_Pad!=null) {
				Bomber_Pad.SetActive(true);
			}
			Portrait_Bomber.transform.FindChild("Bomber_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		case "Sworder_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Sworder_Pad!=null) {
				Sworder_Pad.SetActive(true);
			}
			Portrait_Sworder.transform.FindChild("Sworder_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;
		case "Shotgunner_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Shotgunner_Pad!=null) {
				Shotgunner_Pad.SetActive(true);
			}
			Portrait_Shotgunner.transform.FindChild("Shotgunner_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "AirStriker_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(AirStriker_Pad!=null) {
				AirStriker_Pad.SetActive(true);
			}
			Portrait_AirStriker.transform.FindChild("AirStriker_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Archer_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Archer_Pad!=null) {
				Archer_Pad.SetActive(true);
			}
			Portrait_Archer.transform.FindChild("Archer_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "RedArcher_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(RedArcher_Pad!=null) {
				RedArcher_Pad.SetActive(true);
			}
			Portrait_RedArcher.transform.FindChild("RedArcher_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "BigSworder_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(BigSworder_Pad!=null) {
				BigSworder_Pad.SetActive(true);
			}
			Portrait_BigSworder.transform.FindChild("BigSworder_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "GunSworder_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(GunSworder_Pad!=null) {
				GunSworder_Pad.SetActive(true);
			}
			Portrait_GunSworder.transform.FindChild("GunSworder_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Sickler_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Sickler_Pad!=null) {
				Sickler_Pad.SetActive(true);
			}
			Portrait_Sickler.transform.FindChild("Sickler_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Axer_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Axer_Pad!=null) {
				Axer_Pad.SetActive(true);
			}
			Portrait_Axer.transform.FindChild("Axer_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Wizard_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Wizard_Pad!=null) {
				Wizard_Pad.SetActive(true);
			}
			Portrait_Wizard.transform.FindChild("Wizard_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Icer_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Icer_Pad!=null) {
				Icer_Pad.SetActive(true);
			}
			Portrait_Icer.transform.FindChild("Icer_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Ninja_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Ninja_Pad!=null) {
				Ninja_Pad.SetActive(true);
			}
			Portrait_Ninja.transform.FindChild("Ninja_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "Hunter_Pad" :
			Move_Pad.SetActive(true);
			Jump_Pad.SetActive(true);
			if(Hunter_Pad!=null) {
				Hunter_Pad.SetActive(true);
			}
			Portrait_Hunter.transform.FindChild("Hunter_Button").GetComponent<Image>().color = new Color32(255,255,255,255);
			break;

		case "none" : 
			break;
		}
	}

	/// <summary>
	/// Only "All" is handled, and any other Type does nothing. FindGameObjectsWithTag returns only
	/// active objects, so this hides pads that are currently shown and skips those that are already
	/// inactive.
	/// </summary>
	public void Hidden_Pad (string Type) {
		switch (Type) {
		case "All" :
			GameObject[] Class_Pad = GameObject.FindGameObjectsWithTag("Class_Pad");
			for(int i=0;i<Class_Pad.Length;i++) {
				Class_Pad[i].SetActive(false);
			}
			break;
		}
	}

	/// <summary>
	/// The upper text joins a class-specific string, a space and the string for "slime_info_48",
	/// and the lower text gets a second class-specific string. The classes through Icer use
	/// slime_info indices 0, 3, … 45 and 49 to 64, and Ninja and Hunter use "new_" keys.
	/// </summary>
	public void ShowClassFirstWindow(string Type) {
		Text Text_Class_Guide_Normal = Class_Guide.transform.FindChild("Text_Class_Guide_Normal").GetComponent<Text>();
		Text Text_Class_Guide = Class_Guide.transform.FindChild("Text_Class_Guide").GetComponent<Text>();
		// Child lookups above are made before the window is activated. It is activated here and
		// again after the switch.
		Class_Guide.SetActive(true);
		switch (Type) {
		case "Defender" :
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_0")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_49");
			break;
		case "Gunner" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_3")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_50");
			break;
		case "Sniper" :
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_6")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_51");
			break;
		case "Turreter" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_9")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_52");
			break;
		case "Bomber" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_12")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_53");
			break;
		case "Sworder" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_15")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_54");
			break;
		case "Shotgunner" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_18")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_55");
			break;
		case "AirStriker" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_21")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_56");
			break;
		case "Archer" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_24")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_57");
			break;
		case "RedArcher" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_27")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_58");
			break;
		case "BigSworder" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_30")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_59");
			break;
		case "GunSworder" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_33")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_60");
			break;
		case "Sickler" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_36")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_61");
			break;
		case "Axer" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_39")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_62");
			break;
		case "Wizard" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_42")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_63");
			break;
		case "Icer" : 
			Text_Class_Guide_Normal.text = LC.GetText("slime_info_45")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("slime_info_64");
			break;
		case "Ninja" : 
			Text_Class_Guide_Normal.text = LC.GetText("new_2")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("new_6");
			break;
		case "Hunter" : 
			Text_Class_Guide_Normal.text = LC.GetText("new_20")+" "+LC.GetText("slime_info_48");
			Text_Class_Guide.text = LC.GetText("new_21");
			break;
		}
		// Marks this class's guide as seen, for example "Sniper" stores "Sniper_First_YN" = "Y".
		// This runs for any Type, including one with no case, whose texts keep their previous
		// values.
		ObscuredPrefs.SetString(Type+"_First_YN", "Y");
		Class_Guide.SetActive(true);
	}

	public void CloseClassFirstWindow() {
		Class_Guide.SetActive(false);
	}

	public void EnemyAirStrike() {
		// The integer overload excludes the upper bound, so Random_Air is 0 to 3, and each value
		// has one of the four cases.
		int Random_Air = Random.RandomRange(0, 4);
		switch (Random_Air) {
		case 0 :
			AirStrike_Manager.SendMessage("AirStrikeGo","Enemy_Missile");
			break;
		case 1 :
			AirStrike_Manager.SendMessage("AirStrikeGo","Enemy_Bullet");
			break;
		case 2 :
			AirStrike_Manager.SendMessage("AirStrikeGo","Enemy_Arrow");
			break;
		case 3 :
			AirStrike_Manager.SendMessage("AirStrikeGo","Enemy_Yellow_Bullet");
			break;
		}
		// Sets a new random delay of 30 to 59 after each strike.
		Enemy_AirStrike_Delay = Random.RandomRange(30, 60);
	}

	/// <summary>
	/// The bool argument is ignored, and the stored value is read from the Toggle_Effect child of
	/// Screen_Puase_Menu: 1 when it is on and 0 when it is off.
	/// </summary>
	public void EffectLevelChange(bool Type) {
		if(Screen_Puase_Menu.transform.FindChild("Toggle_Effect").GetComponent<Toggle>().isOn.Equals(true)) {
			ObscuredPrefs.SetInt("EffectDown", 1);
		} else {
			ObscuredPrefs.SetInt("EffectDown", 0);
		}
	}
	/// <summary>
	/// Same pattern as EffectLevelChange, reading Toggle_Vibe and writing the key "BiveDown".
	/// </summary>
	public void VibeLevelChange(bool Type) {
		if(Screen_Puase_Menu.transform.FindChild("Toggle_Vibe").GetComponent<Toggle>().isOn.Equals(true)) {
			ObscuredPrefs.SetInt("BiveDown", 1);
		} else {
			ObscuredPrefs.SetInt("BiveDown", 0);
		}
	}
}
