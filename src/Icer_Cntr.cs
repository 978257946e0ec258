/*
 * Runs an ice-casting slime that keeps a mana pool, refills it every frame and spends it on a
 * spell that raises ten ice walls in a row ahead of the slime. Each wall slows and damages the
 * enemies that overlap it. The stat methods read stored levels and buffs from ObscuredPrefs and
 * add them to HP, move speed, jump, mana and the scroll's damage. Ability saves the current values
 * into the Orgin_ fields and then boosts them. IE_Ablity_Check ticks once a second, drives the
 * cooldown text and puts the saved values back when the duration ends, so it depends on Ability
 * having filled those fields first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;


public class
	Icer_Cntr : Slime_Class
{

	//	STAT
	[HideInInspector]
	public
	float
		NoMana_Time;

	public
	float
		IceWallMana;

	public
	float
		MP_Max;

	[HideInInspector]
	public
	float
		MP;

	public
	float
		MP_RegenPerSecond;

	public
	Vector3
		Damage_Point;

	private
	int
		layerMask;

	private
	Scroll_Cntr
		SCROLLC;

	private
	GameObject
		Scroll;

	private
	GameObject
		Scroll_Center;

	private
	GameObject
		Main_Camera;

	private
	float
		Orgin_Scroll_Range;

	private
	float
		Orgin_Damage;

	private
	float
		Orgin_Move_Speed;

	private
	float
		Orgin_Jump_Height;

	private
	float
		Orgin_MP_Max;

	private
	float
		Orgin_IceWall_Speed;

	private
	float
		Orgin_IceWall_Scale;

	[HideInInspector]
	public
	float
		NoMana_Delay = 1F;

	private
	float
		Land_Position_Y;

	private
	float
		IceWall_Speed = 0.1F;

	private
	float
		IceWall_Scale = 1;


	//	Level Management
	private
	int
		Icer_HP_Level,
		Icer_MOVE_SPEED_Level,
		Icer_JUMP_HEIGHT_Level,
		Icer_POWER_Level,
		Icer_MANA_REGEN_SPEED_Level,
		Icer_MP_Level;

	private
	GameObject
		Button_Ability;

	private	Text
		Text_Button_Ability;

	void
		Awake(
		)
	{
		Common_Awake();
		Main_Camera = GameObject.Find("Main_Camera").gameObject;
		Scroll = transform.FindChild("Scroll").gameObject;
		Scroll_Center = Scroll.transform.FindChild("Scroll_Center").gameObject;
		SCROLLC = Scroll.GetComponent<Scroll_Cntr>();

		// Only colliders on this layer mask are collected by the overlap test in IE_IceWallAttack.
		layerMask = Common.GetLayerMask("Slime_IceWall");

		// Walls are placed half a unit below this ground height.
		Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;

		Button_Ability = Icer_Pad.transform.FindChild("Button_Ability").gameObject;
		Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
	}

	void
		Start(
		)
	{
		Slime_Common_Start ();
		// The button stays at half alpha until IE_Ablity_Check finds the ability ready and raises
		// it to full.
		Button_Ability.GetComponent<Image>().DOFade( 0.5f, 0f);
		MP = MP_Max;
	}

	void
		Update(
		)
	{
		Slime_Common_Update();

		// Counts seconds since the last no-mana sound, and NoMana compares it with NoMana_Delay.
		NoMana_Time += 1F * Time.deltaTime;

		if( MP < MP_Max )
		{
			MP += MP_RegenPerSecond * Time.deltaTime;
			// Clamps any overshoot, for example MP 99.5 with 2 per second over 0.5 s gives 100.5,
			// which is cut back to an MP_Max of 100.
			if( MP > MP_Max )
			{
				MP = MP_Max;
			}
		}

	}


	public
		override
		void
		SetSlimeLevelDamage(
			float
			percent
			)
	{
		// Adds a flat amount, so level 5 with percent 1 adds 5 damage and 5 max HP, and then HP is
		// refilled.
		SCROLLC.Damage += ObscuredPrefs.GetInt("Icer_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt("Icer_Level") * percent;
		HP = HP_Max;
	}

	public
		override
		void
		SetShopBuff(
			float percent
		)
	{
		// Each buff level adds 10% of the value as it stands now, so damage 20 with buff level 3
		// and percent 1 becomes 26, and the result compounds with anything applied earlier.
		SCROLLC.Damage += SCROLLC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Icer") * 0.1F) * percent;
		AblityDuration += AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Icer") * 0.1F) * percent;
		HP_Max += HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Icer") * 0.1F) * percent;
		HP = HP_Max;

	}

	public
		override
		void
		SetCollectGodBuff (float percent)
	{
		SCROLLC.Damage += SCROLLC.Damage * Common.getCollectDamageBuff () * percent;
		// A lower AblityDelay means a shorter wait between uses of Ability.
		AblityDelay -= AblityDelay * Common.getCollectCollBuff () * percent;
	}

	public
		override
		void
		SetRankBuff (float percent)
	{
		// The multiplier is 1% × rank × Rank_Damage_Int, raised by 10% per Buff_Slime_Rank level,
		// so rank 2 with Rank_Damage_Int 5 and no rank buff gives +10%.
		SCROLLC.Damage += SCROLLC.Damage * (0.01F * (ObscuredPrefs.GetInt ("Icer_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1F * ObscuredPrefs.GetInt ("Buff_Slime_Rank")))) * percent;

	}

	public
		override
		void
		SetGodBuff(
		)
	{
		// The selected god's buffs are applied here, and the badge checks below add every other
		// god whose badges are complete.
		switch( ObscuredPrefs.GetInt("Selected_God_No"))
		{
		case
			8:
			SetGodBuff_Type(8, "HP", 3);
			SetGodBuff_Type(8, "HP_Regen", 3);
			break;

		case
			10:
			SetGodBuff_Type(10, "Damage", 3);
			break;

		case
			22:
			SetGodBuff_Type(22, "Damage", 2);
			break;

		case
			23:
			SetGodBuff_Type(23, "HP", 1);
			break;

		case
			24:
			SetGodBuff_Type(24, "Damage", 2);
			break;

		case
			33:
			SetGodBuff_Type(33, "HP", 1);
			break;
			
		case
			38:
			SetGodBuff_Type(38, "HP", 2);
			SetGodBuff_Type(38, "Damage", 2);
			break;
			
		case
			45:
			SetGodBuff_Type(45, "Damage", 4);
			break;
			
		case
			56:
			SetGodBuff_Type(56, "Damage", 4);
			SetGodBuff_Type(56, "HP", 4);
			break;
		}

		// The selected god is excluded so its buff is not applied twice, and gods 8, 10, 45 and 56
		// need four badges while the others need only the first.
		if(
		!ObscuredPrefs.GetInt("Selected_God_No").Equals(8) &&
			ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y") &&
			ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y") &&
			ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y") &&
			ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y")
			)
		{
			SetGodBuff_Type(8, "HP", 3);
			SetGodBuff_Type(8, "HP_Regen", 3);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(10) &&
			ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") &&
			ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") &&
			ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") &&
			ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y")
			)
		{
			SetGodBuff_Type(10, "Damage", 3);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(22) &&
			ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y")
			)
		{
			SetGodBuff_Type(22, "Damage", 2);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(23) &&
			ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y")
			)
		{
			SetGodBuff_Type(23, "HP", 1);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(24) &&
			ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y")
			)
		{
			SetGodBuff_Type(24, "Damage", 2);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(33) &&
			ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y")
			)
		{
			SetGodBuff_Type(33, "HP", 1);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(38) &&
			ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y")
			)
		{
			SetGodBuff_Type(38, "HP", 2);
			SetGodBuff_Type(38, "Damage", 2);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(45) &&
			ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") &&
			ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") &&
			ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") &&
			ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")
			)
		{
			SetGodBuff_Type(45, "Damage", 4);
		}
		
		if(
			!ObscuredPrefs.GetInt("Selected_God_No").Equals(56) &&
			ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") &&
			ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") &&
			ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") &&
			ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y")
			)
		{
			SetGodBuff_Type(56, "Damage", 4);
			SetGodBuff_Type(56, "HP", 4);
		}
	}

	public
		void
		SetGodBuff_Type(
			int
			God_No,
			string
			BuffType,
			int
			BuffLevel
		)
	{
		int
			GodLevel;

		GodLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
		// The stored level is raised by the item buff percentage and then rounded, so level 20
		// with a 25 buff becomes 25.
		GodLevel += Mathf.RoundToInt( GodLevel * Common.getGodItemBuff(God_No) * 0.01F ); 

		// With BuffLevel 3 and GodLevel 25, HP adds 375 max HP, Damage adds 75 and HP_Regen adds
		// 0.75 per second, while an unknown type changes nothing.
		switch( BuffType)
		{
		case
			"HP":
			HP_Max += BuffLevel * 5 * GodLevel;
			HP = HP_Max;
			break;

		case
			"Damage":
			SCROLLC.Damage += BuffLevel * 1 * GodLevel;
			break;

		case
			"HP_Regen":
			HP_RegenPerSecond += BuffLevel * 0.01F * GodLevel;
			break;
		}
	}

	public
		override
		void
		SetSlimeWeaponEnhanceAndGrade(
			float
			Number
			)
	{
		// Strips the prefix and suffixes from the object name, so "Slime_Icer_NPC" becomes "Icer",
		// which is then used to build the pref keys.
		string
		Slime_name = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
		int
			Item_Index;
		Item_Index = ObscuredPrefs.GetInt(Slime_name + "_Item_1");
		First_Damage = Common.WeaponDamageCheck(Slime_name, Item_Index, ObscuredPrefs.GetInt(Slime_name + "_Item_1_" +
			Item_Index.ToString() + "_Enhance")) + 1;
		// This assigns rather than adds, so any damage added to the scroll before this call is
		// discarded.
		SCROLLC.Damage = First_Damage * Number;
	}

	public
		override
		void
		SetPositionBonus(
			)
	{
		// Top slots cut the cooldown by 10%, Second slots add 10% move speed and Last slots add
		// 10% damage. First_Bottom and any unlisted position get nothing.
		switch( DefencePosition)
		{
		case
			"First_Top":
		
					AblityDelay *= 0.9F;
					break;
			
		case
			"First_Bottom":
			break;

		case
			"Second_Top":
			SLMC.Move_Speed *= 1.1F;
			AblityDelay *= 0.9F;
			break;

		case
			"Second_Bottom":
			SLMC.Move_Speed *= 1.1F;
			break;

		case
			"Last_Top":
			SCROLLC.Damage *= 1.1F;
			AblityDelay *= 0.9F;
			break;

		case
			"Last_Bottom":
			SCROLLC.Damage *= 1.1F;
			break;
		}
	}

	public
		override
		void
		SetSlimeStats(
			float
			percent
			)
	{
		Icer_HP_Level = ObscuredPrefs.GetInt("Icer_HP_Level");
		Icer_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Icer_MOVE_SPEED_Level");
		Icer_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Icer_JUMP_HEIGHT_Level");
		Icer_POWER_Level = ObscuredPrefs.GetInt("Icer_POWER_Level");
		Icer_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Icer_MANA_REGEN_SPEED_Level");
		Icer_MP_Level = ObscuredPrefs.GetInt("Icer_MP_Level");

		// Each upgrade level adds a fixed step scaled by percent, so HP level 4 with percent 1
		// adds 40 to both HP_Max and HP. HP is raised by the same amount rather than refilled.
		HP_Max = HP_Max + (Icer_HP_Level * 10 * percent);
		HP = HP + (Icer_HP_Level * 10 * percent);

		SLMC.Move_Speed = SLMC.Move_Speed + ( Icer_MOVE_SPEED_Level * 0.3F * percent);
		SLMC.Jump_Height = SLMC.Jump_Height + (Icer_JUMP_HEIGHT_Level * 0.2F * percent);
		SCROLLC.Damage = SCROLLC.Damage + (Icer_POWER_Level * 2 * percent);
		MP_RegenPerSecond = MP_RegenPerSecond + (0.1F * Icer_MANA_REGEN_SPEED_Level * percent);
		MP_Max = MP_Max + 10 * Icer_MP_Level * percent;
	}

	IEnumerator
		IE_IceWallAttack(
			ArrayList
			arr_IceWall
			)
	{
		// Index 0 holds the wall position and index 1 its x scale, as packed by IE_IceWall. The
		// radius is scale × 2.5, so a wall of scale 1.3 checks 3.25 units around it.
		foreach (
			Collider2D
			coll
			in
			Physics2D.OverlapCircleAll(( Vector2)((Vector3) arr_IceWall[0]), ((float)arr_IceWall[1] * 1.25F) * 2, layerMask)
			)
		{
			if(
				coll.gameObject.tag.Equals("Enemy")
			)
			{
				arr.Clear();
				arr.Add("Sound_SwordHurt");
				Sound_Manager.SendMessage("CallClip", arr);
				// Party casters go through Hurt and add to the stage damage total, while any other
				// caster uses HurtWithoutCombo and adds nothing to the total.
				if( tag.Equals("Party"))
				{
					if(
						coll.gameObject.activeInHierarchy
					)
					{
						arr.Clear();
						arr.Add("Slow");
						arr.Add(3F);
						coll.gameObject.SendMessage("ChangeStatus", arr);

						Data_Manager_Cntr.StageDamage_Icer += SCROLLC.Damage;
						coll.gameObject.SendMessage("Hurt", SCROLLC.Damage);
					}
				}
				else
				{
					if(
						coll.gameObject.activeInHierarchy
					)
					{
						arr.Clear();
						arr.Add("Slow");
						arr.Add(3F);
						coll.gameObject.SendMessage("ChangeStatus", arr);

						if (coll != null) {coll.gameObject.SendMessage("HurtWithoutCombo", SCROLLC.Damage);}
					}
				}
			}

			// Pauses after each collider, so hits are spread over frames, and the
			// activeInHierarchy checks skip enemies that were deactivated in the meantime.
			yield return
				new WaitForSeconds(0);
		}
	}

	public
		void
		IceWall(
		)
	{
		// The test is strict, so MP exactly equal to IceWallMana plays the no-mana sound instead.
		if( MP > IceWallMana)
		{
			MP -= IceWallMana;
			
			arr.Clear();
			arr.Add("Ani_ice_frost");
			arr.Add(Scroll_Center.transform.position);
			arr.Add(new Vector3(0.5F, 0.5F, 0) * transform.localScale.x);
			Ani_Manager.SendMessage("CallAni", arr);

			// Starts the wall sequence by name and asks for ten walls.
			StartCoroutine("IE_IceWall", 10);
		}
		else
		{
			NoMana();
		}
	}

	IEnumerator
		IE_IceWall(
			int
			Number
			)
	{
		int
			wallCount = 0;
		// The slime's position is taken once, so the whole row is laid out from where the cast
		// began even if the slime moves.
		Vector3
			Slime_Position = Slime_Default.transform.position;
		Vector3
			Ice_Wall_Position;
		Vector3
			Ice_Wall_Scale;
		ArrayList
			arr_IceWall = new ArrayList();

		while( wallCount < Number)
		{
			// Wall n sits at x + 3 + 2n, plus or minus 0.5, and has scale 1 + 0.15n. Wall 0 is at
			// +3 with scale 1, and wall 9 is at +21 with scale 2.35, before IceWall_Scale is
			// applied.
			Ice_Wall_Position = new Vector3(Slime_Position.x + 3 + (wallCount * 2) + Random.RandomRange(-0.5F, 0.5F), Land_Position_Y - 0.5F, 0);
			Ice_Wall_Scale = new Vector3(1 + wallCount * 0.15F, 1 + wallCount * 0.15F, 0) * IceWall_Scale;

			arr.Clear();
			arr.Add("Sound_IceWall");
			Sound_Manager.SendMessage("CallClip", arr);

			arr.Clear();
			HT.Clear ();
			HT.Add("time", 0.05F);
			HT.Add("power", 0.5F);
			if (tag.Equals ("Party")) {
				// The shake flag is added only for party slimes, but the camera is sent the
				// message in every case.
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			arr.Clear();
			arr.Add("Ani_ice_Wall");
			arr.Add(Ice_Wall_Position);
			arr.Add(Ice_Wall_Scale);
			Ani_Manager.SendMessage("CallAni", arr);	
			
			wallCount += 1;

			// Each wall gets its own list in the layout that IE_IceWallAttack reads, with the
			// position first and the scale second.
			arr_IceWall = new ArrayList();
			arr_IceWall.Add(Ice_Wall_Position);
			arr_IceWall.Add(Ice_Wall_Scale.x);
			StartCoroutine("IE_IceWallAttack", arr_IceWall);


			// This is the gap between walls, 0.1 s normally and 0.075 s while the ability is
			// active.
			yield return
				new WaitForSeconds(IceWall_Speed);
		}
	}

	public
		void
		NoMana(
		)
	{
		// Limits the no-mana sound to one play per NoMana_Delay seconds, which is 1 by default.
		if( NoMana_Time > NoMana_Delay)
		{
			NoMana_Time = 0;

			arr.Clear();
			arr.Add("Sound_NoMana");
			Sound_Manager.SendMessage("CallClip", arr);
		}
	}

	public
		void
		AllStop(
		)
	{
	}
	
	public
		override
		IEnumerator
		IE_Ablity_Check(
	)
	{
		while(true)
		{
			// Each one-second tick advances the cooldown counter and counts the active duration
			// down.
			AblityTime ++;
			AblityDurationTime --;

			if( (AblityDelay - AblityTime) <= 0)
			{
				Text_Button_Ability.text = string.Empty;
			}
			else
			{
				// Shows the whole seconds left, so a delay of 30 at time 12 shows "18".
				Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
			}


			// AbilityReadyStatus makes this block run once per cooldown rather than on every tick.
			if( (AblityTime > AblityDelay) && AbilityReadyStatus.Equals ("N"))
			{
				AbilityReadyStatus = "Y";

				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
				Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

				Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
			}

			// Restores the values Ability saved and refills MP to the saved maximum, which ends
			// the 100000 pool.
			if( AblityDurationTime < 0 && AblityStatus.Equals("Y"))
			{
				SCROLLC.Damage = Orgin_Damage;
				Scroll.transform.DOScale(1, 1.0F);
				SLMC.Move_Speed = Orgin_Move_Speed;
				SLMC.Jump_Height = Orgin_Jump_Height;

				IceWall_Speed = Orgin_IceWall_Speed;
				IceWall_Scale = Orgin_IceWall_Scale;


				MP_Max = Orgin_MP_Max;
				MP = Orgin_MP_Max;

				Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
				yield return
					new WaitForSeconds(1.1F);

					// AblityStatus stays "Y" for another 1.1 s, so Ability cannot start again
					// until this point.
					AblityStatus = "N";
			}
			
			yield return
				new WaitForSeconds(1F);
		}
	}

	public
		void
		Ability(
		)
	{
		// Both conditions are needed, so the cooldown must have passed and no ability can still be
		// active.
		if( (AblityTime > AblityDelay) && AblityStatus.Equals("N"))
		{
			arr.Clear();
			arr.Add("Ani_Power");
			arr.Add(Slime_Default.transform.position + new Vector3(0,1,0));
			arr.Add(new Vector3(1,1,1));
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear();
			arr.Add("Sound_HeartBeat");
			Sound_Manager.SendMessage("CallClip", arr);

			
			Stage_Manager.SendMessage("SkillEffect");

			arr.Clear();
			arr.Add("Sound_Icer_Ability");
			Sound_Manager.SendMessage("CallClip", arr);

			AblityTime = 0;
			AblityDurationTime = AblityDuration;
			AblityStatus = "Y";
			AbilityReadyStatus = "N";

			// These values are saved before the boosts below, because the restore branch in
			// IE_Ablity_Check puts them back.
			Orgin_Damage = SCROLLC.Damage;
			Orgin_Move_Speed = SLMC.Move_Speed;
			Orgin_Jump_Height = SLMC.Jump_Height;
			Orgin_MP_Max = MP_Max;

			Orgin_IceWall_Speed = IceWall_Speed;
			Orgin_IceWall_Scale = IceWall_Scale;

			Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
			Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);

			Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
			Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

			SCROLLC.Damage *= 1.5F;
			SLMC.Move_Speed += 3f;
			SLMC.Jump_Height += 2f;

			IceWall_Speed *= 0.75F;
			IceWall_Scale *= 1.5F;

			// While the ability lasts, the mana pool is large enough that walls cost effectively
			// nothing.
			MP_Max = 100000F;
			MP = 100000F;
			

		}
	}
	
	public
		override
		void
		Die (
		)
	{
		arr.Clear();
		arr.Add("Ani_Die_001");
		arr.Add(Slime_Default.transform.position + new Vector3(0,-0.6F,0));
		arr.Add(new Vector3(0.6F, 0.6F, 0.6F));
		Ani_Manager.SendMessage("CallAni", arr);

		// Only party slimes clear their portrait and destroy the control pad.
		if( this.gameObject.tag.Equals("Party"))
		{
			Stage_Manager.SendMessage("SetPortraitsDie", "Icer");
			Destroy(GameObject.Find("Icer_Pad"));
		}

		Stage_Manager.SendMessage("SetPartySlider");

		Destroy(this.gameObject);
	}
}
