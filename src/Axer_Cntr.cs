/*
 * Controls the axe-wielding slime. It builds its combat stats from saved preferences through
 * overridable Set* hooks. It runs a timed axe swing and a rage flurry that damage enemies in a box
 * around the weapon's hit point, plus a timed ability that boosts stats and later restores them.
 * Update counts DamageTime and RageTime in seconds, which gate the swing and bound the flurry, and
 * keeps the pad buttons' opacity in step with Rage. Rage grows in DamageInArea per enemy hit and
 * is spent by IE_AxeAttackRage or IE_AxeThrow, while Ability snapshots values into the Orgin_
 * fields that IE_Ablity_Check writes back when the ability's duration runs out.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Axer_Cntr : Slime_Class {
	

	private Axe_Cntr AXC;						// 도끼 컨트롤러
	private GameObject Sword;					// 칼
	private GameObject Sword_Center;			// 칼의 중심
	private GameObject Main_Camera;				// Main_Camera()
	private GameObject Damage_Point;			// 타격지점

	/// <summary>
	/// The Orgin_ fields are filled by Ability just before it boosts stats, and copied back by
	/// IE_Ablity_Check when the duration ends, so they only hold meaningful values once the ability
	/// has fired.
	/// </summary>
	private float Orgin_Sword_Size	;			// 능력치 원본 정보
	private Vector3 Orgin_Sword_Range ;			// 능력치 원본 정보
	private float Orgin_Damage ;				// 능력치 원본 정보
	private float Orgin_Damage_Delay ;			// 능력치 원본 정보
	private float Orgin_Move_Speed ;			// 능력치 원본 정보
	private float Orgin_Jump_Height ;			// 능력치 원본 정보
	private float Orgin_Rage_Plus ;				// 능력치 원본 정보
	private float orgin_Ani_Smash_Size ;		// 능력치 원본 정보
	private int Axer_HP_Level;					// 업그레이드 HP Level
	private int Axer_MOVE_SPEED_Level;			// 업그레이드 이동속도 Level
	private int Axer_JUMP_HEIGHT_Level;			// 업그레이드 점프높이 Level
	private int Axer_POWER_Level;				// 업그레이드 공격력 Level
	private int Axer_SWORD_SIZE_Level;			// 업그레이드 무기 크기 Level
	private int Axer_RAGE_SPEED_Level;			// 업그레이드 분노속도 Level
	
	/// <summary>
	/// Rage is compared against the literal 100 in Update and IE_AxeAttackRage, not against this
	/// field.
	/// </summary>
	[HideInInspector]
	public float Rage_Max = 100;				// 분노 최대
	[HideInInspector]
	public float Rage_Plus = 0.5f;				// 분노 속도
	public float DamageDelay;					// 데미지 딜레이
	
	
	[HideInInspector]
	public float DamageTime;					// 데미지 타임
	[HideInInspector]
	public float RageTime;						// 분노 타임
	public float RageDelay;						// 분노 딜레이
	[HideInInspector]
	public float Rage;							// 분노
	[HideInInspector]
	public string RageAttackDoing_YN = "N";		// 분노  공격 체크
	/// <summary>
	/// Set to "Y" only while a normal swing is running, so repeated button presses during the 0.1 s
	/// swing do not start overlapping swings.
	/// </summary>
	private string AxeAttack_Doing = "N";		// 도끼 공격 체크
	private int layerMask;						// 충돌 체크
	/// <summary>
	/// Scale of the red smash effect. Start multiplies it by the object's x scale, SetSlimeStats
	/// adds to it, and the ability raises it by half.
	/// </summary>
	private float Ani_Smash_Size = 1;			// 타격 이펙트 크기
	
	private GameObject Button_Ability;
	
	private Text Text_Button_Ability;
	private GameObject Button_Throw;
	private GameObject Button_Sword;






    void Awake(){

		Common_Awake();
		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		Sword = this.transform.FindChild("Sword").gameObject;
		Sword_Center = Sword.transform.FindChild("Sword_Center").gameObject;
		Damage_Point = Sword.transform.FindChild("Damage_Point").gameObject;
		AXC = Sword.GetComponent<Axe_Cntr>();
		
		// Overlap queries in DamageInArea only see colliders on the layers in this mask.
		layerMask = Common.GetLayerMask("Slime_Axe");
		
		Button_Ability = Axer_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
		Button_Throw = Axer_Pad.transform.FindChild("Button_Throw").gameObject;
		Button_Sword = Axer_Pad.transform.FindChild("Button_Sword").gameObject;
			
			
			
	}

    void Start () {

		Slime_Common_Start();
		SlimeBossSetting();
	
		// Only the player-controlled slime, tagged "Party", dims its pad buttons. A zero-duration
		// DOFade sets alpha to 0.5 at once, showing the ability and throw as not ready.
		if(this.tag.Equals("Party") ){
			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
		}

		if(this.tag.Equals("Party") ){
			Button_Throw.GetComponent<Image>().DOFade(0.5f, 0f);
		}
			
	}
	
	void Update () {

		Slime_Common_Update();

		// Both timers count seconds. DamageTime gates IE_AxeAttack against DamageDelay, and
		// RageTime bounds the flurry loop against RageDelay.
		DamageTime = DamageTime + 1f*Time.deltaTime;
		RageTime = RageTime + 1f*Time.deltaTime;
			
			
			
			
		//모바일 버튼 체크
		if(Button_Throw != null){
			// Full rage with no flurry running shows the throw button at full opacity. While the
			// flurry runs, the sword button is dimmed instead.
			if(Rage >= 100){
				if(RageAttackDoing_YN.Equals("N")){
					if(this.tag.Equals("Party") ){
						Button_Throw.GetComponent<Image>().DOFade(1, 0f);
					}
				}else{
					if(this.tag.Equals("Party") ){
						Button_Sword.GetComponent<Image>().DOFade(0.5f, 0f);
					}
				}
			}else{
				// Below full rage the throw button stays dimmed. The sword button is dimmed only
				// while a flurry is still finishing.
				if(this.tag.Equals("Party") ){
					Button_Throw.GetComponent<Image>().DOFade(0.5f, 0f);
				}

				if(RageAttackDoing_YN.Equals("Y")){
					if(this.tag.Equals("Party") ){
						Button_Sword.GetComponent<Image>().DOFade(0.5f, 0f);
					}
				}else{
					if(this.tag.Equals("Party") ){
						Button_Sword.GetComponent<Image>().DOFade(1, 0f);
					}
				}
			}
		}
	}
	
	#region 능력치 세팅
	/// <summary>
	/// Adds saved Axer_Level times percent to both damage and max HP, then refills HP. For example,
	/// level 10 with percent 2 adds 20 to each.
	/// </summary>
	public override void SetSlimeLevelDamage(float percent){
		AXC.Damage = AXC.Damage + ((ObscuredPrefs.GetInt("Axer_Level"))*percent);
		HP_Max = HP_Max + (ObscuredPrefs.GetInt("Axer_Level"))*percent;
		HP = HP_Max;
	}
	public override void SetShopBuff(float percent){
		// Each saved buff step is worth 10%. With Buff_Damage_Axer 3 and percent 1, damage becomes
		// Damage × 1.3. Ability duration and max HP scale the same way.
		AXC.Damage = AXC.Damage + AXC.Damage * ((ObscuredPrefs.GetInt("Buff_Damage_Axer")  * 0.1f) * percent);
		AblityDuration = AblityDuration + AblityDuration * ((ObscuredPrefs.GetInt("Buff_Time_Axer")  * 0.1f) * percent);
		HP_Max = HP_Max + HP_Max * ((ObscuredPrefs.GetInt("Buff_HP_Axer") * 0.1f) * percent);
		HP = HP_Max;
	}
	public override void SetCollectGodBuff(float percent){
		AXC.Damage = AXC.Damage + AXC.Damage * (Common.getCollectDamageBuff() * percent);
		// The collect buffs raise damage by a fraction and shorten the ability cooldown by a
		// fraction of itself.
		AblityDelay = AblityDelay - AblityDelay * (Common.getCollectCollBuff() * percent);
	}
	
	public void SlimeBossSetting(){
		// Scales the hit box and smash effect with the object's x scale, so a slime scaled by 2
		// reaches twice as far.
		AXC.Sword_Range = AXC.Sword_Range * transform.localScale.x;
		Ani_Smash_Size = Ani_Smash_Size * transform.localScale.x;
	}
	
	public override void SetRankBuff(float percent){
		// Damage grows by 1% per rank step times Rank_Damage_Int, and Buff_Slime_Rank adds 10% to
		// that factor per level. For example, rank 5, Rank_Damage_Int 2, buff 0 and percent 1 give
		// Damage × 1.1.
		AXC.Damage = AXC.Damage + AXC.Damage * (0.01f * (ObscuredPrefs.GetInt("Axer_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1+0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent;
	}

	/// <summary>
	/// Applies the selected god's buffs first, then the buffs of every other god whose badges are
	/// all "Y". Each badge check excludes the selected god, so its buffs are not applied twice.
	/// </summary>
	public override void SetGodBuff() {
		int God_No = ObscuredPrefs.GetInt("Selected_God_No");

		switch(God_No){
		case 3:
			SetGodBuff_Type(3,"Damage",3);
			SetGodBuff_Type(3,"HP_Regen",3);
			break;
		case 9:
			SetGodBuff_Type(9,"Damage",3);
			break;
		case 13:
			SetGodBuff_Type(13, "HP",3);
			SetGodBuff_Type(13, "Damage",3);
			break;
		case 15:
			SetGodBuff_Type(15, "Damage",3);
			break;
		case 25:
			SetGodBuff_Type(25, "HP_Regen",2);
			break;
		case 31:
			SetGodBuff_Type(31, "Damage",2);
			break;
		case 37:
			SetGodBuff_Type(37, "HP_Regen",3);
			break;
		case 41:
			SetGodBuff_Type(41,"HP_Regen",1);
			break;
		case 43:
			SetGodBuff_Type(43, "HP_Regen",1);
			break;
		case 45:
			SetGodBuff_Type(45, "Damage",4);
			break;
		case 46:
			SetGodBuff_Type(46, "Damage",4);
			break;
		case 56:
			SetGodBuff_Type(56, "Damage",4);
			SetGodBuff_Type(56, "HP",4);
			break;
		}


		//슬라임 연합 특별상자 스킬
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 3) &&
		   ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")){
			SetGodBuff_Type(3,"Damage",3);
			SetGodBuff_Type(3,"HP_Regen",3);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 9) &&
		   ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")){
			SetGodBuff_Type(9,"Damage",3);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 13) &&
		   ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y")){
			SetGodBuff_Type(13,"HP",3);
			SetGodBuff_Type(13,"Damage",3);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 15) &&
		   ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")){
			SetGodBuff_Type(15,"Damage",3);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 25) &&
		   ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y")){
			SetGodBuff_Type(25,"HP_Regen",2);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 31) &&
		   ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y")){
			SetGodBuff_Type(31,"Damage",2);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 41) &&
		   ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y")){
			SetGodBuff_Type(41,"HP_Regen",1);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 43) &&
		   ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y")){
			SetGodBuff_Type(43,"HP_Regen",1);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 45) &&
		   ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")){
			SetGodBuff_Type(45,"Damage",4);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 46) &&
		   ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")){
			SetGodBuff_Type(46,"Damage",4);
		}
		if( !(ObscuredPrefs.GetInt("Selected_God_No")== 56) &&
		   ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y")&&
		   ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y")&&
		   ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y")&&
		   ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y")){
			SetGodBuff_Type(56,"Damage",4);
			SetGodBuff_Type(56,"HP",4);
		}

	}

	/// <summary>
	/// The saved god level is raised by the item buff as a percentage, rounded. For example, level
	/// 10 with a 20 buff gives 10 + round(2) = 12. A "Damage" buff at BuffLevel 3 then adds 3 × 12
	/// = 36.
	/// </summary>
	public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel){
		int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		God_Level = God_Level + Mathf.RoundToInt(God_Level * Common.getGodItemBuff(God_No) * 0.01f);

		switch(BuffType){
		case "HP":
			// Each HP buff step is worth 5 max HP per god level, and HP is refilled to the new
			// maximum.
			HP_Max = HP_Max + BuffLevel * 5 * God_Level;
			HP = HP_Max;
			break;
		case "Damage":
			AXC.Damage = AXC.Damage + BuffLevel * 1 * God_Level;
			break;
		case "HP_Regen":
			// HP_Regen buffs add 0.01 per second per buff level per god level. For example,
			// BuffLevel 3 at god level 12 adds 0.36.
			HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.01f * God_Level;
			break;
		}
	}
	
	public override void SetSlimeWeaponEnhanceAndGrade(float Number){
		// 초기 능력치 찾을 수 있도록
		string Item_Name = this.name.Replace("Slime_","").Replace("_NPC","").Replace("_Baby","").Replace("_Boss","");
		int Item_No = ObscuredPrefs.GetInt(Item_Name+"_Item_1");

		First_Damage = Common.WeaponDamageCheck(Item_Name , Item_No , ObscuredPrefs.GetInt(Item_Name+"_Item_1_"+Item_No.ToString()+"_Enhance")) + 1;
		// Assigns rather than adds, so any bonus already written to AXC.Damage before this call is
		// overwritten.
		AXC.Damage = First_Damage * Number;
	}
	
	public override void SetPositionBonus(){
		// Bonuses depend on the slot name. Top slots cut the ability cooldown by 10%, "Second"
		// slots add 10% move speed, "Last" slots add 10% damage, and "First_Bottom" gets nothing.
		switch(DefencePosition){
		case "First_Top":
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "First_Bottom":
			break;
		case "Second_Top":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Second_Bottom":
			SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
			break;
		case "Last_Top":
			AXC.Damage = AXC.Damage * 1.1f;
			AblityDelay = AblityDelay * 0.9f;
			break;
		case "Last_Bottom":
			AXC.Damage = AXC.Damage * 1.1f;
			break;
		}
	}
	
	public override void SetSlimeStats(float percent){
		Axer_HP_Level = ObscuredPrefs.GetInt("Axer_HP_Level");
		Axer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Axer_MOVE_SPEED_Level");
		Axer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Axer_JUMP_HEIGHT_Level");
		Axer_POWER_Level = ObscuredPrefs.GetInt("Axer_POWER_Level");
		Axer_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Axer_SWORD_SIZE_Level");
		Axer_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Axer_RAGE_SPEED_Level");
		
		// Each upgrade level adds fixed steps scaled by percent. For example, HP level 5 with
		// percent 1 adds 50 to both HP_Max and current HP.
		HP_Max = HP_Max + Axer_HP_Level * (10*percent);
		HP = HP + Axer_HP_Level * (10*percent);
		SLMC.Move_Speed = SLMC.Move_Speed + Axer_MOVE_SPEED_Level*(0.3f*percent);
		SLMC.Jump_Height = SLMC.Jump_Height + Axer_JUMP_HEIGHT_Level*(0.2f*percent);
		AXC.Damage = AXC.Damage + Axer_POWER_Level * (2*percent);
		Rage_Plus = Rage_Plus + Axer_RAGE_SPEED_Level*(0.1f*percent);
		// Weapon size upgrades grow the hit box and the sword's scale by up to half, and the smash
		// effect by up to double. The growth is proportional to the level's share of MaxLevelUp.
		AXC.Sword_Range = AXC.Sword_Range + AXC.Sword_Range * ((0.5f * (Axer_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp) ) * percent);
		Sword.transform.localScale = Sword.transform.localScale + Sword.transform.localScale * ((0.5f * (Axer_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp) ) * percent);
		Ani_Smash_Size = Ani_Smash_Size + Ani_Smash_Size * ((1 * (Axer_SWORD_SIZE_Level/Data_Manager_Cntr.MaxLevelUp) ) * percent);
	}
	#endregion
	
	
	
	#region 공격
	// 도끼 공격
	public IEnumerator IE_AxeAttack(){

		// A swing needs the cooldown to have passed, no rage flurry running and no swing already
		// in progress.
		if(DamageTime > DamageDelay && RageAttackDoing_YN.Equals("N") && AxeAttack_Doing.Equals("N")){
			
			AxeAttack_Doing = "Y";
			
			// Restarting the timer here starts the cooldown from the moment the swing begins.
			DamageTime = 0;
			
			// Resets the angle, then tweens the sword out to 180 degrees and back over two 0.05 s
			// steps. The waits let each tween finish before the next starts and before damage
			// lands.
			Sword.transform.eulerAngles = new Vector3(0,0,0);
			Sword.transform.DORotate(new Vector3(0, 0, 180), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
			yield return new WaitForSeconds(0.05f);
			Sword.transform.DORotate(new Vector3(0, 0, 0), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.InExpo);
			yield return new WaitForSeconds(0.05f);
			
			arr.Clear();
			arr.Add ("Ani_Mine");
			// Effect arguments go in a shared list as name, position, then scale, so the list is
			// cleared before each message.
			arr.Add (new Vector3(Damage_Point.transform.position.x ,Slime_Default.transform.position.y + 1.5f* Sword.transform.localScale.x,0) );
			arr.Add (new Vector3(Sword.transform.localScale.x,Sword.transform.localScale.x,0)  * 1.5f);
			Ani_Manager.SendMessage("CallAni",arr);
			
			arr.Clear();
			arr.Add("Ani_Smash_Red");
			arr.Add(new Vector3(Damage_Point.transform.position.x + 1* Sword.transform.localScale.x * transform.localScale.x ,Slime_Default.transform.position.y + -0.7f* Sword.transform.localScale.x * transform.localScale.x ,0));
			arr.Add(new Vector3(Ani_Smash_Size, Ani_Smash_Size, Ani_Smash_Size));
			Ani_Manager.SendMessage("CallAni",arr);
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage("CallClip",arr);
			
			HT.Clear();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.5f);
			// The camera always receives the shake message, but only the player's slime adds the
			// CameraShake_YN key.
			if(this.tag.Equals("Party") ){
				HT.Add ("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);
			
			// A normal swing deals base damage, multiplier 1.
			DamageInArea(1);
			
			AxeAttack_Doing = "N";
		}

		yield return new WaitForSeconds(0);
	}
	
	// 분노 공격
	public IEnumerator IE_AxeAttackRage(){
		// The flurry only starts with full rage and no flurry already running. Rage and RageTime
		// are zeroed at once, so it cannot start twice.
		if(RageAttackDoing_YN.Equals("N") && Rage >= 100 ){
			
			RageAttackDoing_YN = "Y";
			Rage = 0;
			if(this.tag.Equals("Party") ){
				Button_Throw.GetComponent<Image>().DOFade(0.5f, 0f);
			}
			RageTime = 0;
			arr.Clear();
			arr.Add("Sound_Axer_Rage_First");
			Sound_Manager.SendMessage("CallClip",arr);
			
			yield return new WaitForSeconds(0.8f);
			// Swings repeat every 0.1 s until RageTime, counted in Update, reaches RageDelay. With
			// RageDelay 5, after the 0.8 s wind-up, that is about 42 swings.
			while(RageTime < RageDelay){

				arr.Clear();
				arr.Add("Sound_Axer_Rage");
				Sound_Manager.SendMessage("CallClip",arr);
				Sword.transform.eulerAngles = new Vector3(0,0,0);
				Sword.transform.DORotate(new Vector3(0, 0, 180), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);

				arr.Clear();
				arr.Add ("Ani_Mine");
				arr.Add (new Vector3(Damage_Point.transform.position.x ,Slime_Default.transform.position.y + 1.5f* Sword.transform.localScale.x,0) );
				arr.Add (new Vector3(Sword.transform.localScale.x,Sword.transform.localScale.x,0)  * 1.5f);
				Ani_Manager.SendMessage("CallAni",arr);
				
				arr.Clear();
				arr.Add("Ani_Smash_Red");
				arr.Add(new Vector3(Damage_Point.transform.position.x + 1* Sword.transform.localScale.x * transform.localScale.x ,Slime_Default.transform.position.y + -0.7f* Sword.transform.localScale.x * transform.localScale.x ,0));
				arr.Add(new Vector3(Ani_Smash_Size, Ani_Smash_Size, Ani_Smash_Size));
				Ani_Manager.SendMessage("CallAni",arr);
				
				arr.Clear();
				arr.Add("Sound_Missile_Hit");
				Sound_Manager.SendMessage("CallClip",arr);
				
				HT.Clear();
				HT.Add ("time", 0.05f);
				HT.Add ("power", 0.5f);
				if(this.tag.Equals("Party") ){
					HT.Add ("CameraShake_YN", "Y");
				}
				Main_Camera.SendMessage("ShakeCameraAmount", HT);
				
				// Each flurry hit deals double damage, multiplier 2.
				DamageInArea(2);
				yield return new WaitForSeconds(0.05f);
				Sword.transform.DORotate(new Vector3(0, 0, 0), 0.05f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
				yield return new WaitForSeconds(0.05f);
			}
			
		
			RageAttackDoing_YN = "N";

			// When the flurry ends, the sword button is shown again, but only when a pad exists.
			if(Axer_Pad != null){
				Button_Sword.gameObject.SetActive(true);
			}
			
		}
		yield return new WaitForSeconds(0);
	}
	
	// 해당 범위 공격 
	public void DamageInArea(int Number){
		// Collects every collider on the masked layers inside a box centred on Damage_Point, sized
		// by AXC.Sword_Range and unrotated.
		Collider2D[] hit2DTarget = Physics2D.OverlapBoxAll(Damage_Point.transform.position, AXC.Sword_Range, 0f, layerMask);
		
		for (int i = 0; i < hit2DTarget.Length; i++) {
			
			// Each enemy hit plays a sound and, outside a flurry, adds Rage_Plus to Rage. Several
			// enemies in one box each add rage.
			if(hit2DTarget[i].gameObject.tag.Equals("Enemy")){
				
				arr.Clear();
				arr.Add("Sound_SwordHurt");
				Sound_Manager.SendMessage("CallClip",arr);
				
				if(this.tag.Equals("Party") ){
					
					if(RageAttackDoing_YN.Equals("N")){
						Rage = Rage + Rage_Plus;
					}
					
					
					// Only the player's slime adds to the stage damage total and calls "Hurt".
					// Other slimes call "HurtWithoutCombo" with the same amount.
					Data_Manager_Cntr.StageDamage_Axer = Data_Manager_Cntr.StageDamage_Axer + (AXC.Damage*Number);
					hit2DTarget[i].gameObject.SendMessage("Hurt" , (AXC.Damage*Number) );
				}else{
					
					if(RageAttackDoing_YN.Equals("N")){
						Rage = Rage + Rage_Plus;
					}
					
					hit2DTarget[i].gameObject.SendMessage("HurtWithoutCombo" , (AXC.Damage*Number) );
				}
			}
			
			if(hit2DTarget[i].gameObject.tag.Equals("Enemy_Shield")){
				// IE_AxeAttack zeroes DamageTime before its 0.1 s of waits. So during a normal
				// swing this check passes only when DamageDelay is shorter than the time since the
				// swing began.
				if(DamageDelay < DamageTime && hit2DTarget[i].gameObject.activeInHierarchy){
					hit2DTarget[i].SendMessage("Defend_Enemy_Sword");
				}
			}
		}
	}
	
	// 도끼 던지기
	public IEnumerator IE_AxeThrow(){
		// Spends all rage without dealing damage, leaving RageAttackDoing_YN at "N" when it
		// returns, and shows the sword button again.
		RageAttackDoing_YN = "Y";
		Rage = 0;
		RageAttackDoing_YN = "N";
		
		Button_Sword.gameObject.SetActive(true);
		
		if(this.tag.Equals("Party") ){
			Button_Throw.GetComponent<Image>().DOFade(0.5f, 0f);
		}
		

		yield return new WaitForSeconds(0);
	}

	//모든 스탑
	public void AllStop(){

	}
	#endregion
	
	
	#region 능력 발동 
	/// <summary>
	/// Runs forever, one tick per second. Each tick raises the cooldown counter, lowers the
	/// remaining duration, shows the whole seconds left on the button and clears the text once
	/// ready.
	/// </summary>
	public override IEnumerator IE_Ablity_Check(){
		while(true){
			AblityTime++;
			AblityDurationTime--;

			if( AblityDelay - AblityTime <= 0 ){
				Text_Button_Ability.text = "";
			}else{
				// For example, AblityDelay 30 with AblityTime 12 shows "18".
				Text_Button_Ability.text = (Mathf.Floor(AblityDelay - AblityTime)).ToString();
			}

			// AbilityReadyStatus makes the ready markers and button fade fire once per cooldown,
			// not on every tick.
			if(AblityTime > AblityDelay && AbilityReadyStatus.Equals("N")){
				AbilityReadyStatus = "Y";
				
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

				if(this.tag.Equals("Party") ){
					Button_Ability.GetComponent<Image>().DOFade(1, 0f);
				}
			}
			
			//능력 지속 시간 끝났을 시 원복
			if(AblityDurationTime < 0 && AblityStatus.Equals("Y")){
				// Restores every value Ability boosted. The sword shrinks back over 1 s, and the
				// 1.1 s wait keeps AblityStatus at "Y" until that tween has ended.
				AXC.Damage = Orgin_Damage;
				AXC.Sword_Range = Orgin_Sword_Range ;
				Sword.transform.DOScale(Orgin_Sword_Size,1);
				DamageDelay = Orgin_Damage_Delay;
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;
				Rage_Plus = Orgin_Rage_Plus ;
				Ani_Smash_Size = orgin_Ani_Smash_Size ;

				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				yield return new WaitForSeconds(1.1f);
				AblityStatus = "N";
			}
			
			yield return new WaitForSeconds(1f);
		}
	}
	
	//능력 발현
	public void Ability(){
		
		// The ability needs the cooldown to have passed and no ability already active.
		if(AblityTime > AblityDelay && AblityStatus.Equals("N") ){
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0,1,0) );
			arr.Add(new Vector3(1,1,1) );
			Ani_Manager.SendMessage("CallAni",arr);
			
			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip",arr);
			
			Stage_Manager.SendMessage("SkillEffect");
			
			arr.Clear();
			arr.Add("Sound_BigSworder_Ability");
			Sound_Manager.SendMessage("CallClip",arr);
			
			
			// Restarts the cooldown and starts the duration countdown that IE_Ablity_Check reads.
			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";
			
			// The snapshot must be taken before the boosts below, because IE_Ablity_Check restores
			// these exact values.
			Orgin_Damage = AXC.Damage ;
			Orgin_Sword_Range = AXC.Sword_Range ;
			Orgin_Sword_Size = Sword.transform.localScale.x;
			Orgin_Damage_Delay = DamageDelay;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_Rage_Plus = Rage_Plus ;
			orgin_Ani_Smash_Size = Ani_Smash_Size;


			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			
			if(this.tag.Equals("Party") ){
				Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
			}
			
			// While active, damage, reach and smash size grow by half, rage gain doubles, and move
			// speed and jump height get flat bonuses. For example, 20 damage becomes 30.
			AXC.Damage = AXC.Damage * 1.5f;
			AXC.Sword_Range = AXC.Sword_Range * 1.5f;
			Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f,1);
			Rage_Plus = Rage_Plus * 2;
			SLMC.Move_Speed = SLMC.Move_Speed + 3;
			SLMC.Jump_Height = SLMC.Jump_Height + 2;
			Ani_Smash_Size = Ani_Smash_Size * 1.5f;
		}
	}

	#endregion
	
	
	#region 슬라임 다이
	public override void Die(){
		
		arr.Clear();
		arr.Add("Ani_Die_001");
		arr.Add(Slime_Default.transform.position + new Vector3(0,-0.6f,0) );
		arr.Add(new Vector3(0.6f,0.6f,0.6f) );
		Ani_Manager.SendMessage("CallAni",arr);
		
		// Only the player's slime marks its portrait as dead and removes the Axer_Pad controls.
		if(gameObject.tag.Equals("Party")){
			
			Stage_Manager.SendMessage("SetPortraitsDie","Axer");
			Destroy(GameObject.Find("Axer_Pad"));
		}
		
		Stage_Manager.SendMessage("SetPartySlider");
		Destroy(this.gameObject); 
	}
	#endregion
	
}
