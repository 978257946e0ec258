/*
 * Declares the state one Unity MonoBehaviour keeps for a stage. It holds references to scene and
 * manager objects, a controller plus UI sliders for each playable unit type, and
 * Inspector-assigned sprites for unit portraits and numbered god images. It also holds counters
 * and "Y"/"N" text flags for combo, wave timing, pause, guide, restart and loading state. The
 * declarations set only initial values. The imports bring DOTween, UnityEngine.UI and Unity
 * Advertisements types into scope.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public partial class Stage_Cntr : MonoBehaviour {
    /// <summary>
    /// Private GameObject fields like this one have no SerializeField attribute, so Unity does not
    /// serialize them. They start null in every instance and must be assigned in code before any
    /// member access.
    /// </summary>
    private GameObject World_Canvas;

    private GameObject Manager;

    /// <summary>
    /// HideInInspector only hides a public field from the Inspector; Unity still serializes it. A
    /// value saved with the scene or prefab therefore replaces the field initializer when the
    /// object loads, and nobody can see that override in the editor.
    /// </summary>
    [HideInInspector]
    public GameObject Item_Manager;
    private Item_Manager_Cntr ITEM_MANAGER_C;

    [HideInInspector]
    public GameObject Party_Manager;

    [HideInInspector]
    public GameObject Medal_Manager;

    [HideInInspector]
    public GameObject Ani_Manager;

    [HideInInspector]
    public GameObject Music_Manager;

    [HideInInspector]
    public GameObject Wave_Manager;

    [HideInInspector]
    public GameObject Sound_Manager;

    [HideInInspector]
    public GameObject Wall_Goal;

    [HideInInspector]
    public GameObject Blood_Manager;

    [HideInInspector]
    public GameObject AirStrike_Manager;

    [HideInInspector]
    public GameObject GPGS;

    [HideInInspector]
    public GameObject Main_Camera;
    private Camera_Cntr CC;

    //Slime
    [HideInInspector]
    public GameObject Slime_Defender;

    /// <summary>
    /// Together with Slime_Defender above, the eighteen unit fields from here to Slime_Hunter match
    /// one-to-one with the _Pad, Portrait_, Sprite_Portrait_ and Sprite_Portrait_..._Die groups
    /// below. Add or remove a unit in every group at once to keep that pattern.
    /// </summary>
    [HideInInspector]
    public GameObject Slime_Gunner;

    [HideInInspector]
    public GameObject Slime_Sniper;

    [HideInInspector]
    public GameObject Slime_Turreter;

    [HideInInspector]
    public GameObject Slime_Bomber;

    [HideInInspector]
    public GameObject Slime_Sworder;

    [HideInInspector]
    public GameObject Slime_Shotgunner;

    [HideInInspector]
    public GameObject Slime_AirStriker;

    [HideInInspector]
    public GameObject Slime_Archer;

    [HideInInspector]
    public GameObject Slime_RedArcher;

    [HideInInspector]
    public GameObject Slime_BigSworder;

    [HideInInspector]
    public GameObject Slime_GunSworder;

    [HideInInspector]
    public GameObject Slime_Sickler;

    [HideInInspector]
    public GameObject Slime_Axer;

    [HideInInspector]
    public GameObject Slime_Wizard;

    [HideInInspector]
    public GameObject Slime_Icer;

    [HideInInspector]
    public GameObject Slime_Ninja;

    [HideInInspector]
    public GameObject Slime_Hunter;

    /// <summary>
    /// Three general pads come first, followed by one pad per unit type in the same order as the
    /// slime fields above.
    /// </summary>
    private GameObject Right_Pad;
    private GameObject Move_Pad;
    private GameObject Jump_Pad;
    private GameObject Defender_Pad;
    private GameObject Gunner_Pad;
    private GameObject Sniper_Pad;
    private GameObject Turreter_Pad;
    private GameObject Bomber_Pad;
    private GameObject Sworder_Pad;
    private GameObject Shotgunner_Pad;
    private GameObject AirStriker_Pad;
    private GameObject Archer_Pad;
    private GameObject RedArcher_Pad;
    private GameObject BigSworder_Pad;
    private GameObject GunSworder_Pad;
    private GameObject Sickler_Pad;
    private GameObject Axer_Pad;
    private GameObject Wizard_Pad;
    private GameObject Icer_Pad;
    private GameObject Ninja_Pad;
    private GameObject Hunter_Pad;

    /// <summary>
    /// The three line positions each have a Top and Bottom object, matching the Slot_ strings and
    /// the "First" value of CurrentLine below.
    /// </summary>
    private GameObject First_Top;
    private GameObject First_Bottom;

    private GameObject Second_Top;
    private GameObject Second_Bottom;

    private GameObject Last_Top;
    private GameObject Last_Bottom;

    private GameObject UI;
    private Text Text_Pause_Count;
    private GameObject Screen_Puase_Menu;

    private GameObject Text_Music_Name;

    private GameObject Main_Canvas;
    private GameObject Middle_Canvas;
    private GameObject Front_Canvas;
    private GameObject Status_Canvas;

    /// <summary>
    /// Text_Combo_Count and Text_Combo_Class are UI Text components, separate from the int and
    /// string values they would display.
    /// </summary>
    private Text Text_Combo_Count;
    /// <summary>
    /// Combo_Count and MaxCombo both start at 0 as default ints.
    /// </summary>
    private int Combo_Count;
    private int MaxCombo;
    /// <summary>
    /// ComboTime and ComboDelay are ints, so any comparison between them uses whole numbers.
    /// ComboDelay starts at 2 and ComboTime at 0, so the two differ by 2 at the start.
    /// </summary>
    private int ComboTime;
    private int ComboDelay = 2;
    private Text Text_Combo_Class;
    /// <summary>
    /// Combo_Class starts at the single letter "D" and is held as a plain string, not an enum, so
    /// the type allows any text.
    /// </summary>
    private string Combo_Class = "D";

    private GameObject Button_Vibrate;
    private GameObject MasterAuidoButton;
    private AudioSource audioSource;

    /// <summary>
    /// The clip array is private and has no initializer, so it is null until code creates or
    /// assigns it.
    /// </summary>
    private AudioClip[] Music_Track;
    /// <summary>
    /// Public, non-hidden Sprite fields like these are set in the Inspector and are null until
    /// assigned there.
    /// </summary>
    public Sprite Master_Audio_On;
    public Sprite Master_Audio_Off;

    public Sprite Vibrate_On;
    public Sprite Vibrate_Off;

    /// <summary>
    /// Selected_Slimes and Selected_Slimes_Position are untyped ArrayLists. Entries come back as
    /// object and need a cast, duplicates and nulls are allowed, and nothing in the type keeps the
    /// two lists the same length.
    /// </summary>
    [HideInInspector]
    public ArrayList Selected_Slimes = new ArrayList();

    [HideInInspector]
    public ArrayList Selected_Slimes_Position = new ArrayList();

    [HideInInspector]
    public ArrayList arr = new ArrayList();

    /// <summary>
    /// Like the other _YN fields, this flag is a string starting at "N", not a bool, so a check
    /// must compare the exact text, including case.
    /// </summary>
    private string Restart_Doing_YN = "N";

    [HideInInspector]
    public string StageStatus = string.Empty;

    /// <summary>
    /// CurrentLine starts as "First", which matches the First_ prefix of the line objects and
    /// Portrait_FirstLine. No enum limits it, so the type accepts any string.
    /// </summary>
    [HideInInspector]
    public string CurrentLine = "First";

    /// <summary>
    /// Slot_Supporter plus six Slot_ strings, one for each Top and Bottom position of the three
    /// lines.
    /// </summary>
    private string Slot_Supporter;
    private string Slot_First_Top;
    private string Slot_Second_Top;
    private string Slot_Last_Top;
    private string Slot_First_Bottom;
    private string Slot_Second_Bottom;
    private string Slot_Last_Bottom;

    private GameObject Power_Slime;
    private GameObject System_Text_BG;
    private GameObject System_Text;
    private Text SystemInText;

    /// <summary>
    /// This is public and not hidden, so its value comes from the Inspector or the saved scene. It
    /// defaults to 0 if never set.
    /// </summary>
    public float CameraZoomSize;

    //Portrait
    private GameObject Portrait;
    /// <summary>
    /// One portrait object per unit type, with three more for the lines.
    /// </summary>
    private GameObject Portrait_Defender;
    private GameObject Portrait_Gunner;
    private GameObject Portrait_Sniper;
    private GameObject Portrait_Turreter;
    private GameObject Portrait_Bomber;
    private GameObject Portrait_Sworder;
    private GameObject Portrait_Shotgunner;
    private GameObject Portrait_AirStriker;
    private GameObject Portrait_Archer;
    private GameObject Portrait_RedArcher;
    private GameObject Portrait_BigSworder;
    private GameObject Portrait_GunSworder;
    private GameObject Portrait_Sickler;
    private GameObject Portrait_Axer;
    private GameObject Portrait_Wizard;
    private GameObject Portrait_Icer;
    private GameObject Portrait_Ninja;
    private GameObject Portrait_Hunter;

    private GameObject Portrait_FirstLine;
    private GameObject Portrait_SecondLine;
    private GameObject Portrait_LastLine;

    /// <summary>
    /// Each unit type has a normal portrait sprite here and a matching _Die sprite in the next
    /// group, eighteen pairs in all.
    /// </summary>
    public Sprite Sprite_Portrait_Defender;
    public Sprite Sprite_Portrait_Gunner;
    public Sprite Sprite_Portrait_Sniper;
    public Sprite Sprite_Portrait_Turreter;
    public Sprite Sprite_Portrait_Bomber;
    public Sprite Sprite_Portrait_Sworder;
    public Sprite Sprite_Portrait_Shotgunner;
    public Sprite Sprite_Portrait_AirStriker;
    public Sprite Sprite_Portrait_Archer;
    public Sprite Sprite_Portrait_RedArcher;
    public Sprite Sprite_Portrait_BigSworder;
    public Sprite Sprite_Portrait_GunSworder;
    public Sprite Sprite_Portrait_Sickler;
    public Sprite Sprite_Portrait_Axer;
    public Sprite Sprite_Portrait_Wizard;
    public Sprite Sprite_Portrait_Icer;
    public Sprite Sprite_Portrait_Ninja;
    public Sprite Sprite_Portrait_Hunter;

    public Sprite Sprite_Portrait_Defender_Die;
    public Sprite Sprite_Portrait_Gunner_Die;
    public Sprite Sprite_Portrait_Sniper_Die;
    public Sprite Sprite_Portrait_Turreter_Die;
    public Sprite Sprite_Portrait_Bomber_Die;
    public Sprite Sprite_Portrait_Sworder_Die;
    public Sprite Sprite_Portrait_Shotgunner_Die;
    public Sprite Sprite_Portrait_AirStriker_Die;
    public Sprite Sprite_Portrait_Archer_Die;
    public Sprite Sprite_Portrait_RedArcher_Die;
    public Sprite Sprite_Portrait_BigSworder_Die;
    public Sprite Sprite_Portrait_GunSworder_Die;
    public Sprite Sprite_Portrait_Sickler_Die;
    public Sprite Sprite_Portrait_Axer_Die;
    public Sprite Sprite_Portrait_Wizard_Die;
    public Sprite Sprite_Portrait_Icer_Die;
    public Sprite Sprite_Portrait_Ninja_Die;
    public Sprite Sprite_Portrait_Hunter_Die;

    /// <summary>
    /// Two sprites for one relay button, one for a next action and one for a restart action.
    /// </summary>
    public Sprite Sprite_Relay_Next_Button;
    public Sprite Sprite_Relay_Restart_Button;

    private GameObject Pause_Count;
    private GameObject ScreenShot;
    private GameObject Logo;
    private GameObject Pause_Chat;

    private GameObject Chat_Princess;
    private GameObject Chat_Princess_Center;

    /// <summary>
    /// NPCs is an array reference that starts null. It has to be assigned before its Length or
    /// elements are read.
    /// </summary>
    private GameObject[] NPCs;

    //Slime Control
    private Shield_Cntr SC;
    /// <summary>
    /// Controllers for each weapon type. Bow_Cntr and Scroll_Cntr each appear twice under different
    /// names, so the same component type is held through two separate references.
    /// </summary>
    private Sword_Cntr SWC;
    private Gun_Cntr GC;
    private Snipergun_Cntr S_SCC;
    private Turret_Cntr TRC;
    private Shotgun_Cntr SGC;
    private Bazooka_Cntr BZC;
    private Bow_Cntr BWC;
    private Bow_Cntr RBWC;
    private BigSword_Cntr BIGSWC;
    private GunSword_Cntr GUNSWC;
    private Sickle_Cntr SICKC;
    private Axe_Cntr AXC;
    private Scroll_Cntr SCROLLC;
    private Scroll_Cntr ICERSCROLLC;
    private Dot_Cntr DOTC;
    private Wall_Goal_Cntr WGC;

    /// <summary>
    /// Most unit types from here down keep a controller and four sliders: life, a resource bar, and
    /// a mini version of each.
    /// </summary>
    private Defender_Cntr DFC;
    private Slider Defender_Life_Slider;
    private Slider Defender_Shieldbar;
    private Slider Defender_Mini_Life_Slider;
    private Slider Defender_Mini_Shieldbar;

    private Gunner_Cntr GNC;
    private Slider Gunner_Life_Slider;
    private Slider Gunner_Bulletbar;
    private Slider Gunner_Mini_Life_Slider;
    private Slider Gunner_Mini_Bulletbar;

    private Sniper_Cntr S_SC;
    private Slider Sniper_Life_Slider;
    private Slider Sniper_Bulletbar;
    private Slider Sniper_Mini_Life_Slider;
    private Slider Sniper_Mini_Bulletbar;

    private Turreter_Cntr TRTC;
    private Slider Turreter_Life_Slider;
    private Slider Turreter_Bulletbar;
    private Slider Turreter_Mini_Life_Slider;
    private Slider Turreter_Mini_Bulletbar;

    private Bomber_Cntr BRC;
    private Slider Bomber_Life_Slider;
    private Slider Bomber_Bulletbar;
    private Slider Bomber_Mini_Life_Slider;
    private Slider Bomber_Mini_Bulletbar;

    private Sworder_Cntr SRC;
    private Slider Sworder_Life_Slider;
    private Slider Sword_Swordbar;
    private Slider Sworder_Mini_Life_Slider;
    private Slider Sword_Mini_Swordbar;

    private Shotgunner_Cntr STGNC;
    private Slider Shotgunner_Life_Slider;
    private Slider Shotgun_Bulletbar;
    private Slider Shotgunner_Mini_Life_Slider;
    private Slider Shotgun_Mini_Bulletbar;

    private AirStriker_Cntr AIRSTC;
    private Slider AirStriker_Life_Slider;
    private Slider Bazooka_Bulletbar;
    private Slider AirStriker_Mini_Life_Slider;
    private Slider Bazooka_Mini_Bulletbar;

    private Archer_Cntr ARCHC;
    private Slider Archer_Life_Slider;
    private Slider Bow_Bulletbar;
    private Slider Archer_Mini_Life_Slider;
    private Slider Bow_Mini_Bulletbar;

    private RedArcher_Cntr RARCHC;
    private Slider RedArcher_Life_Slider;
    private Slider RedBow_Bulletbar;
    private Slider RedArcher_Mini_Life_Slider;
    private Slider RedBow_Mini_Bulletbar;

    /// <summary>
    /// BigSworder has only the life slider and its mini copy, with no resource bar, unlike the
    /// other unit groups.
    /// </summary>
    private BigSworder_Cntr BIGSWRDER;
    private Slider BigSworder_Life_Slider;
    private Slider BigSworder_Mini_Life_Slider;

    private GunSworder_Cntr GUNSWRDER;
    private Slider GunSworder_Life_Slider;
    private Slider GunSworder_Mini_Life_Slider;
    private Slider GunSworder_Bulletbar;
    private Slider GunSworder_Mini_Bulletbar;

    private Sickler_Cntr SICKCER;
    private Slider Sickler_Life_Slider;
    private Slider Sickler_Mini_Life_Slider;
    private Slider Sickler_Ragebar;
    private Slider Sickler_Mini_Ragebar;

    private Axer_Cntr AXRC;
    private Slider Axer_Life_Slider;
    private Slider Axer_Mini_Life_Slider;
    private Slider Axer_Ragebar;
    private Slider Axer_Mini_Ragebar;

    private Wizard_Cntr WIZARDC;
    private Slider Wizard_Life_Slider;
    private Slider Wizard_Mini_Life_Slider;
    private Slider Wizard_Manabar;
    private Slider Wizard_Mini_Manabar;

    private Icer_Cntr ICERC;
    private Slider Icer_Life_Slider;
    private Slider Icer_Mini_Life_Slider;
    private Slider Icer_Manabar;
    private Slider Icer_Mini_Manabar;

    private Ninja_Cntr NINJAC;
    private Slider Ninja_Life_Slider;
    private Slider Ninja_Mini_Life_Slider;
    private Slider Ninja_Manabar;
    private Slider Ninja_Mini_Manabar;

    private Hunter_Cntr HUNTERC;
    private Slider Hunter_Life_Slider;
    private Slider Hunter_Mini_Life_Slider;
    private Slider Hunter_Manabar;
    private Slider Hunter_Mini_Manabar;

    /// <summary>
    /// Starts as an empty Hashtable. Its indexer returns null for a missing key, while Add throws
    /// on a duplicate key.
    /// </summary>
    private Hashtable HS = new Hashtable();

    //God Info
    private GameObject God;
    private GameObject God_Left;
    private GameObject God_Right;
    /// <summary>
    /// Enemy_God_No starts at -1. That lies outside the 0 to 56 numbering of the Sprite_God_
    /// fields, so the initial value names none of them.
    /// </summary>
    [HideInInspector]
    public int Enemy_God_No = -1;
    /// <summary>
    /// God_Chat_Doing_YN starts at "N" as a text flag.
    /// </summary>
    private string God_Chat_Doing_YN = "N";

    private GameObject Down_Chat;
    private Down_Chat_Cntr DOWNCHATC;

    private GameObject AdMob_Manager;
  
    /// <summary>
    /// resume_ing_YN starts at "N" as a text flag.
    /// </summary>
    private string resume_ing_YN = "N";
    private GameObject Status_God;

    /// <summary>
    /// HT_God_Sprite starts empty. Reading a missing key through the indexer yields null, not an
    /// exception, so a missing sprite entry appears only as a null Sprite.
    /// </summary>
    private Hashtable HT_God_Sprite = new Hashtable();

    /// <summary>
    /// Fifty-seven numbered god sprites, Sprite_God_0 through Sprite_God_56, each assigned in the
    /// Inspector. Their numbering runs from 0 to 56.
    /// </summary>
    public Sprite Sprite_God_0;
    public Sprite Sprite_God_1;
    public Sprite Sprite_God_2;
    public Sprite Sprite_God_3;
    public Sprite Sprite_God_4;
    public Sprite Sprite_God_5;
    public Sprite Sprite_God_6;
    public Sprite Sprite_God_7;
    public Sprite Sprite_God_8;
    public Sprite Sprite_God_9;
    public Sprite Sprite_God_10;
    public Sprite Sprite_God_11;
    public Sprite Sprite_God_12;
    public Sprite Sprite_God_13;
    public Sprite Sprite_God_14;
    public Sprite Sprite_God_15;
    public Sprite Sprite_God_16;
    public Sprite Sprite_God_17;
    public Sprite Sprite_God_18;
    public Sprite Sprite_God_19;
    public Sprite Sprite_God_20;
    public Sprite Sprite_God_21;
    public Sprite Sprite_God_22;
    public Sprite Sprite_God_23;
    public Sprite Sprite_God_24;
    public Sprite Sprite_God_25;
    public Sprite Sprite_God_26;
    public Sprite Sprite_God_27;
    public Sprite Sprite_God_28;
    public Sprite Sprite_God_29;
    public Sprite Sprite_God_30;
    public Sprite Sprite_God_31;
    public Sprite Sprite_God_32;
    public Sprite Sprite_God_33;
    public Sprite Sprite_God_34;
    public Sprite Sprite_God_35;
    public Sprite Sprite_God_36;
    public Sprite Sprite_God_37;
    public Sprite Sprite_God_38;
    public Sprite Sprite_God_39;
    public Sprite Sprite_God_40;
    public Sprite Sprite_God_41;
    public Sprite Sprite_God_42;
    public Sprite Sprite_God_43;
    public Sprite Sprite_God_44;
    public Sprite Sprite_God_45;
    public Sprite Sprite_God_46;
    public Sprite Sprite_God_47;
    public Sprite Sprite_God_48;
    public Sprite Sprite_God_49;
    public Sprite Sprite_God_50;
    public Sprite Sprite_God_51;
    public Sprite Sprite_God_52;
    public Sprite Sprite_God_53;
    public Sprite Sprite_God_54;
    public Sprite Sprite_God_55;
    public Sprite Sprite_God_56;

    /// <summary>
    /// HT_Slime_Sprite starts empty and follows the same Hashtable rules as HT_God_Sprite: null for
    /// a missing key, and an exception on Add with a duplicate key.
    /// </summary>
    private Hashtable HT_Slime_Sprite = new Hashtable();

    private Slider Slider_Audio_Volume;
    private GameObject Menu_Canvas;
    private GameObject Mission_Completed;

    /// <summary>
    /// Wave_Time_Max and Wave_Time both start at 40, so they are equal at first. A ratio of
    /// Wave_Time to Wave_Time_Max starts at 1, and would read 0.5 at 20. Being serialized public
    /// fields, a saved scene value can override either one.
    /// </summary>
    [HideInInspector]
    public float Wave_Time_Max = 40;

    [HideInInspector]
    public float Wave_Time = 40;

    private GameObject Wave_Timer;
    private Text Timer_Text;

    private GameObject Wall_First_Line;
    private Enemy_Wall_Cntr EWC;

    /// <summary>
    /// Guide_Doing_YN is public, so other scripts can read or set this text flag. It starts at "N".
    /// </summary>
    [HideInInspector]
    public string Guide_Doing_YN = "N";
    private GameObject Button_Guide_Window;
    private GameObject Button_Question;
    private GameObject Button_pause;
    private GameObject BG_Word_Canvas;
    private GameObject Class_Guide;

    /// <summary>
    /// StageLoding_YN is a private text flag that starts at "N".
    /// </summary>
    private string StageLoding_YN = "N";

    /// <summary>
    /// HT_Stage_Damage starts empty, and its keys and values are untyped objects that need a cast
    /// when read.
    /// </summary>
    private Hashtable HT_Stage_Damage = new Hashtable();

    /// <summary>
    /// Arr_Ani is an untyped list that starts empty.
    /// </summary>
    private ArrayList Arr_Ani = new ArrayList();

    /// <summary>
    /// Both fields are floats, so fractional amounts such as frame deltas add without rounding.
    /// Enemy_AirStrike_Time starts at 0, 30 below Enemy_AirStrike_Delay.
    /// </summary>
    private float Enemy_AirStrike_Delay = 30f;
    private float Enemy_AirStrike_Time = 0f;

    /// <summary>
    /// Lang_Manager is a scene object reference, held separately from a typed Lang_Manager
    /// component field.
    /// </summary>
    private GameObject Lang_Manager;
    private Lang_Manager LC;

    /// <summary>
    /// ReStarted_YN has no initializer here, unlike the other _YN flags. Its starting value depends
    /// on what Unity serializes for it.
    /// </summary>
    [HideInInspector]
    public string ReStarted_YN;

    private GameObject Relay_Wait_Point;
    private GameObject Result_Rank;

    /// <summary>
    /// Written with System.String, the same type as string. These two fields are public and not
    /// hidden, so they appear and can be edited in the Inspector.
    /// </summary>
    public String Duo_Slot_First_Top;
    public String Duo_Slot_First_Bottom;

    /// <summary>
    /// MedalAndTeamExpResultEnd starts at "N" as a private text flag.
    /// </summary>
    private string MedalAndTeamExpResultEnd = "N";
}
