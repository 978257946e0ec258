/*
 * Runs the menu of the "Position_1" scene. Awake finds scene objects and UI elements by name and
 * stores them in fields. Start fills those fields from stored preferences and opens the Position
 * screen. Update handles the back key and scrolls two background clouds. A stage browser limits a
 * requested stage to the valid range, shows its label, relay price, stars and lock, and animates
 * between stages in coroutines that share one busy flag. The file also shows a timed, coloured
 * system message and sets the master volume. None of the Unity callbacks does anything outside
 * "Position_1", and Start depends on the references Awake stored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.Advertisements;
 
public partial class Defence_Position_Manager_Cntr : MonoBehaviour {

	void Awake(){
		// This is set before the scene check, so it also happens in scenes where nothing else in
		// Awake runs.
		AAFQMenu.debugRaycast = true;

		// GameObject.Find returns only active objects, so every object looked up by name below
		// must be active when Awake runs.
		if(Application.loadedLevelName.Equals("Position_1")){

			Manager = GameObject.Find("Manager");
			this.Lang_Manager = Manager.transform.FindChild("Lang_Manager").gameObject;
			LC = this.Lang_Manager.GetComponent<Lang_Manager>();
			God_Manager = Manager.transform.FindChild("God_Manager").gameObject;
			Shop_Manager = Manager.transform.FindChild("Shop_Manager").gameObject;
			Levelup_Manager = Manager.transform.FindChild("Levelup_Manager").gameObject;
			Common_Manager = Manager.transform.FindChild("Common_Manager").gameObject;
			LEVELUPMANAGER_C = Levelup_Manager.GetComponent<Levelup_Manager_Cntr>();
			Enhance_Manager = Manager.transform.FindChild("Enhance_Manager").gameObject;

			Defence_Position_Manager = Manager.transform.FindChild("Defence_Position_Manager").gameObject;
			// This is the component of this same class on the Defence_Position_Manager object; it
			// is this instance only if this script is attached to that object.
			DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();

			Button_Position = GameObject.Find("Button_Position");
			Button_Upgrade = GameObject.Find("Button_Upgrade");
			Button_Baby = GameObject.Find("Button_Baby");
			Button_Boss = GameObject.Find("Button_Boss");

			System_Text = GameObject.Find("System_Text");
			SystemInText = System_Text.GetComponent<Text>();
			// The message object is reset and hidden only after its Text reference is stored,
			// because Find could not reach it once it is inactive.
			System_Text.transform.localScale = new Vector3(1, 1, 0);
			System_Text.SetActive(false);

			Screen_Stage = GameObject.Find("Stage");
			Screen_Levelup = GameObject.Find("Levelup");
			Screen_Position = GameObject.Find("Position");
			Screen_Baby = GameObject.Find("Baby");
			Screen_Boss = GameObject.Find("Boss");
			Screen_Enhance = GameObject.Find("Enhance");
			Screen_God = GameObject.Find("God");
			Screen_Shop = GameObject.Find("Shop");

			// Gets every active object tagged Slot as one array, without looking up names.
			Slots = GameObject.FindGameObjectsWithTag("Slot");
			Button_Defender = GameObject.Find("Button_Defender_Position");
			Button_Gunner = GameObject.Find("Button_Gunner_Position");
			Button_Sniper = GameObject.Find("Button_Sniper_Position");
			Button_Turreter = GameObject.Find("Button_Turreter_Position");
			Button_Bomber = GameObject.Find("Button_Bomber_Position");
			Button_Sworder = GameObject.Find("Button_Sworder_Position");
			Button_Shotgunner = GameObject.Find("Button_Shotgunner_Position");
			Button_AirStriker = GameObject.Find("Button_AirStriker_Position");
			Button_Archer = GameObject.Find("Button_Archer_Position");
			Button_RedArcher = GameObject.Find("Button_RedArcher_Position");
			Button_BigSworder = GameObject.Find("Button_BigSworder_Position");
			Button_GunSworder = GameObject.Find("Button_GunSworder_Position");
			Button_Sickler = GameObject.Find("Button_Sickler_Position");
			Button_Axer = GameObject.Find("Button_Axer_Position");
			Button_Wizard = GameObject.Find("Button_Wizard_Position");
			Button_Icer = GameObject.Find("Button_Icer_Position");
			Button_Ninja = GameObject.Find("Button_Ninja_Position");
			Button_Hunter = GameObject.Find("Button_Hunter_Position");

			Button_Defender_Boss = GameObject.Find("Button_Defender_Boss");
			Button_Gunner_Boss = GameObject.Find("Button_Gunner_Boss");
			Button_Sniper_Boss = GameObject.Find("Button_Sniper_Boss");
			Button_Turreter_Boss = GameObject.Find("Button_Turreter_Boss");
			Button_Bomber_Boss = GameObject.Find("Button_Bomber_Boss");
			Button_Sworder_Boss = GameObject.Find("Button_Sworder_Boss");
			Button_Shotgunner_Boss = GameObject.Find("Button_Shotgunner_Boss");
			Button_AirStriker_Boss = GameObject.Find("Button_AirStriker_Boss");
			Button_Archer_Boss = GameObject.Find("Button_Archer_Boss");
			Button_RedArcher_Boss = GameObject.Find("Button_RedArcher_Boss");
			Button_BigSworder_Boss = GameObject.Find("Button_BigSworder_Boss");
			Button_GunSworder_Boss = GameObject.Find("Button_GunSworder_Boss");
			Button_Sickler_Boss = GameObject.Find("Button_Sickler_Boss");
			Button_Axer_Boss = GameObject.Find("Button_Axer_Boss");
			Button_Wizard_Boss = GameObject.Find("Button_Wizard_Boss");
			Button_Icer_Boss = GameObject.Find("Button_Icer_Boss");
			Button_Ninja_Boss = GameObject.Find("Button_Ninja_Boss");
			Button_Hunter_Boss = GameObject.Find("Button_Hunter_Boss");

			Button_Defender_Baby = GameObject.Find("Button_Defender_Baby");
			Button_Gunner_Baby = GameObject.Find("Button_Gunner_Baby");
			Button_Sniper_Baby = GameObject.Find("Button_Sniper_Baby");
			Button_Turreter_Baby = GameObject.Find("Button_Turreter_Baby");
			Button_Bomber_Baby = GameObject.Find("Button_Bomber_Baby");
			Button_Sworder_Baby = GameObject.Find("Button_Sworder_Baby");
			Button_Shotgunner_Baby = GameObject.Find("Button_Shotgunner_Baby");
			Button_AirStriker_Baby = GameObject.Find("Button_AirStriker_Baby");
			Button_Archer_Baby = GameObject.Find("Button_Archer_Baby");
			Button_RedArcher_Baby = GameObject.Find("Button_RedArcher_Baby");
			Button_BigSworder_Baby = GameObject.Find("Button_BigSworder_Baby");
			Button_GunSworder_Baby = GameObject.Find("Button_GunSworder_Baby");
			Button_Sickler_Baby = GameObject.Find("Button_Sickler_Baby");
			Button_Axer_Baby = GameObject.Find("Button_Axer_Baby");
			Button_Wizard_Baby = GameObject.Find("Button_Wizard_Baby");
			Button_Icer_Baby = GameObject.Find("Button_Icer_Baby");
			Button_Ninja_Baby = GameObject.Find("Button_Ninja_Baby");
			Button_Hunter_Baby = GameObject.Find("Button_Hunter_Baby");

			Boss_Dummy = GameObject.Find("Boss_Dummy");
			Baby_Dummy_1 = GameObject.Find("Baby_Dummy_1");
			Baby_Dummy_2 = GameObject.Find("Baby_Dummy_2");
			Baby_Dummy_3 = GameObject.Find("Baby_Dummy_3");

			audioSource = GameObject.Find("Main_Bgm").GetComponent<AudioSource>();

			Main_Menu_Button = GameObject.Find("Main_Menu_Button");
			Chat_Princess = GameObject.Find("Chat_Princess");
			
			BG = GameObject.Find("BG");
			// The sky cycles every three stages by remainder: stage 7 gives 7 % 3 = 1 and Day,
			// stage 8 gives Sunset, stage 9 gives Night. A negative stored value gives a negative
			// remainder in C#, which matches none of the three branches.
			if (ObscuredPrefs.GetInt("Selected_Stage")%3 == 1) {
				DayNight = "Day";
				Back_Sky = BG.transform.FindChild("Sky_Day").gameObject;
			} else if (ObscuredPrefs.GetInt("Selected_Stage")%3 == 2) {
				DayNight = "Sunset";
				Back_Sky = BG.transform.FindChild("Sky_Sunset").gameObject;
			} else if (ObscuredPrefs.GetInt("Selected_Stage")%3 == 0) {
				DayNight = "Night";
				Back_Sky = BG.transform.FindChild("Sky_Night").gameObject;
			}
			// The clouds are children of the chosen sky, so Update moves only the clouds of the
			// sky being shown.
			Cloud_1 = Back_Sky.transform.FindChild("Cloud_1").gameObject;
			Cloud_2 = Back_Sky.transform.FindChild("Cloud_2").gameObject;
			Back_Sky.SetActive(true);

			Origin_Stage_Button = GameObject.Find("Origin_Stage_Button");
			// The six stage-stepping arrows sit under the Stage screen's Viewport/Content.
			// StageSetting shows or hides them as a group of three on each side.
			Button_Stage_Right = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Right").gameObject;
			Button_Stage_Right_50 = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Right_50").gameObject;
			Button_Stage_Right_100 = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Right_100").gameObject;
			Button_Stage_Left = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Left").gameObject;
			Button_Stage_Left_50 = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Left_50").gameObject;
			Button_Stage_Left_100 = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Button_Stage_Left_100").gameObject;


			Text_Description_Position = Screen_Position.transform.FindChild("Scroll_Detail_Position").FindChild("Viewport").FindChild("Content").FindChild("Text_Description_Position").GetComponent<Text>();


			Front_Canvas = GameObject.Find("Front_Canvas");
			Enhance_Confirm_Window = Front_Canvas.transform.FindChild("Enhance_Confirm_Window").gameObject;
			Slime_Info = Front_Canvas.transform.FindChild("Slime_Info").gameObject;
			Slime_Rank = Slime_Info.transform.FindChild("Slime_Rank").gameObject;
			Stage_Rank = Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Stage_Rank").gameObject;
			Buy_Confirm = Front_Canvas.transform.FindChild("Buy_Confirm").gameObject;
		}
	}

    void Start() {
		if(Application.loadedLevelName.Equals("Position_1")){

			// Only stage 1 shows the description text. Every other stage clears it.
			if(ObscuredPrefs.GetInt("Selected_Stage").Equals(1)){
				Text_Description_Position.text = LC.GetText("position_position_4");
			}else{
				Text_Description_Position.text = string.Empty;
			}
			// These calls use the references Awake stored. The stage browser is filled last, from
			// the stored selected stage.
			LoadPositionData();
			CheckSlotState();
			SettingSlimeButton();
			SlotControl("All_Normal");
			SetAudioListener();
			SetSlectedBossButton();
			ScreenChange("Position");
			BabyDataLoad();
			StageSetting(ObscuredPrefs.GetInt("Selected_Stage"));

			// The slime info panel is hidden once the setup calls above have finished.
			Slime_Info.SetActive(false);

			Common.AudioVolumeSetting();		
		}



    }

	void Update () { 
		if(Application.loadedLevelName.Equals("Position_1")){
			// GetKeyUp fires once per release. A listed sub-screen returns to Position, Position
			// calls Escape, and any other screen name ignores the key.
			if (Input.GetKeyUp(KeyCode.Escape)) {
				if (Current_Screen.Equals("Upgrade")||Current_Screen.Equals("Boss")||Current_Screen.Equals("Baby")||Current_Screen.Equals("Enhance")||Current_Screen.Equals("Item")||Current_Screen.Equals("God")||Current_Screen.Equals("Shop")) {
					ScreenChange("Position");
				}else if (Current_Screen.Equals("Position")) {
					Escape();
				}
			}
	
			// Clouds drift right at 0.2 local units per second whatever the frame rate; at 60 fps
			// that is about 0.0033 units per frame.
			Cloud_1.transform.localPosition += new Vector3(0.2f*Time.deltaTime,0,0);
			Cloud_2.transform.localPosition += new Vector3(0.2f*Time.deltaTime,0,0);

			// Each sky has its own wrap point and restart x. Day spans 18.75 back to -16.85, which
			// is 35.6 units or 178 s per pass. Sunset spans 38.25 units, about 191 s. Night spans
			// 119.3 units, about 596.5 s.
			if(DayNight.Equals("Day")){
				if(Cloud_1.transform.localPosition.x > 18.75f){
					Cloud_1.transform.localPosition = new Vector3(-16.85f,Cloud_1.transform.localPosition.y,0);
				}
				if(Cloud_2.transform.localPosition.x > 18.75f){
					Cloud_2.transform.localPosition = new Vector3(-16.85f,Cloud_1.transform.localPosition.y,0);
				}
			}
			if(DayNight.Equals("Sunset")){
				if(Cloud_1.transform.localPosition.x > -120f){
					Cloud_1.transform.localPosition = new Vector3(-158.25f,Cloud_1.transform.localPosition.y,0);
				}
				if(Cloud_2.transform.localPosition.x > -120f){
					Cloud_2.transform.localPosition = new Vector3(-158.25f,Cloud_1.transform.localPosition.y,0);
				}
			}
			if(DayNight.Equals("Night")){
				if(Cloud_1.transform.localPosition.x > 62.1f){
					Cloud_1.transform.localPosition = new Vector3(-57.2f,Cloud_1.transform.localPosition.y,0);
				}
				if(Cloud_2.transform.localPosition.x > 62.1f){
					Cloud_2.transform.localPosition = new Vector3(-57.2f,Cloud_1.transform.localPosition.y,0);
				}
			}
		}
	}


	/// <summary>
	/// Clamps the request to 1..Total_Stage_Count before anything reads it. With 300 stages, a
	/// request of 0 shows stage 1 and a request of 350 shows stage 300. This is what lets a +50 or
	/// +100 step near either end land on the last valid stage.
	/// </summary>
	public void StageSetting(int SendStage){

		int ResultStage = SendStage;
		if (ResultStage <= 0) {
			ResultStage = 1;
		}
		if (ResultStage > Data_Manager_Cntr.Total_Stage_Count) {
			ResultStage = Data_Manager_Cntr.Total_Stage_Count;
		}

		// The animation coroutines add their offset to this stored value, so repeated presses step
		// from the stage currently shown.
		Stage_Button_Stage = ResultStage;

		// The left arrows are hidden on the first stage and the right arrows on the last. Between
		// those ends, both groups are shown.
		if (ResultStage <= 1) {
			Button_Stage_Left.SetActive (false);
			Button_Stage_Left_50.SetActive (false);
			Button_Stage_Left_100.SetActive (false);
		} else {
			Button_Stage_Left.SetActive (true);
			Button_Stage_Left_50.SetActive (true);
			Button_Stage_Left_100.SetActive (true);
		}
		if (ResultStage >= Data_Manager_Cntr.Total_Stage_Count) {
			Button_Stage_Right.SetActive (false);
			Button_Stage_Right_50.SetActive (false);
			Button_Stage_Right_100.SetActive (false);
		} else {
			Button_Stage_Right.SetActive (true);
			Button_Stage_Right_50.SetActive (true);
			Button_Stage_Right_100.SetActive (true);
		}

		Origin_Stage_Button.transform.FindChild("Text").GetComponent<Text>().text = "STAGE " + ResultStage;
		// The relay price scales with the stage: stage 12 with a Relay_Price_Int of 1000 shows the
		// formatted value of 12000. The diamond count is the same for every stage.
		Screen_Stage.transform.FindChild("Viewport").FindChild("Content").FindChild("Text_Button_Stage_Play_Relay_Price").GetComponent<Text>().text = LC.GetText("new_63") +" : "+ Common.ChangeToMoney((ResultStage)*Data_Manager_Cntr.Relay_Price_Int) + " "+LC.GetText("stage_result_2")+" & "+Data_Manager_Cntr.Relay_Price_Diamond_Count+" "+LC.GetText("new_68");
		Origin_Stage_Button.transform.FindChild("Text").GetComponent<Text>().text = "STAGE " + ResultStage;

		Focusing_Stage = ResultStage;

		GameObject Taget_Star_1 = Origin_Stage_Button.transform.FindChild("Star_1").gameObject;
		GameObject Taget_Star_2 = Origin_Stage_Button.transform.FindChild("Star_2").gameObject;
		GameObject Taget_Star_3 = Origin_Stage_Button.transform.FindChild("Star_3").gameObject;
		// One button object is reused for every stage, so all stars are first switched off.
		// Without this, stars from a cleared stage would stay lit on an uncleared one.
		Taget_Star_1.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;
		Taget_Star_2.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;
		Taget_Star_3.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Offstar;

		// Stars are all or nothing: all three light up for any stage at or below Clear_Max_Stage.
		if (ResultStage <= ObscuredPrefs.GetInt("Clear_Max_Stage")) {
			Taget_Star_1 = Origin_Stage_Button.transform.FindChild("Star_1").gameObject;
			Taget_Star_1.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;
			Taget_Star_2 = Origin_Stage_Button.transform.FindChild("Star_2").gameObject;
			Taget_Star_2.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;
			Taget_Star_3 = Origin_Stage_Button.transform.FindChild("Star_3").gameObject;
			Taget_Star_3.GetComponent<Image>().sprite = LEVELUPMANAGER_C.Onstar;
		}

		GameObject Button_Stage_Locker = Origin_Stage_Button.transform.FindChild("Locker").gameObject;
		// A stage is locked only when it is more than 100 beyond the highest cleared stage. With
		// Clear_Max_Stage at 20, stage 120 is open and stage 121 is locked.
		if (Stage_Button_Stage > ObscuredPrefs.GetInt("Clear_Max_Stage") + 100) {
			Button_Stage_Locker.SetActive (true);
		} else {
			Button_Stage_Locker.SetActive (false);
		}

		SetStageRank ();
	}

	/// <summary>
	/// The coroutine is started by its name string, so only StopCoroutine with the same string can
	/// stop it. The argument is an offset added to the current stage.
	/// </summary>
	public void StageSettingNext(int Stage){
		StartCoroutine("StageButtonSettingAnimation_Next", Stage);
	}
		
	/// <summary>
	/// This also adds its argument to the current stage, so it moves left only when the caller
	/// passes a negative offset such as -1, -50 or -100.
	/// </summary>
	public void StageSettingPrev(int Stage){
		StartCoroutine("StageButtonSettingAnimation_Prev", Stage);
	}

	/// <summary>
	/// The button slides 10 units right while shrinking to scale 0, its content is swapped, it
	/// jumps 20 units left, then it slides 10 units right while growing back, ending where it
	/// started. The flag must hold "N" when idle; presses made during the 0.4 s run are dropped,
	/// not queued.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Prev(int Stage){
		if (StageButtonAnimation_Doing_YN.Equals ("N")) {
			StageButtonAnimation_Doing_YN = "Y";
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x+10,0.2f,false).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds (0.2f);
			// The label, stars and lock change while the button is at scale 0, so the swap is not
			// visible.
			StageSetting (Stage_Button_Stage + Stage);
			Origin_Stage_Button.transform.position = new Vector3 (Origin_Stage_Button.transform.position.x - 20, Origin_Stage_Button.transform.position.y, 0);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x+10,0.2f,false).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds (0.2f);
			StageButtonAnimation_Doing_YN = "N";
		}
		// This zero-second wait makes the coroutine yield once, even when the busy flag blocked
		// the animation.
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// This mirrors the Prev animation: the button leaves to the left and comes back in from the
	/// right.
	/// </summary>
	public IEnumerator StageButtonSettingAnimation_Next(int Stage){
		if (StageButtonAnimation_Doing_YN.Equals ("N")) {
			StageButtonAnimation_Doing_YN = "Y";
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x-10,0.2f,false).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(0, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds (0.2f);
			StageSetting (Stage_Button_Stage + Stage);
			Origin_Stage_Button.transform.position = new Vector3 (Origin_Stage_Button.transform.position.x + 20, Origin_Stage_Button.transform.position.y, 0);
			Origin_Stage_Button.transform.DOMoveX(Origin_Stage_Button.transform.position.x-10,0.2f,false).SetEase(Ease.OutExpo);
			Origin_Stage_Button.transform.DOScale(1, 0.2f).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds (0.2f);
			StageButtonAnimation_Doing_YN = "N";
		}
		yield return new WaitForSeconds(0f);
	}


	/// <summary>
	/// Unlike the Escape handling in Update, this returns to Position from any screen other than
	/// Position, not only from the listed ones.
	/// </summary>
	public void GoBack(){
		if (!Current_Screen.Equals("Position")) {
			ScreenChange("Position");
		}else if(Current_Screen.Equals("Position")) {
			Escape();
		}
	}

	/// <summary>
	/// HS must contain the keys Text, Color and LastView; a missing key makes the ToString call
	/// throw. A colour name not listed keeps the previous colour. The alpha set here is replaced at
	/// once by the fade sequence.
	/// </summary>
	public void SystemText(Hashtable HS)	// 게임 내 메시지 출력
	{
		string Text = HS["Text"].ToString();
		string Color = HS["Color"].ToString();
		string LastView = HS["LastView"].ToString();
		SystemInText.text = Text;
		switch(Color) {              // 글자색 
		case "Blue" :
			SystemInText.color = new Color32(30,182,245,1);
			break;
		case "Red" :
			SystemInText.color = new Color32(255,0,0,1);
			break;
		case "White" :
			SystemInText.color = new Color32(255,255,255,1);
			break;
		case "Gray" :
			SystemInText.color = new Color32(171,171,171,1);
			break;
		case "Black" :
			SystemInText.color = new Color32(0,0,0,1);
			break;
		case "Yellow" :
			SystemInText.color = new Color32(244,227,62,1);
			break;
		case "Purple" :
			SystemInText.color = new Color32(115,45,205,1);
			break;
		case "Green" :
			SystemInText.color = new Color32(6,167,0,1);
			break;
		}

		System_Text.SetActive(true);

		// Killing without completing stops the blinking of an earlier message and skips its
		// OnComplete, so a new message is never hidden by the old sequence's callback.
		DOTween.Kill("System_Text",false);
		Sequence mysequence = DOTween.Sequence();
		mysequence.id = "System_Text";

		// The text starts fully transparent, rises to full three times and dips to half twice,
		// which takes 2.5 s.
		mysequence.Append(SystemInText.DOFade(0, 0f));

		mysequence.Append(SystemInText.DOFade(1, 0.5f).SetEase(Ease.Flash));
		mysequence.Append(SystemInText.DOFade(0.5f, 0.5f).SetEase(Ease.Flash));

		mysequence.Append(SystemInText.DOFade(1, 0.5f).SetEase(Ease.Flash));
		mysequence.Append(SystemInText.DOFade(0.5f, 0.5f).SetEase(Ease.Flash));
		mysequence.Append(SystemInText.DOFade(1, 0.5f).SetEase(Ease.Flash));

		// With "N", a final 0.5 s fade out is added and the object is hidden at the end, about 3 s
		// in all. Any other value leaves the message visible and active.
		if (LastView == "N") {
			mysequence.Append(SystemInText.DOFade(0, 0.5f).SetEase(Ease.Flash));
			mysequence.OnComplete (Callback_SystemText);
		}
		mysequence.Play ();

	}
	void Callback_SystemText(){
		System_Text.SetActive(false);
	}

	/// <summary>
	/// A stored "ON" or an empty string turns sound fully on. Any other value mutes all audio
	/// through the global AudioListener.volume.
	/// </summary>
	private void SetAudioListener()
	{
		if (ObscuredPrefs.GetString("Master_Audio_OnOff") == "ON" || ObscuredPrefs.GetString("Master_Audio_OnOff") == "") {
			AudioListener.volume = 1F;
		} else {
			AudioListener.volume = 0F;
		}
	}
}
