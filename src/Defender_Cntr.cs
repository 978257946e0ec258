/*
 * Controls a shield-carrying slime. Each frame it turns the shield up or down according to two
 * flags and regenerates shield HP. A set of overrides stacks level, shop, collection, rank, god,
 * weapon, position and upgrade bonuses onto both the slime's stats and the shield's stats. A
 * coroutine that ticks about once per second runs the ability cooldown and duration. Ability saves
 * the current stats into the Orgin_* fields and then inflates them, and the coroutine writes those
 * saved values back when the duration runs out. A separate dash coroutine boosts the shield for
 * one second while it tweens the slime forward.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Defender_Cntr : Slime_Class {

	[HideInInspector]
	public GameObject Shield;
	[HideInInspector]
	public Shield_Cntr SHC;
	/// <summary>
	/// The up and down flags take "Y" or "N". ShieldUpDownChange and AllStop set them, and Update
	/// reads them every frame. ShieldUpDownChange never sets both to "Y".
	/// </summary>
	[HideInInspector] public string Shield_Up_YN 		= "N";
	[HideInInspector] public string Shield_Down_YN 		= "N";
	/// <summary>
	/// Once the angle reaches or passes this limit, ShieldUpAndDown sets the angle to 90 instead of
	/// to this value.
	/// </summary>
	[HideInInspector] public float ShieldLimitAngleUp;
	[HideInInspector] public float ShieldAngle;
	/// <summary>
	/// Ability copies the stats into these fields before boosting them, and IE_Ablity_Check
	/// restores them. Only the most recent snapshot is kept.
	/// </summary>
	float Orgin_Move_Speed;
	float Orgin_Jump_Height;
	float Orgin_Shield_Size;
	float Orgin_Shield_Hp_Max;
	float Orgin_Knockback_Power;
	/// <summary>
	/// SetSlimeStats fills these upgrade levels from prefs and uses them only during that pass.
	/// </summary>
	int Defender_HP_Level;
	int Defender_MOVE_SPEED_Level;
	int Defender_JUMP_HEIGHT_Level;
	int Defender_SHIELD_HP_Level;
	int Defender_SHIELD_SIZE_Level;
	int Defender_KNOCKBACK_Level;
 	GameObject Jump_Check;
	GameObject Button_Ability;
	Text Text_Button_Ability;
	/// <summary>
	/// While this is "Y", a further dash coroutine skips its body and does nothing.
	/// </summary>
	string DefenderDash_YN 		= "N"; 

	/// <summary>
	/// This is the fraction of the shield's max HP regained per second. For example, a max HP of
	/// 300 regains 15 HP per second.
	/// </summary>
	float Weapon_Regen = 0.05f;

	void Awake(){
		Common_Awake ();

		// These child names must match exactly. FindChild returns null when no child matches, and
		// the following .gameObject access then throws.
		Shield 					= transform.FindChild ("Shield").gameObject;
		SHC 					= Shield.GetComponent<Shield_Cntr> ();
		Jump_Check 				= transform.FindChild ("Slime_Default").FindChild ("Jump_Check").gameObject;
		Button_Ability 			= Defender_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability 	= Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
	}

	void Start() {
		Slime_Common_Start ();

		// A zero-length fade sets alpha 0.5 at once, so the button starts dimmed. IE_Ablity_Check
		// raises it to 1 when the ability is ready.
		Button_Ability.GetComponent<Image> ().DOFade (0.5f ,0);
		ShieldAngle   			= 30;
	}
	
	void Update() {
		Slime_Common_Update ();

		if(Shield_Up_YN == "Y"){
			ShieldUpAndDown("up");
		}
		if(Shield_Down_YN == "Y"){
			ShieldUpAndDown("down");
		}

		// Regeneration is frame-rate independent. For example, with a max HP of 300 and a
		// deltaTime of 0.02, the shield gains 0.3 HP. The clamp stops it from going past the max.
		if(SHC.HP < SHC.HP_Max && Shield != null){
			SHC.HP += SHC.HP_Max * Weapon_Regen * Time.deltaTime;
			if(SHC.HP > SHC.HP_Max){ SHC.HP = SHC.HP_Max; }
		}
 	}


	/// <summary>
	/// Adds flat amounts for each level, scaled by percent, and then refills both HP pools. For
	/// example, level 10 at percent 1 gives shield damage +10, shield max HP +30 and own max HP
	/// +10.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent){
		SHC.Damage 				+= ObscuredPrefs.GetInt ("Defender_Level") * percent;
		SHC.HP_Max 				+= ObscuredPrefs.GetInt ("Defender_Level") * 3 * percent;
		SHC.HP 					= SHC.HP_Max;
		HP_Max 					+= ObscuredPrefs.GetInt ("Defender_Level") * percent;
		HP 						= HP_Max;
	}
	
	/// <summary>
	/// Each buff level adds 10% of the current value, times percent. For example, Buff_HP_Defender
	/// 3 at percent 1 multiplies both max HP values by 1.3. Because the buff works on current
	/// values, its result depends on which bonuses were applied before it.
	/// </summary>
	public override void SetShopBuff(float percent){
		SHC.Damage 				+= SHC.Damage * ((ObscuredPrefs.GetInt ("Buff_Damage_Defender")*0.1f) * percent);
		AblityDuration 			+= AblityDuration * ((ObscuredPrefs.GetInt ("Buff_Time_Defender")*0.1f) * percent);
		HP_Max 					+= HP_Max * ((ObscuredPrefs.GetInt ("Buff_HP_Defender")*0.1f) * percent);
		HP 						= HP_Max;
		SHC.HP_Max 				+= SHC.HP_Max * ((ObscuredPrefs.GetInt ("Buff_HP_Defender")*0.1f) * percent);
		SHC.HP 					= SHC.HP_Max;
	}

	public override void SetCollectGodBuff(float percent){
		SHC.Damage 				+= SHC.Damage * Common.getCollectDamageBuff() * percent;
		AblityDelay 			-= AblityDelay * Common.getCollectCollBuff() * percent;
	}

	/// <summary>
	/// Rank adds 1% damage per rank, times Rank_Damage_Int, and each Buff_Slime_Rank level raises
	/// that by 10%. For example, rank 5, Rank_Damage_Int 2 and buff 0 give +10% damage.
	/// </summary>
	public override void SetRankBuff(float percent){
		SHC.Damage 				+= SHC.Damage * (0.01f * (ObscuredPrefs.GetInt ("Defender_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt ("Buff_Slime_Rank")))) * percent;
	}

	/// <summary>
	/// The selected god's buffs are applied first. Then every other god whose required badges are
	/// all "Y" adds the same buffs again. Gods 26 and 42 need only badge 1, while gods 0, 3, 54 and
	/// 55 need all four badges. A selected god number outside the switch gets no buff from the
	/// switch.
	/// </summary>
	public override void SetGodBuff(){
		int No = ObscuredPrefs.GetInt ("Selected_God_No");
		switch (No)
		{
		case 0 : //그누 신 버프
			SetGodBuff_Type (0, "HP", 3);
			SetGodBuff_Type (0, "Weapon_HP", 3);
			break; 
		case 3 : //디오니소스 신 버프
			SetGodBuff_Type (3, "Damage", 3);
			SetGodBuff_Type (3, "HP_Regen", 3);
			break; 
		case 26 : //파라켈수스 신 버프
			SetGodBuff_Type (26, "HP", 1);
			break; 
		case 42 : //아테나 신 버프
			SetGodBuff_Type (42, "HP", 1);
			SetGodBuff_Type (42, "Weapon_HP", 1);
			break; 
		case 54 : //헤파이스토스 신 버프
			SetGodBuff_Type (54, "Damage", 4);
			SetGodBuff_Type (54, "Weapon_HP", 4);
			break; 
		case 55 : //하데스 신 버프
			SetGodBuff_Type (55, "Damage", 4);
			SetGodBuff_Type (55, "Weapon_HP", 4);
			break; 
		}

		//그누 신 다른 슬라임 버프
		No = ObscuredPrefs.GetInt ("Selected_God_No");
		// The selected-god test skips a god that the switch above has already applied, so its
		// buffs are not added twice.
		if (!(No.Equals(0)) && ObscuredPrefs.GetString ("God_0_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_0_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_0_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_0_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (0, "HP", 3);
			SetGodBuff_Type (0, "Weapon_HP", 3);
		}
		//디오니소스 신 다른 슬라임 버프
		if (!(ObscuredPrefs.GetInt ("Selected_God_No").Equals (3)) && ObscuredPrefs.GetString ("God_3_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_3_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_3_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_3_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (3, "Damage", 3);
			SetGodBuff_Type (3, "HP_Regen", 3);
		}
		//파라켈수스신 다른 슬라임 버프
		if (!(ObscuredPrefs.GetInt ("Selected_God_No").Equals (26)) && ObscuredPrefs.GetString ("God_26_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (26, "HP", 1);
		}
		//아테나신 다른 슬라임 버프
		if (!(ObscuredPrefs.GetInt ("Selected_God_No").Equals (42)) && ObscuredPrefs.GetString ("God_42_Badge_1").Equals ("Y")) {
			SetGodBuff_Type (42, "HP", 1);
			SetGodBuff_Type (42, "Weapon_HP", 1);
		}
		//헤파이스토스 신 다른 슬라임 버프
		if (!(ObscuredPrefs.GetInt ("Selected_God_No").Equals (54)) && ObscuredPrefs.GetString ("God_54_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_54_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (54, "Damage", 4);
			SetGodBuff_Type (54, "Weapon_HP", 4);
		}
		//하데스신 다른 슬라임 버프
		if (!(ObscuredPrefs.GetInt ("Selected_God_No").Equals (55)) && ObscuredPrefs.GetString ("God_55_Badge_1").Equals ("Y") && ObscuredPrefs.GetString ("God_55_Badge_2").Equals ("Y") && ObscuredPrefs.GetString ("God_55_Badge_3").Equals ("Y") && ObscuredPrefs.GetString ("God_55_Badge_4").Equals ("Y")) {
			SetGodBuff_Type (55, "Damage", 4);
			SetGodBuff_Type (55, "Weapon_HP", 4);
		}
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel){
		// The effective level is the stored level plus a rounded percentage from the god item
		// buff. For example, level 10 with an item buff of 30 gives 13. "HP" at BuffLevel 3 then
		// adds 3*5*13 = 195 max HP.
		int GodLevel = ObscuredPrefs.GetInt ("God_"+God_No+"_Level");
		GodLevel += Mathf.RoundToInt(GodLevel*Common.getGodItemBuff(God_No)*0.01f);

		switch (BuffType) {
		case "HP":
			HP_Max 					+= BuffLevel*5*GodLevel;
			HP 						= HP_Max;
			break;
		case "Weapon_HP":
			// Weapon_HP raises the shield's current HP by the same amount as its max and does not
			// refill it. "HP", in contrast, refills own HP to the max.
			SHC.HP_Max 				+= BuffLevel*30*GodLevel;
			SHC.HP 					+= BuffLevel*30*GodLevel;
			break;
		case "Damage":
			SHC.Damage 				+= BuffLevel*1*GodLevel;
			break;
		case "HP_Regen":
			HP_RegenPerSecond 		+= BuffLevel*0.01f*GodLevel;
			break;
		}
	}
		
	public override void SetSlimeWeaponEnhanceAndGrade(float Number){
		// Removes the prefix and variant suffixes so that NPC, baby and boss copies read the same
		// prefs keys. For example, "Slime_Defender_NPC" becomes "Defender".
		string Slime_Name = this.name.Replace("Slime_",string.Empty).Replace("_NPC",string.Empty).Replace("_Baby",string.Empty).Replace("_Boss",string.Empty);
		int Weapon_Number = ObscuredPrefs.GetInt(Slime_Name+"_Item_1");
		First_Damage = Common.WeaponDamageCheck (Slime_Name, Weapon_Number, ObscuredPrefs.GetInt(Slime_Name+"_Item_1_"+Weapon_Number+"_Enhance")) + 1;
		// This assignment replaces shield damage outright, so any damage bonus added before this
		// call is lost.
		SHC.Damage= First_Damage * Number;
	}

	/// <summary>
	/// Top positions cut the ability delay by 10%. Second positions raise move speed by 10%, and
	/// last positions raise shield damage by 10%. First_Bottom and any unlisted position change
	/// nothing.
	/// </summary>
	public override void SetPositionBonus(){
		switch (DefencePosition){
		case "First_Top" :
			AblityDelay 		= AblityDelay * 0.9f;
			break;
		case "First_Bottom" :
			break;
		case "Second_Top" :
			SLMC.Move_Speed 	= SLMC.Move_Speed * 1.1f;
			AblityDelay 		= AblityDelay * 0.9f;
			break;
		case "Second_Bottom" :
			SLMC.Move_Speed 	= SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top" :
			SHC.Damage 			= SHC.Damage * 1.1f;
			AblityDelay 		= AblityDelay * 0.9f;
			break;
		case "Last_Bottom" :
			SHC.Damage 			= SHC.Damage * 1.1f;
			break;
		}
	}

	public override void SetSlimeStats(float percent){
		Defender_HP_Level          = ObscuredPrefs.GetInt ("Defender_HP_Level");
		Defender_MOVE_SPEED_Level  = ObscuredPrefs.GetInt ("Defender_MOVE_SPEED_Level");
		Defender_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Defender_JUMP_HEIGHT_Level");
		Defender_SHIELD_HP_Level   = ObscuredPrefs.GetInt ("Defender_SHIELD_HP_Level");
		Defender_SHIELD_SIZE_Level = ObscuredPrefs.GetInt ("Defender_SHIELD_SIZE_Level");
		Defender_KNOCKBACK_Level   = ObscuredPrefs.GetInt ("Defender_KNOCKBACK_Level");

		// Each upgrade level adds a fixed step scaled by percent. For example, shield size level
		// 20 at percent 1 adds 0.2, and the scale line below applies the new size evenly on all
		// three axes.
		HP_Max             += Defender_HP_Level * (10f*percent);
		HP                 += Defender_HP_Level * (10f*percent);
		SLMC.Move_Speed    += Defender_MOVE_SPEED_Level * (0.3f*percent);
		SLMC.Jump_Height   += Defender_JUMP_HEIGHT_Level * (0.2f*percent);
		SHC.HP_Max         += Defender_SHIELD_HP_Level * (30f*percent);
		SHC.HP             += Defender_SHIELD_HP_Level * (30f*percent);
		SHC.Shield_Size    += Defender_SHIELD_SIZE_Level * (0.01f*percent);
		SHC.Knockback_Power+= Defender_KNOCKBACK_Level * (0.3f*percent);

		Shield.transform.localScale = new Vector3(SHC.Shield_Size, SHC.Shield_Size, SHC.Shield_Size);
	}

	/// <summary>
	/// Each pass counts up toward AblityDelay and counts the duration down. The label shows the
	/// floor of the remaining cooldown, so a delay of 20 with a time of 15 shows "5", and the label
	/// is blank once the cooldown is done.
	/// </summary>
	public override IEnumerator IE_Ablity_Check() {
		while (true) {
			AblityTime ++;
			AblityDurationTime --;

			if(AblityDelay-AblityTime <= 0){
				Text_Button_Ability.text = string.Empty;
			}
			else if(Shield != null){
				Text_Button_Ability.text = Mathf.Floor(AblityDelay-AblityTime).ToString();
			}
			// AbilityReadyStatus makes the ready effects fire once per cooldown. Ability sets it
			// back to "N".
			if (AblityTime > AblityDelay && AbilityReadyStatus.Equals ("N")) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				if (Defender_Pad != null) { Button_Ability.GetComponent<Image> ().DOFade (1, 0); }
			}
			// Restores the values saved by Ability once the duration goes negative. Shield HP is
			// refilled to the original max rather than keeping any damage taken.
			if (AblityDurationTime < 0 && AblityStatus.Equals ("Y")) {
				SHC.HP_Max				= Orgin_Shield_Hp_Max;
				SHC.HP                  = Orgin_Shield_Hp_Max; 
				SHC.Shield_Size 		= Orgin_Shield_Size;
				SHC.Knockback_Power 	= Orgin_Knockback_Power;
				SLMC.Move_Speed 		= Orgin_Move_Speed;
				SLMC.Jump_Height 		= Orgin_Jump_Height;
				if(Shield != null)
					SHC.ChangeShieldSize();
				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				// AblityStatus stays "Y" during this extra wait, so Ability cannot fire again
				// until it ends. Once it becomes "N", the restore block does not repeat.
				yield return new WaitForSeconds(1.1f);
				AblityStatus 	= "N";
			}
			yield return new WaitForSeconds(1.0f);
		}
	}

	public void Ability(){
		// Ability fires only after the cooldown has passed and while no ability is active.
		// Resetting AblityTime below starts the next cooldown at the same moment the duration
		// begins.
		if (AblityTime > AblityDelay && AblityStatus.Equals ("N")) {
			arr.Clear ();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position + new Vector3(0, 1, 0));
			arr.Add (new Vector3 (1, 1, 1));
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip", arr);

			Stage_Manager.SendMessage ("SkillEffect");
			arr.Clear();
			arr.Add("Sound_Defender_Ability");
			Sound_Manager.SendMessage ("CallClip", arr);

			AblityTime 			= 0;
			AblityDurationTime 	= AblityDuration;
			AblityStatus 		= "Y";
			AbilityReadyStatus 	= "N";
			// The snapshot must be taken before the boosts below are applied, or the restore would
			// bring back the boosted values.
			Orgin_Shield_Hp_Max = SHC.HP_Max;
			Orgin_Shield_Size 	= SHC.Shield_Size;
			Orgin_Knockback_Power = SHC.Knockback_Power;
			Orgin_Move_Speed 	= SLMC.Move_Speed;
			Orgin_Jump_Height 	= SLMC.Jump_Height;
			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image> ().DOFade (0.5f ,0);
			// The shield's HP is set very high for the duration, and the other stats get flat
			// increases.
			SHC.HP_Max       	= 1000000;
			SHC.HP				= 1000000;
			SHC.Shield_Size     += 1f;
			SHC.Knockback_Power += 3f;
			SLMC.Move_Speed     += 3f;
			SLMC.Jump_Height    += 1f;
			if(Shield != null)
				SHC.ChangeShieldSize();
		}
	}

	/// <summary>
	/// Clears both flags, so the shield stays at its current angle.
	/// </summary>
	public void AllStop() {
		Shield_Up_YN = "N";
		Shield_Down_YN = "N";
	}

	public void ShieldUpDownChange(string Direction){
		switch (Direction){
			case "up" :
			Shield_Up_YN = "Y";
			Shield_Down_YN = "N";
			break;
			case "down" :
			Shield_Up_YN = "N";
			Shield_Down_YN = "Y";
			break;
			case "none" :
			Shield_Up_YN = "N";
			Shield_Down_YN = "N";
			break;
		}
	}

	/// <summary>
	/// The shield turns at 100 degrees per second, which is about 1.67 degrees per frame at 60 fps.
	/// Lowering stops at -90, and raising jumps to 90 once the limit is reached.
	/// </summary>
	public void ShieldUpAndDown(string UpOrDown){
		switch (UpOrDown){
		case "up" :
			if(ShieldAngle < ShieldLimitAngleUp){
				ShieldAngle += 100*Time.deltaTime;
			}
			else{
				ShieldAngle = 90;
			}
			break;
		case "down" :
			if(ShieldAngle > -90){
				ShieldAngle -= 100*Time.deltaTime;
			}
			else{
				ShieldAngle = -90;
			}
			break;
		}
		if(Shield != null)
			Shield.transform.eulerAngles = new Vector3( 0, 0, ShieldAngle);
	}

	public void DefenderDash() {
		// Every call starts a new coroutine, but the DefenderDash_YN flag makes any overlapping
		// one exit without effect.
		StartCoroutine ("IE_DefenderDash");
	}

	/// <summary>
	/// For one second the shield deals 1.5 times damage and gets +10 knockback while the slime
	/// tweens 10 units right and 2 units up with an OutExpo ease.
	/// </summary>
	IEnumerator IE_DefenderDash() {
		if (DefenderDash_YN.Equals ("N")) {
			DefenderDash_YN = "Y";
			float 		  OrginX                 = this.transform.position.x;
			float 		  OrginKnockbackPower    = SHC.Knockback_Power;
			float 		  OrginDamage            = SHC.Damage;

			SHC.Damage = SHC.Damage * 1.5f;
			SHC.Knockback_Power = SHC.Knockback_Power + 10;
			arr.Clear ();
			arr.Add("Ani_Dash_Smoke");
			arr.Add (new Vector3 (Jump_Check.transform.position.x, Jump_Check.transform.position.y + 1, 0));
			arr.Add (new Vector3 (0.5f, 0.5f, 1.0f));
			Ani_Manager.SendMessage ("CallAni", arr);
			transform.DOMove (new Vector3 (transform.position.x + 10,transform.position.y+2, 0), 1.0f).SetEase (Ease.OutExpo); 

			yield return new WaitForSeconds (1f);
			// The stats and the dash flag are restored only if the Shield still exists after the
			// wait.
			if(Shield != null){
				SHC.Knockback_Power = OrginKnockbackPower;
				SHC.Damage = OrginDamage;
				DefenderDash_YN = "N";
			}
			SLMC.LineOverCheck();
		}
		yield return new WaitForSeconds (0f);
	}

	/// <summary>
	/// Plays a death animation scaled to 60% of the slime's x scale, which is used for both the x
	/// and y axes. Only a "Party" slime also reports its portrait and removes the pad, and every
	/// death then updates the party slider.
	/// </summary>
	public override void Die(){
		Arr_Ani.Clear ();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add (Slime_Default.transform.position+new Vector3(0,-0.6f,0));
		Arr_Ani.Add (new Vector3(transform.localScale.x*0.6f,transform.localScale.x*0.6f,0));
		Ani_Manager.SendMessage("CallAni", Arr_Ani);
		
		if(this.gameObject.tag.Equals("Party")){
			Stage_Manager.SendMessage("SetPortraitsDie", "Defender");
			Destroy(GameObject.Find("Defender_Pad"));
		}

		Stage_Manager.SendMessage("SetPartySlider");
		Destroy (this.gameObject);
	}

}
