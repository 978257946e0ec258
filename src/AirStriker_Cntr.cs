/*
 * Runs one gun-carrying player or bot unit on top of Slime_Class. Awake caches the gun, its
 * Bazooka_Cntr, the guide line and the ability button, and Start dims that button and fixes the
 * per-bullet refill interval. Each frame, Update refills one bullet at a time and polls the
 * Gun_Up_YN, Gun_Down_YN and Gun_Fire_YN flags, which GunUpDownChange, FireAndStop and AllStop
 * set, to aim and fire. The Set* overrides stack upgrade, shop, rank, god and position bonuses
 * onto BZC and SLMC from ObscuredPrefs. Ability snapshots the current stats into the Orgin_*
 * fields and boosts them, and IE_Ablity_Check restores the snapshot when the duration runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

public class AirStriker_Cntr : Slime_Class
{

    [HideInInspector] public GameObject Gun;
    [HideInInspector] public Bazooka_Cntr BZC;
    /// <summary>
    /// The Orgin_* values are written only by Ability and read back by IE_Ablity_Check, so they
    /// hold meaningful values only after the ability has fired once.
    /// </summary>
    float Orgin_Gun_Damage;
    float Orgin_Gun_Shot_Delay;
    float Orgin_Gun_Bullet_Count_Max;
    float Orgin_KnockBackPower;
    float Orgin_Move_Speed;
    float Orgin_Jump_Height;
    /// <summary>
    /// Upper bound checked in GunUpAndDown before the angle is raised.
    /// </summary>
    [HideInInspector] public float GunLimitAngleUp = 90.0f;
    /// <summary>
    /// The three flags are compared as strings each frame in Update, so only the exact value "Y"
    /// turns an action on.
    /// </summary>
    [HideInInspector] public string Gun_Up_YN = "N";
    [HideInInspector] public string Gun_Down_YN = "N";
    [HideInInspector] public string Gun_Fire_YN = "N";

    /// <summary>
    /// Upgrade levels cached by SetSlimeStats from ObscuredPrefs.
    /// </summary>
    int AirStriker_HP_Level;
    int AirStriker_MOVE_SPEED_Level;
    int AirStriker_JUMP_HEIGHT_Level;
    int AirStriker_BULLET_COUNT_Level;
    int AirStriker_POWER_Level;
    int AirStriker_SHOT_SPEED_Level;
    int AirStriker_KNOCKBACK_Level;

    GameObject ReloadCount;
    /// <summary>
    /// Example for the value set in Start: ReloadDelay 3 and Bullet_Count_Max 6 give 3*2/6 = 1
    /// second per bullet, so an empty magazine refills in 6 seconds, twice ReloadDelay.
    /// </summary>
    float BulletPlusDelay; //재장전 1발의 시간
    float BulletPlusTime;//한발의 시간이 지나면 리셋
    GameObject Button_Ability;
    Text Text_Button_Ability;

    void Awake()
    {
        Common_Awake();

        // Gun, ReloadCount, Button_Ability and its text are required children, because the
        // .gameObject or GetComponent call on a missing child throws. Guide_Line is optional and
        // null-checked.
        Gun = this.transform.FindChild("Gun").gameObject;
        BZC = Gun.GetComponent<Bazooka_Cntr>();
        if (this.transform.Find("Gun").transform.Find("Guide_Line") != null)
        {
            Guide_Line = this.transform.Find("Gun").transform.Find("Guide_Line").gameObject;
            // The guide line is hidden by zero scale rather than deactivated, so GunUpDownChange
            // can show it again just by setting the scale to 4.
            Guide_Line.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);    /* Guide Line Remove */
        }

        ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
        Button_Ability = AirStriker_Pad.transform.FindChild("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
    }

    void Start()
    {
        Slime_Common_Start();
        // A zero-duration fade sets alpha to 0.5 at once, and the button stays dimmed until
        // IE_Ablity_Check fades it to full.
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

        // This is computed only once, so later changes to ReloadDelay or Bullet_Count_Max,
        // including the ability's 1000000, do not change the refill rate.
        BulletPlusDelay = BZC.ReloadDelay * 2 / BZC.Bullet_Count_Max;
    }

    void Update()
    {
        Slime_Common_Update();

        // The timer runs even while the magazine is full, so the first bullet after a shot can
        // come back in the very next frame if the delay has already passed.
        BulletPlusTime += 1 * Time.deltaTime;

        /* bot, player가 장전중일때 Animation timing 맞춰서 초기화 */
        if (ChangeStatus.Equals("Bot") && BZC.ReloadTime >= 0.0f && BZC.Reloading_YN.Equals("Y"))
        {
            // This countdown runs only for bots. ResetReload is called once, on the frame
            // ReloadTime first drops below zero, because the outer check needs ReloadTime >= 0.
            BZC.ReloadTime -= 1 * Time.deltaTime;
            if (BZC.ReloadTime < 0.0f)
            {
                BZC.ResetReload();
            }
        }

        // Adds exactly one bullet per elapsed interval and never more than one per frame. Nothing
        // is added while a reload is in progress.
        if (BZC.Bullet_Count < BZC.Bullet_Count_Max && BZC.Reloading_YN.Equals("N") && BulletPlusTime > BulletPlusDelay)
        {
            BulletPlusTime = 0.0f;
            BZC.Bullet_Count++;
        }

        // Both branches run in the same frame if both flags are Y, so the two moves cancel.
        // GunUpDownChange never sets both.
        if (Gun_Up_YN == "Y")
        {
            GunUpAndDown("up");
        }
        if (Gun_Down_YN == "Y")
        {
            GunUpAndDown("down");
        }
        // Fire is sent on every frame the flag is Y and no reload is running. This class applies
        // no shot delay itself.
        if (Gun_Fire_YN == "Y")
        {
            if (BZC.Reloading_YN != "Y")
            {
                Fire();
            }
        }

    }

    /// <summary>
    /// Adds a flat amount and refills HP. Example: AirStriker_Level 4 with percent 1 adds 4 to
    /// damage and to HP_Max.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent)
    {
        BZC.Damge += ObscuredPrefs.GetInt("AirStriker_Level") * percent;
        HP_Max += ObscuredPrefs.GetInt("AirStriker_Level") * percent;
        HP = HP_Max;   //연습모드시 인명적중이 되는 버그

    }

    /// <summary>
    /// Each shop buff point is worth 10% of the current value. Example: Damge 20 with
    /// Buff_Damage_AirStriker 3 and percent 1 gives 20 + 20*0.3 = 26.
    /// </summary>
    public override void SetShopBuff(float percent)
    {
        BZC.Damge += BZC.Damge * (ObscuredPrefs.GetInt("Buff_Damage_AirStriker") * 0.1f) * percent;
        AblityDuration += AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_AirStriker") * 0.1f) * percent;
        HP_Max += HP_Max * (ObscuredPrefs.GetInt("Buff_HP_AirStriker") * 0.1f) * percent;
        HP = HP_Max;   //연습모드시 인명적중이 되는 버그
    }

    public override void SetCollectGodBuff(float percent)
    {
        BZC.Damge += BZC.Damge * Common.getCollectDamageBuff() * percent;
        // The collect buffs act as fractions: damage is raised by that share and the ability
        // cooldown is cut by its own share.
        AblityDelay -= AblityDelay * Common.getCollectCollBuff() * percent;
    }

    public override void SetRankBuff(float percent)
    {
        // Example: rank 2, Rank_Damage_Int 5 and Buff_Slime_Rank 1 give 0.01*(2*5*1.1) = 0.11, so
        // damage rises by 11% when percent is 1.
        BZC.Damge += BZC.Damge * (0.01f *
            (ObscuredPrefs.GetInt("AirStriker_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1 + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank")))) * percent;
    }

    public override void SetGodBuff()
    {
        // The selected god is applied through the switch. Each later badge block skips that same
        // god, so no god's buffs are applied twice. An id without a case applies nothing here.
        int God_No = ObscuredPrefs.GetInt("Selected_God_No");
        switch (God_No) //data.cs의 collect god에서 강화하는 슬라임god 선택
        {
            case 1:
                SetGodBuff_Type(1, "Damage", 3);
                SetGodBuff_Type(1, "Reload", 3);
                break;
            case 5:
                SetGodBuff_Type(5, "Damage", 3);
                SetGodBuff_Type(5, "Reload", 3);
                break;
            case 7:
                SetGodBuff_Type(7, "Damage", 3);
                SetGodBuff_Type(7, "Reload", 3);
                break;
            case 8:
                SetGodBuff_Type(8, "HP", 3);
                SetGodBuff_Type(8, "HP_Regen", 3);
                break;
            case 20:
                SetGodBuff_Type(20, "HP_Regen", 2);
                break;
            case 34:
                SetGodBuff_Type(34, "Damage", 1);
                break;
            case 35:
                SetGodBuff_Type(35, "HP_Regen", 1);
                break;
            case 39:
                SetGodBuff_Type(39, "Damage", 3);
                break;
            case 44:
                SetGodBuff_Type(44, "HP_Regen", 1);
                break;
            case 45:
                SetGodBuff_Type(45, "Damage", 4);
                break;
            case 47:
                SetGodBuff_Type(47, "Damage", 4);
                break;
            case 51:     /* 다른 슬라임을 강화 시켜주는 god #AirStrikerGod */
                SetGodBuff_Type(51, "Damage", 5);
                SetGodBuff_Type(51, "Reload", 5);
                break;
        }

        //각 슬라임 별 2차 강화 (화력강화의 신 (쿨타임 3초감소, 공격력 5증가))
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(1)) &&
            (ObscuredPrefs.GetString("God_1_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_1_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_1_Badge_3").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_1_Badge_4").Equals("Y")))
        {
            // A god that is not selected still gives its buffs when every one of its listed badges
            // is "Y". The number of badges needed differs per god.
            SetGodBuff_Type(1, "Damage", 3);
            SetGodBuff_Type(1, "Reload", 3);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(5)) &&
            (ObscuredPrefs.GetString("God_5_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_5_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_5_Badge_3").Equals("Y")))
        {
            SetGodBuff_Type(5, "Damage", 3);
            SetGodBuff_Type(5, "Reload", 3);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(7)) &&
            (ObscuredPrefs.GetString("God_7_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_7_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_7_Badge_3").Equals("Y")))
        {
            SetGodBuff_Type(7, "Damage", 3);
            SetGodBuff_Type(7, "Reload", 3);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(8)) &&
            (ObscuredPrefs.GetString("God_8_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_8_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_8_Badge_3").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_8_Badge_4").Equals("Y")))
        {
            SetGodBuff_Type(8, "HP", 3);
            SetGodBuff_Type(8, "HP_Regen", 3);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(20)) &&
            (ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y")))
        {
            SetGodBuff_Type(20, "HP_Regen", 2);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(34)) &&
            (ObscuredPrefs.GetString("God_34_Badge_1").Equals("Y")))
        {
            SetGodBuff_Type(34, "Damage", 1);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(35)) &&
            (ObscuredPrefs.GetString("God_35_Badge_1").Equals("Y")))
        {
            SetGodBuff_Type(35, "HP_Regen", 1);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(39)) &&
            (ObscuredPrefs.GetString("God_39_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_39_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_39_Badge_3").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_39_Badge_4").Equals("Y")))
        {
            SetGodBuff_Type(39, "Damage", 3);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(44)) &&
            (ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y")))
        {
            SetGodBuff_Type(44, "HP_Regen", 1);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(45)) &&
            (ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")))
        {
            SetGodBuff_Type(45, "Damage", 4);
        }
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(47)) &&
            (ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y")) &&
            (ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y")))
        {
            SetGodBuff_Type(47, "Damage", 4);
        }   /* 다른 슬라임을 강화 시켜주는 god #AirStrikerGod */ 
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(51)) &&
            (ObscuredPrefs.GetString("God_51_Badge_1").Equals("Y")))
        {
            SetGodBuff_Type(51, "Damage", 5);
            SetGodBuff_Type(51, "Reload", 5);
        }
    }

    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // The god level is raised by the item buff percentage and rounded. Example: level 10 with
        // an item buff of 20 gives 10 + RoundToInt(2) = 12.
        int level = ObscuredPrefs.GetInt("God_" + God_No.ToString() + "_Level");
        level += Mathf.RoundToInt(level * Common.getGodItemBuff(God_No) * 0.01f);

        /* BuffLevel:1 레벨별 +10% ; BuffLevel:3 레벨별 +30% ; BuffLevel:5 레벨별 +50% */
        switch (BuffType)
        {
            case "HP":
                // With level 12 and BuffLevel 3, HP_Max rises by 3*5*12 = 180 and HP is refilled.
                HP_Max += BuffLevel * 5 * level;
                HP = HP_Max;
                break;
            case "Reload":
                // With level 12 and BuffLevel 3, the reload delay drops by 0.36 seconds but is
                // clamped so it never goes below 1.0 second.
                BZC.ReloadDelay -= BuffLevel * 0.01f * level;
                if (BZC.ReloadDelay <= 1.0f)
                {
                    BZC.ReloadDelay = 1.0f;
                }
                break;
            case "Damage":
                // With level 12 and BuffLevel 3, damage rises by a flat 36.
                BZC.Damge += BuffLevel * 1 * level;
                break;
            case "HP_Regen":
                HP_RegenPerSecond += BuffLevel * 0.01f * level;
                break;
        }
    }

    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Builds the prefs key prefix from the object name. For example "Slime_AirStriker_NPC"
        // becomes "AirStriker". Replace removes these pieces wherever they appear in the name.
        string This_name = name
            .Replace("Slime_", string.Empty)
            .Replace("_NPC", string.Empty)
            .Replace("_Baby", string.Empty)
            .Replace("_Boss", string.Empty);

        int itemNo = ObscuredPrefs.GetInt(This_name + "_Item_1");
        // The weapon's base damage depends on the equipped item number and that item's enhance
        // level, plus 1.
        First_Damage = Common.WeaponDamageCheck(This_name, itemNo, ObscuredPrefs.GetInt(This_name + "_Item_1_" + itemNo + "_Enhance")) + 1;
        // This assigns damage instead of adding to it, so any bonus already applied to BZC.Damge
        // before this call is replaced.
        BZC.Damge = First_Damage * Number;
    }

    public override void SetPositionBonus()
    {
        // Each position gives one 10% change, and the Top variants also cut the ability cooldown
        // by 10%. An unknown position changes nothing.
        switch (DefencePosition)
        {
            case "First_Top":
                BZC.ShotDelay = BZC.ShotDelay * 0.9f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "First_Bottom":
                BZC.ShotDelay = BZC.ShotDelay * 0.9f;
                break;
            case "Second_Top":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Second_Bottom":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                break;
            case "Last_Top":
                BZC.Damge = BZC.Damge * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Last_Bottom":
                BZC.Damge = BZC.Damge * 1.1f;
                break;
        }
    }

    public override void SetSlimeStats(float percent)
    {
        /* UI상에서 올린 Stats 레벨 -- percent : 무한모드에서 올라가는 벨런스 % */
        AirStriker_HP_Level = ObscuredPrefs.GetInt("AirStriker_HP_Level");
        AirStriker_MOVE_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_MOVE_SPEED_Level");
        AirStriker_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("AirStriker_JUMP_HEIGHT_Level");
        AirStriker_BULLET_COUNT_Level = ObscuredPrefs.GetInt("AirStriker_BULLET_COUNT_Level");
        AirStriker_POWER_Level = ObscuredPrefs.GetInt("AirStriker_POWER_Level");
        AirStriker_SHOT_SPEED_Level = ObscuredPrefs.GetInt("AirStriker_SHOT_SPEED_Level");
        AirStriker_KNOCKBACK_Level = ObscuredPrefs.GetInt("AirStriker_KNOCKBACK_Level");

        // Example: HP level 5 with percent 1 adds 50 to both HP_Max and current HP.
        HP_Max += AirStriker_HP_Level * (10f * percent);
        HP += AirStriker_HP_Level * (10f * percent);

        SLMC.Move_Speed += AirStriker_MOVE_SPEED_Level * (0.3f * percent);

        SLMC.Jump_Height += AirStriker_JUMP_HEIGHT_Level * (0.2f * percent);

        // The bullet bonus is rounded to a whole number, so small products can vanish. Level 1
        // with percent 0.5 gives RoundToInt(0.5), which is 0.
        BZC.Bullet_Count_Max += Mathf.RoundToInt(AirStriker_BULLET_COUNT_Level * (1f * percent));
        BZC.Bullet_Count += Mathf.RoundToInt(AirStriker_BULLET_COUNT_Level * (1f * percent));

        BZC.Damge += AirStriker_POWER_Level * (2f * percent);

        // Example: shot speed level 5 with percent 1 cuts ShotDelay by 0.07. This method sets no
        // floor on it.
        BZC.ShotDelay -= AirStriker_SHOT_SPEED_Level * (0.014f * percent);

        BZC.KnockBackPower += 0.2f * percent * AirStriker_KNOCKBACK_Level;
    }

    public override IEnumerator IE_Ablity_Check()
    {
        // The loop never ends and ticks once per second, so AblityTime counts whole seconds since
        // the last activation.
        while (true)
        {
            yield return new WaitForSeconds(1.0f);

            AblityTime += 1;
            AblityDurationTime -= 1;

            if (AblityDelay - AblityTime <= 0)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                // Example: AblityDelay 20 and AblityTime 13 show "7". With whole numbers, the text
                // clears at 20 and the ready state starts one tick later at 21 because of the
                // strict > test.
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }

            // The ready animations and the full-alpha button are switched on only once per
            // cooldown, guarded by AbilityReadyStatus.
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Button_Ability.GetComponent<Image>().DOFade(1.0f, 0.0f);
            }

            // AblityDurationTime keeps counting below zero, so the restore is guarded by
            // AblityStatus to make it run once per activation.
            if (AblityDurationTime < 0 && AblityStatus == "Y")
            {
                BZC.ShotDelay = Orgin_Gun_Shot_Delay;
                BZC.Damge = Orgin_Gun_Damage;
                BZC.Bullet_Count_Max = Orgin_Gun_Bullet_Count_Max;
                // The magazine is refilled to the restored maximum, replacing the 1000000 rounds
                // given during the ability.
                BZC.Bullet_Count = Orgin_Gun_Bullet_Count_Max;
                BZC.KnockBackPower = Orgin_KnockBackPower;
                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;

                Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                // This wait pauses the whole loop, so AblityTime does not advance for these 1.1
                // seconds. AblityStatus also stays "Y", which blocks Ability from firing again.
                yield return new WaitForSeconds(1.1f);
                AblityStatus = "N";
            }

        }
    }

    /// <summary>
    /// Activates only when the cooldown has passed and no ability is running. Each trigger
    /// snapshots the stats first, so the restore in IE_Ablity_Check returns them to their
    /// pre-ability values.
    /// </summary>
    public void Ability() //Die, Stun
    {
        if (AblityTime > AblityDelay && AblityStatus == "N")
        {
            // arr is one shared list that is cleared and refilled before each SendMessage.
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0, 1.0f, 0));
            arr.Add(new Vector3(1.0f, 1.0f, 1.0f));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            /* Caller UI Message */
            Stage_Manager.SendMessage("SkillEffect");

            BZC.ResetReload();

            arr.Clear();
            arr.Add("Sound_AirStriker_Ability");
            Sound_Manager.SendMessage("CallClip", arr);

            // Resetting AblityTime restarts both the cooldown and the countdown text.
            // AblityDurationTime then counts down from the full duration.
            AblityTime = 0.0f;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            /* Setting */
            Orgin_Gun_Damage = BZC.Damge;
            Orgin_Gun_Shot_Delay = BZC.ShotDelay;
            Orgin_Gun_Bullet_Count_Max = BZC.Bullet_Count_Max;
            Orgin_KnockBackPower = BZC.KnockBackPower;
            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;

            Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

            // Example: ShotDelay 0.4 becomes 0.3 and Damge 20 becomes 30, and the huge bullet
            // count means the magazine does not run dry during the ability.
            BZC.ShotDelay = BZC.ShotDelay * 0.75f;
            BZC.Damge = BZC.Damge * 1.5f;
            BZC.Bullet_Count_Max = 1000000;
            BZC.Bullet_Count = 1000000;
            BZC.KnockBackPower = BZC.KnockBackPower * 1.5f;
            SLMC.Move_Speed = SLMC.Move_Speed + 3.0f;
            SLMC.Jump_Height = SLMC.Jump_Height + 1.0f;
        }
    }

    /// <summary>
    /// Clears all input flags but leaves the guide line's scale as it is.
    /// </summary>
    public void AllStop()
    {
        Gun_Up_YN = "N";
        Gun_Down_YN = "N";
        Gun_Fire_YN = "N";
    }

    public void GunUpDownChange(string Direction)
    {
        // An unknown direction leaves the flags and the guide line unchanged.
        switch (Direction) //up, down, none
        {
            case "up":
                if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(4.0f, 4.0f, 4.0f);
                Gun_Up_YN = "Y";
                Gun_Down_YN = "N";
                break;
            case "down":
                if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(4.0f, 4.0f, 4.0f);
                Gun_Up_YN = "N";
                Gun_Down_YN = "Y";
                break;
            case "none":
                if (Guide_Line != null) Guide_Line.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
                Gun_Up_YN = "N";
                Gun_Down_YN = "N";
                break;
        }
    }

    public void GunUpAndDown(string UpOrDown)
    {
        switch (UpOrDown) // = up, down
        {
            case "up":
                if (GunAngle < GunLimitAngleUp)
                {
                    // The gun turns at 100 degrees per second. Near the limit it can pass it by
                    // one frame's step, for example 89 + 100*0.02 = 91, and it is snapped back on
                    // the next frame that still holds the up flag.
                    GunAngle += 100.0f * Time.deltaTime;
                }
                else
                {
                    GunAngle = 90.0f;
                }
                break;
            case "down":
                if (GunAngle > -90.0f)
                {
                    GunAngle -= 100.0f * Time.deltaTime;
                }
                else
                {
                    GunAngle = -90.0f;
                }
                break;
        }

        // The angle is written as a world-space Z rotation, so it does not depend on the parent's
        // rotation.
        Gun.transform.eulerAngles = new Vector3(0, 0, GunAngle);
    }

    public void FireAndStop(string FireAndStop)
    {
        // Update fires only on the exact value "Y", so any other string stops firing.
        Gun_Fire_YN = FireAndStop; //N or Y
    }

    public void Fire()
    {
        // SendMessage calls Fire on every component of the gun object that has such a method.
        Gun.SendMessage("Fire");
    }

    public override void Die()
    {
        // The death animation is requested before destruction, at the unit's current position,
        // slightly lowered.
        Arr_Ani.Clear();
        Arr_Ani.Add("Ani_Die_001");
        Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0, -0.3f, 0));
        Arr_Ani.Add(new Vector3(0.4f, 0.4f, 0.4f));
        Ani_Manager.SendMessage("CallAni", Arr_Ani);

        // Only party units update the portrait and remove the control pad, which is found by name
        // across the scene.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "AirStriker");
            Destroy(GameObject.Find("AirStriker_Pad"));
        }

        Stage_Manager.SendMessage("SetPartySlider"); //community in-game
        // Unity's Destroy takes effect at the end of the frame, so the messages sent above are
        // handled first.
        Destroy(gameObject);
    }
}
