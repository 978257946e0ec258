/*
 * Runs a slime that fights through a child turret by refilling the turret's bullets, counting down
 * its reload and firing it. Each frame, Update adds one bullet at a time outside reloading, counts
 * the reload down in "Bot" mode, and fires the turret while Turret_Fire_YN is "Y". The stat
 * overrides read saved levels from ObscuredPrefs and change the Turret_Cntr's damage, reload, shot
 * delay and ammo, as well as HP and movement. Call order matters, because percentage buffs scale
 * whatever value is current and SetSlimeWeaponEnhanceAndGrade overwrites damage outright. Ability
 * saves the current stats before boosting them, and IE_Ablity_Check writes the gun and move values
 * back when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public class Turreter_Cntr : Slime_Class
{
	[HideInInspector]
	public GameObject Turret;
	/// <summary>
	/// Turret_Cntr on the child "Turret"; it holds every gun stat this class reads or changes.
	/// </summary>
	private Turret_Cntr TC;
	/// <summary>
	/// Snapshot fields filled by Ability just before its boosts; IE_Ablity_Check copies the gun and
	/// move-speed values back when the ability ends.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private int Turreter_HP_Level;
	private int Turreter_MOVE_SPEED_Level;
	private int Turreter_BULLET_COUNT_Level;
	private int Turreter_POWER_Level;
	private int Turreter_RANGE_Level;
	private int Turreter_SHOT_SPEED_Level;
	private GameObject ReloadCount;
	/// <summary>
	/// Seconds between single-bullet refills, computed once in Start.
	/// </summary>
	private float BulletPlusDelay;
	private float BulletPlusTime;
	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	/// <summary>
	/// "Y" makes Update call Fire every frame; any other value turns the fire animation off each
	/// frame.
	/// </summary>
	public string Turret_Fire_YN = "N";
	
	
	private void Awake()
	{
		Common_Awake();
		Turret = base.transform.FindChild("Turret").gameObject;
		TC = Turret.GetComponent<Turret_Cntr>();
		ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
		Button_Ability = Turreter_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
	}
	
	
	private void Start()
	{
		Slime_Common_Start();
		// A zero-length fade sets the ability button to half alpha at once; it goes to full alpha
		// only when the ability becomes ready.
		Button_Ability.GetComponent<Image>().DOFade(0.5F, 0F);
		// ReloadDelay 3 and Bullet_Count_Max 30 give 3 * 2 / 30 = 0.2 s per bullet, so an empty
		// clip refills in 6 s. The value uses whatever the two fields hold when Start runs.
		BulletPlusDelay = TC.ReloadDelay * 2F / TC.Bullet_Count_Max;
	}
	
	
	private void Update()
	{
		Slime_Common_Update();
		// This timer runs every frame, even when the clip is full, so the first refill after
		// firing can come at once.
		BulletPlusTime += 1F * Time.deltaTime;
		
		// The reload countdown runs here only in "Bot" mode; once ReloadTime drops below zero,
		// ResetReload ends the reload.
		if(ChangeStatus.Equals("Bot") && TC.ReloadTime >= 0F && TC.Reloading_YN.Equals("Y"))
		{
			TC.ReloadTime -= 1F * Time.deltaTime;
			if(TC.ReloadTime < 0F)
			{
				TC.ResetReload();
			}
		}
		
		// Outside reloading, one bullet is added per BulletPlusDelay. Resetting the timer to zero
		// drops any leftover fraction of a second.
		if(TC.Bullet_Count < TC.Bullet_Count_Max && TC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay)
		{
			BulletPlusTime = 0F;
			TC.Bullet_Count += 1;
		}
		
		
		
		
		if(Turret_Fire_YN == "Y")
		{
			Fire();
		}
		else
		{
			TC.FireAnimationOnOff(false);
		}
	}
	
	
	
	
	public override void SetSlimeLevelDamage(float percent)
	{
		// With Turreter_Level 10 and percent 1, damage rises by 3 and HP_Max by 10, and HP is
		// refilled to the new maximum.
		TC.Damage = TC.Damage + (ObscuredPrefs.GetInt("Turreter_Level") * 0.3F * percent);
		HP_Max = HP_Max + (ObscuredPrefs.GetInt("Turreter_Level") * 1 * percent);
		HP = HP_Max;
	}
	
	
	
	
	
	public override void SetShopBuff(float percent)
	{
		// Each shop level adds 10% of the current damage, duration and HP, so calling this after other
		// damage buffs compounds them.
		TC.Damage = TC.Damage + (TC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Turreter") * 0.1F) * percent);
		AblityDuration = AblityDuration + (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Turreter") * 0.1F) * percent);
		HP_Max = HP_Max + (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Turreter") * 0.1F) * percent);
		HP = HP_Max;
	}
	
	
	
	
	
	public override void SetCollectGodBuff(float percent)
	{
		// The collect buffs raise damage by a fraction of itself and shorten AblityDelay by a
		// fraction of itself.
		TC.Damage = TC.Damage + (TC.Damage * Common.getCollectDamageBuff () * percent);
		AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff () * percent);
	}
	
	
	
	
	public override void SetRankBuff(float percent)
	{
		// With rank 5, Rank_Damage_Int 2 and Buff_Slime_Rank 2, the factor is 0.01 * 5 * 2 * 1.2 =
		// 0.12, so at percent 1 damage is multiplied by 1.12.
		TC.Damage = TC.Damage + (TC.Damage * (0.01F * (ObscuredPrefs.GetInt("Turreter_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1F * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);
	}
	

	
	
	public override void SetGodBuff()
	{
		// The selected god's buffs go first. Each later check applies another god's buffs only
		// when all of that god's listed badges are "Y", and it skips the selected god so its buffs
		// are not added twice.
		switch (ObscuredPrefs.GetInt("Selected_God_No")) {
		case 1:
			SetGodBuff_Type(1, "Damage", 3);
			SetGodBuff_Type(1, "Reload", 3);
			break;
		case 5:
			SetGodBuff_Type(5, "Damage", 3);
			SetGodBuff_Type(5, "Reload", 3);
			break;
		case 7:
			SetGodBuff_Type(7, "Damage", 3);
			SetGodBuff_Type(7, "Reload", 3);
			break;
		case 11:
			SetGodBuff_Type(11, "HP", 3);
			SetGodBuff_Type(11, "HP_Regen", 3);
			break;
		case 19:
			SetGodBuff_Type(19, "Damage", 1);
			SetGodBuff_Type(19, "HP", 1);
			break;
		case 34:
			SetGodBuff_Type(34, "Damage", 1);
			break;
		case 35:
			SetGodBuff_Type(35, "HP_Regen", 1);
			break;
		case 45:
			SetGodBuff_Type(45, "Damage", 4);
			break;
		case 46:
			SetGodBuff_Type(46, "Damage", 4);
			break;
		case 54:
			SetGodBuff_Type(54, "Damage", 4);
			break;
		}
		
		// 하나의 신만 선택가능 할 수 있게 했음 (위의 코드까지만하면)
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(1) && ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(1, "Damage", 3);
			SetGodBuff_Type(1, "Reload", 3);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(5) && ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y"))
		{
			SetGodBuff_Type(5, "Damage", 3);
			SetGodBuff_Type(5, "Reload", 3);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(7) && ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y"))
		{
			SetGodBuff_Type(7, "Damage", 3);
			SetGodBuff_Type(7, "Reload", 3);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(11) && ObscuredPrefs.GetString("God_11_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_11_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(11, "HP", 3);
			SetGodBuff_Type(11, "HP_Regen", 3);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(19) && ObscuredPrefs.GetString("God_19_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(19, "Damage", 1);
			SetGodBuff_Type(19, "HP", 1);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(34) && ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(34, "Damage", 1);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(35) && ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y"))
		{
			SetGodBuff_Type(35, "HP_Regen", 1);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45) && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(45, "Damage", 4);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(46, "Damage", 4);
		}
		if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54) && ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
		{
			SetGodBuff_Type(54, "Damage", 4);
		}
	
	}
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		// The item buff is a percentage of the god level, rounded. For example, level 20 with a 15
		// buff becomes 20 + round(3) = 23.
		int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		God_Level += Mathf.RoundToInt(God_Level * Common.getGodItemBuff (God_No) * 0.01f); // 아이템 신 스탯 상승
		switch (BuffType)
		{
		case "HP":
			// BuffLevel 3 at god level 23 adds 3 * 5 * 23 = 345 HP and refills HP.
			HP_Max = HP_Max + (BuffLevel * 5 * God_Level);
			HP = HP_Max;
			break;
		case "Reload":
			// BuffLevel 3 at level 23 cuts 0.69 s from the reload delay, which is never left below
			// 1 s.
			TC.ReloadDelay = TC.ReloadDelay - (BuffLevel * 0.01F * God_Level);
			if(TC.ReloadDelay <= 1F) { TC.ReloadDelay = 1F; }
			break;
		case "Damage":
			// BuffLevel 4 at level 23 adds 4 * 0.3 * 23 = 27.6 damage.
			TC.Damage = TC.Damage + (BuffLevel * 0.3F * 1 * God_Level);
			break;
		case "HP_Regen":
			HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.01F * God_Level);
			break;
		}
	}
	
	
	
	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips name parts to get the prefs key base; for example, "Slime_Turreter_NPC" becomes
		// "Turreter".
		string SlimeName = name.Replace("Slime_", "").Replace("_NPC", "").Replace("_Baby", "").Replace("_Boss", "");
		int ItemNo = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
		// Damage becomes the equipped item's damage at its enhance level plus 1, scaled by Number.
		// This assigns TC.Damage instead of adding to it, so damage buffs applied before this call
		// are replaced.
		First_Damage = Common.WeaponDamageCheck(SlimeName, ItemNo, ObscuredPrefs.GetInt(SlimeName + "_Item_1_" + ItemNo.ToString() + "_Enhance")) + 1;
		TC.Damage = First_Damage * Number;
	}
	
	
	
	public override void SetPositionBonus()
	{
		// Each position gives one stat bonus, and the Top positions also shorten the ability
		// cooldown by 10%; any other position gets nothing.
		switch (DefencePosition)
		{
		case "First_Top":
			TC.ShotDelay = TC.ShotDelay * 0.9F;
			AblityDelay = AblityDelay * 0.9F;
			break;
		case "First_Bottom":
			TC.ShotDelay = TC.ShotDelay * 0.9F;
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1F;
			AblityDelay = AblityDelay * 0.9F;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1F;
			break;
		case "Last_Top":
			TC.Damage = TC.Damage * 1.1F;
			AblityDelay = AblityDelay * 0.9F;
			break;
		case "Last_Bottom":
			TC.Damage = TC.Damage * 1.1F;
			break;
		}
	}
	
	
	
	
	public override void SetSlimeStats(float percent)
	{
		Turreter_HP_Level = ObscuredPrefs.GetInt("Turreter_HP_Level");
		Turreter_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Turreter_MOVE_SPEED_Level");
		Turreter_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Turreter_BULLET_COUNT_Level");
		Turreter_POWER_Level = ObscuredPrefs.GetInt("Turreter_POWER_Level");
		Turreter_RANGE_Level = ObscuredPrefs.GetInt("Turreter_RANGE_Level");
		Turreter_SHOT_SPEED_Level = ObscuredPrefs.GetInt("Turreter_SHOT_SPEED_Level");
		
		// Current HP grows by the same 10 per level as the maximum; it is not refilled to the
		// maximum.
		HP_Max = HP_Max + (Turreter_HP_Level * 10);
		HP = HP + (Turreter_HP_Level * 10);
		SLMC.Move_Speed = SLMC.Move_Speed + (Turreter_MOVE_SPEED_Level * (0.3F * percent));
		// Level 3 at percent 1 raises the maximum by 6 bullets and the current count by 3, each
		// rounded to a whole number. The power bonus below ignores percent.
		TC.Bullet_Count_Max = TC.Bullet_Count_Max + (Mathf.RoundToInt(Turreter_BULLET_COUNT_Level * (2 * percent)));
		TC.Bullet_Count = TC.Bullet_Count + (Mathf.RoundToInt(Turreter_BULLET_COUNT_Level * (1 * percent)));
		TC.Damage = TC.Damage + (Turreter_POWER_Level * 0.3F * 1);
		TC.Bullet_Speed_x = TC.Bullet_Speed_x + (Turreter_RANGE_Level * (0.05F * percent));
		TC.Bullet_Speed_y = TC.Bullet_Speed_y + (Turreter_RANGE_Level * (0.05F * percent));
		// Level 10 at percent 1 takes 0.02 s off the shot delay.
		TC.ShotDelay = TC.ShotDelay - (Turreter_SHOT_SPEED_Level * (0.002F * percent));
	}
	
	
	
	
	
	

	
	/// <summary>
	/// Loops for the life of the coroutine, ticking the cooldown and duration timers by one second
	/// per pass.
	/// </summary>
	public override IEnumerator IE_Ablity_Check()
	{
		
		while(true)
		{
			yield return new WaitForSeconds(1.0f);
			AblityTime += 1.0f;
			AblityDurationTime -= 1.0f;
			// The label shows whole seconds left and goes blank once ready; with delay 20 and time
			// 7.5 it shows "12".
			if(AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = "";
			}
			else
			{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}
			
			// AbilityReadyStatus makes this run once per cooldown; Ability sets it back to "N".
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")) 
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

				Button_Ability.GetComponent<Image> ().DOFade (1f, 0.0F);
			}
			
			
			// Restores the saved gun and move stats and refills the clip to the restored maximum.
			// During the 1.1 s wait, AblityStatus stays "Y" and AblityTime does not advance, so
			// Ability cannot start again yet.
			if(AblityDurationTime < 0 && AblityStatus == "Y")
			{
				TC.ShotDelay = Orgin_Gun_Shot_Delay;
				TC.Damage = Orgin_Gun_Damage;
				TC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				TC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				
				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
		}
	}
	
	public void Ability()
	{
		// Needs the cooldown to be over and no ability running; AbilityReadyStatus is not checked
		// here.
		if(AblityTime > AblityDelay && AblityStatus == "N")
		{
			arr.Clear();arr.Add("Ani_Power");arr.Add(Slime_Default.transform.position + new Vector3(0, 1f, 0));arr.Add(new Vector3(1, 1, 1));
			Ani_Manager.SendMessage("CallAni", arr);
			arr.Clear();arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);
			Stage_Manager.SendMessage("SkillEffect");
			TC.ResetReload();
			
			arr.Clear();arr.Add("Sound_Turreter_Ability");
			Sound_Manager.SendMessage("CallClip", arr);
			
			
			// Restarts the cooldown from zero and starts the duration countdown at AblityDuration.
			AblityTime = 0;AblityDurationTime = AblityDuration;AblityStatus = "Y";AbilityReadyStatus = "N";
			
			// The snapshot is taken before the boosts, so the restore returns the values as they
			// were before the ability. Other changes made to these stats during the ability are
			// overwritten by that restore.
			Orgin_Gun_Damage = TC.Damage;
			Orgin_Gun_Shot_Delay = TC.ShotDelay;
			Orgin_Gun_Bullet_Count_Max = TC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image> ().DOFade (0.5F, 0.0F);
			
			// The boosts are 25% shorter shot delay, 1.5 times damage, a huge clip and 3 more move
			// speed.
			TC.ShotDelay = TC.ShotDelay * 0.75F;
			TC.Damage = TC.Damage * 1.5F;
			TC.Bullet_Count_Max = 100000;
			TC.Bullet_Count = 100000;
			// 리로딩 초기화 때문에 최대값 엄청 줌 (무적총)
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			
		}
		
	}
	
	public void AllStop()
	{
		// Clearing the flag stops Update from firing. The AllStop message is forwarded only while
		// the turret object is active.
		Turret_Fire_YN = "N";
		if(Stage_Manager != null)
		{
			Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
		}
		if(Turret.active == true)
		{
			Turret.SendMessage("AllStop");
		}
	}
	
	public void TurretFireAndStop(string FireAndStop)
	{
		// The normal fire input restores the turret's base spread; the wide variant multiplies it
		// by 2.5.
		TC.RandomAmount = TC.Orgin_RandomAmount;
		Turret_Fire_YN = FireAndStop;
		// "Y" only starts the animation, and not while reloading; the actual shots come from
		// Update calling Fire.
		if(FireAndStop == "Y")
		{
			// Fire 대신에 FireAnimation만 실행시켜주자 - Fire는 Update에서 돌리고있음.
			if(TC.Reloading_YN != "Y")
				Turret.SendMessage("FireAnimationOnOff", true);
		}
		else
		{
			Turret.SendMessage("FireAnimationOnOff", false);
			Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
		}
	}
	
	public void TurretWideFireAndStop(string FireAndStop)
	{
		// The wide fire input spreads shots 2.5 times as far as the base RandomAmount.
		TC.RandomAmount = TC.Orgin_RandomAmount * 2.5F;
		Turret_Fire_YN = FireAndStop;
		if(FireAndStop == "Y")
		{
			// Fire 대신에 FireAnimation만 실행시켜주자 - Fire는 Update에서 돌리고있음.
			if(TC.Reloading_YN != "Y")
				Turret.SendMessage("FireAnimationOnOff", true);
		}
		else
		{
			Turret.SendMessage("FireAnimationOnOff", false);
			Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
		}
	}
	
	public void Fire()
	{
		// Goes through SendMessage, so every component on the turret object with a Fire method
		// receives it.
		Turret.SendMessage("Fire");
	}
	
	
	
	
	public override void Die()
	{
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -1.0f, 0));
		Arr_Ani.Add(new Vector3(0.8F, 0.8F, 0.8F));
		Ani_Manager.SendMessage("CallAni", Arr_Ani);
		
		// Only a party member clears its portrait and destroys the pad; every death refreshes the
		// party slider and destroys this object.
		if(gameObject.tag.Equals("Party"))
		{
			Stage_Manager.SendMessage("SetPortraitsDie", "Turreter");
			Destroy(GameObject.Find("Turreter_Pad"));
		}
		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(gameObject);
	}
}
