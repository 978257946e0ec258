/*
 * Drives a ninja character built on Slime_Class whose gun damage and shot delay live in a Dot_Cntr
 * on its "Gun" child. Awake finds the gun and the ninja pad's ability and dot-bomb buttons, and
 * Start fills MP and starts polling for "Dot_Bomb" objects. Update keeps firing while Gun_Fire_YN
 * is "Y" and regenerates MP. The Set* overrides raise damage, HP and movement from ObscuredPrefs
 * values. Ability snapshots the current stats and boosts them, and IE_Ablity_Check counts whole
 * seconds to restore them once the duration runs out. DotBomb spends 2 MP per bomb to detonate the
 * bombs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class Ninja_Cntr : Slime_Class {

	[HideInInspector] public GameObject Gun;
	/// <summary>
	/// Flag strings compared against "Y"; FireAndStop and AllStop set Gun_Fire_YN, and Update fires
	/// every frame while it is "Y".
	/// </summary>
	[HideInInspector] public string Gun_Up_YN = "N", Gun_Down_YN = "N",Gun_Fire_YN = "N";
	[HideInInspector] public float GunLimitAngleUp = 90f;
	[HideInInspector] public Dot_Cntr DOTC;

	/// <summary>
	/// Seconds since the last "no mana" and "no dot" sounds. Update advances them each frame, and
	/// NoMana and NoDot reset them to 0.
	/// </summary>
	[HideInInspector] public float NoMana_Time, NoDot_Time;
	[HideInInspector] public float NoMana_Delay = 1f, NoDot_Delay = 1f;
	
	/// <summary>
	/// Values saved by Ability just before the boost, and written back by IE_Ablity_Check when the
	/// ability ends.
	/// </summary>
	private float Orgin_Gun_Damage;
	private float Orgin_Gun_Shot_Delay;
	private float Orgin_Gun_Bullet_Count_Max;
	private float Orgin_Move_Speed;
	private float Orgin_Jump_Height;
	private float Orgin_MP_Max;
	
	private int Ninja_HP_Level;
	private int Ninja_MOVE_SPEED_Level;
	private int Ninja_JUMP_HEIGHT_Level;
	private int Ninja_ARROW_COUNT_Level;
	private int Ninja_POWER_Level;
	private int Ninja_SHOT_SPEED_Level;
	
	private GameObject Button_Ability;
	private Text Text_Button_Ability;

	private GameObject Button_DotBomb;
	private Text Text_Button_DotBomb;

	public float MP_Max;
	[HideInInspector] public float MP;
	public float MP_RegenPerSecond;
	[HideInInspector] public int Gun_No;


	void Awake() {

		Common_Awake ();
		
		Gun = transform.FindChild ("Gun").gameObject;
		DOTC = Gun.GetComponent<Dot_Cntr> ();
		
		Gun_No = ObscuredPrefs.GetInt ("Ninja_Item_1");
		
		Button_Ability = Ninja_Pad.transform.FindChild ("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild ("Text_Button_Ability").GetComponent<Text> ();
		
		Button_DotBomb = Ninja_Pad.transform.FindChild ("Button_DotBomb").gameObject;
		Text_Button_DotBomb = Button_DotBomb.transform.FindChild ("Text_Button_DotBomb").GetComponent<Text> ();
	}



	void Start () {

		Slime_Common_Start ();

		Button_Ability.GetComponent<Image> ().DOFade (0.5f, 0f);
		Button_DotBomb.GetComponent<Image> ().DOFade (0.5f, 0f);
			
		MP = MP_Max;

		StartCoroutine ("IE_DotBomb_Check");
	}
	
	void Update () {

		Slime_Common_Update ();

		// Advancing both timers here is what lets NoMana and NoDot limit their sounds to one per
		// delay period.
		NoMana_Time += 1 * Time.deltaTime;
		NoDot_Time += 1 * Time.deltaTime;

		if (Gun_Fire_YN == "Y") {
			Fire ();		
		}

		// MP regenerates by MP_RegenPerSecond per second and never goes past MP_Max. With a regen
		// of 5, a frame of 0.02 s adds 0.1; if MP was 99.95 with MP_Max 100, it is clamped to 100.
		if (MP < MP_Max) {
			MP += (MP_RegenPerSecond * Time.deltaTime);

			if (MP > MP_Max) {
				MP = MP_Max;
			}
		}
	}
	

	/// <summary>
	/// Flat bonus: with Ninja_Level 10 and percent 1, both gun damage and HP_Max go up by 10, and
	/// HP is refilled to the new maximum.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent) {

		DOTC.Damage += (ObscuredPrefs.GetInt ("Ninja_Level") * percent);

		HP_Max += (ObscuredPrefs.GetInt ("Ninja_Level") * percent);
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent) {

		// Each buff level adds 10%, scaled by percent. Buff_Damage_Ninja 3 with percent 1
		// multiplies damage by 1.3.
		DOTC.Damage += (DOTC.Damage * (ObscuredPrefs.GetInt ("Buff_Damage_Ninja")*0.1f ) * percent);
		AblityDuration += (AblityDuration * (ObscuredPrefs.GetInt ("Buff_Time_Ninja") * 0.1f) *percent);

		HP_Max += (HP_Max * (ObscuredPrefs.GetInt ("Buff_HP_Ninja") * 0.1f ) *percent);
		HP = HP_Max;
	}
	
	
	
	public override void SetCollectGodBuff(float percent) {

		DOTC.Damage += (DOTC.Damage * Common.getCollectDamageBuff ()*percent);
		AblityDelay -= (AblityDelay * Common.getCollectCollBuff ()*percent);

	}
	
	public override void SetRankBuff(float percent) {

		// With Ninja_Rank 2 and Buff_Slime_Rank 1, damage is multiplied by 1 + 0.022 ×
		// Rank_Damage_Int × percent.
		DOTC.Damage += (DOTC.Damage*(0.01f * ( ObscuredPrefs.GetInt("Ninja_Rank") * Data_Manager_Cntr.Rank_Damage_Int * ( 1 + 0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")) ))*percent);
		
	}


	public override void SetGodBuff() {

		

		// The selected god always gives its buff, without needing any badges.
		switch (ObscuredPrefs.GetInt ("Selected_God_No")) {
		case 2:
			SetGodBuff_Type(2, "Damage", 3);	
			break;	
		case 12:
			SetGodBuff_Type(12, "Damage", 3);	
			break;	
		case 20:
			SetGodBuff_Type(20, "HP_Regen", 2);
			break;
		case 27:
			SetGodBuff_Type(27, "HP", 1);	
			break;	
		case 29:
			SetGodBuff_Type(29, "HP", 2);	
			break;	
		case 46:
			SetGodBuff_Type(46, "Damage", 4);
			break;
		case 47:
			SetGodBuff_Type(47, "Damage", 4);
			break;
		case 55:
			SetGodBuff_Type(55, "Damage", 4);
			break;
		}

	
		
		// Every other god gives the same buff only when all of its badges are "Y". Skipping the
		// selected god here keeps its buff from being applied twice.
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(2) ) {
		
			if( ObscuredPrefs.GetString ("God_2_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_2_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_2_Badge_3").Equals ("Y") 
			   &&ObscuredPrefs.GetString ("God_2_Badge_4").Equals ("Y")
			){
				SetGodBuff_Type(2, "Damage", 3);
				SetGodBuff_Type(2, "Reload", 3);	
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(9) ) {
			
			
			if( ObscuredPrefs.GetString ("God_9_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_9_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_9_Badge_3").Equals ("Y") 
			   &&ObscuredPrefs.GetString ("God_9_Badge_4").Equals ("Y")
			){
				SetGodBuff_Type(9, "Reload", 3);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(12) ) {
			
			
			// God 12 needs three badges, gods 20 and 29 need two, and god 27 needs one; the rest
			// need four.
			if( ObscuredPrefs.GetString ("God_12_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_12_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_12_Badge_3").Equals ("Y") 
			      
			){
				SetGodBuff_Type(12, "Damage", 3);
				SetGodBuff_Type(12, "Reload", 3);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(20) ) {
			
			
			if( ObscuredPrefs.GetString ("God_20_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_20_Badge_2").Equals ("Y") 
        
			){
				SetGodBuff_Type(20, "HP_Regen", 2);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(27) ) {
			
			
			if( ObscuredPrefs.GetString ("God_27_Badge_1").Equals ("Y")        
			){
				SetGodBuff_Type(27, "HP", 1);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(29) ) {
			
			
			if( ObscuredPrefs.GetString ("God_29_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_29_Badge_2").Equals ("Y") 
			      
			){
				SetGodBuff_Type(29, "HP", 2);
			}
			
		}
		
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(46) ) {
			
			
			if( ObscuredPrefs.GetString ("God_46_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_46_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_46_Badge_3").Equals ("Y")
			   && ObscuredPrefs.GetString ("God_46_Badge_4").Equals ("Y")
			      
			){
				SetGodBuff_Type(46, "Damage", 4);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(47) ) {
			
			
			if( ObscuredPrefs.GetString ("God_47_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_47_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_47_Badge_3").Equals ("Y")
			   && ObscuredPrefs.GetString ("God_47_Badge_4").Equals ("Y")
			      
			){
				SetGodBuff_Type(47, "Damage", 4);
			}
			
		}
		
		if (! ObscuredPrefs.GetInt ("Selected_God_No").Equals(55) ) {
			
			
			if( ObscuredPrefs.GetString ("God_55_Badge_1").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_55_Badge_2").Equals ("Y") 
			   && ObscuredPrefs.GetString ("God_55_Badge_3").Equals ("Y")
			   && ObscuredPrefs.GetString ("God_55_Badge_4").Equals ("Y")
			      
			){
				SetGodBuff_Type(55, "Damage", 4);
			}
			
		}
		
		
		
		
	}

	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel ) {
		// The saved god level is raised by a percentage from Common.getGodItemBuff and rounded.
		// Level 10 with a 20 item buff gives 10 + round(2) = 12.
		int GodLevel = ObscuredPrefs.GetInt ("God_" + God_No+ "_Level" ); 
		GodLevel += Mathf.RoundToInt (GodLevel * Common.getGodItemBuff ( God_No )*0.01f );


		switch (BuffType) {
		case "HP":
			
			// With GodLevel 12, the HP buff at level 1 adds 5 × 12 = 60 to HP_Max, and Damage at
			// level 3 adds 36. HP_Regen at level 2 adds 0.24 per second.
			HP_Max += ( ( BuffLevel * 5 ) * GodLevel);
			HP = HP_Max;

			break;
		case "Reload":
			
			
			break;
			
		case "Damage":
			DOTC.Damage += ((BuffLevel * 1)*GodLevel);
			break;
			
		case "HP_Regen":
			HP_RegenPerSecond += BuffLevel*0.01f * GodLevel;
			
			break;
			
		default: break;
		}
		
	}	//end SetGodBuff
	
	
	public override void SetSlimeWeaponEnhanceAndGrade(float Number) {
		
		// Strips the prefixes and suffixes so "Slime_Ninja_NPC" becomes "Ninja", which then builds
		// keys such as "Ninja_Item_1" and "Ninja_Item_1_{No}_Enhance".
		string Name = name.Replace ("Slime_", string.Empty).Replace ("_NPC", string.Empty).Replace ("_Baby", string.Empty).Replace ("_Boss", string.Empty);
		
		int No = ObscuredPrefs.GetInt (Name+"_Item_1");
		
		First_Damage = Common.WeaponDamageCheck( Name, No, ObscuredPrefs.GetInt (Name+"_Item_1_"+No+"_Enhance") )+1;
		// This assigns rather than adds, so any change made to DOTC.Damage before this call is
		// replaced.
		DOTC.Damage = First_Damage * Number;      
	}
	
	
	
	
	public override void SetPositionBonus() {
		// Front positions shorten ShotDelay by 10%, middle positions raise move speed by 10%, and
		// last positions raise damage by 10%. The Top variants also cut AblityDelay by 10%. Any
		// other position string changes nothing.
		switch (DefencePosition) {

		case "First_Top":
			DOTC.ShotDelay = DOTC.ShotDelay * 0.9f;
			AblityDelay = AblityDelay * 0.9f;
			break;
			
		case "First_Bottom" :
			DOTC.ShotDelay = DOTC.ShotDelay * 0.9f;
			break;

		case "Second_Top" :
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
			
		case "Second_Bottom" :
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;

		case "Last_Top" :
			DOTC.Damage = DOTC.Damage * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
			
		case "Last_Bottom" :
			DOTC.Damage = DOTC.Damage * 1.1f;
			break;

		default:
			
			break;
		}	
		
	}
	
	public override void SetSlimeStats(float percent) {
		
		Ninja_HP_Level = ObscuredPrefs.GetInt ("Ninja_HP_Level");
		Ninja_MOVE_SPEED_Level = ObscuredPrefs.GetInt ("Ninja_MOVE_SPEED_Level");
		Ninja_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt ("Ninja_JUMP_HEIGHT_Level");
		// Per level with percent 1: MP_Max +10, MP regen +0.1 per second, HP and HP_Max +10, move
		// speed +0.3, jump height +0.2, damage +1. Level 5 HP therefore adds 50 to both HP and
		// HP_Max.
		MP_Max += ( ObscuredPrefs.GetInt ("Ninja_MP_Level") * (10f*percent) );
		Ninja_POWER_Level = ObscuredPrefs.GetInt ("Ninja_POWER_Level");
		MP_RegenPerSecond += ( ObscuredPrefs.GetInt ("Ninja_MANA_REGEN_SPEED_Level") * (0.1f*percent) );
		
		HP_Max += ( Ninja_HP_Level * (10f*percent) );
		HP += ( Ninja_HP_Level * (10f*percent) );
		SLMC.Move_Speed += ( Ninja_MOVE_SPEED_Level * (0.3f*percent) );
		SLMC.Jump_Height += ( Ninja_JUMP_HEIGHT_Level * (0.2f*percent) );
		DOTC.Damage += ( Ninja_POWER_Level * (1f*percent) );
		DOTC.ShotDelay += ( Ninja_SHOT_SPEED_Level * (-0.001f*percent) );
		
	}
	
	
	
	
	
	public override IEnumerator IE_Ablity_Check(){
		while (true) {	
			
			// One tick per second: the cooldown counts up and the remaining ability duration
			// counts down.
			yield return new WaitForSeconds ( 1f );
			
			AblityTime ++;
			AblityDurationTime --;
			
			if (AblityDelay - AblityTime <= 0) {
				Text_Button_Ability.text = string.Empty;
			}else {
				// Shows the whole seconds left until the ability is ready, and an empty label once
				// the cooldown is done.
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString ();
			}

			
			// The ready marker turns on once per cooldown, when AblityTime first passes
			// AblityDelay; Ability resets AbilityReadyStatus to "N". With AblityDelay 10, this
			// happens on the 11th tick.
			if( AblityTime > AblityDelay && AbilityReadyStatus.Equals("N") ) {
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

				Button_Ability.GetComponent<Image>().DOFade (1f, 0f);
			}


			// Refreshes the dot-bomb button once a second as well, with the same rule as
			// IE_DotBomb_Check.
			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent<Image>().DOFade (0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			} else {
				Button_DotBomb.GetComponent<Image>().DOFade (1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			}

			// Restores the stats snapshotted in Ability. MP is clamped to the restored max.
			if( AblityDurationTime < 0f && AblityStatus == "Y") {
				// With AblityDuration 5, the duration counts 4, 3, 2, 1, 0, -1, so the stats are
				// restored on the sixth tick.
				DOTC.ShotDelay = Orgin_Gun_Shot_Delay;
				DOTC.Damage = Orgin_Gun_Damage;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				MP_Max = Orgin_MP_Max;
				if (MP > MP_Max) {
					MP = MP_Max;
				}
				
				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);

				AblityStatus = "N";
			}
		}
	}



	/// <summary>
	/// Every 0.1 seconds, shows how many "Dot_Bomb" objects exist on the button, and dims the
	/// button to half alpha when there are none.
	/// </summary>
	public IEnumerator IE_DotBomb_Check () {

		while (true) {
			GameObject[] DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");
			if (DotBombs.Length < 1) {
				Button_DotBomb.GetComponent<Image>().DOFade (0.5f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			} else {
				Button_DotBomb.GetComponent<Image>().DOFade (1f, 0f);
				Text_Button_DotBomb.text = DotBombs.Length.ToString ();
			}

			yield return new WaitForSeconds(0.1f);

		}

	}
	
	public void Ability() {
		
		// Uses the same cooldown test as the ready marker. Requiring AblityStatus "N" blocks a
		// second activation while the boost is still running.
		if(AblityTime > AblityDelay && AblityStatus == "N" ) {
			
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add( Slime_Default.transform.position + new Vector3( 0f, 1f, 0f ));
			arr.Add( new Vector3( 1f, 1f,1f ));
			
			Ani_Manager.SendMessage( "CallAni" , arr);
			
			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage( "CallClip",arr);

			Stage_Manager.SendMessage ("SkillEffect");

			
			arr.Clear();
			arr.Add("Sound_Ninja_Ability");
			Sound_Manager.SendMessage( "CallClip",arr);
			
			AblityTime = 0f;
			AblityDurationTime =  AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			
			// The stats are saved before the boost is applied, so restoring them later returns the
			// values from before the ability.
			Orgin_Gun_Damage = DOTC.Damage;
			Orgin_Gun_Shot_Delay = DOTC.ShotDelay;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_MP_Max =MP_Max;
			
			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			
			Button_Ability.GetComponent<Image>().DOFade (0.5f, 0f);
			
			//  Ability
			DOTC.Damage =  DOTC.Damage * 1.5f;
			// Along with 1.5× damage, this adds 3 to move speed and 1 to jump height. Setting MP
			// and MP_Max to 100000 means DotBomb's 2-MP cost does not run out during the ability.
			SLMC.Move_Speed =  SLMC.Move_Speed + 3f;
			SLMC.Jump_Height =  SLMC.Jump_Height + 1f;
			MP_Max = 100000f;
			MP = 100000f;
		}
	}

	public void AllStop () {
		Gun_Up_YN = "N";
		Gun_Down_YN = "N";
		Gun_Fire_YN = "N";
		
	}

	/// <summary>
	/// Any value other than "Y" stops the firing that Update does each frame.
	/// </summary>
	public void FireAndStop (string FireAndStop) {
		Gun_Fire_YN = FireAndStop;
	}

	public void Fire() {
		// Sent every frame while firing, and handled by the Gun object's own components.
		Gun.SendMessage("Fire");
	}

	public void DotBomb() {

		StartCoroutine ("IE_DotBomb");
	}
	IEnumerator IE_DotBomb () {
		// Works on the bombs found when the coroutine starts, taking one bomb every 0.1 seconds.
		// Null or inactive entries are skipped but still take the wait.
		GameObject[] DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");
		if (DotBombs.Length < 1) {
			yield break;
		}

		for (int i=0; i<DotBombs.Length; i++) {
			if (DotBombs [i] != null) {
				if (DotBombs [i].activeInHierarchy) {
					// Each detonation costs 2 MP, and the first bomb that cannot be paid for plays
					// the no-mana sound and ends the loop. With 5 bombs and 7 MP, three explode,
					// leaving 1 MP.
					if (MP >= 2) {
						MP -= 2;
						DotBombs [i].SendMessage ("Explosion");
					} else {
						NoMana ();
						break;
					}
				}
			}
			yield return new WaitForSeconds(0.1f);
		}
		
	}


	public void NoDot() {

		// Limits the sound to one per NoDot_Delay seconds; calls made in between are ignored.
		if (NoDot_Time > NoDot_Delay) {
			NoDot_Time = 0f;

			arr.Clear ();
			arr.Add ("Sound_NoDot");
			Sound_Manager.SendMessage ("CallClip", arr);

		}
	}
	public void NoMana() {

		// With NoMana_Delay 1, repeated calls play at most one sound per second.
		if (NoMana_Time > NoMana_Delay) {
			NoMana_Time = 0f;

			arr.Clear ();
			arr.Add ("Sound_NoMana");
			Sound_Manager.SendMessage ("CallClip", arr);

		}
	}

	public override void Die() {
		
		Arr_Ani.Clear();
		Arr_Ani.Add("Ani_Die_001");
		Arr_Ani.Add( Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f ));
		Arr_Ani.Add( new Vector3( 0.6f,0.6f,0.6f ) );  //Size
		
		Ani_Manager.SendMessage( "CallAni" , Arr_Ani);
		
		// Only a party member updates its portrait and removes the "Ninja_Pad" controls. Every
		// death refreshes the party slider and destroys this object.
		if( gameObject.tag.Equals("Party")) {
			Stage_Manager.SendMessage( "SetPortraitsDie", "Ninja" );
			Destroy( GameObject.Find("Ninja_Pad") );
		}
		

		Stage_Manager.SendMessage ("SetPartySlider");
		Destroy( gameObject );
	}

}
