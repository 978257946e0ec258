/*
 * Controls a shotgun-wielding slime: it aims and fires the child Gun object, refills ammo over
 * time, and runs a timed ability that boosts the gun and movement, then restores them. Awake finds
 * the gun, its Shotgun_Cntr, the guide line and the ability button. The Set* overrides then fold
 * saved progress, shop, rank, god and position bonuses into the gun's damage, reload and shot
 * delay, and into HP and movement. Update reads the Gun_*_YN flags that the input methods set,
 * while the IE_Ablity_Check coroutine ticks the ability countdown once per second and shares the
 * Ablity* fields with Ability().
 */
using UnityEngine;
using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

using DG.Tweening;



public class Shotgunner_Cntr : Slime_Class {
	
	/// <summary>
	/// Set in Awake from the child named "Gun"; Update, Fire and GunUpAndDown all use it, so the
	/// child must exist.
	/// </summary>
	[HideInInspector]
	public GameObject Gun = null;
	[HideInInspector]
	public Shotgun_Cntr SGC = null;

	/// <summary>
	/// Only the upward test reads this limit; reaching it snaps GunAngle to 90, and the downward
	/// limit is a fixed -90.
	/// </summary>
	[HideInInspector]
	public float GunLimitAngleUp = 90;
	/// <summary>
	/// The "Y"/"N" flags are set by GunUpDownChange, AllStop and the fire methods, and Update acts
	/// on them each frame.
	/// </summary>
	[HideInInspector]
	public string Gun_Up_YN = "N";
	[HideInInspector]
	public string Gun_Down_YN = "N";
	[HideInInspector]
	public string Gun_Fire_YN = "N";
	public string DefenceFire_YN = "N";
	
	/// <summary>
	/// Gun and movement values saved when the ability starts, so IE_Ablity_Check can put them back
	/// when it ends.
	/// </summary>
	float Orgin_Gun_Damage = 0;
	float Orgin_Gun_Shot_Delay = 0;
	float Orgin_Gun_Bullet_Count_Max = 0;
	float Orgin_Gun_Range = 0;
	float Orgin_Move_Speed = 0;
	float Orgin_Jump_Height = 0;
	
	/// <summary>
	/// Upgrade levels cached from ObscuredPrefs by SetSlimeStats.
	/// </summary>
	int Shotgunner_HP_Level = 0;
	int Shotgunner_MOVE_SPEED_Level = 0;
	int Shotgunner_JUMP_HEIGHT_Level = 0;
	int Shotgunner_BULLET_COUNT_Level = 0;
	int Shotgunner_POWER_Level = 0;
	int Shotgunner_RANGE_Level = 0;
	int Shotgunner_SHOT_SPEED_Level = 0;

	GameObject ReloadCount = null;
	/// <summary>
	/// Seconds between passive one-bullet refills (computed in Start) and the timer counted toward
	/// it in Update.
	/// </summary>
	float BulletPlusDelay = 0;
	float BulletPlusTime = 0;
	GameObject Button_Ability = null;
	Text Text_Button_Ability = null;

