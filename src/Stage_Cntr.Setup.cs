/*
 * Sets up a stage scene in three steps. Awake finds the scene objects by name and path and stores
 * them in fields, fills two sprite tables keyed by strings, sets the pause-menu toggles from saved
 * prefs and, in Control play, chooses the enemy god. Start uses those fields: it records and
 * updates the restart flag, resets the stage, sets up audio, restarts the combo and party-slider
 * coroutines, and charges medals and gems for Relay or Duo play. Update passes each Escape key
 * release to Escape. Awake must run before Start, because Start hides some objects that Awake can
 * only find while they are still active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour
{
  /// <summary>
  /// Every lookup here fails hard. When GameObject.Find or Transform.Find finds no match it returns
  /// null, and the chained .gameObject or GetComponent then throws a NullReferenceException.
  /// Renaming or moving any of these scene objects will therefore break Awake.
  /// </summary>
  void Awake()
  {
    Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
    LC = Lang_Manager.GetComponent<Lang_Manager>();
    World_Canvas = GameObject.Find("World_Canvas");

    // Each key is the exact name of its sprite field, numbered 0 through 53, so there are 54
    // entries. A lookup must build that same string: god 46 uses "Sprite_God_46".
    HT_God_Sprite.Add("Sprite_God_0",Sprite_God_0);
    HT_God_Sprite.Add("Sprite_God_1",Sprite_God_1);
    HT_God_Sprite.Add("Sprite_God_2",Sprite_God_2);
    HT_God_Sprite.Add("Sprite_God_3",Sprite_God_3);
    HT_God_Sprite.Add("Sprite_God_4",Sprite_God_4);
    HT_God_Sprite.Add("Sprite_God_5",Sprite_God_5);
    HT_God_Sprite.Add("Sprite_God_6",Sprite_God_6);
    HT_God_Sprite.Add("Sprite_God_7",Sprite_God_7);
    HT_God_Sprite.Add("Sprite_God_8",Sprite_God_8);
    HT_God_Sprite.Add("Sprite_God_9",Sprite_God_9);
    HT_God_Sprite.Add("Sprite_God_10",Sprite_God_10);
    HT_God_Sprite.Add("Sprite_God_11",Sprite_God_11);
    HT_God_Sprite.Add("Sprite_God_12",Sprite_God_12);
    HT_God_Sprite.Add("Sprite_God_13",Sprite_God_13);
    HT_God_Sprite.Add("Sprite_God_14",Sprite_God_14);
    HT_God_Sprite.Add("Sprite_God_15",Sprite_God_15);
    HT_God_Sprite.Add("Sprite_God_16",Sprite_God_16);
    HT_God_Sprite.Add("Sprite_God_17",Sprite_God_17);
    HT_God_Sprite.Add("Sprite_God_18",Sprite_God_18);
    HT_God_Sprite.Add("Sprite_God_19",Sprite_God_19);
    HT_God_Sprite.Add("Sprite_God_20",Sprite_God_20);
    HT_God_Sprite.Add("Sprite_God_21",Sprite_God_21);
    HT_God_Sprite.Add("Sprite_God_22",Sprite_God_22);
    HT_God_Sprite.Add("Sprite_God_23",Sprite_God_23);
    HT_God_Sprite.Add("Sprite_God_24",Sprite_God_24);
    HT_God_Sprite.Add("Sprite_God_25",Sprite_God_25);
    HT_God_Sprite.Add("Sprite_God_26",Sprite_God_26);
    HT_God_Sprite.Add("Sprite_God_27",Sprite_God_27);
    HT_God_Sprite.Add("Sprite_God_28",Sprite_God_28);
    HT_God_Sprite.Add("Sprite_God_29",Sprite_God_29);
    HT_God_Sprite.Add("Sprite_God_30",Sprite_God_30);
    HT_God_Sprite.Add("Sprite_God_31",Sprite_God_31);
    HT_God_Sprite.Add("Sprite_God_32",Sprite_God_32);
    HT_God_Sprite.Add("Sprite_God_33",Sprite_God_33);
    HT_God_Sprite.Add("Sprite_God_34",Sprite_God_34);
    HT_God_Sprite.Add("Sprite_God_35",Sprite_God_35);
    HT_God_Sprite.Add("Sprite_God_36",Sprite_God_36);
    HT_God_Sprite.Add("Sprite_God_37",Sprite_God_37);
    HT_God_Sprite.Add("Sprite_God_38",Sprite_God_38);
    HT_God_Sprite.Add("Sprite_God_39",Sprite_God_39);
    HT_God_Sprite.Add("Sprite_God_40",Sprite_God_40);
    HT_God_Sprite.Add("Sprite_God_41",Sprite_God_41);
    HT_God_Sprite.Add("Sprite_God_42",Sprite_God_42);
    HT_God_Sprite.Add("Sprite_God_43",Sprite_God_43);
    HT_God_Sprite.Add("Sprite_God_44",Sprite_God_44);
    HT_God_Sprite.Add("Sprite_God_45",Sprite_God_45);
    HT_God_Sprite.Add("Sprite_God_46",Sprite_God_46);
    HT_God_Sprite.Add("Sprite_God_47",Sprite_God_47);
    HT_God_Sprite.Add("Sprite_God_48",Sprite_God_48);
    HT_God_Sprite.Add("Sprite_God_49",Sprite_God_49);
    HT_God_Sprite.Add("Sprite_God_50",Sprite_God_50);
    HT_God_Sprite.Add("Sprite_God_51",Sprite_God_51);
    HT_God_Sprite.Add("Sprite_God_52",Sprite_God_52);
    HT_God_Sprite.Add("Sprite_God_53",Sprite_God_53);

     // Eighteen class portraits are registered here, and each has a "_Die" twin added below, for
     // 36 keys in total. The class order matches the pad and portrait lookups further down.
     HT_Slime_Sprite.Add("Sprite_Portrait_Defender",Sprite_Portrait_Defender);
     HT_Slime_Sprite.Add("Sprite_Portrait_Gunner",Sprite_Portrait_Gunner);
     HT_Slime_Sprite.Add("Sprite_Portrait_Sniper",Sprite_Portrait_Sniper);
     HT_Slime_Sprite.Add("Sprite_Portrait_Turreter",Sprite_Portrait_Turreter);
     HT_Slime_Sprite.Add("Sprite_Portrait_Bomber",Sprite_Portrait_Bomber);
     HT_Slime_Sprite.Add("Sprite_Portrait_Sworder",Sprite_Portrait_Sworder);
     HT_Slime_Sprite.Add("Sprite_Portrait_Shotgunner",Sprite_Portrait_Shotgunner);
     HT_Slime_Sprite.Add("Sprite_Portrait_AirStriker",Sprite_Portrait_AirStriker);
     HT_Slime_Sprite.Add("Sprite_Portrait_Archer",Sprite_Portrait_Archer);
     HT_Slime_Sprite.Add("Sprite_Portrait_RedArcher",Sprite_Portrait_RedArcher);
     HT_Slime_Sprite.Add("Sprite_Portrait_BigSworder",Sprite_Portrait_BigSworder);
     HT_Slime_Sprite.Add("Sprite_Portrait_GunSworder", Sprite_Portrait_GunSworder);
    HT_Slime_Sprite.Add("Sprite_Portrait_Sickler", Sprite_Portrait_Sickler);
    HT_Slime_Sprite.Add("Sprite_Portrait_Axer", Sprite_Portrait_Axer);
     HT_Slime_Sprite.Add("Sprite_Portrait_Wizard",Sprite_Portrait_Wizard);
     HT_Slime_Sprite.Add("Sprite_Portrait_Icer",Sprite_Portrait_Icer);
     HT_Slime_Sprite.Add("Sprite_Portrait_Ninja",Sprite_Portrait_Ninja);
     HT_Slime_Sprite.Add("Sprite_Portrait_Hunter",Sprite_Portrait_Hunter);

     // Each death variant is keyed by its class's living key with "_Die" appended. A caller can
     // switch a portrait to its dead state by adding that suffix.
     HT_Slime_Sprite.Add("Sprite_Portrait_Defender_Die",Sprite_Portrait_Defender_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Gunner_Die",Sprite_Portrait_Gunner_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Sniper_Die",Sprite_Portrait_Sniper_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Turreter_Die",Sprite_Portrait_Turreter_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Bomber_Die",Sprite_Portrait_Bomber_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Sworder_Die",Sprite_Portrait_Sworder_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Shotgunner_Die",Sprite_Portrait_Shotgunner_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_AirStriker_Die",Sprite_Portrait_AirStriker_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Archer_Die",Sprite_Portrait_Archer_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_RedArcher_Die",Sprite_Portrait_RedArcher_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_BigSworder_Die",Sprite_Portrait_BigSworder_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_GunSworder_Die", Sprite_Portrait_GunSworder_Die);
    HT_Slime_Sprite.Add("Sprite_Portrait_Sickler_Die", Sprite_Portrait_Sickler_Die);
    HT_Slime_Sprite.Add("Sprite_Portrait_Axer_Die", Sprite_Portrait_Axer_Die);
    HT_Slime_Sprite.Add("Sprite_Portrait_Wizard_Die",Sprite_Portrait_Wizard_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Icer_Die",Sprite_Portrait_Icer_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Ninja_Die",Sprite_Portrait_Ninja_Die);
     HT_Slime_Sprite.Add("Sprite_Portrait_Hunter_Die",Sprite_Portrait_Hunter_Die);

     Manager = GameObject.Find("Manager");

     // Item_Manager, AirStrike_Manager and the other managers are children of "Manager", so they
     // are found relative to it. Party_Manager is found globally by name.
     Item_Manager = Manager.transform.FindChild("Item_Manager").gameObject;
     ITEM_MANAGER_C = Item_Manager.GetComponent<Item_Manager_Cntr>();

     AirStrike_Manager = Manager.transform.FindChild("AirStrike_Manager").gameObject;

     Party_Manager = GameObject.Find("Party_Manager");

    Medal_Manager = Manager.transform.FindChild("Medal_Manager").gameObject;
    Ani_Manager = Manager.transform.FindChild("Ani_Manager").gameObject;
    Music_Manager = Manager.transform.FindChild("Music_Manager").gameObject;
    Sound_Manager = Manager.transform.FindChild("Sound_Manager").gameObject;
    Wave_Manager = Manager.transform.FindChild("Wave_Manager").gameObject;
    Blood_Manager =Manager.transform.FindChild("Blood_Manager").gameObject;
    GPGS = Manager.transform.FindChild("GPGS").gameObject;

    Main_Camera = GameObject.Find("Main_Camera").gameObject;
    CC = Main_Camera.GetComponent<Camera_Cntr>();
    Wall_Goal =  GameObject.Find("Wall_Goal");
    WGC = Wall_Goal.GetComponent<Wall_Goal_Cntr>();
    Right_Pad =  GameObject.Find("Right_Pad");
    Move_Pad =  GameObject.Find("Move_Pad");
    // All class pads and the jump pad sit under Right_Pad. There is one pad for each of the 18
    // classes in the sprite table.
    Jump_Pad = Right_Pad.transform.FindChild("Jump_Pad").gameObject;
    Defender_Pad = Right_Pad.transform.FindChild("Defender_Pad").gameObject;
    Gunner_Pad = Right_Pad.transform.FindChild("Gunner_Pad").gameObject;
    Sniper_Pad = Right_Pad.transform.FindChild("Sniper_Pad").gameObject;
    Turreter_Pad = Right_Pad.transform.FindChild("Turreter_Pad").gameObject;
    Bomber_Pad = Right_Pad.transform.FindChild("Bomber_Pad").gameObject;
    Sworder_Pad = Right_Pad.transform.FindChild("Sworder_Pad").gameObject;
    Shotgunner_Pad = Right_Pad.transform.FindChild("Shotgunner_Pad").gameObject;
    AirStriker_Pad = Right_Pad.transform.FindChild("AirStriker_Pad").gameObject;
    Archer_Pad = Right_Pad.transform.FindChild("Archer_Pad").gameObject;
    RedArcher_Pad = Right_Pad.transform.FindChild("RedArcher_Pad").gameObject;
    BigSworder_Pad = Right_Pad.transform.FindChild("BigSworder_Pad").gameObject;
    GunSworder_Pad = Right_Pad.transform.FindChild("GunSworder_Pad").gameObject;
    Sickler_Pad = Right_Pad.transform.FindChild("Sickler_Pad").gameObject;
    Axer_Pad = Right_Pad.transform.FindChild("Axer_Pad").gameObject;
    Wizard_Pad = Right_Pad.transform.FindChild("Wizard_Pad").gameObject;
    Icer_Pad = Right_Pad.transform.FindChild("Icer_Pad").gameObject;
    Ninja_Pad = Right_Pad.transform.FindChild("Ninja_Pad").gameObject;
    Hunter_Pad = Right_Pad.transform.FindChild("Hunter_Pad").gameObject;

    // Each spawn point is found along a path under Slime_Start_Point: First, Second or Last, then
    // Top or Bottom. The relay wait point is its own Relay/Point child.
    First_Top = GameObject.Find("Slime_Start_Point").transform.Find("First").transform.Find("Top").gameObject;
    First_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("First").transform.Find("Bottom").gameObject;
    Second_Top = GameObject.Find("Slime_Start_Point").transform.Find("Second").transform.Find("Top").gameObject;
    Second_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("Second").transform.Find("Bottom").gameObject;
    Last_Top = GameObject.Find("Slime_Start_Point").transform.Find("Last").transform.Find("Top").gameObject;
    Last_Bottom = GameObject.Find("Slime_Start_Point").transform.Find("Last").transform.Find("Bottom").gameObject;
    Relay_Wait_Point = GameObject.Find("Slime_Start_Point").transform.Find("Relay").transform.Find("Point").gameObject;

    // Reads the track list from Music_Manager_Cntr now, so Music_Manager must already hold that
    // component when Awake runs.
    Music_Track=Music_Manager.GetComponent<Music_Manager_Cntr>().Music_Track;

    audioSource = GameObject.Find("Main_Bgm").GetComponent<AudioSource>();

    MasterAuidoButton = GameObject.Find("Button_Master_Audio");

    Status_Canvas = GameObject.Find("Status_Canvas");
    Main_Canvas = GameObject.Find("Main_Canvas");
    Menu_Canvas = GameObject.Find("Menu_Canvas");
    Middle_Canvas = GameObject.Find("Middle_Canvas");
    Front_Canvas = GameObject.Find("Front_Canvas");
    // The pause menu has to be found here while it is still active. GameObject.Find ignores
    // inactive objects, and Start later deactivates this menu.
    Screen_Puase_Menu = GameObject.Find("Screen_Puase_Menu");
    Front_Canvas = GameObject.Find("Front_Canvas");
    UI = Status_Canvas.transform.FindChild("UI").gameObject;
    Text_Music_Name = Screen_Puase_Menu.transform.FindChild("Text_Music_Name").gameObject;

    // Pause_Count is found under Main_Canvas and its Text is kept for later updates. Start hides
    // it right away.
    Pause_Count =Main_Canvas.transform.FindChild("Pause_Count").gameObject;
    Text_Pause_Count = Pause_Count.GetComponent<Text>();

    // The combo texts, the system text and its background, and Power_Slime all sit under
    // Status_Canvas/UI.
    Text_Combo_Count =UI.transform.FindChild("Combo_Count").GetComponent<Text>();
    Text_Combo_Class =UI.transform.FindChild("Combo_Class").GetComponent<Text>();
    System_Text = UI.transform.FindChild("System_Text").gameObject;
    System_Text_BG = UI.transform.FindChild("System_Text_BG").gameObject;
    Power_Slime = UI.transform.FindChild("Power_Slime").gameObject;

    SystemInText = System_Text.GetComponent<Text>();

    Portrait = GameObject.Find("Portraits");
    // Each portrait is the child named for its class with "_Level_1" appended.
    Portrait_Defender = Portrait.transform.FindChild("Defender_Level_1").gameObject;
    Portrait_Gunner = Portrait.transform.FindChild("Gunner_Level_1").gameObject;
    Portrait_Sniper = Portrait.transform.FindChild("Sniper_Level_1").gameObject;
    Portrait_Turreter = Portrait.transform.FindChild("Turreter_Level_1").gameObject;
    Portrait_Bomber = Portrait.transform.FindChild("Bomber_Level_1").gameObject;
    Portrait_Sworder = Portrait.transform.FindChild("Sworder_Level_1").gameObject;
    Portrait_Shotgunner = Portrait.transform.FindChild("Shotgunner_Level_1").gameObject;
    Portrait_AirStriker = Portrait.transform.FindChild("AirStriker_Level_1").gameObject;
    Portrait_Archer = Portrait.transform.FindChild("Archer_Level_1").gameObject;
    Portrait_RedArcher = Portrait.transform.FindChild("RedArcher_Level_1").gameObject;
    Portrait_BigSworder = Portrait.transform.FindChild("BigSworder_Level_1").gameObject;
    Portrait_GunSworder = Portrait.transform.FindChild("GunSworder_Level_1").gameObject;
    Portrait_Sickler = Portrait.transform.FindChild("Sickler_Level_1").gameObject;
    Portrait_Axer = Portrait.transform.FindChild("Axer_Level_1").gameObject;
    Portrait_Wizard = Portrait.transform.FindChild("Wizard_Level_1").gameObject;
    Portrait_Icer = Portrait.transform.FindChild("Icer_Level_1").gameObject;
    Portrait_Ninja = Portrait.transform.FindChild("Ninja_Level_1").gameObject;
    Portrait_Hunter = Portrait.transform.FindChild("Hunter_Level_1").gameObject;

    Portrait_FirstLine = GameObject.Find("Portrait_FirstLine");
    Portrait_SecondLine = GameObject.Find("Portrait_SecondLine");
    Portrait_LastLine = GameObject.Find("Portrait_LastLine");


    // 튜토리얼 이펙트, 쉐이크 설정에 따른 토글온 오프 확인
    if (ObscuredPrefs.GetInt("EffectDown") > 0)
    {
      // A stored value above zero turns the toggle on, and zero or a negative value turns it off.
      // Setting isOn raises the toggle's onValueChanged event whenever the value changes, so any
      // listener wired to it runs during Awake.
      Screen_Puase_Menu.transform.FindChild("Toggle_Effect").GetComponent<Toggle>().isOn = true;
    }
    else
    {
      Screen_Puase_Menu.transform.FindChild("Toggle_Effect").GetComponent<Toggle>().isOn = false;
    }

    if (ObscuredPrefs.GetInt("BiveDown") > 0)
    {
      // The same rule applies to the vibration toggle, using the "BiveDown" key.
      Screen_Puase_Menu.transform.FindChild("Toggle_Vibe").GetComponent<Toggle>().isOn = true;
    }
    else
    {
      Screen_Puase_Menu.transform.FindChild("Toggle_Vibe").GetComponent<Toggle>().isOn = false;
    }
    ScreenShot = GameObject.Find("VSSHARE");
    Logo = GameObject.Find("Logo");
    Pause_Chat = Menu_Canvas.transform.FindChild("Pause_Chat").gameObject;
    Chat_Princess = Menu_Canvas.transform.FindChild("Chat_Princess").gameObject;
    Chat_Princess_Center = Menu_Canvas.transform.FindChild("Chat_Princess_Center").gameObject;
    Down_Chat = Front_Canvas.transform.FindChild("Down_Chat").gameObject;
    // The Down_Chat_Cntr component is kept so later code can drive the bottom chat without looking
    // it up again.
    DOWNCHATC = Down_Chat.GetComponent<Down_Chat_Cntr>();

    God = Front_Canvas.transform.FindChild("God").gameObject;
    God_Left = God.transform.FindChild("God_Left").gameObject;
    God_Right = God.transform.FindChild("God_Right").gameObject;
    // Status_God is a different object from the God found under Front_Canvas just above. It is
    // looked up again by name under Status_Canvas.
    Status_God = GameObject.Find("Status_Canvas").transform.FindChild("God").gameObject;

    AdMob_Manager = GameObject.Find("AdMob_Manager");
    Button_Vibrate = Screen_Puase_Menu.transform.FindChild("Button_Vibrate").gameObject;
    Slider_Audio_Volume = Screen_Puase_Menu.transform.FindChild("Slider_Audio_Volume").GetComponent<Slider>();
    Menu_Canvas = GameObject.Find("Menu_Canvas").gameObject;
    Mission_Completed = Menu_Canvas.transform.FindChild("Mission_Completed").gameObject;

    Wave_Timer = UI.transform.FindChild("Wave_Timer").gameObject;
    Timer_Text = Wave_Timer.transform.FindChild("Timer_Text").GetComponent<Text>();
    Wall_First_Line = GameObject.Find("Wall_First_Line");
    // Enemy_Wall_Cntr is read from Wall_First_Line, so that object must carry the component.
    EWC = Wall_First_Line.GetComponent<Enemy_Wall_Cntr>();
    
    Button_Guide_Window = Middle_Canvas.transform.FindChild("Button_Guide_Window").gameObject;
    Button_pause = Main_Canvas.transform.FindChild("Button_pause").gameObject;
    Button_Question = Main_Canvas.transform.FindChild("Button_Question").gameObject;

    BG_Word_Canvas = World_Canvas.transform.FindChild("BG_Word_Canvas").gameObject;
    Class_Guide = Front_Canvas.transform.FindChild("Class_Guide").gameObject;

    // Called with integer arguments, this overload excludes its upper bound, so the delay is a
    // whole number from 20 to 39.
    Enemy_AirStrike_Delay = Random.RandomRange(20,40)   ;

    // The enemy god is chosen only in Control play. Other play types leave Enemy_God_No as it is
    // here.
    if(ObscuredPrefs.GetString("PlayType").Equals("Control"))
    {
      // On the first hidden god stage, while God_45_YN is not "Y", nothing is assigned and
      // Enemy_God_No keeps its existing value.
      if(ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0)&&(!ObscuredPrefs.GetString("God_45_YN").Equals("Y")))
      {}
      else if(ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1)&&!ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
      {
        // On the second hidden god stage, while God_46_YN is not "Y", god 46 is forced. Once that
        // flag is "Y", the stage falls through to a random god like any other stage.
        Enemy_God_No = 46;
      }
      else{
    // This branch runs for every other stage, and for either hidden stage once its flag is "Y".
    RandomEnemyGod();
      }    
  }

  }
    void Start()
    {
    // Submits the score through the GPGS component found under Manager in Awake.
    GPGS.GetComponent<GPGS>().SendScoreBoard();
    //--- 로비에서 스타트를 했는지 확인하고 했을 경우 NO
    ReStarted_YN = ObscuredPrefs.GetString("ReStarted_YN");
    // The old value is read first and then overwritten with "Y". ReStarted_YN therefore holds
    // whatever the previous load left, and every later load sees "Y" unless other code resets it.
    ObscuredPrefs.SetString("ReStarted_YN","Y");
      UI.transform.FindChild("Stage_Text").GetComponent<Text>().text = ObscuredPrefs.GetInt("Selected_Stage").ToString();
      // SendMessage calls a method named ZoomTo on the camera's components. By default it reports
      // an error if none of them has that method.
      Main_Camera.SendMessage("ZoomTo",CameraZoomSize);
      ResetStage();
    SetAudioListener();
    MusicSetting();
    // Both are hidden only after Awake has stored references to them, so they can still be shown
    // later.
    Pause_Count.SetActive(false);
    Screen_Puase_Menu.SetActive(false);
    if ( ObscuredPrefs.GetString("PlayType").Equals("Control"))
    {
      // Portrait layout runs only in Control play, just as the enemy god choice does in Awake.
      AllPortraitPositionSetting();
    }
    Text_Combo_Count.enabled = false;
    Text_Combo_Class.enabled = false;
    // This stops every coroutine on this component, including any the calls above may have
    // started. Then the combo loop starts fresh. Both coroutines are started by name so
    // StopCoroutine can stop them by name.
    StopAllCoroutines();
    StartCoroutine("IE_Combo");
    // timeScale carries over between scene loads. Resetting it here makes sure a stage loaded
    // while the game was paused at 0 does not stay frozen.
    Time.timeScale = 1;
    Restart_Doing_YN = "N";
    StartCoroutine("IE_SetPartySlider");
    SetGodStatus();
    Button_Guide_Window.SetActive(false);
    // In the tutorial, the question button is hidden.
    if( ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y") )
    {
    Button_Question.SetActive(false);
    }
    if ( ObscuredPrefs.GetString("Tuto_Doing_YN") != "Y")
    {
    // The god intro plays only outside the tutorial. In the tutorial, the camera is told to go
    // straight to the party position and the GotoPosition_YN flag is cleared.
    StartCoroutine("IE_ShowGod");
    }
    else
    {
    CC.PositionToParty_YN = "Y";
    ObscuredPrefs.SetString("GotoPosition_YN","N");
    }
    // The ad manager is prepared through SendMessage, so it must have a ReadyAdMob method.
    AdMob_Manager.SendMessage("ReadyAdMob");
    SetVibrateButton();
    AudioSliderSetting();

    AudioVolumeSetting();
    StageResultDataReset();

    // The timer text starts at Wave_Time, but the timer itself stays hidden until something shows
    // it.
    Timer_Text.text=  Wave_Time.ToString();
    Wave_Timer.gameObject.SetActive(false);
    Class_Guide.SetActive(false);
    if(ObscuredPrefs.GetString("PlayType").Equals("Relay") )
    {
      // The medal cost grows with the stage: stage 5 with a price of 10 removes 50 medals. The gem
      // cost is a fixed count. This charge runs on every Start in Relay play, whatever
      // ReStarted_YN held.
      ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - (ObscuredPrefs.GetInt("Selected_Stage")*Data_Manager_Cntr.Relay_Price_Int ));
      ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") -Data_Manager_Cntr.Relay_Price_Diamond_Count );

      // Relay play switches the Restart and Next buttons on the result screen, and the pause
      // menu's Restart button, to the relay sprites.
      Mission_Completed.transform.FindChild("Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
      Mission_Completed.transform.FindChild("Next").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Next_Button;

      Screen_Puase_Menu.transform.FindChild("Button_Restart").gameObject.GetComponent<Image>().sprite =  Sprite_Relay_Restart_Button;
    }

    if ( ObscuredPrefs.GetString("PlayType").Equals("Duo") )
    {
      // Duo play charges the same way as Relay, using the Duo prices. It also uses the relay
      // button sprites.
      ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - (ObscuredPrefs.GetInt("Selected_Stage")*Data_Manager_Cntr.Duo_Price_Int ));
       ObscuredPrefs.SetInt("Gem_Count", ObscuredPrefs.GetInt("Gem_Count") -Data_Manager_Cntr.Duo_Price_Diamond_Count );

       Mission_Completed.transform.FindChild("Restart").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Restart_Button;
      Mission_Completed.transform.FindChild("Next").gameObject.GetComponent<Image>().sprite = Sprite_Relay_Next_Button;

       Screen_Puase_Menu.transform.FindChild("Button_Restart").gameObject.GetComponent<Image>().sprite =  Sprite_Relay_Restart_Button;
    }
    // Result_Rank is looked up under Mission_Completed at the end of Start.
    Result_Rank = Mission_Completed.transform.FindChild("Result_Rank").gameObject;

    }

    void Update ()
    {
      // On Android, Unity maps the back button to KeyCode.Escape, so the hardware back key also
      // reaches Escape.
      if(Input.GetKeyUp(KeyCode.Escape))
      {
        Escape();
      }
    }
}
