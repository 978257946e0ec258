/*
 * Drives a sword-wielding slime. While Rotate_Sword_YN is "Y", Update spins the child sword and
 * RotateSword runs a physics circle query that knocks out enemy bullets and hurts enemies once per
 * DamageDelay interval; the sword's HP regenerates every frame. The overridden setup methods read
 * ObscuredPrefs levels, buffs and badges, then add to or scale the sword's Damage and HP and the
 * slime's HP, speed and jump. The IE_Ablity_Check coroutine advances the ability and dash
 * cooldowns about once per second, and it undoes the timed Ability boost by restoring the Orgin_
 * snapshot that Ability takes before it raises stats. SworderDash starts IE_SworderDash, which
 * lunges the slime forward and calls DamageInArea once for a single heavy box-shaped hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public class Sworder_Cntr : Slime_Class
{

    /// <summary>
    /// Receives the ShakeCameraAmount message when a bazooka missile is blocked by the spinning
    /// sword.
    /// </summary>
    GameObject Main_Camera;
    Enemy_Bullet_Cntr EBC;
    /// <summary>
    /// Holds the sword's Damage, HP, HP_Max and PlayRotateSoundDelay. Almost every stat method in
    /// this class writes to these values instead of to fields of its own.
    /// </summary>
    Sword_Cntr SWORDC;
    GameObject Sword;
    /// <summary>
    /// Looked up in Awake and then left unused here. Only the Sword_Shield GameObject is switched
    /// on and off.
    /// </summary>
    Sword_Shield_Cntr SSC;


    /// <summary>
    /// Spin flag, "Y" or "N". RotateAndStop sets it and AllStop clears it, and Update checks it
    /// every frame.
    /// </summary>
    [HideInInspector]
    public string Rotate_Sword_YN = "N";
    Vector3 Force;

    /// <summary>
    /// Seconds between sword hits on enemies. Ability halves it while the boost is active, and
    /// IE_Ablity_Check restores it.
    /// </summary>
    public float Defence_Power;
    public float DamageDelay;
    [HideInInspector]
    public float DamageTime;

    /// <summary>
    /// The Orgin_ fields hold the values captured by Ability before it boosts them. IE_Ablity_Check
    /// writes them back when the boost runs out, so their contents are only meaningful after
    /// Ability has run at least once.
    /// </summary>
    private float Orgin_Sword_Range;
    private float Orgin_Sword_Size;
    private float Orgin_Damage;
    private float Orgin_Sword_Hp_Max;
    private float Orgin_Damage_Delay;
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;
    private float Orgin_Rotate_Sound_Delay;

    private float Orgin_DashSwordDelay;

    /// <summary>
    /// Fraction of the sword's HP_Max regained per second. For example, with HP_Max 200 the sword
    /// regains 10 HP a second and refills from empty in 20 seconds.
    /// </summary>
    private float Weapon_Regen = 0.05f;

    //Ability업글
    int Sworder_HP_Level;
    /// <summary>
    /// Upgrade levels that SetSlimeStats reads from ObscuredPrefs. The fields keep them only for
    /// that one calculation.
    /// </summary>
    int Sworder_MOVE_SPEED_Level;
    int Sworder_JUMP_HEIGHT_Level;
    int Sworder_POWER_Level;
    int Sworder_SWORD_HP_Level;
    int Sworder_SWORD_SIZE_Level;

    GameObject Sword_Shield;
    /// <summary>
    /// Radius of the circle that RotateSword uses to find targets. It starts as the shield
    /// collider's radius and is scaled by the boss scale, the sword-size level and the ability
    /// boost.
    /// </summary>
    float Sword_Radius;
    int layerMask;
    GameObject Button_Ability;
    Text Text_Button_Ability;

    GameObject Jump_Check;

    Vector3 DashSwordPoint;
    /// <summary>
    /// Size of the dash hit box, 20 wide and 1 tall. Centred on DashSwordPoint, which sits 10 units
    /// ahead of the body, it covers from the body's x to 20 units in front of it.
    /// </summary>
    Vector3 DashSwordArea = new Vector3(20.0f, 1.0f, 0.0f);
    GameObject Button_DashSword;
    Text Text_Button_DashSword;
    /// <summary>
    /// Dash cooldown measured in IE_Ablity_Check ticks. Each tick adds 1 to DashSwordTime, roughly
    /// once a second.
    /// </summary>
    public float DashSwordDelay;
    [HideInInspector]
    public float DashSwordTime = 0.0f;
    /// <summary>
    /// "Y" while IE_SworderDash is running. A second dash started during that time does nothing.
    /// </summary>
    string SworderDash_YN = "N";

    /// <summary>
    /// Lowest y the body may take. After a dash the body is lifted back to this height if it has
    /// sunk below it.
    /// </summary>
    float Land_Position_Y;

    void Awake()
    {
        // Sworder_Pad, Slime_Default and Slime_Bot are used below and in later methods. The base
        // class's Common_Awake is called first so they are available by then.
        Common_Awake();
        Main_Camera = GameObject.Find("Main_Camera");
        Sword = transform.FindChild("Sword").gameObject;
        SWORDC = Sword.GetComponent<Sword_Cntr>();
        layerMask = Common.GetLayerMask("Slime_Sword");
        Sword_Shield = Sword.transform.FindChild("Sword_Shield").gameObject;
        // Reads the unscaled collider radius. SlimeBossSetting and SetSlimeStats later multiply
        // Sword_Radius, so this line must run before either of them.
        Sword_Radius = Sword_Shield.GetComponent<CircleCollider2D>().radius;
        SSC = Sword_Shield.GetComponent<Sword_Shield_Cntr>();

        Jump_Check = transform.FindChild("Slime_Default").FindChild("Jump_Check").gameObject;

        //좌측하단 스킬 버튼
        Button_Ability = Sworder_Pad.transform.FindChild("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();

        //우측하단 대쉬 스킬 버튼
        Button_DashSword = Sworder_Pad.transform.FindChild("Button_DashSword").gameObject;
        Text_Button_DashSword = Button_DashSword.transform.FindChild("Text_Button_DashSword").GetComponent<Text>();

        Land_Position_Y = GameObject.Find("Land_Position_Y").transform.position.y;
    }

    void Start()
    {
        Slime_Common_Start();

        SlimeBossSetting();

        // The shield is active only while the sword spins. Update switches it on and off every
        // frame from Rotate_Sword_YN.
        Sword_Shield.SetActive(false);

        if (tag.Equals("Party"))
        {
            // A DOFade with 0 duration sets the alpha at once. Party slimes start with both skill
            // buttons dimmed to half, and IE_Ablity_Check brightens them when each cooldown ends.
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);
            Button_DashSword.GetComponent<Image>().DOFade(0.5f, 0f);
        }
    }

    void Update()
    {
        Slime_Common_Update();

        // When spinning stops, the sword's angle is reset to zero so it rests upright instead of
        // keeping the last spin angle.
        if (Rotate_Sword_YN.Equals("Y") && Sword != null)
        {
            RotateSword();
            SWORDC.FireAnimationOnOff(true);
            Sword_Shield.SetActive(true);
        }
        else if (Sword != null)
        {
            Sword.transform.eulerAngles = new Vector3(0, 0, 0);
            SWORDC.FireAnimationOnOff(false);
            Sword_Shield.SetActive(false);
        }

        // Regeneration runs whether or not the sword spins. It is clamped so HP never ends a frame
        // above HP_Max.
        if (SWORDC.HP < SWORDC.HP_Max && Sword != null)
        {
            SWORDC.HP = SWORDC.HP + (SWORDC.HP_Max * Weapon_Regen * Time.deltaTime);
            if (SWORDC.HP > SWORDC.HP_Max)
            {
                SWORDC.HP = SWORDC.HP_Max;
            }
        }

        // This counts up even while the sword is still, so the first spin hit can land at once
        // after a long pause.
        DamageTime += 1 * Time.deltaTime;

    }

    //레벨업 시 스탯 변화
    public override void SetSlimeLevelDamage(float percent)
    {
        // The level bonus is linear: Damage gains level × percent, sword HP_Max gains three times
        // that, and body HP_Max gains level × percent. For example, level 10 with percent 1 gives
        // +10 damage, +30 sword HP and +10 HP. Both pools are then refilled to full.
        SWORDC.Damage = SWORDC.Damage + ObscuredPrefs.GetInt("Sworder_Level") * percent;
        SWORDC.HP_Max = SWORDC.HP_Max + ObscuredPrefs.GetInt("Sworder_Level") * 3 * percent;
        SWORDC.HP = SWORDC.HP_Max;
        HP_Max = HP_Max + ObscuredPrefs.GetInt("Sworder_Level") * percent;
        HP = HP_Max;
    }

    public override void SetShopBuff(float percent)
    {
        // Each shop buff level adds 10% of the current value, scaled by percent. For example,
        // Buff_Damage_Sworder 3 with percent 1 turns Damage 10 into 13. The HP buff level is
        // applied to both the body and the sword, and both are then refilled.
        SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Sworder") * 0.1f) * percent);
        AblityDuration = AblityDuration + (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Sworder") * 0.1f) * percent);
        HP_Max = HP_Max + (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Sworder") * 0.1f) * percent);
        HP = HP_Max;
        SWORDC.HP_Max = SWORDC.HP_Max + (SWORDC.HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Sworder") * 0.1f) * percent);
        SWORDC.HP = SWORDC.HP_Max;
    }

    public override void SetCollectGodBuff(float percent)
    {
        SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * (Common.getCollectDamageBuff()) * percent);
        // The collect cooldown buff is a fraction taken off AblityDelay, so a smaller delay
        // readies the ability sooner.
        AblityDelay = AblityDelay - (AblityDelay * (Common.getCollectCollBuff()) * percent);
    }

    public override void SetRankBuff(float percent)
    {
        // Damage is multiplied by 1 + 0.01 × Sworder_Rank × Rank_Damage_Int × (1 + 0.1 ×
        // Buff_Slime_Rank) × percent. Buff_Slime_Rank therefore raises the rank bonus by 10% per
        // level rather than adding a flat amount.
        SWORDC.Damage = SWORDC.Damage + (SWORDC.Damage * (0.01f * ((ObscuredPrefs.GetInt("Sworder_Rank") * Data_Manager_Cntr.Rank_Damage_Int) * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent);
    }

    public override void SetGodBuff()
    {
        // First applies the selected god's own buffs. The badge checks below then add the buffs of
        // every other god whose required badges are all "Y".
        int God_No = ObscuredPrefs.GetInt("Selected_God_No");
        switch (God_No)
        {
            case 0:
                SetGodBuff_Type(0, "HP", 3);
                SetGodBuff_Type(0, "Weapon_HP", 3);
                break;
            case 3:
                SetGodBuff_Type(3, "Damage", 3);
                SetGodBuff_Type(3, "HP_Regen", 3);
                break;
            case 9:
                SetGodBuff_Type(9, "Damage", 3);
                break;
            case 14:
                SetGodBuff_Type(14, "HP", 3);
                break;
            case 15:
                SetGodBuff_Type(15, "Damage", 3);
                break;
            case 17:
                SetGodBuff_Type(17, "Damage", 1);
                break;
            case 26:
                SetGodBuff_Type(26, "HP", 1);
                break;
            case 28:
                SetGodBuff_Type(28, "HP_Regen", 2);
                break;
            case 36:
                SetGodBuff_Type(36, "Damage", 1);
                break;
            case 41:
                SetGodBuff_Type(41, "HP_Regen", 1);
                break;
            case 42:
                SetGodBuff_Type(42, "HP", 1);
                SetGodBuff_Type(42, "Weapon_HP", 1);
                break;
            case 43:
                SetGodBuff_Type(43, "HP_Regen", 1);
                break;
            case 46:
                SetGodBuff_Type(46, "Damage", 4);
                break;
            case 54:
                SetGodBuff_Type(54, "Damage", 4);
                SetGodBuff_Type(54, "Weapon_HP", 4);
                break;
            case 55:
                SetGodBuff_Type(55, "Damage", 4);
                SetGodBuff_Type(55, "Weapon_HP", 4);
                break;
            default:
                break;
        }

        // Each line skips the currently selected god, so its buff is not applied a second time.
        // Some gods need four badges and the others need only badge 1; the buff types and levels
        // match the switch above.
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(0) && ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y")) { SetGodBuff_Type(0, "HP", 3); SetGodBuff_Type(0, "Weapon_HP", 3); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(3) && ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")) { SetGodBuff_Type(3, "Damage", 3); SetGodBuff_Type(3, "HP_Regen", 3); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(9) && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) { SetGodBuff_Type(9, "Damage", 3); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(14) && ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) { SetGodBuff_Type(14, "HP", 3); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(15) && ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")) { SetGodBuff_Type(15, "Damage", 3); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(17) && ObscuredPrefs.GetString("God_17_Badge_1").Equals("Y")) { SetGodBuff_Type(17, "Damage", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(26) && ObscuredPrefs.GetString("God_26_Badge_1").Equals("Y")) { SetGodBuff_Type(26, "HP", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(28) && ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y")) { SetGodBuff_Type(28, "HP_Regen", 2); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(36) && ObscuredPrefs.GetString("God_36_Badge_1").Equals("Y")) { SetGodBuff_Type(36, "Damage", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(41) && ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y")) { SetGodBuff_Type(41, "HP_Regen", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(42) && ObscuredPrefs.GetString("God_42_Badge_1").Equals("Y")) { SetGodBuff_Type(42, "HP", 1); SetGodBuff_Type(42, "Weapon_HP", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(43) && ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y")) { SetGodBuff_Type(43, "HP_Regen", 1); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46) && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) { SetGodBuff_Type(46, "Damage", 4); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54) && ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y")) { SetGodBuff_Type(54, "Damage", 4); SetGodBuff_Type(54, "Weapon_HP", 4); }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(55) && ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y")) { SetGodBuff_Type(55, "Damage", 4); SetGodBuff_Type(55, "Weapon_HP", 4); }
    }

    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // God_Level is raised by the item buff as a percent and rounded. For example, level 10
        // with item buff 20 becomes 10 + RoundToInt(2) = 12.
        int God_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        God_Level += Mathf.RoundToInt(God_Level * Common.getGodItemBuff(God_No) * 0.01f);
        switch (BuffType)
        {
            case "HP":
                // For example, BuffLevel 3 at God_Level 12 adds 3 × 5 × 12 = 180 HP_Max, and HP is
                // then set to full.
                HP_Max = HP_Max + BuffLevel * 5 * God_Level;
                HP = HP_Max;
                break;
            case "Weapon_HP":
                SWORDC.HP_Max = SWORDC.HP_Max + BuffLevel * 30 * God_Level;
                // Adds the same amount to current sword HP rather than refilling it, so missing
                // sword HP stays missing.
                SWORDC.HP = SWORDC.HP + BuffLevel * 30 * God_Level;
                break;
            case "Damage":
                SWORDC.Damage = SWORDC.Damage + BuffLevel * 1 * God_Level;
                break;
            case "HP_Regen":
                // Adds 0.01 per BuffLevel per god level. For example, BuffLevel 2 at level 12 adds
                // 0.24 to HP_RegenPerSecond.
                HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.01f * God_Level;
                break;
            default:
                break;
        }
    }


    public void SlimeBossSetting()
    {
        // Scales the hit radius by the slime's own x scale so a scaled-up body gets a matching
        // reach. Calling this a second time would multiply it again.
        Sword_Radius = Sword_Radius * transform.localScale.x;

    }

    //슬라임 무기 강화 체크
    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Strips the prefixes and suffixes so every variant shares one key. For example,
        // "Slime_Sworder_Boss" becomes "Sworder", which is then used in "Sworder_Item_1".
        string Slime_Name = this.name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);

        int Grade = ObscuredPrefs.GetInt(Slime_Name + "_Item_1");

        First_Damage = Common.WeaponDamageCheck(Slime_Name, Grade, ObscuredPrefs.GetInt(Slime_Name + "_Item_1_" + Grade + "_Enhance")) + 1;

        // Replaces Damage instead of adding to it, so any change made to SWORDC.Damage before this
        // call is lost.
        SWORDC.Damage = First_Damage * Number;
    }

    //수비위치별 추가 보너스
    public override void SetPositionBonus()
    {
        // Top positions cut AblityDelay by 10%, Second positions add 10% move speed, and Last
        // positions add 10% sword damage. First_Bottom and any unlisted position give nothing.
        switch (DefencePosition)
        {
            case "First_Top":
                AblityDelay = AblityDelay * (0.9f);
                break;
            case "First_Bottom":
                break;
            case "Second_Top":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                AblityDelay = AblityDelay * (0.9f);
                break;
            case "Second_Bottom":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                break;
            case "Last_Top":
                SWORDC.Damage = SWORDC.Damage * 1.1f;
                AblityDelay = AblityDelay * (0.9f);
                break;
            case "Last_Bottom":
                SWORDC.Damage = SWORDC.Damage * 1.1f;
                break;
            default:
                break;
        }
    }

    //스킬강화 스텟 설정
    public override void SetSlimeStats(float percent)
    {
        Sworder_HP_Level = ObscuredPrefs.GetInt("Sworder_HP_Level");
        Sworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sworder_MOVE_SPEED_Level");
        Sworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sworder_JUMP_HEIGHT_Level");
        Sworder_POWER_Level = ObscuredPrefs.GetInt("Sworder_POWER_Level");
        Sworder_SWORD_HP_Level = ObscuredPrefs.GetInt("Sworder_SWORD_HP_Level");
        Sworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sworder_SWORD_SIZE_Level");
        // Body HP and sword HP each gain the same amount in both max and current value, so the
        // current proportion is not refilled. For example, HP level 4 with percent 1 adds 40 to
        // both HP_Max and HP.
        HP_Max = HP_Max + Sworder_HP_Level * (10f * percent);
        HP = HP + Sworder_HP_Level * (10f * percent);
        SLMC.Move_Speed = SLMC.Move_Speed + Sworder_MOVE_SPEED_Level * (0.3f * percent);
        SLMC.Jump_Height = SLMC.Jump_Height + Sworder_JUMP_HEIGHT_Level * (0.2f * percent);
        // The power bonus is rounded to a whole number. For example, level 3 with percent 0.5
        // gives RoundToInt(3) = 3 extra damage.
        SWORDC.Damage = SWORDC.Damage + Mathf.RoundToInt(Sworder_POWER_Level * (2f * percent));
        SWORDC.HP_Max = SWORDC.HP_Max + Sworder_SWORD_HP_Level * (30f * percent);
        SWORDC.HP = SWORDC.HP + Sworder_SWORD_HP_Level * (30f * percent);
        // The sword's scale and Sword_Radius grow by the same factor, so the visible blade and the
        // circle that hits enemies stay matched.
        Sword.transform.localScale = Sword.transform.localScale + (Sword.transform.localScale * (0.5f * (Sworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent));

        Sword_Radius = Sword_Radius + (Sword_Radius * (0.5f * (Sworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent));

    }

    //스킬 딜레이 체크
    public override IEnumerator IE_Ablity_Check()
    {
        // Each pass is one tick of about a second. AblityTime, DashSwordTime and
        // AblityDurationTime are all counted in these ticks, not in real seconds.
        while (true)
        {

            AblityTime++;
            DashSwordTime++;
            AblityDurationTime--;

            // The label shows whole ticks left, rounded down, and is emptied once the cooldown is
            // over.
            if (DashSwordDelay - DashSwordTime <= 0)
            {
                Text_Button_DashSword.text = string.Empty;

            }
            else
            {
                Text_Button_DashSword.text = Mathf.Floor(DashSwordDelay - DashSwordTime).ToString();
            }

            // This runs on every tick after the cooldown ends, and fading to full alpha again has
            // no further visible effect.
            if (DashSwordTime > DashSwordDelay && tag.Equals("Party"))
            {
                Button_DashSword.GetComponent<Image>().DOFade(1.0f, 0f);
            }


            if (AblityDelay - AblityTime <= 0)
            {
                Text_Button_Ability.text = string.Empty;

            }
            else if (Sword != null)
            {
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }


            // AbilityReadyStatus makes the ready effect and the button brightening happen once per
            // cooldown instead of on every tick.
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);

                if (Sworder_Pad != null)
                    Button_Ability.GetComponent<Image>().DOFade(1.0f, 0f);
            }

            //Ability (좌측하단)
            //AblityDurationTime만큼 스텟 버프
            if (AblityDurationTime < 0 && AblityStatus.Equals("Y"))
            {
                SWORDC.Damage = Orgin_Damage;
                // The sword is restored to the snapshot scale over one second. The wait below
                // keeps AblityStatus at "Y" until that tween has finished, so Ability cannot start
                // again in the middle of it.
                Sword.transform.DOScale(Orgin_Sword_Size, 1f);
                SWORDC.HP_Max = Orgin_Sword_Hp_Max;
                // Sword HP is refilled to the restored maximum, not left at the 1000000 given
                // during the boost.
                SWORDC.HP = Orgin_Sword_Hp_Max;
                Sword_Radius = Orgin_Sword_Range;
                DamageDelay = Orgin_Damage_Delay;
                SWORDC.PlayRotateSoundDelay = Orgin_Rotate_Sound_Delay;
                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;
                DashSwordDelay = Orgin_DashSwordDelay;
                Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);

                yield return new WaitForSeconds(1.1f);

                AblityStatus = "N";
            }
            yield return new WaitForSeconds(1.0F);

        }
    }


    //Ability (좌측하단)
    //AblityDurationTime만큼 스텟 버프
    public void Ability()
    {
        // Needs both the cooldown passed and no boost in effect. AblityStatus stays "Y" until
        // IE_Ablity_Check finishes restoring stats.
        if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
        {
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0.0f, 1.0f, 0.0f));
            arr.Add(new Vector3(1.0f, 1.0f, 1.0f));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            Stage_Manager.SendMessage("SkillEffect");
            arr.Clear();
            arr.Add("Sound_Sworder_Ability");
            Sound_Manager.SendMessage("CallClip", arr);

            AblityTime = 0;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // The snapshot must be taken before the boosts below. If the order were swapped, the
            // restore would bring back the boosted values.
            Orgin_Damage = SWORDC.Damage;
            // Only the x scale is stored. The restore in IE_Ablity_Check scales all axes to this
            // single value.
            Orgin_Sword_Size = Sword.transform.localScale.x;
            Orgin_Sword_Range = Sword_Radius;
            Orgin_Sword_Hp_Max = SWORDC.HP_Max;
            Orgin_Damage_Delay = DamageDelay;
            Orgin_Rotate_Sound_Delay = SWORDC.PlayRotateSoundDelay;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;
            Orgin_DashSwordDelay = DashSwordDelay;
            Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

            // During the boost: damage ×1.5, sword size and reach ×1.5, hit interval and dash
            // cooldown halved, move speed +3, jump +2. The sword's HP is set to 1000000.
            SWORDC.Damage = SWORDC.Damage * 1.5f;
            Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 1f);
            Sword_Radius = Sword_Radius * 1.5f;
            DamageDelay = DamageDelay * 0.5f;
            SWORDC.PlayRotateSoundDelay = SWORDC.PlayRotateSoundDelay * 0.5f;
            SWORDC.HP_Max = 1000000;
            SWORDC.HP = 1000000;
            SLMC.Move_Speed = SLMC.Move_Speed + 3;
            SLMC.Jump_Height = SLMC.Jump_Height + 2;
            DashSwordDelay = DashSwordDelay * 0.5f;

        }
    }

    public void AllStop()
    {
        Rotate_Sword_YN = "N";
    }

    void RotateSword()
    {
        if (Sword.activeSelf == true)
        {
            // A -3600 degrees per second turn is ten full turns a second, scaled by the frame
            // time.
            Sword.transform.eulerAngles += (new Vector3(0, 0, -3600) * Time.deltaTime);
            Sword.SendMessage("PlayRotateSoundAndAni");

            // Only colliders on the Slime_Sword layer mask are found. The loop below checks the
            // tag and name of each one.
            Collider2D[] colliders = Physics2D.OverlapCircleAll(Sword.transform.position, Sword_Radius, layerMask);
            foreach (Collider2D col in colliders)
            {
                if (col.gameObject.tag.Equals("Enemy_Bullet"))
                {

                    // The three named bullet types differ in effect, sound and the component that
                    // holds their damage. That damage is passed to the sword's Hurt, so blocking
                    // shots uses up sword HP.
                    if (col.gameObject.name.Equals("EnemyMissle_Bot_Bazooka"))
                    {
                        HT.Clear();
                        HT.Add("time", 0.05f);
                        HT.Add("power", 0.5f);
                        // Only a party slime adds CameraShake_YN, and only that key tells the
                        // camera to actually shake.
                        if (tag.Equals("Party"))
                            HT.Add("CameraShake_YN", "Y");
                        Main_Camera.SendMessage("ShakeCameraAmount", HT);

                        arr.Clear();
                        arr.Add("Ani_Bazooka_Explo");
                        arr.Add(col.gameObject.transform.position);
                        arr.Add(new Vector3(1.25f * col.transform.localScale.x, 1.25f * col.transform.localScale.x, 0));
                        arr.Add(new Vector3(0f, 0f, 0f));
                        Ani_Manager.SendMessage("CallAni", arr);
                        arr.Clear();
                        arr.Add("Sound_Missile_Hit");
                        Sound_Manager.SendMessage("CallClip", arr);

                        arr.Clear();
                        arr.Add("Sound_DefenceBySword");
                        Sound_Manager.SendMessage("CallClip", arr);
                        Sword.SendMessage("Hurt", col.GetComponent<Enemy_Missile_Cntr>().MissileDamage);
                    }
                    else if (col.gameObject.name.Equals("EnemyMissle_Bot_Gun"))
                    {
                        HT.Clear();
                        HT.Add("time", 0.05f);
                        HT.Add("power", 0.05f);
                        if (tag.Equals("Party"))
                            HT.Add("CameraShake_YN", "Y");
                        Main_Camera.SendMessage("ShakeCameraAmount", HT);

                        arr.Clear();
                        arr.Add("Ani_DefenceBySword");
                        arr.Add(col.gameObject.transform.position);
                        arr.Add(new Vector3(1f, 1f, 1f));
                        Ani_Manager.SendMessage("CallAni", arr);

                        arr.Clear();
                        arr.Add("Sound_DefenceBySword");
                        Sound_Manager.SendMessage("CallClip", arr);
                        Sword.SendMessage("Hurt", col.GetComponent<Enemy_Bullet_Cntr>().BulletDamage);
                    }
                    else if (col.gameObject.name.Equals("EnemyMissle_Bot_Bow"))
                    {
                        arr.Clear();

                        arr.Add("Ani_DefenceBySword");
                        arr.Add(col.transform.FindChild("Ani_Position").position);
                        arr.Add(new Vector3(1f, 1f, 1f));
                        Ani_Manager.SendMessage("CallAni", arr);

                        arr.Clear();
                        arr.Add("Sound_ArrowBroken");
                        Sound_Manager.SendMessage("CallClip", arr);

                        Sword.SendMessage("Hurt", col.GetComponent<Enemy_Bow_Bullet_Cntr>().MissileDamage);
                    }
                    // Any Enemy_Bullet in range is deactivated, including names not listed above,
                    // which do no damage to the sword.
                    col.gameObject.SetActive(false);

                }

                //일정시간마다 데미지
                if (col.gameObject.tag.Equals("Enemy") && DamageDelay < DamageTime)
                {
                    //칼날의 중심으로 붉은 점 애니메이션 발생
                    arr.Clear();
                    arr.Add("Ani_circle_Red");
                    arr.Add(Sword.transform.position);
                    // The effect's x and y scale is the blade's x scale times the body's x scale
                    // times 3.3, so it follows both the boss size and the sword-size boosts.
                    arr.Add(new Vector3(Sword.transform.localScale.x * transform.localScale.x * 3.3f, Sword.transform.localScale.x * transform.localScale.x * 3.3f, Sword.transform.localScale.x));
                    Ani_Manager.SendMessage("CallAni", arr);
                    arr.Clear();

                    arr.Add("Sound_SwordHurt");
                    Sound_Manager.SendMessage("CallClip", arr);
                    if (gameObject.tag.Equals("Party"))
                    {
                        // Party slimes add their damage to the stage total and use Hurt. Other
                        // slimes use HurtWithoutCombo and are not counted.
                        Data_Manager_Cntr.StageDamage_Sworder = Data_Manager_Cntr.StageDamage_Sworder + SWORDC.Damage;
                        col.gameObject.SendMessage("Hurt", SWORDC.Damage);
                    }
                    else
                    {
                        col.gameObject.SendMessage("HurtWithoutCombo", SWORDC.Damage);
                    }

                }
                // Shields only react on a damage tick, and only if they are active in the
                // hierarchy.
                if (col.gameObject.tag.Equals("Enemy_Shield") && DamageDelay < DamageTime && col.gameObject.activeInHierarchy)
                {
                    col.SendMessage("Defend_Enemy_Sword");
                }


            }
            // The reset sits outside the loop so a tick that finds no enemies still restarts the
            // interval.
            if (DamageDelay < DamageTime)
            {
                DamageTime = 0;
            }

        }
    }

    public void RotateAndStop(string Rotate_YN)
    {
        Rotate_Sword_YN = Rotate_YN;
    }

    public override void Die()
    {
        arr.Clear();
        arr.Add("Ani_Die_001");
        arr.Add(Slime_Default.transform.position + new Vector3(0.0f, -0.6f, 0.0f));
        arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", arr);
        // Only the party slime clears its portrait and destroys its control pad. The party slider
        // is refreshed in either case.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Sworder");
            Destroy(GameObject.Find("Sworder_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(this.gameObject);
        return;
    }

    //대쉬소드 스킬 (우측하단)
    public void SworderDash()
    {
        //쿨타임 체크
        if (DashSwordTime >= DashSwordDelay)
        {
            DashSwordTime = 0;
            // The coroutine is started by name as a string, so renaming IE_SworderDash would break
            // this call without a compile error.
            StartCoroutine("IE_SworderDash");

            if (tag.Equals("Party"))
            {
                Button_DashSword.GetComponent<Image>().DOFade(0.5f, 0f);
            }
        }
    }

    IEnumerator IE_SworderDash()
    {
        if (SworderDash_YN.Equals("N"))
        {
            float OrginX = transform.position.x;

            arr.Clear();
            arr.Add("Ani_Dash_Smoke");
            arr.Add(new Vector3(Jump_Check.transform.position.x, Jump_Check.transform.position.y + 1.0f, 0.0f));
            arr.Add(new Vector3(0.5f, 0.5f, 1f));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_DashSword");
            Sound_Manager.SendMessage("CallClip", arr);

            // The hit box centre is fixed 10 units ahead of the body when the dash begins. The
            // body then moves 15 units, so the hit area does not follow it.
            DashSwordPoint = new Vector3(Slime_Default.transform.position.x + 10.0f, Slime_Default.transform.position.y, Slime_Default.transform.position.z);
            float OrginSwordYScale = Sword.transform.localScale.y;


            arr.Clear();
            arr.Add("Ani_DashSword");
            arr.Add(DashSwordPoint);
            arr.Add(new Vector3(1f, 1f, 1f));
            Ani_Manager.SendMessage("CallAni", arr);

            SworderDash_YN = "Y";
            // Turns off damage taken through SLMC for 3 seconds and disables the body's box
            // collider during the first 0.1 seconds of the lunge.
            SLMC.SendMessage("IE_NoHurt", 3f);
            Slime_Default.GetComponent<BoxCollider2D>().enabled = false;


            // The blade collapses to zero height in 0.1 seconds while the body tweens 15 units
            // right over one second with an OutExpo ease.
            Sword.transform.DOScaleY(0.0f, 0.1f).SetEase(Ease.OutExpo);
            transform.DOMove(new Vector3(transform.position.x + 15f, transform.position.y, 0f), 1.0f).SetEase(Ease.OutExpo);

            yield return new WaitForSeconds(0.1f);

            // Runs once, after the 0.1 second wait, so the dash hits each enemy in the box a
            // single time.
            DamageInArea();

            Slime_Default.GetComponent<BoxCollider2D>().enabled = true;
            // Pushes the body back up to Land_Position_Y if it has sunk below it.
            if (Slime_Default.transform.position.y < Land_Position_Y)
            {
                Slime_Default.transform.position = new Vector3(Slime_Default.transform.position.x, Land_Position_Y, Slime_Default.transform.position.z);
            }

            yield return new WaitForSeconds(0.4f);

            // After a further 0.4 seconds the blade grows back to its original height over 0.5
            // seconds. Only after that, about one second from the start, does the dash flag clear.
            Sword.transform.DOScaleY(OrginSwordYScale, 0.5f).SetEase(Ease.OutExpo);

            yield return new WaitForSeconds(0.5f);

            SworderDash_YN = "N";
            // LineOverCheck runs last, after the move tween has had its full second to finish.
            SLMC.LineOverCheck();
        }
        yield return new WaitForSeconds(0.0f);
    }

    /// <summary>
    /// 기존 DashSword 좌표를 중심으로 데미지 범위안에 있는 적들에게 데미지 가함
    /// </summary>
    public void DamageInArea()
    {
        // Uses the Sword_Dash layer mask with no rotation, so the box always lies flat and is
        // centred on the point stored when the dash began.
        Collider2D[] colliders = Physics2D.OverlapBoxAll(DashSwordPoint, DashSwordArea, 0, Common.GetLayerMask("Sword_Dash"));
        foreach (Collider2D col in colliders)
        {
            if (col.gameObject.tag.Equals("Enemy"))
            {

                arr.Clear();
                arr.Add("Sound_SwordHurt");
                Sound_Manager.SendMessage("CallClip", arr);
                // The hit sound plays for any slime, but only a party slime deals damage and adds
                // it to the stage total. Each hit does 20 times the sword's damage, so Damage 15
                // deals 300.
                if (gameObject.tag.Equals("Party"))
                {
                    Data_Manager_Cntr.StageDamage_Sworder = Data_Manager_Cntr.StageDamage_Sworder + (SWORDC.Damage * 20f);
                    col.gameObject.SendMessage("Hurt", SWORDC.Damage * 20f);
                }
            }
        }
    }

}
