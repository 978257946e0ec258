/*
 * Holds the per-instance state of a Unity MonoBehaviour: sprites assigned in the Inspector, string
 * flags, counters, two untyped collections, and references to scene GameObjects, UI Text
 * components and an AudioSource. Because the class is partial, every field here is shared state
 * for all of its methods. Unity serializes public fields, so values saved in a scene or prefab
 * replace the initializers written here. Private fields without SerializeField are not serialized.
 * They keep their initializer, or the C# default of null or 0, until code assigns them.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Built with new when Unity constructs the component, which happens before Awake. It is
    /// private and not serialized, so each instance of this component holds its own object and
    /// never one restored from the scene.
    /// </summary>
    Data_Manager_Cntr DMC = new Data_Manager_Cntr();
    /// <summary>
    /// Public, so this field is serialized and editable in the Inspector. A value saved on the
    /// component takes precedence over this empty initializer.
    /// </summary>
    public string SelectedPortrait = string.Empty;
    private GameObject Front_Canvas;
    private AudioSource audioSource;
    /// <summary>
    /// Starts as "First" only on newly added components. An instance already saved in a scene keeps
    /// its stored value even if this initializer is changed, so the Inspector value is the real
    /// starting state.
    /// </summary>
    public string Current_State = "First";
    private GameObject Manager;
    /// <summary>
    /// This GameObject field has the same name as the Lang_Manager type used by LC below. Where the
    /// name appears as a type, such as in a declaration or a generic argument, it means the class.
    /// In an expression inside this class it resolves to this field.
    /// </summary>
    private GameObject Lang_Manager;
    /// <summary>
    /// Typed as the Lang_Manager component class, unlike the GameObject field of the same name
    /// above.
    /// </summary>
    private Lang_Manager LC;
    private GameObject God_Manager;
    private GameObject Shop_Manager;
    private GameObject Levelup_Manager;
    private GameObject Common_Manager;
    /// <summary>
    /// Holds a Levelup_Manager_Cntr component reference, kept separate from the Levelup_Manager
    /// GameObject field.
    /// </summary>
    private Levelup_Manager_Cntr LEVELUPMANAGER_C;
    private GameObject Enhance_Manager;
    private GameObject Screen_Stage;
    private GameObject Screen_Levelup;
    private GameObject Screen_Position;
    private GameObject Screen_Baby;
    private GameObject Screen_Boss;
    private GameObject Screen_Enhance;
    private GameObject Screen_God;
    private GameObject Screen_Shop;
    /// <summary>
    /// HideInInspector hides Current_Screen but does not stop Unity from serializing it. The stored
    /// value cannot be edited by hand and persists per instance, so changing "Position" here only
    /// affects components added afterwards.
    /// </summary>
    [HideInInspector]
    public string Current_Screen = "Position";
    private GameObject Button_Position;
    private GameObject Button_Upgrade;
    private GameObject Button_Baby;
    private GameObject Button_Boss;
    private GameObject Main_Menu_Button;
    /// <summary>
    /// Eighteen sprite pairs follow, one per unit name, each a plain sprite and then its _Selected
    /// counterpart. All of them are public and set in the Inspector. Any pair left unassigned is
    /// null, so code that swaps between the two sprites of a pair would assign null.
    /// </summary>
    public Sprite Sprite_Defender;
    public Sprite Sprite_Defender_Selected;
    public Sprite Sprite_Gunner;
    public Sprite Sprite_Gunner_Selected;
    public Sprite Sprite_Sniper;
    public Sprite Sprite_Sniper_Selected;
    public Sprite Sprite_Turreter;
    public Sprite Sprite_Turreter_Selected;
    public Sprite Sprite_Bomber;
    public Sprite Sprite_Bomber_Selected;
    public Sprite Sprite_Sworder;
    public Sprite Sprite_Sworder_Selected;
    public Sprite Sprite_Shotgunner;
    public Sprite Sprite_Shotgunner_Selected;
    public Sprite Sprite_AirStriker;
    public Sprite Sprite_AirStriker_Selected;
    public Sprite Sprite_Archer;
    public Sprite Sprite_Archer_Selected;
    public Sprite Sprite_RedArcher;
    public Sprite Sprite_RedArcher_Selected;
    public Sprite Sprite_BigSworder;
    public Sprite Sprite_BigSworder_Selected;
    public Sprite Sprite_GunSworder;
    public Sprite Sprite_GunSworder_Selected;
    public Sprite Sprite_Sickler;
    public Sprite Sprite_Sickler_Selected;
    public Sprite Sprite_Axer;
    public Sprite Sprite_Axer_Selected;
    public Sprite Sprite_Wizard;
    public Sprite Sprite_Wizard_Selected;
    public Sprite Sprite_Icer;
    public Sprite Sprite_Icer_Selected;
    public Sprite Sprite_Ninja;
    public Sprite Sprite_Ninja_Selected;
    public Sprite Sprite_Hunter;
    public Sprite Sprite_Hunter_Selected;
    /// <summary>
    /// Twenty-three icon sprites: Icon_Empty, one icon for each of the eighteen unit names above,
    /// and four Supporter icons. They are separate fields rather than an array, so selecting one
    /// from a name or number needs an explicit mapping.
    /// </summary>
    public Sprite Icon_Empty;
    public Sprite Icon_Defender;
    public Sprite Icon_Gunner;
    public Sprite Icon_Sniper;
    public Sprite Icon_Turreter;
    public Sprite Icon_Bomber;
    public Sprite Icon_Sworder;
    public Sprite Icon_Shotgunner;
    public Sprite Icon_AirStriker;
    public Sprite Icon_Archer;
    public Sprite Icon_RedArcher;
    public Sprite Icon_BigSworder;
    public Sprite Icon_GunSworder;
    public Sprite Icon_Sickler;
    public Sprite Icon_Axer;
    public Sprite Icon_Wizard;
    public Sprite Icon_Icer;
    public Sprite Icon_Ninja;
    public Sprite Icon_Hunter;
    public Sprite Icon_Supporter_Speeder;
    public Sprite Icon_Supporter_Powerer;
    public Sprite Icon_Supporter_Bulleter;
    public Sprite Icon_Supporter_Healer;
    /// <summary>
    /// Twenty-five badge sprites numbered 1 to 25 as individual fields. Code cannot index them by
    /// number, so each number must be mapped to its field by name.
    /// </summary>
    public Sprite Sprite_Badge_1;
    public Sprite Sprite_Badge_2;
    public Sprite Sprite_Badge_3;
    public Sprite Sprite_Badge_4;
    public Sprite Sprite_Badge_5;
    public Sprite Sprite_Badge_6;
    public Sprite Sprite_Badge_7;
    public Sprite Sprite_Badge_8;
    public Sprite Sprite_Badge_9;
    public Sprite Sprite_Badge_10;
    public Sprite Sprite_Badge_11;
    public Sprite Sprite_Badge_12;
    public Sprite Sprite_Badge_13;
    public Sprite Sprite_Badge_14;
    public Sprite Sprite_Badge_15;
    public Sprite Sprite_Badge_16;
    public Sprite Sprite_Badge_17;
    public Sprite Sprite_Badge_18;
    public Sprite Sprite_Badge_19;
    public Sprite Sprite_Badge_20;
    public Sprite Sprite_Badge_21;
    public Sprite Sprite_Badge_22;
    public Sprite Sprite_Badge_23;
    public Sprite Sprite_Badge_24;
    public Sprite Sprite_Badge_25;
    /// <summary>
    /// Sprites in groups of five, letters a to e, for each number from 1 to 57, which makes 285
    /// fields. For example, number 3 uses God_Item_a_3 through God_Item_e_3. All are
    /// Inspector-assigned and null if left empty.
    /// </summary>
    public Sprite God_Item_a_1;
    public Sprite God_Item_b_1;
    public Sprite God_Item_c_1;
    public Sprite God_Item_d_1;
    public Sprite God_Item_e_1;
    public Sprite God_Item_a_2;
    public Sprite God_Item_b_2;
    public Sprite God_Item_c_2;
    public Sprite God_Item_d_2;
    public Sprite God_Item_e_2;
    public Sprite God_Item_a_3;
    public Sprite God_Item_b_3;
    public Sprite God_Item_c_3;
    public Sprite God_Item_d_3;
    public Sprite God_Item_e_3;
    public Sprite God_Item_a_4;
    public Sprite God_Item_b_4;
    public Sprite God_Item_c_4;
    public Sprite God_Item_d_4;
    public Sprite God_Item_e_4;
    public Sprite God_Item_a_5;
    public Sprite God_Item_b_5;
    public Sprite God_Item_c_5;
    public Sprite God_Item_d_5;
    public Sprite God_Item_e_5;
    public Sprite God_Item_a_6;
    public Sprite God_Item_b_6;
    public Sprite God_Item_c_6;
    public Sprite God_Item_d_6;
    public Sprite God_Item_e_6;
    public Sprite God_Item_a_7;
    public Sprite God_Item_b_7;
    public Sprite God_Item_c_7;
    public Sprite God_Item_d_7;
    public Sprite God_Item_e_7;
    public Sprite God_Item_a_8;
    public Sprite God_Item_b_8;
    public Sprite God_Item_c_8;
    public Sprite God_Item_d_8;
    public Sprite God_Item_e_8;
    public Sprite God_Item_a_9;
    public Sprite God_Item_b_9;
    public Sprite God_Item_c_9;
    public Sprite God_Item_d_9;
    public Sprite God_Item_e_9;
    public Sprite God_Item_a_10;
    public Sprite God_Item_b_10;
    public Sprite God_Item_c_10;
    public Sprite God_Item_d_10;
    public Sprite God_Item_e_10;
    public Sprite God_Item_a_11;
    public Sprite God_Item_b_11;
    public Sprite God_Item_c_11;
    public Sprite God_Item_d_11;
    public Sprite God_Item_e_11;
    public Sprite God_Item_a_12;
    public Sprite God_Item_b_12;
    public Sprite God_Item_c_12;
    public Sprite God_Item_d_12;
    public Sprite God_Item_e_12;
    public Sprite God_Item_a_13;
    public Sprite God_Item_b_13;
    public Sprite God_Item_c_13;
    public Sprite God_Item_d_13;
    public Sprite God_Item_e_13;
    public Sprite God_Item_a_14;
    public Sprite God_Item_b_14;
    public Sprite God_Item_c_14;
    public Sprite God_Item_d_14;
    public Sprite God_Item_e_14;
    public Sprite God_Item_a_15;
    public Sprite God_Item_b_15;
    public Sprite God_Item_c_15;
    public Sprite God_Item_d_15;
    public Sprite God_Item_e_15;
    public Sprite God_Item_a_16;
    public Sprite God_Item_b_16;
    public Sprite God_Item_c_16;
    public Sprite God_Item_d_16;
    public Sprite God_Item_e_16;
    public Sprite God_Item_a_17;
    public Sprite God_Item_b_17;
    public Sprite God_Item_c_17;
    public Sprite God_Item_d_17;
    public Sprite God_Item_e_17;
    public Sprite God_Item_a_18;
    public Sprite God_Item_b_18;
    public Sprite God_Item_c_18;
    public Sprite God_Item_d_18;
    public Sprite God_Item_e_18;
    public Sprite God_Item_a_19;
    public Sprite God_Item_b_19;
    public Sprite God_Item_c_19;
    public Sprite God_Item_d_19;
    public Sprite God_Item_e_19;
    public Sprite God_Item_a_20;
    public Sprite God_Item_b_20;
    public Sprite God_Item_c_20;
    public Sprite God_Item_d_20;
    public Sprite God_Item_e_20;
    public Sprite God_Item_a_21;
    public Sprite God_Item_b_21;
    public Sprite God_Item_c_21;
    public Sprite God_Item_d_21;
    public Sprite God_Item_e_21;
    public Sprite God_Item_a_22;
    public Sprite God_Item_b_22;
    public Sprite God_Item_c_22;
    public Sprite God_Item_d_22;
    public Sprite God_Item_e_22;
    public Sprite God_Item_a_23;
    public Sprite God_Item_b_23;
    public Sprite God_Item_c_23;
    public Sprite God_Item_d_23;
    public Sprite God_Item_e_23;
    public Sprite God_Item_a_24;
    public Sprite God_Item_b_24;
    public Sprite God_Item_c_24;
    public Sprite God_Item_d_24;
    public Sprite God_Item_e_24;
    public Sprite God_Item_a_25;
    public Sprite God_Item_b_25;
    public Sprite God_Item_c_25;
    public Sprite God_Item_d_25;
    public Sprite God_Item_e_25;
    public Sprite God_Item_a_26;
    public Sprite God_Item_b_26;
    public Sprite God_Item_c_26;
    public Sprite God_Item_d_26;
    public Sprite God_Item_e_26;
    public Sprite God_Item_a_27;
    public Sprite God_Item_b_27;
    public Sprite God_Item_c_27;
    public Sprite God_Item_d_27;
    public Sprite God_Item_e_27;
    public Sprite God_Item_a_28;
    public Sprite God_Item_b_28;
    public Sprite God_Item_c_28;
    public Sprite God_Item_d_28;
    public Sprite God_Item_e_28;
    public Sprite God_Item_a_29;
    public Sprite God_Item_b_29;
    public Sprite God_Item_c_29;
    public Sprite God_Item_d_29;
    public Sprite God_Item_e_29;
    public Sprite God_Item_a_30;
    public Sprite God_Item_b_30;
    public Sprite God_Item_c_30;
    public Sprite God_Item_d_30;
    public Sprite God_Item_e_30;
    public Sprite God_Item_a_31;
    public Sprite God_Item_b_31;
    public Sprite God_Item_c_31;
    public Sprite God_Item_d_31;
    public Sprite God_Item_e_31;
    public Sprite God_Item_a_32;
    public Sprite God_Item_b_32;
    public Sprite God_Item_c_32;
    public Sprite God_Item_d_32;
    public Sprite God_Item_e_32;
    public Sprite God_Item_a_33;
    public Sprite God_Item_b_33;
    public Sprite God_Item_c_33;
    public Sprite God_Item_d_33;
    public Sprite God_Item_e_33;
    public Sprite God_Item_a_34;
    public Sprite God_Item_b_34;
    public Sprite God_Item_c_34;
    public Sprite God_Item_d_34;
    public Sprite God_Item_e_34;
    public Sprite God_Item_a_35;
    public Sprite God_Item_b_35;
    public Sprite God_Item_c_35;
    public Sprite God_Item_d_35;
    public Sprite God_Item_e_35;
    public Sprite God_Item_a_36;
    public Sprite God_Item_b_36;
    public Sprite God_Item_c_36;
    public Sprite God_Item_d_36;
    public Sprite God_Item_e_36;
    public Sprite God_Item_a_37;
    public Sprite God_Item_b_37;
    public Sprite God_Item_c_37;
    public Sprite God_Item_d_37;
    public Sprite God_Item_e_37;
    public Sprite God_Item_a_38;
    public Sprite God_Item_b_38;
    public Sprite God_Item_c_38;
    public Sprite God_Item_d_38;
    public Sprite God_Item_e_38;
    public Sprite God_Item_a_39;
    public Sprite God_Item_b_39;
    public Sprite God_Item_c_39;
    public Sprite God_Item_d_39;
    public Sprite God_Item_e_39;
    public Sprite God_Item_a_40;
    public Sprite God_Item_b_40;
    public Sprite God_Item_c_40;
    public Sprite God_Item_d_40;
    public Sprite God_Item_e_40;
    public Sprite God_Item_a_41;
    public Sprite God_Item_b_41;
    public Sprite God_Item_c_41;
    public Sprite God_Item_d_41;
    public Sprite God_Item_e_41;
    public Sprite God_Item_a_42;
    public Sprite God_Item_b_42;
    public Sprite God_Item_c_42;
    public Sprite God_Item_d_42;
    public Sprite God_Item_e_42;
    public Sprite God_Item_a_43;
    public Sprite God_Item_b_43;
    public Sprite God_Item_c_43;
    public Sprite God_Item_d_43;
    public Sprite God_Item_e_43;
    public Sprite God_Item_a_44;
    public Sprite God_Item_b_44;
    public Sprite God_Item_c_44;
    public Sprite God_Item_d_44;
    public Sprite God_Item_e_44;
    public Sprite God_Item_a_45;
    public Sprite God_Item_b_45;
    public Sprite God_Item_c_45;
    public Sprite God_Item_d_45;
    public Sprite God_Item_e_45;
    public Sprite God_Item_a_46;
    public Sprite God_Item_b_46;
    public Sprite God_Item_c_46;
    public Sprite God_Item_d_46;
    public Sprite God_Item_e_46;
    public Sprite God_Item_a_47;
    public Sprite God_Item_b_47;
    public Sprite God_Item_c_47;
    public Sprite God_Item_d_47;
    public Sprite God_Item_e_47;
    public Sprite God_Item_a_48;
    public Sprite God_Item_b_48;
    public Sprite God_Item_c_48;
    public Sprite God_Item_d_48;
    public Sprite God_Item_e_48;
    public Sprite God_Item_a_49;
    public Sprite God_Item_b_49;
    public Sprite God_Item_c_49;
    public Sprite God_Item_d_49;
    public Sprite God_Item_e_49;
    public Sprite God_Item_a_50;
    public Sprite God_Item_b_50;
    public Sprite God_Item_c_50;
    public Sprite God_Item_d_50;
    public Sprite God_Item_e_50;
    public Sprite God_Item_a_51;
    public Sprite God_Item_b_51;
    public Sprite God_Item_c_51;
    public Sprite God_Item_d_51;
    public Sprite God_Item_e_51;
    public Sprite God_Item_a_52;
    public Sprite God_Item_b_52;
    public Sprite God_Item_c_52;
    public Sprite God_Item_d_52;
    public Sprite God_Item_e_52;
    public Sprite God_Item_a_53;
    public Sprite God_Item_b_53;
    public Sprite God_Item_c_53;
    public Sprite God_Item_d_53;
    public Sprite God_Item_e_53;
    public Sprite God_Item_a_54;
    public Sprite God_Item_b_54;
    public Sprite God_Item_c_54;
    public Sprite God_Item_d_54;
    public Sprite God_Item_e_54;
    public Sprite God_Item_a_55;
    public Sprite God_Item_b_55;
    public Sprite God_Item_c_55;
    public Sprite God_Item_d_55;
    public Sprite God_Item_e_55;
    public Sprite God_Item_a_56;
    public Sprite God_Item_b_56;
    public Sprite God_Item_c_56;
    public Sprite God_Item_d_56;
    public Sprite God_Item_e_56;
    public Sprite God_Item_a_57;
    public Sprite God_Item_b_57;
    public Sprite God_Item_c_57;
    public Sprite God_Item_d_57;
    public Sprite God_Item_e_57;

    /// <summary>
    /// Eighteen unit flags, followed by eighteen Baby_ flags at 426, all private with no
    /// initializer. They start as null, not "Y" or "N". Until code assigns them, both == "Y" and ==
    /// "N" are false, so a null flag matches neither branch of such a check.
    /// </summary>
    private string Defender_Selected_YN;
    private string Gunner_Selected_YN;
    private string Sniper_Selected_YN;
    private string Turreter_Selected_YN;
    private string Bomber_Selected_YN;
    private string Sworder_Selected_YN;
    private string Shotgunner_Selected_YN;
    private string AirStriker_Selected_YN;
    private string Archer_Selected_YN;
    private string RedArcher_Selected_YN;
    private string BigSworder_Selected_YN;
    private string GunSworder_Selected_YN;
    private string Sickler_Selected_YN;
    private string Axer_Selected_YN;
    private string Wizard_Selected_YN;
    private string Icer_Selected_YN;
    private string Ninja_Selected_YN;
    private string Hunter_Selected_YN;
    /// <summary>
    /// The Baby_ set uses the same unit names in the same order as the eighteen flags above. It is
    /// also null until assigned.
    /// </summary>
    private string Baby_Defender_Selected_YN;
    private string Baby_Gunner_Selected_YN;
    private string Baby_Sniper_Selected_YN;
    private string Baby_Turreter_Selected_YN;
    private string Baby_Bomber_Selected_YN;
    private string Baby_Sworder_Selected_YN;
    private string Baby_Shotgunner_Selected_YN;
    private string Baby_AirStriker_Selected_YN;
    private string Baby_Archer_Selected_YN;
    private string Baby_RedArcher_Selected_YN;
    private string Baby_BigSworder_Selected_YN;
    private string Baby_GunSworder_Selected_YN;
    private string Baby_Sickler_Selected_YN;
    private string Baby_Axer_Selected_YN;
    private string Baby_Wizard_Selected_YN;
    private string Baby_Icer_Selected_YN;
    private string Baby_Ninja_Selected_YN;
    private string Baby_Hunter_Selected_YN;
    /// <summary>
    /// Three parallel groups of eighteen button references follow: plain here, _Boss from 462 and
    /// _Baby from 480, each in the same unit order as the sprite pairs. They are private and not
    /// serialized, so all stay null until code assigns them.
    /// </summary>
    private GameObject Button_Defender;
    private GameObject Button_Gunner;
    private GameObject Button_Sniper;
    private GameObject Button_Turreter;
    private GameObject Button_Bomber;
    private GameObject Button_Sworder;
    private GameObject Button_Shotgunner;
    private GameObject Button_AirStriker;
    private GameObject Button_Archer;
    private GameObject Button_RedArcher;
    private GameObject Button_BigSworder;
    private GameObject Button_GunSworder;
    private GameObject Button_Sickler;
    private GameObject Button_Axer;
    private GameObject Button_Wizard;
    private GameObject Button_Icer;
    private GameObject Button_Ninja;
    private GameObject Button_Hunter;
    /// <summary>
    /// The _Boss group of eighteen button references, in the same unit order as the plain group.
    /// </summary>
    private GameObject Button_Defender_Boss;
    private GameObject Button_Gunner_Boss;
    private GameObject Button_Sniper_Boss;
    private GameObject Button_Turreter_Boss;
    private GameObject Button_Bomber_Boss;
    private GameObject Button_Sworder_Boss;
    private GameObject Button_Shotgunner_Boss;
    private GameObject Button_AirStriker_Boss;
    private GameObject Button_Archer_Boss;
    private GameObject Button_RedArcher_Boss;
    private GameObject Button_BigSworder_Boss;
    private GameObject Button_GunSworder_Boss;
    private GameObject Button_Sickler_Boss;
    private GameObject Button_Axer_Boss;
    private GameObject Button_Wizard_Boss;
    private GameObject Button_Icer_Boss;
    private GameObject Button_Ninja_Boss;
    private GameObject Button_Hunter_Boss;
    /// <summary>
    /// The _Baby group of eighteen button references, in the same unit order as the plain group.
    /// </summary>
    private GameObject Button_Defender_Baby;
    private GameObject Button_Gunner_Baby;
    private GameObject Button_Sniper_Baby;
    private GameObject Button_Turreter_Baby;
    private GameObject Button_Bomber_Baby;
    private GameObject Button_Sworder_Baby;
    private GameObject Button_Shotgunner_Baby;
    private GameObject Button_AirStriker_Baby;
    private GameObject Button_Archer_Baby;
    private GameObject Button_RedArcher_Baby;
    private GameObject Button_BigSworder_Baby;
    private GameObject Button_GunSworder_Baby;
    private GameObject Button_Sickler_Baby;
    private GameObject Button_Axer_Baby;
    private GameObject Button_Wizard_Baby;
    private GameObject Button_Icer_Baby;
    private GameObject Button_Ninja_Baby;
    private GameObject Button_Hunter_Baby;
    /// <summary>
    /// Declared without a size and not serialized, so the array itself is null. Reading
    /// Slots.Length or indexing it before code assigns an array throws NullReferenceException.
    /// </summary>
    private GameObject[] Slots;
    /// <summary>
    /// One Boss_Dummy reference and three numbered Baby_Dummy references, all null until assigned
    /// in code.
    /// </summary>
    private GameObject Boss_Dummy;
    private GameObject Baby_Dummy_1;
    private GameObject Baby_Dummy_2;
    private GameObject Baby_Dummy_3;
    /// <summary>
    /// System_Text refers to the GameObject, and SystemInText refers to a Text component. They are
    /// separate references and each must be assigned on its own before use.
    /// </summary>
    private GameObject System_Text;
    private Text SystemInText;
    /// <summary>
    /// Private int with no initializer, so it starts at 0.
    /// </summary>
    private int SelectedSlotCoun;
    private GameObject Defence_Position_Manager;
    /// <summary>
    /// Typed as this same class, so it can hold a reference to a Defence_Position_Manager_Cntr
    /// instance, including this one.
    /// </summary>
    private Defence_Position_Manager_Cntr DPMC;
    /// <summary>
    /// Public and serialized, so FirstSelectedObject and SecondSelectedObject may already hold
    /// scene objects set in the Inspector when the component loads, or null if left empty.
    /// </summary>
    public GameObject FirstSelectedObject;
    public GameObject SecondSelectedObject;
    private GameObject Chat_Princess;
    private GameObject BG;
    private GameObject Back_Sky;
    private GameObject Cloud_1;
    private GameObject Cloud_2;
    private GameObject Origin_Stage_Button;
    /// <summary>
    /// Private and unserialized, so it always starts at the 0 given here, whatever the scene holds.
    /// </summary>
    private int Stage_Button_Stage = 0;
    /// <summary>
    /// Six stage navigation buttons follow: three Left and three Right, each with a plain, _50 and
    /// _100 variant. All are private references that are null until code assigns them.
    /// </summary>
    private GameObject Button_Stage_Left;
    private GameObject Button_Stage_Left_50;
    private GameObject Button_Stage_Left_100;
    private GameObject Button_Stage_Right;
    private GameObject Button_Stage_Right_50;
    private GameObject Button_Stage_Right_100;
    /// <summary>
    /// Slime_Info, Slime_Rank and Stage_Rank are private GameObject references, null until code
    /// assigns them.
    /// </summary>
    private GameObject Slime_Info;
    private GameObject Slime_Rank;
    private GameObject Stage_Rank;
    /// <summary>
    /// A UnityEngine.UI.Text component, whose text property sets the string that is displayed.
    /// </summary>
    private Text Text_Description_Position;
    private GameObject Enhance_Confirm_Window;
    private GameObject Buy_Confirm;
    /// <summary>
    /// Hidden from the Inspector but still serialized. The value saved for an existing instance is
    /// restored on load and is not edited by hand.
    /// </summary>
    [HideInInspector]
    public string Selected_Buying_Item_With_Confirm_Window;
    /// <summary>
    /// Public and serialized, so the starting stage number comes from the saved component. The 0
    /// here only applies to newly added components.
    /// </summary>
    public int Focusing_Stage = 0;
    /// <summary>
    /// Private and unserialized, so it reliably starts as the empty string rather than null. String
    /// members such as Length can be used on it at once, unlike the null _YN flags above.
    /// </summary>
    private string DayNight = string.Empty;
    /// <summary>
    /// The only YN flag given a starting value, so checks against "N" succeed from the first frame
    /// without any prior assignment.
    /// </summary>
    private string StageButtonAnimation_Doing_YN = "N";
    /// <summary>
    /// A non-generic ArrayList that stores elements as object. Value types such as int are boxed
    /// when added and must be cast back when read, and a cast to the wrong type throws
    /// InvalidCastException.
    /// </summary>
    private ArrayList arr = new ArrayList();
    /// <summary>
    /// A non-generic Hashtable. Its indexer returns null for a missing key instead of throwing.
    /// Assigning through the indexer overwrites an existing key, while Add with a duplicate key
    /// throws ArgumentException.
    /// </summary>
    private Hashtable HS = new Hashtable();
}
