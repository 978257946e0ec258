/*
 * Controls an archer unit. Awake finds the bow, guide line, reload counter and ability button, and
 * Update drives the reload countdown, timed arrow refill, aiming and firing from string flags that
 * the input methods set. The Set... overrides, called from outside, layer level, shop, rank, god,
 * position and stat bonuses onto the bow and the mover. Ability saves the current stats and boosts
 * them for a timed window, and IE_Ablity_Check counts cooldown and duration each second, then
 * restores the saved values. CallMiniPortal and IE_UnCallMiniPortal retire the previous portal
 * while spawning a new one.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class Archer_Cntr : Slime_Class
{
	/// <summary>
	/// Child named "Gun". BWC is its bow component, which holds the damage, delays and arrow counts
	/// that the buff methods edit.
	/// </summary>
	[HideInInspector]public GameObject Gun;
	[HideInInspector]public Bow_Cntr BWC;

	/// <summary>
	/// Upper aiming bound checked by GunUpAndDown; the lower bound there is fixed at -90.
	/// </summary>
	[HideInInspector]public float GunLimitAngleUp = 90.0f;
	/// <summary>
	/// The Gun_* flags hold "Y" or "N" and are read every frame in Update; GunUpDownChange,
	/// FireAndStop and AllStop set them.
	/// </summary>
	[HideInInspector]public string Gun_Up_YN = "N";
	[HideInInspector]public string Gun_Down_YN = "N";
	[HideInInspector]public string Gun_Fire_YN = "N";

	/// <summary>
	/// Stats saved by Ability just before it boosts them, and written back by IE_Ablity_Check when
	/// the ability runs out.
	/// </summary>
	float Orgin_Gun_Damage;
	float Orgin_Gun_Shot_Delay;
	float Orgin_Gun_Bullet_Count_Max;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;

	/// <summary>
	/// Stat levels read from prefs in SetSlimeStats.
	/// </summary>
	int Archer_HP_Level;
	int Archer_MOVE_SPEED_Level;
	int Archer_JUMP_HEIGHT_Level;
	int Archer_ARROW_COUNT_Level;
	int Archer_POWER_Level;
	int Archer_SHOT_SPEED_Level;

	GameObject ReloadCount;

	/// <summary>
	/// Seconds between free arrow refills, and the timer counting toward that interval; both are
	/// used only in Update.
	/// </summary>
	float BulletPlusDelay;
	float BulletPlusTime;

	GameObject Button_Ability;
	Text Text_Button_Ability;

	public GameObject Ani_BluePortal_Mini_Strike;
	/// <summary>
	/// Suffix for retired portal names, so each retired portal gets a distinct name for the later
	/// lookup.
	/// </summary>
	int PotalUncallCount =0;

	void Awake()
	{
		Common_Awake ();

		// Lookups by child name; Awake runs before Start, so Start and Update can rely on these
		// references.
		Gun = transform.FindChild ("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr> ();


		// The guide line is optional. It starts hidden at zero scale, and GunUpDownChange shows it
		// while aiming.
		if (Gun.transform.Find ("Guide_Line") != null) {
			Guide_Line = Gun.transform.Find ("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
		}



		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		Button_Ability = Archer_Pad.transform.FindChild ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();
	}

	void Start ()
	{
		Slime_Common_Start ();

		// The button is half-faded at once (zero duration) to show that the ability is not ready
		// yet.
		Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

		// The refill interval spreads twice the reload time over a full quiver: with ReloadDelay 2
		// and Bullet_Count_Max 4, one arrow returns every 1 second. It is computed once here, so
		// later changes to either value leave it unchanged.
		BulletPlusDelay = BWC.ReloadDelay*2 / BWC.Bullet_Count_Max;


	}

	void Update ()
	{
		
		Slime_Common_Update ();
		BulletPlusTime += 1.0f * Time.deltaTime;

		// Only in the "Bot" state does this script count the reload down; once the time drops
		// below zero, the bow's ResetReload is called.
		if (ChangeStatus .Equals("Bot") && BWC.ReloadTime >= 0.0f && BWC.Reloading_YN .Equals("Y")) 
		{
			BWC.ReloadTime -= 1.0f * Time.deltaTime;
			if (BWC.ReloadTime < 0.0f) {
				BWC.ResetReload ();
			}
		}

		// Outside a reload, one arrow is added each time the timer passes BulletPlusDelay. The
		// timer resets to zero, so any excess time is dropped.
		if (BWC.Bullet_Count < BWC.Bullet_Count_Max && BWC.Reloading_YN .Equals("N") && BulletPlusTime>BulletPlusDelay) {
			BulletPlusTime = 0.0f;
			BWC.Bullet_Count++;
		}

		// Up and down are checked separately, but GunUpDownChange never sets both to "Y".
		if (Gun_Up_YN == "Y") 
		{
			GunUpAndDown ("up");
		}

		if (Gun_Down_YN == "Y") 
		{
			GunUpAndDown ("down");
		}

		// Firing is attempted every frame while the flag is "Y", except while the bow reports a
		// reload.
		if (Gun_Fire_YN == "Y") {
			if (BWC.Reloading_YN != "Y") {
				Fire ();
			}
		}

	}

	/// <summary>
	/// Flat bonus: with Archer_Level 5 and percent 1, damage and max HP each rise by 5, then HP is
	/// refilled.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent)
	{
		BWC.Damge += ObscuredPrefs.GetInt ("Archer_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt ("Archer_Level") * percent;
		HP = HP_Max;
	}

	/// <summary>
	/// Each shop buff level adds 10% of the current value, scaled by percent: Buff_Damage_Archer 3
	/// at percent 1 turns damage 20 into 26. HP is refilled to the new max.
	/// </summary>
	public override void SetShopBuff(float percent)
	{

		BWC.Damge += (BWC.Damge * (ObscuredPrefs.GetInt ("Buff_Damage_Archer") * 0.1f) * percent);
		AblityDuration += (AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Archer") * 0.1f) * percent);
		HP_Max += (HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Archer") * 0.1f) * percent);
		HP = HP_Max;

	}

	/// <summary>
	/// Collection buffs raise damage and shorten the ability cooldown in proportion to their
	/// current values.
	/// </summary>
	public override void SetCollectGodBuff(float percent)
	{
		BWC.Damge += (BWC.Damge * Common.getCollectDamageBuff () * percent);
		AblityDelay -= (AblityDelay * Common.getCollectCollBuff () * percent);
	}

	/// <summary>
	/// Rank adds a percentage of damage: with Archer_Rank 2, Rank_Damage_Int 5 and no
	/// Buff_Slime_Rank, the bonus is 0.01*10*1 = 10%, times percent.
	/// </summary>
	public override void SetRankBuff(float percent)
	{
		BWC.Damge += (BWC.Damge * (0.01f*(ObscuredPrefs.GetInt ("Archer_Rank") * Data_Manager_Cntr.Rank_Damage_Int 
			* (1+(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))))*percent);
	}

	/// <summary>
	/// First applies the buffs of the selected god. Then, for each other god whose badges are all
	/// "Y", it applies that god's same buffs; the selected-god check in each block keeps a god from
	/// being applied twice.
	/// </summary>
	public override void SetGodBuff()
	{
		
		switch (ObscuredPrefs.GetInt ("Selected_God_No")) 
		{
			case 2:
				SetGodBuff_Type (2, "Damage", 3);
			SetGodBuff_Type (2, "Reload", 3);
				break;
		case 9:
			SetGodBuff_Type (9, "Reload", 3);
			break;
			case 12:
				SetGodBuff_Type (12, "Damage", 3);
			SetGodBuff_Type (12, "Reload", 3);
				break;
		case 20:
			SetGodBuff_Type (20, "HP_Regen", 2);
			break;
		case 27:
			SetGodBuff_Type (27, "HP", 1);
			break;
		case 29:
			SetGodBuff_Type (29, "HP", 2);
			break;
		case 45:
			SetGodBuff_Type (45, "Damage", 4);
			break;
		case 46:
			SetGodBuff_Type (46, "Damage", 4);
			break;
		case 53:
			SetGodBuff_Type (53, "Damage", 5);
			SetGodBuff_Type (53, "Reload", 5);
			break;
		case 55:
			SetGodBuff_Type (55, "Damage", 4);
			break;

	
		}
		// The badge blocks mirror the switch cases, and the number of badges required differs per
		// god, from one to four.
		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (2)
			&& ObscuredPrefs.GetString ("God_2_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_2_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_2_Badge_3").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_2_Badge_4").Equals ("Y")) 
		{

			SetGodBuff_Type (2, "Damage", 3);
			SetGodBuff_Type (2, "Reload", 3);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (9)
			&& ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y")) 
		{
			SetGodBuff_Type (9, "Reload", 3);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (12)
			&& ObscuredPrefs.GetString ("God_12_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_12_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_12_Badge_3").Equals ("Y")) 
		{

			SetGodBuff_Type (12, "Damage", 3);
			SetGodBuff_Type (12, "Reload", 3);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (20)
			&& ObscuredPrefs.GetString ("God_20_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_20_Badge_2").Equals ("Y")) 
		{
			SetGodBuff_Type (20, "HP_Regen", 2);
		}

		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (27)
			&& ObscuredPrefs.GetString ("God_27_Badge_1").Equals ("Y")) 
		{
			SetGodBuff_Type (27, "HP", 1);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (29)
			&& ObscuredPrefs.GetString ("God_29_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_29_Badge_2").Equals ("Y")) 
		{
			SetGodBuff_Type (29, "HP", 2);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (45)
			&& ObscuredPrefs.GetString ("God_45_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_45_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_45_Badge_3").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_45_Badge_4").Equals ("Y")) 
		{
			SetGodBuff_Type (45, "Damage", 4);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (46)
			&& ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y")) 
		{
			SetGodBuff_Type (46, "Damage", 4);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (53)
			&& ObscuredPrefs.GetString ("God_53_Badge_1").Equals ("Y")) 
		{
			SetGodBuff_Type (53, "Damage", 5);
			SetGodBuff_Type (53, "Reload", 5);
		}


		if (!ObscuredPrefs.GetInt ("Selected_God_No").Equals (55)
			&& ObscuredPrefs.GetString ("God_55_Badge_1").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_55_Badge_2").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_55_Badge_3").Equals ("Y")
			&& ObscuredPrefs.GetString ("God_55_Badge_4").Equals ("Y")) 
		{
			SetGodBuff_Type (55, "Damage", 4);
		}




		}


	public void SetGodBuff_Type(int God_No,string BuffType,int BuffLevel)
	{
		
		// God level from prefs, raised by an item percentage and rounded: level 10 with an item
		// buff of 20 becomes 10 + 2 = 12.
		int Level = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");

		Level = Level + (Mathf.RoundToInt (Level * Common.getGodItemBuff(God_No) * 0.01f));

		switch (BuffType) 
		{

		// HP gains BuffLevel*5 per level: BuffLevel 1 at level 12 adds 60, and HP is refilled.
		case "HP":
			HP_Max += (BuffLevel * 5 * Level);
			HP = HP_Max;
			break;

		case "Reload":
			// The reload delay shrinks by BuffLevel hundredths of a second per level: BuffLevel 3
			// at level 12 cuts 0.36 s, never going below 1.0 s.
			BWC.ReloadDelay -= (BuffLevel * 0.01f * Level);
			if (BWC.ReloadDelay <= 1.0f) {
				BWC.ReloadDelay = 1.0f;
			}
			break;

		case "Damage":
			// Damage gains BuffLevel per level. An unknown BuffType changes nothing.
			BWC.Damge += (BuffLevel * 1 * Level);
			break;



		case "HP_Regen":
			// Regen gains 0.01*BuffLevel per level.
			HP_RegenPerSecond += (BuffLevel * 0.01f * Level);
			break;



		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{

		// Strips role suffixes so that NPC, baby and boss variants read the same prefs as the base
		// unit: "Slime_Archer_NPC" becomes "Archer".
		string Slime_Name = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);

		int Item_No_Selected = ObscuredPrefs.GetInt (Slime_Name + "_Item_1");



		First_Damage = Common.WeaponDamageCheck (Slime_Name, Item_No_Selected, ObscuredPrefs.GetInt (Slime_Name + "_Item_1_" + Item_No_Selected.ToString () + "_Enhance")) + 1;

		// This assigns rather than adds, so any damage buff applied before this call is replaced.
		BWC.Damge = First_Damage * Number;
	}

	public override void SetPositionBonus()
	{
		// Every listed position boosts one stat by 10%, and the Top variants also cut the ability
		// cooldown by 10%. An unknown position changes nothing.
		switch (DefencePosition) 
		{

		case "First_Top":
			BWC.ShotDelay = BWC.ShotDelay * 0.9f;
			AblityDelay = AblityDelay * 0.9f;
			break;

		case "First_Bottom":
			BWC.ShotDelay = BWC.ShotDelay * 0.9f;
			break;


		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed *  1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;

		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed *  1.1f;
			break;


		case "Last_Top":
			BWC.Damge = BWC.Damge * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;

		case "Last_Bottom":
			BWC.Damge = BWC.Damge * 1.1f;
			break;

		}
	}


	/// <summary>
	/// Per-level increments scaled by percent. At percent 1, each HP level adds 10 to both HP and
	/// max HP (HP is raised, not refilled), each speed level adds 0.3, each jump level 0.2, each
	/// arrow level 1 (rounded), and each power level 1 damage; each shot-speed level removes 0.001
	/// s from the shot delay.
	/// </summary>
	public override void SetSlimeStats(float percent)
	{
		Archer_HP_Level = ObscuredPrefs.GetInt("Archer_HP_Level");
		Archer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Archer_MOVE_SPEED_Level");
		Archer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Archer_JUMP_HEIGHT_Level");
		Archer_ARROW_COUNT_Level = ObscuredPrefs.GetInt("Archer_ARROW_COUNT_Level");
		Archer_POWER_Level = ObscuredPrefs.GetInt("Archer_POWER_Level");
		Archer_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Archer_SHOT_SPEED_Level");


		HP_Max = HP_Max+ (Archer_HP_Level * (10.0f*percent));
		HP = HP+ (Archer_HP_Level * (10.0f*percent));
	

		SLMC.Move_Speed = SLMC.Move_Speed + (Archer_MOVE_SPEED_Level * (0.3f*percent)); 
		SLMC.Jump_Height = SLMC.Jump_Height + (Archer_JUMP_HEIGHT_Level * (0.2f*percent));

		BWC.Bullet_Count_Max = BWC.Bullet_Count_Max + (Mathf.RoundToInt(Archer_ARROW_COUNT_Level * (1.0f*percent)));
		BWC.Bullet_Count = BWC.Bullet_Count + (Mathf.RoundToInt(Archer_ARROW_COUNT_Level * (1.0f * percent)));
		BWC.Damge = BWC.Damge + (Archer_POWER_Level * (1.0f * percent));
		BWC.ShotDelay = BWC.ShotDelay - (Archer_SHOT_SPEED_Level * (0.001f * percent));

	}




	/// <summary>
	/// Runs forever, ticking once per second: the cooldown counter rises, the duration counter
	/// falls, and the button shows the whole seconds left, or nothing once the ability is ready.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		while (true) 
		{
			yield return new WaitForSeconds(1.0f);
			AblityTime++;
			AblityDurationTime--;


			if (AblityDelay - AblityTime <= 0) 
			{
				Text_Button_Ability.text = "";
			} 
			else 
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString ();
			}


			// The ready state is raised once per cooldown; the "N" check stops the animations and
			// fade from repeating on each tick.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals ("N")) 
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);
				Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (true);
				Button_Ability.GetComponent<Image>().DOFade(1.0f, 0.0f);
			}




			// Restores the values saved by Ability, which also refills arrows to the old max. Any
			// stat change made while the ability was active is overwritten here.
			if (AblityDurationTime < 0 && AblityStatus == "Y") 
			{

				BWC.ShotDelay =Orgin_Gun_Shot_Delay;
				BWC.Damge = Orgin_Gun_Damage;
				BWC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				BWC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;


				Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);
				Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (false);


				// This wait pauses the loop, so ticks stop for 1.1 s and AblityStatus stays "Y",
				// which blocks Ability until it returns to "N".
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";


			}

		}
	}

	public void Ability()
	{
		// Needs the cooldown to have passed and no ability running; otherwise the call does
		// nothing.
		if (AblityTime > AblityDelay && AblityStatus == "N") 
		{

			// arr is reused for each message, so it is cleared before every new payload.
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3 (0.0f, 1.0f, 0.0f));
			arr.Add (new Vector3 (1f, 1f, 1f));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);
			Stage_Manager.SendMessage ("SkillEffect");

			BWC.ResetReload ();

			arr.Clear ();
			arr.Add ("Sound_Archer_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);

			AblityTime = 0.0f;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// The stats must be saved before the boosts below, or the restore would keep the
			// boosted values.
			Orgin_Gun_Damage = BWC.Damge;
			Orgin_Gun_Shot_Delay = BWC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = BWC.Bullet_Count_Max;

			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;

			Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive (true);
			Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);
			Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive (false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

		

			// For the duration: shots 25% faster, damage ×1.5, and a quiver of 1000000 arrows in
			// place of the normal limit.
			BWC.ShotDelay = BWC.ShotDelay * 0.75f;
			BWC.Damge = BWC.Damge * 1.5f;
			BWC.Bullet_Count_Max = 1000000;
			BWC.Bullet_Count = 1000000;

			SLMC.Move_Speed = SLMC.Move_Speed + 3.0f;
			SLMC.Jump_Height = SLMC.Jump_Height + 1.0f;




		} 
	}


	/// <summary>
	/// Clears all input flags so that Update stops aiming and firing.
	/// </summary>
	public void AllStop()
	{
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
	}

	/// <summary>
	/// "up" and "down" show the guide line at 1.6 scale and set one flag; "none" hides it and
	/// clears both flags; other strings are ignored.
	/// </summary>
	public void GunUpDownChange(string Direction)
	{
		switch (Direction) 
		{

		case "up":
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f);
			Gun_Up_YN = "Y";
			Gun_Down_YN = "N";
			break;

		case "down":
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f);
			Gun_Up_YN = "N";
			Gun_Down_YN = "Y";
			break;

		case "none":
			if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3 (0f, 0f, 0f);
			Gun_Up_YN = "N";
			Gun_Down_YN = "N";
			break;
			

		}
	}
	/// <summary>
	/// Turns at 100 degrees per second regardless of frame rate, about 1.67 degrees a frame at 60
	/// fps. Reaching the upper limit sets the angle to 90, and reaching the lower one sets it to
	/// -90. The angle is applied as a world z rotation on every call.
	/// </summary>
	public void GunUpAndDown(string UpOrDown)
	{
		
		switch (UpOrDown) 
		{
		case "up":
			if (GunAngle < GunLimitAngleUp) {
				GunAngle = GunAngle + (100.0f * Time.deltaTime);
			} else {
				GunAngle = 90f;
			}
			break;
		case "down":
			if (GunAngle > -90f) {
				GunAngle = GunAngle - (100.0f * Time.deltaTime);
			} else {
				GunAngle = -90f;
			}
			break;
		}

		Gun.transform.eulerAngles = new Vector3 (0, 0, GunAngle);

	}

	/// <summary>
	/// Takes "Y" or "N" straight into the fire flag.
	/// </summary>
	public void FireAndStop(string FireAndStop)
	{
		Gun_Fire_YN = FireAndStop;
	}

	public void Fire()
	{
		// SendMessage reaches any component on Gun that has a Fire method.
		Gun.SendMessage ("Fire");
	}

	/// <summary>
	/// Plays the death effect. For party archers, the matching portrait is marked dead and the
	/// on-screen pad destroyed; then the party slider is updated and this unit is removed.
	/// </summary>
	public override void Die()
	{
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3 (0.0f, -0.6f, 0.0f));
		Arr_Ani.Add (new Vector3 (0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);


		if (gameObject.tag.Equals ("Party")) 
		{
			if (gameObject.name == "Slime_Archer") {
				Stage_Manager.SendMessage ("SetPortraitsDie", "Archer");
				Destroy (GameObject.Find ("Archer_Pad"));
			}
			if (gameObject.name == "Slime_RedArcher") {
				Stage_Manager.SendMessage ("SetPortraitsDie", "RedArcher");
				Destroy (GameObject.Find ("RedArcher_Pad"));
			}
		}

		Stage_Manager.SendMessage ("SetPartySlider");


		Destroy (gameObject);
	}


	/// <summary>
	/// StartCoroutine runs IE_UnCallMiniPortal at once up to its first yield, so it renames and
	/// shrinks the portal found by the previous call before the new one is spawned. The rename
	/// keeps the Find below from returning the retiring portal. The count is passed before it is
	/// incremented, so names end in 0, 1, 2 and so on.
	/// </summary>
	public void CallMiniPortal()
	{
		StartCoroutine ("IE_UnCallMiniPortal", PotalUncallCount);
		PotalUncallCount++;

		arr.Clear();
		arr.Add ("Sound_ArrowPortal");
		Sound_Manager.SendMessage ("CallClip", arr);
		arr.Clear();
		arr.Add("Ani_BluePortal_Mini_Strike");
		arr.Add(Slime_Default.transform.position + new Vector3(2.0f,2.0f,0f));
		arr.Add(new Vector3(1f,1f,1f));
		arr.Add(new Vector3(-296.5f,-66f,3.9f));
		Ani_Manager.SendMessage("CallAni",arr);

		// Looks up the newly spawned portal by name, for the next call to retire.
		Ani_BluePortal_Mini_Strike = GameObject.Find ("Ani_BluePortal_Mini_Strike");
	}

	public IEnumerator IE_UnCallMiniPortal(int PotalNo)
	{
		// After a one-second shrink and rotation to zero, the retired portal is found by its
		// unique name and handed back to the animation manager.
		Ani_BluePortal_Mini_Strike.name = "Ani_BluePortal_Mini_Strike_Remove" + PotalNo;

		Ani_BluePortal_Mini_Strike.transform.DOScale (0, 1.0f);
		Ani_BluePortal_Mini_Strike.transform.DORotate (Vector3.zero, 1);
		yield return new WaitForSeconds (1.0f);

		arr.Clear();
		arr.Add("Ani_BluePortal_Mini_Strike");
		arr.Add(GameObject.Find("Ani_BluePortal_Mini_Strike_Remove" + PotalNo));
		Ani_Manager.SendMessage("UncallAni",arr);
	}


}
