/*
 * Controls a slime that charges a sickle by rotating it, throws it forward on release, throws it
 * three times when rage is full, and runs a timed power-up ability. Stats come from ObscuredPrefs
 * through the override setters, which stack onto SICKC.Damage, HP_Max, SLMC movement and sword
 * size in whatever order the base class calls them. ChargeSword, SwordAttack and IE_SickleThrow
 * share the string flags Charge_Status, Carge_Ok_YN and RageAttackDoing_YN with the IE_Slow_Update
 * poll, and each throw sets SICKC.SwordStat through "Throwing", "Backing" and "Normal". Ability
 * takes a snapshot of every stat it boosts, and IE_Ablity_Check restores that snapshot when the
 * duration runs out.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Sickler_Cntr : Slime_Class {

    private GameObject Ani_Charge;
    private Sickle_Cntr SICKC;
    /// <summary>
    /// Seconds the charge tween takes to turn the sword to 225 degrees; SetPositionBonus can cut it
    /// by 10%.
    /// </summary>
    public float TotalSwordChargeTime = 3.0f;
    /// <summary>
    /// Starting wait between charging sounds. IE_ChargingSound compares the current delay with this
    /// value to tell its first tick from later ones.
    /// </summary>
    private float ChargingSoundOrginDelay = 0.3f;
    /// <summary>
    /// "N" idle, "Y" charging, "1" released and waiting for IE_SwordAttack to finish; ChargeSword
    /// starts only from "N" and SwordAttack fires only from "Y".
    /// </summary>
    private string Charge_Status = "N";
    /// <summary>
    /// Set to "Y" by IE_Slow_Update once the sword has turned past 90 degrees. IE_SwordAttack
    /// throws only when it is "Y", then clears it.
    /// </summary>
    private string Carge_Ok_YN = "N";

    private GameObject Sword;
    private GameObject Sword_Center;
    private GameObject Main_Camera;

    //레벨업 관련
    private float Orgin_Sword_Size;
    /// <summary>
    /// Orgin_ fields hold the values taken in Ability just before it boosts them. IE_Ablity_Check
    /// writes them back when the ability ends.
    /// </summary>
    private float Orgin_Damage;
    private float Orgin_Damage_Delay;
    private float Orgin_PlayRotateSoundDelay;
    private float Orgin_Move_Speed;
    private float Orgin_Jump_Height;
    private float Orgin_Charge_Size;
    private float Orgin_Sword_Radius;
    private float Orgin_Rage_Plus;
    private float orgin_Ani_Smash_Size;

    /// <summary>
    /// Upgrade levels read in SetSlimeStats; they are kept only as fields and not read again in
    /// this class.
    /// </summary>
    private int Sickler_HP_Level;
    private int Sickler_MOVE_SPEED_Level;
    private int Sickler_JUMP_HEIGHT_Level;
    private int Sickler_POWER_Level;
    private int Sickler_SWORD_SIZE_Level;
    private int Sickler_RAGE_SPEED_Level;

    /// <summary>
    /// Current wait in IE_ChargingSound. It is reset to ChargingSoundOrginDelay on each charge and
    /// shrinks by 0.1 per tick.
    /// </summary>
    private float ChargingSoundDelay;
	/// <summary>
	/// Particle start size before any charge growth. The value 0 means it has not been captured
	/// yet.
	/// </summary>
	private float OriginCargeEffectStartSize;
    /// <summary>
    /// Highest sword angle divided by 90 seen while charging, so 180 degrees gives 2 and the full
    /// 225 gives 2.5. IE_SickleThrow sets it to 3, and both attack coroutines reset it to 0.
    /// </summary>
    [HideInInspector] public float Charge_Power = 0f;
    [HideInInspector] public float DamageTime;
    /// <summary>
    /// Ability halves this and restores it afterwards.
    /// </summary>
    public float DamageDelay;
    /// <summary>
    /// The throw button and IE_SickleThrow unlock only when this reaches 100. IE_SickleThrow sets
    /// it back to 0.
    /// </summary>
    [HideInInspector] public float Rage = 0f;
    [HideInInspector] public float Rage_Max = 100f;
    [HideInInspector] public float Rage_Plus = 0.5f;
    /// <summary>
    /// Base forward offset for a throw. It is scaled by Charge_Power * 0.5 for a charged throw and
    /// by 1.8 for each rage throw.
    /// </summary>
    public float Throwing_DIstance;
    /// <summary>
    /// "Y" while the three-throw rage attack runs. Charging, the charge effect and sword attacks
    /// are blocked during that time.
    /// </summary>
    [HideInInspector] public string RageAttackDoing_YN = "N";

    /// <summary>
    /// Starts at 1 and is multiplied by boss scale, sword size level and the ability boost.
    /// </summary>
    private float Ani_Smash_Size = 1.0f;

    private GameObject Weapon_Portal;

    private GameObject Button_Ability;
    private Text Text_Button_Ability;
    private GameObject Button_Throw;
    private GameObject Button_Sword;

	/// <summary>
	/// Caches scene and child objects. Awake runs before Start, so the references exist by the time
	/// Start and the stat setters use them.
	/// </summary>
	void Awake() {
        Common_Awake();

        Main_Camera = GameObject.Find("Main_Camera").gameObject;

        Sword = transform.FindChild("Sword").gameObject;
        Sword_Center = Sword.transform.FindChild("Sword_Center").gameObject;
        Ani_Charge = Sword.transform.FindChild("Ani_Charge").gameObject;
        SICKC = Sword.GetComponent<Sickle_Cntr>();

        Button_Ability = Sickler_Pad.transform.FindChild("Button_Ability").gameObject;
        Text_Button_Ability = Button_Ability.transform.FindChild("Text_Button_Ability").GetComponent<Text>();
        Button_Throw = Sickler_Pad.transform.FindChild("Button_Throw").gameObject;
        Button_Sword = Sickler_Pad.transform.FindChild("Button_Sword").gameObject;

    }

    /// <summary>
    /// Party members start with the ability and throw buttons at half alpha; a zero-length DOFade
    /// sets the alpha at once. SlimeBossSetting then scales sizes by this object's x scale, and the
    /// 0.1 s poll loop starts.
    /// </summary>
    void Start () {
        Slime_Common_Start();
        Ani_Charge.SetActive(false);

        if(tag.Equals("Party")){
            Button_Ability.GetComponent<Image>().DOFade(0.5f, 0);
        }

        SlimeBossSetting();

        if(tag.Equals("Party")){
            Button_Throw.GetComponent<Image>().DOFade(0.5f, 0);
        }

        StartCoroutine("IE_Slow_Update");
    }
	
	void Update () {
        Slime_Common_Update();
        // Adds the frame time, so this counts seconds.
        DamageTime = DamageTime + 1 * Time.deltaTime;
    }

    /// <summary>
    /// Adds a flat level * percent to damage and max HP, then refills HP. For example, level 10 at
    /// percent 1 adds 10 to each.
    /// </summary>
    public override void SetSlimeLevelDamage(float percent) {
        SICKC.Damage = SICKC.Damage + ObscuredPrefs.GetInt("Sickler_Level") * percent;
        HP_Max = HP_Max + ObscuredPrefs.GetInt("Sickler_Level") * percent;
        HP = HP_Max;
    }

    /// <summary>
    /// Each shop buff level adds 10% of the current value, scaled by percent. Damage buff level 3
    /// at percent 1 turns 40 damage into 52, and max HP is then refilled.
    /// </summary>
    public override void SetShopBuff(float percent) {
        SICKC.Damage = SICKC.Damage + SICKC.Damage * (ObscuredPrefs.GetInt("Buff_Damage_Sickler") * 0.1f) * percent;
        AblityDuration = AblityDuration + AblityDuration * (ObscuredPrefs.GetInt("Buff_Time_Sickler") * 0.1f) * percent;
        HP_Max = HP_Max + HP_Max * (ObscuredPrefs.GetInt("Buff_HP_Sickler") * 0.1f) * percent;
        HP = HP_Max;
    }

    /// <summary>
    /// Raises damage by the collection damage fraction and cuts the ability cooldown by the
    /// collection cooldown fraction, both scaled by percent.
    /// </summary>
    public override void SetCollectGodBuff(float percent) {
        SICKC.Damage = SICKC.Damage + SICKC.Damage * Common.getCollectDamageBuff() * percent;
        AblityDelay = AblityDelay - AblityDelay * Common.getCollectCollBuff() * percent;
    }

    /// <summary>
    /// Scales sword reach, charge particles and smash size by the object's x scale, so a boss at
    /// scale 2 gets twice the radius. It runs once from Start; running it again would scale the
    /// values a second time.
    /// </summary>
    public void SlimeBossSetting() {
        SICKC.Sword_Radius = SICKC.Sword_Radius * transform.localScale.x;

        Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize * transform.localScale.x;

        Ani_Smash_Size = Ani_Smash_Size * transform.localScale.x;
    }

    /// <summary>
    /// Polls every 0.1 s rather than every frame. The charge state and throw button therefore lag
    /// input by up to that long.
    /// </summary>
    IEnumerator IE_Slow_Update() {
        while (true) {

            // localEulerAngles reports 0 to 360, and the charge tween turns the sword toward 225,
            // so passing 90 marks a usable charge.
            if (Sword.transform.localEulerAngles.z > 90.0f && SICKC.SwordStat.Equals("Normal") && RageAttackDoing_YN.Equals("N")) {
                Carge_Ok_YN = "Y";
                // Keeps the peak value, so the power stays when the sword swings back down during
                // release. For example, 180 degrees gives 2.
                if (Charge_Power < Sword.transform.localEulerAngles.z / 90f) {
                    Charge_Power = Sword.transform.localEulerAngles.z / 90f;
                }
                
                Ani_Charge.SetActive(true);
            }
            else {
                Ani_Charge.SetActive(false);
            }


            // The throw button lights only when rage is full, the sword is home and no charge is
            // in progress. Non-party slimes skip the fade.
            if (Button_Throw != null) {
                if (Rage >= 100.0f && SICKC.SwordStat.Equals("Normal") && Charge_Status.Equals("N")) {
                    if(tag.Equals("Party")) {
                        Button_Throw.GetComponent<Image>().DOFade(1.0f, 0.0f);
                    }
                    
                }
                else {
                    if (tag.Equals("Party")) {
                        Button_Throw.GetComponent<Image>().DOFade(0.5f, 0.0f);
                    }
                }
            }
            yield return new WaitForSeconds(0.1f);
        }
        
    }

    /// <summary>
    /// Percent increase equals rank * Rank_Damage_Int * (1 + 0.1 * rank buff level) / 100 *
    /// percent. If rank is 2, Rank_Damage_Int is 5 and there is no rank buff, damage rises by 10%.
    /// </summary>
    public override void SetRankBuff(float percent) {
        SICKC.Damage = SICKC.Damage + SICKC.Damage * (ObscuredPrefs.GetInt("Sickler_Rank") * Data_Manager_Cntr.Rank_Damage_Int * (1f + 0.1f * ObscuredPrefs.GetInt("Buff_Slime_Rank"))) * 0.01f * percent;
    }

    //신루 스킬
    public override void SetGodBuff() {

        // Applies the selected god's fixed buff set. Numbers with no case add nothing here.
        switch (ObscuredPrefs.GetInt("Selected_God_No")) {
            case 3:
                SetGodBuff_Type(3, "Damage", 3);
                SetGodBuff_Type(3, "HP_Regen", 3);
                break;
            case 9:
                SetGodBuff_Type(9, "Damage", 3);
                break;
            case 13:
                SetGodBuff_Type(13, "HP", 3);
                SetGodBuff_Type(13, "Damage", 3);
                break;
            case 14:
                SetGodBuff_Type(14, "HP", 3);
                break;
            case 15:
                SetGodBuff_Type(15, "Damage", 3);
                break;
            case 16:
                SetGodBuff_Type(16, "Damage", 2);
                break;
            case 25:
                SetGodBuff_Type(25, "HP_Regen", 2);
                break;
            case 31:
                SetGodBuff_Type(31, "Damage", 2);
                break;
            case 32:
                SetGodBuff_Type(32, "Damage", 3);
                break;
            case 33:
                SetGodBuff_Type(33, "HP", 1);
                break;
            case 37:
                SetGodBuff_Type(37, "HP_Regen", 3);
                break;
            case 44:
                SetGodBuff_Type(44, "HP_Regen", 1);
                break;
            case 45:
                SetGodBuff_Type(45, "Damage", 4);
                break;
            case 46:
                SetGodBuff_Type(46, "Damage", 4);
                break;
        }

        
        //배지
        if (ObscuredPrefs.GetInt("Selected_God_No") != 3 && ObscuredPrefs.GetString("God_3_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_3_Badge_4").Equals("Y")) {
            // Each block gives an unselected god's same buff set when all its listed badges are
            // "Y". Skipping the selected god stops its buffs being counted twice.
            SetGodBuff_Type(3, "Damage", 3);
            SetGodBuff_Type(3, "HP_Regen", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 9 && ObscuredPrefs.GetString("God_9_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_9_Badge_4").Equals("Y")) {
            SetGodBuff_Type(9, "Damage", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 13 && ObscuredPrefs.GetString("God_13_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_13_Badge_4").Equals("Y")) {
            SetGodBuff_Type(13, "HP", 3);
            SetGodBuff_Type(13, "Damage", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 14 && ObscuredPrefs.GetString("God_14_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_14_Badge_4").Equals("Y")) {
            SetGodBuff_Type(14, "HP", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 15 && ObscuredPrefs.GetString("God_15_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_15_Badge_4").Equals("Y")) {
            SetGodBuff_Type(15, "Damage", 3);
        }
        // Gods 16, 32, 33 and 44 need one badge and gods 25, 31 and 37 need two; the others need
        // four.
        if (ObscuredPrefs.GetInt("Selected_God_No") != 16 && ObscuredPrefs.GetString("God_16_Badge_1").Equals("Y")) {
            SetGodBuff_Type(16, "Damage", 2);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 25 && ObscuredPrefs.GetString("God_25_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_25_Badge_2").Equals("Y")) {
            SetGodBuff_Type(25, "HP_Regen", 2);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 31 && ObscuredPrefs.GetString("God_31_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_31_Badge_2").Equals("Y")) {
            SetGodBuff_Type(31, "Damage", 2);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 32 && ObscuredPrefs.GetString("God_32_Badge_1").Equals("Y")) {
            SetGodBuff_Type(32, "Damage", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 33 && ObscuredPrefs.GetString("God_33_Badge_1").Equals("Y")) {
            SetGodBuff_Type(33, "HP", 1);
        }   
        if (ObscuredPrefs.GetInt("Selected_God_No") != 37 && ObscuredPrefs.GetString("God_37_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_37_Badge_2").Equals("Y")) {
            SetGodBuff_Type(37, "HP_Regen", 3);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 44 && ObscuredPrefs.GetString("God_44_Badge_1").Equals("Y")) {
            SetGodBuff_Type(44, "HP_Regen", 1);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 45 && ObscuredPrefs.GetString("God_45_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_45_Badge_4").Equals("Y")) {
            SetGodBuff_Type(45, "Damage", 4);
        }
        if (ObscuredPrefs.GetInt("Selected_God_No") != 46 && ObscuredPrefs.GetString("God_46_Badge_1").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_2").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_3").Equals("Y") && ObscuredPrefs.GetString("God_46_Badge_4").Equals("Y")) {
            SetGodBuff_Type(46, "Damage", 4);
        }
    }

    /// <summary>
    /// Scales one buff by the god's saved level, plus the item bonus percent. Unknown BuffType
    /// strings change nothing.
    /// </summary>
    public void SetGodBuff_Type(int God_No, string BuffType, int BuffLevel){
        //신루 레벨
        int Level = ObscuredPrefs.GetInt("God_" + God_No + "_Level");

        //배지 버프
        Level = Level + Mathf.RoundToInt(Level * Common.getGodItemBuff(God_No) * 0.01f);
        
        switch (BuffType) {
            case "HP":
                // With BuffLevel 3 and Level 12, HP rises by 180, damage by 36, or regen by 0.36
                // per second.
                HP_Max = HP_Max + BuffLevel * 5 * Level;
                HP = HP_Max;
                break;
            case "Damage":
                SICKC.Damage = SICKC.Damage + (BuffLevel * 1 * Level);
                break;
            case "HP_Regen":
                HP_RegenPerSecond = HP_RegenPerSecond + (BuffLevel * 0.01f * Level);
                break;
        }
        
    }

    /// <summary>
    /// Strips the name parts to get the save key prefix, so an object named Slime_Sickler_Boss
    /// reads keys that start with Sickler.
    /// </summary>
    public override void SetSlimeWeaponEnhanceAndGrade(float Number) {
        string SlimeName = this.name.Replace("Slime_", string.Empty).Replace("_NPC", string.Empty).Replace("_Baby", string.Empty).Replace("_Boss", string.Empty);
        int Item_Number = ObscuredPrefs.GetInt(SlimeName + "_Item_1");
        
        // Damage comes from the equipped item number and its saved enhance level, plus 1.
        First_Damage = Common.WeaponDamageCheck(SlimeName, Item_Number, ObscuredPrefs.GetInt(SlimeName + "_Item_1_" + Item_Number.ToString() + "_Enhance")) + 1;

        // Assigns rather than adds, so any damage bonus applied before this call is replaced.
        SICKC.Damage = First_Damage * Number;
    }

    /// <summary>
    /// Front slots charge 10% faster, middle slots move 10% faster and back slots hit 10% harder.
    /// Top slots also cut the ability cooldown by 10%, and unknown positions get nothing.
    /// </summary>
    public override void SetPositionBonus() {
        switch (DefencePosition) {
            case "First_Top":
                TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
                ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "First_Bottom":
                TotalSwordChargeTime = TotalSwordChargeTime * 0.9f;
                ChargingSoundOrginDelay = ChargingSoundOrginDelay * 0.9f;
                break;
            case "Second_Top":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Second_Bottom":
                SLMC.Move_Speed = SLMC.Move_Speed * 1.1f;
                break;
            case "Last_Top":
                SICKC.Damage = SICKC.Damage * 1.1f;
                AblityDelay = AblityDelay * 0.9f;
                break;
            case "Last_Bottom":
                SICKC.Damage = SICKC.Damage * 1.1f;
                break;
        }
    }

    public override void SetSlimeStats(float percent) {
        Sickler_HP_Level = ObscuredPrefs.GetInt("Sickler_HP_Level");
        Sickler_MOVE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_MOVE_SPEED_Level");
        Sickler_JUMP_HEIGHT_Level = ObscuredPrefs.GetInt("Sickler_JUMP_HEIGHT_Level");
        Sickler_POWER_Level = ObscuredPrefs.GetInt("Sickler_POWER_Level");
        Sickler_SWORD_SIZE_Level = ObscuredPrefs.GetInt("Sickler_SWORD_SIZE_Level");
        Sickler_RAGE_SPEED_Level = ObscuredPrefs.GetInt("Sickler_RAGE_SPEED_Level");

        // Max HP and current HP both rise by 10 per level at percent 1, so level 5 adds 50. Unlike
        // the buff setters, HP is not refilled.
        HP_Max = HP_Max + (Sickler_HP_Level * (10f * percent));
        HP = HP + (Sickler_HP_Level * (10f * percent));

        SLMC.Move_Speed = SLMC.Move_Speed + (Sickler_MOVE_SPEED_Level * (0.3f * percent));
        SLMC.Jump_Height = SLMC.Jump_Height + (Sickler_JUMP_HEIGHT_Level * (0.2f * percent));

        SICKC.Damage = SICKC.Damage + (Sickler_POWER_Level * (3f * percent));

        Rage_Plus = Rage_Plus + (Sickler_RAGE_SPEED_Level * (0.1f * percent));

        // Sword scale, radius and charge particles grow by up to 50% when the level reaches
        // MaxLevelUp, and smash size grows by up to 100%.
        Sword.transform.localScale = Sword.transform.localScale + (Sword.transform.localScale * ((0.5f * (Sickler_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp)) * percent));
        SICKC.Sword_Radius = SICKC.Sword_Radius + (SICKC.Sword_Radius * ((0.5f * (Sickler_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp)) * percent));
        Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize + (Ani_Charge.GetComponent<ParticleSystem>().startSize * ((0.5f * (Sickler_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp)) * percent));
        Ani_Smash_Size = Ani_Smash_Size + (Ani_Smash_Size * ((1.0f * (Sickler_SWORD_SIZE_Level / Data_Manager_Cntr.MaxLevelUp)) * percent));
    }

    /// <summary>
    /// Starts a charge only when no rage attack runs and Charge_Status is "N"; repeated presses
    /// while charging do nothing.
    /// </summary>
    public void ChargeSword() {
        if (!RageAttackDoing_YN.Equals("Y")) {
            // Captures the particle size once, on the first charge, because IE_ChargingSound grows
            // it and each new charge must start from the base size.
            if (OriginCargeEffectStartSize.Equals(0.0f)) {
                OriginCargeEffectStartSize = Ani_Charge.GetComponent<ParticleSystem>().startSize;
            }
            if (Charge_Status.Equals("N")) {
                if (gameObject.tag.Equals("Party")) {
                    Button_Throw.GetComponent<Image>().DOFade(0.5f, 0.0f);
                }
                Charge_Status = "Y";
                SICKC.SwordStat = "Normal";

                // Moves the sword to its home offset from the body, scaled by the object scale,
                // before the rotation begins.
                Sword.transform.position = Slime_Default.transform.position + new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0) * transform.localScale.x;

                // FastBeyond360 turns the full way to 225 degrees rather than taking the short
                // path.
                Sword.transform.DORotate(new Vector3(0, 0, 225.0f), TotalSwordChargeTime, RotateMode.FastBeyond360);

                ChargingSoundDelay = ChargingSoundOrginDelay;

                Ani_Charge.GetComponent<ParticleSystem>().startSize = OriginCargeEffectStartSize;

                StartCoroutine("IE_ChargingSound");

            }
        }
    }

    /// <summary>
    /// Runs until SwordAttack stops it by name. It must be started with StartCoroutine by string
    /// for that StopCoroutine call to find it.
    /// </summary>
    public IEnumerator IE_ChargingSound() {
        while (true) {
            yield return new WaitForSeconds(ChargingSoundDelay);
            // Only the first tick matches the start delay, so thunder plays once and the charging
            // clip plays after that. If the start delay is 0.2 or less it never shrinks, and
            // thunder plays every tick.
            if (ChargingSoundDelay.Equals(ChargingSoundOrginDelay)) {
                arr.Clear(); arr.Add("Sound_Thunder"); Sound_Manager.SendMessage("CallClip", arr);
            }
            else {
                arr.Clear(); arr.Add("Sound_Charging1"); Sound_Manager.SendMessage("CallClip", arr);
            }

            // From the default 0.3 the first wait is 0.3 s and later ones are shorter. Each
            // shrinking step also grows the charge particles by one scale unit.
            if (ChargingSoundDelay > 0.2f) {
                ChargingSoundDelay = ChargingSoundDelay - 0.1f;
                Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize + 1 * transform.localScale.x;
            }
        }
    }

    /// <summary>
    /// Acts only while charging. Setting "1" blocks new charges and repeat releases until
    /// IE_SwordAttack sets "N".
    /// </summary>
    public void SwordAttack() {
        if (Charge_Status.Equals("Y")) {
            StartCoroutine("IE_SwordAttack");
            Charge_Status = "1";
            StopCoroutine("IE_ChargingSound");
        }
    }

    public IEnumerator IE_SwordAttack() {

        if (RageAttackDoing_YN.Equals("N")) {
            // DOKill stops the charge rotation so the 0.1 s return to 0 degrees is not fought by
            // the older tween.
            Sword.transform.DOKill();
            Sword.transform.DORotate(new Vector3(0, 0, 0.0f), 0.1f, RotateMode.FastBeyond360).SetEase(Ease.OutExpo);
            yield return new WaitForSeconds(0.1f);
            // A release before the sword passed 90 degrees just swings it back with no throw.
            if (Carge_Ok_YN.Equals("Y")) {
                Carge_Ok_YN = "N";
                Ani_Charge.SetActive(false);
                Sword.transform.DORotate(new Vector3(0, 0, 7200.0f), 2.0f, RotateMode.FastBeyond360);
                // Throws only along +x. With Throwing_DIstance 4 and Charge_Power 2.5 the sword
                // goes 5 units out in 1 s.
                Sword.transform.DOMove(Sword.transform.position + new Vector3(Throwing_DIstance * (Charge_Power * 0.5f),0,0), 1.0f).SetEase(Ease.OutExpo);
                SICKC.SwordStat = "Throwing";

                yield return new WaitForSeconds(1.0f);

                SICKC.SwordStat = "Backing";

                // The return tween is given 1 s, but after 0.5 s it is killed and the sword is
                // snapped home with rotation cleared, so each throw takes about 1.5 s.
                Sword.transform.DOMove(Slime_Default.transform.position + new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0) * transform.localScale.x, 1.0f).SetEase(Ease.OutExpo);
                yield return new WaitForSeconds(0.5f);
                Sword.transform.DOKill();
                SICKC.SwordStat = "Normal";
                Sword.transform.position = Slime_Default.transform.position + new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0) * transform.localScale.x;
                Sword.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            // Resetting these lets the next charge begin and clears the peak power.
            Charge_Status = "N";
            Charge_Power = 0;

            if(Rage >= 100.0f && tag.Equals("Party")) {
                Button_Throw.GetComponent<Image>().DOFade(1.0f, 0.0f);
            }
        }

        yield return new WaitForSeconds(0f);

    }

    /// <summary>
    /// Needs full rage, no charge in progress and no rage attack already running. Otherwise it only
    /// yields once and ends.
    /// </summary>
    public IEnumerator IE_SickleThrow() {
        if (RageAttackDoing_YN.Equals("N") && Rage >= 100.0f && Charge_Status.Equals("N")) {

            if (tag.Equals("Party")) {
                Button_Sword.GetComponent<Image>().DOFade(0.5f, 0.0f);
            }
            
            RageAttackDoing_YN = "Y";
            // Fixed power during the rage attack, above the 2.5 a full charge can reach.
            Charge_Power = 3f;
            Rage = 0;

            if (tag.Equals("Party")) {
                Button_Throw.GetComponent<Image>().DOFade(0.5f, 0.0f);
            }

            int ThrowCount = 0;

            // Three throws of 1.8 times the base distance, each about 1.5 s long, so the attack
            // lasts about 4.5 s. The sword returns home between throws.
            while (ThrowCount < 3) {

                arr.Clear(); arr.Add("Sound_Sickler_Rage"); Sound_Manager.SendMessage("CallClip", arr);

                Ani_Charge.SetActive(false);

                Sword.transform.DORotate(new Vector3(0, 0, 7200.0f), 2.0f, RotateMode.FastBeyond360);
                Sword.transform.DOMove(Sword.transform.position + new Vector3(Throwing_DIstance * 1.8f, 0, 0), 1.0f).SetEase(Ease.OutExpo);
                SICKC.SwordStat = "Throwing";

                yield return new WaitForSeconds(1.0f);

                SICKC.SwordStat = "Backing";

                Sword.transform.DOMove(Slime_Default.transform.position + new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0) * transform.localScale.x, 1.0f).SetEase(Ease.OutExpo);
                yield return new WaitForSeconds(0.5f);
                Sword.transform.DOKill();
                SICKC.SwordStat = "Normal";
                Sword.transform.position = Slime_Default.transform.position + new Vector3(SICKC.Sword_Distance.x, SICKC.Sword_Distance.y, 0) * transform.localScale.x;
                Sword.transform.eulerAngles = new Vector3(0, 0, 0);

                ThrowCount++;
            }

            RageAttackDoing_YN = "N";

            if (tag.Equals("Party")) {
                Button_Sword.GetComponent<Image>().DOFade(1.0f, 0.0f);
            }

            Charge_Power = 0;
        }

        yield return new WaitForSeconds(0f);

    }

    public void AllStop() {
    }

    /// <summary>
    /// Ticks about once a second, so AblityTime and AblityDurationTime count whole seconds.
    /// </summary>
    public override IEnumerator IE_Ablity_Check() {
        while (true) {
            AblityTime = AblityTime + 1;
            AblityDurationTime = AblityDurationTime - 1;

            // The button shows whole seconds left, and the text is blank once the cooldown is
            // over. With AblityDelay 30 and AblityTime 12 it shows 18.
            if (AblityDelay - AblityTime <= 0) {
                Text_Button_Ability.text = string.Empty;
            }
            else {
                Text_Button_Ability.text = Mathf.Floor(AblityDelay - AblityTime).ToString();
            }

            // Marks the ability ready only once per cooldown, turning on the ready effects and
            // lighting the party button.
            if (AblityTime > AblityDelay  && AbilityReadyStatus.Equals("N")) {
                AbilityReadyStatus = "Y";
                Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(true);
                if (tag.Equals("Party")) {
                    Button_Ability.GetComponent<Image>().DOFade(1f, 0.0f);
                }
            }

            // When the duration runs out, every stat Ability boosted is written back from its
            // snapshot. Changes made by anything else during the ability are lost.
            if (AblityDurationTime < 0.0f && AblityStatus.Equals("Y")) {
                SICKC.Damage = Orgin_Damage;
                Sword.transform.DOScale(Orgin_Sword_Size, 1.0f);
                DamageDelay = Orgin_Damage_Delay;
                SICKC.PlayRotateSoundDelay = Orgin_PlayRotateSoundDelay;

                SLMC.Move_Speed = Orgin_Move_Speed;
                SLMC.Jump_Height = Orgin_Jump_Height;

                SICKC.Sword_Radius = Orgin_Sword_Radius;
                Ani_Charge.GetComponent<ParticleSystem>().startSize = Orgin_Charge_Size;

                Rage_Plus = Orgin_Rage_Plus;

                Ani_Smash_Size = orgin_Ani_Smash_Size;
               

                Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);
                Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(false);

                // Waits out the 1 s scale-back tween before AblityStatus returns to "N", so
                // Ability cannot fire again mid-shrink. The timers do not tick during this wait.
                yield return new WaitForSeconds(1.1f);
                AblityStatus = "N";
            }


            yield return new WaitForSeconds(1.0f);
        }

    }

    /// <summary>
    /// Fires only after the cooldown and while no ability is active, then resets the timers so the
    /// cooldown starts again.
    /// </summary>
    public void Ability() {
        if (AblityTime > AblityDelay && AblityStatus.Equals("N")) {
            arr.Clear();
            arr.Add("Ani_Power");
            arr.Add(Slime_Default.transform.position + new Vector3(0, 1.0f, 0));
            arr.Add(new Vector3(1.0f, 1.0f, 1.0f));
            Ani_Manager.SendMessage("CallAni", arr);
            arr.Clear(); arr.Add("Sound_HeartBeat"); Sound_Manager.SendMessage("CallClip", arr);
            Stage_Manager.SendMessage("SkillEffect");

            arr.Clear(); arr.Add("Sound_Sickler_Ability"); Sound_Manager.SendMessage("CallClip", arr);

            AblityTime = 0;
            AblityDurationTime = AblityDuration;
            AblityStatus = "Y";
            AbilityReadyStatus = "N";

            // The snapshot must come before the boosts below, since IE_Ablity_Check restores these
            // values when the ability ends.
            Orgin_Damage = SICKC.Damage;
            Orgin_Sword_Size = Sword.transform.localScale.x;
            Orgin_Damage_Delay = DamageDelay;
            Orgin_PlayRotateSoundDelay = SICKC.PlayRotateSoundDelay;

            Orgin_Move_Speed = SLMC.Move_Speed;
            Orgin_Jump_Height = SLMC.Jump_Height;

            Orgin_Charge_Size = Ani_Charge.GetComponent<ParticleSystem>().startSize;
            Orgin_Sword_Radius = SICKC.Sword_Radius;

            Orgin_Rage_Plus = Rage_Plus;

            orgin_Ani_Smash_Size = Ani_Smash_Size;
            
            Slime_Default.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Bot.transform.FindChild("Ani_AbilityDoing").gameObject.SetActive(true);
            Slime_Default.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);
            Slime_Bot.transform.FindChild("Ani_AbilityReady").gameObject.SetActive(false);

            if (tag.Equals("Party")) {
                Button_Ability.GetComponent<Image>().DOFade(0.5f, 0.0f);
            }

            // Boosts last for AblityDuration seconds. For example, 40 damage becomes 60,
            // DamageDelay 0.4 becomes 0.2, and Rage_Plus doubles.
            SICKC.Damage = SICKC.Damage * 1.5f;
            Sword.transform.DOScale(Sword.transform.localScale.x * 1.5f, 1.0f);
            SICKC.Sword_Radius = SICKC.Sword_Radius * 1.5f;
            DamageDelay = DamageDelay * 0.5f;
            SICKC.PlayRotateSoundDelay = SICKC.PlayRotateSoundDelay * 0.5f;

            Rage_Plus = Rage_Plus * 2;

            SLMC.Move_Speed = SLMC.Move_Speed + 3f;
            SLMC.Jump_Height = SLMC.Jump_Height + 2f;

            Ani_Charge.GetComponent<ParticleSystem>().startSize = Ani_Charge.GetComponent<ParticleSystem>().startSize * 1.5f;

            Ani_Smash_Size = Ani_Smash_Size * 1.5f;
        }
    }

    /// <summary>
    /// Plays the death effect at the body, and for a party member marks the portrait dead and
    /// removes the control pad. It then updates the party slider and destroys this object, which
    /// also stops its coroutines.
    /// </summary>
    public override void Die() {
        arr.Clear();
        arr.Add("Ani_Die_001");
        arr.Add(Slime_Default.transform.position + new Vector3(0f, -0.6f, 0f));
        arr.Add(new Vector3(0.6f, 0.6f, 0.6f));
        Ani_Manager.SendMessage("CallAni", arr);

        if (gameObject.tag.Equals("Party")) {
            Stage_Manager.SendMessage("SetPortraitsDie", "Sickler");
            Destroy(GameObject.Find("Sickler_Pad"));
        }
        
        Stage_Manager.SendMessage("SetPartySlider");
        Destroy(this.gameObject);
    }

}
