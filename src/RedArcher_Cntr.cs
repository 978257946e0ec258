/*
 * Drives a bow-wielding slime. Awake and Start wire up the child bow (Bow_Cntr) and its pad
 * buttons, and Update turns the Gun_*_YN flags set from those buttons into aiming and firing each
 * frame, while also refilling arrows over time. The Set* overrides stack bonuses from saved
 * ObscuredPrefs values onto the bow and the base slime fields. A coroutine that ticks once per
 * second counts down the ability and wind-arrow cooldowns and shows them on the buttons. When an
 * active ability's duration runs out, it restores the values Ability saved before boosting them.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;


public class RedArcher_Cntr : Slime_Class
{
	[HideInInspector] public GameObject Gun;
	[HideInInspector] public Bow_Cntr BWC;
	/// <summary>
	/// Upper aim limit in degrees; GunUpAndDown raises the angle only while it is below this value.
	/// </summary>
	[HideInInspector] public float GunLimitAngleUp = 90;

	/// <summary>
	/// Ability captures these just before its boost, and IE_Ablity_Check writes them back when the
	/// duration runs out; they hold nothing meaningful before the first activation.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private float Orgin_WindArrowDelay;
	/// <summary>
	/// Filled from prefs by SetSlimeStats and used only there, each multiplied once into a stat.
	/// </summary>
	private int RedArcher_HP_Level;
	private int RedArcher_MOVE_SPEED_Level;
	private int RedArcher_JUMP_HEIGHT_Level;
	private int RedArcher_ARROW_COUNT_Level;
	private int RedArcher_POWER_Level;
	private int RedArcher_SHOT_SPEED_Level;

	/// <summary>
	/// These "Y"/"N" flags are set by GunUpDownChange, FireAndStop and AllStop and polled by Update
	/// every frame, so a button press only has to flip a flag.
	/// </summary>
	[HideInInspector] public string Gun_Up_YN = "N";
	[HideInInspector] public string Gun_Down_YN = "N";
	[HideInInspector] public string Gun_Fire_YN = "N";

	private GameObject ReloadCount;
	/// <summary>
	/// Seconds between free arrow refills, fixed once in Start; BulletPlusTime counts up toward it
	/// every frame.
	/// </summary>
	private float BulletPlusDelay;
	private float BulletPlusTime;
	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	private GameObject Button_Wind;
	private Text Text_Button_Wind;
	/// <summary>
	/// Seconds between wind shots; Ability halves it and IE_Ablity_Check restores it. WindArrowTime
	/// counts whole seconds up from zero after each wind shot.
	/// </summary>
	public float WindArrowDelay;
	[HideInInspector] public float WindArrowTime;
	
	void Awake()
	{
		Common_Awake ();

		// Children are looked up by name, and a missing Gun, ReloadCount or pad button throws
		// here. The guide line is optional and stays hidden at zero scale until aiming starts.
		Gun = transform.FindChild ("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr> ();
		if (Gun.transform.Find ("Guide_Line") != null) {
			Guide_Line = Gun.transform.Find ("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
		}
		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		Button_Ability = RedArcher_Pad.transform.FindChild ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();
		Button_Wind = RedArcher_Pad.transform.FindChild ("Button_Wind").gameObject;
		Text_Button_Wind = Button_Wind.transform.FindChild ("Text_Button_Wind").GetComponent<Text> ();
	}

	void Start ()
	{
		Slime_Common_Start ();

		// Party members' pad buttons start half-transparent; the coroutine and the fire methods
		// fade them to full or back.
		if (tag.Equals ("Party")) {
			Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);
			Button_Wind.GetComponent<Image> ().DOFade (0.5f, 0);
		}

		// With ReloadDelay 3 and Bullet_Count_Max 6, one extra arrow comes every 1 second. The
		// rate is computed once, so later changes to either value don't alter it.
		BulletPlusDelay = BWC.ReloadDelay * 2 / BWC.Bullet_Count_Max;
	}

	void Update () 
	{
		Slime_Common_Update ();

		// Reload Count
		BulletPlusTime += 1 * Time.deltaTime;

		// For bots only, the bow's reload timer is counted down here, and ResetReload is called
		// once it passes zero.
		if (ChangeStatus.Equals ("Bot") && BWC.ReloadTime >= 0 && BWC.Reloading_YN.Equals("Y")) {
			// Not UI Count But Text Value Actual Count
			BWC.ReloadTime -= 1 * Time.deltaTime;
			if (BWC.ReloadTime < 0) {
				BWC.ResetReload ();
			}
		}
		// BulletPlusTime resets only when an arrow is added. While the quiver is full the timer
		// keeps growing, so the next arrow arrives on the first frame after a shot drops below the
		// maximum. No refill happens during a reload.
		if (BWC.Bullet_Count < BWC.Bullet_Count_Max && BWC.Reloading_YN.Equals ("N") && BulletPlusTime > BulletPlusDelay) {
			BulletPlusTime = 0;
			BWC.Bullet_Count += 1;
		}

		if (Gun_Up_YN == "Y") {
			GunUpAndDown ("up");
		}

		if (Gun_Down_YN == "Y") {
			GunUpAndDown ("down");
		}

		// Fire is called on every frame while the flag is "Y" and the bow isn't reloading; any
		// pacing between shots is left to the bow.
		if (Gun_Fire_YN == "Y") {
			if (BWC.Reloading_YN != "Y") {
				Fire ();
			}
		}
	}

	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds the saved slime level times percent to both damage and max HP (level 4 at percent 1
		// gives +4 each), then refills HP.
		BWC.Damge += ObscuredPrefs.GetInt ("RedArcher_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt ("RedArcher_Level") * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each shop buff level is worth 10%, scaled by percent; damage buff level 3 at percent 1
		// multiplies damage by 1.3. HP is then refilled to the new maximum.
		BWC.Damge += BWC.Damge * (ObscuredPrefs.GetInt ("Buff_Damage_RedArcher") * 0.1f) * percent;
		AblityDuration += AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_RedArcher") * 0.1f) * percent;
		HP_Max += HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_RedArcher") * 0.1f) * percent;
		HP = HP_Max;
	}

	public override void SetCollectGodBuff(float percent)
	{
		BWC.Damge += BWC.Damge * Common.getCollectDamageBuff () * percent;
		AblityDelay -= AblityDelay * Common.getCollectCollBuff () * percent;
	}

	public override void SetRankBuff(float percent)
	{
		// The bonus in percent is rank × Rank_Damage_Int, raised by 10% per Buff_Slime_Rank level.
		// Rank 2 with Buff_Slime_Rank 1 gives 2 × Rank_Damage_Int × 1.1 percent more damage.
		BWC.Damge += BWC.Damge * (0.01f * (ObscuredPrefs.GetInt ("RedArcher_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt ("Buff_Slime_Rank")))) * percent;
	}

	public override void SetGodBuff()
	{
		// The selected god grants its buffs here. Each block below grants the same buffs from
		// another god once all of its listed badges are "Y", and it skips the selected god so its
		// buffs are not applied twice.
		int temp = ObscuredPrefs.GetInt ("Selected_God_No");
		switch (temp) 
		{
		case 2: SetGodBuff_Type (2, "Damage", 3); SetGodBuff_Type (2, "Reload", 3); break;
		case 9: SetGodBuff_Type (9, "Reload", 3); break;
		case 12: SetGodBuff_Type (12, "Damage", 3); SetGodBuff_Type (12, "Reload", 3); break;
		case 20: SetGodBuff_Type (20, "HP_Regen", 2); break;
		case 27: SetGodBuff_Type (27, "HP", 1); break;
		case 29: SetGodBuff_Type (29, "HP", 2); break;
		case 45: SetGodBuff_Type (45, "Damage", 4); break;
		case 46: SetGodBuff_Type (46, "Damage", 4); break;
		case 52: SetGodBuff_Type (52, "Damage", 5); SetGodBuff_Type (52, "Reload", 5); break;
		case 55: SetGodBuff_Type (55, "Damage", 4); break;
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (2) && ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y")) {
			SetGodBuff_Type (2, "Damage", 3); SetGodBuff_Type (2, "Reload", 3);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (9) && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) {
			SetGodBuff_Type (9, "Reload", 3);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (12) && ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y")) {
			SetGodBuff_Type (12, "Damage", 3); SetGodBuff_Type (12, "Reload", 3);
		}	

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (20) && ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y")) {
			SetGodBuff_Type (20, "HP_Regen", 2);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27) && ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y")) {
			SetGodBuff_Type (27, "HP", 1);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (29) && ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_29_Badge_2").Equals("Y")) {
			SetGodBuff_Type (29, "HP", 2);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (45) && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")) {
			SetGodBuff_Type (45, "Damage", 4);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) {
			SetGodBuff_Type (46, "Damage", 4);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (52) && ObscuredPrefs.GetString("God_52_Badge_1").Equals("Y")) {
			SetGodBuff_Type (52, "Damage", 5); SetGodBuff_Type (52, "Reload", 5); 
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (55) && ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y")) {
			SetGodBuff_Type (55, "Damage", 4);
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		// The item buff raises the effective god level by a rounded percentage; level 10 with a
		// buff of 20 becomes 10 + 2 = 12.
		int tempGodLevel = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		tempGodLevel += Mathf.RoundToInt (tempGodLevel * Common.getGodItemBuff (God_No) * 0.01f);

		switch (BuffType) 
		{
		case "HP": 
			HP_Max += BuffLevel * 5 * tempGodLevel;
			HP = HP_Max;
			break;
		case "Reload": 
			// BuffLevel 3 at effective level 12 takes 0.36 seconds off the reload delay, and the
			// delay is never allowed below 1.
			BWC.ReloadDelay -= BuffLevel * 0.01f * tempGodLevel;
			if (BWC.ReloadDelay <= 1) {
				BWC.ReloadDelay = 1;
			}
			break;
		case "Damage":
			BWC.Damge += BuffLevel * 1 * tempGodLevel;
			break;
		case "HP_Regen":
			HP_RegenPerSecond += BuffLevel * 0.01f * tempGodLevel;
			break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number) 
	{
		// Role suffixes are stripped so every variant reads the same pref keys;
		// "Slime_RedArcher_NPC" becomes "RedArcher".
		string SlimeName = name.Replace("Slime_","").Replace("_NPC","").Replace("_Baby","").Replace("_Boss","");
		int temp = ObscuredPrefs.GetInt (SlimeName + "_Item_1");
		First_Damage = Common.WeaponDamageCheck (SlimeName, temp, ObscuredPrefs.GetInt (SlimeName + "_Item_1_" + temp + "_Enhance")) + 1;		
		// Assigns rather than adds, so any damage bonus applied to the bow before this call is
		// overwritten.
		BWC.Damge = First_Damage * Number;	
	}

	public override void SetPositionBonus()
	{
		// First positions cut shot delay by 10%, Second ones raise move speed by 10% and Last ones
		// raise damage by 10%; every Top position also cuts the ability cooldown by 10%.
		switch (DefencePosition) 
		{
		case "First_Top": BWC.ShotDelay = BWC.ShotDelay * 0.9f; AblityDelay = AblityDelay * 0.9f; break;
		case "First_Bottom": BWC.ShotDelay = BWC.ShotDelay * 0.9f; break;
		case "Second_Top": SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
		case "Second_Bottom": SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; break;
		case "Last_Top": BWC.Damge = BWC.Damge * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
		case "Last_Bottom": BWC.Damge = BWC.Damge * 1.1f; break;						
		}
	}

	public override void SetSlimeStats(float percent)
	{
		RedArcher_HP_Level = ObscuredPrefs.GetInt ("RedArcher_HP_Level");
		RedArcher_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("RedArcher_MOVE_SPEED_Level");
		RedArcher_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("RedArcher_JUMP_HEIGHT_Level");
		RedArcher_ARROW_COUNT_Level = ObscuredPrefs.GetInt ("RedArcher_ARROW_COUNT_Level");
		RedArcher_POWER_Level = ObscuredPrefs.GetInt ("RedArcher_POWER_Level");
		RedArcher_SHOT_SPEED_Level = ObscuredPrefs.GetInt ("RedArcher_SHOT_SPEED_Level");

		HP_Max += RedArcher_HP_Level * (10 * percent);
		HP += RedArcher_HP_Level * (10 * percent);
		SLMC.Move_Speed += RedArcher_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height += RedArcher_JUMP_HEIGHT_Level * (0.2f * percent);
		// RoundToInt rounds halves to even, so arrow level 3 at percent 1 gives round(1.5) = 2 and
		// level 5 gives round(2.5) = 2. The current count gets the same increase as the maximum.
		BWC.Bullet_Count_Max += Mathf.RoundToInt(RedArcher_ARROW_COUNT_Level * (0.5f * percent));
		BWC.Bullet_Count += Mathf.RoundToInt(RedArcher_ARROW_COUNT_Level * (0.5f * percent));
		BWC.Damge += RedArcher_POWER_Level * (0.5f * percent);
		// Each shot-speed level takes 0.003 × percent seconds off the delay between shots.
		BWC.ShotDelay -= RedArcher_SHOT_SPEED_Level * (0.003f * percent);
	}

	public override IEnumerator IE_Ablity_Check()
	{
		// The loop ticks once per second, so all three counters move in whole steps, and the
		// button texts show the floored seconds left, or nothing once ready.
		while (true) 
		{
			yield return new WaitForSeconds (1);
			AblityTime++;
			WindArrowTime++;
			AblityDurationTime--;

			// WindArrow
			if (WindArrowDelay - WindArrowTime <= 0) {
				Text_Button_Wind.text = string.Empty;
			} else {
				Text_Button_Wind.text = Mathf.Floor (WindArrowDelay - WindArrowTime).ToString ();
			}

			if (WindArrowTime > WindArrowDelay && tag.Equals ("Party")) {
				Button_Wind.GetComponent<Image> ().DOFade (1, 0);
			}

			// Ablity
			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				Text_Button_Ability.text = Mathf.Floor (AblityDelay - AblityTime).ToString ();
			}

			// AbilityReadyStatus makes the ready animations and the button fade happen once per
			// cooldown; Ability sets it back to "N".
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals ("N")) 
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);
				Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);

				if (tag.Equals ("Party")) {
					Button_Ability.GetComponent<Image> ().DOFade (1, 0);
				}
			}

			// Restores the values Ability saved. The 1.1 second wait also pauses this loop, and
			// AblityStatus stays "Y" through it, so Ability cannot start again until the wait
			// ends.
			if (AblityDurationTime < 0 && AblityStatus == "Y") {
				BWC.ShotDelay = Orgin_Gun_Shot_Delay;
				BWC.Damge = Orgin_Gun_Damage;
				BWC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				BWC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				WindArrowDelay = Orgin_WindArrowDelay;
				Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);
				Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);
				yield return new WaitForSeconds (1.1f);
				AblityStatus = "N";
			}
		}
	}

	public void Ability()
	{
		// Does nothing unless the cooldown has elapsed and no ability is running.
		if (AblityTime > AblityDelay && AblityStatus == "N") 
		{
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3 (0, 1, 0));
			arr.Add (new Vector3 (1,1,1));
			Ani_Manager.SendMessage ("CallAni", arr);
			arr.Clear ();

			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);

			Stage_Manager.SendMessage ("SkillEffect");

			BWC.ResetReload ();
			arr.Clear ();
			arr.Add ("Sound_RedArcher_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The values must be saved before the boosts below, or the restore in IE_Ablity_Check
			// would bring back boosted values.
			Orgin_Gun_Damage = BWC.Damge;
			Orgin_Gun_Shot_Delay = BWC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = BWC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_WindArrowDelay = WindArrowDelay;
			Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);

			Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);
			Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);

			if (tag.Equals ("Party")) {
				Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);
			}

			// Shot delay 0.4 becomes 0.3, damage 10 becomes 15 and wind delay 10 becomes 5. The
			// arrow count and its maximum both become 1000000 until the restore.
			BWC.ShotDelay = BWC.ShotDelay * 0.75f;
			BWC.Damge = BWC.Damge * 1.5f;
			BWC.Bullet_Count_Max = 1000000;
			BWC.Bullet_Count = 1000000;
			SLMC.Move_Speed = SLMC.Move_Speed + 3f;
			SLMC.Jump_Height = SLMC.Jump_Height + 1f;
			WindArrowDelay = WindArrowDelay * 0.5f;

		}
	}

	/// <summary>
	/// Clears all three input flags, so Update stops aiming and firing from the next frame on.
	/// </summary>
	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}

	public void GunUpDownChange(string Direction)
	{
		switch (Direction) 
		{
		// Aiming shows the guide line at scale 1.6; "none" hides it and stops both directions.
		case "up": if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f); Gun_Up_YN = "Y"; Gun_Down_YN = "N"; break;
		case "down": if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f); Gun_Up_YN = "N"; Gun_Down_YN = "Y"; break;
		case "none": if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (0, 0, 0); Gun_Up_YN = "N"; Gun_Down_YN = "N"; break;
		}
	}

	public void GunUpAndDown(string UpOrDown)
	{
		switch (UpOrDown) 
		{
		case "up":
			// The gun turns 100 degrees per second of frame time, so holding for 0.5 seconds turns
			// it 50 degrees.
			if (GunAngle < GunLimitAngleUp) {
				GunAngle += 100 * Time.deltaTime;
			} else {
				GunAngle = 90;
			}

			break;
		case "down": 
			// The lower bound is -90; once passed, the angle is pinned there.
			if (GunAngle > -90) {
				GunAngle -= 100 * Time.deltaTime;
			} else {
				GunAngle = -90;
			}

			break;
		}	

		// The angle is applied as a world rotation about z on every call, even at a limit.
		Gun.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
	}

	/// <summary>
	/// Takes "Y" or "N" straight into the flag Update polls.
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		Gun_Fire_YN = FireAndStop;
	}

	public void Fire()
	{
		Gun.SendMessage ("Fire");
	}

	public void WindShot()
	{
		// Shoots only once WindArrowTime, counted by the coroutine, reaches WindArrowDelay; it
		// then restarts the count and dims the party button.
		if (WindArrowTime >= WindArrowDelay) 
		{
			WindArrowTime = 0;
			Gun.SendMessage ("WindShot");

			if (tag.Equals ("Party")) {
				Button_Wind.GetComponent<Image> ().DOFade (0.5f, 0);
			}
		}
	}

	public override void Die()
	{
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3 (0, -0.6f, 0));
		Arr_Ani.Add (new Vector3 (0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		// The game object's name decides which portrait is marked dead and which pad is destroyed;
		// any other name only updates the party slider before the object is destroyed.
		if (gameObject.name == "Slime_Archer") { Stage_Manager.SendMessage ("SetPortraitsDie", "Archer"); Destroy(GameObject.Find("Archer_Pad")); }
		if (gameObject.name == "Slime_RedArcher") { Stage_Manager.SendMessage ("SetPortraitsDie", "RedArcher"); Destroy(GameObject.Find("RedArcher_Pad")); }
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);
	}
}
