/*
 * Runs a gun-carrying character. Every frame it refills the gun one bullet at a time, counts down
 * the reload for bots, and turns the aim and fire flags set by input methods into gun rotation and
 * Fire messages. The Set… overrides add upgrades read from ObscuredPrefs onto the gun's Damge,
 * ReloadDelay and ShotDelay and onto the character's HP and movement. Their order matters: some
 * multiply the current value and one overwrites Damge. Ability saves the current stats, boosts
 * them and gives near-unlimited ammo. The IE_Ablity_Check coroutine ticks once a second, shows the
 * cooldown and restores the saved stats when the duration ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class Gunner_Cntr : Slime_Class {

	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Gun_Cntr GC;

	/// <summary>
	/// Upper bound checked in GunUpAndDown, but reaching it snaps the angle to a fixed 90, not to
	/// this field.
	/// </summary>
	[HideInInspector]
	public float GunLimitAngleUp = 90;
	/// <summary>
	/// "Y"/"N" flags polled every Update; GunUpDownChange keeps up and down exclusive, and AllStop
	/// clears them.
	/// </summary>
	[HideInInspector]
	public string Gun_Up_YN = "N";
	[HideInInspector]
	public string Gun_Down_YN = "N";
	/// <summary>
	/// Set verbatim by FireAndStop; only the exact string "Y" fires.
	/// </summary>
	[HideInInspector]
	public string Gun_Fire_YN = "N";

	// 어빌리티 관련 변수들
	private float Orgin_Gun_Damage, Orgin_Gun_Shot_Delay, Orgin_Gun_Bullet_Count_Max, Orgin_Move_Speed, Orgin_Jump_Height;


	// 레벨과 관련된 변수들
	private int Gunner_HP_Level, Gunner_MOVE_SPEED_Level, Gunner_JUMP_HEIGHT_Level, Gunner_BULLET_COUNT_Level, Gunner_POWER_Level, Gunner_RANGE_Level, Gunner_SHOT_SPEED_Level;

	private GameObject ReloadCount;

	/// <summary>
	/// BulletPlusDelay is the number of seconds between single-bullet refills, and BulletPlusTime
	/// is the time accumulated toward the next one.
	/// </summary>
	private float BulletPlusDelay, BulletPlusTime;

	private GameObject Button_Ability;
	private Text Text_Button_Ability;

	void Awake(){
		// Called before the lookups below, which read Slime_Default and Gunner_Pad.
		Common_Awake ();

		Gun = transform.FindChild ("Gun").gameObject;
		// The guide line is optional and is hidden with zero scale; every later use checks it for
		// null.
		if (Gun.transform.Find ("Guide_Line") != null) {
			Guide_Line = Gun.transform.Find ("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
		}
		GC = Gun.GetComponent<Gun_Cntr> ();
		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;

		Button_Ability = Gunner_Pad.transform.FindChild ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();

	}




	// Use this for initialization
	void Start () {
		Slime_Common_Start ();
		// A zero-duration DOFade sets the alpha at once, so the button starts half transparent
		// until the ability is ready.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);

		// Computed once here, so later changes to ReloadDelay or Bullet_Count_Max do not update
		// it. Example: ReloadDelay 2 and max 10 give 0.4 s per bullet, so refilling from empty
		// takes 4 s.
		BulletPlusDelay = GC.ReloadDelay * 2 / GC.Bullet_Count_Max;
	}
	
	// Update is called once per frame
	void Update () {
		Slime_Common_Update ();

		// Accumulates even while the magazine is full, so the first refill after a shot can come
		// in the very next frame.
		BulletPlusTime += 1 * Time.deltaTime;

		// Only when ChangeStatus is "Bot" does this script count down ReloadTime; once it drops
		// below 0, ResetReload ends the reload.
		if (ChangeStatus.Equals ("Bot")) {
			if (GC.ReloadTime >= 0 && GC.Reloading_YN.Equals ("Y")) {
				GC.ReloadTime -= 1 * Time.deltaTime;
				if (GC.ReloadTime < 0){
					GC.ResetReload ();
				}
			}
		}

		// Adds at most one bullet per frame and none while reloading; resetting the timer to 0
		// drops any leftover fraction of a second.
		if (GC.Bullet_Count < GC.Bullet_Count_Max && GC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay) {
			BulletPlusTime = 0;
			GC.Bullet_Count++;
		}


		if (Gun_Up_YN == "Y") {
			GunUpAndDown ("up");
		}
		if (Gun_Down_YN == "Y") {
			GunUpAndDown ("down");
		}

		// Fires on every frame the flag is held, unless a reload is in progress.
		if (Gun_Fire_YN == "Y") {
			if (GC.Reloading_YN != "Y")
				Fire ();
		}


	}

	public override void SetSlimeLevelDamage (float percent) {

		// Adds level × percent to both damage and max HP; for example, level 10 at percent 0.5
		// adds 5 to each. HP is then refilled to the new max.
		GC.Damge += ObscuredPrefs.GetInt ("Gunner_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt ("Gunner_Level") * percent;
		HP = HP_Max;

	}

	public override void SetShopBuff (float percent) {

		// Each shop buff level adds 10% of the current value, scaled by percent; for example,
		// Buff_Damage_Gunner 3 at percent 1 multiplies damage by 1.3.
		GC.Damge += GC.Damge * (ObscuredPrefs.GetInt ("Buff_Damage_Gunner") * 0.1f) * percent;
		AblityDuration += AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Gunner") * 0.1f) * percent;
		HP_Max += HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Gunner") * 0.1f) * percent;
		HP = HP_Max;

	}

	public override void SetCollectGodBuff (float percent) {

		GC.Damge += GC.Damge * Common.getCollectDamageBuff () * percent;
		AblityDelay -= AblityDelay * Common.getCollectCollBuff () * percent;

	}

	public override void SetRankBuff (float percent) {

		// For example, rank 2, Rank_Damage_Int 5 and Buff_Slime_Rank 0 give 0.01 × 10 = 0.1, which
		// adds 10% damage at percent 1.
		GC.Damge += GC.Damge * ((0.01f * (ObscuredPrefs.GetInt ("Gunner_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt ("Buff_Slime_Rank"))))) * percent);

	}

	public override void SetGodBuff () {

		int Selected_God_No = ObscuredPrefs.GetInt ("Selected_God_No");

		// The selected god's buffs apply whatever its badges are; other values of Selected_God_No
		// give nothing here.
		switch (Selected_God_No) {
		case 1 :
			SetGodBuff_Type (1,"Damage", 3);
			SetGodBuff_Type (1,"Reload", 3);
			break;
		case 8 :
			SetGodBuff_Type (8,"HP", 3);
			SetGodBuff_Type (8,"HP_Regen", 3);
			break;
		case 14 :
			SetGodBuff_Type (14,"HP", 3);
			break;
		case 27 :
			SetGodBuff_Type (27,"HP", 1);
			break;
		case 34 :
			SetGodBuff_Type (34,"Damage", 1);
			break;
		case 35 :
			SetGodBuff_Type (35,"HP_Regen", 1);
			break;
		case 39 :
			SetGodBuff_Type (39,"Damage", 3);
			break;
		case 40 :
			SetGodBuff_Type (40,"Damage", 1);
			break;
		case 44 :
			SetGodBuff_Type (44,"HP_Regen", 1);
			break;
		case 45 :
			SetGodBuff_Type (45,"Damage", 4);
			break;
		case 47 :
			SetGodBuff_Type (47,"Damage", 4);
			break;
		case 48 :
			SetGodBuff_Type (48,"Damage", 5);
			SetGodBuff_Type (48,"Reload", 5);
			break;
		case 54 :
			SetGodBuff_Type (54,"Damage", 4);
			break;
		}	

		// 다른 성물 효과들

		// God 1


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (1) && ObscuredPrefs.GetString ("God_1_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_1_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_1_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_1_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (1,"Damage", 3);
			SetGodBuff_Type (1,"Reload", 3);
		}

		// God 8

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (8) && ObscuredPrefs.GetString ("God_8_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_8_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_8_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_8_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (8,"HP", 3);
			SetGodBuff_Type (8,"HP_Regen", 3);
		}

		// God 14

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (14) && ObscuredPrefs.GetString ("God_14_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_14_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_14_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_14_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (14,"HP", 3);
		}

		// God 27

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27) && ObscuredPrefs.GetString ("God_27_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (27,"HP", 1);
		}

		// God 34

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (34) && ObscuredPrefs.GetString ("God_34_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (34,"Damage", 1);
		}

		// God 35
			
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (35) && ObscuredPrefs.GetString ("God_35_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (35,"HP_Regen", 1);
		}

		// God 39

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (39) && ObscuredPrefs.GetString ("God_39_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_39_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_39_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_39_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (39,"Damage", 3);
		}

		// God 40

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (40) && ObscuredPrefs.GetString ("God_40_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (40,"Damage", 1);
		}

		// God 44

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (44) && ObscuredPrefs.GetString ("God_44_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (44,"HP_Regen", 1);
		}

		// God 45

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (45) && ObscuredPrefs.GetString ("God_45_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_45_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_45_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_45_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (45,"Damage", 4);
		}

		// God 47

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (47) && ObscuredPrefs.GetString ("God_47_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_47_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_47_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_47_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (47,"Damage", 4);
		}

		// God 48

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (48) && ObscuredPrefs.GetString ("God_48_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (48,"Damage", 5);
			SetGodBuff_Type (48,"Reload", 5);
		}

		// God 54

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (54) && ObscuredPrefs.GetString ("God_54_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (54,"Damage", 4);
		}
	}

	public void SetGodBuff_Type (int God_No, string BuffType, int BuffLevel){
		int God_Level = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		// The item buff is a percentage of the god level, rounded; for example, level 20 with item
		// buff 10 becomes 22.
		God_Level += Mathf.RoundToInt (God_Level * Common.getGodItemBuff (God_No) * 0.01f);

		switch (BuffType) {
		case "HP" :
			// For example, BuffLevel 3 with God_Level 22 adds 3 × 5 × 22 = 330 to max HP and
			// refills HP.
			HP_Max += BuffLevel * 5 * God_Level;
			HP = HP_Max;
			break;
		case "Reload" :
			GC.ReloadDelay -= BuffLevel * 0.01f * God_Level;
			// ReloadDelay never goes below 1 second from this buff.
			if (GC.ReloadDelay <= 1) {
				GC.ReloadDelay = 1;
			}
			break;
		case "Damage" :
			GC.Damge += BuffLevel * 1 * God_Level;
			break;
		case "HP_Regen" :
			HP_RegenPerSecond += BuffLevel * 0.01f * God_Level;
			break;
		}

	}



	public override void SetSlimeWeaponEnhanceAndGrade (float Number) {
		
		// Strips the prefix and the suffixes from the object's name, so "Slime_Gunner_NPC" becomes
		// the prefs key prefix "Gunner".
		string Slime_Name = name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);

		int Item_1 = ObscuredPrefs.GetInt (Slime_Name + "_Item_1");
		First_Damage = Common.WeaponDamageCheck (Slime_Name, Item_1, ObscuredPrefs.GetInt (Slime_Name + "_Item_1_" + Item_1.ToString () + "_Enhance")) + 1;

		// Assigns rather than adds, so any damage added to GC.Damge before this call is discarded.
		GC.Damge = First_Damage * Number;
	}

	public override void SetPositionBonus () {
		// An unmatched DefencePosition gives no bonus. Multiplying ShotDelay by 0.9 shortens the
		// gap between shots.
		switch (DefencePosition) {
		case "First_Top":
			// 연사 속도 10% 증가 / 어빌리티 쿨타임 10% 감소
			GC.ShotDelay = GC.ShotDelay * 0.9f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
			// 연사 속도 10% 증가
			GC.ShotDelay = GC.ShotDelay * 0.9f;
			break;
		case "Second_Top":
			// Move Speed 10% 증가 / 어빌리티 쿨타임 10% 감소
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
			// Move Speed 10% 증가
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
			// 데미지 10% 증가 / 어빌리티 쿨타임 10% 감소
			GC.Damge = GC.Damge * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
			// 데미지 10% 증가
			GC.Damge = GC.Damge * 1.1f;
			break;
		}
	}

	public override void SetSlimeStats (float percent) {

		Gunner_HP_Level = ObscuredPrefs.GetInt ("Gunner_HP_Level");
		Gunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Gunner_MOVE_SPEED_Level");
		Gunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Gunner_JUMP_HEIGHT_Level");
		Gunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt ("Gunner_BULLET_COUNT_Level");
		Gunner_POWER_Level = ObscuredPrefs.GetInt ("Gunner_POWER_Level");
		Gunner_RANGE_Level = ObscuredPrefs.GetInt ("Gunner_RANGE_Level");
		Gunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt ("Gunner_SHOT_SPEED_Level");

		// Raising HP by the same amount as HP_Max keeps the gap between current and max HP.
		HP_Max += Gunner_HP_Level * (10 * percent);
		HP += Gunner_HP_Level * (10 * percent);
		SLMC.Move_Speed += Gunner_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height += Gunner_JUMP_HEIGHT_Level * (0.2f * percent);
		// Bullet levels are rounded to whole bullets, and the current count grows with the max so
		// the magazine stays as full.
		GC.Bullet_Count_Max += Mathf.RoundToInt (Gunner_BULLET_COUNT_Level * (1 * percent));
		GC.Bullet_Count += Mathf.RoundToInt (Gunner_BULLET_COUNT_Level * (1 * percent));
		GC.Damge += Gunner_POWER_Level * (1 * percent);
		GC.Bullet_Speed += Gunner_RANGE_Level * (0.02f * percent);
		// For example, shot-speed level 10 at percent 1 cuts the delay by 0.05 s.
		GC.ShotDelay -= Gunner_SHOT_SPEED_Level * (0.005f * percent);
	}


	public override IEnumerator IE_Ablity_Check() {
		// Loops for the object's lifetime, ticking once per second, so AblityTime and
		// AblityDurationTime move in whole seconds.
		while (true) {
            

			yield return new WaitForSeconds (1);
			AblityTime++;
			AblityDurationTime--;

			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				// Shows the whole seconds left on the cooldown; the text is left blank once ready.
				Text_Button_Ability.text = Mathf.Floor (AblityDelay - AblityTime).ToString ();
			}
				
			// Marks the ability ready only once per cooldown, by moving AbilityReadyStatus from
			// "N" to "1", and shows the ready animations and the full-opacity button.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals ("N")) {
				AbilityReadyStatus = "1";
				Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);
				Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);

				Button_Ability.GetComponent<Image> ().DOFade (1, 0);
			}


			// Restores the stats saved in Ability and refills bullets to the saved max, ending the
			// unlimited ammo.
			if (AblityDurationTime < 0 && AblityStatus == "Y") {
				GC.ShotDelay = Orgin_Gun_Shot_Delay;
				GC.Damge = Orgin_Gun_Damage;
				GC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				GC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed; 
				SLMC.Jump_Height = Orgin_Jump_Height;
			

				Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);
				Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);
				// The counters stop during this pause, and AblityStatus stays "Y" so Ability
				// cannot start again until it ends.
				yield return new WaitForSeconds (1.1f);
				AblityStatus = "N";
			}


		}

	}

	public void Ability(){

		// Needs the cooldown to have passed and no ability to be active.
		if (AblityTime > AblityDelay && AblityStatus.Equals ("N")) {

			// arr is a shared list that is cleared before each message so earlier arguments are
			// not resent.
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0));
			arr.Add (new Vector3 (1, 1, 1));
			Ani_Manager.SendMessage ("CallAni", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;

			AblityStatus = ("Y");

			// Sound
			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);
			Stage_Manager.SendMessage ("SkillEffect");

			GC.ResetReload ();

			// Sound
			arr.Clear ();
			arr.Add ("Sound_Gunner_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);


			// Saved after ResetReload but before the boosts below, so IE_Ablity_Check restores the
			// unboosted values.
			Orgin_Gun_Damage = GC.Damge;
			Orgin_Gun_Shot_Delay = GC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = GC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;

			Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);

			Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);
			Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);


			Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);

			// The boosts apply only when the coroutine has set the ready status to "1"; it is then
			// set back to "N" for the next cooldown.
			switch (AbilityReadyStatus) {
			case "1" :
				GC.ShotDelay *= 0.75f;
				GC.Damge *= 1.5f;
				SLMC.Move_Speed += 1f;
				SLMC.Jump_Height += 1f;
				break;
			}
			AbilityReadyStatus = ("N");

			// Gives near-unlimited ammo while the ability lasts; IE_Ablity_Check puts the saved
			// max back.
			GC.Bullet_Count_Max = 1000000f;
			GC.Bullet_Count = 1000000f;
		}


	}

	/// <summary>
	/// Clears all three input flags, which stops aiming and firing on the next Update.
	/// </summary>
	public void AllStop () {
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}


	/// <summary>
	/// While aiming, the guide line is shown at scale 16, and "none" hides it again; any other
	/// string changes nothing.
	/// </summary>
	public void GunUpDownChange (string Direction){

		switch (Direction) {
		case "up" :
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (16, 16, 16);
			Gun_Up_YN = ("Y");
			Gun_Down_YN = ("N");
			break;
		case "down" :
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (16, 16, 16);
			Gun_Up_YN = ("N");
			Gun_Down_YN = ("Y");
			break;
		case "none" :
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
			Gun_Up_YN = ("N");
			Gun_Down_YN = ("N");

			break;
		}

	}

	public void GunUpAndDown (string UpOrDown) {
		switch (UpOrDown) {
		case "up" :	
			// Turns at 100 degrees per second, about 1.7 degrees per frame at 60 fps, and clamps
			// at ±90.
			if (GunAngle < GunLimitAngleUp) {
				GunAngle += 100 * Time.deltaTime;
			} else {
				GunAngle = 90;
			}
			if (Guide_Line != null) Guide_Line.transform.eulerAngles = new Vector3(0, 0, GunAngle);
			break;
		case "down" :		
			if (GunAngle > -90) {
				GunAngle -= 100 * Time.deltaTime;
			} else {
				GunAngle = -90;
			}
			if (Guide_Line != null) Guide_Line.transform.eulerAngles = new Vector3(0, 0, GunAngle);

			break;
		}

		// The gun takes the same angle as the guide line, on every call.
		Gun.transform.eulerAngles = new Vector3(0, 0, GunAngle);
	}


	public void FireAndStop (string FireAndStop){
		Gun_Fire_YN = (FireAndStop);
	}



	public void Fire () {
		// Forwarded by SendMessage to the Gun object, whose components handle the shot.
		Gun.SendMessage ("Fire");
	}


	public override void Die (){
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		// The death effect is placed 0.6 below the character and scaled to 0.6.
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.6f, 0));
		Arr_Ani.Add (new Vector3 (0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);


		// Only party members update the portrait and remove the Gunner_Pad control, found by name;
		// the party slider is refreshed in every case.
		if (gameObject.tag.Equals("Party") == true) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Gunner");
			Destroy (GameObject.Find ("Gunner_Pad"));
		}
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);
	}
}
