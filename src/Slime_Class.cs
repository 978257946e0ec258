/*
 * Base MonoBehaviour for a slime character that has two bodies, a default body and a bot body,
 * plus weapon children, and that talks to scene-wide manager objects by name through SendMessage.
 * Awake caches the managers and children and shows the saved weapon for the slime's class through
 * SetItem. Start then runs StatSetting, which applies a chain of virtual buff hooks scaled by
 * whether the object is a party member, a baby NPC or a boss, and finally fills HP to HP_Max. Each
 * frame HP regenerates toward HP_Max, Hurt subtracts damage and calls the virtual Die once HP
 * falls below zero, and Change swaps between the two bodies. The shared ArrayList fields are
 * reused buffers for message arguments, so each sender clears and refills them right before its
 * SendMessage call.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Every virtual method here has an empty body except IE_Ablity_Check, so stat changes, the special
/// ability and death behaviour come only from overrides.
/// </summary>
public class Slime_Class : MonoBehaviour
{
    /// <summary>
    /// Only Hurt uses this, and only for objects tagged Party.
    /// </summary>
    private GameObject                              Vibrate_Manager;
    /// <summary>
    /// Filled in Awake by scene-wide name lookup; GameObject.Find returns null when no active
    /// object has the name, and the SendMessage calls on these would then throw.
    /// </summary>
    [HideInInspector] public GameObject             Stage_Manager, Blood_Manager, Ani_Manager, Sound_Manager, Bullet_Manager, Damage_Value_Manager;
    /// <summary>
    /// The two bodies that Change switches between; Awake reads them as direct children named
    /// exactly so, and throws if either is missing.
    /// </summary>
    [HideInInspector] public GameObject             Slime_Default, Slime_Bot;
    [HideInInspector] public Animator               Animator_Eye;
    /// <summary>
    /// Reusable argument list for Ani_Manager's CallAni; each caller clears and refills it just
    /// before SendMessage, which runs synchronously, so its contents only matter during that call.
    /// </summary>
    [HideInInspector] public ArrayList              Arr_Ani = new ArrayList();
    /// <summary>
    /// Each pad is located by name in Awake and left null if that object is absent or inactive at
    /// that moment.
    /// </summary>
    [HideInInspector]
    public GameObject Defender_Pad, Gunner_Pad, Sniper_Pad, Turreter_Pad, Bomber_Pad
    , Sworder_Pad, Shotgunner_Pad, AirStriker_Pad, Archer_Pad, RedArcher_Pad
    , BigSworder_Pad, GunSworder_Pad, Sickler_Pad, Axer_Pad, Wizard_Pad
    , Icer_Pad, Ninja_Pad, Hunter_Pad;
    [HideInInspector]
    public GameObject Guide_Line;
    [HideInInspector] public float GunAngle = 0f;
    [HideInInspector] public Stage_Cntr SC;
    [HideInInspector] public Slime_Cntr SLMC;
    [HideInInspector] public Camera_Cntr CC;
    [HideInInspector] public string DefencePosition;
    /// <summary>
    /// Either "Slime" or "Bot"; Change compares against it so that a request for the form already
    /// shown does nothing.
    /// </summary>
    [HideInInspector] public string ChangeStatus = "Slime";
    [HideInInspector] public string Slime_Status;
    /// <summary>
    /// Set in the Inspector as the base value; StatSetting raises it for bosses and then copies it
    /// into HP.
    /// </summary>
    public float HP_Max;
    [HideInInspector] public float HP;
    public float AblityDelay;
    /// <summary>
    /// Counts whole seconds upward while IE_Ablity_Check runs; nothing in this class resets it.
    /// </summary>
    [HideInInspector] public float AblityTime;
    public float AblityDuration;
    /// <summary>
    /// Counts down by one per second in IE_Ablity_Check and is not clamped, so it goes negative
    /// once it passes zero.
    /// </summary>
    [HideInInspector] public float AblityDurationTime;
    [HideInInspector] public string AblityStatus = "N";
    [HideInInspector] public int First_Damage;
    /// <summary>
    /// Second reusable message buffer, used for sound, damage-number and blood-removal messages;
    /// like Arr_Ani it is cleared before each use.
    /// </summary>
    [HideInInspector] public ArrayList arr = new ArrayList();
    [HideInInspector] public Hashtable HT = new Hashtable();

    // 능력
    [HideInInspector] public string AbilityReadyStatus = "N";

    /// <summary>
    /// Set to "Y" for half a second after a hit so overlapping hits in that window play no extra
    /// hurt sound or vibration.
    /// </summary>
    private string Hurt_YN = "N"; // 피격시 사운드 딜레이

    /// <summary>
    /// At the default 0.1, regaining one point of HP takes ten seconds of scaled game time.
    /// </summary>
    [HideInInspector] public float HP_RegenPerSecond = 0.1f; // 초당 회복 체력

    /// <summary>
    /// Caches every reference the rest of the class relies on, so it must run before StatSetting,
    /// Change, Hurt or DeleteBloodSprite.
    /// </summary>
    void Awake()
    {
        Vibrate_Manager = GameObject.Find("Vibrate_Manager"); 

        Blood_Manager = GameObject.Find("Blood_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Bullet_Manager = GameObject.Find("Bullet_Manager");
        Damage_Value_Manager = GameObject.Find("Damage_Value_Manager");

        Slime_Default = transform.Find("Slime_Default").gameObject;
        Slime_Bot = transform.Find("Slime_Bot").gameObject;
        // The eye animator lives on the Slime_Default child itself, not on this root object.
        Animator_Eye = gameObject.transform.Find("Slime_Default").GetComponent<Animator>();

        SC = Stage_Manager.GetComponent<Stage_Cntr>();
        SC = Stage_Manager.GetComponent<Stage_Cntr>();
        // Hurt reads slimeStatus from this component, so Slime_Default must carry a Slime_Cntr.
        SLMC = Slime_Default.GetComponent<Slime_Cntr>();
        Defender_Pad = GameObject.Find("Defender_Pad");
        Gunner_Pad = GameObject.Find("Gunner_Pad");
        Sniper_Pad = GameObject.Find("Sniper_Pad");
        Turreter_Pad = GameObject.Find("Turreter_Pad");
        Bomber_Pad = GameObject.Find("Bomber_Pad");
        Sworder_Pad = GameObject.Find("Sworder_Pad");
        Shotgunner_Pad = GameObject.Find("Shotgunner_Pad");
        AirStriker_Pad = GameObject.Find("AirStriker_Pad");
        Archer_Pad = GameObject.Find("Archer_Pad");
        RedArcher_Pad = GameObject.Find("RedArcher_Pad");
        BigSworder_Pad = GameObject.Find("BigSworder_Pad");
        GunSworder_Pad = GameObject.Find("GunSworder_Pad");
        Sickler_Pad = GameObject.Find("Sickler_Pad");
        Axer_Pad = GameObject.Find("Axer_Pad");
        Wizard_Pad = GameObject.Find("Wizard_Pad");
        Icer_Pad = GameObject.Find("Icer_Pad");
        Ninja_Pad = GameObject.Find("Ninja_Pad");
        Hunter_Pad = GameObject.Find("Hunter_Pad");
        CC = GameObject.Find("Main_Camera").GetComponent<Camera_Cntr>();
        
        
        // Each direct child passes through SetItem, which activates every non-weapon part except
        // Slime_Bot and picks the saved weapon among the weapon children.
        for (int i = 0; i < transform.childCount; i++)
        {
            // The type key is built from this object's name; for example "Gunner_NPC(Clone)"
            // becomes "Slime_Gunner_NPC(Clone)", then "Slime_Gunner_NPC", then "Slime_Gunner",
            // which matches a case in SetItem.
            SetItem(
                ("Slime_" + name)
                .Replace("(Clone)", string.Empty)
                .Replace("_NPC", string.Empty),
                transform.GetChild(i).gameObject);
            
        }
    }
    void Start()
    {
        // Stat setup waits for Start so that the references cached in Awake are already in place
        // when the buff hooks execute.
        StatSetting();
    }

    public void StatSetting()
    {
        // Gravity is set for every slime, whatever its tag or type.
        GravitySetting();

        // Party objects take the first branch; everything else must have an NPC_Class component,
        // because its Slime_Type is read without a null check.
        if (gameObject.tag.Equals("Party"))
        {
            // Only party slimes start the per-second ability counter; it is started by name, so
            // StopCoroutine with the same string can end it.
            StartCoroutine("IE_Ablity_Check");

            // The hooks run in this fixed order, so an override can read values that an earlier
            // hook has already changed.
            SetSlimeWeaponEnhanceAndGrade(1f); // 슬라임 무기 강화&등급 세팅
            SetSlimeLevelDamage(1f); // 슬라임 레벨 세팅
            SetGodBuff(); // 여신님 버프 세팅
            SetSlimeStats(1f); // 스탯슬롯 세팅
            SetShopBuff(1f); // 상점 세팅
            SetCollectGodBuff(1f); // 수집품 여신님 버프 세팅. 2는 보스몬스터에 적용되는 슬라임
            SetRankBuff(1f); // 랭크 반영
        }
        else if (transform.GetComponent<NPC_Class>().Slime_Type.Equals("Baby")) // 베이비 슬라임
        {
            // A baby NPC gets the same hooks and factors as a party slime but without the ability
            // counter.
            SetSlimeWeaponEnhanceAndGrade(1f); // 슬라임 무기 강화&등급 세팅
            SetSlimeLevelDamage(1f); // 슬라임 레벨 세팅
            SetGodBuff(); // 여신님 버프 세팅
            SetSlimeStats(1f); // 스탯슬롯 세팅
            SetShopBuff(1f); // 상점 세팅
            SetCollectGodBuff(1f); // 수집품 여신님 버프 세팅. 2는 보스몬스터에 적용되는 슬라임
            SetRankBuff(1f); // 랭크 반영
        }
        else if(transform.GetComponent<NPC_Class>().Slime_Type.Equals("Boss"))
        {
            // Boss HP is boosted before the hooks run: a base of 50 becomes 150 and then 300.
            HP_Max += 100;
            HP_Max = HP_Max * 2f;
            HP = HP_Max;

            // Bosses pass 2 to the weapon, level, shop and collection hooks but 1 to the stat and
            // rank hooks.
            SetSlimeWeaponEnhanceAndGrade(2f); // 슬라임 무기 강화&등급 세팅
            SetSlimeLevelDamage(2f); // 슬라임 레벨 세팅
            SetGodBuff(); // 여신님 버프 세팅
            SetSlimeStats(1f); // 스탯슬롯 세팅
            SetShopBuff(2f); // 상점 세팅
            SetCollectGodBuff(2f); // 수집품 여신님 버프 세팅. 2는 보스몬스터에 적용되는 슬라임
            SetRankBuff(1f); // 랭크 반영
        }

        // HP is refilled after all hooks, so any HP_Max change made by an override is reflected;
        // an NPC whose Slime_Type is neither Baby nor Boss skips the hooks and only gets this
        // refill.
        HP = HP_Max;
    }

    void Update()
    {
        // Regeneration runs only below the cap and is scaled by frame time so the rate is per
        // second, e.g. 0.1 × 0.02 s adds 0.002 HP in a 50 fps frame.
        if(HP<HP_Max)
        {
            HP = HP + (HP_RegenPerSecond * Time.deltaTime);

            // The clamp stops the last partial step from pushing HP past HP_Max.
            if(HP>HP_Max)
            {
                HP = HP_Max;
            }
        }
    }

    /// <summary>
    /// Unlike the other hooks it takes no scale factor, so party, baby and boss slimes all call it
    /// the same way.
    /// </summary>
    public virtual void SetGodBuff()
    {
        // 능력치 강화
    }

    public virtual void SetSlimeStats(float percent)
    {
        // 슬라임별 스탯에 따라 능력치가 강화된다.
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    public virtual void SetPositionBonus()
    {
    }

    public virtual void SetShopBuff(float percent)
    {
        // 인게임 상점에 따른 능력치 보정
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    public virtual void SetCollectGodBuff(float percent)
    {
        // 수집품에 따른 능력치 보정
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    public virtual void SetRankBuff(float percent)
    {
        // 랭크에 따른 능력치 보정 
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    public virtual void SetSlimeLevelDamage(float percent)
    {
        // 슬라임 레벨에 따른 기본공격력 보정
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    /// <summary>
    /// StatSetting passes 2 here only for bosses and 1 otherwise.
    /// </summary>
    public virtual void SetSlimeWeaponEnhanceAndGrade(float Number)
    {
        // 슬라임 무기 강화&등급에 따른 기본공격력 보정
        // Number = 원하는 매개변수
        // 무기 옵션 == 슬라임 본체(무기가 아니라)에 적용되는 것이니. 이벤트 슬라임(무기가 다름)에만 적용
        // gameObject(있음), percent(퍼센트. 1이면 100% 적용)
    }

    /// <summary>
    /// Requires a Rigidbody2D on Slime_Default; the scale is the same fixed 3 for every slime.
    /// </summary>
    public void GravitySetting()
    {
        Slime_Default.GetComponent<Rigidbody2D>().gravityScale = 3f;
    }

    /// <summary>
    /// Ticks in one-second steps of scaled time, so the counters stop while Time.timeScale is 0;
    /// the loop never ends by itself and stops only when the coroutine is stopped or the GameObject
    /// is deactivated or destroyed.
    /// </summary>
    public virtual IEnumerator IE_Ablity_Check()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            AblityTime += 1;
            AblityDurationTime -= 1;
        }
    }

    /// <summary>
    /// Awake, Start and Update are private here, so these public wrappers are how other code,
    /// including derived classes, can run them; Common_Awake repeats every lookup and the SetItem
    /// pass.
    /// </summary>
    public void Common_Awake()
    {
        Awake();
    }

    public void Slime_Common_Start()
    {
        Start();
    }

    public void Slime_Common_Update()
    {
        Update();
    }

    public virtual void Ability()
    {

    }

    /// <summary>
    /// Type must be exactly "Slime" or "Bot"; any other string changes nothing, and asking for the
    /// current form is ignored because of the ChangeStatus check.
    /// </summary>
    public void Change(string Type)
    {
        if (Type == "Slime")
        {
            if (ChangeStatus != "Slime")
            {
                // The new position comes from the cached Slime_Bot field rather than from a child
                // visited earlier, so the visiting order of the children does not affect where
                // Slime_Default lands.
                for (int i = 0; i < transform.GetChildCount(); i++)
                {
                    if (transform.GetChild(i).gameObject.name == "Slime_Bot")
                    {
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                    else if (transform.GetChild(i).gameObject.name == "Slime_Default")
                    {
                        // The default body reappears where the bot was standing, and the energy
                        // field effect plays at that new position.
                        transform.GetChild(i).position = Slime_Bot.transform.position;
                        // CallAni receives five items here: the effect name, the position, two
                        // vectors and the body object.
                        Arr_Ani.Clear();
                        Arr_Ani.Add("Ani_EnergyField");
                        Arr_Ani.Add(transform.GetChild(i).position);
                        Arr_Ani.Add(new Vector3(1f, 1f,0f));
                        Arr_Ani.Add(new Vector3(0f,0f,0f));
                        Arr_Ani.Add(transform.GetChild(i).gameObject);

                        Ani_Manager.SendMessage("CallAni", Arr_Ani);

                        // Activated after the effect request, so the body is still hidden while
                        // Ani_Manager handles that synchronous message.
                        transform.GetChild(i).gameObject.SetActive(true);
                    }
                    else
                    {
                        // Weapon and part children go back through SetItem; the type here is this
                        // object's plain name, so a case matches only if the name equals it
                        // exactly, e.g. "Slime_Gunner".
                        SetItem(transform.gameObject.name, transform.GetChild(i).gameObject);

                        if (transform.GetChild(i).gameObject.name.Equals("Turret") ||
                            transform.GetChild(i).gameObject.name.Equals("Gun") ||
                            transform.GetChild(i).gameObject.name.Equals("Snipergun") ||
                            transform.GetChild(i).gameObject.name.Equals("Sword"))
                        {
                            // Weapons already renamed by SetItem to these fixed names are told to
                            // Reload; SendMessage by default logs an error if no component on that
                            // child has a Reload method.
                            transform.GetChild(i).gameObject.SendMessage("Reload");
                        }
                    }
                }

                ChangeStatus = "Slime";
            }
        }
        else if (Type == "Bot")
        {
            if (ChangeStatus != "Bot")
            {
                for (int i = 0; i < transform.GetChildCount(); i++)
                {
                    if (transform.GetChild(i).gameObject.name == "Slime_Bot")
                    {
                        // The bot appears at the default body's position, mirroring the move made
                        // when switching back.
                        transform.GetChild(i).position = Slime_Default.transform.position;
                        transform.GetChild(i).gameObject.SetActive(true);

                        Arr_Ani.Clear();
                        Arr_Ani.Add("Ani_EnergyField");
                        Arr_Ani.Add(transform.GetChild(i).position);
                        Arr_Ani.Add(new Vector3(1f, 1f, 0f));
                        Arr_Ani.Add(new Vector3(0f, 0f, 0f));
                        Arr_Ani.Add(transform.GetChild(i).gameObject);

                        Ani_Manager.SendMessage("CallAni", Arr_Ani);
                    }
                    else if (transform.GetChild(i).gameObject.name == "ReloadCount")
                    {
                        // 리로드 장전 숫자 휴미 몸에서 분리.

                        continue;
                    }
                    else
                    {
                        // Everything else, including Slime_Default and all weapons, is hidden,
                        // which is why switching back must reactivate them through SetItem.
                        transform.GetChild(i).gameObject.SetActive(false);
                    }
                }

                ChangeStatus = "Bot";
            }
        }
    }

    /// <summary>
    /// Type selects the class case and Obj is one child; a child whose name lacks the class's
    /// weapon word is simply activated unless it is Slime_Bot, and any Type without a case leaves
    /// Obj untouched.
    /// </summary>
    public void SetItem(string Type, GameObject Obj)
    {
        switch (Type)
        {
            case "Slime_Defender":
                // IndexOf is a substring test, so "Shield", "Shield_1" and any other name
                // containing Shield take the weapon branch.
                if (Obj.name.IndexOf("Shield").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    // The child with the saved number is renamed to the bare word, so later calls
                    // find it directly and just reactivate it; e.g. with Defender_Item_1 set to 2,
                    // "Shield_2" is shown and renamed "Shield", while "Shield_1" keeps its name
                    // and active state.
                    if (transform.FindChild("Shield") == null)
                    {
                        if (Obj.name.Equals("Shield_" + ObscuredPrefs.GetInt("Defender_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Shield";
                        }
                    }
                    else
                    {
                        transform.FindChild("Shield").gameObject.SetActive(true);
                    }
                }
                break;

            // Gunner, Shotgunner, AirStriker, Archer, RedArcher, Ninja and Hunter all share the
            // Gun word and differ only in the prefs key read.
            case "Slime_Gunner":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("Gunner_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Sniper":
                if (Obj.name.IndexOf("Snipergun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Snipergun") == null)
                    {
                        if (Obj.name.Equals("Snipergun_" + ObscuredPrefs.GetInt("Sniper_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Snipergun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Snipergun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Turreter":
                if (Obj.name.IndexOf("Turret").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Turret") == null)
                    {
                        if (Obj.name.Equals("Turret_" + ObscuredPrefs.GetInt("Turreter_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Turret";
                        }
                    }
                    else
                    {
                        transform.FindChild("Turret").gameObject.SetActive(true);
                    }
                }
                break;

            // BigSworder, GunSworder, Sickler and Axer reuse this Sword pattern with their own
            // prefs keys.
            case "Slime_Sworder":
                if (Obj.name.IndexOf("Sword").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Sword") == null)
                    {
                        if (Obj.name.Equals("Sword_" + ObscuredPrefs.GetInt("Sworder_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Sword";
                        }
                    }
                    else
                    {
                        transform.FindChild("Sword").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Shotgunner":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("Shotgunner_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_AirStriker":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("AirStriker_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Archer":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("Archer_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_RedArcher":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("RedArcher_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_BigSworder":
                if (Obj.name.IndexOf("Sword").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Sword") == null)
                    {
                        if (Obj.name.Equals("Sword_" + ObscuredPrefs.GetInt("BigSworder_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Sword";
                        }
                    }
                    else
                    {
                        transform.FindChild("Sword").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_GunSworder":
                if (Obj.name.IndexOf("Sword").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Sword") == null)
                    {
                        if (Obj.name.Equals("Sword_" + ObscuredPrefs.GetInt("GunSworder_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Sword";
                        }
                    }
                    else
                    {
                        transform.FindChild("Sword").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Sickler":
                if (Obj.name.IndexOf("Sword").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Sword") == null)
                    {
                        if (Obj.name.Equals("Sword_" + ObscuredPrefs.GetInt("Sickler_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Sword";
                        }
                    }
                    else
                    {
                        transform.FindChild("Sword").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Axer":
                if (Obj.name.IndexOf("Sword").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Sword") == null)
                    {
                        if (Obj.name.Equals("Sword_" + ObscuredPrefs.GetInt("Axer_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Sword";
                        }
                    }
                    else
                    {
                        transform.FindChild("Sword").gameObject.SetActive(true);
                    }
                }
                break;

            // Wizard and Icer both use the Scroll word.
            case "Slime_Wizard":
                if (Obj.name.IndexOf("Scroll").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Scroll") == null)
                    {
                        if (Obj.name.Equals("Scroll_" + ObscuredPrefs.GetInt("Wizard_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Scroll";
                        }
                    }
                    else
                    {
                        transform.FindChild("Scroll").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Icer":
                if (Obj.name.IndexOf("Scroll").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Scroll") == null)
                    {
                        if (Obj.name.Equals("Scroll_" + ObscuredPrefs.GetInt("Icer_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Scroll";
                        }
                    }
                    else
                    {
                        transform.FindChild("Scroll").gameObject.SetActive(true);
                    }
                }
                break;


            case "Slime_Ninja":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("Ninja_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;

            case "Slime_Hunter":
                if (Obj.name.IndexOf("Gun").Equals(-1))
                {
                    if (!Obj.name.Equals("Slime_Bot"))
                    {
                        Obj.SetActive(true);
                    }
                }
                else
                {
                    if (transform.FindChild("Gun") == null)
                    {
                        if (Obj.name.Equals("Gun_" + ObscuredPrefs.GetInt("Hunter_Item_1").ToString()))
                        {
                            Obj.SetActive(true);
                            Obj.name = "Gun";
                        }
                    }
                    else
                    {
                        transform.FindChild("Gun").gameObject.SetActive(true);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Does nothing at all while Slime_Cntr reports "nohurt"; otherwise it plays the blood effect,
    /// throttles the hurt sound, shows the damage number and subtracts HP.
    /// </summary>
    public void Hurt(float Damage)
    {
        if (!SLMC.slimeStatus.Equals("nohurt"))
        {
            // This CallAni request carries only three items: name, position and scale.
            Arr_Ani.Clear();
            Arr_Ani.Add("Ani_Blood_001");
            Arr_Ani.Add(transform.Find("Slime_Default").transform.position);
            Arr_Ani.Add(new Vector3(0.5f, 0.5f, 0.5f));
            Ani_Manager.SendMessage("CallAni", Arr_Ani);

            // The half-second throttle applies to every object, but only party slimes actually
            // play the sound and vibrate.
            if (Hurt_YN.Equals("N"))
            {
                if (tag.Equals("Party"))
                {
                    arr.Clear();
                    arr.Add("Sound_SlimeHurt");
                    Sound_Manager.SendMessage("CallClip", arr);
                    Vibrate_Manager.SendMessage("Vibrate");
                }

                StartCoroutine("IE_HurtSoundDelay");
            }

            // Damage is reported before it is applied, and its value is passed as given without
            // any rounding or clamping here.
            arr.Clear();
            arr.Add("slime");
            arr.Add(Damage);
            arr.Add(Slime_Default.transform.position);
            Damage_Value_Manager.SendMessage("CallDamageValue", arr);

            HP -= Damage;

            // Die is called only when HP ends strictly below zero: with HP 5, a hit of 5 leaves 0
            // and no call, while a hit of 6 leaves -1 and calls Die.
            if (HP < 0) { Die(); }
        }
    }

    /// <summary>
    /// Started from Hurt each time the gate is open; while it waits, Hurt_YN stays "Y" and further
    /// hits skip the sound block.
    /// </summary>
    IEnumerator IE_HurtSoundDelay()
    {
        Hurt_YN = "Y";
        yield return new WaitForSeconds(0.5f);
        Hurt_YN = "N";
    }

    /// <summary>
    /// Forwards the caller's list unchanged to Blood_Manager; the parameter hides the arr field, so
    /// the shared buffer is not touched.
    /// </summary>
    public void Blood(ArrayList arr)
    {
        Blood_Manager.SendMessage("Make_Blood", arr);
    }

    /// <summary>
    /// Called from Hurt; the base version does nothing, so removing or disabling the slime is up to
    /// an override.
    /// </summary>
    public virtual void Die()
    {

    }

    /// <summary>
    /// Scans only the direct children of Slime_Default and asks Blood_Manager to release each one
    /// tagged Hurted_Bullet, reusing the arr buffer for every request.
    /// </summary>
    public void DeleteBloodSprite()
    {
        for (int i = 0; i < Slime_Default.transform.childCount; i++)
        {
            if(Slime_Default.transform.GetChild(i).gameObject.tag == "Hurted_Bullet")
            {
                arr.Clear();
                arr.Add("Enemy_BowBulletSprite");
                arr.Add(Slime_Default.transform.GetChild(i).gameObject);
                Blood_Manager.SendMessage("UncallBlood", arr);
            }
        }
    }
}