	void Awake() {
		Common_Awake();
		
		// The gun child is looked up before the null check, so only Guide_Line is optional. It
		// starts hidden at zero scale until GunUpDownChange enlarges it.
		if (this.transform.Find("Gun").transform.Find("Guide_Line") != null) {
			Guide_Line = this.transform.Find("Gun").transform.Find("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3(0, 0, 0);
		}
		Gun = this.transform.FindChild("Gun").gameObject;
		SGC = Gun.GetComponent<Shotgun_Cntr>();
		ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
		
		Button_Ability = Shotgunner_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
	}
	
	void Start() {
		Slime_Common_Start();
		Image SR = Button_Ability.GetComponent<Image>();
		// A zero-duration DOFade applies at once, dimming the ability button to half alpha to show
		// the ability is not ready.
		SR.DOFade(0.5f, 0);
		

		// Refill spacing spreads two reload delays over a full magazine, e.g. ReloadDelay 3 and
		// Bullet_Count_Max 6 give (3*2)/6 = 1 second per bullet. It is computed once, so later
		// stat changes do not alter it.
		BulletPlusDelay = (SGC.ReloadDelay * 2f) / SGC.Bullet_Count_Max;
	}
	
	void Update() {
		Slime_Common_Update();

		// The timer keeps growing while the magazine is full, so after a shot the first missing
		// bullet can come back on the very next frame.
		BulletPlusTime += 1 * Time.deltaTime;
		// Only in "Bot" mode does this class count down the gun's reload timer and call
		// ResetReload once it drops below zero.
		if (ChangeStatus.Equals("Bot")) {
			if (SGC.ReloadTime >= 0) {
				if (SGC.Reloading_YN.Equals("Y")) {
					SGC.ReloadTime -= 1 * Time.deltaTime;
					if (SGC.ReloadTime < 0) {
						SGC.ResetReload();
					}
				}
			}
		}
		// Adds one bullet per elapsed delay, but never during a reload and never past
		// Bullet_Count_Max.
		if (SGC.Bullet_Count < SGC.Bullet_Count_Max && SGC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay) {
			BulletPlusTime = 0;
			SGC.Bullet_Count += 1;
		}

		if (Gun_Up_YN == "Y") {
			GunUpAndDown("up");
		}
		if (Gun_Down_YN == "Y") {
			GunUpAndDown("down");
		}
		// Firing is held while the gun is reloading, even if the fire flag stays "Y".
		if (Gun_Fire_YN == "Y") {
			if (SGC.Reloading_YN != "Y") {
				Fire();
			}
		}
	}
	
	//슬라임별 레벨 데미지
	public override void SetSlimeLevelDamage(float percent) {
		// Adds 0.3 damage and 1 HP per saved Shotgunner_Level, scaled by percent, and refills HP
		// to the new maximum.
		SGC.Damge = SGC.Damge + ((ObscuredPrefs.GetInt("Shotgunner_Level") * 0.3f) * percent);
		HP_Max = HP_Max + ((ObscuredPrefs.GetInt("Shotgunner_Level") * 1f) * percent);
		HP = HP_Max;
	}
	//상점버프
	public override void SetShopBuff(float percent) {
		// Each shop buff level adds 10% (times percent) of the current value, e.g.
		// Buff_Damage_Shotgunner 2 with percent 1 turns 10 damage into 12.
		SGC.Damge = SGC.Damge + (SGC.Damge * ((ObscuredPrefs.GetInt("Buff_Damage_Shotgunner") * 0.1f) * percent));
		AblityDuration = AblityDuration + (AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_Shotgunner") * 0.1f) * percent));
		HP_Max = HP_Max + (HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Shotgunner") * 0.1f) * percent));
		HP = HP_Max;
	}
	//패시브 버프 획득 공속, 데미지
	public override void SetCollectGodBuff(float percent) {
		SGC.Damge = SGC.Damge + (SGC.Damge * Common.getCollectDamageBuff() * percent);
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
	}
	//계급 보너스 버프
	public override void SetRankBuff(float percent) {
		// With Shotgunner_Rank 2, Rank_Damage_Int 5 and Buff_Slime_Rank 1, the factor is
		// 0.01*10*1.1 = 0.11, so damage grows by 11% times percent.
		SGC.Damge = SGC.Damge + (SGC.Damge * ((0.01f * (ObscuredPrefs.GetInt("Shotgunner_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent));
	}
	//God Item
	public override void SetGodBuff() {
		// The selected god's buffs are applied here. The checks below add buffs from other gods
		// whose badges are all "Y", skipping the selected god so its buffs are not applied twice.
		switch (ObscuredPrefs.GetInt("Selected_God_No")) {
		case 1 : SetGodBuff_Type(1, "Damage", 3); SetGodBuff_Type(1, "Reload", 3); break;
		case 6 : SetGodBuff_Type(6, "Damage", 3); SetGodBuff_Type(6, "Reload", 3); break;
		case 14 : SetGodBuff_Type(14, "HP", 3); break;
		case 20 : SetGodBuff_Type(20, "HP_Regen", 2); break;
		case 21 : SetGodBuff_Type(21, "Damage", 2); break;
		case 27 : SetGodBuff_Type(27, "HP", 1); break;
		case 39 : SetGodBuff_Type(39, "Damage", 3); break;
		case 44 : SetGodBuff_Type(44, "HP_Regen", 1); break;
		case 45 : SetGodBuff_Type(45, "Damage", 4); break;
		case 50 : SetGodBuff_Type(50, "Damage", 5); SetGodBuff_Type(50, "Reload", 5); break;
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(1) && ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y")) {
			SetGodBuff_Type(1, "Damage", 3);
			SetGodBuff_Type(1, "Reload", 3);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(6) && ObscuredPrefs.GetString("God_6_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_6_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_6_Badge_3").Equals("Y")) {
			SetGodBuff_Type(6, "Damage", 3);
			SetGodBuff_Type(6, "Reload", 3);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(14) && ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) {
			SetGodBuff_Type(14, "HP", 3);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(20) && ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y")) {
			SetGodBuff_Type(20, "HP_Regen", 2);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(21) && ObscuredPrefs.GetString("God_21_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_21_Badge_2").Equals("Y")) {
			SetGodBuff_Type(21, "Damage", 2);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(27) && ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y")) {
			SetGodBuff_Type(27, "HP", 1);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(39) && ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y")) {
			SetGodBuff_Type(39, "Damage", 3);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(44) && ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y")) {
			SetGodBuff_Type(44, "HP_Regen", 1);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45) && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")) {
			SetGodBuff_Type(45, "Damage", 4);
		} 
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(50) && ObscuredPrefs.GetString("God_50_Badge_1").Equals("Y")) {
			SetGodBuff_Type(50, "Damage", 5);
			SetGodBuff_Type(50, "Reload", 5);
		}
	}
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		// The stored god level is raised by a percentage from getGodItemBuff, e.g. level 10 with a
		// value of 20 gives 10 + RoundToInt(2) = 12.
		int GodLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		GodLevel = GodLevel + Mathf.RoundToInt(GodLevel * Common.getGodItemBuff(God_No) * 0.01f);
		switch (BuffType) {
		// With BuffLevel 3 and GodLevel 12: HP adds 180, Damage adds 10.8, Reload subtracts 0.36
		// but not below 1, and HP_Regen adds 0.36 per second.
		case "HP" : HP_Max = HP_Max + (BuffLevel * 5 * GodLevel); HP = HP_Max; break;
		case "Reload" : SGC.ReloadDelay = SGC.ReloadDelay - (BuffLevel * 0.01f * GodLevel); if (SGC.ReloadDelay <= 1) { SGC.ReloadDelay = 1;} break;
		case "Damage" : SGC.Damge = SGC.Damge + (BuffLevel * 0.3f * GodLevel); break;
		case "HP_Regen" : HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.01f * GodLevel); break;
		}
	}

	//무기 강화, 업글
	public override void SetSlimeWeaponEnhanceAndGrade(float Number) {
		// Strips the prefix and suffixes from the object name, e.g. "Slime_Shotgunner_NPC" becomes
		// "Shotgunner", to build the prefs keys for the equipped item.
		string Key = this.name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
		int Item_1 = ObscuredPrefs.GetInt(Key + "_Item_1");
		First_Damage = Common.WeaponDamageCheck(Key, Item_1, ObscuredPrefs.GetInt(Key + "_Item_1_" + Item_1.ToString() + "_Enhance")) + 1;

		// Damage is assigned, not added, so any damage bonus applied before this call is replaced.
		SGC.Damge = First_Damage * Number;
	} 
	//진영 보너스
	public override void SetPositionBonus() {
		// Position names not listed leave all stats unchanged. The bonuses multiply, so a 0.9 shot
		// delay makes the gun fire about 11% faster.
		switch (DefencePosition) {
		case "First_Top" : SGC.ShotDelay = SGC.ShotDelay * 0.9f; AblityDelay = AblityDelay * 0.9f; break;
		case "First_Bottom" : SGC.ShotDelay = SGC.ShotDelay * 0.9f; break;
		case "Second_Top" : SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
		case "Second_Bottom" : SLMC.Move_Speed = SLMC.Move_Speed * 1.1f; break;
		case "Last_Top" : SGC.Damge = SGC.Damge * 1.1f; AblityDelay = AblityDelay * 0.9f; break;
		case "Last_Bottom" : SGC.Damge = SGC.Damge * 1.1f; break;
		}
	}
	
	//슬라임 스탯
	public override void SetSlimeStats(float percent) {
		Shotgunner_HP_Level = ObscuredPrefs.GetInt("Shotgunner_HP_Level");
		Shotgunner_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Shotgunner_MOVE_SPEED_Level");
		Shotgunner_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Shotgunner_JUMP_HEIGHT_Level");
		Shotgunner_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Shotgunner_BULLET_COUNT_Level");
		Shotgunner_POWER_Level = ObscuredPrefs.GetInt("Shotgunner_POWER_Level");
		Shotgunner_RANGE_Level = ObscuredPrefs.GetInt("Shotgunner_RANGE_Level");
		Shotgunner_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Shotgunner_SHOT_SPEED_Level");
		
		// HP and HP_Max rise by the same amount, keeping current damage taken, e.g. HP level 3 at
		// percent 1 adds 30 to both.
		HP_Max = HP_Max + (Shotgunner_HP_Level * (10f * percent));
		HP = HP + (Shotgunner_HP_Level * (10f * percent));
		SLMC.Move_Speed = SLMC.Move_Speed + (Shotgunner_MOVE_SPEED_Level * (0.3f * percent));
		SLMC.Jump_Height = SLMC.Jump_Height + (Shotgunner_JUMP_HEIGHT_Level * (0.2f * percent));
		// Bullet gains are rounded per call, e.g. level 3 at percent 0.4 gives RoundToInt(1.2) = 1
		// extra bullet.
		SGC.Bullet_Count_Max = SGC.Bullet_Count_Max + Mathf.RoundToInt(Shotgunner_BULLET_COUNT_Level * (1 * percent));
		SGC.Bullet_Count = SGC.Bullet_Count + Mathf.RoundToInt(Shotgunner_BULLET_COUNT_Level * (1 * percent));
		SGC.Damge = SGC.Damge + (Shotgunner_POWER_Level * (0.3f * percent));
		SGC.Bullet_Speed = SGC.Bullet_Speed + (Shotgunner_RANGE_Level * (0.05f * percent));
		// Each shot-speed level shortens the delay between shots by 0.013 seconds times percent.
		SGC.ShotDelay = SGC.ShotDelay - (Shotgunner_SHOT_SPEED_Level * (0.013f * percent));
	}

	public override IEnumerator IE_Ablity_Check() {
		while(true) {
			// Ticks once per second, so the countdown text and the ready and end checks only
			// change on whole seconds.
			yield return new WaitForSeconds(1);

			AblityTime += 1;
			AblityDurationTime -= 1;
			if(AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = "";
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}

			// AbilityReadyStatus makes the ready animations and the button brightening happen only
			// once per cooldown.
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Image SR = Button_Ability.GetComponent<Image>(); SR.DOFade(1.0f, 0);
			}

			// Restoring Bullet_Count to the saved maximum also leaves a full magazine when the
			// ability ends.
			if (AblityDurationTime < 0 && AblityStatus == "Y") {
				
				SGC.ShotDelay = Orgin_Gun_Shot_Delay;
				SGC.Damge = Orgin_Gun_Damage;
				SGC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				SGC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SGC.Bullet_Speed = Orgin_Gun_Range;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				
				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				
				
				// During this pause the loop stops counting and AblityStatus stays "Y", so
				// Ability() cannot start again until it finishes.
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
				
			}
		}
	}

	//어빌리티
	public void Ability() {
		// Needs both the cooldown passed and no active or ending ability; otherwise the call does
		// nothing.
		if (AblityTime > AblityDelay && AblityStatus == "N") {
			arr.Clear(); arr.Add("Ani_Power"); arr.Add(Slime_Default.transform.position + new Vector3(0f, 1, 0f)); arr.Add(new Vector3(1f, 1f, 1f));  
			Ani_Manager.SendMessage("CallAni", arr);
			arr.Clear(); arr.Add("Sound_HeartBeat"); Sound_Manager.SendMessage("CallClip", arr);
			
			Stage_Manager.SendMessage("SkillEffect");
			
			SGC.ResetReload();
			
			arr.Clear(); arr.Add("Sound_Shotgunner_Ability"); Sound_Manager.SendMessage("CallClip", arr);
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			

			//백업
			Orgin_Gun_Damage = SGC.Damge;
			Orgin_Gun_Shot_Delay = SGC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = SGC.Bullet_Count_Max;
			Orgin_Gun_Range = SGC.Bullet_Speed;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			

			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Image SR = Button_Ability.GetComponent<Image>(); SR.DOFade(0.5f, 0);
			
			// E.g. a 0.6 s shot delay becomes 0.4 s and 10 damage becomes 15. The million-bullet
			// magazine makes reloads practically never needed while the ability lasts.
			SGC.ShotDelay = SGC.ShotDelay / 1.5f;
			SGC.Damge = SGC.Damge * 1.5f;
			SGC.Bullet_Count_Max = 1000000; SGC.Bullet_Count = 1000000;
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
		}
	}
	
	
	//All Stop : 모든 동작 멈춤
	public void AllStop() {
		// Stops aiming only; Gun_Fire_YN keeps its value, so any ongoing firing continues.
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
	}
	
	//가이드 라인
	public void GunUpDownChange(string Direction) {
		// "up" and "down" show the guide line and set one aim flag; "none" hides it and clears
		// both. Other strings change nothing.
		switch (Direction) {
		case "up" : if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(3.2f, 3.2f, 3.2f); Gun_Up_YN = "Y"; Gun_Down_YN = "N"; break;
		case "down" : if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(3.2f, 3.2f, 3.2f); Gun_Up_YN = "N"; Gun_Down_YN = "Y"; break;
		case "none" : if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(0, 0, 0); Gun_Up_YN = "N"; Gun_Down_YN = "N"; break;
		}
	}
	
	public void GunUpAndDown(string UpOrDown) {
		switch (UpOrDown) {
		// Turns the gun at 100 degrees per second, scaled by frame time, so aiming speed does not
		// depend on frame rate.
		case "up" : if (GunAngle < GunLimitAngleUp) { GunAngle += 100f * Time.deltaTime; } else { GunAngle = 90; } break;
		case "down" : if (GunAngle > -90) { GunAngle += -100f * Time.deltaTime; } else { GunAngle = -90; } break;
		}
		Gun.transform.eulerAngles = new Vector3(0, 0, GunAngle);
	}
	
	//무기 발사
	public void FireAndStop(string FireAndStop) {
		// Both methods set the same fire flag and differ only in the DefenceFire_YN value they
		// record.
		DefenceFire_YN = "N";
		Gun_Fire_YN = FireAndStop;
	}
	public void DefenceFireAndStop(string FireAndStop) {
		DefenceFire_YN = "Y";
		Gun_Fire_YN = FireAndStop;
	}
	
	public void Fire() {
		// SendMessage calls Fire on the components of the Gun object, which holds the
		// Shotgun_Cntr.
		Gun.SendMessage("Fire");
	}
	
	//사망
	public override void Die() {
		// Spawns the death animation a little below the body, then updates the stage UI before
		// destroying this object.
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0f, -0.3f, 0f));
		Arr_Ani.Add(new Vector3(0.4f, 0.4f, 0.4f));
		Ani_Manager.SendMessage("CallAni", Arr_Ani);
		
		// Only a party member has a control pad and a portrait to remove.
		if (this.gameObject.tag.Equals("Party")) {
			Stage_Manager.SendMessage("SetPortraitsDie", "Shotgunner");
			Destroy(GameObject.Find("Shotgunner_Pad"));
		}
		
		Stage_Manager.SendMessage("SetPartySlider");		

		Destroy(this.gameObject);
	}
}
