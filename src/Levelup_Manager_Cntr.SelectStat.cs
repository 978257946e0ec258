/*
 * Drives the stat-selection step of the level-up screen. SelectStat records the chosen stat,
 * redraws the highlight, has getPrice write the medal and star costs into the Text_Cost_Medal and
 * Text_Cost_Star labels, then copies those labels into the confirm window and places that window
 * next to the pointer. ShowSelectedUpgradeName turns the class and stat pair into a localized
 * label. ShowDetail swaps which class detail panel is visible. The methods share the class fields
 * Selected_Class, Slelected_Stat, Price_Medal, Price_Star, Levelup_Confirm_Window and
 * Text_Selected_Upgrade, and the cost labels serve as the hand-off from pricing to the confirm
 * window.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Levelup_Manager_Cntr : MonoBehaviour
{

    /// <summary>
    /// Works out the medal cost for the selected stat of the selected class, stores it in
    /// Price_Medal and shows it, with Price_Star, in the two cost labels. SelectStat reads those
    /// labels right after calling this, so the labels must be current when it returns.
    /// </summary>
    public void getPrice()
    {
        // Base rate per cost unit. It stays at this value for any stat not matched below, such as
        // MOVE_SPEED or JUMP_HEIGHT.
        int Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int;

        // With no stat chosen, both labels show "0" and the method returns early. Price_Medal
        // keeps whatever value it had before.
        if (Slelected_Stat.Equals(string.Empty))
        {
            GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text = "0";
            GameObject.Find("Text_Cost_Star").GetComponent<Text>().text = "0";

            return;
        }

        // HP, SHOT_SPEED, POWER, SHOT_POWER, RAGE_SPEED, MAGIC_SPEED and SWORD_SIZE cost double
        // the base rate. The checks do not depend on the class, so HP is doubled for every class.
        // Each check sets the value outright instead of multiplying again, so at most one doubling
        // applies.
        if (Slelected_Stat.Equals("HP"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        if (Slelected_Stat.Equals("SHOT_SPEED"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        if (Slelected_Stat.Equals("POWER"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        if (Slelected_Stat.Equals("SHOT_POWER"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        // New Character 
        if (Slelected_Stat.Equals("RAGE_SPEED"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        if (Slelected_Stat.Equals("MAGIC_SPEED"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        if (Slelected_Stat.Equals("SWORD_SIZE"))
            Medal_Relative_Price = Data_Manager_Cntr.LevelUp_Cost_Int * 2;

        // Levelup
        Price_Medal = (ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level") + 1) * ((ObscuredPrefs.GetInt(Selected_Class + "_" + Slelected_Stat + "_Level") + 1) * 200) * Medal_Relative_Price;

        // Price_Medal, set just above, equals 200 × (L+1)² × rate, where L is the stored level
        // under a key such as "Gunner_HP_Level". For example, L = 2 and a doubled rate of 10 give
        // 3 × 600 × 10 = 18000. The cost grows with the square of the next level.
        // Common.ChangeToMoney formats that number for display.
        GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text = Common.ChangeToMoney(Price_Medal);
        // Price_Star is not computed in this method. The label shows whatever value the field
        // already holds.
        GameObject.Find("Text_Cost_Star").GetComponent<Text>().text = Price_Star.ToString();

    }

    /// <summary>
    /// Handler for tapping a stat. It highlights the stat, prices it, fills in the confirm window
    /// and opens that window at the pointer. Stat must match both a child name under "Detail_" +
    /// Selected_Class and the stat part of the level key that getPrice builds.
    /// </summary>
    public void SelectStat(string Stat)
    {
        // Stored first because getPrice and ShowSelectedUpgradeName both read Slelected_Stat, not
        // the parameter.
        Slelected_Stat = Stat;

        // All "Stat"-tagged texts are reset to white before the chosen one turns yellow. Doing
        // this in the reverse order would wipe out the new highlight.
        Unselect_Stat("All");

        // Finds the detail panel of the current class by name and then its child named after the
        // stat. GameObject.Find returns only active objects, and panels hidden by Hidden_Detail
        // stay active at zero scale, so this lookup still works.
        Text Text_Stat = GameObject.Find("Detail_" + Selected_Class).transform.Find(Stat.ToString()).GetComponent<Text>();
        Text_Stat.color = Color.yellow;
        
        // Must run before the two copies below, which read the cost labels that getPrice has just
        // written.
        getPrice();
        
        // The confirm window repeats the star and medal costs by copying the label text, already
        // formatted, rather than formatting Price_Star and Price_Medal again.
        Levelup_Confirm_Window.transform.FindChild("Text_Levelup_Star").GetComponent<Text>().text = GameObject.Find("Text_Cost_Star").GetComponent<Text>().text;
        Levelup_Confirm_Window.transform.FindChild("Text_Levelup_Cost").GetComponent<Text>().text = GameObject.Find("Text_Cost_Medal").GetComponent<Text>().text;
        // If the class and stat pair is not mapped, ShowSelectedUpgradeName returns an empty
        // string and the label shows only the "popup_level_0" text.
        Text_Selected_Upgrade.text = ShowSelectedUpgradeName() + LC.GetText("popup_level_0");
        // Converts the pointer's screen position to world space with a depth of 0, so the window
        // is placed relative to where the player tapped.
        Vector3 CursorWorldPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f));
        Levelup_Confirm_Window.transform.position = CursorWorldPosition;
        // Moves the window 5 world units right and 0.5 down from the pointer and forces z to 0.
        // For example, a pointer at world (1, 2) puts the window at (6, 1.5, 0).
        Levelup_Confirm_Window.transform.position = new Vector3(Levelup_Confirm_Window.transform.position.x + 5f, Levelup_Confirm_Window.transform.position.y - 0.5f, 0f);
        // Opens the window even if it was closed. ShowLevelupConfirmWindow does the same thing
        // without repositioning the window.
        Levelup_Confirm_Window.SetActive(true);
    }

    /// <summary>
    /// Maps Selected_Class and Slelected_Stat to a localized upgrade name through a nested switch.
    /// It returns string.Empty when either value has no case, for example "Turreter" with
    /// "JUMP_HEIGHT".
    /// </summary>
    public string ShowSelectedUpgradeName()
    {
        string ShowUpgradeName = string.Empty;

        // Each class lists only its own stats and has its own keys. Defender through Icer use
        // "popup_level_1" to "popup_level_97" in sequence, so identical stats such as HP resolve
        // to a different key for each class.
        switch(Selected_Class)
        {
            case "Defender":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_1");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_2");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_3");
                            break;
                        case "SHIELD_HP":
                            ShowUpgradeName = LC.GetText("popup_level_4");
                            break;
                        case "SHIELD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_5");
                            break;
                        case "KNOCKBACK":
                            ShowUpgradeName = LC.GetText("popup_level_6");
                            break;
                    }
                    break;
                }
            case "Gunner":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_7");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_8");
                            break;
                        case "JUMP_HEIGHT":                       
                            ShowUpgradeName = LC.GetText("popup_level_9");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_10");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_11");
                            break;
                        case "SHOT_SPEED":                      
                            ShowUpgradeName = LC.GetText("popup_level_12");
                            break;
                        
                    }
                    break;
                }
            case "Sniper":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_13");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_14");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_15");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_16");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_17");
                            break;
                        
                    }
                    break;
                }
            case "Turreter":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_18");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_19");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_20");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_21");
                            break;
                        case "SHOT_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_22");
                            break;
                        
                    }
                    break;
                }
            case "Bomber":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_23");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_24");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_25");
                            break;
                        case "BOMB_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_26");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_27");
                            break;
                        case "RANGE":
                            ShowUpgradeName = LC.GetText("popup_level_28");
                            break;
                        case "BOMB_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_29");
                            break;
                        
                    }
                    break;
                }
            case "Sworder":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_30");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_31");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_32");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_33");
                            break;
                        case "SWORD_HP":
                            ShowUpgradeName = LC.GetText("popup_level_34");
                            break;
                        case "SWORD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_35");
                            break;
                    }
                    break;
                }
            case "Shotgunner":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_36");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_37");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_38");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_39");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_40");
                            break;
                        case "SHOT_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_41");
                            break;
                        
                    }
                    break;
                }
            case "AirStriker":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_42");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_43");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_44");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_45");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_46");
                            break;
                        case "SHOT_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_47");
                            break;
                        case "KNOCKBACK":
                            ShowUpgradeName = LC.GetText("popup_level_48");
                            break;
                        
                    }
                    break;
                }
            case "Archer":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_49");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_50");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_51");
                            break;
                        case "ARROW_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_52");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_53");
                            break;
                        case "SHOT_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_54");
                            break;
                        
                    }
                    break;
                }
            case "RedArcher":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_55");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_56");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_57");
                            break;
                        case "ARROW_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_58");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_59");
                            break;
                        case "SHOT_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_60");
                            break;
                        
                    }
                    break;
                }
             // 신규 업뎃 
            case "BigSworder":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_61");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_62");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_63");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_64");
                            break;
                        case "SWORD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_65");
                            break;
                    }
                    break;
                }
             // 신규 업뎃 
            case "GunSworder":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_66");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_67");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_68");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_69");
                            break;
                        case "SWORD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_70");
                            break;
                        case "SHOT_POWER":
                            ShowUpgradeName = LC.GetText("popup_level_71");
                            break;
                        case "BULLET_COUNT":
                            ShowUpgradeName = LC.GetText("popup_level_72");
                            break;
                    }
                    break;
                }
             // 신규 업뎃 
            case "Sickler":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_73");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_74");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_75");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_76");
                            break;
                        case "SWORD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_77");
                            break;
                        case "RAGE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_78");
                            break;

                    }
                    break;
                }
             // 신규 업뎃 
            case "Axer":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_79");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_80");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_81");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_82");
                            break;
                        case "SWORD_SIZE":
                            ShowUpgradeName = LC.GetText("popup_level_83");
                            break;
                        case "RAGE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_84");
                            break;
                    }
                    break;
                }
             // 신규 업뎃
            case "Wizard":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_85");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_86");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_87");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_88");
                            break;
                        case "MAGIC_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_89");
                            break;
                        case "MANA_REGEN_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_90");
                            break;
                        case "MP":
                            ShowUpgradeName = LC.GetText("popup_level_91");
                            break;
                    }
                    break;
                }
            // 신규 업뎃 
            case "Icer":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("popup_level_92");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_93");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("popup_level_94");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("popup_level_95");
                            break;
                        case "MANA_REGEN_SPEED":
                            ShowUpgradeName = LC.GetText("popup_level_96");
                            break;
                        case "MP":
                            ShowUpgradeName = LC.GetText("popup_level_97");
                            break;
                    }
                    break;
                }
            // 신규 업뎃
            case "Ninja":
                {
                    // Ninja uses "new_7" to "new_12" instead of continuing the popup_level
                    // numbering.
                    switch (Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("new_7");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("new_8");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("new_9");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("new_10");
                            break;
                        case "MANA_REGEN_SPEED":
                            ShowUpgradeName = LC.GetText("new_11");
                            break;
                        case "MP":
                            ShowUpgradeName = LC.GetText("new_12");
                            break;
                    }
                    break;
                }

          
              // Hunter uses "new_30" to "new_35". It lists the same six stats as Ninja and Icer.
              case "Hunter":
                {
                    switch(Slelected_Stat)
                    {
                        case "HP":
                            ShowUpgradeName = LC.GetText("new_30");
                            break;
                        case "MOVE_SPEED":
                            ShowUpgradeName = LC.GetText("new_31");
                            break;
                        case "JUMP_HEIGHT":
                            ShowUpgradeName = LC.GetText("new_32");
                            break;
                        case "POWER":
                            ShowUpgradeName = LC.GetText("new_33");
                            break;
                        case "MANA_REGEN_SPEED":
                            ShowUpgradeName = LC.GetText("new_34");
                            break;
                        case "MP":
                            ShowUpgradeName = LC.GetText("new_35");
                            break;
                    }
                    break;
                }

        }

        // This string is empty if no case matched, and SelectStat then appends the suffix to an
        // empty string.
        return ShowUpgradeName;
    }

    /// <summary>
    /// Shows the detail panel for one class, such as Type "Gunner" showing "Detail_Gunner". It
    /// first hides every "Detail"-tagged panel so that only one is visible.
    /// </summary>
    public void ShowDetail(string Type)
    {
        Hidden_Detail("All");
        // Visibility is handled by scale, not by SetActive. Panels stay active so that
        // GameObject.Find, here and in SelectStat, can still locate them.
        GameObject.Find("Detail_" + Type).transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// Hides panels by setting their scale to zero. Only "All" is handled, and any other Type value
    /// does nothing.
    /// </summary>
    void Hidden_Detail(string Type)
    {
        switch (Type)
        {
            case "All":
                // FindGameObjectsWithTag returns only active objects, which the zero-scale hiding
                // keeps true for every panel.
                GameObject[] Detail_Window = GameObject.FindGameObjectsWithTag("Detail");
                for(int i=0; i<Detail_Window.Length; i++)
                {
                    Detail_Window[i].transform.localScale = new Vector3(0f, 0f, 0f);
                }
                break;
        }
    }

    /// <summary>
    /// Resets stat highlights to white. Only "All" is handled, and any other Type value does
    /// nothing.
    /// </summary>
    void Unselect_Stat(string Type)
    {
        switch (Type)
        {
            case "All":

                // Every "Stat"-tagged object must carry a Text component, otherwise GetComponent
                // returns null and setting the color fails.
                GameObject[] Stat_Text = GameObject.FindGameObjectsWithTag("Stat");
                for (int i = 0; i < Stat_Text.Length; i++)
                {
                    Stat_Text[i].GetComponent<Text>().color = Color.white;
                }
                break;
        }
    }

    /// <summary>
    /// Opens the confirm window where it currently stands. Unlike SelectStat, it does not move the
    /// window or update its text.
    /// </summary>
    public void ShowLevelupConfirmWindow()
    {
        Levelup_Confirm_Window.SetActive(true);
    }

    /// <summary>
    /// Only hides the window. The selected stat and Price_Medal stay as they are, so reopening the
    /// window shows the last values.
    /// </summary>
    public void CloseLevelupConfirmWindow()
    {
        Levelup_Confirm_Window.SetActive(false);
    }

}
