/*
 * Runs the sniper slime, which is a Slime_Class that owns a child Snipergun and its
 * Snipergun_Cntr. Each frame it refills bullets one at a time, and in "Bot" mode it also counts
 * down the gun's reload. The stat setters read saved levels and buffs from ObscuredPrefs and add
 * to or scale gun damage, HP, speed and cooldown. Their order matters because
 * SetSlimeWeaponEnhanceAndGrade assigns damage outright while the others build on the current
 * value. Ability snapshots the current stats into the Orgin_* fields and then boosts them.
 * IE_Ablity_Check counts the cooldown and duration each second and restores the snapshot when the
 * ability ends.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

public class Sniper_Cntr : Slime_Class {
	[HideInInspector] public GameObject Snipergun; // 보유한 무기
	[HideInInspector] public Snipergun_Cntr SPGC; // 보유한 무기
	
	/// <summary>
	/// Ability fills these before it applies its boost, and IE_Ablity_Check writes them back once
	/// AblityDurationTime drops below zero.
	/// </summary>
	private float Orgin_Gun_Damage; // 스킬 쓸때 무기 할퀴기 원상복귀 값
	private float Orgin_Gun_Range_Max; // 스킬 쓸때 무기 할퀴기 원상복귀 값
	private float Orgin_Gun_Bullet_Count_Max; // 스킬 쓸때 무기 할퀴기 원상복귀 값
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	
	#region 공유값 적용
	/// <summary>
	/// Filled from saved prefs in SetSlimeStats.
	/// </summary>
	private int Sniper_HP_Level;
	private int Sniper_MOVE_SPEED_Level;
	private int Sniper_JUMP_HEIGHT_Level;
	private int Sniper_BULLET_COUNT_Level;
	private int Sniper_POWER_Level;
	private int Sniper_RANGE_Level;
	#endregion
	
	private GameObject ReloadCount;
	/// <summary>
	/// Seconds between single-bullet refills, set once in Start, and the time gathered toward the
	/// next refill.
	/// </summary>
	private float BulletPlusDelay;
	private float BulletPlusTime;
	
	
	//스킬 버튼 선언
	private GameObject Button_Ability;
	private Text Text_Button_Ability;
	
	// Use this for initialization
	void Awake () {
		Common_Awake ();
		Snipergun = transform.FindChild("Snipergun").gameObject;
		SPGC = Snipergun.GetComponent<Snipergun_Cntr> ();
		
		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		
		Button_Ability = Sniper_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();
	}
	
	// Use this for initialization
	void Start () {
		Slime_Common_Start ();
		// A zero-length DOFade sets the alpha at once, and half alpha marks the ability as not
		// ready.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);
		// This is computed once from the values present when Start runs. For example, a
		// ReloadDelay of 3 and a Bullet_Count_Max of 5 give one bullet every 1.2 s.
		BulletPlusDelay = SPGC.ReloadDelay * 2 / SPGC.Bullet_Count_Max;
	}
	
	// Update is called once per frame
	void Update () {
		Slime_Common_Update ();
		// The timer keeps growing while the magazine is full, so the first bullet after a shot can
		// come back on the very next frame.
		BulletPlusTime += 1 * Time.deltaTime;
		
		// This class advances ReloadTime only in "Bot" mode and calls ResetReload once the time
		// goes below zero.
		if (ChangeStatus.Equals ("Bot")) {
			if (SPGC.ReloadTime >= 0 && SPGC.Reloading_YN.Equals ("Y")) {
				SPGC.ReloadTime -= 1 * Time.deltaTime;
				if (SPGC.ReloadTime < 0) {
					SPGC.ResetReload ();
				}
			}
		}
		
		// Adds at most one bullet per frame and resets the timer to 0, which drops any overshoot.
		if (SPGC.Bullet_Count < SPGC.Bullet_Count_Max && SPGC.Reloading_YN.Equals("N")) {
			if (BulletPlusTime > BulletPlusDelay) {
				BulletPlusTime = 0;
				SPGC.Bullet_Count ++;
			}
		}
	}
	
	/// <summary>
	/// Adds the same flat amount to damage and max HP, then refills HP. For example, Sniper_Level 5
	/// with percent 2 adds 10 to each.
	/// </summary>
	public override void SetSlimeLevelDamage (float percent) {
		SPGC.Gun_Damage = SPGC.Gun_Damage + ObscuredPrefs.GetInt("Sniper_Level") * percent;
		HP_Max = HP_Max + ObscuredPrefs.GetInt("Sniper_Level") * percent;
		HP = HP_Max;
	}
	
	/// <summary>
	/// Each saved buff level is worth 10%, scaled by percent. For example, damage 100 with
	/// Buff_Damage_Sniper 3 and percent 1 becomes 130.
	/// </summary>
	public override void SetShopBuff (float percent) {
		SPGC.Gun_Damage = SPGC.Gun_Damage + SPGC.Gun_Damage * (ObscuredPrefs.GetInt ("Buff_Damage_Sniper") * 0.1f) * percent;
		AblityDuration  = AblityDuration + AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Sniper") * 0.1f) * percent;
		HP_Max = HP_Max + HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Sniper") * 0.1f) * percent;
		HP = HP_Max;
	}

	public override void SetCollectGodBuff (float percent) {
		SPGC.Gun_Damage = SPGC.Gun_Damage + SPGC.Gun_Damage * Common.getCollectDamageBuff() * percent;
		AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff () * percent;
	}
	
	public override void SetRankBuff (float percent) {
		// For example, Sniper_Rank 2, a Rank_Damage_Int of 5 and Buff_Slime_Rank 0 give 0.01 × 10
		// = a 10% damage increase.
		SPGC.Gun_Damage = SPGC.Gun_Damage + SPGC.Gun_Damage * (0.01f * (ObscuredPrefs.GetInt("Sniper_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) )  * percent;
	}
	
	/// <summary>
	/// The selected god's buffs always apply. Every other listed god applies only when
	/// GodBadgeCheck finds its badges, and the Selected_God_No test keeps the selected god from
	/// applying twice. An unlisted god number applies nothing here.
	/// </summary>
	public override void SetGodBuff() {
		switch (ObscuredPrefs.GetInt ("Selected_God_No")) {
			case 4 :
				SetGodBuff_Type (4, "Damage", 1);
				SetGodBuff_Type (4, "Reload", 1);
				break;
			
			case 6 :
				SetGodBuff_Type (6, "Damage", 3);
				SetGodBuff_Type (6, "Reload", 3);
				break;
			
			case 10 :
				SetGodBuff_Type (10, "Damage", 3);
				break;
				
			case 14 :
				SetGodBuff_Type (14, "HP", 3);
				break;
			
			case 18 :
				SetGodBuff_Type (18, "Damage", 2);
				break;
			
			case 20 :
				SetGodBuff_Type (20, "HP_Regen", 2);
				break;
			
			case 21 :
				SetGodBuff_Type (21, "Damage", 2);
				break;
			
			case 30 :
				SetGodBuff_Type (30, "Damage", 2);
				break;
				
			case 34 :
				SetGodBuff_Type (34, "Damage", 1);
				break;
				
			case 35 :
				SetGodBuff_Type (35, "HP_Regen", 1);
				break;
				
			case 39 :
				SetGodBuff_Type (39, "Damage", 3);
				break;
				
			case 40 :
				SetGodBuff_Type (40, "Damage", 1);
				break;
			
			case 46 :
				SetGodBuff_Type (46, "Damage", 4);
				break;
				
			case 49 :
				SetGodBuff_Type (49, "Damage", 5);
				SetGodBuff_Type (49, "Reload", 5);
				break;
		}
		
		int Selected_God_No = ObscuredPrefs.GetInt ("Selected_God_No");
		
		if (Selected_God_No != 4 && GodBadgeCheck (4, 1)) {
			SetGodBuff_Type (4, "Damage", 1);
			SetGodBuff_Type (4, "Reload", 1);
		}
		if (Selected_God_No != 6 && GodBadgeCheck (6, 3)) {
			SetGodBuff_Type (6, "Damage", 3);
			SetGodBuff_Type (6, "Reload", 3);
		}
		if (Selected_God_No != 10 && GodBadgeCheck (10, 4)) {
			SetGodBuff_Type (10, "Damage", 3);
		}
		if (Selected_God_No != 14 && GodBadgeCheck (14, 4)) {
			SetGodBuff_Type (14, "HP", 3);
		}
		if (Selected_God_No != 18 && GodBadgeCheck (18, 2)) {
			SetGodBuff_Type (18, "Damage", 2);
		}
		if (Selected_God_No != 20 && GodBadgeCheck (20, 2)) {
			SetGodBuff_Type (20, "HP_Regen", 2);
		}
		if (Selected_God_No != 21 && GodBadgeCheck (21, 2)) {
			SetGodBuff_Type (21, "Damage", 2);
		}
		if (Selected_God_No != 30 && GodBadgeCheck (30, 2)) {
			SetGodBuff_Type (30, "Damage", 2);
		}
		if (Selected_God_No != 34 && GodBadgeCheck (34, 1)) {
			SetGodBuff_Type (34, "Damage", 1);
		}
		if (Selected_God_No != 35 && GodBadgeCheck (35, 1)) {
			SetGodBuff_Type (35, "HP_Regen", 1);
		}
		if (Selected_God_No != 39 && GodBadgeCheck (39, 4)) {
			SetGodBuff_Type (39, "Damage", 3);
		}
		if (Selected_God_No != 40 && GodBadgeCheck (40, 1)) {
			SetGodBuff_Type (40, "Damage", 1);
		}
		if (Selected_God_No != 46 && GodBadgeCheck (46, 4)) {
			SetGodBuff_Type (46, "Damage", 4);
		}
		if (Selected_God_No != 49 && GodBadgeCheck (49, 1)) {
			SetGodBuff_Type (49, "Damage", 5);
			SetGodBuff_Type (49, "Reload", 5);
		}
	}
	
	/// <summary>
	/// Returns true only if badges 1 through Badge_Count are all stored as "Y". A Badge_Count of 0
	/// returns true.
	/// </summary>
	private bool GodBadgeCheck(int God_No, int Badge_Count) {
		for (int i = 1; i <= Badge_Count; i++) {
			if (!ObscuredPrefs.GetString ("God_" + God_No + "_Badge_" + i).Equals ("Y")) {
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// First raises the god level by the item percentage, rounded. For example, level 10 with a 25%
	/// item buff adds RoundToInt(2.5) = 2, giving 12. At BuffLevel 3 that adds 36 damage or 180 max
	/// HP, or cuts 0.36 s from ReloadDelay, which is never allowed below 1.
	/// </summary>
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel) {
		int Level = ObscuredPrefs.GetInt ("God_" + God_No + "_Level");
		Level += Mathf.RoundToInt (Level * Common.getGodItemBuff(God_No) * 0.01f);
		
		switch (BuffType) {
			case "HP" :
				HP_Max = HP_Max + BuffLevel * 5 * Level;
				HP = HP_Max;
				break;
			
			case "Reload" :
				SPGC.ReloadDelay -= BuffLevel * 0.01f * Level;
				if (SPGC.ReloadDelay <= 1) {
					SPGC.ReloadDelay = 1;
				}

				break;
			
			case "Damage" :
				SPGC.Gun_Damage += BuffLevel * 1 * Level;
				break;
			
			case "HP_Regen" :
				HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.01f * Level;
				break;
		}
	}
	
	public override void SetSlimeWeaponEnhanceAndGrade (float Number) { // 무기강화와 무기등급에 따른 무기 데미지 조정
		// For example, "Slime_Sniper_NPC" becomes "Sniper", which gives the prefs keys such as
		// "Sniper_Item_1".
		string Slime_Name = this.name.Replace ("Slime_","").Replace ("_NPC", "").Replace ("_Baby", "").Replace ("_Boss", "");
		
		int Item_1 = ObscuredPrefs.GetInt(Slime_Name + "_Item_1");
		First_Damage = Common.WeaponDamageCheck (Slime_Name, Item_1, ObscuredPrefs.GetInt (Slime_Name + "_Item_1_" + Item_1.ToString () + "_Enhance")) + 1;
		
		
		// This assigns rather than adds, so any damage bonus applied before this call is replaced.
		SPGC.Gun_Damage = First_Damage * Number;
	}
	
	public override void SetPositionBonus() { // 포지션 보너스
		// Top positions cut the ability cooldown by 10%. Second positions raise move speed by 10%,
		// and Last positions raise gun damage by 10%. First_Bottom and unknown positions change
		// nothing.
		switch (DefencePosition) {
			case "First_Top" :
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "First_Bottom" :
				
				break;
			case "Second_Top" :
				SLMC.Move_Speed  = SLMC.Move_Speed * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "Second_Bottom" :
				SLMC.Move_Speed  = SLMC.Move_Speed * 1.1f;
				break;
			case "Last_Top" :
				SPGC.Gun_Damage = SPGC.Gun_Damage * 1.1f;
				AblityDelay = AblityDelay * 0.9f;
				break;
			case "Last_Bottom" :
				SPGC.Gun_Damage = SPGC.Gun_Damage * 1.1f;
				break;
		}
	}
	
	/// <summary>
	/// Each stat level adds a fixed step scaled by percent. For example, bullet level 3 with
	/// percent 1 adds RoundToInt(1.5) = 2 to the maximum, and Bullet_Count is set to the new
	/// maximum plus 2. The current HP gains 10 per level whatever percent is.
	/// </summary>
	public override void SetSlimeStats(float percent) {
		Sniper_HP_Level = ObscuredPrefs.GetInt("Sniper_HP_Level");
		Sniper_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sniper_MOVE_SPEED_Level");
		Sniper_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sniper_JUMP_HEIGHT_Level");
		Sniper_BULLET_COUNT_Level = ObscuredPrefs.GetInt("Sniper_BULLET_COUNT_Level");
		
		Sniper_POWER_Level = ObscuredPrefs.GetInt("Sniper_POWER_Level");
		Sniper_RANGE_Level = ObscuredPrefs.GetInt("Sniper_RANGE_Level");
		
		HP_Max = HP_Max + Sniper_HP_Level * (10 * percent);
		HP = HP + Sniper_HP_Level * 10;
		
		SLMC.Move_Speed = SLMC.Move_Speed + Sniper_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height = SLMC.Jump_Height + Sniper_JUMP_HEIGHT_Level * (0.2f * percent);
		SPGC.Bullet_Count_Max = SPGC.Bullet_Count_Max + Mathf.RoundToInt (Sniper_BULLET_COUNT_Level * (0.5f * percent));
		SPGC.Bullet_Count = SPGC.Bullet_Count_Max + Mathf.RoundToInt (Sniper_BULLET_COUNT_Level * (0.5f * percent));
		
		SPGC.Gun_Damage = SPGC.Gun_Damage + Sniper_POWER_Level * (3 * percent);
		SPGC.Gun_Range_Max = SPGC.Gun_Range_Max + Sniper_RANGE_Level * (0.4f * percent);
	}
	
	/// <summary>
	/// Ticks once per second. AblityTime counts up and AblityDurationTime counts down, and the
	/// button shows the whole seconds left. With an AblityDelay of 20, the ability becomes ready on
	/// the 21st tick. When the duration runs out, the snapshot stats are restored. AblityStatus
	/// stays "Y" through the extra 1.1 s wait, so Ability cannot fire again during that time, and
	/// the loop does not tick while it waits.
	/// </summary>
	public override IEnumerator IE_Ablity_Check() {
		while (true) {
			yield return new WaitForSeconds (1);
			
			AblityTime ++;
			AblityDurationTime --;
			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			} else {
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N") ) {
				AbilityReadyStatus = "Y";
				
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade(1, 0);
			}
			
			if (AblityDurationTime < 0 && AblityStatus == "Y") {
				SPGC.Gun_Damage = Orgin_Gun_Damage;
				SPGC.Gun_Range_Max = Orgin_Gun_Range_Max;
				SPGC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
				SPGC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				
				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				yield return new WaitForSeconds (1.1f);
				AblityStatus = "N";
			}
		}
	}
	
	/// <summary>
	/// Fires only when the cooldown has passed and no ability is active. The Orgin_* snapshot must
	/// be taken before the boost lines: damage ×2, a 1000000-bullet magazine, +3 move speed and +1
	/// jump height. Otherwise the restore would keep the boosted values.
	/// </summary>
	public void Ability() {
		if (AblityTime > AblityDelay && AblityStatus == "N") {
			// The shared arr list is cleared and refilled for each message. CallAni takes an
			// animation name, a position and a scale.
			arr.Clear();
			arr.Add ("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0));
			arr.Add(new Vector3(1, 1, 1));
			Ani_Manager.SendMessage("CallAni", arr);
			
			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);
			Stage_Manager.SendMessage ("SkillEffect");
			
			
			// Ends any reload in progress before the snapshot is taken.
			SPGC.ResetReload ();	
			
			
			arr.Clear();
			arr.Add("Sound_Sniper_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);
			
			
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			
			Orgin_Gun_Damage = SPGC.Gun_Damage;
			Orgin_Gun_Range_Max = SPGC.Gun_Range_Max;
			Orgin_Gun_Bullet_Count_Max = SPGC.Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			
			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			
			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
			
			SPGC.Gun_Damage = SPGC.Gun_Damage * 2;
			SPGC.Bullet_Count_Max = 1000000;
			SPGC.Bullet_Count = 1000000;
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 1;
		}
	}
	
	public void AllStop() {
		// The message is forwarded only while the gun object is active.
		if (Snipergun.active) {
			Snipergun.SendMessage ("AllStop");
		}
	}
	
	public void Aiming() {
		Snipergun.SendMessage ("AimingStart", "Start");
	}

	public void Fire() {
		Snipergun.SendMessage ("Fire");
	}

	/// <summary>
	/// Plays the death animation just below the slime and updates the party slider and camera zoom.
	/// For a "Party" slime it also marks the portrait dead and destroys the Sniper_Pad and any
	/// "Aiming" object, then destroys itself. Unity carries out these Destroy calls at the end of
	/// the frame.
	/// </summary>
	public override void Die () {
		Arr_Ani.Clear ();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.6f, 0));
		Arr_Ani.Add(new Vector3(0.6f, 0.6f, 0.6f));
		Ani_Manager.SendMessage ("CallAni", Arr_Ani);

		Stage_Manager.SendMessage ("SetPartySlider");
		Stage_Manager.SendMessage ("Camera_Zoom", SC.CameraZoomSize);

		if (gameObject.tag.Equals("Party")) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Sniper");

			Destroy (GameObject.Find("Sniper_Pad"));
			
			if (GameObject.Find("Aiming") != null) {
				Destroy (GameObject.Find ("Aiming"));
			}
		}
		Destroy (this.gameObject);
	}
}
