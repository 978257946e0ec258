/*
 * Runs the hunter slime. It reads saved upgrade, shop, rank and god data from ObscuredPrefs and
 * uses it to scale the gun's damage and shot delay, the slime's health, and the move and jump
 * values on SLMC. Each frame it fires the gun while the fire flag is "Y" and regenerates mana. A
 * once-per-second coroutine counts down the ability cooldown on a pad button. Ability saves the
 * current stats, boosts them and gives near-unlimited mana, and the coroutine puts the saved stats
 * back when the duration ends. Tagged dot bombs are counted on a second button, and DotBomb
 * detonates them one by one for 2 MP each.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Hunter_Cntr : Slime_Class
{
    [HideInInspector]
    public GameObject Gun;
    [HideInInspector]
    public Dot2_Cntr DOT2C;


    [HideInInspector]
    public float GunLimitAngleUp = 90;

    [HideInInspector]
    public string Gun_Up_YN = "N";
    [HideInInspector]
    public string Gun_Down_YN = "N";
    [HideInInspector]
    public string Gun_Fire_YN = "N";


    /// <summary>
    /// Ability copies the gun values into these just before boosting them, and IE_Ablity_Check
    /// writes them back when the ability's duration runs out.
    /// </summary>
    private float Orgin_Gun_Damage;
    private float Orgin_Gun_Shot_Delay;
    private float Orgin_Gun_Bullet_Count_Max;

    /// <summary>
    /// Movement values saved by Ability at the same moment as the gun values, so all boosted stats
    /// return together.
    /// </summary>
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;


    /// <summary>
    /// Saved because Ability raises MP_Max to 100000 while the ability lasts.
    /// </summary>
    private float Orgin_MP_Max;

    /// <summary>
    /// Copies of the saved upgrade levels, loaded in SetSlimeStats and each turned into a per-level
    /// bonus there.
    /// </summary>
    private int Hunter_HP_Level;
    private int Hunter_MOVE_SPEED_Level;
    private int Hunter_JUMP_HEIGHT_Level;
    private int Hunter_ARROW_COUNT_Level;
    private int Hunter_POWER_Level;
    private int Hunter_SHOT_SPEED_Level;

    private GameObject Button_Ability;
    private Text Text_Button_Ability;


    private GameObject Button_DotBomb;
    private Text Text_Button_DotBomb;



    /// <summary>
    /// MP pays for dot bomb detonations at 2 per bomb. Update refills it at MP_RegenPerSecond until
    /// it reaches MP_Max.
    /// </summary>
    public float MP_Max;
    [HideInInspector]
    public float MP;
    public float MP_RegenPerSecond;

    /// <summary>
    /// These timers count up in Update and reset when their sound plays, so NoMana and NoDot make a
    /// sound at most once per Delay seconds.
    /// </summary>
    [HideInInspector]
    public float NoMana_Time = 0.0f;
    [HideInInspector]
    public float NoMana_Delay = 1.0f;

    [HideInInspector]
    public float NoDot_Time = 0.0f;
    [HideInInspector]
    public float NoDot_Delay = 1.0f;

    [HideInInspector]
    public int Gun_No;

    // Use this for initialization

    void Awake()
    {
        // The pad buttons below are found through Hunter_Pad, so the base setup must run first.
        Common_Awake();

        Gun = transform.FindChild("Gun").gameObject;
        DOT2C = Gun.GetComponent<Dot2_Cntr>();

        // Reads the same prefs key that SetSlimeWeaponEnhanceAndGrade uses as the weapon grade
        // when the object name reduces to "Hunter".
        Gun_No = ObscuredPrefs.GetInt("Hunter_Item_1");

        // The button and text references are fetched in Awake because Start and both coroutines
        // write to them.
        Button_Ability = Hunter_Pad.transform.FindChild("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();

        Button_DotBomb = Hunter_Pad.transform.FindChild("Button_DotBomb").gameObject;
        Text_Button_DotBomb = Button_DotBomb.transform.FindChild("Text_Button_DotBomb").GetComponent<Text>();

    }


    void Start()
    {
        Slime_Common_Start();

        // A zero-duration DOTween fade sets the alpha to 0.5 at once, so both buttons start
        // dimmed.
        Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

        Button_DotBomb.GetComponent<Image>().DOFade(0.5f, 0.0f);

        // Mana starts full, so Update does no regeneration until something spends MP.
        MP = MP_Max;

        // Polls the dot bomb count every 0.1 s for as long as this object lives.
        StartCoroutine("IE_DotBomb_Check");

    }


    // Update is called once per frame
    void Update()
    {
        Slime_Common_Update();

        // Both timers grow without limit. Only NoMana and NoDot reset them.
        NoMana_Time = NoMana_Time + (1.0f * Time.deltaTime);
        NoDot_Time = NoDot_Time + (1.0f * Time.deltaTime);


        // FireAndStop sets this flag, so Fire is sent to the gun on every frame the flag stays
        // "Y".
        if (Gun_Fire_YN == "Y")
        {
            Fire();
        }


        // Example: MP 9.9, MP_Max 10, regen 5 and a 0.1 s frame give 10.4, which the clamp cuts
        // back to 10.
        if (MP < MP_Max)
        {
            MP = MP + (MP_RegenPerSecond * Time.deltaTime);

            if (MP > MP_Max)
            {
                MP = MP_Max;
            }
        }



    }


    public override void SetSlimeLevelDamage(float percent)
    {
        // Adds a flat amount of level times percent to both damage and health. For example, level
        // 5 and percent 2 add 10 to each, and HP is then refilled to the new maximum.
        DOT2C.Damage = DOT2C.Damage + (ObscuredPrefs.GetInt("Hunter_Level") * percent);
        HP_Max = HP_Max + (ObscuredPrefs.GetInt("Hunter_Level") * percent);
        HP = HP_Max;
    }


    public override void SetShopBuff(float percent)
    {
        // Each shop buff level is worth 10% of the current value, scaled by percent. Damage 20
        // with buff level 3 and percent 1 gives 20 + 20 * 0.3 = 26.
        DOT2C.Damage = DOT2C.Damage + (DOT2C.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Hunter") * 0.1f) * percent);


        AblityDuration = AblityDuration + (AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Hunter") * 0.1f) * percent);

        HP_Max = HP_Max + (HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Hunter") * 0.1f) * percent);
        HP = HP_Max;

    }

    public override void SetCollectGodBuff(float percent)
    {
        // Damage grows and the ability cooldown shrinks by the collect buff fractions, each scaled
        // by percent.
        DOT2C.Damage = DOT2C.Damage + (DOT2C.Damage * Common.getCollectDamageBuff() * percent);
        AblityDelay = AblityDelay - (AblityDelay * Common.getCollectCollBuff() * percent);
    }

    public override void SetRankBuff(float percent)
    {
        // The bonus fraction is 0.01 * rank * Rank_Damage_Int * (1 + 0.1 * rank buff level). Rank
        // 2 with rank buff 1 gives 0.022 * Rank_Damage_Int of the current damage.
        DOT2C.Damage = DOT2C.Damage + (DOT2C.Damage * (0.01f * (ObscuredPrefs.GetInt("Hunter_Rank") *
            Data_Manager_Cntr.Rank_Damage_Int * (1.0f + (0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))))) * percent);
    }

    public override void SetGodBuff()
    {

        // The selected god gives its buff through this switch. God numbers without a case give
        // nothing here.
        switch (ObscuredPrefs.GetInt("Selected_God_No"))
        {
            case 2:
                {
                    SetGodBuff_Type(2, "Damage", 3);
                    break;
                }

            case 12:
                {
                    SetGodBuff_Type(12, "Damage", 3);
                    break;
                }

            case 20:
                {
                    SetGodBuff_Type(20, "HP_Regen", 2);
                    break;
                }

            case 27:
                {
                    SetGodBuff_Type(27, "HP", 1);
                    break;
                }

            case 29:
                {
                    SetGodBuff_Type(29, "HP", 2);
                    break;
                }

            case 46:
                {
                    SetGodBuff_Type(46, "Damage", 4);
                    break;
                }


            case 47:
                {
                    SetGodBuff_Type(47, "Damage", 4);
                    break;
                }


            case 55:
                {
                    SetGodBuff_Type(55, "Damage", 4);
                    break;
                }


        }




        // A god whose badge keys are all "Y" adds its buff as well. The selected-god check stops
        // the god chosen above from being applied twice. God 2 adds a Reload entry only through
        // this badge path.
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(2))
            && ObscuredPrefs.GetString("God_2_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_2_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_2_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(2, "Damage", 3);
            SetGodBuff_Type(2, "Reload", 3);
        }

        // God 9 has no case in the switch, so its buff comes only from its badges.
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(9))
            && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(9, "Reload", 3);
        }

        // God 12 needs three badges, while gods 2, 9, 46, 47 and 55 need four.
        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(12))
            && ObscuredPrefs.GetString("God_12_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_12_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_12_Badge_3").Equals("Y"))
        {
            SetGodBuff_Type(12, "Damage", 3);
            SetGodBuff_Type(12, "Reload", 3);
        }



        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(20))
            && ObscuredPrefs.GetString("God_20_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_20_Badge_2").Equals("Y"))
        {
            SetGodBuff_Type(20, "HP_Regen", 2);
        }


        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(27))
            && ObscuredPrefs.GetString("God_27_Badge_1").Equals("Y"))
        {
            SetGodBuff_Type(27, "HP", 1);
        }

        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(29))
            && ObscuredPrefs.GetString("God_29_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_29_Badge_2").Equals("Y"))
        {
            SetGodBuff_Type(29, "HP", 2);
        }



        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(46))
            && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(46, "Damage", 4);
        }

        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(47))
            && ObscuredPrefs.GetString("God_47_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_47_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_47_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_47_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(47, "Damage", 4);
        }


        if (!(ObscuredPrefs.GetInt("Selected_God_No").Equals(55))
            && ObscuredPrefs.GetString("God_55_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_2").Equals("Y")
            && ObscuredPrefs.GetString("God_55_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_55_Badge_4").Equals("Y"))
        {
            SetGodBuff_Type(55, "Damage", 4);
        }


    }


    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel)
    {
        // The god's saved level is raised by the item buff percentage. Level 10 with a 20% item
        // buff gives 10 + round(10 * 20 * 0.01) = 12.
        var Buff_Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");
        Buff_Level += Mathf.RoundToInt(Buff_Level * Common.getGodItemBuff(God_No) * 0.01f);

        switch (BuffType)
        {
            case "HP":
                {
                    // Each buff level is worth 5 health per god level. BuffLevel 2 at god level 12
                    // adds 120, and HP is refilled to match.
                    HP_Max = HP_Max + (BuffLevel * 5 * Buff_Level);
                    HP = HP_Max;

                    break;
                }

            // Reload changes no stat in this method.
            case "Reload":
                {
                    break;
                }

            case "Damage":
                {
                    // Damage 3 at god level 12 adds 36 damage.
                    DOT2C.Damage = DOT2C.Damage + (BuffLevel * 1 * Buff_Level);

                    break;
                }

            case "HP_Regen":
                {
                    // HP_Regen 2 at god level 12 adds 0.24 health per second.
                    HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.01f * Buff_Level);

                    break;
                }
        }
    }



    public override void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // Removes the prefixes and suffixes from the object name, so "Slime_Hunter_NPC" becomes
        // "Hunter". That result then builds the prefs keys below.
        string Str_Class_No = name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);

        var Class_Grade = ObscuredPrefs.GetInt(Str_Class_No + "_Item_1");
        // The enhance key depends on the grade. Grade 3 reads "Hunter_Item_1_3_Enhance".
        var Class_Enhance = ObscuredPrefs.GetInt(Str_Class_No + "_Item_1_" + Class_Grade.ToString() + "_Enhance");

        First_Damage = Common.WeaponDamageCheck(Str_Class_No, Class_Grade, Class_Enhance) + 1;


        // This assigns rather than adds, so it replaces any damage set earlier. Buffs that add to
        // DOT2C.Damage only survive if they run after this.
        DOT2C.Damage = First_Damage * Number;

    }

    public override void SetPositionBonus()
    {
        // Top positions also cut the ability cooldown by 10%. The three rows trade shot delay,
        // move speed and damage. A position that matches no case changes nothing.
        switch (DefencePosition)
        {
            case "First_Top":
                {
                    DOT2C.ShotDelay = DOT2C.ShotDelay * 0.9f;
                    AblityDelay = AblityDelay * 0.9f;
                    break;
                }
            case "First_Bottom":
                {
                    DOT2C.ShotDelay = DOT2C.ShotDelay * 0.9f;
                    break;
                }
            case "Second_Top":
                {
                    SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                    AblityDelay = AblityDelay * 0.9f;
                    break;
                }
            case "Second_Bottom":
                {
                    SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                    break;
                }
            case "Last_Top":
                {
                    DOT2C.Damage = DOT2C.Damage * 1.1f;
                    AblityDelay = AblityDelay * 0.9f;
                    break;
                }
            case "Last_Bottom":
                {
                    DOT2C.Damage = DOT2C.Damage * 1.1f;
                    break;
                }
        }

    }



    public override void SetSlimeStats(float percent)
    {
        Hunter_HP_Level = ObscuredPrefs.GetInt("Hunter_HP_Level");
        Hunter_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Hunter_MOVE_SPEED_Level");
        Hunter_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Hunter_JUMP_HEIGHT_Level");
        // Each mana level adds 10 * percent to MP_Max. Level 4 at percent 1 adds 40.
        MP_Max = MP_Max + (ObscuredPrefs.GetInt("Hunter_MP_Level") * (10f * percent));
        Hunter_POWER_Level = ObscuredPrefs.GetInt("Hunter_POWER_Level");
        MP_RegenPerSecond = MP_RegenPerSecond + (ObscuredPrefs.GetInt("Hunter_MANA_REGEN_SPEED_Level") * (0.1f * percent));


        // Health is added to both HP_Max and HP, so the gap between current and maximum health
        // stays the same.
        HP_Max = HP_Max + (Hunter_HP_Level * (10f * percent));
        HP = HP + (Hunter_HP_Level * (10f * percent));

        SLMC.Move_Speed = SLMC.Move_Speed + (Hunter_MOVE_SPEED_Level * (0.3f * percent));
        SLMC.Jump_Height = SLMC.Jump_Height + (Hunter_JUMP_HEIGHT_Level * (0.2f * percent));

        DOT2C.Damage = DOT2C.Damage + (Hunter_POWER_Level * (1 * percent));
        // Lowers the shot delay by 0.001 * percent per level stored in Hunter_SHOT_SPEED_Level.
        DOT2C.ShotDelay = DOT2C.ShotDelay - (Hunter_SHOT_SPEED_Level * (0.001f * percent));

    }

    public override IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            // One tick per second: AblityTime counts up from the last use and AblityDurationTime
            // counts down the active boost.
            yield return new WaitForSeconds(1.0f);
            AblityTime = AblityTime + 1.0f;
            AblityDurationTime = AblityDurationTime - 1.0f;

            if (AblityDelay - AblityTime <= 0)
            {
                Text_Button_Ability.text = string.Empty;
            }
            else
            {
                // Shows the whole seconds left. Delay 10 and time 3 show "7", and the text is
                // cleared once the cooldown has passed.
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }

            // The ready flag makes the ready animations and the full-alpha button switch on only
            // once per cooldown. Ability sets it back to "N".
            if (AblityTime > AblityDelay && AbilityReadyStatus.Equals("N"))
            {
                AbilityReadyStatus = "Y";

                Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Button_Ability.GetComponent<Image>().DOFade(1.0f, 0.0f);
            }




            // Refreshes the dot bomb button here as well, with the same logic as IE_DotBomb_Check.
            var DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");

            if (DotBombs.Length < 1)
            {
                Button_DotBomb.GetComponent<Image>().DOFade(0.5f, 0.0f);
                Text_Button_DotBomb.text = DotBombs.Length.ToString();
            }
            else
            {
                Button_DotBomb.GetComponent<Image>().DOFade(1.0f, 0.0f);
                Text_Button_DotBomb.text = DotBombs.Length.ToString();
            }

            // Restores the values that Ability saved. Any change made to these stats while the
            // boost was active is overwritten here.
            if (AblityDurationTime < 0 && AblityStatus == "Y")
            {
                DOT2C.ShotDelay = Orgin_Gun_Shot_Delay;
                DOT2C.Damage = Orgin_Gun_Damage;

                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;

                MP_Max = Orgin_MP_Max;

                // MP may still be near 100000 from the boost, so it is cut down to the restored
                // maximum.
                if (MP > MP_Max)
                {
                    MP = MP_Max;
                }

                Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                AblityStatus = "N";
            }






        }


    }

    public IEnumerator IE_DotBomb_Check()
    {
        while (true)
        {
            // Dims the button and shows the count while no "Dot_Bomb" object exists, and brightens
            // it when there are one or more.
            var DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");

            if (DotBombs.Length < 1)
            {
                Button_DotBomb.GetComponent<Image>().DOFade(0.5f, 0.0f);
                Text_Button_DotBomb.text = DotBombs.Length.ToString();
            }
            else
            {
                Button_DotBomb.GetComponent<Image>().DOFade(1.0f, 0.0f);
                Text_Button_DotBomb.text = DotBombs.Length.ToString();
            }


            yield return new WaitForSeconds(0.1f);
        }
    }

    public void Ability()
    {
        // Works only after the full cooldown and while no boost is active. Calls at other times do
        // nothing.
        if (AblityTime > AblityDelay && AblityStatus == "N")
        {
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0.0f, 1.0f, 0.0f));
            arr.Add(new Vector3(1, 1, 1));
            Ani_Manager.SendMessage("CallAni", arr);

            arr.Clear();
            arr.Add("Sound_HeartBeat");
            Sound_Manager.SendMessage("CallClip", arr);

            Stage_Manager.SendMessage("SkillEffect");

            arr.Clear();
            arr.Add("Sound_Hunter_Ability");
            Sound_Manager.SendMessage("CallClip", arr);


            // Resetting AblityTime restarts the cooldown countdown in IE_Ablity_Check.
            // AblityDurationTime starts the boost timer.
            AblityTime = 0.0f;
            AblityDurationTime = AblityDuration;

            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // Saved before the boost lines below. If the order were swapped, the restore would
            // bring back the boosted values.
            Orgin_Gun_Damage = DOT2C.Damage;
            Orgin_Gun_Shot_Delay = DOT2C.ShotDelay;

            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;

            Orgin_MP_Max = MP_Max;


            Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);

            Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);

            // The boost: 1.5 times damage, 3 more move speed and 1 more jump height.
            DOT2C.Damage = DOT2C.Damage * 1.5f;
            SLMC.Move_Speed = SLMC.Move_Speed + 3.0f;
            SLMC.Jump_Height = SLMC.Jump_Height + 1.0f;


            // A very large mana pool lets dot bombs, at 2 MP each, go off almost without limit
            // during the boost. Update skips regeneration because MP equals MP_Max.
            MP_Max = 100000.0f;
            MP = 100000.0f;

        }
    }




    public void AllStop()
    {
        // Clears all three gun flags together, which stops the per-frame firing in Update.
        Gun_Up_YN = "N";
        Gun_Down_YN = "N";
        Gun_Fire_YN = "N";
    }

    public void FireAndStop(string FireAndStop)
    {
        Gun_Fire_YN = FireAndStop;
    }

    public void Fire()
    {
        Gun.SendMessage("Fire");
    }

    public void DotBomb()
    {
        StartCoroutine("IE_DotBomb");

    }

    /// <summary>
    /// The bomb list is taken once at the start, and each bomb is handled 0.1 s after the one
    /// before it. Example: MP 5 with three bombs explodes two (5 → 3 → 1), then the third finds too
    /// little mana, so NoMana runs and the loop stops.
    /// </summary>
    IEnumerator IE_DotBomb()
    {

        var DotBombs = GameObject.FindGameObjectsWithTag("Dot_Bomb");

        if (DotBombs.Length < 1)
        {
            yield break;
        }

        for (var i = 0; i < DotBombs.Length; i++)
        {



            // A bomb can be destroyed or made inactive during the waits. Unity's null check
            // catches destroyed objects, and those bombs are skipped at no mana cost.
            if (DotBombs[i] != null && DotBombs[i].activeInHierarchy)
            {
                if (MP >= 2.0f)
                {
                    MP = MP - 2.0f;
                    DotBombs[i].SendMessage("Explosion");
                }
                else
                {
                    NoMana();
                    yield break;
                }

            }



            // The wait also runs after a skipped bomb, so each list entry takes 0.1 s.
            yield return new WaitForSeconds(0.1f);
        }
    }


    public void NoDot()
    {
        // NoDot_Time starts at 0 and the delay is 1, so calls in the first second after the object
        // starts make no sound.
        if (NoDot_Time > NoDot_Delay)
        {
            NoDot_Time = 0.0f;
            arr.Clear();
            arr.Add("Sound_NoDot");
            Sound_Manager.SendMessage("CallClip", arr);
        }

    }


    public void NoMana()
    {
        // Works like NoDot, so repeated mana shortfalls play at most one sound per NoMana_Delay
        // seconds.
        if (NoMana_Time > NoMana_Delay)
        {
            NoMana_Time = 0.0f;
            arr.Clear();
            arr.Add("Sound_NoMana");
            Sound_Manager.SendMessage("CallClip", arr);
        }

    }


    public override void Die()
    {
        Arr_Ani.Clear();
        Arr_Ani.Add("Ani_Die_001");
        Arr_Ani.Add(Slime_Default.transform.position + new Vector3(0.0f, -0.6f, 0.0f));
        Arr_Ani.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", Arr_Ani);


        // Only a party member removes its portrait and destroys the object named "Hunter_Pad".
        // GameObject.Find returns the first active object with that name.
        if (gameObject.tag.Equals("Party"))
        {
            Stage_Manager.SendMessage("SetPortraitsDie", "Hunter");

            Destroy(GameObject.Find("Hunter_Pad"));
        }

        Stage_Manager.SendMessage("SetPartySlider");


        // The party slider update is sent before this object is destroyed.
        Destroy(gameObject);
    }

}
