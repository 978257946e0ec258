/*
 * Drives one wizard slime. It builds scroll damage, health, speed and delay stats from saved
 * preferences through the base class's setter hooks, regenerates mana each frame, and spends mana
 * on two attacks. The electric ball pulses area damage for three seconds. The thunder strike
 * repeats while its flag is "Y". Each attack is gated by a cooldown timer that Update advances.
 * The ability coroutine counts seconds, lights the ready markers, and restores the stats that
 * Ability saved once the boost runs out. Damage, sounds, animations and camera shake are sent by
 * SendMessage, usually through the shared arr collection, which is cleared before each use.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Wizard_Cntr : Slime_Class
{

  private Scroll_Cntr SCROLLC;
  private GameObject Scroll;
  private GameObject Scroll_Center;
  private GameObject Main_Camera;

  /// <summary>
  /// The Orgin_ fields hold the stats that Ability captures just before boosting them;
  /// IE_Ablity_Check writes them back when the boost ends.
  /// </summary>
  private float Orgin_Scroll_Range;
  private float Orgin_Damage;
  private float Orgin_Damage_Delay;
  private float Orgin_Move_Speed;
  private float Orgin_Jump_Height;
	private float Orgin_Thunder_Delay;
  private float Orgin_MP_Max;

  private int Wizard_HP_Level;
  private int Wizard_MOVE_SPEED_Level;
  private int Wizard_JUMP_HEIGHT_Level;
  private int Wizard_POWER_Level;
  private int Wizard_MAGIC_SPEED_Level;
  private int Wizard_MANA_REGEN_SPEED_Level;
  private int Wizard_MP_Level;
 
  /// <summary>
  /// Seconds since the last electric ball damage pulse; Update adds deltaTime, and a pulse lands
  /// only once this exceeds DamageDelay.
  /// </summary>
  [HideInInspector] public float DamageTime;
  public float DamageDelay;
  /// <summary>
  /// Seconds since the last thunder strike, compared against Thunder_Delay in MakeThunder and reset
  /// to zero when a strike fires.
  /// </summary>
  [HideInInspector] public float Thunder_Time;
  public float Thunder_Delay;
  /// <summary>
  /// Throttles the no-mana sound to at most one play per NoMana_Delay seconds.
  /// </summary>
  [HideInInspector] public float NoMana_Time;
  [HideInInspector] public float NoMana_Delay = 1f;

  private string ElecBallMake_YN = "N";
  public float ElecBallMana;
  /// <summary>
  /// While "Y", Update calls MakeThunder every frame; ChangeMakeThunder_YN sets it and AllStop
  /// clears it.
  /// </summary>
  private string MakeThunder_YN = "N";
  public float ThunderMana;

  [HideInInspector] public float Rage;
  [HideInInspector] public float Rage_Max = 100f;
  [HideInInspector] public string RageAttackDoing_YN = "N";

  public float MP_Max;
  [HideInInspector] public float MP;
  public float MP_RegenPerSecond;

  public Vector3 Damage_Point;
  /// <summary>
  /// Built in Awake from the "Slime_ElecBall" layer and used to filter both the ball's circle query
  /// and the thunder's box query.
  /// </summary>
  private int layerMask;

  /// <summary>
  /// Ground height; the thunder's animations and hit box are placed at fixed offsets above it.
  /// </summary>
  private float Land_Position_Y;

  private GameObject Button_Ability;
  private Text Text_Button_Ability;

  private void Awake()
  {
    Common_Awake();

    // Each lookup assumes the named object exists; if one is missing, the chained .gameObject or
    // GetComponent call throws here.
    Main_Camera = GameObject.Find("Main_Camera").gameObject;
    Scroll = transform.FindChild("Scroll").gameObject;
    Scroll_Center = Scroll.transform.FindChild("Scroll_Center").gameObject;
    SCROLLC = Scroll.GetComponent<Scroll_Cntr>();

    layerMask = Common.GetLayerMask("Slime_ElecBall");

    Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;

    Button_Ability = Wizard_Pad.transform.FindChild("Button_Ability").gameObject;
    Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
  }

  private void Start ()
  {
    Slime_Common_Start();

    // A zero-duration fade sets the button's alpha to 0.5 at once, showing it dimmed until the
    // ability is ready.
    Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

    // Mana starts full at whatever MP_Max holds when Start runs.
    MP = MP_Max;
  }

  private void Update ()
  {
    Slime_Common_Update();

    // The timers grow without bound between uses; the checks only need them to pass their delays.
    DamageTime += 1f * Time.deltaTime;
    Thunder_Time += 1f * Time.deltaTime;
    NoMana_Time += 1f * Time.deltaTime;

    // Regeneration is clamped. For example, MP_Max 100, MP 99.9, regen 5 and a 0.05 s frame give
    // 100.15, which is cut back to 100.
    if(MP < MP_Max)
    {
      MP += MP_RegenPerSecond * Time.deltaTime;

      if(MP > MP_Max)
      {
        MP = MP_Max;
      }
    }

    // Thunder is attempted every frame while the flag is on, but MakeThunder fires only after
    // Thunder_Time passes Thunder_Delay.
    if(MakeThunder_YN.Equals("Y"))
    {
      MakeThunder();
    }
  }

	public override void SetSlimeLevelDamage( float percent)
	{
		// Adds level × percent to both damage and HP_Max; level 10 with percent 1 adds 10 to each,
		// and HP is refilled to the new maximum.
		SCROLLC.Damage += ObscuredPrefs.GetInt("Wizard_Level") * percent;
		HP_Max += ObscuredPrefs.GetInt("Wizard_Level") * percent;
		HP = HP_Max;
	}

	public override void SetShopBuff(float percent)
	{
		// Each buff level adds 10% of the current value, scaled by percent. Damage 20 with
		// Buff_Damage_Wizard 3 and percent 1 gives 20 + 20 × 0.3 = 26. Because each step
		// multiplies the current value, earlier setters compound with it.
		SCROLLC.Damage += (SCROLLC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Wizard") * 0.1f)) * percent;
    AblityDuration += (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Wizard") * 0.1f)) * percent;
		HP_Max += (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Wizard") * 0.1f)) * percent;
		HP = HP_Max;
	}
	public override void SetCollectGodBuff(float percent)
	{
		// Both collect buffs scale the current values: damage grows by the returned fraction, and
		// AblityDelay shrinks by the cooldown fraction.
		SCROLLC.Damage += SCROLLC.Damage * Common.getCollectDamageBuff() * percent;
    AblityDelay -= AblityDelay * Common.getCollectCollBuff() * percent;
	}
	public override void SetRankBuff(float percent)
	{
    // Damage grows by rank × Rank_Damage_Int percent, multiplied by 1 + 0.1 per Buff_Slime_Rank.
    // Rank 2, Rank_Damage_Int 5 and no rank buff give 10%, so damage 50 becomes 55.
    SCROLLC.Damage += (SCROLLC.Damage * ((0.01f) * (ObscuredPrefs.GetInt("Wizard_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent;
	}
	public override void SetGodBuff ()
	{
		// The selected god's buff applies unconditionally; an unlisted god number adds nothing
		// here.
		switch ( ObscuredPrefs.GetInt("Selected_God_No"))
		{
		case 8:
				SetGodBuff_Type( 8, "HP", 3);
				SetGodBuff_Type( 8, "HP_Regen", 3);
			break;
		case 10:
				SetGodBuff_Type( 10, "Damage", 3);
			break;
		case 22:
				SetGodBuff_Type( 22, "Damage", 2);
			break;
		case 23:
				SetGodBuff_Type( 23, "HP", 1);
			break;
		case 24:
				SetGodBuff_Type( 24, "Damage", 2);
			break;
		case 33:
				SetGodBuff_Type( 33, "HP", 1);
				break;
		case 38:
			SetGodBuff_Type( 38, "HP", 2);
			SetGodBuff_Type( 38, "Damage", 2);
			break;
		case 45:
			SetGodBuff_Type( 45, "Damage", 4);
			break;
		case 56:
			SetGodBuff_Type( 56, "Damage", 4);
			SetGodBuff_Type( 56, "HP", 4);
			break;
		}

    // Unselected gods still apply their buff once their badges are collected; excluding the
    // selected one keeps it from applying twice. Gods 8, 10, 45 and 56 need all four badges, while
    // the others need only the first.
    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(8) == false && ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y") == true && ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y") == true && ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y") == true && ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y") == true)
    {
      SetGodBuff_Type(8, "HP", 3);
      SetGodBuff_Type(8, "HP_Regen", 3);
    }

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(10) == false && ObscuredPrefs.GetString("God_10_Badge_1").Equals("Y") == true && ObscuredPrefs.GetString("God_10_Badge_2").Equals("Y") == true && ObscuredPrefs.GetString("God_10_Badge_3").Equals("Y") == true && ObscuredPrefs.GetString("God_10_Badge_4").Equals("Y") == true)
    {
      SetGodBuff_Type(10, "Damage", 3);
    }

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(22) == false && ObscuredPrefs.GetString("God_22_Badge_1").Equals("Y") == true)
    {
      SetGodBuff_Type(22, "Damage", 2);
    }

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(23) == false && ObscuredPrefs.GetString("God_23_Badge_1").Equals("Y") == true)
    {
      SetGodBuff_Type(23, "HP", 1);
    }

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(24) == false && ObscuredPrefs.GetString("God_24_Badge_1").Equals("Y") == true)
    {
      SetGodBuff_Type(24, "Damage", 2);
    }

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(33) == false && ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y") == true)
    {
      SetGodBuff_Type(33, "HP", 1);
    }

		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(38) == false && ObscuredPrefs.GetString("God_38_Badge_1").Equals("Y") == true)
		{
			SetGodBuff_Type(38, "HP", 2);
			SetGodBuff_Type(38, "Damage", 2);
		}

    if (ObscuredPrefs.GetInt("Selected_God_No").Equals(45) == false && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") == true && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") == true && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") == true && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y") == true)
    {
      SetGodBuff_Type(45, "Damage", 4);
    }

		if (ObscuredPrefs.GetInt("Selected_God_No").Equals(56) == false && ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") == true && ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") == true && ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") == true && ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y") == true)
		{
			SetGodBuff_Type(56, "Damage", 4);
      SetGodBuff_Type(56, "HP", 4);
		}
	}

	public void SetGodBuff_Type( int God_No, string BuffType, int BuffLevel)
	{
    // The saved god level is raised by the item buff percent and rounded; level 10 with a 20% item
    // buff gives 10 + 2 = 12.
    int tmpBuffLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
    tmpBuffLevel += Mathf.RoundToInt(tmpBuffLevel * Common.getGodItemBuff(God_No) * 0.01f);

    // With an effective level of 12, "HP" at BuffLevel 3 adds 3 × 5 × 12 = 180 to HP_Max; an
    // unrecognised BuffType changes nothing.
    switch (BuffType)
		{
        case "HP":
          HP_Max += BuffLevel * 5 * tmpBuffLevel;
					HP = HP_Max;
				break;
			case "Damage":
          SCROLLC.Damage += BuffLevel * 1 * tmpBuffLevel;
				break;
			case "HP_Regen":
          HP_RegenPerSecond += BuffLevel * 0.01f * tmpBuffLevel;
				break;
		}
	}

	public override void SetSlimeWeaponEnhanceAndGrade( float Number)
	{
    // Strips the prefix and suffixes to get the base slime name; "Slime_Wizard_NPC" becomes
    // "Wizard", so the item key is "Wizard_Item_1".
    string tmpSlimeName = this.name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);

    int ItemNumber = ObscuredPrefs.GetInt(tmpSlimeName + "_Item_1");
    First_Damage = Common.WeaponDamageCheck(tmpSlimeName, ItemNumber, ObscuredPrefs.GetInt(tmpSlimeName + "_Item_1_" + ItemNumber + "_Enhance")) + 1;

		// Damage is assigned here rather than added, so damage added by any setter that ran
		// earlier is replaced.
		SCROLLC.Damage = First_Damage * Number;
	}
  public override void SetPositionBonus ()
  {
    // Top positions also cut the ability delay by 10%; an unmatched position leaves every stat as
    // it was.
    switch (DefencePosition)
    {
      case "First_Top":
        DamageDelay *= 0.9f;
        Thunder_Delay *= 0.9f;
				AblityDelay *= 0.9f;
        break;
      case "First_Bottom":
        DamageDelay *= 0.9f;
        Thunder_Delay *= 0.9f;
        break;
      case "Second_Top":
        SLMC.Move_Speed *= 1.1f;
				AblityDelay *= 0.9f;
        break;
      case "Second_Bottom":
        SLMC.Move_Speed *= 1.1f;
        break;
      case "Last_Top":
        SCROLLC.Damage *= 1.1f;
				AblityDelay *= 0.9f;
        break;
      case "Last_Bottom":
        SCROLLC.Damage *= 1.1f;
        break;
    }
  }
	public override void SetSlimeStats( float percent)
	{
    Wizard_HP_Level = ObscuredPrefs.GetInt("Wizard_HP_Level");
    Wizard_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MOVE_SPEED_Level");
    Wizard_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Wizard_JUMP_HEIGHT_Level");
    Wizard_POWER_Level = ObscuredPrefs.GetInt("Wizard_POWER_Level");
    Wizard_MAGIC_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MAGIC_SPEED_Level");
    Wizard_MANA_REGEN_SPEED_Level = ObscuredPrefs.GetInt("Wizard_MANA_REGEN_SPEED_Level");
    Wizard_MP_Level = ObscuredPrefs.GetInt("Wizard_MP_Level");

    // HP_Max and HP rise together, so the gap between current and maximum health is kept.
    HP_Max += Wizard_HP_Level * (10f * percent);
    HP += Wizard_HP_Level * (10f * percent);

    SLMC.Move_Speed += Wizard_MOVE_SPEED_Level * (0.3f * percent);
    SLMC.Jump_Height += Wizard_JUMP_HEIGHT_Level * (0.2f * percent);
    SCROLLC.Damage += Wizard_POWER_Level * (2f * percent);
    // Both attack delays lose 0.15 × (Wizard_MAGIC_SPEED_Level / MaxLevelUp) × percent seconds,
    // evaluated as written.
    DamageDelay -= 0.15f * (Wizard_MAGIC_SPEED_Level / Data_Manager_Cntr.MaxLevelUp) * percent;
    Thunder_Delay -= 0.15f * (Wizard_MAGIC_SPEED_Level / Data_Manager_Cntr.MaxLevelUp) * percent;
    MP_RegenPerSecond += 0.1f * Wizard_MANA_REGEN_SPEED_Level * percent;
    MP_Max += 10 * Wizard_MP_Level * percent;
	}

  public void MakeElecBall()
  {
    // The check is strict, so MP exactly equal to the cost fails; with ElecBallMana 20 and MP 20
    // this path plays the no-mana sound.
    if (MP > ElecBallMana)
    {
      arr.Clear();
      arr.Add("Sound_Wizard_Electricity");
      Sound_Manager.SendMessage("CallClip", arr);

      MP -= ElecBallMana;

      arr.Clear();
      arr.Add("Ani_electricity");
      arr.Add(Slime_Default.transform.position + Damage_Point);
      arr.Add(new Vector3( 5f, 5f, 5f));
      Ani_Manager.SendMessage("CallAni", arr);

      // The position is captured at cast time, so the ball keeps damaging that spot even if the
      // slime moves away.
      StartCoroutine("IE_ElecBallAttack", Slime_Default.transform.position + Damage_Point);
    }
    else
    {
      NoMana();
    }
  }

  /// <summary>
  /// Damages and slows enemies within Scroll_Range of a fixed point, repeating for the ball's
  /// lifetime.
  /// </summary>
  private IEnumerator IE_ElecBallAttack( Vector3 Point)
  {
    float BallTime = 0f;
    float BallDelay = 3f;

    // The loop runs thirty 0.1 s ticks, about three seconds. With DamageDelay 0.5, roughly six
    // pulses land. DamageTime is a single field, so concurrent balls reset the same timer.
    while (BallTime < BallDelay)
    {
      if (DamageTime > DamageDelay)
      {
        DamageTime = 0f;

        Collider2D[] hitColliders = Physics2D.OverlapCircleAll(Point, SCROLLC.Scroll_Range, layerMask);
        int i = 0;
        while (i < hitColliders.Length)
        {

          if (hitColliders[i].gameObject.tag.Equals("Enemy"))
          {
            arr.Clear();
            arr.Add("Sound_SwordHurt");
            Sound_Manager.SendMessage("CallClip", arr);

            // A Party-tagged wizard adds to the stage damage tally and calls Hurt; any other tag
            // calls HurtWithoutCombo. Both paths apply the 0.5 slow first.
            if (tag.Equals("Party"))
            {
              arr.Clear();
              arr.Add("Slow");
              arr.Add(0.5f);
              hitColliders[i].gameObject.SendMessage("ChangeStatus", arr);

              Data_Manager_Cntr.StageDamage_Wizard += SCROLLC.Damage;
              hitColliders[i].gameObject.SendMessage("Hurt", SCROLLC.Damage);
            }
            else
            {
              arr.Clear();
              arr.Add("Slow");
              arr.Add(0.5f);
              hitColliders[i].gameObject.SendMessage("ChangeStatus", arr);
              hitColliders[i].gameObject.SendMessage("HurtWithoutCombo", SCROLLC.Damage);
            }
          }
          i++;
        }

      }
      yield return new WaitForSeconds(0.1f);

      BallTime += 0.1f;
    }

  }

  public void MakeThunder()
  {
    // Cooldown is checked before mana, so the no-mana sound plays only when a strike would
    // otherwise have fired.
    if (Thunder_Time > Thunder_Delay)
    {
      if (MP > ThunderMana)
      {
        MP -= ThunderMana;
        Thunder_Time = 0f;

        StartCoroutine("IE_MakeThunder");
      }
      else
      {
        NoMana();
      }
    }
  }

  public void ChangeMakeThunder_YN( string YN)
  {
    // The opening thunder sound plays only when the flag turns on with enough mana, but the flag
    // is stored either way.
    if (YN.Equals("Y") && MP > ThunderMana)
    {
      arr.Clear();
      arr.Add("Sound_Wizard_FirstThunder");
      Sound_Manager.SendMessage("CallClip", arr);
    }

    MakeThunder_YN = YN;
    
  }

  private IEnumerator IE_MakeThunder()
  {
    // One random x offset is shared by the laser, the mine and the hit box, so the visuals line up
    // with the damage.
    float Radom_X_Plus = Random.Range(-5f, 5f);

    arr.Clear();
    arr.Add("Ani_Blue_Laser");
    arr.Add(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 9f, 0f));
    arr.Add(new Vector3(2f, 2f, 2f));
    Ani_Manager.SendMessage("CallAni", arr);

    // The impact animation, sound, shake and damage follow the laser after 0.15 s.
    yield return new WaitForSeconds(0.15f);

    arr.Clear();
    arr.Add("Ani_Blue_Mine");
    arr.Add(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 2f, 0f));
    arr.Add(new Vector3(2f, 2f, 2f));
    Ani_Manager.SendMessage("CallAni", arr);


    arr.Clear();
    arr.Add("Sound_Missile_Hit");
    Sound_Manager.SendMessage("CallClip", arr);

    HT.Clear();
    HT.Add("time", 0.05f);
    HT.Add("power", 0.5f);
    HT.Add("CameraShake_YN", "Y");
    Main_Camera.SendMessage("ShakeCameraAmount", HT);


    ThuderAttack(new Vector3(Slime_Default.transform.position.x + Damage_Point.x + Radom_X_Plus, Land_Position_Y + 2f, 0f));
  }

  public void ThuderAttack(Vector3 Point)
  {

    // Uses a 3-wide, 40-tall unrotated box centred 2 units above ground, so it hits a whole
    // vertical column. Thunder deals double scroll damage and applies no slow.
    Collider2D[] hitColliders = Physics2D.OverlapBoxAll(Point, new Vector2(3f, 40f), 0f, layerMask);
    int i = 0;
    while (i < hitColliders.Length)
    {

      if (hitColliders[i].gameObject.tag.Equals("Enemy"))
      {
        arr.Clear();
        arr.Add("Sound_SwordHurt");
        Sound_Manager.SendMessage("CallClip", arr);


        if (tag.Equals("Party"))
        {
          Data_Manager_Cntr.StageDamage_Wizard += (SCROLLC.Damage * 2f);
          hitColliders[i].gameObject.SendMessage("Hurt", (SCROLLC.Damage * 2f));
        }
        else
        {
          hitColliders[i].gameObject.SendMessage("HurtWithoutCombo", (SCROLLC.Damage * 2f));
        }
      }
      i++;
    }
  }

  public void NoMana()
  {
    // Only the first failure in each NoMana_Delay window plays the sound; later calls in that
    // window do nothing.
    if (NoMana_Time > NoMana_Delay)
    {
      NoMana_Time = 0f;

      arr.Clear();
      arr.Add("Sound_NoMana");
      Sound_Manager.SendMessage("CallClip", arr);
    }
  }

  public void AllStop()
  {
    // Clears the flags only; electric ball coroutines that are already running keep going until
    // their three seconds end.
    ElecBallMake_YN = "N";
    MakeThunder_YN = "N";
  }

  /// <summary>
  /// Ticks once a second: AblityTime counts up toward AblityDelay and AblityDurationTime counts
  /// down the boost.
  /// </summary>
  public override IEnumerator IE_Ablity_Check()
  {

    while (true)
    {
      AblityTime++;
      AblityDurationTime--;

      if(AblityDelay - AblityTime <= 0)
			{
				Text_Button_Ability.text = string.Empty;
			}
			else
			{
				// Shows whole seconds left; AblityDelay 30 with AblityTime 12 displays "18", and
				// the text clears once the cooldown is done.
				Text_Button_Ability.text = (Mathf.Floor(AblityDelay - AblityTime)).ToString();
			}

			// AbilityReadyStatus makes the ready markers and full-opacity button fire once per
			// cooldown, not every tick.
			if ( AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
			{
				AbilityReadyStatus = "Y";
				Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
        Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

				Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
			}


      // When the boost expires, every saved stat is restored and MP refills to the saved maximum.
      if(AblityDurationTime < 0 && AblityStatus.Equals("Y"))
      {
        SCROLLC.Damage = Orgin_Damage;
        Scroll.transform.DOScale(1f, 1f);
        DamageDelay = Orgin_Damage_Delay;
        SLMC.Move_Speed = Orgin_Move_Speed;
        SLMC.Jump_Height = Orgin_Jump_Height;
				DamageDelay = Orgin_Damage_Delay;
        Thunder_Delay = Orgin_Thunder_Delay;

        MP_Max = Orgin_MP_Max;
        MP = Orgin_MP_Max;


        Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
        Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);

        // AblityStatus stays "Y" for 1.1 s while the scroll scales back over one second, so
        // Ability cannot retrigger mid-tween.
        yield return new WaitForSeconds(1.1f);

        AblityStatus = "N";
      }

      yield return new WaitForSeconds(1f);
    }



	}

	public void Ability()
  {
    // Fires only after the cooldown has elapsed and while no boost is active.
    if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
    {
      arr.Clear();
      arr.Add("Ani_Power");
      arr.Add(Slime_Default.transform.position + new Vector3(0, 1, 0));
      arr.Add(new Vector3(1, 1, 1));
      Ani_Manager.SendMessage("CallAni", arr);

      arr.Clear();
      arr.Add("Sound_HeartBeat");
      Sound_Manager.SendMessage("CallClip", arr);

      Stage_Manager.SendMessage("SkillEffect");

      arr.Clear();
      arr.Add("Sound_Wizard_Ability");
      Sound_Manager.SendMessage("CallClip", arr);

      AblityTime = 0f;
      AblityDurationTime = AblityDuration;
      AblityStatus = "Y";
			AbilityReadyStatus = "N";

      // The originals are captured before any boost, so IE_Ablity_Check restores unboosted values.
      Orgin_Damage = SCROLLC.Damage;
      Orgin_Damage_Delay = DamageDelay;
      Orgin_Move_Speed = SLMC.Move_Speed;
      Orgin_Jump_Height = SLMC.Jump_Height;
      Orgin_Damage_Delay = DamageDelay;
      Orgin_Thunder_Delay = Thunder_Delay;

      Orgin_MP_Max = MP_Max;

      Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
      Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);

      Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
      Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

			Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

      // Damage becomes 1.5 times its value.
      SCROLLC.Damage = SCROLLC.Damage * 1.5f;
    
      // Combined with the later 0.75 factor, DamageDelay ends at 0.375 of its value; 0.8 s becomes
      // 0.3 s.
      DamageDelay = DamageDelay * 0.5f;

      SLMC.Move_Speed = SLMC.Move_Speed + 3f;
      SLMC.Jump_Height = SLMC.Jump_Height + 2f;

      DamageDelay = DamageDelay * 0.75f;
      Thunder_Delay = Thunder_Delay * 0.75f;

      // MP_Max and MP jump to 100000 for the boost; on expiry MP_Max is restored and MP refills to
      // it.
      MP_Max = 100000f;
      MP = 100000f;

    }

	}

  public override void Die()
  {
    arr.Clear();
    arr.Add("Ani_Die_001");
    arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f));
    arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
    Ani_Manager.SendMessage("CallAni", arr);

    // Only a Party wizard updates the portraits and removes its control pad; the party slider
    // update is sent for any tag.
    if (gameObject.tag.Equals("Party"))
    {
      Stage_Manager.SendMessage("SetPortraitsDie", "Wizard");
      Destroy(GameObject.Find("Wizard_Pad"));
    }

    Stage_Manager.SendMessage("SetPartySlider");

    Destroy(gameObject);
  }

}
