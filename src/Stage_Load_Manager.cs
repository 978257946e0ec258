/*
 * Loading screen that chooses a sky for the selected stage, shows a random tip, sets the slot
 * presets for the tutorial or the first stage, then loads the next scene asynchronously. A
 * coroutine copies the load progress into the bar and a percentage label every 0.1 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class Stage_Load_Manager : MonoBehaviour {

	Lang_Manager LANGC;
	MeshRenderer Front_meshRenderer;
	MeshRenderer Back_meshRenderer;
	
	float BG_Front_Speed = 0.1f;
	float BG_Back_Speed = 0.05f;

	Slider LodingBar;
	Text Text_Title;
	Text Text_Tip;
	AsyncOperation sync;

	GameObject BG;
	GameObject Back_Sky;
	void Awake () {
		BG = GameObject.Find("BG");
		LANGC = GameObject.Find("Lang_Manager").GetComponent<Lang_Manager>();
		// The sky follows Selected_Stage % 3, so stage 4 gives 1 (day), stage 5 gives 2 (sunset)
		// and stage 6 gives 0 (night).
		if(ObscuredPrefs.GetInt("Selected_Stage")%3 == 1) {
			Back_Sky = BG.transform.FindChild("Sky_Day").gameObject;
		} else if (ObscuredPrefs.GetInt("Selected_Stage")%3 == 2) {
			Back_Sky = BG.transform.FindChild("Sky_Sunset").gameObject;
		} else if (ObscuredPrefs.GetInt("Selected_Stage")%3 == 0) {
			Back_Sky = BG.transform.FindChild("Sky_Night").gameObject;
		}
		Back_Sky.SetActive(true);
	}
	void Start () {
		LodingBar = GameObject.Find("LodingBar").GetComponent<Slider>();
		Text_Title = GameObject.Find("Text_Title").GetComponent<Text>();
		Text_Tip = GameObject.Find("Text_Tip").GetComponent<Text>();
		ShowTip();
		// A missing key counts as "Y", so the first run goes through the tutorial branch.
		if(!ObscuredPrefs.HasKey("Tuto_Doing_YN")) {
			ObscuredPrefs.SetString("Tuto_Doing_YN", "Y");
		}
		if(ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y")) {
			ObscuredPrefs.SetString("Slot_First_Top", "Defender");
			ObscuredPrefs.SetString("Slot_First_Bottom", "Gunner");
			ObscuredPrefs.SetString("Slot_Second_Top", "Sniper");
			ObscuredPrefs.SetString("Slot_Second_Bottom", string.Empty);
			ObscuredPrefs.SetString("Slot_Last_Top", string.Empty);
			ObscuredPrefs.SetString("Slot_Last_Bottom", string.Empty);
			sync = Application.LoadLevelAsync("Stage_1");
			StartCoroutine("IE_Loding");
		} else {
			// This branch runs only for stage 1 before it has ever been cleared, when
			// Clear_Max_Stage is below 1.
			if(ObscuredPrefs.GetInt("Selected_Stage").Equals(1)&&ObscuredPrefs.GetInt("Clear_Max_Stage")<1) {
				ObscuredPrefs.SetString("Slot_First_Top", "Gunner");
				ObscuredPrefs.SetString("Slot_First_Bottom", "Sniper");
				ObscuredPrefs.SetString("Slot_Second_Top", string.Empty);
				ObscuredPrefs.SetString("Slot_Second_Bottom", string.Empty);
				ObscuredPrefs.SetString("Slot_Last_Top", string.Empty);
				ObscuredPrefs.SetString("Slot_Last_Bottom", string.Empty);
			}
			if(ObscuredPrefs.GetString("GotoPosition_YN") == "Y") {
				sync = Application.LoadLevelAsync("Position_1");
				// The flag goes back to "N" as soon as it is used, so each "Y" sends the player to
				// Position_1 only once.
				ObscuredPrefs.SetString("GotoPosition_YN", "N");
				StartCoroutine("IE_Loding");
			} else {
				sync = Application.LoadLevelAsync("Stage_1");
				StartCoroutine("IE_Loding");
			}
		}
	}

	void ShowTip() {
		int AllTipSize = 42;
		// The integer Range excludes the maximum, so the tips run from "loading_tip_0" to
		// "loading_tip_41".
		int RandomTip = Random.Range(0,AllTipSize);
		Text_Tip.text = LANGC.GetText("loading_tip_"+RandomTip);
	}
	/// <summary>
	/// The loop has no exit condition and keeps updating for as long as the coroutine runs. A
	/// progress of 0.456 shows 45 % because the cast to int truncates.
	/// </summary>
	IEnumerator IE_Loding () {
		while (true) {
			LodingBar.value = sync.progress;
			Text_Title.text = ((int)(sync.progress*100)).ToString()+" %";
			yield return new WaitForSeconds(0.1f);
		}
	}
	void Update () {
	}
}
