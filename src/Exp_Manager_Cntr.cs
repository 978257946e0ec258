/*
 * Keeps the player's level and experience in ObscuredPrefs and shows them on the "Exp" panel.
 * Awake finds the panel's texts and slider and the other managers, and Start shows the level and
 * begins a refresh loop that runs every half second. getExp adds experience and turns any overflow
 * into level-ups.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

using CodeStage.AntiCheat.ObscuredTypes;

public class Exp_Manager_Cntr : MonoBehaviour {

	GameObject Lang_Manager;
	Lang_Manager LC;

	GameObject Stage_Manager;
	GameObject Sound_Manager;

	GameObject Exp;
	Text Text_Level;
	Text Text_Exp;

	Common Common;

	Slider Expbar;

	ArrayList arr = new ArrayList ();
	Hashtable HT = new Hashtable ();

	// Use this for initialization
	void Awake () {
		Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();
		Stage_Manager = GameObject.Find ("Stage_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");

		Exp = GameObject.Find ("Exp");
		Text_Level = Exp.transform.FindChild ("Text_Level").GetComponent<Text>();
		Text_Exp = Exp.transform.FindChild ("Text_Exp").GetComponent<Text>();

		Expbar = Exp.transform.FindChild ("Expbar").GetComponent<Slider> ();
	}

	// Use this for initialization
	void Start () {
		Text_Level.text = ObscuredPrefs.GetInt ("Level").ToString ();

		StartCoroutine ("IE_ExpCount");
	}

	public IEnumerator IE_ExpCount() {

		// A target of zero counts as unset and is rebuilt from the level, e.g. level 3 with
		// Level_Exp_Int 100 gives 300.
		if (ObscuredPrefs.GetInt ("Target_Exp").Equals (0)) {
			ObscuredPrefs.SetInt ("Target_Exp", ObscuredPrefs.GetInt ("Level") * Data_Manager_Cntr.Level_Exp_Int);
		}

		while (true) {
			Text_Exp.text = ObscuredPrefs.GetInt ("Current_Exp").ToString () + " / " + ObscuredPrefs.GetInt ("Target_Exp");
			// Integer math gives a 0–100 fill, e.g. 150*100/300 = 50.
			Expbar.value = ObscuredPrefs.GetInt ("Current_Exp")*100 / ObscuredPrefs.GetInt ("Target_Exp")*1;

			yield return new WaitForSeconds(0.5f);
		}

	}

	public void getExp(int Amount) {
		int Exp_Amount = Amount;

		ObscuredPrefs.SetInt ("Current_Exp" , ObscuredPrefs.GetInt ("Current_Exp") + Exp_Amount);

		if (ObscuredPrefs.GetInt ("Level") < Data_Manager_Cntr.Team_Level_Limit) {
			// A single large gain can cover several levels, e.g. level 1, target 100, 250
			// experience becomes level 2 with 150/200.
			while (ObscuredPrefs.GetInt ("Current_Exp") >= ObscuredPrefs.GetInt ("Target_Exp") && ObscuredPrefs.GetInt ("Level") < Data_Manager_Cntr.Team_Level_Limit) {
				ObscuredPrefs.SetInt ("Current_Exp", ObscuredPrefs.GetInt ("Current_Exp") - ObscuredPrefs.GetInt ("Target_Exp"));
				ObscuredPrefs.SetInt ("Target_Exp", (ObscuredPrefs.GetInt ("Level") + 1) * Data_Manager_Cntr.Level_Exp_Int);
				// The coroutine runs up to its first yield right away, so Level rises before the
				// loop checks again.
				StartCoroutine ("LevelUp");
			}
		} else {
			// At the level cap, experience is held at the target.
			ObscuredPrefs.SetInt ("Current_Exp", ObscuredPrefs.GetInt ("Target_Exp"));
		}

		// Counts the full amount, not what is left after level-ups.
		Data_Manager_Cntr.StageExpAmount += Amount;
	}

	public IEnumerator LevelUp() {
		ObscuredPrefs.SetInt ("Level", ObscuredPrefs.GetInt ("Level") + 1);
		Text_Level.text = ObscuredPrefs.GetInt ("Level").ToString ();

		// The shared list and table are cleared before each message is built.
		arr.Clear();
		arr.Add ("Sound_LevelUp");
		Sound_Manager.SendMessage ("CallClip", arr);

		HT.Clear ();
		HT.Add ("Text", LC.GetText("system_text_0"));
		HT.Add ("Color", "Blue");
		HT.Add ("LastView", "N");
		Stage_Manager.SendMessage ("SystemText", HT);

		yield return new WaitForSeconds(0f);
	}
}
