/*
 * Drives the stage scene's menus, pause and guide windows, scene changes, per-line unit control,
 * on-screen system messages and the music and sound settings. Most choices are read from and
 * written back to ObscuredPrefs keys such as PlayType, Selected_Stage, Master_Audio_OnOff and
 * Selected_Music_Track_No, so a setting survives scene loads. String "Y"/"N" fields
 * (Restart_Doing_YN, StageLoding_YN, resume_ing_YN, Guide_Doing_YN) act as guards that stop a
 * second tap from starting a load or pause twice. Line handling fans out from a line name
 * ("First", "Second", "Last") to tagged scene objects or slot fields, and units are told to act or
 * die through SendMessage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;
using System;

public partial class Stage_Cntr : MonoBehaviour
{
	/// <summary>
	/// Routes an escape request: while a guide is running it closes whichever guide window is open
	/// by calling that window's own toggle, and in every other case it opens the pause flow.
	/// </summary>
	void Escape ()
	{
		if (Guide_Doing_YN.Equals ("Y")) {
			if (Button_Guide_Window.activeSelf) {
				ButtonGuidePause ();
			} else if (Class_Guide.activeSelf) {
				ClassGuidePause ("Defender");
			} else {
				pause ();
			}
		} else {
			pause ();
		}
	}

	/// <summary>
	/// Advances the stored stage by one and sets GotoPosition_YN to Y, then loads Loading_1
	/// synchronously. Both prefs are written before the load so they are already set when the next
	/// scene starts.
	/// </summary>
	public void PositionScreenLoad () {
		ObscuredPrefs.SetInt ("Selected_Stage", ObscuredPrefs.GetInt ("Selected_Stage") + 1);
		ObscuredPrefs.SetString ("GotoPosition_YN", "Y");
		SceneManager.LoadScene ("Loading_1");
	}
	/// <summary>
	/// Puts every NPC of one line into action by sending Action_YN and Set_Move_YN with "Y". For a
	/// Type other than First, Second or Last the NPCs field keeps whatever set it held before, so
	/// the messages go to that older set.
	/// </summary>
	private void AllNpcAction(string Type)
	{
		switch (Type) {
		case "First":
			NPCs = GameObject.FindGameObjectsWithTag ("First_Line_NPC");
			break;
		case "Second":
			NPCs = GameObject.FindGameObjectsWithTag ("Second_Line_NPC");
			break;
		case "Last":
			NPCs = GameObject.FindGameObjectsWithTag ("Last_Line_NPC");
			break;
		}
		// SendMessage with its default options logs an error for any NPC that has no matching
		// receiver.
		for (int i = 0; i < NPCs.Length; i++) {
			NPCs [i].SendMessage ("Action_YN", "Y");
			NPCs [i].SendMessage ("Set_Move_YN", "Y");
		}
	}

	/// <summary>
	/// Shuts down one line in two passes: first it deactivates every object tagged as that line's
	/// bot, then it sends Die to every object tagged as that line's NPC. FindGameObjectsWithTag
	/// returns only active objects, so bots that are already disabled are skipped. An unknown Type
	/// does nothing in either pass.
	/// </summary>
	private void AllBotStop (string Type) {
		switch (Type) {
		case "First":
			GameObject[] First_NPCs = GameObject.FindGameObjectsWithTag ("First_Line_Bot");
			for (int i = 0; i < First_NPCs.Length; i++) {
				First_NPCs [i].SetActive (false);
			}
			break;
		case "Second":
			GameObject[] Second_NPCs = GameObject.FindGameObjectsWithTag ("Second_Line_Bot");
			for (int i = 0; i < Second_NPCs.Length; i++) {
				Second_NPCs [i].SetActive (false);
			}
			break;
		case "Last":
			GameObject[] Last_NPCs = GameObject.FindGameObjectsWithTag ("Last_Line_Bot");
			for (int i = 0; i < Last_NPCs.Length; i++) {
				Last_NPCs [i].SetActive (false);
			}
			break;
		}
		switch (Type) {
		case "First":
			GameObject[] First_NPCs = GameObject.FindGameObjectsWithTag ("First_Line_NPC");
			for (int i = 0; i < First_NPCs.Length; i++) {
				First_NPCs [i].SendMessage ("Die");
			}
			break;
		case "Second":
			GameObject[] Second_NPCs = GameObject.FindGameObjectsWithTag ("Second_Line_NPC");
			for (int i = 0; i < Second_NPCs.Length; i++) {
				Second_NPCs [i].SendMessage ("Die");
			}
			break;
		case "Last":
			GameObject[] Last_NPCs = GameObject.FindGameObjectsWithTag ("Last_Line_NPC");
			for (int i = 0; i < Last_NPCs.Length; i++) {
				Last_NPCs [i].SendMessage ("Die");
			}
			break;
		}
	}
	
	/// <summary>
	/// Kills the top and bottom slime of a line by passing the class names stored in its two slot
	/// fields to DieMessageSend. These fields are filled by LoadPositionData.
	/// </summary>
	private void AllSlimeDie (string Type) {
		switch (Type) {
		case "First":
			DieMessageSend (Slot_First_Top);
			DieMessageSend (Slot_First_Bottom);
			break;
		case "Second":
			DieMessageSend (Slot_Second_Top);
			DieMessageSend (Slot_Second_Bottom);
			break;
		case "Last":
			DieMessageSend (Slot_Last_Top);
			DieMessageSend (Slot_Last_Bottom);
			break;
		}
	}
	
	/// <summary>
	/// Reapplies the portrait layout for the line held in CurrentLine.
	/// </summary>
	private void AllPortraitPositionSetting ()
	{
		ShowLinePortrait (CurrentLine);
	}

	/// <summary>
	/// Places the chosen line's portrait at y 160 with scale 0.6. The other two portraits are moved
	/// to y 175 and 275 and scaled to zero, which keeps them in place but invisible. An unknown
	/// Type leaves all three untouched.
	/// </summary>
	public void ShowLinePortrait (string Type)
	{
		switch (Type) {
		case "First":
			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 160, 0);
			Portrait_FirstLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 175, 0);
			Portrait_SecondLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 275, 0);
			Portrait_LastLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			break;
		case "Second":
			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-397, 160, 0);
			Portrait_SecondLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 175, 0);
			Portrait_LastLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 275, 0);
			Portrait_FirstLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			break;
		case "Last":
			Portrait_LastLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-397, 160, 0);
			Portrait_LastLine.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
			Portrait_SecondLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 175, 0);
			Portrait_SecondLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			Portrait_FirstLine.GetComponent<RectTransform> ().localPosition = new Vector3 (-398, 275, 0);
			Portrait_FirstLine.transform.localScale = new Vector3 (0f, 0f, 0f);
			break;
		}
	}

	/// <summary>
	/// In Control, Auto and Duo modes a slot name is reduced to its line, so "Second_Bottom" shows
	/// the Second portrait. Relay mode instead shows a lineup of the selected slimes. Any other
	/// PlayType changes nothing.
	/// </summary>
	public void SetLinePortrait(string Type)
	{
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Control") || ObscuredPrefs.GetString ("PlayType").Equals ("Auto") || ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			Main_Canvas.transform.FindChild ("Bg_Box").gameObject.SetActive (true);
			Main_Canvas.transform.FindChild ("Text_Lineup").gameObject.SetActive (false);
			switch (Type) {
			case "First_Top":
				ShowLinePortrait ("First");
				break;
			case "First_Bottom":
				ShowLinePortrait ("First");
				break;
			case "Second_Top":
				ShowLinePortrait ("Second");
				break;
			case "Second_Bottom":
				ShowLinePortrait ("Second");
				break;
			case "Last_Top":
				ShowLinePortrait ("Last");
				break;
			case "Last_Bottom":
				ShowLinePortrait ("Last");
				break;
			}
		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			// GameObject.Find returns only active objects, so the tag button is hidden only while
			// it is showing.
			if (GameObject.Find ("Button_Tag") != null) {  
				GameObject.Find ("Button_Tag").SetActive (false);
			}
			Main_Canvas.transform.FindChild ("Bg_Box").gameObject.SetActive (false);
			Main_Canvas.transform.FindChild ("Text_Lineup").gameObject.SetActive (true);
			// Each name drops its "Slime_" prefix, so an entry that prints as "Slime_Gunner" looks
			// up "Gunner_Level_1". The object is reparented first so that the localPosition set
			// next is in canvas space. The x value is -398 + 25 * (Count - 1 - i): with 3 slimes,
			// i = 0 goes to -348, i = 1 to -373 and i = 2 to -398, so the last selected slime sits
			// furthest left.
			for (int i = 0; i < Selected_Slimes.Count; i++) {
				GameObject.Find (Selected_Slimes[i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.parent = Main_Canvas.transform;
				GameObject.Find (Selected_Slimes[i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.localPosition = new Vector3 (-398 + 25 * (Selected_Slimes.Count - 1 - i), 125, 0);
				GameObject.Find (Selected_Slimes[i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				// The loop starts at index 1, so child 0 stays visible and every later child is
				// hidden.
				for (int j = 1; j < GameObject.Find (Selected_Slimes[i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.GetChildCount(); j++) {
					GameObject.Find (Selected_Slimes[i].ToString ().Replace ("Slime_", string.Empty) + "_Level_1").transform.GetChild (j).gameObject.SetActive (false);
				}
			}
		}
	}

	/// <summary>
	/// Maps a class name to its Slime_ field and sends Die only when that reference exists. Unity's
	/// overloaded null check also skips objects that have been destroyed. An empty or unknown name
	/// does nothing.
	/// </summary>
	private void DieMessageSend(string type) {
		switch(type)
		{
		case "Defender":
			if(Slime_Defender != null) {
				Slime_Defender.SendMessage ("Die");
			}
			break;
		case "Gunner":
			if(Slime_Gunner != null) {
				Slime_Gunner.SendMessage ("Die");
			}
			break;
		case "Sniper":
			if(Slime_Sniper != null) {
				Slime_Sniper.SendMessage ("Die");
			}
			break;
		case "Turreter":
			if(Slime_Turreter != null) {
				Slime_Turreter.SendMessage ("Die");
			}
			break;
		case "Bomber":
			if(Slime_Bomber != null) {
				Slime_Bomber.SendMessage ("Die");
			}
			break;
		case "Sworder":
			if(Slime_Sworder != null) {
				Slime_Sworder.SendMessage ("Die");
			}
			break;
		case "Shotgunner":
			if(Slime_Shotgunner != null) {
				Slime_Shotgunner.SendMessage ("Die");
			}
			break;
		case "AirStriker":
			if(Slime_AirStriker != null) {
				Slime_AirStriker.SendMessage ("Die");
			}
			break;
		case "Archer":
			if(Slime_Archer != null) {
				Slime_Archer.SendMessage ("Die");
			}
			break;
		case "RedArcher":
			if(Slime_RedArcher != null) {
				Slime_RedArcher.SendMessage ("Die");
			}
			break;
		case "BigSworder":
			if(Slime_BigSworder != null) {
				Slime_BigSworder.SendMessage ("Die");
			}
			break;
		case "GunSworder":
			if(Slime_GunSworder != null) {
				Slime_GunSworder.SendMessage ("Die");
			}
			break;
		case "Sickler":
			if(Slime_Sickler != null) {
				Slime_Sickler.SendMessage ("Die");
			}
			break;
		case "Axer":
			if(Slime_Axer != null) {
				Slime_Axer.SendMessage ("Die");
			}
			break;
		case "Wizard":
			if(Slime_Wizard != null) {
				Slime_Wizard.SendMessage ("Die");
			}
			break;
		case "Icer":
			if(Slime_Icer != null) {
				Slime_Icer.SendMessage ("Die");
			}
			break;
		case "Ninja":
			if(Slime_Ninja != null) {
				Slime_Ninja.SendMessage ("Die");
			}
			break;
		case "Hunter":
			if(Slime_Hunter != null) {
				Slime_Hunter.SendMessage ("Die");
			}
			break;
		}
	}

	/// <summary>
	/// Shows a pulsing system message. The Hashtable must hold the keys Text, Color and LastView; a
	/// missing key gives null, and ToString on it throws. A colour name that is not listed keeps
	/// the previous colour.
	/// </summary>
	public void SystemText (Hashtable HS) {
		string Text = HS["Text"].ToString ();
		string Color = HS ["Color"].ToString ();
		string lastView = HS ["LastView"].ToString ();
		SystemInText.text = Text;
		switch(Color)
		{
		case "Blue":
			// The alpha of 1/255 does not matter, because the sequence below first snaps alpha to
			// 0 and then fades it.
			SystemInText.color = new Color32 (30, 182, 245, 1);
			break;
		case "Red":
			SystemInText.color = new Color32 (255, 0, 0, 1);
			break;
		case "White":
			SystemInText.color = new Color32 (255, 255, 255, 1);
			break;
		case "Gray":
			SystemInText.color = new Color32 (171, 171, 171, 1);
			break;
		case "Black":
			SystemInText.color = new Color32 (0, 0, 0, 1);
			break;
		case "Yellow":
			SystemInText.color = new Color32 (244, 227, 62, 1);
			break;
		case "Purple":
			SystemInText.color = new Color32 (115, 45, 205, 1);
			break;
		case "Green":
			SystemInText.color = new Color32 (6, 167, 000, 1);
			break;
		}
		System_Text.SetActive (true);
		System_Text_BG.SetActive (true);
		// Kills any earlier message sequence without completing it, so that sequence's OnComplete
		// never runs and cannot hide this new message.
		DOTween.Kill ("System_Text", false);
		Sequence inSequence = DOTween.Sequence ();
		inSequence.id = "System_Text";
		// Timing: an instant snap to 0, then five 0.5 s fades (1, 0.5, 1, 0.5, 1), which is 2.5 s
		// of pulsing. The sequence runs on scaled time, so it stalls while timeScale is near zero.
		inSequence.Append (SystemInText.DOFade (0, 0));
		inSequence.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Linear));
		inSequence.Append (SystemInText.DOFade (0.5f, 0.5f).SetEase (Ease.Linear));
		inSequence.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Linear));
		inSequence.Append (SystemInText.DOFade (0.5f, 0.5f).SetEase (Ease.Linear));
		inSequence.Append (SystemInText.DOFade (1, 0.5f).SetEase (Ease.Linear));
		// Only when LastView is "N" does the text fade out over a further 0.5 s (3 s in total) and
		// then get hidden by Callback_SystemText. Otherwise it stays at full alpha.
		if (lastView.Equals ("N")) {
			inSequence.Append (SystemInText.DOFade (0, 0.5f).SetEase (Ease.Linear));
			inSequence.OnComplete (new TweenCallback (Callback_SystemText));
		}
		inSequence.Play ();
	}

	/// <summary>
	/// Runs at the end of a message that fades out: it restores the wave timer and hides both
	/// message objects.
	/// </summary>
	private void Callback_SystemText() {
		Wave_Timer.gameObject.SetActive (true);
		System_Text.SetActive (false);
		System_Text_BG.SetActive (false);
	}

	/// <summary>
	/// Copies the seven slot assignments from prefs into fields. AllSlimeDie later passes these
	/// values to DieMessageSend.
	/// </summary>
	private void LoadPositionData(){
		Slot_Supporter = ObscuredPrefs.GetString ("Slot_Supporter");
		Slot_First_Top = ObscuredPrefs.GetString ("Slot_First_Top");
		Slot_Second_Top = ObscuredPrefs.GetString ("Slot_Second_Top");
		Slot_Last_Top = ObscuredPrefs.GetString ("Slot_Last_Top");
		Slot_First_Bottom = ObscuredPrefs.GetString ("Slot_First_Bottom");
		Slot_Second_Bottom = ObscuredPrefs.GetString ("Slot_Second_Bottom");
		Slot_Last_Bottom = ObscuredPrefs.GetString ("Slot_Last_Bottom");
	}

	/// <summary>
	/// Reloads Stage_1 for the same stage, since Selected_Stage is not changed. Relay and Duo first
	/// check that enough is owned: the medal cost is Selected_Stage times the mode's price, so
	/// stage 3 at a price of 100 needs 300 medals, followed by a flat gem cost. A shortfall makes
	/// the princess say a message with "Cry" and returns. Nothing is deducted here.
	/// </summary>
	public void Restart()
	{
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			if (ObscuredPrefs.GetInt ("Medal_Count") < ObscuredPrefs.GetInt ("Selected_Stage") * Data_Manager_Cntr.Relay_Price_Int) {
				// arr is a shared list, so it is cleared before each message and Say receives
				// exactly ["Cry", text].
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			} else {
				if (ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count) {
					arr.Clear ();
					arr.Add ("Cry");
					arr.Add (LC.GetText ("language_52"));
					Chat_Princess.SendMessage ("Say", arr);
					return;
				}
			}
		} else if (ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
			if (ObscuredPrefs.GetInt ("Medal_Count") < ObscuredPrefs.GetInt ("Selected_Stage") * Data_Manager_Cntr.Duo_Price_Int) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			} else {
				if (ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Duo_Price_Diamond_Count) {
					arr.Clear ();
					arr.Add ("Cry");
					arr.Add (LC.GetText ("language_52"));
					Chat_Princess.SendMessage ("Say", arr);
					return;
				}
			}
		}
		// Restart_Doing_YN is set before the async load begins, so repeated taps during loading do
		// not start another load or ad.
		if (Restart_Doing_YN.Equals ("N")) {
			AdMob_Manager.SendMessage ("ShowAdMob");
			Restart_Doing_YN = "Y";
			SceneManager.LoadSceneAsync ("Stage_1");
		}
	}

	/// <summary>
	/// Clears the static per-stage totals (medals, exp, damage per class, items, relics) held by
	/// Data_Manager_Cntr, so the next result counts from zero.
	/// </summary>
	public void StageResultDataReset()
	{
		Data_Manager_Cntr.StageMedalAmount = 0;
		Data_Manager_Cntr.StageExpAmount = 0;
		Data_Manager_Cntr.StageDamage_Defender = 0;
		Data_Manager_Cntr.StageDamage_Gunner = 0;
		Data_Manager_Cntr.StageDamage_Sniper = 0;
		Data_Manager_Cntr.StageDamage_Turreter = 0;
		Data_Manager_Cntr.StageDamage_Bomber = 0;
		Data_Manager_Cntr.StageDamage_Sworder = 0;
		Data_Manager_Cntr.StageDamage_Shotgunner = 0;
		Data_Manager_Cntr.StageDamage_Archer = 0;
		Data_Manager_Cntr.StageDamage_RedArcher = 0;
		Data_Manager_Cntr.StageDamage_AirStriker = 0;
		Data_Manager_Cntr.StageDamage_BigSworder = 0;
		Data_Manager_Cntr.StageDamage_GunSworder = 0;
		Data_Manager_Cntr.StageDamage_Sickler = 0;
		Data_Manager_Cntr.StageDamage_Axer = 0;
		Data_Manager_Cntr.StageDamage_Wizard = 0;
		Data_Manager_Cntr.StageDamage_Icer = 0;
		Data_Manager_Cntr.StageDamage_Ninja = 0;
		Data_Manager_Cntr.StageDamage_Hunter = 0;
		Data_Manager_Cntr.StageGetItem = string.Empty;
		Data_Manager_Cntr.StageGetItem2 = string.Empty;
		Data_Manager_Cntr.StageGetRelics = 0;
	}

	/// <summary>
	/// Loads the following stage. Only Relay is cost-checked here, using the same medal-then-gem
	/// rule as Restart.
	/// </summary>
	public void NextStage()
	{
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
			if (ObscuredPrefs.GetInt ("Medal_Count") < ObscuredPrefs.GetInt ("Selected_Stage") * Data_Manager_Cntr.Relay_Price_Int) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_12"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			} else {
				if (ObscuredPrefs.GetInt ("Gem_Count") < Data_Manager_Cntr.Relay_Price_Diamond_Count) {
					arr.Clear ();
					arr.Add ("Cry");
					arr.Add (LC.GetText ("language_52"));
					Chat_Princess.SendMessage ("Say", arr);
					return;
				}
			}
		}
		// StageLoding_YN guards against double loads. Selected_Stage is increased before Stage_1
		// loads, so the new scene reads the next stage number.
		if (StageLoding_YN.Equals ("N")) {
			StageLoding_YN = "Y";
			AdMob_Manager.SendMessage ("ShowAdMob");
			ObscuredPrefs.SetInt ("Selected_Stage", ObscuredPrefs.GetInt ("Selected_Stage") + 1);
			SceneManager.LoadSceneAsync ("Stage_1");
		}
	}

	/// <summary>
	/// Steps to the next track and saves the index. With 4 tracks, index 3 becomes 4, which equals
	/// Length, so it wraps to 0. Only an exact match with Length wraps; MusicSetting is what resets
	/// larger stored values.
	/// </summary>
	public void NextMusic()
	{
		int No = ObscuredPrefs.GetInt ("Selected_Music_Track_No");
		No++;
		if (No.Equals (Music_Track.Length)) {
			No = 0;
		}
		ObscuredPrefs.SetInt ("Selected_Music_Track_No", No);
		audioSource.clip = Music_Track [No];
		ShowMusicName ();
		audioSource.Play ();
	}

	/// <summary>
	/// Steps back one track. With 4 tracks, index 0 becomes -1 and wraps to 3.
	/// </summary>
	public void PrevMusic()
	{
		int No = ObscuredPrefs.GetInt ("Selected_Music_Track_No");
		No--;
		if (No < 0) {
			No = Music_Track.Length - 1;
		}
		ObscuredPrefs.SetInt ("Selected_Music_Track_No", No);
		audioSource.clip = Music_Track [No];
		ShowMusicName ();
		audioSource.Play ();
	}

	/// <summary>
	/// Plays the saved track. A stored index past the end of Music_Track is reset to 0 and saved
	/// back.
	/// </summary>
	public void MusicSetting()
	{
		int No = ObscuredPrefs.GetInt ("Selected_Music_Track_No");
		if (No > Music_Track.Length - 1) {
			No = 0;
			ObscuredPrefs.SetInt ("Selected_Music_Track_No", 0);
		}
		audioSource.clip = Music_Track [No];
		ShowMusicName ();
		audioSource.Play ();
	}
	
	/// <summary>
	/// An empty pref counts as ON, so the first press turns sound off. The slider value is saved
	/// before it is zeroed, which lets the ON branch restore it. The OFF flag is written before the
	/// slider changes, so AudioVolumeSetting, which saves the slider only while ON, cannot
	/// overwrite the stored volume with 0.
	/// </summary>
	public void MasterAudioOnOff()
	{
		if (ObscuredPrefs.GetString ("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString ("Master_Audio_OnOff") == string.Empty) {
			MasterAuidoButton.GetComponent<Image> ().sprite = Master_Audio_Off;
			ObscuredPrefs.SetString ("Master_Audio_OnOff", "OFF");
			ObscuredPrefs.SetFloat ("Audio_Volume", Slider_Audio_Volume.value);
			Slider_Audio_Volume.value = 0;
			AudioListener.volume = 0f;
		} else {
			MasterAuidoButton.GetComponent<Image> ().sprite = Master_Audio_On;
			ObscuredPrefs.SetString ("Master_Audio_OnOff", "ON");
			Slider_Audio_Volume.value = ObscuredPrefs.GetFloat ("Audio_Volume");
			AudioListener.volume = Slider_Audio_Volume.value;
		}
	}

	/// <summary>
	/// While ON (or unset), the slider drives the listener volume and is saved. While OFF, the
	/// slider is forced back to 0, so it cannot raise the volume.
	/// </summary>
	public void AudioVolumeSetting()
	{
		if (ObscuredPrefs.GetString ("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString ("Master_Audio_OnOff") == string.Empty) {
			AudioListener.volume = Slider_Audio_Volume.value;
			ObscuredPrefs.SetFloat ("Audio_Volume", Slider_Audio_Volume.value);
		} else {
			AudioListener.volume = 0f;
			Slider_Audio_Volume.value = 0;
		}
	}

	/// <summary>
	/// Syncs the slider with the saved state without touching the listener volume.
	/// </summary>
	public void AudioSliderSetting()
	{
		if (ObscuredPrefs.GetString ("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString ("Master_Audio_OnOff") == string.Empty) {
			Slider_Audio_Volume.value = ObscuredPrefs.GetFloat ("Audio_Volume");
		} else {
			Slider_Audio_Volume.value = 0;
		}
	}
	
	/// <summary>
	/// An empty pref counts as Y, so vibration starts on and the first press turns it off. The
	/// button is refreshed after each change.
	/// </summary>
	public void VibrateOnOff()
	{
		if (ObscuredPrefs.GetString ("Vibrate_YN").Equals ("Y") || ObscuredPrefs.GetString ("Vibrate_YN").Equals (string.Empty)) {
			ObscuredPrefs.SetString ("Vibrate_YN", "N");
			SetVibrateButton ();
		} else {
			ObscuredPrefs.SetString ("Vibrate_YN", "Y");
			SetVibrateButton ();
		}
	}
	
	/// <summary>
	/// Needs audioSource.clip to be set, as it is in the three music methods above. The label is
	/// the localized prefix plus the clip's asset name.
	/// </summary>
	public void ShowMusicName()
	{
		Text_Music_Name.GetComponent<Text>().text = LC.GetText ("system_text_6") + " - " + audioSource.clip.name;
	}
	
	/// <summary>
	/// When ON it sets the volume to 1 rather than the saved Audio_Volume. MasterAudioOnOff and
	/// AudioVolumeSetting are the calls that apply the slider value.
	/// </summary>
	public void SetAudioListener()
	{
		if (ObscuredPrefs.GetString ("Master_Audio_OnOff").Equals ("ON") || ObscuredPrefs.GetString ("Master_Audio_OnOff").Equals (string.Empty)) {
			MasterAuidoButton.GetComponent<Image> ().sprite = Master_Audio_On;
			AudioListener.volume = 1f;
		} else {
			MasterAuidoButton.GetComponent<Image> ().sprite = Master_Audio_Off;
			AudioListener.volume = 0f;
		}
	}
	
	/// <summary>
	/// Time.timeScale is global and persists across scene loads, so it is reset to 1 before leaving
	/// a paused stage.
	/// </summary>
	public void gotoMenu()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene ("Title_1");
	}
	
	/// <summary>
	/// During a tutorial the tutorial flag is cleared instead of showing an ad. timeScale is reset
	/// for the same reason as in gotoMenu.
	/// </summary>
	public void gotoPosition()
	{
		if (ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
		{
			ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
		}
		else
		{
			AdMob_Manager.SendMessage("ShowAdMob");
		}
		Time.timeScale = 1;
		SceneManager.LoadScene ("Position_1");
	}
	
	/// <summary>
	/// Starts the pause coroutine by name, but only while no resume is running.
	/// </summary>
	public void pause()
	{
		if (resume_ing_YN.Equals ("N")) {
			StartCoroutine ("IE_pause");
		}
	}
	
	// What the guide hid when it opened, for the closing call to show again.
	private string Text_Yn = "N", BG_Yn = "N", Boss_Yn = "N";

	/// <summary>
	/// Toggles the button guide, choosing the branch by timeScale: above 0.1 it opens, otherwise it
	/// closes. A call made while time is already slowed by some other means therefore takes the
	/// closing branch. Opening records which message and boss-life objects were showing, hides them
	/// and slows time to 0.00001. Closing restores only those objects and starts the Resume
	/// coroutine.
	/// </summary>
	public void ButtonGuidePause()
	{
		if (resume_ing_YN.Equals ("N")) {
			BG_Word_Canvas.SetActive (true);
			BG_Word_Canvas.transform.SetAsLastSibling ();
			if (Time.timeScale > 0.1f) {
				// The flags are cleared before recording, so a Y left from an earlier opening
				// cannot bring back an object that is hidden now. Text_Yn records System_Text_BG
				// and BG_Yn records System_Text, and each flag restores the same object it
				// recorded.
				Text_Yn = "N"; BG_Yn = "N"; Boss_Yn = "N";
				Guide_Doing_YN = "Y";
				Button_Guide_Window.SetActive (true);
				Button_pause.SetActive (false);
				Button_Question.SetActive (false);
				if (System_Text_BG.activeSelf) {
					Text_Yn = "Y";
					System_Text_BG.SetActive (false);
				}
				if (System_Text.activeSelf) {
					BG_Yn = "Y";
					System_Text.SetActive (false);
				}
				if (Status_Canvas.transform.FindChild ("BossLife").gameObject.activeSelf) {
					Boss_Yn = "Y";
					Status_Canvas.transform.FindChild ("BossLife").gameObject.SetActive (false);
				}
				Wave_Timer.SetActive(true);
				GameObject.Find ("Right_Pad").transform.FindChild ("Sickler_Pad").gameObject.SetActive (true);
				Time.timeScale = 0.00001f;
			} else {
				BG_Word_Canvas.SetActive (false);
				Guide_Doing_YN = "N";
				Button_Guide_Window.SetActive (false);
				Button_pause.SetActive (true);
				Button_Question.SetActive (true);
				if (Text_Yn.Equals ("Y")) {
					System_Text_BG.SetActive (true);
				}
				if (BG_Yn.Equals ("Y")) {
					System_Text.SetActive (true);
				}
				if (Boss_Yn.Equals ("Y")) {
					Status_Canvas.transform.FindChild ("BossLife").gameObject.SetActive (true);
				}
				GameObject.Find ("Right_Pad").transform.FindChild ("Sickler_Pad").gameObject.SetActive (true);
				// The camera is told the name of CC's current slime so it can switch back to that
				// slime after the guide closes.
				Main_Camera.SendMessage ("Change_Camera_Slime", CC.Camera_Slime.name);
				StartCoroutine ("Resume");
			}
		}
	}
}
