/*
 * Drives the big-sword slime. Holding charge tweens the sword up toward 180 degrees. Releasing
 * swings it back to 0 and opens a short damage window, during which each frame's overlap box hurts
 * enemies and shields. Update turns the sword's angle into Charge_Power and feeds the hit timer,
 * while ChargeSword, SwordAttack and IE_SwordAttack move Charge_Status through idle, charging and
 * swinging. The Set overrides read saved progress from ObscuredPrefs and add to HP, movement and
 * BIGSWORDC's damage and range. Ability snapshots those values and boosts them, and
 * IE_Ablity_Check restores the snapshot when the duration ends and drives the cooldown display.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Xml.Serialization;
using UnityEngine.UI;
using System.Collections.Generic;


public class BigSworder_Cntr : Slime_Class {

	/// <summary>
	/// Particle effects under the sword: the charge effect shows while the sword is past 90
	/// degrees, and the release effect plays on a charged swing.
	/// </summary>
	private GameObject Ani_Charge;
	private GameObject Ani_Release;

	/// <summary>
	/// Component on the sword child holding the Damage and Sword_Range values that every buff and
	/// hit in this class reads or changes.
	/// </summary>
	private BigSword_Cntr BIGSWORDC;
	private GameObject Sword;
	/// <summary>
	/// Child of the sword whose position centres the hit box in BigSwordRelease.
	/// </summary>
	private GameObject Sword_Center;

	private GameObject Main_Camera;


	/// <summary>
	/// Snapshot taken by Ability before it boosts these values; IE_Ablity_Check writes them back
	/// when the ability ends, so any change made to the live values during the ability is lost at
	/// that point.
	/// </summary>
	private float Orgin_Sword_Size;
	private Vector2 Orgin_Sword_Range;
	private float Orgin_Damage;

	private float Orgin_Damage_Delay;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;

	private float Orgin_Charge_Size;
	private float Orgin_Release_Size;

	private float orgin_Ani_Smash_Size;


	//Calculate
	private int BigSworder_HP_Level;
	/// <summary>
	/// Upgrade levels read from ObscuredPrefs in SetSlimeStats; each level adds a fixed step to its
	/// stat.
	/// </summary>
	private int BigSworder_MOVE_SPEED_Level;
	private int BigSworder_JUMP_HEIGHT_Level;
	private int BigSworder_POWER_Level;
	private int BigSworder_SWORD_SIZE_Level;

	/// <summary>
	/// Seconds the sword takes to rotate to 180 degrees while charging; SetPositionBonus can cut it
	/// by 10%.
	/// </summary>
	public float TotalSwordChargeTime = 3;
	/// <summary>
	/// First wait between charging sounds; IE_ChargingSound shortens its working copy by 0.1 per
	/// tick while that copy is above 0.2.
	/// </summary>
	private float ChargingSoundOrginDelay = 0.3f;
	private float ChargingSoundDelay;
	/// <summary>
	/// Zero means the charge effect's starting size is not cached yet; ChargeSword fills it on
	/// first use and resets the effect to it on every new charge.
	/// </summary>
	private float OriginCargeEffectStartSize = 0;

	/// <summary>
	/// "N" is idle, "Y" charging and "1" swinging; ChargeSword only starts from "N" and SwordAttack
	/// only from "Y", so nothing restarts until IE_SwordAttack sets "N" again.
	/// </summary>
	private string Charge_Status = "N";
	/// <summary>
	/// Set to "Y" by Update once the sword passes 90 degrees; a swing only deals damage and plays
	/// its effects if this is "Y".
	/// </summary>
	private string Carge_Ok_YN = "N";

	/// <summary>
	/// "Y" only during the 0.2 second window after a charged swing lands, which is when
	/// BigSwordRelease looks for hits.
	/// </summary>
	public string Damage_YN = "N";
	/// <summary>
	/// Highest sword angle reached divided by 90, so 0 to 2, and it multiplies the hit damage: a
	/// sword charged to 135 degrees gives 1.5.
	/// </summary>
	private float Charge_Power;

	/// <summary>
	/// Seconds since the last hit; a hit resets it, so hits come at least DamageDelay apart.
	/// </summary>
	private float DamageTime;
	public float DamageDelay;

	//Layer
	private int layerMask;

	//Ability UI
	private GameObject Button_Ability;
	/// <summary>
	/// Shows the whole seconds left on the ability cooldown, and is empty once the ability is
	/// ready.
	/// </summary>
	private Text Text_Button_Ability;


	/// <summary>
	/// Finds children by name, so the prefab needs Sword with Sword_Center, Ani_Charge and
	/// Ani_Release under it, and the pad needs Button_Ability with Text_Button_Ability.
	/// </summary>
	void Awake (){

		Common_Awake ();
	
		Main_Camera = GameObject.Find ("Main_Camera").gameObject;
		Sword = transform.FindChild ("Sword").gameObject;
		Sword_Center = Sword.transform.FindChild ("Sword_Center").gameObject;

		Ani_Charge = Sword.transform.FindChild ("Ani_Charge").gameObject;
		Ani_Release = Sword.transform.FindChild ("Ani_Release").gameObject;

		BIGSWORDC = Sword.GetComponent<BigSword_Cntr> ();

		layerMask = Common.GetLayerMask("Slime_BigSword");

		Button_Ability = BigSworder_Pad.transform.FindChild ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();

	}
	

	void Start () {
		Slime_Common_Start ();


		// Both effects start hidden; Update and IE_SwordAttack switch them on.
		Ani_Charge.SetActive (false);
		Ani_Release.SetActive (false);

		SlimeBossSetting();
		// Half opacity marks the ability as not ready; IE_Ablity_Check raises it to full once the
		// cooldown passes.
		Button_Ability.GetComponent<Image>().DOFade (0.5f,0);
	}

	/// <summary>
	/// Uniform scale passed to the smash animation; it starts at 1 and is scaled by the slime's
	/// size, its stats and the ability.
	/// </summary>
	private float Ani_Smash_Size =1;
	/// <summary>
	/// Multiplies the hit range, both particle sizes and the smash size by the slime's x scale, so
	/// a slime at scale 2 gets twice the range. Each call multiplies again; Start calls it once.
	/// </summary>
	public void SlimeBossSetting(){

		BIGSWORDC.Sword_Range = BIGSWORDC.Sword_Range * transform.localScale.x;
		Ani_Charge.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
		Ani_Release.GetComponent<ParticleSystem>().startSize *= transform.localScale.x;
		Ani_Smash_Size = Ani_Smash_Size * transform.localScale.x;
	}

	


	// Update is called once per frame
	void Update () {
		
		Slime_Common_Update ();


		//Sword Controll
		if (Sword.transform.localEulerAngles.z>90) {
			// localEulerAngles.z runs from 0 to 360 and the charge tween heads for 180, so a value
			// above 90 means the sword is more than half raised.
			Carge_Ok_YN = "Y";

			// Keeps only the highest value reached, so the power survives the swing back to 0
			// until IE_SwordAttack clears it.
			if(Charge_Power <Sword.transform.localEulerAngles.z/90){
			
				Charge_Power=Sword.transform.localEulerAngles.z/90;
			}

			Ani_Charge.SetActive (true);

		} else {

			Ani_Charge.SetActive (false);
		}

		// Accumulates seconds since the last hit, compared with DamageDelay in BigSwordRelease.
		DamageTime = DamageTime+1*Time.deltaTime;
		BigSwordRelease ();

	}


	/// <summary>
	/// Adds the saved slime level times percent to both damage and max HP, then refills HP. Level
	/// 10 with percent 2 adds 20 to each.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent){


		BIGSWORDC.Damage = BIGSWORDC.Damage+ObscuredPrefs.GetInt("BigSworder_Level")*percent;

		HP_Max = HP_Max + ObscuredPrefs.GetInt("BigSworder_Level")*percent;
		HP = HP_Max;
	}


	//Set By Shop Buff
	public override void SetShopBuff(float percent){
		// Each shop buff level adds 10% of the current value, scaled by percent: damage level 3
		// with percent 1 turns 100 into 130.
		BIGSWORDC.Damage = BIGSWORDC.Damage + BIGSWORDC.Damage *(ObscuredPrefs.GetInt("Buff_Damage_BigSworder")*0.1f)*percent;
		AblityDuration = AblityDuration + AblityDuration *(ObscuredPrefs.GetInt("Buff_Time_BigSworder")*0.1f)*percent;
		HP_Max = HP_Max + HP_Max*(ObscuredPrefs.GetInt("Buff_HP_BigSworder")*0.1f)*percent;
		HP = HP_Max;
		
	}
	public override void SetCollectGodBuff(float percent){
		// Raises damage and shortens the ability cooldown by the collection bonuses; a smaller
		// AblityDelay makes the ability ready sooner.
		BIGSWORDC.Damage = BIGSWORDC.Damage + BIGSWORDC.Damage*Common.getCollectDamageBuff()*percent;
		AblityDelay =AblityDelay- AblityDelay*Common.getCollectCollBuff()*percent;
	}
	public override void SetRankBuff(float percent){
		// Adds rank times Rank_Damage_Int percent of damage, raised by 10% per Buff_Slime_Rank
		// level. Rank 5, Rank_Damage_Int 2, Buff_Slime_Rank 0 and percent 1 give +10%.
		BIGSWORDC.Damage = BIGSWORDC.Damage + BIGSWORDC.Damage*(0.01f*(ObscuredPrefs.GetInt("BigSworder_Rank")*Data_Manager_Cntr.Rank_Damage_Int*(1+0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank"))))*percent;
	}


	//Set By God
	public override void SetGodBuff(){

		// The selected god gives its listed buffs; an id missing from the switch gives nothing
		// here.
		int GodNumber = ObscuredPrefs.GetInt ("Selected_God_No");

		switch (GodNumber) {
		
		case 0:
			SetGodBuff_Type (0, "HP", 3);
			break;

		case 8:
			SetGodBuff_Type (8, "HP", 3);
			SetGodBuff_Type (8, "HP_Regen", 3);
			break;

		case 9:
			SetGodBuff_Type (9, "Damage", 3);
			break;

		case 13:
			SetGodBuff_Type (13, "HP", 3);
			SetGodBuff_Type (13, "Damage", 3);
			break;
		
		case 14:
			SetGodBuff_Type (14, "HP", 3);
			break;
		
		case 15:
			SetGodBuff_Type (15, "Damage", 3);
			break;

		case 25:
			SetGodBuff_Type (25, "HP_Regen", 2);
			break;
		
		case 36:
			SetGodBuff_Type (36, "Damage", 1);

			break;

		case 41:
			SetGodBuff_Type (41, "HP_Regen", 1);
			break;

		case 43:
			SetGodBuff_Type (43, "HP_Regen", 1);
			break;

		case 45:
			SetGodBuff_Type (45, "Damage", 4);
			break;

		case 46:
			SetGodBuff_Type (46, "Damage", 4);
			break;

		case 56:
			SetGodBuff_Type (56, "Damage", 4);
			SetGodBuff_Type (56, "HP", 4);
			break;


		}
		
		// Every other god whose badges are all "Y" adds the same buffs as if it were selected.
		// Skipping the selected god keeps its buffs from being applied twice. Most gods need four
		// badges, god 25 needs two, and gods 36, 41 and 43 need one.
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(0)){
			if (ObscuredPrefs.GetString ("God_0_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_0_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_0_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_0_Badge_4").Equals ("Y")) {
				SetGodBuff_Type (0, "HP", 3);
			}
		}
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(8)){
			if (ObscuredPrefs.GetString ("God_8_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_8_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_8_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_8_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (8, "HP", 3);
				SetGodBuff_Type (8, "HP_Regen", 3);
			}
		}
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(9)){
			if (ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (9, "Damage", 3);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(13)){
			if (ObscuredPrefs.GetString ("God_13_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_13_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_13_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_13_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (13, "HP", 3);
				SetGodBuff_Type (13, "Damage", 3);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(14)){
			if (ObscuredPrefs.GetString ("God_14_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_14_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_14_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_14_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (14, "HP", 3);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(15)){
			if (ObscuredPrefs.GetString ("God_15_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_15_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_15_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_15_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (15, "Damage", 3);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(25)){
			if (ObscuredPrefs.GetString ("God_25_Badge_1").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_25_Badge_2").Equals ("Y")) {

				SetGodBuff_Type (25, "HP_Regen", 2);
			}
		}	
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(36)){
			if (ObscuredPrefs.GetString ("God_36_Badge_1").Equals ("Y")) {
				
				SetGodBuff_Type (36, "Damage", 1);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(41)){
			if (ObscuredPrefs.GetString ("God_41_Badge_1").Equals ("Y")) {
				
				SetGodBuff_Type (41, "HP_Regen", 1);
			}
		}	
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(43)){
			if (ObscuredPrefs.GetString ("God_43_Badge_1").Equals ("Y")) {
				
				SetGodBuff_Type (43, "HP_Regen", 1);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(45)){
			if (ObscuredPrefs.GetString ("God_45_Badge_1").Equals ("Y")&&
				ObscuredPrefs.GetString ("God_45_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_45_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_45_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (45, "Damage", 4);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(46)){
			if (ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y")&&
				ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (46, "Damage", 4);
			}
		}	
		
		if(!ObscuredPrefs.GetInt ("Selected_God_No").Equals(56)){
			if (ObscuredPrefs.GetString ("God_56_Badge_1").Equals ("Y")&&
				ObscuredPrefs.GetString ("God_56_Badge_2").Equals ("Y") &&
				ObscuredPrefs.GetString ("God_56_Badge_3").Equals ("Y") && 
				ObscuredPrefs.GetString ("God_56_Badge_4").Equals ("Y")) {
				
				SetGodBuff_Type (56, "Damage", 4);
				SetGodBuff_Type (56, "HP", 4);
			}
		}	
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Reads the god's level, raises it by the god item's percent bonus rounded to a whole number,
	/// and adds BuffLevel times that to one stat. Level 10 with a 20% bonus becomes 12, so an HP
	/// buff of 3 adds 3*5*12 = 180. An unknown BuffType changes nothing.
	/// </summary>
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel){
		
		int GodItemLevel=ObscuredPrefs.GetInt("God_"+God_No+"_Level");

		GodItemLevel = GodItemLevel + Mathf.RoundToInt(GodItemLevel*Common.getGodItemBuff(God_No)*0.01f);
		
		
		switch (BuffType) {
		
		case "HP":
			HP_Max = HP_Max + BuffLevel*5*GodItemLevel;
			HP = HP_Max;
			break;
		
		case "Damage":
			BIGSWORDC.Damage  = BIGSWORDC.Damage +BuffLevel*1*GodItemLevel;
			break;
		
		case "HP_Regen":
			// Regen grows by 0.01 per second per buff level per god level: BuffLevel 2 at level 12
			// adds 0.24.
			HP_RegenPerSecond  = HP_RegenPerSecond +BuffLevel*0.01f*GodItemLevel;
			break;
		
		
		}
	}

		/// <summary>
		/// Strips Slime_, _NPC, _Baby and _Boss from the object's name to get the save key, so
		/// Slime_BigSworder_Boss reads BigSworder_Item_1. Damage is then set to (weapon damage + 1)
		/// times Number, which replaces any damage added before this call.
		/// </summary>
		public override void SetSlimeWeaponEnhanceAndGrade(float Number){

		
		string GameObjectName = this.name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);
		
		int Weapon_Number = ObscuredPrefs.GetInt (GameObjectName + "_Item_1");
		
		First_Damage = Common.WeaponDamageCheck (GameObjectName, Weapon_Number, ObscuredPrefs.GetInt (GameObjectName + "_Item_1_" + Weapon_Number.ToString () + "_Enhance"))+1;
		
		
		BIGSWORDC.Damage = First_Damage *Number;
		

	}

	/// <summary>
	/// First positions shorten charging, Second positions speed up movement and Last positions
	/// raise damage, each by 10%. The Top variants also cut the ability cooldown by 10%. Any other
	/// position gets no bonus.
	/// </summary>
	public override void SetPositionBonus(){
		switch (DefencePosition) {
		case "First_Top":
			TotalSwordChargeTime = TotalSwordChargeTime*0.9f;
			ChargingSoundOrginDelay = ChargingSoundOrginDelay*0.9f;
			AblityDelay = AblityDelay*0.9f;
			break;
		case "First_Bottom":
			TotalSwordChargeTime = TotalSwordChargeTime*0.9f;
			ChargingSoundOrginDelay = ChargingSoundOrginDelay*0.9f;
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed*1.1f;
			AblityDelay = AblityDelay*0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed*1.1f;
			break;
		case "Last_Top":
			BIGSWORDC.Damage = BIGSWORDC.Damage*1.1f;
			AblityDelay = AblityDelay*0.9f;
			break;
		case "Last_Bottom":
			BIGSWORDC.Damage = BIGSWORDC.Damage*1.1f;
			break;
		}
	}




	//Set By Stats Power
	public override void SetSlimeStats(float percent){

		// Loads each upgrade level; a level of 0 leaves that stat unchanged.
		BigSworder_HP_Level = ObscuredPrefs.GetInt ("BigSworder_HP_Level");
		BigSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("BigSworder_MOVE_SPEED_Level");
		BigSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("BigSworder_JUMP_HEIGHT_Level");
		BigSworder_POWER_Level = ObscuredPrefs.GetInt ("BigSworder_POWER_Level");
		BigSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt ("BigSworder_SWORD_SIZE_Level");

		// HP_Max and HP rise by the same amount, 10 per level times percent, so HP is raised
		// rather than refilled.
		HP_Max = HP_Max + BigSworder_HP_Level * (10*percent);
		HP = HP + BigSworder_HP_Level * (10*percent);
		
		SLMC.Move_Speed = SLMC.Move_Speed + BigSworder_MOVE_SPEED_Level * (0.3f*percent);
		SLMC.Jump_Height = SLMC.Jump_Height + BigSworder_JUMP_HEIGHT_Level * (0.2f*percent);
		
		BIGSWORDC.Damage = BIGSWORDC.Damage + BigSworder_POWER_Level * (2*percent);

		// The level is cast to float before the division, so the sword size bonus grows with each
		// level up to MaxLevelUp.
		Sword.transform.localScale = Sword.transform.localScale + Sword.transform.localScale*(0.5f*((float)BigSworder_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp)*percent);
		// Range, both particle sizes and the sword's scale grow by up to 50% at MaxLevelUp with
		// percent 1; at half of MaxLevelUp the bonus is 25%.
		BIGSWORDC.Sword_Range = BIGSWORDC.Sword_Range + BIGSWORDC.Sword_Range*(0.5f*((float)BigSworder_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp)*percent);
		Ani_Charge.GetComponent<ParticleSystem>().startSize += Ani_Charge.GetComponent<ParticleSystem>().startSize*(0.5f*((float)BigSworder_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp)*percent);
		Ani_Release.GetComponent<ParticleSystem>().startSize += Ani_Release.GetComponent<ParticleSystem>().startSize*(0.5f*((float)BigSworder_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp)*percent);
		// The smash animation grows at twice that rate, reaching double size at MaxLevelUp.
		Ani_Smash_Size += Ani_Smash_Size*(1f*((float)BigSworder_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp)*percent);
		
	}




	/// <summary>
	/// Called every frame from Update; it only hits while a charged swing's damage window is open
	/// and DamageDelay has passed since the last hit.
	/// </summary>
	public void BigSwordRelease(){

		if (Damage_YN.Equals ("Y")&&DamageTime>DamageDelay) {

			// Collects colliders on the sword layer mask inside an unrotated box of size
			// Sword_Range, centred on Sword_Center.
			Collider2D[] colliders =
				Physics2D.OverlapBoxAll (new Vector2 (Sword_Center.transform.position.x,Sword_Center.transform.position.y), BIGSWORDC.Sword_Range, 0, layerMask);

		foreach (Collider2D collider in colliders) {
			// Every enemy in the box is hit this frame for Damage times Charge_Power, because the
			// timer is not rechecked per enemy. Only a Party slime adds to the stage damage total
			// and uses Hurt; any other slime uses HurtWithoutCombo.
			if(collider.tag.Equals("Enemy")){
						if(transform.tag.Equals("Party")){

							Data_Manager_Cntr.StageDamage_BigSworder = Data_Manager_Cntr.StageDamage_BigSworder+ BIGSWORDC.Damage*Charge_Power;
												
							collider.SendMessage ("Hurt", BIGSWORDC.Damage*Charge_Power);
						}else{
							collider.SendMessage ("HurtWithoutCombo", BIGSWORDC.Damage*Charge_Power);
						}
							DamageTime = 0;
						arr.Clear();
						arr.Add ("Sound_SwordHurt");
						Sound_Manager.SendMessage ("CallClip",arr);		
			}


				// Shields repeat the timer check, so a shield is skipped in a frame where an
				// earlier enemy in the array already reset DamageTime.
				if(collider.gameObject.tag.Equals("Enemy_Shield")&&DamageDelay<DamageTime&&collider.gameObject.activeInHierarchy){
					
					collider.SendMessage("Defend_Enemy_Sword");
					DamageTime = 0;
					
					// A swing that reached past 135 degrees (power above 1.5) kills the shield; a
					// weaker swing deals double base damage, not scaled by Charge_Power.
					if(Charge_Power>1.5f){
						collider.SendMessage("Die");
					}else{
						collider.SendMessage("Hurt",BIGSWORDC.Damage*2);
					}
					
					
					
					
				}

		}
		}

	}

	/// <summary>
	/// Starts a charge only from idle, so repeated calls while charging or swinging change nothing.
	/// </summary>
	public void ChargeSword(){
		
		if (OriginCargeEffectStartSize.Equals (0)) {
			OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem> ().startSize;
		}
		
		if (Charge_Status.Equals ("N")) 
		{
			Charge_Status = "Y";
			
			// Tweens the sword to 180 degrees over TotalSwordChargeTime; Update reads the angle as
			// it rises.
			Sword.transform.DORotate (new Vector3 (0, 0, 180), TotalSwordChargeTime);

			ChargingSoundDelay = ChargingSoundOrginDelay;

			Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;
			
			// Started by name so SwordAttack can stop it with StopCoroutine using the same name.
			StartCoroutine("IE_ChargingSound");
			
		}
	
	}



	
	/// <summary>
	/// Plays a thunder sound on the first tick, while the delay still equals its start value, and
	/// charging sounds after that. Each tick with the delay above 0.2 shortens it by 0.1 and grows
	/// the charge effect by the slime's x scale, so the sound quickens as the charge builds. It
	/// loops until SwordAttack stops it.
	/// </summary>
	public IEnumerator IE_ChargingSound() {

		while(true){
			yield return new WaitForSeconds(ChargingSoundDelay);

			if(ChargingSoundDelay.Equals(ChargingSoundOrginDelay)){
				arr.Clear();
				arr.Add ("Sound_Thunder");
				Sound_Manager.SendMessage ("CallClip",arr);
			}else{
				arr.Clear();
				arr.Add ("Sound_Charging1");
				Sound_Manager.SendMessage ("CallClip",arr);
			}



			if(ChargingSoundDelay>0.2f){
				ChargingSoundDelay = ChargingSoundDelay - 0.1f;

				Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize+1*transform.localScale.x;
			}
		}
	}
	/// <summary>
	/// Acts only while charging. Status "1" blocks ChargeSword and further SwordAttack calls until
	/// IE_SwordAttack returns to idle.
	/// </summary>
	public void SwordAttack(){
		
		if (Charge_Status.Equals ("Y")) {

			StartCoroutine("IE_SwordAttack");
			
			Charge_Status = "1";
			
			StopCoroutine("IE_ChargingSound");
			
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// Swings the sword to 0 in 0.3 seconds. If the sword had passed 90 degrees, it then opens the
	/// damage window and plays the release effect, camera shake, smash and sound. After 0.2 more
	/// seconds it closes the window and clears the status and power, so a charged swing can hit for
	/// about 0.2 seconds.
	/// </summary>
	public IEnumerator IE_SwordAttack() {
		

		// Stops the rising tween first; otherwise both tweens would drive the rotation at once.
		Sword.transform.DOKill ();
		Sword.transform.DORotate (new Vector3 (0, 0, 0), 0.3f).SetEase (Ease.InExpo);
		yield return new WaitForSeconds(0.3f);
		
		if (Carge_Ok_YN.Equals ("Y")) {
			Damage_YN = "Y";
			Carge_Ok_YN = "N";
			
			Ani_Release.SetActive (true);
			Ani_Release.GetComponent<ParticleSystem>().Play();
			
			HT.Clear();
			
			
			HT.Add ("time",0.5f);
			HT.Add ("power",2.0f);
		
			if(transform.tag.Equals("Party")){
				// Only a Party slime adds CameraShake_YN to the shake request.
				HT.Add ("CameraShake_YN","Y");
			}
			
			
			Main_Camera.SendMessage ("ShakeCameraAmount",HT);
			
			//Ani
			arr.Clear();
			arr.Add ("Ani_Smash");
			// The smash spawns at the sword's Ani_Point child, sized by Ani_Smash_Size.
			arr.Add (Sword.transform.FindChild("Ani_Point").transform.position);
			arr.Add (new Vector3(Ani_Smash_Size,Ani_Smash_Size,Ani_Smash_Size));
			Ani_Manager.SendMessage ("CallAni",arr);
			
			
			arr.Clear();
			arr.Add ("Sound_BigSwordAttack");
			Sound_Manager.SendMessage ("CallClip",arr);
			
		} 
		
		yield return new WaitForSeconds(0.2f);
		Charge_Status = "N";
		Damage_YN = "N";
		Charge_Power = 0;
		
	}
	
	
	public void AllStop(){
		
	}

	//Skill Bar

	


	public override IEnumerator IE_Ablity_Check(){

		// Ticks once a second. AblityTime counts up from the last activation and
		// AblityDurationTime counts down, so the cooldown includes the active time.
		while (true) {
			AblityTime=AblityTime+1;
			AblityDurationTime=AblityDurationTime-1;

			// Shows the whole seconds left, so a delay of 30 at time 12 shows 18; the text is
			// blanked once the ability is ready.
			if(AblityDelay-AblityTime<=0){
				Text_Button_Ability.text = string.Empty;
			}else{
				Text_Button_Ability.text = Mathf.Floor(AblityDelay-AblityTime).ToString();
			}

			// Marks the ability ready once, turning on both ready animations and full button
			// opacity.
			if(AblityTime>AblityDelay&&AbilityReadyStatus.Equals("N")){
				AbilityReadyStatus="Y";
				Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive(true);
				Button_Ability.GetComponent<Image>().DOFade (1f,0);
			}

			// Ends the ability by writing back the values Ability saved and shrinking the sword
			// over 1 second.
			if(AblityDurationTime<0&&AblityStatus.Equals("Y")){

				

				BIGSWORDC.Damage = Orgin_Damage;
				BIGSWORDC.Sword_Range = Orgin_Sword_Range;
				Sword.transform.DOScale(Orgin_Sword_Size,1);
				DamageDelay = Orgin_Damage_Delay;

				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				
				Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;
				Ani_Release.GetComponent<ParticleSystem>().startSize = Orgin_Release_Size;
				Ani_Smash_Size = orgin_Ani_Smash_Size;

				
				Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive(false);

				Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive(false);

				// Waits past the 1 second shrink before clearing AblityStatus, so Ability cannot
				// take its snapshot from a half-shrunk sword.
				yield return new WaitForSeconds(1.1f);
				AblityStatus="N";
			}
			yield return new WaitForSeconds(1);

		}
	}

	/// <summary>
	/// Runs only when the cooldown has passed and no ability is active. It saves the current stats
	/// so IE_Ablity_Check can restore them. For AblityDuration seconds it then raises damage,
	/// range, sword and effect sizes by 1.5x, halves DamageDelay, and adds 3 move speed and 2 jump
	/// height.
	/// </summary>
	public void Ability(){

		if (AblityTime>AblityDelay&&AblityStatus.Equals("N")) 
		{

			arr.Clear();
			arr.Add ("Ani_Power");
			arr.Add (Slime_Default.transform.position+new Vector3(0,1,0));
			arr.Add (new Vector3(1,1,1));
			Ani_Manager.SendMessage ("CallAni",arr);	

			arr.Clear();
			arr.Add ("Sound_HeartBeat");
			Sound_Manager.SendMessage ("CallClip",arr);	

			Stage_Manager.SendMessage("SkillEffect");

			arr.Clear();
			arr.Add ("Sound_BigSworder_Ability");
			Sound_Manager.SendMessage ("CallClip",arr);

			//Ability
			AblityTime = 0;
			// Resetting AblityTime restarts the cooldown from this activation.
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";


			//save
			Orgin_Damage = BIGSWORDC.Damage;
			Orgin_Sword_Range = BIGSWORDC.Sword_Range;
			Orgin_Sword_Size = Sword.transform.localScale.x;
			Orgin_Damage_Delay =DamageDelay;

			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			
			Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
			Orgin_Release_Size = Ani_Release.GetComponent<ParticleSystem>().startSize;
			orgin_Ani_Smash_Size = Ani_Smash_Size;


			Slime_Default.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive(true);
			
			Slime_Bot.transform.FindChild ("Ani_AbilityDoing").gameObject.SetActive(true);
			


			Slime_Default.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild ("Ani_AbilityReady").gameObject.SetActive(false);
			Button_Ability.GetComponent<Image>().DOFade (0.5f,0);

			//main
			BIGSWORDC.Damage = BIGSWORDC.Damage*1.5f;

			BIGSWORDC.Sword_Range = BIGSWORDC.Sword_Range*1.5f;
			// DOScale with one float sets a uniform scale from the x value, which matches
			// Orgin_Sword_Size keeping only x.
			Sword.transform.DOScale(Sword.transform.localScale.x*1.5f,1);
			DamageDelay = DamageDelay*0.5f;

			SLMC.Move_Speed = SLMC.Move_Speed+3;
			SLMC.Jump_Height = SLMC.Jump_Height+2;

			Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize*1.5f;
			Ani_Release.GetComponent<ParticleSystem>().startSize = Ani_Release.GetComponent<ParticleSystem>().startSize*1.5f;
			Ani_Smash_Size = Ani_Smash_Size*1.5f;
		}

	}
	
	
	//ETC
	public override void Die(){

		//Ani
		arr.Clear();
		arr.Add ("Ani_Die_001");
		arr.Add (Slime_Default.transform.position+new Vector3(0,-0.6f,0));
		arr.Add (new Vector3(0.6f,0.6f,0.6f));
		Ani_Manager.SendMessage ("CallAni",arr);	

		// Only a Party slime marks its portrait dead and destroys the BigSworder_Pad object.
		if (gameObject.tag.Equals ("Party")) {
			
			Stage_Manager.SendMessage ("SetPortraitsDie", "BigSworder");
						
			Destroy (GameObject.Find ("BigSworder_Pad"));
		}
		
		
		// Sent for every slime, party or not, before this object is destroyed.
		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy (gameObject);


		
	}





}
