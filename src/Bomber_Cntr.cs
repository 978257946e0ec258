/*
 * Runs a bomb-throwing character: holding fire charges a throw-power gauge each frame, and
 * releasing it launches one bomb through the bullet manager along the current aim angle. While not
 * reloading, bombs refill one at a time. Spending the last bomb starts a reload coroutine that
 * counts down on screen, plays a clip, then refills through ResetReload. Overrides of Slime_Class
 * stack level, shop, rank, god and position bonuses from stored prefs onto damage, HP, reload
 * delay and ability timing. Ability saves the current stats before boosting them, and
 * IE_Ablity_Check writes those saved values back when the duration ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;

public class Bomber_Cntr : Slime_Class {
	Bomb_Cntr BC;

	[HideInInspector]
	public string Bomber_Fire_YN = "N";//발사여부

	[HideInInspector]
	public string Bomb_Up_YN = "N";
	[HideInInspector]
	public string Bomb_Down_YN = "N";

	[HideInInspector]
	public string Reloading_YN = "N"; //재장전

	[HideInInspector]
	GameObject Slime_Default;

	[HideInInspector]
	AudioSource Audio;

	public float Bullet_Count_Max;//탄약 개수
	public float Bullet_Count;//현재 개수

	public float Bomber_Throw_Power_Max;//발사체 포물선 최대 힘
	public float Bomber_Throw_Power;//발사체 포물선 현재 힘

	public float Bomb_Damage;//폭탄 데미지
	[HideInInspector]
	public float BomberLimitAngleUp;//폭탄 최대 각도

	[HideInInspector]
	public Slider Power_Gage;//파워 게이지 슬라이더
	[HideInInspector]
	public Vector3 Power_Gage_Scale;

	public float Bomb_Range;//폭탄 총알 사거리
	public float Bomb_Size;//폭탄 크기

	//스킬 ======================================================================================
	float Orgin_Bomb_Range;
	/// <summary>
	/// Stats saved by Ability before the boost and written back by IE_Ablity_Check when the ability
	/// ends.
	/// </summary>
	float Orgin_Bomb_Size;
	float Orgin_Damage;
	float Orgin_Bomber_Throw_Power_Max;
	float Orgin_Bullet_Count_Max;
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;


	/// <summary>
	/// Upgrade levels read from prefs in SetSlimeStats.
	/// </summary>
	int Bomber_HP_Level;
	int Bomber_MOVE_SPEED_Level;
	int Bomber_JUMP_HEIGHT_Level;
	int Bomber_BOMB_COUNT_Level;
	int Bomber_POWER_Level;
	int Bomber_RANGE_Level;
	int Bomber_BOMB_SIZE_Level;

	//재장전 애니 관련 ======================================================================================
	GameObject ReloadCount;
	/// <summary>
	/// Lowered by "Reload" god buffs, with a floor of 1 second; Start also uses it to derive the
	/// one-by-one refill interval.
	/// </summary>
	public float ReloadDelay;//폭탄 재장전 시간
	[HideInInspector]
	public float ReloadTime;//폭탄 재장전 시간
	Text Text_Reload;

	[HideInInspector]
	public string ReloadComplete_YN = "Y";//재장전

	/// <summary>
	/// Interval and accumulator for refilling one bomb at a time outside reloads.
	/// </summary>
	float BulletPlusDelay;
	float BulletPlusTime;
	//스킬 관련 ======================================================================================
	GameObject Button_Ability;
	Text Text_Button_Ability;	

	void Awake()
	{
		Common_Awake ();

		Slime_Default = transform.FindChild ("Slime_Default").gameObject;

		Audio = Slime_Default.GetComponent<AudioSource> ();

		// Power_Gage is assigned only inside this branch, yet Start and SetSlimeStats use it, so
		// this child hierarchy is a precondition.
		if (transform.Find ("Slime_Default").transform.Find ("Guide_Line")!=null) {

			Guide_Line = transform.Find ("Slime_Default").transform.Find ("Guide_Line").gameObject;
			Guide_Line.transform.localScale = new Vector3 (0, 0, 0);
			Power_Gage = Slime_Default.transform.Find ("Power_Gage").GetComponent<Slider>() as Slider;

		}

		ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text> ();
		// The reload counter stays hidden until Reload shows it.
		ReloadCount.SetActive (false);

		Button_Ability = Bomber_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();

	}


	void Start()
	{

		Slime_Common_Start ();
		Power_Gage.maxValue = Bomber_Throw_Power_Max;
		Power_Gage_Scale = Power_Gage.transform.localScale;
		Power_Gage.transform.localScale = new Vector3 (0, 0, 0);
		// The ability button stays half transparent until IE_Ablity_Check reports the ability as
		// ready.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);

		// Example: ReloadDelay 3 and a max of 6 gives 1 second per bomb, so refilling an empty
		// magazine one by one takes twice the reload delay.
		BulletPlusDelay = ReloadDelay * 2 / Bullet_Count_Max;

		GunAngle = 45f;
	}


	void Update()
	{
		Slime_Common_Update ();

		BulletPlusTime += 1 * Time.deltaTime;

		//NPC 재장전 시간
		if (ChangeStatus.Equals ("Bot")) {
			if (ReloadTime >= 0 && Reloading_YN.Equals ("Y") && !ReloadCount.activeSelf) {
				ReloadTime -= 1 * Time.deltaTime;

				if (ReloadTime < 0) {
					ResetReload ();
				}
			}
		}

		// The accumulator keeps growing while the magazine is full, so the first bomb thrown from
		// a full magazine comes back on the next frame.
		if (Bullet_Count < Bullet_Count_Max && Reloading_YN.Equals ("N") && BulletPlusTime > BulletPlusDelay) {
			BulletPlusTime = 0;
			Bullet_Count++;
		}

		//포물선 파워 게이지
		if (Bomber_Fire_YN.Equals ("Y")) {
			// Power rises by its max each second, so the gauge fills in about one second. The
			// check runs before the add, so the last frame can overshoot the max by one step.
			if (Reloading_YN.Equals ("N")) {
				
				Power_Gage.transform.localScale = Power_Gage_Scale;
				if (Bomber_Throw_Power < Bomber_Throw_Power_Max) {
					Bomber_Throw_Power += Bomber_Throw_Power_Max * Time.deltaTime;
					Power_Gage.value = Bomber_Throw_Power;
				}
			}
		} else {
			Power_Gage.transform.localScale = new Vector3 (0, 0, 0);

			// Power is zeroed after the throw so the release fires only once. It is zeroed even
			// when Fire throws nothing on an empty magazine.
			if (Bomber_Throw_Power > 0) {
				Fire ();
				Bomber_Throw_Power = 0;
			}
		}

		//NPC 폭탄 각도 조절
		if (Bomb_Up_YN.Equals ("Y")) {
			BombAngleUpAndDown ("up");
		}

		if (Bomb_Down_YN.Equals ("Y")) {
			BombAngleUpAndDown ("down");
		}


	}



	//레벨 증가에 따른 데미지 증가
	public override void SetSlimeLevelDamage(float percent)
	{
		// Adds a flat amount of level times percent to damage and max HP, then refills HP.
		Bomb_Damage += ObscuredPrefs.GetInt("Bomber_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt("Bomber_Level") * percent;
		HP = HP_Max;
	}
	//상점 부여 스탯
	#region overrideSetShopBuff
	public override void SetShopBuff(float percent)
	{
		// Each shop buff level adds 10%, scaled by percent. Example: damage 100, level 3, percent
		// 1 gives 100 + 100*0.3 = 130.
		Bomb_Damage += Bomb_Damage * (ObscuredPrefs.GetInt("Buff_Damage_Bomber")* 0.1f) * percent;
		AblityDuration += AblityDuration* (ObscuredPrefs.GetInt("Buff_Time_Bomber") * 0.1f) * percent;
		HP_Max += HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Bomber")* 0.1f) * percent;
		HP = HP_Max;
	}
	#endregion



	public override void SetCollectGodBuff(float percent)
	{
		Bomb_Damage += Bomb_Damage * Common.getCollectDamageBuff() * percent;
		AblityDelay -= AblityDelay * Common.getCollectCollBuff() * percent;	
	}


	//슬라임 계급
	public override void SetRankBuff(float percent)
	{
		// Adds 1% per rank times Rank_Damage_Int, scaled by 1 + 10% per Buff_Slime_Rank level.
		// Example: rank 2, Rank_Damage_Int 5, buff 1 gives 0.01*10*1.1 = +11%.
		Bomb_Damage += Bomb_Damage * (0.01f * (ObscuredPrefs.GetInt ("Bomber_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1+(0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent;

	}
	//God 스킬에 의한 추가 능력치
	public override void SetGodBuff()
	{
		int God_No = ObscuredPrefs.GetInt("Selected_God_No");

		switch (God_No) {
		case 5:
			SetGodBuff_Type (5, "Damage", 3);
			SetGodBuff_Type (5, "Reload", 3);
			break;
		case 9:
			SetGodBuff_Type (9, "Reload", 3);
			break;
		case 10:
			SetGodBuff_Type (10, "Damage", 3);
			break;
		case 11:
			SetGodBuff_Type (11, "HP", 3);
			SetGodBuff_Type (11, "HP_Regen", 3);
			break;
		case 23:
			SetGodBuff_Type (23, "HP", 1);
			break;
		case 24:
			SetGodBuff_Type (24, "Damage", 1);
			break;
		case 46:
			SetGodBuff_Type (46, "Damage", 4);
			break;
		case 54:
			SetGodBuff_Type (54, "Damage", 4);
			break;
		case 56:
			SetGodBuff_Type (56, "Damage", 4);
			SetGodBuff_Type (56, "HP", 4);
			break;
		}

		// Every listed god other than the selected one also applies its buffs once all of its
		// badges are "Y". Skipping the selected god keeps its buffs from being applied twice.
		God_No = ObscuredPrefs.GetInt("Selected_God_No");

		if (!God_No.Equals (5)) {
			if (ObscuredPrefs.GetString ("God_5_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_5_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_5_Badge_3").Equals ("Y")) {
				SetGodBuff_Type (5, "Damage", 3);
				SetGodBuff_Type (5, "Reload", 3);
			}
		}
		if (!God_No.Equals (9)) {
			if (ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (9, "Reload", 3);
			}
		}
		if (!God_No.Equals (10)) {
			if (ObscuredPrefs.GetString ("God_10_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_10_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_10_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_10_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (10, "Damage", 3);
			}
		}
		if (!God_No.Equals (11)) {
			if (ObscuredPrefs.GetString ("God_11_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_11_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_11_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_11_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (11, "HP", 3);
				SetGodBuff_Type (11, "HP_Regen", 3);
			}
		}
		if (!God_No.Equals (23)) {
			if (ObscuredPrefs.GetString ("God_23_Badge_1").Equals ("Y")) {
				SetGodBuff_Type (23, "HP", 1);
			}
		}
		if (!God_No.Equals (24)) {
			if (ObscuredPrefs.GetString ("God_24_Badge_1").Equals ("Y")) {
				SetGodBuff_Type (24, "Damage", 1);
			}
		}
		if (!God_No.Equals (46)) {
			if (ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (46, "Damage", 4);
			}
		}
		if (!God_No.Equals (54)) {
			if (ObscuredPrefs.GetString ("God_54_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (54, "Damage", 4);
			}
		}
		if (!God_No.Equals (56)) {
			if (ObscuredPrefs.GetString ("God_56_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_56_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_56_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_56_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (56, "Damage", 4);
				SetGodBuff_Type (56, "HP", 4);
			}
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
	{
		int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");

		// The god level is raised by the item buff percent, rounded. Example: level 20 with a 15%
		// buff becomes 20 + round(3) = 23, so "HP" at BuffLevel 3 adds 3*5*23 = 345.
		God_Level += Mathf.RoundToInt(God_Level * Common.getGodItemBuff(God_No) * 0.01f);

		switch (BuffType) {
		case "HP":
			HP_Max += BuffLevel * 5 * God_Level;
			HP = HP_Max;
			break;
		case "Reload":
			// Example: BuffLevel 3 at god level 23 takes 0.69 seconds off the reload delay.
			ReloadDelay -= BuffLevel * 0.01f * God_Level;
			if (ReloadDelay <= 1) {
				ReloadDelay = 1;
			}
			break;
		case "Damage":
			Bomb_Damage += BuffLevel * 1 * God_Level;
			break;
		case "HP_Regen":
			HP_RegenPerSecond += BuffLevel * 0.01f * God_Level;
			break;
		}
	}


	public override void SetSlimeWeaponEnhanceAndGrade(float Number)
	{
		// Strips tag words from the object name to get the character key; for example,
		// "Slime_Bomber_NPC" becomes "Bomber".
		string Character_Name = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);

		int Item_No = ObscuredPrefs.GetInt (Character_Name + "_Item_1");

		First_Damage = Common.WeaponDamageCheck (Character_Name, Item_No, ObscuredPrefs.GetInt (Character_Name + "_Item_1_" + Item_No + "_Enhance"))+1;
		// This replaces Bomb_Damage rather than adding to it, so any damage bonus applied before
		// this call is discarded.
		Bomb_Damage = First_Damage * Number;
	}

	//위치에 따른 추가 능력치
	public override void SetPositionBonus()
	{
		// Top slots shorten the ability delay by 10%, second slots add 10% move speed, and last
		// slots add 10% damage.
		switch (DefencePosition) {
		case "First_Top":
			AblityDelay *= 0.9f;
			break;
		case "First_Bottom":
			break;
		case "Second_Top":
			SLMC.Move_Speed *= 1.1f;
			AblityDelay *= 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed *= 1.1f;
			break;
		case "Last_Top":
			Bomb_Damage *= 1.1f;
			AblityDelay *= 0.9f;
			break;
		case "Last_Bottom":
			Bomb_Damage *= 1.1f;
			break;
		}

	}




	public void Fire()
	{
		if (Bullet_Count > 0) {

			arr.Clear ();
			arr.Add ("SlimeBullet_Bomb_"+ObscuredPrefs.GetInt("Bomber_Item_1"));
			arr.Add (new Vector3(Slime_Default.transform.position.x,Slime_Default.transform.position.y,Slime_Default.transform.position.z));
			arr.Add (Bomb_Damage);
			// sin(π/2+x) equals cos x and cos(3π/2+x) equals sin x, with x = (π/2)·GunAngle/limit.
			// Example: angle 45 with limit 90 gives both parts as power*0.707, and angle equal to
			// the limit puts all power in the fifth entry.
			arr.Add (Bomber_Throw_Power*Mathf.Sin(Mathf.PI/2+Mathf.PI/2*GunAngle/BomberLimitAngleUp));
			arr.Add (Bomber_Throw_Power*Mathf.Cos(Mathf.PI*3/2+Mathf.PI/2*GunAngle/BomberLimitAngleUp));
			arr.Add(new Vector3(Bomb_Size,Bomb_Size,0));
			arr.Add(Bomb_Range);

			// arr is a shared list that is cleared and refilled, so its entry order is the whole
			// message payload.
			Bullet_Manager.SendMessage ("CallBullet", arr);

			Bullet_Count -= 1;

			// Emptying the magazine starts the reload; Reloading_YN is still "N" when Reload first
			// runs, so it sets the countdown from ReloadDelay.
			if (Bullet_Count.Equals(0)) {
				StartCoroutine ("Reload");
				Reloading_YN = "Y";
			}
		}
	}



	#region overrideAblityCheck
	public override IEnumerator IE_Ablity_Check()
	{
		while (true) {
			// Ticks once per second: AblityTime counts seconds since the last use and
			// AblityDurationTime counts down the active effect.
			AblityTime ++;
			AblityDurationTime--;

			if(AblityDelay- AblityTime <= 0){
				Text_Button_Ability.text = string.Empty;
			}else{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay- AblityTime).ToString();
			}

			//버튼 애니메이션 작동
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N") ) {
				AbilityReadyStatus = "Y";

				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image> ().DOFade (1f, 0);
			}

			if (AblityDurationTime < 0 && AblityStatus.Equals ("Y")) {

				Bomb_Damage =Orgin_Damage;
				Bomb_Range = Orgin_Bomb_Range ;
				Bomb_Size = Orgin_Bomb_Size;
				Bomber_Throw_Power_Max = Orgin_Bomber_Throw_Power_Max;

				Power_Gage.maxValue = Orgin_Bomber_Throw_Power_Max;

				Bullet_Count_Max = Orgin_Bullet_Count_Max;
				// The magazine is refilled to the saved max, replacing the boosted count.
				Bullet_Count = Orgin_Bullet_Count_Max;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;

				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				// AblityStatus stays "Y" through this extra wait, so Ability cannot start again
				// until the restore has finished.
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
			yield return new WaitForSeconds(1f);
		}
	} 

	public void Ability()
	{
		if (AblityTime > AblityDelay && AblityStatus.Equals("N") ) {
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0,1f,0));
			arr.Add(Vector3.one);
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear ();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip",arr);

			Stage_Manager.SendMessage ("SkillEffect");

			// The magazine is refilled before the snapshot, so the boosted stats start from a full
			// reload.
			ResetReload ();

			//SoundEffect
			arr.Clear();
			arr.Add ("Sound_Bomber_Ability");
			Sound_Manager.SendMessage("CallClip",arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// These values must be saved before the boost below; the restore in IE_Ablity_Check
			// uses only these snapshots.
			Orgin_Damage =Bomb_Damage;
			Orgin_Bomb_Range = Bomb_Range ;
			Orgin_Bomb_Size = Bomb_Size ;
			Orgin_Bomber_Throw_Power_Max = Bomber_Throw_Power_Max;


			Orgin_Bullet_Count_Max = Bullet_Count_Max;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;

			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
				
			Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0);


			//능력치 오른다.
			Bomb_Damage = Bomb_Damage*1.5f;
			Bomb_Range = Bomb_Range*1.5f ;
			Bomb_Size = Bomb_Size*1.3f;
			Bomber_Throw_Power_Max = Bomber_Throw_Power_Max*1.5f;

			// Fire and IE_AllFire take one bomb each throw, so this count keeps the magazine from
			// emptying during the ability.
			Bullet_Count_Max = 1000000f;
			Bullet_Count = 1000000f;
			SLMC.Move_Speed = SLMC.Move_Speed+3f;
			SLMC.Jump_Height = SLMC.Jump_Height+2f;

		}
	}
	#endregion
	#region overrideSetSlimeStats
	public override void SetSlimeStats(float percent)
	{
		Bomber_HP_Level = ObscuredPrefs.GetInt("Bomber_HP_Level");
		Bomber_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Bomber_MOVE_SPEED_Level");
		Bomber_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Bomber_JUMP_HEIGHT_Level");
		Bomber_BOMB_COUNT_Level = ObscuredPrefs.GetInt("Bomber_BOMB_COUNT_Level");
		Bomber_POWER_Level = ObscuredPrefs.GetInt("Bomber_POWER_Level");
		Bomber_RANGE_Level = ObscuredPrefs.GetInt("Bomber_RANGE_Level");
		Bomber_BOMB_SIZE_Level = ObscuredPrefs.GetInt("Bomber_BOMB_SIZE_Level");


		// Raising both current and max HP keeps any damage already taken.
		HP_Max += Bomber_HP_Level * (10 * percent);
		HP += Bomber_HP_Level * (10 * percent);


		SLMC.Move_Speed += Bomber_MOVE_SPEED_Level * (0.3f * percent);
		SLMC.Jump_Height += Bomber_JUMP_HEIGHT_Level * (0.2f * percent);

		// Example: level 3 at percent 1 adds round(1.5) = 2 to the max but round(0.9) = 1 to the
		// current count.
		Bullet_Count_Max += Mathf.RoundToInt(Bomber_BOMB_COUNT_Level * (0.5f*percent)) ;
		Bullet_Count += Mathf.RoundToInt(Bomber_BOMB_COUNT_Level * (0.3f * percent));


		Bomb_Damage += Bomber_POWER_Level * (3 * percent);
		// The range level raises throw power, while the bomb size level raises both size and
		// range.
		Bomber_Throw_Power_Max += Bomber_RANGE_Level * (0.5f * percent);
		Bomb_Size += Bomber_BOMB_SIZE_Level * (0.01f * percent);
		Bomb_Range  += Bomber_BOMB_SIZE_Level * (0.02f * percent);

		// Keeps the gauge scale matched to the new power max.
		Power_Gage.maxValue = Bomber_Throw_Power_Max;
	}


	#endregion



	//폭탄 각도 조절
	public void BombAngleUpDownChange(string Direction)
	{
		switch (Direction) {
		case "up":
			Guide_Line.transform.localScale = new Vector3(2.0f,2.0f,2.0f);
			Bomb_Up_YN = "Y";
			Bomb_Down_YN = "N";
			break;
		case "down":
			Guide_Line.transform.localScale = new Vector3(2.0f,2.0f,2.0f);
			Bomb_Up_YN = "N";
			Bomb_Down_YN = "Y";
			break;
		// "none" hides the guide line and stops turning; any other string leaves the state
		// unchanged.
		case "none":
			Guide_Line.transform.localScale = new Vector3(0,0,0);
			Bomb_Up_YN = "N";
			Bomb_Down_YN = "N";

			break;
		}
	}

	public void BombAngleUpAndDown(string UpOrDown)
	{
		switch (UpOrDown) {
		case "up":

			if (GunAngle < BomberLimitAngleUp) {
				// Turns at 100 degrees per second. The check runs before the add, so the angle can
				// pass the limit for one frame before it snaps back.
				GunAngle += 100 * Time.deltaTime;
			} else {
				GunAngle = BomberLimitAngleUp;
			}
			Guide_Line.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
			break;
		case "down":
			if (GunAngle>-90f) {
				GunAngle -= 100 * Time.deltaTime;
			} else {
				GunAngle = -90f;
			}
			Guide_Line.transform.eulerAngles = new Vector3 (0, 0, GunAngle);
			break;
		}
	}

	public void AllStop()
	{
		// Clearing the fire flag means Update throws any charged power on the next frame.
		Bomber_Fire_YN = "N";
		Bomb_Up_YN = "N";
		Bomb_Down_YN = "N";
	}

	public void BombFireAndStop(string FireAndStop)
	{
		Bomber_Fire_YN = FireAndStop;
	}

	public void AllFire()
	{
		StartCoroutine ("IE_AllFire");
	}
	public IEnumerator IE_AllFire()
	{
		// Throws one bomb every 0.1 s at a fixed power of 10, with half damage, size and range. It
		// starts the reload and ends only when the magazine empties, and keeps polling while no
		// bombs are left.
		while (true) {
			if (Bullet_Count > 0) {

				arr.Clear ();
				arr.Add ("SlimeBullet_Bomb_" + ObscuredPrefs.GetInt ("Bomber_Item_1"));
				arr.Add (new Vector3 (Slime_Default.transform.position.x, Slime_Default.transform.position.y, Slime_Default.transform.position.z));
				arr.Add (Bomb_Damage*0.5f);
				arr.Add (10 * Mathf.Sin (Mathf.PI / 2 + Mathf.PI / 2 * GunAngle / BomberLimitAngleUp));
				arr.Add (10 * Mathf.Cos ((3 * Mathf.PI / 2) + Mathf.PI / 2 * GunAngle / BomberLimitAngleUp));
				arr.Add (new Vector3(Bomb_Size*0.5f,Bomb_Size*0.5f,0));
				arr.Add (Bomb_Range*0.5f);

				Bullet_Manager.SendMessage ("CallBullet", arr);

				Bullet_Count -= 1;

				if (Bullet_Count.Equals(0)) {
					StartCoroutine ("Reload");
					Reloading_YN = "Y";
					yield break;
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
	}

	public IEnumerator Reload(){
		if (Bullet_Count.Equals (0)) {
			// The countdown is set only when none is running, so a bot countdown already in
			// progress carries on.
			if(ReloadTime<=0 && Reloading_YN.Equals("N")){
					ReloadTime = ReloadDelay;
			}

			ReloadComplete_YN = "N";

			ReloadCount.SetActive (true);
			// This loop never exits by itself; ResetReload stops it by name, which works because
			// it is always started by name.
			while (true) {
				if (ReloadTime >= 0) {
					ReloadTime -= 0.1f;
					if(ReloadTime<=0){
						ReloadTime = 0;
					}
					Text_Reload.text = ReloadTime.ToString ();
					// The display is rounded to one decimal.
					Text_Reload.text = (Mathf.Round (float.Parse (Text_Reload.text) * 10) / 10).ToString ();

					// Example: delay 3 and a 1.5 s clip start the completion at 1.0 s left, and
					// IE_ReloadComplete waits 1.0 s before refilling, roughly when the count
					// reaches zero.
					if (ReloadTime <= Audio.clip.length - 0.5f && ReloadComplete_YN.Equals ("N")) {
						ReloadComplete_YN = "Y";
						StartCoroutine ("IE_ReloadComplete");
					}
				}
				yield return new WaitForSeconds(0.1f);
			}
		} 
		// Reached only when Reload is started with bombs left, in which case it does nothing.
		yield return new WaitForSeconds (0);
	}

	IEnumerator IE_ReloadComplete()
	{
		
		Audio.Play ();
		yield return new WaitForSeconds (Audio.clip.length - 0.5f);
		ResetReload ();
	}

	public void ResetReload()
	{
		ReloadTime = 0;
		StopCoroutine ("Reload");
		ReloadCount.SetActive (false);
		// Refills to the current max, which is the boosted max if an ability is active.
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		Text_Reload.text = ReloadDelay.ToString();
	}


	#region overrideDie
	public override void Die()
	{
		// Plays the death animation slightly below the body. Party members also mark their
		// portrait as dead and remove their control pad before the object is destroyed.
		Arr_Ani.Clear ();
		Arr_Ani.Add ("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position + new Vector3(0,-1f,0));
		Arr_Ani.Add (new Vector3(1,1,0));
		Ani_Manager.SendMessage ("CallAni",Arr_Ani);

		Stage_Manager.SendMessage ("SetPartySlider");

		if (gameObject.tag.Equals ("Party")) {
			Stage_Manager.SendMessage ("SetPortraitsDie", "Bomber");
			Destroy(GameObject.Find ("Bomber_Pad"));
		}
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);
	}
	#endregion
}
