/*
 * Runs a slime that carries a combined gun and sword. Each frame it regenerates bullets on the
 * GunSword_Cntr of its child Sword, and it fires while the gun flag is "Y" and no charge is under
 * way. ChargeSword winds the sword toward -175 degrees and starts IE_ChargingSound. SwordAttack
 * swings it back through IE_SwordAttack, which opens a 0.2 second window in which GunSwordRelease,
 * called from Update, damages and launches enemies in a box around Sword_Center. Charge_Status,
 * Carge_Ok_YN, Damage_YN and Charge_Power link these steps, and Ability saves stats in the Orgin_
 * fields so IE_Ablity_Check can restore them.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Uses HP, HP_Max, the ability timers, arr, HT, SLMC and the manager objects from Slime_Class, and
/// overrides its stat and buff hooks to act on this slime and its GunSword_Cntr.
/// </summary>
public class GunSworder_Cntr : Slime_Class
{
    /*--------------------------------Button Cntr-----------*/
    [HideInInspector]public string Gun_Fire_YN = "N";

    /// <summary>
    /// Seconds the ChargeSword tween takes to turn the sword from 0 to -175 degrees; the First
    /// positions in SetPositionBonus cut it by 10%.
    /// </summary>
    public float TotalSwordChargeTime = 3f;
    /// <summary>
    /// Starting wait between charging sounds; IE_ChargingSound recognises its first tick by the
    /// current delay still equalling this value.
    /// </summary>
    private float ChargingSoundOrginDelay = 0.3f;
    /// <summary>
    /// "N" is idle, "Y" is charging and "1" is swinging in IE_SwordAttack; only "N" lets Fire shoot
    /// or ChargeSword start a charge, and only "Y" lets SwordAttack release.
    /// </summary>
    private string Charge_Status = "N";
    /// <summary>
    /// Raised by Update whenever the sword angle lies between 180 and 270 degrees, and consumed by
    /// IE_SwordAttack to decide whether the swing hits at all.
    /// </summary>
    private string Carge_Ok_YN = "N";

    /// <summary>
    /// Opened by IE_SwordAttack for 0.2 seconds after a charged swing; GunSwordRelease deals damage
    /// only while it is "Y".
    /// </summary>
    public string Damage_YN = "N";

    public string Reloading_YN = "N";


    /*------------------------------ETC------------------------------------*/
    private GameObject Ani_Charge;
    private GameObject Ani_Release;
    private GunSword_Cntr GUNSWORDC;
    private GameObject Sword;
    private GameObject Sword_Center;
    private GameObject Main_Camera;
    private GameObject Ani_Fire;
    private float Ani_Smash_Size = 1f;
    /// <summary>
    /// Snapshots taken in Ability just before its multipliers are applied, and written back by
    /// IE_Ablity_Check when the ability ends.
    /// </summary>
    private float Orgin_Sword_Size;
    private Vector2 Orgin_Sword_Range;
    private float Orgin_Damage;
    private float Orgin_Damage_Delay;
    private float Orgin_Airbon_Power;
    private float Orgin_Shot_Delay;
    private float Orgin_Bullet_Count_Max;
    private float Orgin_Bullet_Damge;
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;
    private float Orgin_Charge_Size;
    private float Orgin_Release_Size;
    private float orgin_Ani_Smash_Size;


    /// <summary>
    /// Upgrade levels read from ObscuredPrefs in SetSlimeStats.
    /// </summary>
    private int GunSworder_HP_Level;
    private int GunSworder_MOVE_SPEED_Level;
    private int GunSworder_JUMP_HEIGHT_Level;
    private int GunSworder_POWER_Level;
    private int GunSworder_SWORD_SIZE_Level;
    private int GunSworder_SHOT_POWER_Level;
    private int GunSworder_BULLET_COUNT_Level;
    /// <summary>
    /// Current wait between charging sounds; ChargeSword resets it and IE_ChargingSound shortens
    /// it.
    /// </summary>
    private float ChargingSoundDelay;

    /// <summary>
    /// Charge particle size before IE_ChargingSound enlarges it; 0 means not yet captured, so
    /// ChargeSword records it on its first call and restores it on each new charge.
    /// </summary>
    private float OriginCargeEffectStartSize;
    /// <summary>
    /// Highest charge ratio reached in the current swing, about 1 just past 270 degrees and about
    /// 1.94 at 185 degrees; it multiplies sword damage and launch distance, and it is reset to 0
    /// after each swing.
    /// </summary>
    private float Charge_Power;
    /// <summary>
    /// Base launch distance for non-kinematic enemies hit by the sword, scaled by Charge_Power.
    /// </summary>
    public float Airbon_Power;

    /// <summary>
    /// Seconds since the sword last hit an enemy; GunSwordRelease hits again only once this exceeds
    /// DamageDelay.
    /// </summary>
    private float DamageTime;
    public float DamageDelay;
    private GameObject ReloadCount;
    private int layerMask;
    /// <summary>
    /// Seconds between free bullet refills, set in Start; BulletPlusTime counts toward it in
    /// Update.
    /// </summary>
    private float BulletPlusDelay;
    private float BulletPlusTime;
    private GameObject Button_Ability;
    private Text Text_Button_Ability;








    // Use this for initialization
    void Awake()
    {
        // Every child lookup goes by name in the prefab hierarchy; if a child is missing, the
        // .gameObject or GetComponent access on it throws.
        Common_Awake();
        Main_Camera = GameObject.Find("Main_Camera").gameObject;
        Sword = transform.FindChild("Sword").gameObject;
        Sword_Center = Sword.transform.FindChild("Sword_Center").gameObject;
        Ani_Charge = Sword.transform.FindChild("Ani_Charge").gameObject;
        Ani_Release = Sword.transform.FindChild("Ani_Release").gameObject;
        Ani_Fire = Sword.transform.FindChild("Ani_Fire").gameObject;
        GUNSWORDC = Sword.GetComponent<GunSword_Cntr>();
        ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
        // 용병을 제외하고 적만 인식하는 마스크를 제작 한다.
        layerMask = Common.GetLayerMask("Slime_GunSword");

        // The ability button and its countdown text found here are faded by Ability and updated by
        // IE_Ablity_Check.
        Button_Ability = GunSworder_Pad.transform.FindChild("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
    }

    void Start()
    {
        // After the shared start-up, this hides both sword effects, applies the size scaling and
        // dims the ability button. It then sets the refill interval so an empty magazine refills
        // in twice ReloadDelay: with ReloadDelay 3 and Bullet_Count_Max 6, one bullet returns
        // every second.
        Slime_Common_Start();
        Ani_Charge.SetActive(false);
        Ani_Release.SetActive(false);
        SlimeBossSetting();

        // 어빌리티 버튼 흐리게
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

        // 재충전 인터벌 시간
        BulletPlusDelay = GUNSWORDC.ReloadDelay * 2f / GUNSWORDC.Bullet_Count_Max;
    }

    /// <summary>
    /// Multiplies sword range, both particle start sizes and smash size by the x scale, so a slime
    /// scaled 2 gets a hit box twice as wide and tall; a second call would compound the factor.
    /// </summary>
    public void SlimeBossSetting()
    {

        GUNSWORDC.Sword_Range = GUNSWORDC.Sword_Range * transform.localScale.x;
        Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize * transform.localScale.x;
        Ani_Release.GetComponent<ParticleSystem>().startSize = Ani_Release.GetComponent<ParticleSystem>().startSize * transform.localScale.x;
        Ani_Smash_Size = Ani_Smash_Size * transform.localScale.x;
    }

    // Update is called once per frame
    void Update()
    {
        Slime_Common_Update();

        // BulletPlusTime keeps counting while the magazine is full, so the first refill after a
        // shot can come at once if the interval has already passed.
        BulletPlusTime += 1 * Time.deltaTime;
        // 파티일 경우
        if (ChangeStatus.Equals("Bot") && GUNSWORDC.ReloadTime >= 0f && GUNSWORDC.Reloading_YN.Equals("Y"))
        {
            // This class counts down the reload itself only when ChangeStatus is "Bot", and calls
            // ResetReload as soon as the timer drops below zero.
            GUNSWORDC.ReloadTime -= 1 * Time.deltaTime;
            if (GUNSWORDC.ReloadTime < 0f)
            {
                GUNSWORDC.ResetReload();
            }
        }
        // Adds one bullet per BulletPlusDelay while not full and not reloading, at most one per
        // frame; the timer restarts from 0, so any excess time is dropped.
        if (GUNSWORDC.Bullet_Count < GUNSWORDC.Bullet_Count_Max && GUNSWORDC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay)
        {
            BulletPlusTime = 0f;
            GUNSWORDC.Bullet_Count += 1;
        }


        // A charge or swing in progress blocks shooting; Fire checks Charge_Status again for
        // callers outside Update.
        if (Gun_Fire_YN.Equals("Y") && GUNSWORDC.Bullet_Count > 0f && Charge_Status.Equals("N"))
        {
            Fire();
        }
        else
        {
            // Hides the muzzle effect on every frame that does not fire, including when the
            // magazine is empty.
            Ani_Fire.SetActive(false);
        }


        DamageTime += 1 * Time.deltaTime;
        // localEulerAngles reports z in 0 to 360, so the -175 degree charge target reads as 185,
        // and the sword counts as charged once it passes 270 (-90). Charge_Power keeps its
        // maximum: at z 225 it is (360-225)/90 = 1.5, and at the full 185 it is 175/90, about
        // 1.94.
        if (Sword.transform.localEulerAngles.z < 270f && Sword.transform.localEulerAngles.z > 180f)
        {
            Carge_Ok_YN = "Y";
            if (Charge_Power < (360f - Sword.transform.localEulerAngles.z) / 90f)
            {
                Charge_Power = (360f - Sword.transform.localEulerAngles.z) / 90f;
            }
            Ani_Charge.SetActive(true);
        }
        else
        {
            // At rest at 0 degrees, and early in a charge before 270, the charge effect stays
            // hidden.
            Ani_Charge.SetActive(false);
        }

        // Runs every frame, but does nothing unless the damage window is open and DamageDelay has
        // elapsed.
        GunSwordRelease();
    }

    /// <summary>
    /// Adds the stored GunSworder_Level times percent to both damage and maximum HP, then refills
    /// HP: level 10 at percent 2 gives +20 to each.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent)
    {
        GUNSWORDC.Damage = GUNSWORDC.Damage + ObscuredPrefs.GetInt("GunSworder_Level") * percent;
        HP_Max = HP_Max + ObscuredPrefs.GetInt("GunSworder_Level") * percent;
        HP = HP_Max;
    }

    public override void SetShopBuff(float percent)
    {
        // Each shop buff level is worth 10%: with Buff_Damage_GunSworder 3 and percent 1, damage
        // becomes 1.3 times itself. Ability duration and HP_Max scale the same way from their own
        // keys, and HP is then refilled.
        GUNSWORDC.Damage = GUNSWORDC.Damage + GUNSWORDC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_GunSworder") * 0.1f) * percent;
        AblityDuration = AblityDuration + AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_GunSworder") * 0.1f) * percent;
        HP_Max = HP_Max + HP_Max * (ObscuredPrefs.GetInt("Buff_HP_GunSworder") * 0.1f) * percent;
        HP = HP_Max;
    }

    public override void SetCollectGodBuff(float percent)
    {
        // Raises damage by the collection damage ratio and shortens AblityDelay by the collection
        // cooldown ratio, each scaled by percent.
        GUNSWORDC.Damage = GUNSWORDC.Damage + GUNSWORDC.Damage * Common.getCollectDamageBuff() * percent;
        AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff() * percent;
    }

    public override void SetRankBuff(float percent)
    {
        // Damage grows by 1% per rank step times Rank_Damage_Int, amplified by 10% per
        // Buff_Slime_Rank level: rank 5, Rank_Damage_Int 2 and Buff_Slime_Rank 0 at percent 1 give
        // 10% more damage.
        GUNSWORDC.Damage = GUNSWORDC.Damage + GUNSWORDC.Damage *
         (0.01f * (ObscuredPrefs.GetInt("GunSworder_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))))
          * percent;
    }

    public override void SetGodBuff()
    {
        // The selected god's buff applies without any badge check; a selected god number missing
        // from this switch gets no direct buff.
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            // 만티코어
            case 0:
                SetGodBuff_Type(0, "HP", 3);
                break;
            // 불의 정령
            case 14:
                SetGodBuff_Type(14, "HP", 3);
                break;
            // 바람의 정령
            case 15:
                SetGodBuff_Type(15, "Damage", 3);
                break;
            // 토르
            case 25:
                SetGodBuff_Type(25, "HP_Regen", 2);
                break;
            // 아테나
            case 28:
                SetGodBuff_Type(28, "HP_Regen", 2);
                break;
            // 시바
            case 30:
                SetGodBuff_Type(30, "Damage", 2);
                break;
            // 피에르
            case 41:
                SetGodBuff_Type(41, "HP_Regen", 1);
                break;
            // 글루톤
            case 43:
                SetGodBuff_Type(43, "HP_Regen", 1);
                break;
            // 차크라
            case 45:
                SetGodBuff_Type(45, "Damage", 4);
                break;
            // 자파
            case 46:
                SetGodBuff_Type(46, "Damage", 4);
                break;
            // TT3000
            case 54:
                SetGodBuff_Type(54, "Damage", 4);
                break;
            // 력스터
            case 56:
                // This god grants two buffs at level 4, one to damage and one to HP.
                SetGodBuff_Type(56, "Damage", 4);
                SetGodBuff_Type(56, "HP", 4);
                break;
        }

        // Each other god adds its buff only when every badge key listed for it is "Y" (one, two or
        // four keys, depending on the god); the not-selected guard keeps the selected god from
        // being applied twice.
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(0))// 만티코어
        {
            if (ObscuredPrefs.GetString("God_0_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_0_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_0_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_0_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(0, "HP", 3);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(14)) // 불의 정령
        {

            if (ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(14, "HP", 3);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(15))// 바람의 정령
        {

            if (ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(15, "Damage", 3);
            }
        }

        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(25))// 토르
        {
            if (ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y"))
            {
                SetGodBuff_Type(25, "HP_Regen", 2);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(28))// 아테나
        {
            if (ObscuredPrefs.GetString("God_28_Badge_1").Equals("Y"))
            {
                SetGodBuff_Type(28, "HP_Regen", 2);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(30))// 시바
        {
            if (ObscuredPrefs.GetString("God_30_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_30_Badge_2").Equals("Y"))
            {
                SetGodBuff_Type(30, "Damage", 2);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(41))// 피에르
        {
            if (ObscuredPrefs.GetString("God_41_Badge_1").Equals("Y"))
            {
                SetGodBuff_Type(41, "HP_Regen", 1);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(43))// 글루톤
        {
            if (ObscuredPrefs.GetString("God_43_Badge_1").Equals("Y"))
            {
                SetGodBuff_Type(43, "HP_Regen", 1);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45))// 차크라
        {
            // 뱃지 넷 이상이면 적용
            if (ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(45, "Damage", 4);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(46))// 자파
        {
            if (ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(46, "Damage", 4);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(54))// TT3000
        {
            if (ObscuredPrefs.GetString("God_54_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_54_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_54_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_54_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(54, "Damage", 4);
            }
        }
        if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(56))// 럭스터
        {
            if (ObscuredPrefs.GetString("God_56_Badge_1").Equals("Y") &&
                ObscuredPrefs.GetString("God_56_Badge_2").Equals("Y") &&
                ObscuredPrefs.GetString("God_56_Badge_3").Equals("Y") &&
                ObscuredPrefs.GetString("God_56_Badge_4").Equals("Y"))
            {
                SetGodBuff_Type(56, "Damage", 4);
                SetGodBuff_Type(56, "HP", 4);
            }
        }
    }

    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // 수호신 보상레벨 + (HM 증가치 만큼 추가)
        int GodRealLevel = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        // Adds the god item bonus as a rounded percentage of the level: level 10 with a bonus of
        // 20 becomes 10 + round(2) = 12.
        GodRealLevel += Mathf.RoundToInt(GodRealLevel * Common.getGodItemBuff(God_No) * 0.01f);
        // With that level, an "HP" buff of 3 adds 3*5*12 = 180 to HP_Max and refills HP; "Damage"
        // adds BuffLevel times the level; "HP_Regen" adds 0.01 per BuffLevel per level to
        // regeneration; any other type changes nothing.
        switch (BuffType)
        {
            case "HP":
                HP_Max = HP_Max + BuffLevel * 5 * GodRealLevel;
                HP = HP_Max;
                break;
            case "Damage":
                GUNSWORDC.Damage = GUNSWORDC.Damage + BuffLevel * 1 * GodRealLevel;
                break;
            case "HP_Regen":
                HP_RegenPerSecond = HP_RegenPerSecond + BuffLevel * 0.01f * GodRealLevel;
                break;
        }
    }

    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // 슬라임 이름 가져옴
        string SlimeName = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        // 무기 그레이드 정보 가져옴
        int SlimeWeaponGrade = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
        // SlimeName drops "Slime_" and the _NPC, _Baby and _Boss tags from the object name, so
        // every variant reads the same prefs keys. First_Damage is the weapon damage for the
        // stored grade and enhance level, plus 1.
        First_Damage = Common.WeaponDamageCheck(SlimeName, SlimeWeaponGrade,
                   ObscuredPrefs.GetInt(SlimeName + "_Item_1_" + SlimeWeaponGrade.ToString() + "_Enhance")) + 1;
        // These lines replace earlier damage values rather than adding to them; bullets get half
        // the sword damage, so First_Damage 10 at Number 2 gives sword 20 and bullet 10.
        GUNSWORDC.Damage = First_Damage * Number;
        GUNSWORDC.Bullet_Damge = First_Damage * Number * 0.5f;
    }

    public override void SetPositionBonus()
    {
        // Front positions cut charge time, charging sound interval and shot delay by 10%. Middle
        // positions raise move speed by 10%, and rear positions raise sword and bullet damage by
        // 10%. Every _Top variant also cuts AblityDelay by 10%, and unknown positions change
        // nothing.
        switch (DefencePosition)
        {
            case "First_Top":
                TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
                ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
                GUNSWORDC.ShotDelay = GUNSWORDC.ShotDelay * 0.9f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "First_Bottom":
                TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
                ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
                GUNSWORDC.ShotDelay = GUNSWORDC.ShotDelay * 0.9f;
                break;
            case "Second_Top":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Second_Bottom":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                break;
            case "Last_Top":
                GUNSWORDC.Damage = GUNSWORDC.Damage * 1.1f;
                GUNSWORDC.Bullet_Damge = GUNSWORDC.Bullet_Damge * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Last_Bottom":
                GUNSWORDC.Damage = GUNSWORDC.Damage * 1.1f;
                GUNSWORDC.Bullet_Damge = GUNSWORDC.Bullet_Damge * 1.1f;
                break;
        }
    }



    public override void SetSlimeStats(float percent)
    {
        GunSworder_HP_Level = ObscuredPrefs.GetInt("GunSworder_HP_Level");
        GunSworder_MOVE_SPEED_Level = ObscuredPrefs.GetInt("GunSworder_MOVE_SPEED_Level");
        GunSworder_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("GunSworder_JUMP_HEIGHT_Level");
        GunSworder_POWER_Level = ObscuredPrefs.GetInt("GunSworder_POWER_Level");
        GunSworder_SWORD_SIZE_Level = ObscuredPrefs.GetInt("GunSworder_SWORD_SIZE_Level");
        GunSworder_SHOT_POWER_Level = ObscuredPrefs.GetInt("GunSworder_SHOT_POWER_Level");
        GunSworder_BULLET_COUNT_Level = ObscuredPrefs.GetInt("GunSworder_BULLET_COUNT_Level");
        // Each HP level adds 10*percent to both HP_Max and current HP without refilling; each
        // level also adds 0.3 speed, 0.2 jump, 2 sword damage or 1 bullet damage, times percent.
        HP_Max = HP_Max + GunSworder_HP_Level * (10f * percent);
        HP = HP + GunSworder_HP_Level * (10f * percent);
        SLMC.Move_Speed = SLMC.Move_Speed + GunSworder_MOVE_SPEED_Level * (0.3f * percent);
        SLMC.Jump_Height = SLMC.Jump_Height + GunSworder_JUMP_HEIGHT_Level * (0.2f * percent);
        // Bullet upgrades are rounded to whole bullets and added to the current magazine too: 3
        // levels at percent 0.5 gives round(1.5) = 2.
        GUNSWORDC.Bullet_Count_Max = GUNSWORDC.Bullet_Count_Max + Mathf.RoundToInt(GunSworder_BULLET_COUNT_Level * (1f * percent));
        GUNSWORDC.Bullet_Count = GUNSWORDC.Bullet_Count + Mathf.RoundToInt(GunSworder_BULLET_COUNT_Level * (1f * percent));
        GUNSWORDC.Damage = GUNSWORDC.Damage + GunSworder_POWER_Level * (2f * percent);
        GUNSWORDC.Bullet_Damge = GUNSWORDC.Bullet_Damge + GunSworder_SHOT_POWER_Level * (1f * percent);
        // Sword size levels count as a fraction of MaxLevelUp: at that level and percent 1, the
        // sword scale, hit range and both particle sizes grow by half, and the smash size doubles.
        Sword.transform.localScale = Sword.transform.localScale + Sword.transform.localScale * (0.5f * (GunSworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent);
        GUNSWORDC.Sword_Range = GUNSWORDC.Sword_Range + GUNSWORDC.Sword_Range * (0.5f * (GunSworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent);
        Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize + Ani_Charge.GetComponent<ParticleSystem>().startSize * (0.5f * (GunSworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent);
        Ani_Release.GetComponent<ParticleSystem>().startSize = Ani_Release.GetComponent<ParticleSystem>().startSize + Ani_Release.GetComponent<ParticleSystem>().startSize * (0.5f * (GunSworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent);
        Ani_Smash_Size = Ani_Smash_Size + Ani_Smash_Size * (1f * (GunSworder_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp) * percent);
    }

    // 총 버튼 무시!!
    public void AllStop()
    {
        // Clears the fire flag and hides the muzzle effect right away rather than on the next
        // Update.
        Gun_Fire_YN = "N";
        Ani_Fire.SetActive(false);
    }


    public void Fire()
    {
        // Hands the shot to the sword's Fire receiver by SendMessage; bullet use and shot timing
        // are left to that receiver, and this method only blocks shots during a charge or swing.
        if (Charge_Status.Equals("N"))
        {
            Sword.SendMessage("Fire");
        }
    }

    public void FireAndStop(string FireAndStop)
    {
        // Stores the given string as the fire flag; only "Y" makes Update fire.
        Gun_Fire_YN = FireAndStop;
    }

    public void GunSwordRelease()
    {
        // Damage is Damage times Charge_Power, so base 20 with Charge_Power 1.5 deals 30. Every
        // enemy in the box is hit in the same pass, and the reset of DamageTime makes the next
        // pass wait DamageDelay again.
        if (Damage_YN.Equals("Y") && DamageTime > DamageDelay)
        {
            // 해당 범위 안의 타격 범위 가져오기
            Collider2D[] cols = Physics2D.OverlapBoxAll(new Vector2(Sword_Center.transform.position.x, Sword_Center.transform.position.y), GUNSWORDC.Sword_Range, 0f, layerMask);
            foreach (var col in cols)
            {
                // 범위 내 타겟의 태그가 적이면
                if (col.tag.Equals("Enemy"))
                {
                    // 보스의 경우에는 Airbon 하지 않음
                    if (col.gameObject.GetComponent<Rigidbody2D>().isKinematic.Equals(false))
                    {
                        // Killing running tweens first keeps an earlier move from running
                        // alongside the launch. The target moves up by Airbon_Power*Charge_Power
                        // and forward by half that over 1 second, then gets the "Airbon" status
                        // with 3.
                        col.transform.DOKill();
                        col.transform.DOMove(col.transform.position + new Vector3(Airbon_Power * Charge_Power * 0.5f, Airbon_Power * Charge_Power, 0f), 1f);
                        arr.Clear();
                        arr.Add("Airbon");
                        arr.Add(3f);
                        col.gameObject.SendMessage("ChangeStatus", arr);
                    }

                    // The hurt sound plays once for each enemy hit, not once per swing.
                    arr.Clear();
                    arr.Add("Sound_SwordHurt");
                    Sound_Manager.SendMessage("CallClip", arr);

                    // 파티의 경우 혼자서만 공격
                    if (transform.tag.Equals("Party"))
                    {
                        // Only a Party-tagged slime adds to the stage damage total and sends Hurt;
                        // any other tag sends HurtWithoutCombo with the same amount.
                        Data_Manager_Cntr.StageDamage_GunSworder += GUNSWORDC.Damage * Charge_Power;
                        col.SendMessage("Hurt", (GUNSWORDC.Damage * Charge_Power));
                    }
                    else
                    {
                        col.SendMessage("HurtWithoutCombo", (GUNSWORDC.Damage * Charge_Power));
                    }
                    DamageTime = 0f;
                }
                // Shields are handled apart from enemies, and once an enemy in this pass has reset
                // DamageTime to 0, shields met later in the same pass are skipped.
                if (col.gameObject.tag.Equals("Enemy_Shield") && DamageDelay < DamageTime && col.gameObject.activeInHierarchy)
                {
                    col.SendMessage("Defend_Enemy_Sword");
                }
            }
        }
    }



    public void ChargeSword()
    {


        // Snaps the sword to 0 degrees before anything else is checked.
        Sword.transform.DORotate(new Vector3(0f, 0f, 0f), 0f);
        // The unenlarged charge size is captured once, so each charge can start from it even after
        // IE_ChargingSound has grown the effect.
        if (OriginCargeEffectStartSize.Equals(0f))
        {
            OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem>().startSize;
        }
        // A charge starts only from "N". It turns the sword to -175 degrees over
        // TotalSwordChargeTime and starts the sound loop by name, so SwordAttack can stop it by
        // name.
        if (Charge_Status.Equals("N"))
        {
            Charge_Status = "Y";
            Sword.transform.DORotate(new Vector3(0f, 0f, -175f), TotalSwordChargeTime);
            ChargingSoundDelay = ChargingSoundOrginDelay;
            Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;
            StartCoroutine("IE_ChargingSound");
        }


    }



    public IEnumerator IE_ChargingSound()
    {
        // Loops until SwordAttack stops it, so a charge that is never released keeps playing
        // sounds.
        while (true)
        {
            yield return new WaitForSeconds(ChargingSoundDelay);
            // Plays "Sound_Thunder" on the first tick, while the delay still equals its starting
            // value, and "Sound_Charging1" after that.
            if (ChargingSoundDelay.Equals(ChargingSoundOrginDelay))
            {
                arr.Clear();
                arr.Add("Sound_Thunder");
                Sound_Manager.SendMessage("CallClip", arr);

            }
            else
            {
                arr.Clear();
                arr.Add("Sound_Charging1");
                Sound_Manager.SendMessage("CallClip", arr);
            }
            // Each tick with the delay above 0.2 shortens the wait by 0.1 and grows the charge
            // particle by the slime's x scale, so the sounds speed up and the effect swells as the
            // charge builds.
            if (ChargingSoundDelay > 0.2f)
            {
                ChargingSoundDelay = ChargingSoundDelay - 0.1f;
                Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize + 1 * transform.localScale.x; ;
            }
        }
    }

    public void SwordAttack()
    {
        // Releases only an active charge. Status "1" keeps Fire and ChargeSword from acting until
        // the swing finishes, and the charging sounds stop.
        if (Charge_Status.Equals("Y"))
        {
            StartCoroutine("IE_SwordAttack");
            Charge_Status = "1";
            StopCoroutine("IE_ChargingSound");

        }
    }



    public IEnumerator IE_SwordAttack()
    {
        // Stops the charge rotation and swings the sword back to 0 over 0.3 seconds; the wait
        // matches that tween, so the hit comes when the swing ends.
        Sword.transform.DOKill();
        Sword.transform.DORotate(new Vector3(0f, 0f, 0f), 0.3f).SetEase(Ease.Linear);
        yield return new WaitForSeconds(0.3f);

        // If the charge never passed 270 degrees, the swing only resets state. Otherwise the
        // damage window opens and the release effect, camera shake, smash animation and sound
        // play.
        if (Carge_Ok_YN.Equals("Y"))
        {
            Damage_YN = "Y";
            Carge_Ok_YN = "N";
            Ani_Release.SetActive(true);
            Ani_Release.GetComponent<ParticleSystem>().Play();

            // Main_Camera 에게 카메라 쉐이크를 요구한다.
            HT.Clear();
            HT.Add("time", 0.5f);
            HT.Add("power", 2f);
            // The shake message is sent for every slime, but only a Party slime adds the
            // CameraShake_YN entry.
            if (transform.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            arr.Clear();
            arr.Add("Ani_Smash");
            // The smash appears at an offset of (2,-1) from Bullet_Point scaled by Ani_Smash_Size,
            // with a negative y scale, so it grows and mirrors with the sword-size bonuses.
            arr.Add(Sword.transform.FindChild("Bullet_Point").transform.position + new Vector3(2f, -1f, 0f) * Ani_Smash_Size);
            arr.Add(new Vector3(Ani_Smash_Size, -Ani_Smash_Size, Ani_Smash_Size));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_GunSwordAttack");
            Sound_Manager.SendMessage("CallClip", arr);
        }


        // The damage window lasts 0.2 seconds; status, window and Charge_Power then reset
        // together, so the next charge starts from 0.
        yield return new WaitForSeconds(0.2f);
        Charge_Status = "N";
        Damage_YN = "N";
        Charge_Power = 0f;



    }

    public override IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            // Ticks about once per second: AblityTime counts up toward AblityDelay, and
            // AblityDurationTime counts down on every tick.
            AblityTime = AblityTime + 1;
            AblityDurationTime = AblityDurationTime - 1;
            // 어빌리티 카운트 다운
            if (AblityDelay - AblityTime <= 0)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                // Shows whole seconds left, so a delay of 30 after 12 ticks shows 18; the text
                // goes blank once the cooldown is over.
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }
            // 어빌리티가 없을때
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                // Ready 상태,
                AbilityReadyStatus = "Y";
                // Ready 이펙
                Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                // 사용가능 상태에서 버튼 활성화
                Button_Ability.GetComponent<Image>().DOFade(1f, 0f);
            }
            // 어빌리티 다했을 경우
            if (AblityDurationTime < 0 && AblityStatus.Equals("Y"))
            {
                // Restores each stat saved by Ability; Bullet_Count is set to the saved maximum,
                // so the magazine ends full.
                GUNSWORDC.Damage = Orgin_Damage;
                GUNSWORDC.Sword_Range = Orgin_Sword_Range;
                GUNSWORDC.ShotDelay = Orgin_Shot_Delay;
                GUNSWORDC.Bullet_Count_Max = Orgin_Bullet_Count_Max;
                GUNSWORDC.Bullet_Count = Orgin_Bullet_Count_Max;
                GUNSWORDC.Bullet_Damge = Orgin_Bullet_Damge;
                Sword.transform.DOScale(Orgin_Sword_Size, 1f);
                DamageDelay = Orgin_Damage_Delay;
                Airbon_Power = Orgin_Airbon_Power;
                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;
                Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;
                Ani_Release.GetComponent<ParticleSystem>().startSize = Orgin_Release_Size;
                Ani_Smash_Size = orgin_Ani_Smash_Size;
                Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                // AblityStatus stays "Y" through this 1.1 second wait, which outlasts the 1 second
                // scale tween, so Ability cannot start again before the sword is back to size.
                yield return new WaitForSeconds(1.1f);
                AblityStatus = "N";
            }

            yield return new WaitForSeconds(1f);
        }
    }

    public void Ability()
    {
        // 어빌리티가 사용 가능일 경우
        if (AblityTime > AblityDelay && AblityStatus.Equals("N"))
        {
            // 어빌리티 이펙트 사용
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0f, 1, 0f));
            arr.Add(new Vector3(1f, 1f, 1f));
            Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            // 재시작까지 걸리는 시간 초기화
            Stage_Manager.SendMessage("SkillEffect");
            GUNSWORDC.ResetReload();

            arr.Clear();
            arr.Add("Sound_GunSworder_Ability");
            Sound_Manager.SendMessage("CallClip", arr);
            // Restarts the cooldown and starts the duration; the ready flag returns to "N" so
            // IE_Ablity_Check can raise it again after the next cooldown.
            AblityTime = 0f;
            AblityDurationTime = AblityDuration;
            // 어빌리티 사용상태로 바꿈
            AblityStatus = "Y";
            // Ready 상태가 아님
            AbilityReadyStatus = "N";
            // 어빌리티 버프 적용
            Orgin_Damage = GUNSWORDC.Damage;
            // Every snapshot must come before the multipliers below; if a buff ran above its
            // snapshot, the end of the ability would restore the boosted value.
            Orgin_Sword_Range = GUNSWORDC.Sword_Range;
            // Only the x scale is saved, and the restore passes one value to DOScale, so the sword
            // returns at a uniform scale.
            Orgin_Sword_Size = Sword.transform.localScale.x;
            Orgin_Damage_Delay = DamageDelay;
            Orgin_Airbon_Power = Airbon_Power;
            Orgin_Shot_Delay = GUNSWORDC.ShotDelay;
            Orgin_Bullet_Damge = GUNSWORDC.Bullet_Damge;
            Orgin_Bullet_Count_Max = GUNSWORDC.Bullet_Count_Max;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;
            Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
            Orgin_Release_Size = Ani_Release.GetComponent<ParticleSystem>().startSize;
            orgin_Ani_Smash_Size = Ani_Smash_Size;

            Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

            // 어빌리티 버튼 흐리게
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0f);

            // Damage, range, bullet damage, launch power and all effect sizes go up by half; sword
            // hit and shot delays drop to 0.75; speed gains 3 and jump 2; the magazine becomes
            // 100000 and is filled.
            GUNSWORDC.Damage = GUNSWORDC.Damage * 1.5f;
            GUNSWORDC.Sword_Range = GUNSWORDC.Sword_Range * 1.5f;
            Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 1f);

            DamageDelay = DamageDelay * 0.75f;
            GUNSWORDC.ShotDelay = GUNSWORDC.ShotDelay * 0.75f;
            GUNSWORDC.Bullet_Count_Max = 100000;
            GUNSWORDC.Bullet_Count = 100000;
            GUNSWORDC.Bullet_Damge = GUNSWORDC.Bullet_Damge * 1.5f;
            Airbon_Power = Airbon_Power * 1.5f;
            SLMC.Move_Speed = SLMC.Move_Speed + 3f;
            SLMC.Jump_Height = SLMC.Jump_Height + 2f;
            Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize * 1.5f;
            Ani_Release.GetComponent<ParticleSystem>().startSize = Ani_Release.GetComponent<ParticleSystem>().startSize * 1.5f;
            Ani_Smash_Size = Ani_Smash_Size * 1.5f;


        }
    }


    public override void Die()
    {
        // Plays the death animation just below the body before the object is destroyed.
        arr.Clear();
        arr.Add("Ani_Die_001");
        arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f));
        arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", arr);
        // 용병의 경우
        if (gameObject.tag.Equals("Party"))
        {
            // A Party slime also marks its portrait dead and destroys the scene's GunSworder_Pad;
            // for every slime the party slider is updated and this object destroyed.
            Stage_Manager.SendMessage("SetPortraitsDie", "GunSworder");
            Destroy(GameObject.Find("GunSworder_Pad"));
        }
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(gameObject);
    }
}
