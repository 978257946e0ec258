/*
 * Loads a table of translated UI strings from an XML resource and writes the text for the saved
 * language into the Text components of whichever scene is loaded. Awake caches the two canvas
 * roots and fills the Hashtable from the XML, and only then does Start call SetLanguage, so
 * lookups are ready before any label is written. SetLanguage branches on the current scene name
 * and, for each scene it knows, walks fixed object paths and assigns GetText results to their
 * labels. GetText reads the saved language code from ObscuredPrefs on every call, so
 * ChangeLanguage only has to store a new code and rerun SetLanguage for the current scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Holds the loaded word table and the cached canvas roots as instance state. Every public method
/// reads the same HS_Word table, so LoadXML must have run on this instance before GetText can
/// return anything other than an empty string.
/// </summary>
public class Lang_Manager : MonoBehaviour
{    
    private List<GameWord> LangList = new List<GameWord>();
    /// <summary>
    /// Maps each entry's ID attribute string to its GameWord. Keys compare as exact strings, so an
    /// ID passed to GetText must match the XML exactly, including case. Values are stored as object
    /// and cast back to GameWord in GetText.
    /// </summary>
    private Hashtable HS_Word = new Hashtable();
    /// <summary>
    /// Found by the name Canvas in Awake, and only the Position_1 branch of SetLanguage walks it.
    /// GameObject.Find returns only active objects, so this is null if that root is missing or
    /// inactive at Awake, and the Position_1 branch would then throw at its first use.
    /// </summary>
    private GameObject canvas;
    /// <summary>
    /// Looked up the same way; Position_1 reads the reset and enhance confirm windows and the
    /// Slime_Info panel from it. Its children are reached later with transform.FindChild, which,
    /// unlike GameObject.Find, also reaches inactive children, so those windows can stay hidden
    /// while their text is set.
    /// </summary>
    private GameObject Front_Canvas;

    /// <summary>
    /// Unity runs Awake before Start on the same object, so the canvas references and the word
    /// table are both in place when Start calls SetLanguage.
    /// </summary>
    void Awake() {
        canvas = GameObject.Find("Canvas");
        Front_Canvas = GameObject.Find("Front_Canvas");

        LoadXML();
    }

    /// <summary>
    /// Applies the saved language once the scene's objects exist. Which labels get written depends
    /// only on the loaded scene name checked inside SetLanguage.
    /// </summary>
    void Start() {
        SetLanguage();
    }

    /// <summary>
    /// Stores the code under the Language key and rewrites every label of the current scene. KO, EN
    /// or JP picks that column; any other string is still saved and makes GetText fall back to
    /// English. The Position_1 branch hides two objects for codes other than KO but never
    /// reactivates them, so switching back to KO in the same scene leaves them hidden.
    /// </summary>
    public void ChangeLanguage(string Type)
    {
        // ToString on a string returns the same string, and a null Type throws here before
        // anything is saved or relabelled.
        ObscuredPrefs.SetString("Language", Type.ToString());
        // Rerunning right away lets the visible labels change without reloading the scene, because
        // GetText reads the value just stored.
        SetLanguage();
    }

    /// <summary>
    /// Parses the whole resource into the table in one pass. It should run once per instance:
    /// HS_Word is never cleared, so a second call reaches Hashtable.Add with IDs already present
    /// and throws ArgumentException at the first one.
    /// </summary>
    public void LoadXML()
    {
        // Reads the text asset at the Resources path Lang/Lang. If no asset is there,
        // Resources.Load returns null and the text access below throws, leaving the table empty so
        // every later lookup returns an empty string.
        TextAsset xas = (TextAsset)Resources.Load("Lang/Lang", typeof(TextAsset));
        XmlDocument xdc = new XmlDocument();
        // LoadXml throws XmlException on malformed text, again before any entry has been added.
        xdc.LoadXml(xas.text);

        XmlElement el_Tale;
        // The indexer returns the document's first child element named Word, which for a
        // well-formed file is its root element. If the root has another name it returns null, and
        // the foreach below throws.
        el_Tale = xdc["Word"];

        // The foreach casts every child node to XmlElement, so the Word element must hold only
        // elements; a comment or text node between entries throws InvalidCastException and stops
        // loading there, keeping the entries already added. Whitespace between elements is dropped
        // by XmlDocument by default and causes no trouble.
        foreach (XmlElement el_Title in el_Tale.ChildNodes)
        {
            GameWord lg = new GameWord();
            // GetAttribute returns an empty string when an attribute is absent, so a row lacking
            // one language column yields an empty label for that language rather than a failed
            // lookup.
            lg.ID = el_Title.GetAttribute("ID");
            lg.KO = el_Title.GetAttribute("KO");
            lg.EN = el_Title.GetAttribute("EN");
            lg.JP = el_Title.GetAttribute("JP");
            // Hashtable.Add throws ArgumentException on a repeated ID, so the second occurrence
            // aborts the loop and every later row is missing from the table; IDs in the file must
            // be unique.
            HS_Word.Add(lg.ID, lg);
        }
    }

    /// <summary>
    /// Looks up Type in HS_Word and returns the column for the saved language with each occurrence
    /// of the token nextline turned into a newline character. For example, a stored value of Tap
    /// nextlineStart comes back as Tap followed by a space, a line break and Start.
    /// </summary>
    public string GetText(string Type)
    {
        // Stays empty if the lookup fails, so callers always receive a string, never null, even
        // for an unknown ID.
        string tmpString = string.Empty;

        // A Hashtable indexer returns null for a missing key; the cast keeps that null and the
        // field access then throws NullReferenceException, which the catch absorbs. So an ID
        // absent from the XML, or a call made before LoadXML has run, blanks the label instead of
        // stopping SetLanguage.
        try
        {
            // The language is read from ObscuredPrefs on each call rather than cached, so a value
            // saved by ChangeLanguage affects the very next lookup. An unset key or any code
            // outside KO, EN and JP reaches the default branch.
            switch (ObscuredPrefs.GetString("Language"))
            {
                case "KO":
                    // Replace matches only the exact lower-case token, so other casings of it stay
                    // in the text as typed; the trailing ToString returns the same string.
                    tmpString = ((GameWord)HS_Word[Type]).KO.Replace("nextline", "\n").ToString();
                    break;

                case "EN":
                    tmpString = ((GameWord)HS_Word[Type]).EN.Replace("nextline", "\n").ToString();
                    break;

                case "JP":
                    tmpString = ((GameWord)HS_Word[Type]).JP.Replace("nextline", "\n").ToString();
                    break;

                // English is the fallback column, so the EN attribute is the one that has to be
                // filled for every ID to avoid empty labels in unsupported or unset languages.
                default:
                    tmpString = ((GameWord)HS_Word[Type]).EN.Replace("nextline", "\n").ToString();
                    break;
            }
        }
        catch
        {
            
        }

        return tmpString;
    }

    /// <summary>
    /// Rewrites the labels of the scene named by Application.loadedLevelName; a scene name with no
    /// case here does nothing. Each label is found by a fixed name path, and transform.FindChild
    /// returns null for a missing child, so the following gameObject or GetComponent access throws
    /// NullReferenceException and every later assignment in that branch is skipped. Renaming or
    /// moving any object listed here means changing its path in this method too.
    /// </summary>
    public void SetLanguage()
    {
        // Names compare exactly, so Title_1, Loading_1, Position_1 and Stage_1 have to match the
        // scene names used in the build.
        switch(Application.loadedLevelName)
        {
            case "Title_1":
                // GameObject.Find searches only active objects, so both guide texts must be active
                // when this runs; unlike the two buttons below they are not checked for null.
                GameObject.Find("Text_Guide_Ear").GetComponent<Text>().text = GetText("title_use_earphone");
                GameObject.Find("Text_Guide_Save").GetComponent<Text>().text = GetText("title_use_data_save");
                // The save and load buttons are checked for null first, so the title scene still
                // gets its labels when either button is absent or inactive; when present, the
                // label is the button's child named Text.
                if(GameObject.Find("Button_Save") != null) GameObject.Find("Button_Save").transform.FindChild("Text").GetComponent<Text>().text = GetText("new_37");
                if(GameObject.Find("Button_Load") != null) GameObject.Find("Button_Load").transform.FindChild("Text").GetComponent<Text>().text = GetText("new_38");
            break;

            // Loading_1 matches but sets nothing, so a language change while that scene is loaded
            // writes no text.
            case "Loading_1":
                
            break;

            // The largest branch: it walks the shop, boss, level-up, position, enhance, baby and
            // god panels under the cached Canvas and Front_Canvas roots, which lets it label
            // panels that are currently inactive.
            case "Position_1":
                // For any saved code other than KO the G-CAFE and SCREENSHOT objects are
                // deactivated. The KO branch is empty, so it leaves them in whatever state the
                // scene or earlier calls left them.
                if(ObscuredPrefs.GetString("Language").Equals("KO"))
                {

                }
                else
                {
                    canvas.transform.FindChild("G-CAFE").gameObject.SetActive(false);
                    canvas.transform.FindChild("SCREENSHOT").gameObject.SetActive(false);
                }

                // These six labels are found with GameObject.Find, which skips inactive objects,
                // so they must be active when SetLanguage runs, unlike the panels reached through
                // canvas further down.
                GameObject.Find("Text_Stage_Title").GetComponent<Text>().text = GetText("position_stage_0");
                GameObject.Find("Text_Button_Stage_Play_Control").GetComponent<Text>().text = GetText("position_stage_1");
                GameObject.Find("Text_Button_Stage_Play_Auto").GetComponent<Text>().text = GetText("position_stage_2");
                // The Relay and Duo buttons take new_ IDs while the others take position_stage
                // IDs; both sets live in the same table, and any ID string works as long as it
                // appears in the XML.
                GameObject.Find("Text_Button_Stage_Play_Relay").GetComponent<Text>().text = GetText("new_64");
                GameObject.Find("Text_Button_Stage_Play_Duo").GetComponent<Text>().text = GetText("new_78");
                GameObject.Find("Text_Play_Type_Description_2").GetComponent<Text>().text = GetText("position_stage_4");

                // Both content roots are resolved once here and reused for the item rows below, so
                // the long path from Canvas through Shop, Viewport and Content into each scroll
                // view appears once per view.
                GameObject tmp_Shop_Medal_Event_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_Medal").transform.FindChild("Viewport").FindChild("Content").gameObject;
                GameObject tmp_Shop_Buff_Event_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_Buff").transform.FindChild("Viewport").FindChild("Content").gameObject;
                // Shop title and the five tab buttons; each tab's caption sits under its button in
                // a child named Text_ plus the button's own name.
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Text_Shop_Title").GetComponent<Text>().text = GetText("position_shop_0");
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Button_Shop_Medal").FindChild("Text_Button_Shop_Medal").GetComponent<Text>().text = GetText("position_shop_1");
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Button_Shop_Buff").FindChild("Text_Button_Shop_Buff").GetComponent<Text>().text = GetText("position_shop_2");
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Button_Shop_God").FindChild("Text_Button_Shop_God").GetComponent<Text>().text = GetText("position_shop_3");
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Button_Shop_Etc").FindChild("Text_Button_Shop_Etc").GetComponent<Text>().text = GetText("position_shop_4");
                canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Button_Shop_Package").FindChild("Text_Button_Shop_Package").GetComponent<Text>().text = GetText("new_103");
                // The medal shop holds thirteen rows, Event_1 and Event_2, Medal_1 to Medal_6 and
                // Gem_1 to Gem_5, each with a description and a price label. They take consecutive
                // IDs: the description uses an odd position_shop number and the price the next
                // even one, so Event_1 uses 5 and 6 and Gem_5 uses 29 and 30.
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Event_1").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_5");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Event_1").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_6");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Event_2").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_7");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Event_2").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_8");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_1").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_9");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_1").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_10");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_2").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_11");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_2").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_12");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_3").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_13");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_3").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_14");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_4").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_15");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_4").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_16");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_5").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_17");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_5").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_18");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_6").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_19");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Medal_6").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_20");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_1").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_21");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_1").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_22");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_2").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_23");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_2").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_24");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_3").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_25");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_3").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_26");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_4").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_27");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_4").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_28");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_5").FindChild("Text_Desc").GetComponent<Text>().text = GetText("position_shop_29");
                tmp_Shop_Medal_Event_Obj.transform.FindChild("Gem_5").FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("position_shop_30");
                // Every child of the buff scroll content gets the same new_44 description, however
                // many rows the scene holds. With zero children the loop does nothing, and any
                // child lacking a Text_Desc child throws and ends the branch there.
                for (int i = 0; i < tmp_Shop_Buff_Event_Obj.transform.GetChildCount(); i++)
                {
                    tmp_Shop_Buff_Event_Obj.transform.GetChild(i).FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_44");
                }

                // The god card has a back and a front face, each with two descriptions, a buy
                // button and a price label, taking position_shop_31 to 34 for the back and 35 to
                // 38 for the front. Both faces are labelled whether or not they are active, since
                // FindChild reaches inactive children.
                GameObject Stage_Shop_Back_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_God").transform.FindChild("God_Card_Back").gameObject;
                Stage_Shop_Back_Obj.transform.FindChild("Text_God_Card_Back_1").GetComponent<Text>().text = GetText("position_shop_31");
                Stage_Shop_Back_Obj.transform.FindChild("Text_God_Card_Back_2").GetComponent<Text>().text = GetText("position_shop_32");
                Stage_Shop_Back_Obj.transform.FindChild("Button_Buy_God").FindChild("Text_Button_Buy_God").GetComponent<Text>().text = GetText("position_shop_33");
                Stage_Shop_Back_Obj.transform.FindChild("Back_Text_God_Price").GetComponent<Text>().text = GetText("position_shop_34");
                GameObject Stage_Shop_Front_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_God").transform.FindChild("God_Card_Front").gameObject;
                Stage_Shop_Front_Obj.transform.FindChild("Text_Desc_1").GetComponent<Text>().text = GetText("position_shop_35");
                Stage_Shop_Front_Obj.transform.FindChild("Text_Desc_2").GetComponent<Text>().text = GetText("position_shop_36");
                Stage_Shop_Front_Obj.transform.FindChild("Button_Buy_God_Continue").FindChild("Text_Button_Buy_God_Continue").GetComponent<Text>().text = GetText("position_shop_37");
                Stage_Shop_Front_Obj.transform.FindChild("Front_Text_Price").GetComponent<Text>().text = GetText("position_shop_38");

                // Etc tab content: the No_Ad and Ad_Medal_Buff rows each take three labels from
                // consecutive IDs, 39 to 41 and 42 to 44.
                GameObject Stage_Shop_Event_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_Etc").transform.FindChild("Viewport").FindChild("Content").gameObject;
                Stage_Shop_Event_Obj.transform.FindChild("No_Ad").transform.FindChild("Text_Desc_1").GetComponent<Text>().text = GetText("position_shop_39");
                Stage_Shop_Event_Obj.transform.FindChild("No_Ad").transform.FindChild("Text_Desc_2").GetComponent<Text>().text = GetText("position_shop_40");
                Stage_Shop_Event_Obj.transform.FindChild("No_Ad").transform.FindChild("No_Ad_Text_Desc").GetComponent<Text>().text = GetText("position_shop_41");
                Stage_Shop_Event_Obj.transform.FindChild("Ad_Medal_Buff").transform.FindChild("Text_Desc_1").GetComponent<Text>().text = GetText("position_shop_42");
                Stage_Shop_Event_Obj.transform.FindChild("Ad_Medal_Buff").transform.FindChild("Text_Desc_2").GetComponent<Text>().text = GetText("position_shop_43");
                Stage_Shop_Event_Obj.transform.FindChild("Ad_Medal_Buff").transform.FindChild("Ad_Medal_Buff_Text_Desc").GetComponent<Text>().text = GetText("position_shop_44");

                // Each package row has its own description ID, but all six price labels share
                // new_102, so that single XML entry sets the price text of every package.
                GameObject Stage_Package_Event_Obj = canvas.transform.FindChild("Shop").FindChild("Viewport").FindChild("Content").FindChild("Scroll_View_Shop_Package").transform.FindChild("Viewport").FindChild("Content").gameObject;
                Stage_Package_Event_Obj.transform.FindChild("Gunner_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_87");
                Stage_Package_Event_Obj.transform.FindChild("Gunner_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
                Stage_Package_Event_Obj.transform.FindChild("Sniper_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_88");
                Stage_Package_Event_Obj.transform.FindChild("Sniper_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
                Stage_Package_Event_Obj.transform.FindChild("Shotgunner_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_89");
                Stage_Package_Event_Obj.transform.FindChild("Shotgunner_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
                Stage_Package_Event_Obj.transform.FindChild("AirStriker_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_105");
                Stage_Package_Event_Obj.transform.FindChild("AirStriker_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
                Stage_Package_Event_Obj.transform.FindChild("Archer_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_112");
                Stage_Package_Event_Obj.transform.FindChild("Archer_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");
                Stage_Package_Event_Obj.transform.FindChild("RedArcher_Package").transform.FindChild("Text_Desc").GetComponent<Text>().text = GetText("new_106");
                Stage_Package_Event_Obj.transform.FindChild("RedArcher_Package").transform.FindChild("Text_Desc_Price").GetComponent<Text>().text = GetText("new_102");

                // The Boss panel, and the Baby panel further down, use the same Text_Title and
                // Text_Description child names, each with its own pair of IDs.
                GameObject tmp_Boss_Obj = canvas.transform.FindChild("Boss").gameObject;
                tmp_Boss_Obj.transform.FindChild("Text_Title").GetComponent<Text>().text = GetText("position_boss_0");
                tmp_Boss_Obj.transform.FindChild("Text_Description").GetComponent<Text>().text = GetText("position_boss_1");

                // Level-up panel: its detail content holds one child per unit type, and the reset
                // confirmation dialog is taken from Front_Canvas rather than Canvas.
                GameObject tmp_Levelup_Obj = canvas.transform.FindChild("Levelup").gameObject;
                GameObject tmp_Levelup_Detail_Obj = tmp_Levelup_Obj.transform.FindChild("Scroll_Detail_Level").FindChild("Viewport").FindChild("Content").gameObject;
                GameObject tmp_Front_Canvas_Reset_Obj = Front_Canvas.transform.FindChild("Reset_Confirm_Window").gameObject;
                tmp_Levelup_Obj.transform.FindChild("UPGRADE").GetComponent<Text>().text = GetText("position_level_1");
                tmp_Levelup_Obj.transform.FindChild("Text_Baby_Boss").GetComponent<Text>().text = GetText("position_level_2");
                tmp_Levelup_Obj.transform.FindChild("Star_Grade").transform.FindChild("Text_Grade").GetComponent<Text>().text = GetText("position_level_3");
                tmp_Levelup_Obj.transform.FindChild("Button_RESET").FindChild("Text_Button_RESET").GetComponent<Text>().text = GetText("position_level_4");
                // Stat rows common to several units reuse one ID each across all of them:
                // position_level_5 for HP, 6 for MOVE_SPEED, 7 for JUMP_HEIGHT and 11 for
                // BULLET_COUNT. Editing one of those entries therefore relabels that stat for
                // every unit.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("SHIELD_HP").GetComponent<Text>().text = GetText("position_level_8");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("SHIELD_SIZE").GetComponent<Text>().text = GetText("position_level_9");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Defender").FindChild("KNOCKBACK").GetComponent<Text>().text = GetText("position_level_10");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Gunner").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Gunner").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Gunner").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                // POWER rows mostly take their own IDs, shared only by a few pairs such as Gunner
                // and Sniper with position_level_12, Wizard and Icer with 35, and Ninja and Hunter
                // with new_5.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Gunner").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Gunner").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_12");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sniper").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sniper").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sniper").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sniper").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sniper").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_12");
                // Detail_Turreter has no JUMP_HEIGHT line in this list, and its POWER uses
                // position_level_13.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Turreter").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Turreter").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Turreter").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Turreter").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_13");
                // The Bomber rows add BOMB_COUNT, RANGE and BOMB_SIZE, which together with its
                // POWER take IDs 14 to 17 in order.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("BOMB_COUNT").GetComponent<Text>().text = GetText("position_level_14");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_15");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("RANGE").GetComponent<Text>().text = GetText("position_level_16");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Bomber").FindChild("BOMB_SIZE").GetComponent<Text>().text = GetText("position_level_17");
                // Sworder adds SWORD_HP and SWORD_SIZE; its POWER, SWORD_HP and SWORD_SIZE take
                // IDs 18, 19 and 20.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_18");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("SWORD_HP").GetComponent<Text>().text = GetText("position_level_19");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sworder").FindChild("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_20");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Shotgunner").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Shotgunner").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Shotgunner").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Shotgunner").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Shotgunner").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_21");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                // AirStriker takes its own count and power IDs, 22 and 23, and reuses the
                // Defender's KNOCKBACK ID position_level_10.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_22");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_23");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_AirStriker").FindChild("KNOCKBACK").GetComponent<Text>().text = GetText("position_level_10");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Archer").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Archer").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Archer").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Archer").FindChild("ARROW_COUNT").GetComponent<Text>().text = GetText("position_level_24");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Archer").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_25");
                // RedArcher shares Archer's ARROW_COUNT ID 24, but its POWER uses
                // position_level_38 rather than Archer's 25.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_RedArcher").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_RedArcher").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_RedArcher").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_RedArcher").FindChild("ARROW_COUNT").GetComponent<Text>().text = GetText("position_level_24");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_RedArcher").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_38");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_BigSworder").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_BigSworder").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_BigSworder").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_BigSworder").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_26");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_BigSworder").FindChild("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_27");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                // GunSworder carries both sword rows and gun rows; its SHOT_POWER and BULLET_COUNT
                // reuse the Gunner IDs 12 and 11.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_28");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_29");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("SHOT_POWER").GetComponent<Text>().text = GetText("position_level_12");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_GunSworder").FindChild("BULLET_COUNT").GetComponent<Text>().text = GetText("position_level_11");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_30");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_31");
                // Sickler and Axer both take their RAGE_SPEED label from position_level_34, while
                // their POWER and SWORD_SIZE rows use 30 and 31 and 32 and 33.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Sickler").FindChild("RAGE_SPEED").GetComponent<Text>().text = GetText("position_level_34");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_32");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("SWORD_SIZE").GetComponent<Text>().text = GetText("position_level_33");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Axer").FindChild("RAGE_SPEED").GetComponent<Text>().text = GetText("position_level_34");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                // Wizard and Icer share all three caster IDs, 35 for POWER, 36 for
                // MANA_REGEN_SPEED and 37 for MP; Ninja and Hunter below reuse 36 and 37.
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_35");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Wizard").FindChild("MP").GetComponent<Text>().text = GetText("position_level_37");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("POWER").GetComponent<Text>().text = GetText("position_level_35");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Icer").FindChild("MP").GetComponent<Text>().text = GetText("position_level_37");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("POWER").GetComponent<Text>().text = GetText("new_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Ninja").FindChild("MP").GetComponent<Text>().text = GetText("position_level_37");                
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("HP").GetComponent<Text>().text = GetText("position_level_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("MOVE_SPEED").GetComponent<Text>().text = GetText("position_level_6");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("JUMP_HEIGHT").GetComponent<Text>().text = GetText("position_level_7");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("POWER").GetComponent<Text>().text = GetText("new_5");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("MANA_REGEN_SPEED").GetComponent<Text>().text = GetText("position_level_36");
                tmp_Levelup_Detail_Obj.transform.FindChild("Detail_Hunter").FindChild("MP").GetComponent<Text>().text = GetText("position_level_37");
                // Reset dialog texts; its last line reuses new_47, the same ID as the Cancel
                // caption of the enhance dialog further down.
                tmp_Front_Canvas_Reset_Obj.transform.FindChild("Text_First").GetComponent<Text>().text = GetText("new_53");
                tmp_Front_Canvas_Reset_Obj.transform.FindChild("Text_Second").GetComponent<Text>().text = GetText("new_54");
                tmp_Front_Canvas_Reset_Obj.transform.FindChild("Text_Descript_1").GetComponent<Text>().text = GetText("new_55");
                tmp_Front_Canvas_Reset_Obj.transform.FindChild("Text_Descript_2").GetComponent<Text>().text = GetText("new_47");

                // Position panel headings for the defence position and its three line rows, IDs
                // position_position_0 to 3.
                GameObject tmp_Position_Obj = canvas.transform.FindChild("Position").FindChild("Scroll_Detail_Position").FindChild("Viewport").FindChild("Content").gameObject;
                tmp_Position_Obj.transform.FindChild("DEFENCE_POSITION").GetComponent<Text>().text = GetText("position_position_0");
                tmp_Position_Obj.transform.FindChild("FIRST_LINE").GetComponent<Text>().text = GetText("position_position_1");
                tmp_Position_Obj.transform.FindChild("SECOND_LINE").GetComponent<Text>().text = GetText("position_position_2");
                tmp_Position_Obj.transform.FindChild("LAST_LINE").GetComponent<Text>().text = GetText("position_position_3");


                // Main menu buttons, each captioned through its child named Text, take
                // position_position_5 to 11 in order.
                GameObject tmp_Button_UI_Obj = canvas.transform.FindChild("Position").FindChild("Scroll_Detail_Position").FindChild("Main_Menu_Button").gameObject;
                tmp_Button_UI_Obj.transform.FindChild("Button_Boss").FindChild("Text").GetComponent<Text>().text = GetText("position_position_5");
                tmp_Button_UI_Obj.transform.FindChild("Button_Baby").FindChild("Text").GetComponent<Text>().text = GetText("position_position_6");
                tmp_Button_UI_Obj.transform.FindChild("Button_Upgrade").FindChild("Text").GetComponent<Text>().text = GetText("position_position_7");
                tmp_Button_UI_Obj.transform.FindChild("Button_Enhance").FindChild("Text").GetComponent<Text>().text = GetText("position_position_8");
                tmp_Button_UI_Obj.transform.FindChild("Button_God").FindChild("Text").GetComponent<Text>().text = GetText("position_position_9");
                tmp_Button_UI_Obj.transform.FindChild("Button_Shop").FindChild("Text").GetComponent<Text>().text = GetText("position_position_10");
                tmp_Button_UI_Obj.transform.FindChild("Button_Tuto").FindChild("Text").GetComponent<Text>().text = GetText("position_position_11");

                GameObject tmp_Enhance_Obj = canvas.transform.FindChild("Enhance").gameObject;
                tmp_Enhance_Obj.transform.FindChild("Button_Enhance").FindChild("Text").GetComponent<Text>().text = GetText("position_enhance_0");
                tmp_Enhance_Obj.transform.FindChild("UPGRADE").GetComponent<Text>().text = GetText("position_enhance_1");
                // The enhance confirmation dialog lives on Front_Canvas; its Ok and Cancel
                // captions use new_46 and new_47.
                GameObject tmp_Enhance_Confime_Obj = Front_Canvas.transform.FindChild("Enhance_Confirm_Window").gameObject;
                tmp_Enhance_Confime_Obj.transform.FindChild("Ok").FindChild("Text").GetComponent<Text>().text = GetText("new_46");
                tmp_Enhance_Confime_Obj.transform.FindChild("Cancel").FindChild("Text").GetComponent<Text>().text = GetText("new_47");
                tmp_Enhance_Confime_Obj.transform.FindChild("Text_1").GetComponent<Text>().text = GetText("new_48");
                tmp_Enhance_Confime_Obj.transform.FindChild("Text_3").GetComponent<Text>().text = GetText("new_49");
                // Toggles keep their caption in a child named Label rather than Text, like the two
                // toggles of the Stage_1 pause menu.
                tmp_Enhance_Confime_Obj.transform.FindChild("Toggle_Auto_Enhance").FindChild("Label").GetComponent<Text>().text = GetText("new_50");
                // The Have and Cost labels get a space and colon appended here rather than in the
                // XML, so those entries should hold only the word; if new_52 held Cost, the label
                // would read Cost :.
                tmp_Enhance_Confime_Obj.transform.FindChild("Have").FindChild("Text_Have").GetComponent<Text>().text = GetText("new_51") + " :";
                tmp_Enhance_Confime_Obj.transform.FindChild("Cost").FindChild("Text_Cost").GetComponent<Text>().text = GetText("new_52") + " :";

                GameObject tmp_Baby_Obj = canvas.transform.FindChild("Baby").gameObject;
                tmp_Baby_Obj.transform.FindChild("Text_Title").GetComponent<Text>().text = GetText("position_baby_0");
                tmp_Baby_Obj.transform.FindChild("Text_Description").GetComponent<Text>().text = GetText("position_baby_1");

                // God panel: the experience title reuses position_god_0, which the Slime_Info
                // panel and the Stage_1 result screen also use.
                GameObject tmp_Position_God_Obj = canvas.transform.FindChild("God").FindChild("Scroll_Detail_God").FindChild("Viewport").FindChild("Content_Detail_God").gameObject;
                tmp_Position_God_Obj.transform.FindChild("Exp").FindChild("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");

                // The badge label borrows stage_result_6, the same ID as the last line of the
                // Stage_1 result block.
                tmp_Position_God_Obj.transform.FindChild("Slime_Buff").FindChild("Badge").FindChild("Text_Badge").GetComponent<Text>().text = GetText("stage_result_6");
                tmp_Position_God_Obj.transform.FindChild("Slime_Buff").FindChild("God_Item").FindChild("Text_God_Item").GetComponent<Text>().text = GetText("new_60");

                // Slime_Info on Front_Canvas labels its stat bars; HP reuses the unit HP ID
                // position_level_5 and POWER reuses position_enhance_3, so those entries change in
                // more than one panel at once.
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("Icon_Slime").FindChild("Slime_Exp").FindChild("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("HP").FindChild("Text_Bar_Name").GetComponent<Text>().text = GetText("position_level_5");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("SPEED").FindChild("Text_Bar_Name").GetComponent<Text>().text = GetText("new_39");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("POWER").FindChild("Text_Bar_Name").GetComponent<Text>().text = GetText("position_enhance_3");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("ATTACK_SPEED").FindChild("Text_Bar_Name").GetComponent<Text>().text = GetText("new_40");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("ATTACK_RANGE").FindChild("Text_Bar_Name").GetComponent<Text>().text = GetText("new_41");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("Text_Slime_Skill").GetComponent<Text>().text = GetText("new_42");
                Front_Canvas.transform.FindChild("Slime_Info").transform.FindChild("Text_Slime_Mission").GetComponent<Text>().text = GetText("new_43");
            break;

            //Stage
            case "Stage_1":
                // The Stage_1 branch reaches its roots with GameObject.Find, so Menu_Canvas,
                // Middle_Canvas, Denfence_Line and Mission_Completed must all be active when
                // SetLanguage runs. The pause menu under Menu_Canvas is reached with FindChild and
                // may itself be hidden.
                GameObject tmp_Stage_Obj = GameObject.Find("Menu_Canvas").transform.FindChild("Screen_Puase_Menu").gameObject;
                // Pause menu buttons take stage_pause_1 to stage_pause_17 in the order listed,
                // each through its child named Text, with the pause heading itself taking
                // stage_pause_6.
                tmp_Stage_Obj.transform.FindChild("Button_Restart").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_1");
                tmp_Stage_Obj.transform.FindChild("Button_Resume").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_2");
                tmp_Stage_Obj.transform.FindChild("Button_Position").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_3");
                tmp_Stage_Obj.transform.FindChild("Button_Menu").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_4");
                tmp_Stage_Obj.transform.FindChild("Button_Vibrate").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_5");
                tmp_Stage_Obj.transform.FindChild("Text_Pause").GetComponent<Text>().text = GetText("stage_pause_6");
                tmp_Stage_Obj.transform.FindChild("Button_Master_Audio").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_7");
                tmp_Stage_Obj.transform.FindChild("Button_Music_Next").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_8");
                tmp_Stage_Obj.transform.FindChild("Button_Music_Prev").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_9");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Login").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_10");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Rank").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_11");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Achiev").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_12");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Save").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_13");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Share").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_14");
                tmp_Stage_Obj.transform.FindChild("Button_Google_Review").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_15");
                tmp_Stage_Obj.transform.FindChild("Slider_Audio_Volume").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_16");
                tmp_Stage_Obj.transform.FindChild("Button_Ad_Button").FindChild("Text").GetComponent<Text>().text = GetText("stage_pause_17");
                tmp_Stage_Obj.transform.FindChild("Toggle_Effect").FindChild("Label").GetComponent<Text>().text = GetText("new_56");
                tmp_Stage_Obj.transform.FindChild("Toggle_Vibe").FindChild("Label").GetComponent<Text>().text = GetText("new_109");

                GameObject tmp_Stage_Mid_Obj = GameObject.Find("Middle_Canvas");
                GameObject tmp_Stage_Guide_Obj = tmp_Stage_Mid_Obj.transform.FindChild("Button_Guide_Window").gameObject;
                // Guide buttons 0 to 12 map one to one onto stage_guide_0 to stage_guide_12, each
                // captioned through its child named Text.
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_0").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_0");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_1").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_1");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_2").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_2");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_3").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_3");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_4").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_4");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_5").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_5");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_6").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_6");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_7").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_7");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_8").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_8");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_9").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_9");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_10").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_10");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_11").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_11");
                tmp_Stage_Guide_Obj.transform.FindChild("Button_Description_12").FindChild("Text").GetComponent<Text>().text = GetText("stage_guide_12");

                GameObject tmp_Denfence_Obj = GameObject.Find("Denfence_Line");
                // Each of the three wall lines has its own Text_Defence_Line child, labelled from
                // new_57, new_58 and new_59 in order.
                tmp_Denfence_Obj.transform.FindChild("Wall_Line_1").FindChild("Text_Defence_Line").GetComponent<Text>().text = GetText("new_57");
                tmp_Denfence_Obj.transform.FindChild("Wall_Line_2").FindChild("Text_Defence_Line").GetComponent<Text>().text = GetText("new_58");
                tmp_Denfence_Obj.transform.FindChild("Wall_Line_3").FindChild("Text_Defence_Line").GetComponent<Text>().text = GetText("new_59");

                GameObject tmp_Result_Obj = GameObject.Find("Mission_Completed");
                // Result texts stage_result_0 to 6 fill the Result_MedalAndExp block in order, and
                // the god experience title reuses position_god_0.
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal").GetComponent<Text>().text = GetText("stage_result_0");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_Star").GetComponent<Text>().text = GetText("stage_result_1");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_Medal").GetComponent<Text>().text = GetText("stage_result_2");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_Exp").GetComponent<Text>().text = GetText("stage_result_3");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_Item").GetComponent<Text>().text = GetText("stage_result_4");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_God").GetComponent<Text>().text = GetText("stage_result_5");
                tmp_Result_Obj.transform.FindChild("Result_MedalAndExp").FindChild("Text_Normal_Relics").GetComponent<Text>().text = GetText("stage_result_6");
                tmp_Result_Obj.transform.FindChild("Result_God").FindChild("God_Exp").FindChild("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");
                
                // The two rank labels sit directly under Mission_Completed and take new_79 and
                // new_80.
                tmp_Result_Obj.transform.FindChild("Text_Rank_1").GetComponent<Text>().text = GetText("new_79");
                tmp_Result_Obj.transform.FindChild("Text_Rank_2").GetComponent<Text>().text = GetText("new_80");

                // Exactly six slime slots are labelled; names are built as Buff_Slime_ plus i + 1,
                // so i = 0 gives Buff_Slime_1 and i = 5 gives Buff_Slime_6. A scene with fewer
                // slots throws when the first missing one is reached, and any further slots keep
                // their existing text.
                for(int i = 0; i < 6; i++)
                {
                    tmp_Result_Obj.transform.FindChild("Result_Slime").FindChild("Buff_Slime_" + (i + 1)).FindChild("Slime_Exp").FindChild("Text_Exp_Title").GetComponent<Text>().text = GetText("position_god_0");
                }
            break;            
        }
    }
}
