/*
 * Fills in and shows the end-of-stage result panel once a stage is won or lost, as part of the
 * Stage_Cntr class. Game time is nearly frozen and the party is stopped. The panel then gets its
 * win or lose mark, a portrait for each slime, icons for the god, items and relic earned, and the
 * selected god's name and picture. Rewards and Duo rank progress are written to ObscuredPrefs as
 * the panel is built. Counting animations are started as coroutines last, so they run against a
 * panel that is already filled in.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class Stage_Cntr : MonoBehaviour {


	/// <summary>
	/// Builds the result panel for a finished stage; only the exact string "Win" counts as a
	/// victory, and any other value takes the losing path.
	/// </summary>
	void StageResultView(string ResultType){
		GPGS.GetComponent<GPGS> ().CheckAllAchievement ();

		// Time slows to a near stop unless the stage was won in Duo play, so a Duo win keeps
		// running at normal speed.
		if(!ResultType.Equals("Win") || !ObscuredPrefs.GetString("PlayType").Equals("Duo")){
			Time.timeScale = 0.00001f;
		}
		// Sends "AllSlimeStop" to the party manager object, so every slime that handles that
		// message stops.
		Party_Manager.SendMessage ("AllSlimeStop");

		if (ResultType.Equals ("Win")) {
			Mission_Completed.transform.FindChild ("Win_Mark").gameObject.SetActive (true);
			Mission_Completed.transform.FindChild ("Lose_Mark").gameObject.SetActive (false);
		} else {
			Mission_Completed.transform.FindChild ("Win_Mark").gameObject.SetActive (false);
			Mission_Completed.transform.FindChild ("Lose_Mark").gameObject.SetActive (true);
		}

		// Each selected slime i uses the slot "Buff_Slime_" + (i + 1); FindChild returns null for
		// a slot that does not exist, and reading .gameObject then throws, so the panel needs a
		// slot for every selected slime.
		GameObject ResultSlimes = Mission_Completed.transform.FindChild ("Result_Slime").gameObject;
		for (int i = 0; i < Selected_Slimes.Count; i++) {
			GameObject Slime = ResultSlimes.transform.FindChild ("Buff_Slime_" + (i + 1)).gameObject;
			// A slime counts as dead when no active object in the scene carries its name. For
			// example, "Slime_3" looks up "Sprite_Portrait_3" when alive and
			// "Sprite_Portrait_3_Die" when dead.
			if (GameObject.Find (Selected_Slimes [i].ToString ()) == null) {
				Slime.GetComponent<Image> ().sprite = (Sprite)HT_Slime_Sprite ["Sprite_Portrait_" + Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty) + "_Die"];
			} else {
				Slime.GetComponent<Image> ().sprite = (Sprite)HT_Slime_Sprite ["Sprite_Portrait_" + Selected_Slimes [i].ToString ().Replace ("Slime_", string.Empty)];
			}
		}

		GameObject Result_MedalAndExp = Mission_Completed.transform.FindChild ("Result_MedalAndExp").gameObject;
		GameObject Icon_God = Result_MedalAndExp.transform.FindChild ("Icon_God").gameObject;
		GameObject Icon_Item = Result_MedalAndExp.transform.FindChild ("Icon_Item").gameObject;
		GameObject Icon_Item2 = Result_MedalAndExp.transform.FindChild ("Icon_Item2").gameObject;
		GameObject Icon_Relics = Result_MedalAndExp.transform.FindChild ("Icon_Relics").gameObject;

		// God rewards are only given on a win; on a loss, Icon_God keeps whatever active state it
		// already had.
		if (ResultType.Equals ("Win")) {
			// The hidden-stage checks are tried in order. A hidden stage whose god is already
			// marked "Y" fails its check and falls through to the regular enemy god reward below.
			// Only the first hidden god also sets Princess_Grow to 2.
			if (ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_0) && ! ObscuredPrefs.GetString ("God_45_YN").Equals ("Y")) {
				ObscuredPrefs.SetInt ("Princess_Grow", 2);
				ObscuredPrefs.SetString ("God_45_YN", "Y");
				Icon_God.SetActive (true);
				Icon_God.GetComponent<Image> ().sprite = (Sprite)HT_God_Sprite ["Sprite_God_45"];
			} else if (ObscuredPrefs.GetInt ("Selected_Stage").Equals (Data_Manager_Cntr.HiddenGodStage_1) && ! ObscuredPrefs.GetString ("God_46_YN").Equals ("Y")) {
				ObscuredPrefs.SetString ("God_46_YN", "Y");
				Icon_God.SetActive (true);
				Icon_God.GetComponent<Image> ().sprite = (Sprite)HT_God_Sprite ["Sprite_God_46"];
			} else {
				// An Enemy_God_No of -1 means the stage has no god to award. Any other number
				// marks "God_<n>_YN" as "Y" and adds one to Easy_Enemy_God_Get_Count on each win,
				// even if that god was already marked.
				if (Enemy_God_No != -1) {
					ObscuredPrefs.SetString ("God_" + Enemy_God_No + "_YN", "Y");
					ObscuredPrefs.SetInt ("Easy_Enemy_God_Get_Count", ObscuredPrefs.GetInt ("Easy_Enemy_God_Get_Count") + 1);
					Icon_God.SetActive (true);
					Icon_God.GetComponent<Image> ().sprite = (Sprite)HT_God_Sprite ["Sprite_God_" + Enemy_God_No];
				} else {
					Icon_God.SetActive (false);
				}
			}
		}

		// Item and relic icons are shown on a loss as well as on a win, based only on the
		// Data_Manager_Cntr fields.
		if (Data_Manager_Cntr.StageGetItem != string.Empty) {
			Icon_Item.SetActive (true);
			Icon_Item.GetComponent<Image> ().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite ["Sprite_" + Data_Manager_Cntr.StageGetItem];
		} else {
			Icon_Item.SetActive (false);
		}

		// The second item slot follows the same rule as the first, hidden when no item name is
		// set.
		if (Data_Manager_Cntr.StageGetItem2 != string.Empty) {
			Icon_Item2.SetActive (true);
			Icon_Item2.GetComponent<Image> ().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite ["Sprite_" + Data_Manager_Cntr.StageGetItem2];
		} else {
			Icon_Item2.SetActive (false);
		}

		// A relic number of 0 hides the icon; any other number n shows the sprite "Sprite_Badge_"
		// + n, so 7 uses "Sprite_Badge_7".
		if (Data_Manager_Cntr.StageGetRelics.Equals (0)) {
			Icon_Relics.SetActive (false);
		} else {
			Icon_Relics.SetActive (true);
			Icon_Relics.GetComponent<Image> ().sprite = (Sprite)ITEM_MANAGER_C.HS_Sprite ["Sprite_Badge_" + Data_Manager_Cntr.StageGetRelics];
		}

		GameObject Result_God = Mission_Completed.transform.FindChild ("Result_God").gameObject;
		GameObject Text_God_Name = Result_God.transform.FindChild ("Text_God_Name").gameObject;
		GameObject Sprite_God = Result_God.transform.FindChild ("Sprite_God").gameObject;

		// The god name is fetched for the selected god number with the "KO" language code.
		Text_God_Name.GetComponent<Text> ().text = Common.getGodName(ObscuredPrefs.GetInt ("Selected_God_No"), "KO");

		// Only the child "God_<n>" for the selected god is turned on here; any other god children
		// are left as they are.
		Sprite_God.transform.FindChild ("God_" + ObscuredPrefs.GetInt ("Selected_God_No")).gameObject.SetActive (true);

		// The panel is found by name rather than through the Mission_Completed field.
		// GameObject.Find only returns active objects, so the panel must already be active. Its
		// scale is set to one whatever it was before.
		GameObject.Find ("Mission_Completed").GetComponent<RectTransform> ().localScale = new Vector3(1, 1, 1);

		// Control, Auto and Relay play start the experience coroutine with the result type. Duo
		// plays a rank effect instead, and only on a win. Any other play type gets neither.
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto") || ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			StartCoroutine ("StageResultExpAdd", ResultType);
		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			if (ResultType.Equals ("Win")) {
				GameObject Rank;
				// The stage number picks one of 18 rank tiers by band. Stage 75 falls in 50–80, so
				// it shows Silver_3_loop and rank 4. Stages up to 10, including 0 or below, give
				// rank 1, and anything above 5000 gives rank 18. Both Duo slot rank keys are only
				// ever raised, never lowered.
				if (ObscuredPrefs.GetInt ("Selected_Stage") <= 10) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 1) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 1);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 1) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 1);
					}
				} else if (10 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 20) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 2) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 2);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 2) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 2);
					}
				} else if (20 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 50) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Bronz_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 3) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 3);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 3) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 3);
					}
				} else if (50 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 80) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 4) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 4);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 4) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 4);
					}
				} else if (80 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 130) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 5) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 5);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 5) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 5);
					}
				} else if (130 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 180) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Silver_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 6) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 6);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 6) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 6);
					}
				} else if (180 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 260) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 7) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 7);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 7) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 7);
					}
				} else if (260 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 340) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 8) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 8);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 8) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 8);
					}
				} else if (340 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 490) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Gold_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 9) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 9);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 9) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 9);
					}
				} else if (490 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 640) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 10) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 10);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 10) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 10);
					}
				} else if (640 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 940) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 11) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 11);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 11) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 11);
					}
				} else if (940 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 1240) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Platinum_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 12) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 12);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 12) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 12);
					}
				} else if (1240 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 1750) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 13) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 13);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 13) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 13);
					}
				} else if (1750 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 2250) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 14) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 14);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 14) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 14);
					}
				} else if (2250 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 3250) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Diamond_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 15) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 15);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 15) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 15);
					}
				} else if (3250 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 4250) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_3_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 16) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 16);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 16) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 16);
					}
				} else if (4250 < ObscuredPrefs.GetInt ("Selected_Stage") && ObscuredPrefs.GetInt ("Selected_Stage") <= 5000) {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_2_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 17) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 17);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 17) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 17);
					}
				} else {
					Rank = Instantiate (Resources.Load ("Prefab/Rank/Master_1_loop")) as GameObject;
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Top + "_Rank") < 18) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Top + "_Rank", 18);
					}
					if (ObscuredPrefs.GetInt (Duo_Slot_First_Bottom + "_Rank") < 18) {
						ObscuredPrefs.SetInt (Duo_Slot_First_Bottom + "_Rank", 18);
					}
				}
				// Assigning the parent keeps the effect's world position, and the next line moves
				// it onto the old rank object. That position must be read before Result_Rank is
				// destroyed and replaced.
				Rank.transform.parent = Mission_Completed.transform;
				Rank.transform.position = Result_Rank.transform.position;
				// The particle start size is set to 3 on each rank effect created here, whatever
				// its prefab holds.
				Rank.GetComponent<ParticleSystem> ().startSize = 3;

				// The old rank object is destroyed. The new one takes its name and its place in
				// the Result_Rank field, so a later win replaces this effect the same way.
				Destroy (Result_Rank);
				Rank.name = "Result_Rank";
				Result_Rank = Rank;
				Result_Rank.SetActive (true);
				// Both rank text labels are turned on only in this Duo win path.
				Mission_Completed.transform.FindChild ("Text_Rank_1").gameObject.SetActive (true);
				Mission_Completed.transform.FindChild ("Text_Rank_2").gameObject.SetActive (true);
			}
		}
		// These three coroutines are started by name on every result and play type. That lets them
		// be stopped by name later, and they run while time is nearly frozen, unless this was a
		// Duo win.
		StartCoroutine ("StageResultDamageAdd");
		StartCoroutine ("StageResultMedalAndExpAdd");
		StartCoroutine ("StageResultGodExpAdd", ResultType);
	}
}
