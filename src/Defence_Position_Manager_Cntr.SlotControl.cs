/*
 * Handles the rank badges, the position-slot portraits and the boss preview on the defence
 * position screen. Rank badges are replaced rather than edited: a prefab is loaded from Resources,
 * placed where the current badge sits, and the old badge is destroyed, so the Slime_Rank and
 * Stage_Rank fields always point at the live badge. Slot editing shares the fields Current_State,
 * SelectedPortrait, FirstSelectedObject and SecondSelectedObject. SlotControl("All_Normal")
 * redraws every slot from its Slot_State and clears that selection state, which also ends the
 * portrait blink loop. The boss choice is read from ObscuredPrefs "Selected_Boss"; it highlights
 * that button and shows one dummy after hiding the rest.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour 
{
	// Rank

	#region Rank

	public void SetSlimeRank(string Type)
	{
		// The current badge is hidden before the saved rank is read. When no rank is stored, the
		// badge stays hidden.
		Slime_Rank.SetActive(false);
		// The rank is stored per type in ObscuredPrefs under Type + "_Rank", for example
		// "Gunner_Rank". A stored value of 0 means no badge, so no prefab is loaded.
		if (ObscuredPrefs.GetInt(Type + "_Rank").Equals(0))
		{
			Slime_Rank.SetActive(false);
		}
		else
		{
			GameObject gameObject;

			// Ranks 1 to 18 climb three steps per tier, from Bronz_3 up to Master_1. For example,
			// rank 8 is the second Gold step and gives Gold_2_loop. Any other value, such as a
			// negative rank or one above 18, falls to the default and shows Bronz_3_loop.
			switch (ObscuredPrefs.GetInt(Type + "_Rank"))
			{
			case 1:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_3_loop")) as GameObject;
				break;
			case 2:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_2_loop")) as GameObject;
				break;
			case 3:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_1_loop")) as GameObject;
				break;
			case 4:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_3_loop")) as GameObject;
				break;
			case 5:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_2_loop")) as GameObject;
				break;
			case 6:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_1_loop")) as GameObject;
				break;
			case 7:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_3_loop")) as GameObject;
				break;
			case 8:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_2_loop")) as GameObject;
				break;
			case 9:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_1_loop")) as GameObject;
				break;
			case 10:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_3_loop")) as GameObject;
				break;
			case 11:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_2_loop")) as GameObject;
				break;
			case 12:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_1_loop")) as GameObject;
				break;
			case 13:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_3_loop")) as GameObject;
				break;
			case 14:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_2_loop")) as GameObject;
				break;
			case 15:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_1_loop")) as GameObject;
				break;
			case 16:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_3_loop")) as GameObject;
				break;
			case 17:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_2_loop")) as GameObject;
				break;
			case 18:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_1_loop")) as GameObject;
				break;
			default:
				gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_3_loop")) as GameObject;
				break;
			}
			// The new badge goes under Slime_Info at the old badge's world position. The old badge
			// is then destroyed, and the new one takes its name and its field. The next call
			// therefore finds and replaces this badge, so only one badge exists at a time.
			gameObject.transform.parent = Slime_Info.transform;
			gameObject.transform.position = Slime_Rank.transform.position;
			Destroy(Slime_Rank);
			gameObject.name = "Slime_Rank";
			Slime_Rank = gameObject;
		}
	}

	public void SetStageRank()
	{
		// The previous badge is hidden and later destroyed. Only its position is kept for the
		// replacement.
		Stage_Rank.SetActive(false);
		GameObject gameObject;

		// Focusing_Stage picks a badge by brackets whose upper bound is inclusive, and the
		// brackets widen at higher tiers. For example, stage 300 satisfies 260 < 300 <= 340 and
		// gets Gold_2_loop. Stage 10 or below, including zero or negative values, gets
		// Bronz_3_loop.
		if (Focusing_Stage <= 10)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_3_loop")) as GameObject;
		}
		else if (10 < Focusing_Stage && Focusing_Stage <= 20)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_2_loop")) as GameObject;
		}
		else if (20 < Focusing_Stage && Focusing_Stage <= 50)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Bronz_1_loop")) as GameObject;
		}
		else if (50 < Focusing_Stage && Focusing_Stage <= 80)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_3_loop")) as GameObject;
		}
		else if (80 < Focusing_Stage && Focusing_Stage <= 130)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_2_loop")) as GameObject;
		}
		else if (130 < Focusing_Stage && Focusing_Stage <= 180)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Silver_1_loop")) as GameObject;
		}
		else if (180 < Focusing_Stage && Focusing_Stage <= 260)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_3_loop")) as GameObject;
		}
		else if (260 < Focusing_Stage && Focusing_Stage <= 340)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_2_loop")) as GameObject;
		}
		else if (340 < Focusing_Stage && Focusing_Stage <= 490)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Gold_1_loop")) as GameObject;
		}
		else if (490 < Focusing_Stage && Focusing_Stage <= 640)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_3_loop")) as GameObject;
		}
		else if (640 < Focusing_Stage && Focusing_Stage <= 940)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_2_loop")) as GameObject;
		}
		else if (940 < Focusing_Stage && Focusing_Stage <= 1240)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Platinum_1_loop")) as GameObject;
		}
		else if (1240 < Focusing_Stage && Focusing_Stage <= 1750)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_3_loop")) as GameObject;
		}
		else if (1750 < Focusing_Stage && Focusing_Stage <= 2250)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_2_loop")) as GameObject;
		}
		else if (2250 < Focusing_Stage && Focusing_Stage <= 3250)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Diamond_1_loop")) as GameObject;
		}
		else if (3250 < Focusing_Stage && Focusing_Stage <= 4250)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_3_loop")) as GameObject;
		}
		else if (4250 < Focusing_Stage && Focusing_Stage <= 5000)
		{
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_2_loop")) as GameObject;
		}
		else
		{
			// Every stage above 5000 shows the top badge.
			gameObject = Instantiate(Resources.Load("Prefab/Rank/Master_1_loop")) as GameObject;
		}
		// The badge is parented under Screen_Stage's Viewport/Content child, so it sits inside
		// that content rather than at the scene root. It then takes the old badge's world
		// position.
		gameObject.transform.parent = Screen_Stage.transform.FindChild("Viewport").FindChild("Content");
		gameObject.transform.position = Stage_Rank.transform.position;
		// The field is pointed at the new instance after the old one is destroyed. Each call
		// therefore removes exactly the previous badge and leaves one Stage_Rank.
		Destroy(Stage_Rank);
		gameObject.name = "Stage_Rank";
		Stage_Rank = gameObject;
	}
	#endregion

	// Button

	public void CloseSlimeInfo()
	{
		Slime_Info.SetActive(false);
	}

	public void CancelPortrait(string Type)
	{
		Slot_Cntr slot;

		// Checks every entry of the Slots field, not the tag lookup used by SlotControl. All slots
		// holding Type are emptied, so a type placed twice is cleared from both slots.
		for (var i = 0; i < Slots.Length; i++)
		{
			slot = Slots[i].GetComponent<Slot_Cntr>();
			if (slot.Slot_State.Equals(Type))
			{
				// An empty Slot_State is the value SlotControl maps back to Sprite_Slot_Empty.
				// That keeps a later redraw consistent with this change.
				slot.Slot_State = string.Empty;
				Slots[i].GetComponent<Image>().sprite = slot.Sprite_Slot_Empty;
			}
		}
	}

	public IEnumerator IE_ShowSelectedPortrait()
	{
		// The loop runs only while a portrait is selected. Once SlotControl("All_Normal") sets
		// SelectedPortrait to empty, the next check ends the chain without starting another pass.
		if (SelectedPortrait != string.Empty)
		{
			// The button is found by the name "Button_" + SelectedPortrait + "_Position".
			// GameObject.Find only returns active objects, so that button must be active in the
			// scene.
			Image PortraitImage = GameObject.Find("Button_" + SelectedPortrait + "_Position").GetComponent<Image>();

			// Any previous blink with this id is killed first, without completing it. This stops
			// two sequences from fading the same image at once.
			DOTween.Kill("mySequence_ShowPortrait", false);
			Sequence mySequence_ShowPortrait = DOTween.Sequence();
			mySequence_ShowPortrait.id = "mySequence_ShowPortrait";
			// The image fades to 0.3 alpha over 0.2 s, then back to full alpha over 0.2 s. One
			// blink takes 0.4 s in total.
			mySequence_ShowPortrait.Append(PortraitImage.DOFade(0.3f, 0.2f).SetEase(Ease.Flash));
			mySequence_ShowPortrait.Append(PortraitImage.DOFade(1, 0.2f).SetEase(Ease.Flash));
			mySequence_ShowPortrait.Play();

			// The wait matches the 0.4 s sequence length. The coroutine then restarts itself by
			// name to blink again, so each pass is a fresh coroutine rather than an inner loop.
			yield return new WaitForSeconds(0.4f);
			StartCoroutine("IE_ShowSelectedPortrait");
		}
	}

	private void ChangeSlot()
	{
		string State;
		Sprite Sprite;
		// Both selected objects must be set and carry a Slot_Cntr before a swap.
		Slot_Cntr FirstSlot = FirstSelectedObject.GetComponent<Slot_Cntr>();
		Slot_Cntr SecondSlot = SecondSelectedObject.GetComponent<Slot_Cntr>();

		// The state strings are swapped through a temporary. This way, each slot ends with the
		// other's unit type, and an empty slot can be swapped with a filled one.
		State = FirstSlot.Slot_State;
		FirstSlot.Slot_State = SecondSlot.Slot_State;
		SecondSlot.Slot_State = State;

		// The sprites are swapped the same way so the images match the swapped states. SlotControl
		// below then redraws every tagged slot from Slot_State anyway.
		Sprite = FirstSelectedObject.GetComponent<Image>().sprite;
		FirstSelectedObject.GetComponent<Image>().sprite = SecondSelectedObject.GetComponent<Image>().sprite;
		SecondSelectedObject.GetComponent<Image>().sprite = Sprite;

		Current_State = "First";
		// After the swap, all slots return to normal display and the selection is cleared, so the
		// next tap starts a new selection.
		SlotControl("All_Normal");
	}

	private void Escape()
	{
		// "First" is the state with nothing selected, and escaping from it leaves for the Title_1
		// scene. "Second" cancels the pending selection instead. Any other state does nothing.
		switch (Current_State)
		{
		case "First":
			SceneManager.LoadScene("Title_1");
			break;
		case "Second":
			SlotControl("All_Normal");
			break;
		}
	}

	public void SlotControl(string type)
	{
		// Only "All_Normal" is handled. Any other type string leaves slots and selection state
		// unchanged.
		switch (type)
		{
		case "All_Normal":
			// Slots are looked up by tag on each call. Only active objects tagged "Slot" are
			// redrawn, and this local array hides the Slots field inside this case.
			GameObject[] Slots = GameObject.FindGameObjectsWithTag("Slot");
			GameObject[] Slot_Deletes = GameObject.FindGameObjectsWithTag("Slot_Delete");
			Slot_Cntr slot_Cntr;

			for (int i = 0; i < Slots.Length; i++)
			{
				// The Animator and SpriteRenderer are turned off on every slot whatever its state.
				// Each slot is then left showing only its Image.
				Slots[i].GetComponent<Animator>().enabled = false;
				Slots[i].GetComponent<SpriteRenderer>().enabled = false;
				slot_Cntr = Slots[i].GetComponent<Slot_Cntr>();
				// The slot's image is derived from its Slot_State string. An empty string gives
				// the slot's own empty sprite, and each known type gives the shared icon. A state
				// not listed here leaves the sprite as it was.
				switch (slot_Cntr.Slot_State)
				{
				case "":
					Slots[i].GetComponent<Image>().sprite = slot_Cntr.Sprite_Slot_Empty;
					break;
				case "Defender":
					Slots[i].GetComponent<Image>().sprite = Icon_Defender;
					break;
				case "Gunner":
					Slots[i].GetComponent<Image>().sprite = Icon_Gunner;
					break;
				case "Sniper":
					Slots[i].GetComponent<Image>().sprite = Icon_Sniper;
					break;
				case "Turreter":
					Slots[i].GetComponent<Image>().sprite = Icon_Turreter;
					break;
				case "Bomber":
					Slots[i].GetComponent<Image>().sprite = Icon_Bomber;
					break;
				case "Sworder":
					Slots[i].GetComponent<Image>().sprite = Icon_Sworder;
					break;
				case "Shotgunner":
					Slots[i].GetComponent<Image>().sprite = Icon_Shotgunner;
					break;
				case "AirStriker":
					Slots[i].GetComponent<Image>().sprite = Icon_AirStriker;
					break;
				case "Archer":
					Slots[i].GetComponent<Image>().sprite = Icon_Archer;
					break;
				case "RedArcher":
					Slots[i].GetComponent<Image>().sprite = Icon_RedArcher;
					break;
				case "BigSworder":
					Slots[i].GetComponent<Image>().sprite = Icon_BigSworder;
					break;
				case "GunSworder":
					Slots[i].GetComponent<Image>().sprite = Icon_GunSworder;
					break;
				case "Sickler":
					Slots[i].GetComponent<Image>().sprite = Icon_Sickler;
					break;
				case "Axer":
					Slots[i].GetComponent<Image>().sprite = Icon_Axer;
					break;
				case "Wizard":
					Slots[i].GetComponent<Image>().sprite = Icon_Wizard;
					break;
				case "Icer":
					Slots[i].GetComponent<Image>().sprite = Icon_Icer;
					break;
				case "Ninja":
					Slots[i].GetComponent<Image>().sprite = Icon_Ninja;
					break;
				case "Hunter":
					Slots[i].GetComponent<Image>().sprite = Icon_Hunter;
					break;
				}
			}
			// Every active "Slot_Delete" image is hidden, whichever slot it belongs to.
			for (int i = 0; i < Slot_Deletes.Length; i++)
			{
				Slot_Deletes[i].GetComponent<Image>().enabled = false;
			}
			// Clearing SelectedPortrait ends the blink loop. Current_State returns to "First", and
			// both selections are nulled so ChangeSlot cannot reuse stale objects.
			SelectedPortrait = string.Empty;
			Current_State = "First";
			FirstSelectedObject = null;
			SecondSelectedObject = null;
			break;
		}
	}

	// Change Boss

	public void HideBossDummy()
	{
		// All 18 dummy children of Boss_Dummy are deactivated by exact child name. Each named
		// child must exist under Boss_Dummy for its line to run.
		Boss_Dummy.transform.FindChild("Defender_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Gunner_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Sniper_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Turreter_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Bomber_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Sworder_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Shotgunner_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("AirStriker_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Archer_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("RedArcher_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("BigSworder_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("GunSworder_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Sickler_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Axer_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Wizard_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Icer_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Ninja_Dummy").gameObject.SetActive(false);
		Boss_Dummy.transform.FindChild("Hunter_Dummy").gameObject.SetActive(false);
	}

	public void ShowBossDummy(string Type)
	{
		// Hiding all dummies first means at most one is active afterwards. An unrecognised Type
		// leaves every dummy hidden.
		HideBossDummy();
		switch (Type)
		{
		case "Defender":
			Boss_Dummy.transform.FindChild("Defender_Dummy").gameObject.SetActive(true);
			break;
		case "Gunner":
			Boss_Dummy.transform.FindChild("Gunner_Dummy").gameObject.SetActive(true);
			break;
		case "Sniper":
			Boss_Dummy.transform.FindChild("Sniper_Dummy").gameObject.SetActive(true);
			break;
		case "Turreter":
			Boss_Dummy.transform.FindChild("Turreter_Dummy").gameObject.SetActive(true);
			break;
		case "Bomber":
			Boss_Dummy.transform.FindChild("Bomber_Dummy").gameObject.SetActive(true);
			break;
		case "Sworder":
			Boss_Dummy.transform.FindChild("Sworder_Dummy").gameObject.SetActive(true);
			break;
		case "Shotgunner":
			Boss_Dummy.transform.FindChild("Shotgunner_Dummy").gameObject.SetActive(true);
			break;
		case "AirStriker":
			Boss_Dummy.transform.FindChild("AirStriker_Dummy").gameObject.SetActive(true);
			break;
		case "Archer":
			Boss_Dummy.transform.FindChild("Archer_Dummy").gameObject.SetActive(true);
			break;
		case "RedArcher":
			Boss_Dummy.transform.FindChild("RedArcher_Dummy").gameObject.SetActive(true);
			break;
		case "BigSworder":
			Boss_Dummy.transform.FindChild("BigSworder_Dummy").gameObject.SetActive(true);
			break;
		case "GunSworder":
			Boss_Dummy.transform.FindChild("GunSworder_Dummy").gameObject.SetActive(true);
			break;
		case "Sickler":
			Boss_Dummy.transform.FindChild("Sickler_Dummy").gameObject.SetActive(true);
			break;
		case "Axer":
			Boss_Dummy.transform.FindChild("Axer_Dummy").gameObject.SetActive(true);
			break;
		case "Wizard":
			Boss_Dummy.transform.FindChild("Wizard_Dummy").gameObject.SetActive(true);
			break;
		case "Icer":
			Boss_Dummy.transform.FindChild("Icer_Dummy").gameObject.SetActive(true);
			break;
		case "Ninja":
			Boss_Dummy.transform.FindChild("Ninja_Dummy").gameObject.SetActive(true);
			break;
		case "Hunter":
			Boss_Dummy.transform.FindChild("Hunter_Dummy").gameObject.SetActive(true);
			break;
		}
	}

	public void SetSlectedBossButton()
	{
		// The saved boss choice picks one button to receive its selected sprite, and the matching
		// dummy is shown. Only that button's sprite is changed here; the other boss buttons keep
		// whatever sprite they currently have.
		switch (ObscuredPrefs.GetString("Selected_Boss"))
		{
		case "Defender":
			Button_Defender_Boss.GetComponent<Image>().sprite = Sprite_Defender_Selected;
			ShowBossDummy("Defender");
			break;
		case "Gunner":
			Button_Gunner_Boss.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
			ShowBossDummy("Gunner");
			break;
		case "Sniper":
			Button_Sniper_Boss.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
			ShowBossDummy("Sniper");
			break;
		case "Turreter":
			Button_Turreter_Boss.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
			ShowBossDummy("Turreter");
			break;
		case "Bomber":
			Button_Bomber_Boss.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
			ShowBossDummy("Bomber");
			break;
		case "Sworder":
			Button_Sworder_Boss.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
			ShowBossDummy("Sworder");
			break;
		case "Shotgunner":
			Button_Shotgunner_Boss.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
			ShowBossDummy("Shotgunner");
			break;
		case "AirStriker":
			Button_AirStriker_Boss.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
			ShowBossDummy("AirStriker");
			break;
		case "Archer":
			Button_Archer_Boss.GetComponent<Image>().sprite = Sprite_Archer_Selected;
			ShowBossDummy("Archer");
			break;
		case "RedArcher":
			Button_RedArcher_Boss.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
			ShowBossDummy("RedArcher");
			break;
		case "BigSworder":
			Button_BigSworder_Boss.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
			ShowBossDummy("BigSworder");
			break;
		case "GunSworder":
			Button_GunSworder_Boss.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
			ShowBossDummy("GunSworder");
			break;
		case "Sickler":
			Button_Sickler_Boss.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
			ShowBossDummy("Sickler");
			break;
		case "Axer":
			Button_Axer_Boss.GetComponent<Image>().sprite = Sprite_Axer_Selected;
			ShowBossDummy("Axer");
			break;
		case "Wizard":
			Button_Wizard_Boss.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
			ShowBossDummy("Wizard");
			break;
		case "Icer":
			Button_Icer_Boss.GetComponent<Image>().sprite = Sprite_Icer_Selected;
			ShowBossDummy("Icer");
			break;
		case "Ninja":
			Button_Ninja_Boss.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
			ShowBossDummy("Ninja");
			break;
		case "Hunter":
			Button_Hunter_Boss.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
			ShowBossDummy("Hunter");
			break;
		// An empty saved value means no boss is chosen, so no button or dummy is touched. An
		// unknown value matches no case and behaves the same way.
		case "":
			break;
		}
	}
}
