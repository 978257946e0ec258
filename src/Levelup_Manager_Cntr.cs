/*
 * Drives a class-and-stat upgrade screen paid for with stars and medals. Awake caches scene
 * objects by name. Start then calls Load_Level_Data, Show_Stat_Level and SelectClass, the last two
 * with "Defender", in that order, so the cached objects exist before any display code runs.
 * GetHave recomputes the spendable stars from two ObscuredPrefs values and the per-class stat
 * level fields, writes the star and medal counts to on-screen Text components, and ends by calling
 * getPrice. The methods of this partial class share the stat level fields, the star counters and
 * the selected class and stat strings.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour {//게임 레벨 변경 시스템
    /// <summary>
    /// Defence_Position_Manager and Common_Manager are found by name in Awake, and GameObject.Find
    /// returns null for a missing or inactive object; Awake never dereferences these two, so a null
    /// here does not stop it.
    /// </summary>
    private GameObject Defence_Position_Manager;
    private GameObject Common_Manager;//기본 적인 세이브, 로드 매니저


    /// <summary>
    /// Filled once, when the component instance is created, from Data_Manager_Cntr.MaxLevelUp as a
    /// field initializer; changing MaxLevelUp afterwards does not update this copy.
    /// </summary>
    private int Max_Level = Data_Manager_Cntr.MaxLevelUp;//펑션값(아무것도 안붙으면 맥스 레벨까지 가능, 상단 10 붙이면 10레벨까지만 개발
    /// <summary>
    /// GetHave rewrites Total_Star, Use_Star and Can_Star together and sets Can_Star to Total_Star
    /// minus Use_Star; between calls they can hold values from the previous call.
    /// </summary>
    private int Total_Star;//가진 별수
    private int Use_Star;//사용한 별수
    private int Can_Star;//남아 있는 별수

    private int Price_Medal;//데이터 레벨에 따른 훈장 가격
    private int Price_Star = 2;//렙업 에 따른 별가격

    /// <summary>
    /// Selected_Class and Slelected_Stat carry the current choice from the selection call to the
    /// confirm step; Start sets the class through SelectClass with "Defender".
    /// </summary>
    private string Selected_Class = "";//어떤 클래스를 선택했는지 넘기기 위함
    private string Slelected_Stat = "";//어떤 스탯을 선택했는지 넘기기 위함

    Hashtable HS = new Hashtable();
    ArrayList arr= new ArrayList();

    /// <summary>
    /// Each of the following private ints is serialized by Unity through SerializeField, so it is
    /// stored with the component and shown in the Inspector; one field per class and stat pair
    /// holds that stat's current upgrade level.
    /// </summary>
    [SerializeField]
    int Defender_HP_Level;
    [SerializeField]
    int Defender_MOVE_SPEED_Level;
    [SerializeField]
    int Defender_JUMP_HEIGHT_Level;
    [SerializeField]
    int Defender_SHIELD_HP_Level;
    [SerializeField]
    int Defender_SHIELD_SIZE_Level;
    [SerializeField]
    int Defender_KNOCKBACK_Level;

    [SerializeField]
    int Gunner_HP_Level;
    [SerializeField]
    int Gunner_MOVE_SPEED_Level;
    [SerializeField]
    int Gunner_JUMP_HEIGHT_Level;
    [SerializeField]
    int Gunner_BULLET_COUNT_Level;
    [SerializeField]
    int Gunner_POWER_Level;
    [SerializeField]
    int Gunner_RANGE_Level;
    [SerializeField]
    int Gunner_SHOT_SPEED_Level;

    [SerializeField]
    int Sniper_HP_Level;
    [SerializeField]
    int Sniper_MOVE_SPEED_Level;
    [SerializeField]
    int Sniper_JUMP_HEIGHT_Level;
    [SerializeField]
    int Sniper_BULLET_COUNT_Level;
    [SerializeField]
    int Sniper_POWER_Level;
    [SerializeField]
    int Sniper_RANGE_Level;

    [SerializeField]
    int Turreter_HP_Level;
    [SerializeField]
    int Turreter_MOVE_SPEED_Level;
    [SerializeField]
    int Turreter_BULLET_COUNT_Level;
    [SerializeField]
    int Turreter_POWER_Level;
    [SerializeField]
    int Turreter_RANGE_Level;
    [SerializeField]
    int Turreter_SHOT_SPEED_Level;

    [SerializeField]
    int Bomber_HP_Level;
    [SerializeField]
    int Bomber_MOVE_SPEED_Level;
    [SerializeField]
    int Bomber_JUMP_HEIGHT_Level;
    [SerializeField]
    int Bomber_BOMB_COUNT_Level;
    [SerializeField]
    int Bomber_POWER_Level;
    [SerializeField]
    int Bomber_RANGE_Level;
    [SerializeField]
    int Bomber_BOMB_SIZE_Level;

    [SerializeField]
    int Sworder_HP_Level;
    [SerializeField]
    int Sworder_MOVE_SPEED_Level;
    [SerializeField]
    int Sworder_JUMP_HEIGHT_Level;
    [SerializeField]
    int Sworder_POWER_Level;
    [SerializeField]
    int Sworder_SWORD_HP_Level;
    [SerializeField]
    int Sworder_SWORD_SIZE_Level;

    [SerializeField]
    int Shotgunner_HP_Level;
    [SerializeField]
    int Shotgunner_MOVE_SPEED_Level;
    [SerializeField]
    int Shotgunner_JUMP_HEIGHT_Level;
    [SerializeField]
    int Shotgunner_BULLET_COUNT_Level;
    [SerializeField]
    int Shotgunner_POWER_Level;
    [SerializeField]
    int Shotgunner_RANGE_Level;
    [SerializeField]
    int Shotgunner_SHOT_SPEED_Level;

    [SerializeField]
    int AirStriker_HP_Level;
    [SerializeField]
    int AirStriker_MOVE_SPEED_Level;
    [SerializeField]
    int AirStriker_JUMP_HEIGHT_Level;
    [SerializeField]
    int AirStriker_BULLET_COUNT_Level;
    [SerializeField]
    int AirStriker_POWER_Level;
    [SerializeField]
    int AirStriker_SHOT_SPEED_Level;
    [SerializeField]
    int AirStriker_KNOCKBACK_Level;

    [SerializeField]
    int Archer_HP_Level;
    [SerializeField]
    int Archer_MOVE_SPEED_Level;
    [SerializeField]
    int Archer_JUMP_HEIGHT_Level;
    [SerializeField]
    int Archer_ARROW_COUNT_Level;
    [SerializeField]
    int Archer_POWER_Level;
    [SerializeField]
    int Archer_SHOT_SPEED_Level;

    [SerializeField]
    int RedArcher_HP_Level;
    [SerializeField]
    int RedArcher_MOVE_SPEED_Level;
    [SerializeField]
    int RedArcher_JUMP_HEIGHT_Level;
    [SerializeField]
    int RedArcher_ARROW_COUNT_Level;
    [SerializeField]
    int RedArcher_POWER_Level;
    [SerializeField]
    int RedArcher_SHOT_SPEED_Level;

    [SerializeField]
    int BigSworder_HP_Level;
    [SerializeField]
    int BigSworder_MOVE_SPEED_Level;
    [SerializeField]
    int BigSworder_JUMP_HEIGHT_Level;
    [SerializeField]
    int BigSworder_POWER_Level;
    [SerializeField]
    int BigSworder_SWORD_SIZE_Level;

    [SerializeField]
    int GunSworder_HP_Level;
    [SerializeField]
    int GunSworder_MOVE_SPEED_Level;
    [SerializeField]
    int GunSworder_JUMP_HEIGHT_Level;
    [SerializeField]
    int GunSworder_POWER_Level;
    [SerializeField]
    int GunSworder_SWORD_SIZE_Level;
    [SerializeField]
    int GunSworder_SHOT_POWER_Level;
    [SerializeField]
    int GunSworder_BULLET_COUNT_Level;

    [SerializeField]
    int Sickler_HP_Level;
    [SerializeField]
    int Sickler_MOVE_SPEED_Level;
    [SerializeField]
    int Sickler_JUMP_HEIGHT_Level;
    [SerializeField]
    int Sickler_POWER_Level;
    [SerializeField]
    int Sickler_SWORD_SIZE_Level;
    [SerializeField]
    int Sickler_RAGE_SPEED_Level;

    [SerializeField]
    int Axer_HP_Level;
    [SerializeField]
    int Axer_MOVE_SPEED_Level;
    [SerializeField]
    int Axer_JUMP_HEIGHT_Level;
    [SerializeField]
    int Axer_POWER_Level;
    [SerializeField]
    int Axer_SWORD_SIZE_Level;
    [SerializeField]
    int Axer_RAGE_SPEED_Level;

    [SerializeField]
    int Wizard_HP_Level;
    [SerializeField]
    int Wizard_MOVE_SPEED_Level;
    [SerializeField]
    int Wizard_JUMP_HEIGHT_Level;
    [SerializeField]
    int Wizard_POWER_Level;
    [SerializeField]
    int Wizard_MAGIC_SPEED_Level;
    [SerializeField]
    int Wizard_MANA_REGEN_SPEED_Level;
    [SerializeField]
    int Wizard_MP_Level;

    [SerializeField]
    int Icer_HP_Level;
    [SerializeField]
    int Icer_MOVE_SPEED_Level;
    [SerializeField]
    int Icer_JUMP_HEIGHT_Level;
    [SerializeField]
    int Icer_POWER_Level;
    [SerializeField]
    int Icer_MANA_REGEN_SPEED_Level;
    [SerializeField]
    int Icer_MP_Level;

    [SerializeField]
    int Ninja_HP_Level;
    [SerializeField]
    int Ninja_MOVE_SPEED_Level;
    [SerializeField]
    int Ninja_JUMP_HEIGHT_Level;
    [SerializeField]
    int Ninja_POWER_Level;
    [SerializeField]
    int Ninja_MANA_REGEN_SPEED_Level;
    [SerializeField]
    int Ninja_MP_Level;

    [SerializeField]
    int Hunter_HP_Level;
    [SerializeField]
    int Hunter_MOVE_SPEED_Level;
    [SerializeField]
    int Hunter_JUMP_HEIGHT_Level;
    [SerializeField]
    int Hunter_POWER_Level;
    [SerializeField]
    int Hunter_MANA_REGEN_SPEED_Level;
    [SerializeField]
    int Hunter_MP_Level;

    /// <summary>
    /// Awake fills Main_Canvas, Front_Canvas, Reset_Confirm_Window and Chat_Princess with
    /// GameObject.Find, which only finds active objects and returns null otherwise.
    /// </summary>
    private GameObject Main_Canvas;
    private GameObject Front_Canvas;
    private GameObject Reset_Confirm_Window;//강제 종료할경우 팝업창-스탯초기화 창
    private GameObject Chat_Princess;//공주 텍스트

    /// <summary>
    /// Public sprites assigned in the Inspector rather than looked up in Awake.
    /// </summary>
    public Sprite Onstar;//되어 있는 별
    public Sprite Offstar;//꺼진 별
    public Sprite Bluestar;//연금 별(파란)
    public Sprite Redstar;//연금 별(직업 빨간)

    /// <summary>
    /// One cached button object per class, each filled in Awake from the scroll view's content.
    /// </summary>
    private GameObject Button_Defender_Level;
    private GameObject Button_Gunner_Level;
    private GameObject Button_Sniper_Level;
    private GameObject Button_Turreter_Level;
    private GameObject Button_Bomber_Level;
    private GameObject Button_Sworder_Level;
    private GameObject Button_Shotgunner_Level;
    private GameObject Button_AirStriker_Level;
    private GameObject Button_Archer_Level;
    private GameObject Button_RedArcher_Level;
    private GameObject Button_BigSworder_Level;
    private GameObject Button_GunSworder_Level;
    private GameObject Button_Sickler_Level;
    private GameObject Button_Axer_Level;
    private GameObject Button_Wizard_Level;
    private GameObject Button_Icer_Level;
    private GameObject Button_Ninja_Level;
    private GameObject Button_Hunter_Level;

    /// <summary>
    /// Filled in Awake; Levelup_Confirm_Window and Text_Selected_Upgrade are reached through
    /// Transform child lookups under Front_Canvas, which also find inactive children, so the
    /// confirm window may start hidden.
    /// </summary>
    private GameObject Scroll_Class_Level;
    private GameObject Scroll_Class_Level_Content;
    private GameObject Levelup_Confirm_Window;
    private Text Text_Selected_Upgrade;

    private GameObject Lang_Manager;
    private Lang_Manager LC;

    /// <summary>
    /// When a name below is missing, or an object searched with GameObject.Find is inactive, the
    /// lookup yields null and the next .gameObject, GetComponent or transform access throws, which
    /// stops the rest of Awake.
    /// </summary>
    void Awake()
    {
        // LC caches the Lang_Manager component once, so later code can use it without searching
        // the scene again.
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();


        Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
        Common_Manager = GameObject.Find("Common_Manager");
        Main_Canvas = GameObject.Find("Canvas");
        Front_Canvas = GameObject.Find("Front_Canvas");
        Reset_Confirm_Window = GameObject.Find("Reset_Confirm_Window");

        Chat_Princess = GameObject.Find("Chat_Princess");
        // Chat_Princess is dereferenced directly, so Awake needs an active object with that exact
        // name; its scale is set to (1, 1, 0).
        Chat_Princess.transform.localScale = new Vector3(1.0f, 1.0f, 0);


        Scroll_Class_Level = GameObject.Find("Scroll_Class_Level").gameObject;
        // The button lookups below all go through the scroll view's Viewport/Content child, so
        // each button must be a direct child of Content with exactly the searched name.
        Scroll_Class_Level_Content = Scroll_Class_Level.transform.FindChild("Viewport").transform.FindChild("Content").gameObject;
        Button_Defender_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Defender_Level").gameObject;
        Button_Gunner_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Gunner_Level").gameObject;
        Button_Sniper_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Sniper_Level").gameObject;
        Button_Turreter_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Turreter_Level").gameObject;
        Button_Bomber_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Bomber_Level").gameObject;
        Button_Sworder_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Sworder_Level").gameObject;
        Button_Shotgunner_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Shotgunner_Level").gameObject;
        Button_AirStriker_Level = Scroll_Class_Level_Content.transform.FindChild("Button_AirStriker_Level").gameObject;
        Button_Archer_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Archer_Level").gameObject;
        Button_RedArcher_Level = Scroll_Class_Level_Content.transform.FindChild("Button_RedArcher_Level").gameObject;
        Button_BigSworder_Level = Scroll_Class_Level_Content.transform.FindChild("Button_BigSworder_Level").gameObject;
        Button_GunSworder_Level = Scroll_Class_Level_Content.transform.FindChild("Button_GunSworder_Level").gameObject;
        Button_Sickler_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Sickler_Level").gameObject;
        Button_Axer_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Axer_Level").gameObject;
        Button_Wizard_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Wizard_Level").gameObject;
        Button_Icer_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Icer_Level").gameObject;
        Button_Ninja_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Ninja_Level").gameObject;
        Button_Hunter_Level = Scroll_Class_Level_Content.transform.FindChild("Button_Hunter_Level").gameObject;

        // Transform.FindChild searches only direct children, so Level_Confirm must sit directly
        // under Front_Canvas.
        Levelup_Confirm_Window = Front_Canvas.transform.FindChild("Level_Confirm").gameObject;

        // Text_Selected_Upgrade must be a direct child of Level_Confirm and carry a UI Text
        // component, or GetComponent yields null and later text writes fail.
        Text_Selected_Upgrade = Levelup_Confirm_Window.transform.FindChild("Text_Selected_Upgrade").gameObject.GetComponent<Text>();

    }

    /// <summary>
    /// Order matters: Load_Level_Data runs first so that Show_Stat_Level and SelectClass see
    /// whatever level data it sets, and both then start on "Defender".
    /// </summary>
    void Start () {
        Load_Level_Data();
        Show_Stat_Level("Defender");//초기값
        SelectClass("Defender");//초기값

    }

    /// <summary>
    /// Public so other code can refresh the star and medal display after a change; it reads the
    /// saved values on each call rather than caching them.
    /// </summary>
    public void GetHave()
    {//레벨에 상관없이 적용

        Total_Star = 0;//가진 별수
        // ObscuredPrefs.GetInt returns 0 for a missing key, so with no saved stage progress this
        // term is 0; each stage counted by Clear_Max_Stage adds three stars.
        Total_Star = ObscuredPrefs.GetInt("Clear_Max_Stage") * 3;//스테이지 다 깨면 계산 되게 해둠
        // Example: Clear_Max_Stage 5 and Level 4 give 15 + 4 - 1 = 18 stars; if both keys are
        // missing the total is 0 + 0 - 1 = -1.
        Total_Star = Total_Star + ObscuredPrefs.GetInt("Level") - 1;//1업할경우 1별추가, 처음은 1레벨이니 -1로 계산 해줌

        //별은 값에 상관없이 수치가 최대 레벨(최종 값까지)됬을 때로 지정해 두어야 한다
        Use_Star = 2 * (Defender_HP_Level
                            + Defender_MOVE_SPEED_Level
                            + Defender_JUMP_HEIGHT_Level
                            + Defender_SHIELD_HP_Level
                            + Defender_SHIELD_SIZE_Level
                            + Defender_KNOCKBACK_Level
                    //Gunner
                            + Gunner_HP_Level
                            + Gunner_MOVE_SPEED_Level
                            + Gunner_JUMP_HEIGHT_Level
                            + Gunner_BULLET_COUNT_Level
                            + Gunner_POWER_Level
                    //Sniper
                            + Sniper_HP_Level
                            + Sniper_MOVE_SPEED_Level
                            + Sniper_JUMP_HEIGHT_Level
                            + Sniper_BULLET_COUNT_Level
                            + Sniper_POWER_Level
                            + Sniper_RANGE_Level
                    //Turreter
                            + Turreter_HP_Level
                            + Turreter_MOVE_SPEED_Level
                            + Turreter_BULLET_COUNT_Level
                            + Turreter_POWER_Level
                    //Bomber
                            + Bomber_HP_Level
                            + Bomber_MOVE_SPEED_Level
                            + Bomber_JUMP_HEIGHT_Level
                            + Bomber_BOMB_COUNT_Level
                            + Bomber_POWER_Level
                            + Bomber_RANGE_Level
                            + Bomber_BOMB_SIZE_Level
                    //Sworder
                            + Sworder_HP_Level
                            + Sworder_MOVE_SPEED_Level
                            + Sworder_JUMP_HEIGHT_Level
                            + Sworder_POWER_Level
                            + Sworder_SWORD_HP_Level
                            + Sworder_SWORD_SIZE_Level
                    //Shotgunner
                            + Shotgunner_HP_Level
                            + Shotgunner_MOVE_SPEED_Level
                            + Shotgunner_JUMP_HEIGHT_Level
                            + Shotgunner_BULLET_COUNT_Level
                            + Shotgunner_POWER_Level
                    //AirStriker
                            + AirStriker_HP_Level
                            + AirStriker_MOVE_SPEED_Level
                            + AirStriker_JUMP_HEIGHT_Level
                            + AirStriker_BULLET_COUNT_Level
                            + AirStriker_POWER_Level
                            + AirStriker_KNOCKBACK_Level
                    //Archer
                            + Archer_HP_Level
                            + Archer_MOVE_SPEED_Level
                            + Archer_JUMP_HEIGHT_Level
                            + Archer_ARROW_COUNT_Level
                            + Archer_POWER_Level
                    //RedArcher
                            + RedArcher_HP_Level
                            + RedArcher_MOVE_SPEED_Level
                            + RedArcher_JUMP_HEIGHT_Level
                            + RedArcher_ARROW_COUNT_Level
                            + RedArcher_POWER_Level
                    //BigSworder
                            + BigSworder_HP_Level
                            + BigSworder_MOVE_SPEED_Level
                            + BigSworder_JUMP_HEIGHT_Level
                            + BigSworder_POWER_Level
                            + BigSworder_SWORD_SIZE_Level
                    //GunSworder
                            + GunSworder_HP_Level
                            + GunSworder_MOVE_SPEED_Level
                            + GunSworder_JUMP_HEIGHT_Level
                            + GunSworder_POWER_Level
                            + GunSworder_SWORD_SIZE_Level
                            + GunSworder_SHOT_POWER_Level
                            + GunSworder_BULLET_COUNT_Level
                    //Sickler
                            + Sickler_HP_Level
                            + Sickler_MOVE_SPEED_Level
                            + Sickler_JUMP_HEIGHT_Level
                            + Sickler_POWER_Level
                            + Sickler_SWORD_SIZE_Level
                            + Sickler_RAGE_SPEED_Level
                    //Axer
                            + Axer_HP_Level
                            + Axer_MOVE_SPEED_Level
                            + Axer_JUMP_HEIGHT_Level
                            + Axer_POWER_Level
                            + Axer_SWORD_SIZE_Level
                            + Axer_RAGE_SPEED_Level

                    //Wizard
                            + Wizard_HP_Level
                            + Wizard_MOVE_SPEED_Level
                            + Wizard_JUMP_HEIGHT_Level
                            + Wizard_POWER_Level
                            + Wizard_MANA_REGEN_SPEED_Level
                            + Wizard_MP_Level
                    //Icer
                            + Icer_HP_Level
                            + Icer_MOVE_SPEED_Level
                            + Icer_JUMP_HEIGHT_Level
                            + Icer_POWER_Level
                            + Icer_MANA_REGEN_SPEED_Level
                            + Icer_MP_Level
                    //Ninja
                            + Ninja_HP_Level
                            + Ninja_MOVE_SPEED_Level
                            + Ninja_JUMP_HEIGHT_Level
                            + Ninja_POWER_Level
                            + Ninja_MANA_REGEN_SPEED_Level
                            + Ninja_MP_Level
                    //Hunter
                            + Hunter_HP_Level
                            + Hunter_MOVE_SPEED_Level
                            + Hunter_JUMP_HEIGHT_Level
                            + Hunter_POWER_Level
                            + Hunter_MANA_REGEN_SPEED_Level
                            + Hunter_MP_Level);

        // Use_Star above doubles the sum of the level fields named in that expression, so each
        // counted level costs two stars, and only those named fields count toward it. Example: 18
        // stars and six counted levels give Use_Star 12 and Can_Star 6. Can_Star is not clamped,
        // so counted levels worth more than Total_Star give a negative number, which is displayed
        // as is.
        Can_Star = Total_Star - Use_Star;
        // Looked up by name on every call, so an active Text_Have_Star object with a Text
        // component must exist whenever GetHave runs.
        GameObject.Find("Text_Have_Star").GetComponent<Text>().text = Can_Star.ToString();

        // Medal_Count is read fresh from ObscuredPrefs and formatted by Common.ChangeToMoney
        // before display; a missing key is read as 0.
        GameObject.Find("Text_Have_Medal").GetComponent<Text>().text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Medal_Count"));
        // getPrice runs last, after the star counters are updated, so any use it makes of them
        // sees the values from this call.
        getPrice();
    }
}
