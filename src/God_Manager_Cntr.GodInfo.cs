/*
 * Fills one reusable detail panel for the god at index Type. It first picks which page of gods is
 * shown and writes level and experience from saved prefs. It then hides every buff, badge and item
 * slot, and a per-index switch turns back on only the slots that god uses, with their sprites and
 * text keys. Last, it marks each badge and item from saved prefs. The order matters: the badge and
 * item checks read each Image's enabled flag, so they need the reset to run first and the switch
 * second. Badge keys use Type itself, while item keys and item sprites use Type+1.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class God_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Takes a god index and rebuilds the whole panel from it. It only reads ObscuredPrefs and
    /// never writes them, so calling it again after a pref changes redraws the panel from the new
    /// values. Nothing is cached between calls, so the result does not depend on which god was
    /// shown before, except for the fields that a given Type leaves untouched.
    /// </summary>
    public void ViewGodInfo(int Type){
        // The cover is switched on here and moved onto the chosen god's button further down. The
        // move uses a scene path built from God_Page and Type.
        Selected_Cover.SetActive(true);
        
        // Gods come fifteen to a page: 0 to 14 go to page 1, 15 to 29 to page 2, 30 to 44 to page
        // 3 and 45 to 59 to page 4. For example, Type 22 fails the first test and passes the
        // second, so page 2 is selected. A Type below 0 or above 59 matches no branch, so
        // Selected_God_Page keeps its previous value and ViewGodPage is not called.
        if(Type == 0 || Type == 1 || Type == 2 || Type == 3 || Type == 4 || Type == 5 || Type == 6 || Type == 7 || Type == 8 || Type == 9 || Type == 10 || Type == 11 || Type == 12 || Type == 13 || Type == 14)
        {
            // Selected_God_Page is set before ViewGodPage is called with the same number, so the
            // field and the page passed to the call agree.
            Selected_God_Page = 1;
            ViewGodPage(1);
        }
        else if(Type == 15 || Type == 16 || Type == 17 || Type == 18 || Type == 19 || Type == 20 || Type == 21 || Type == 22 || Type == 23 || Type == 24 || Type == 25 || Type == 26 || Type == 27 || Type == 28 || Type == 29)
        {
            Selected_God_Page = 2;
            ViewGodPage(2);
        }
        else if(Type == 30 || Type == 31 || Type == 32 || Type == 33 || Type == 34 || Type == 35 || Type == 36 || Type == 37 || Type == 38 || Type == 39 || Type == 40 || Type == 41 || Type == 42 || Type == 43 || Type == 44)
        {
            Selected_God_Page = 3;
            ViewGodPage(3);
        }
        else if(Type == 45 || Type == 46 || Type == 47 || Type == 48 || Type == 49 || Type == 50 || Type == 51 || Type == 52 || Type == 53 || Type == 54 || Type == 55 || Type == 56 || Type == 57 || Type == 58 || Type == 59)
        {
            Selected_God_Page = 4;
            ViewGodPage(4);
        }

        // Reads the stored level for this god. With the ObscuredPrefs default for a missing int
        // key, a god with no saved level shows "LV 0".
        Text_Level.text = "LV "+ObscuredPrefs.GetInt("God_"+Type+"_Level");

        // The experience needed for the next level grows linearly with the level: it is level
        // times God_Level_Exp_Int. For example, with level 3, stored exp 120 and God_Level_Exp_Int
        // at 100, the label reads "120 / 300". The level is read again here rather than reused
        // from the line above, so all of these reads go to prefs separately.
        Text_Exp.text = ObscuredPrefs.GetInt("God_"+Type+"_Exp") + " / " + ObscuredPrefs.GetInt("God_"+Type+"_Level") * Data_Manager_Cntr.God_Level_Exp_Int;

        // The slider's maximum is set before its value. A Unity Slider clamps value into its
        // range, so setting the value first would clamp it against the old maximum left over from
        // the previously viewed god.
        Expbar.maxValue = ObscuredPrefs.GetInt("God_"+Type+"_Level") * Data_Manager_Cntr.God_Level_Exp_Int;
        // If the stored exp is above the new maximum, the slider clamps it and the bar shows full,
        // while the text above still shows the raw number.
        Expbar.value = ObscuredPrefs.GetInt("God_"+Type+"_Exp");

        // The panel is shared by all gods, so every slot is switched off before the switch turns
        // some back on. A god that uses fewer slots than the one shown before would otherwise keep
        // the earlier god's sprites visible. For example, Type 4 enables one slime per row, and
        // without this reset slots 2 to 6 would keep their old images.
        Text_Buff_1.enabled = false;
        Buff_1_Slime_1.enabled = false;
        Buff_1_Slime_2.enabled = false;
        Buff_1_Slime_3.enabled = false;
        Buff_1_Slime_4.enabled = false;
        Buff_1_Slime_5.enabled = false;
        Buff_1_Slime_6.enabled = false;
        // The second buff row header starts hidden. Gods whose case never sets Text_Buff_2, such
        // as Type 10 or Type 16, rely on this line to keep the row blank.
        Text_Buff_2.enabled = false;
        Buff_2_Slime_1.enabled = false;
        Buff_2_Slime_2.enabled = false;
        Buff_2_Slime_3.enabled = false;
        Buff_2_Slime_4.enabled = false;
        Buff_2_Slime_5.enabled = false;
        Buff_2_Slime_6.enabled = false;
        // The badge header and all four badge slots start off. The badge checks after the switch
        // branch on Badge_N.enabled, so this reset decides which badges count as absent for the
        // chosen god.
        Text_Badge.enabled = false;
        Badge_1.enabled = false;
        Badge_2.enabled = false;
        Badge_3.enabled = false;
        Badge_4.enabled = false;
        // All five item slots start disabled here. The item checks after the switch read
        // God_Item_N.enabled to choose between drawing stars and hiding the markers.
        God_Item_1.enabled = false;
        God_Item_2.enabled = false;
        God_Item_3.enabled = false;
        God_Item_4.enabled = false;
        God_Item_5.enabled = false;

        // Badge markers start hidden. For each badge, the checks after the switch set both
        // Image_Ok and Image_X again in every branch, so the markers end in a state decided by
        // prefs and the enabled flag.
        Badge_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        Badge_1.transform.FindChild("Image_X").gameObject.SetActive(false);
        Badge_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        Badge_2.transform.FindChild("Image_X").gameObject.SetActive(false);
        Badge_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        Badge_3.transform.FindChild("Image_X").gameObject.SetActive(false);
        Badge_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        Badge_4.transform.FindChild("Image_X").gameObject.SetActive(false);

        // Item markers start hidden as well. Every branch of the item checks below sets both
        // markers again, so their final state depends on the item's pref and enabled flag.
        God_Item_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        God_Item_1.transform.FindChild("Image_X").gameObject.SetActive(false);
        God_Item_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        God_Item_2.transform.FindChild("Image_X").gameObject.SetActive(false);
        God_Item_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        God_Item_3.transform.FindChild("Image_X").gameObject.SetActive(false);
        God_Item_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        God_Item_4.transform.FindChild("Image_X").gameObject.SetActive(false);
        God_Item_5.transform.FindChild("Image_Ok").gameObject.SetActive(false);
        God_Item_5.transform.FindChild("Image_X").gameObject.SetActive(false);

        // These lines are the only place the reset buttons are hidden. The item checks below
        // switch a reset button on when the item pref is above zero and the slot is enabled, and
        // never switch it off. Removing these lines would leave a reset button from the previous
        // god visible on a god that has no such item.
        God_Item_1.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(false);
        God_Item_2.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(false);
        God_Item_3.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(false);
        God_Item_4.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(false);
        God_Item_5.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(false);

        // Places the cover over this god's button by walking Scroll_Class_God, then Viewport, then
        // Content_Class_God_<God_Page>, then Button_God_<Type>. For example, God_Page 2 and Type
        // 17 look up Content_Class_God_2 and then Button_God_17. Transform.FindChild returns null
        // when no child has the name, so each named object must exist for the chain to reach
        // .position.
        Selected_Cover.transform.position = Scroll_Class_God.transform.FindChild("Viewport").FindChild("Content_Class_God_"+God_Page).FindChild("Button_God_"+Type).transform.position;
        
        // Each case fills the name from the key "god_name_"+Type, a fixed Text_Mini string, up to
        // two buff rows with a header key and up to six unit sprites each, up to four badge
        // sprites, and five item sprites. A case enables only the slots it fills, and the rest
        // stay off from the reset. The item sprite suffix in each case is Type+1, the same number
        // the item pref keys use after the switch.
        switch (Type) {
        // Type 0 fills four slimes in row one and two in row two, so slimes 5 to 6 in row one and
        // 3 to 6 in row two stay disabled. It uses all four badges. Its item sprites carry suffix
        // 1, which pairs with prefs God_Item_a_1 to God_Item_e_1.
        case 0:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Eism";
            Text_Buff_1.text = LC.GetText("position_god_1");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_4.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_4");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_10;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_12;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_13;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_15;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_1;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_1;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_1;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_1;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_1;
            God_Item_5.enabled = true;
            break;
        // Type 1 fills four slimes in each buff row and all four badges. The header keys differ
        // between rows (position_god_7 and position_god_10) while the unit sprites repeat. Items
        // use suffix 2, matching Type+1.
        case 1:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Eablos";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_4.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Turreter;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_4;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_8;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_17;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_22;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_2;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_2;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_2;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_2;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_2;
            God_Item_5.enabled = true;
            break;
        // Type 2 uses four slimes in row one and three in row two, where Ninja is left out of the
        // second list. All four badges are shown, and items take suffix 3.
        case 2:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Anonna";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_4.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_RedArcher;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Hunter;
            Buff_2_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_3;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_21;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_22;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_23;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_3;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_3;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_3;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_3;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_3;
            God_Item_5.enabled = true;
            break;
        // Type 3 repeats the same four units in both rows under different header keys, so slots 5
        // and 6 of both rows stay hidden. All four badges are used and items take suffix 4.
        case 3:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Iseana";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_13");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_9;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_13;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_20;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_4;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_4;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_4;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_4;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_4;
            God_Item_5.enabled = true;
            break;
        // Type 4 is the smallest layout in this range: one slime per row and one badge. Badges 2
        // to 4 stay disabled, so their checks after the switch take the disabled branches and hide
        // both markers, even if their prefs read Y. Items take suffix 5.
        case 4:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Zelia ";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_12");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_21;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_5;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_5;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_5;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_5;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_5;
            God_Item_5.enabled = true;
            break;
        // Type 5 fills three slimes in each row and three badges. Badge_4 stays disabled, so its
        // markers are hidden whatever God_5_Badge_4 holds. Items use suffix 6.
        case 5:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Enidd";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_3.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Turreter;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_21;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_22;
            Badge_3.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_6;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_6;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_6;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_6;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_6;
            God_Item_5.enabled = true;
            break;
        // Type 6 fills two slimes per row and three badges, leaving Badge_4 off. Items use suffix
        // 7, so their stars come from God_Item_a_7 to God_Item_e_7.
        case 6:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Caciota";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_21;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_22;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_23;
            Badge_3.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_7;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_7;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_7;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_7;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_7;
            God_Item_5.enabled = true;
            break;
        // Type 7 has the same shape as Type 6, with two slimes per row and three badges. The units
        // and badge sprites differ. Items use suffix 8.
        case 7:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Stenyar";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_2.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_21;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_22;
            Badge_3.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_8;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_8;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_8;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_8;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_8;
            God_Item_5.enabled = true;
            break;
        // Type 8 shows five units in both rows, the widest of the early cases, so only the sixth
        // slot of each row stays hidden. All four badges are used and items take suffix 9.
        case 8:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Bradana";
            Text_Buff_1.text = LC.GetText("position_god_1");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_5.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_13");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Wizard;
            Buff_2_Slime_4.enabled = true;
            Buff_2_Slime_5.sprite = DPMC.Sprite_Icer;
            Buff_2_Slime_5.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_10;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_11;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_12;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_25;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_9;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_9;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_9;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_9;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_9;
            God_Item_5.enabled = true;
            break;
        // Type 9 shows different units in its two rows: melee units under the first header and
        // Bomber and archers under the second. Row one has four slots and row two three. All four
        // badges are used and items take suffix 10.
        case 9:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Seas";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;
            
            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Archer;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_RedArcher;
            Buff_2_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_2;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_9;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_20;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_10;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_10;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_10;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_10;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_10;
            God_Item_5.enabled = true;
            break;
        // Type 10 never touches Text_Buff_2 or the Buff_2 images, so the second row stays entirely
        // hidden from the reset. Row one has four units and all four badges are enabled. Items use
        // suffix 11.
        case 10:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Crister";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_4;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_6;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_8;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_17;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_11;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_11;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_11;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_11;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_11;
            God_Item_5.enabled = true;
            break;
        // Type 11 uses three slimes per row and all four badges. Items take suffix 12, so the item
        // prefs read after the switch are God_Item_a_12 to God_Item_e_12.
        case 11:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Godeuna";
            Text_Buff_1.text = LC.GetText("position_god_1");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_2.enabled = true;;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_3.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_13");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_2_Slime_1.enabled = true;;
            Buff_2_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Bomber;
            Buff_2_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_10;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_11;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_12;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_12;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_12;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_12;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_12;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_12;
            God_Item_5.enabled = true;
            break;
        // Type 12 fills four units in row one and two in row two. It uses three badges, so Badge_4
        // stays off and its markers are hidden. Items take suffix 13.
        case 12:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Avis";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_4.enabled = true;
            
            Text_Buff_2.text = LC.GetText("position_god_10");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_RedArcher;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_3;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_21;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_22;
            Badge_3.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_13;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_13;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_13;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_13;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_13;
            God_Item_5.enabled = true;
            break;
        // Type 13 mirrors three melee units across both rows. Badge_4 gets its sprite here but is
        // enabled only near the end of the case, after the item sprites.
        case 13:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Xectavina";
            Text_Buff_1.text = LC.GetText("position_god_1");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_3.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_7");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sickler;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_3.enabled = true;
            
            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_2;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_9;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_16;

            God_Item_1.sprite = DPMC.God_Item_a_14;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_14;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_14;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_14;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_14;
            God_Item_5.enabled = true;

            // Enabling Badge_4 after the items still takes effect for the markers, because the
            // badge checks read enabled only after the whole switch has finished.
            Badge_4.enabled = true;
            break;
        // Type 14 uses the same header key for both rows, but the rows hold different units, four
        // in each. All four badges are used and items take suffix 15.
        case 14:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Jurannyn";
            Text_Buff_1.text = LC.GetText("position_god_1");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_4.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_1");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Sickler;
            Buff_2_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_10;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_12;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_14;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_25;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_15;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_15;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_15;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_15;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_15;
            God_Item_5.enabled = true;
            break;
        // Type 15 starts page 2. Row one lists four melee units and row two only Axer, under the
        // same header key. All four badges are used, and items take suffix 16.
        case 15:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Grimagga";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_4.enabled = true;
            
            Text_Buff_2.text = LC.GetText("position_god_7");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_2;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_7;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_9;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_16;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_16;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_16;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_16;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_16;
            God_Item_5.enabled = true;
            break;
        // Type 16 is the first case with no second buff row and a single badge. Row two, Badge_2,
        // Badge_3 and Badge_4 all keep their reset state. Items take suffix 17.
        case 16:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Blaith";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_9;
            Badge_1.enabled = true;
            
            God_Item_1.sprite = DPMC.God_Item_a_17;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_17;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_17;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_17;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_17;
            God_Item_5.enabled = true;
            break;
        // Type 17 shows one unit, one badge and no second row. The checks after the switch hide
        // the markers for badges 2 to 4 regardless of their prefs. Items use suffix 18.
        case 17:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Sijurdol";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_5;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_18;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_18;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_18;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_18;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_18;
            God_Item_5.enabled = true;
            break;
        // Type 18 fills two slimes in row one, no second row and two badges. Items use suffix 19,
        // so Type+1 gives the key God_Item_a_19 for the first item.
        case 18:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Rinn&Renn";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_21;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_22;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_19;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_19;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_19;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_19;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_19;
            God_Item_5.enabled = true;
            break;
        // Type 19 fills one Turreter slot in each row, each under its own header key. It shows one
        // badge, and items take suffix 20.
        case 19:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Bibertagh";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_3");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Turreter;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;


            God_Item_1.sprite = DPMC.God_Item_a_20;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_20;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_20;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_20;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_20;
            God_Item_5.enabled = true;
            break;
        // Type 20 fills all six slots of row one, the only row it uses. It shows two badges, and
        // items take suffix 21.
        case 20:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Katlandi";
            Text_Buff_1.text = LC.GetText("position_god_14");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_6.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_11;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_23;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_21;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_21;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_21;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_21;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_21;
            God_Item_5.enabled = true;
            break;
        // Type 21 uses two slimes, no second row and two badges. Items take suffix 22, read later
        // from God_Item_a_22 to God_Item_e_22.
        case 21:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Argesa";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_4;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_22;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_22;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_22;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_22;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_22;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_22;
            God_Item_5.enabled = true;
            break;
        // Type 22 shows two caster units in row one, no row two and a single badge. Items take
        // suffix 23.
        case 22:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Saer";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_17;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_23;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_23;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_23;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_23;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_23;
            God_Item_5.enabled = true;
            break;
        // Type 23 has three units in row one and one badge. Badges 2 to 4 therefore show neither
        // marker. Items use suffix 24.
        case 23:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Heloise";
            Text_Buff_1.text = LC.GetText("position_god_3");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_12;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_24;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_24;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_24;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_24;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_24;
            God_Item_5.enabled = true;
            break;
        // Type 24 has the same units as Type 23 but a different header key and badge sprite. Items
        // use suffix 25.
        case 24:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Pheonix";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_17;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_25;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_25;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_25;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_25;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_25;
            God_Item_5.enabled = true;
            break;
        // Type 25 shows four melee units in row one and two badges. Badge_3 and Badge_4 remain
        // disabled. Items use suffix 26.
        case 25:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Zorah";
            Text_Buff_1.text = LC.GetText("position_god_14");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_11;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_23;
            Badge_2.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_26;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_26;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_26;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_26;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_26;
            God_Item_5.enabled = true;
            break;
        // Type 26 uses two units, no second row and one badge. Items take suffix 27.
        case 26:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Agatha";
            Text_Buff_1.text = LC.GetText("position_god_3");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_2.enabled = true;
            
            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_16;
            Badge_1.enabled = true;
            
            God_Item_1.sprite = DPMC.God_Item_a_27;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_27;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_27;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_27;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_27;
            God_Item_5.enabled = true;
            break;
        // Type 27 fills all six row-one slots with ranged units and shows one badge. Items take
        // suffix 28.
        case 27:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Hazel";
            Text_Buff_1.text = LC.GetText("position_god_3");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_6.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_12;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_28;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_28;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_28;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_28;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_28;
            God_Item_5.enabled = true;
            break;
        // Type 28 uses two sword units in row one and a single badge. Items take suffix 29.
        case 28:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Irene";
            Text_Buff_1.text = LC.GetText("position_god_14");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_16;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_29;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_29;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_29;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_29;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_29;
            God_Item_5.enabled = true;
            break;
        // Type 29 ends page 2 with four archer-type units and two badges. Items use suffix 30, so
        // the last god on page 2 reads God_Item_a_30 and the others.
        case 29:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Chloe";
            Text_Buff_1.text = LC.GetText("position_god_2");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_3;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_10;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_30;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_30;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_30;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_30;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_30;
            God_Item_5.enabled = true;
            break;
        // Type 30 starts page 3. It has two units in row one, no row two and two badges. Items
        // take suffix 31.
        case 30:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Astrid";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_7;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_21;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_31;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_31;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_31;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_31;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_31;
            God_Item_5.enabled = true;
            break;
        // Type 31 has two melee units and two badges. Items take suffix 32.
        case 31:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Bernis";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_9;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_32;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_32;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_32;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_32;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_32;
            God_Item_5.enabled = true;
            break;
        // Type 32 shows one unit and one badge, so most slots stay in their reset state. Items
        // take suffix 33.
        case 32:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Cherry";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_9;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_33;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_33;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_33;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_33;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_33;
            God_Item_5.enabled = true;
            break;
        // Type 33 has three units and one badge. Items take suffix 34.
        case 33:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Genevieve";
            Text_Buff_1.text = LC.GetText("position_god_3");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_3.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_17;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_34;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_34;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_34;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_34;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_34;
            God_Item_5.enabled = true;
            break;
        // Type 34 fills four ranged units in row one and one badge. Items take suffix 35.
        case 34:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Martina";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_25;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_35;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_35;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_35;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_35;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_35;
            God_Item_5.enabled = true;
            break;
        // Type 35 has the same four units as Type 34 under a different header key. It shows one
        // badge, and items take suffix 36.
        case 35:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Castint";
            Text_Buff_1.text = LC.GetText("position_god_15");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_11;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_36;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_36;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_36;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_36;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_36;
            God_Item_5.enabled = true;
            break;
        // Type 36 has two sword units and one badge. Items take suffix 37.
        case 36:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Waehea";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_19;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_37;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_37;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_37;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_37;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_37;
            God_Item_5.enabled = true;
            break;
        // Type 37 has two units and two badges, so only Badge_3 and Badge_4 are left disabled.
        // Items take suffix 38.
        case 37:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Carmasoren";
            Text_Buff_1.text = LC.GetText("position_god_13");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_17;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_18;
            Badge_2.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_38;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_38;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_38;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_38;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_38;
            God_Item_5.enabled = true;
            break;
        // Type 38 is one of the few later cases with a second row. The same two caster units
        // appear in both rows under different header keys. It shows one badge, and items take
        // suffix 39.
        case 38:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Missia";
            Text_Buff_1.text = LC.GetText("position_god_8");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_2.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_2");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Wizard;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Icer;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_6;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_39;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_39;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_39;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_39;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_39;
            God_Item_5.enabled = true;
            break;
        // Type 39 fills four units and all four badges, so every badge marker is decided by its
        // pref. Items take suffix 40.
        case 39:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Boyna";
            Text_Buff_1.text = LC.GetText("position_god_7");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_4;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_17;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_24;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_25;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_40;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_40;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_40;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_40;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_40;
            God_Item_5.enabled = true;
            break;
        // Type 40 has two units and one badge. Items take suffix 41.
        case 40:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Tiane";
            Text_Buff_1.text = LC.GetText("position_god_9");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_4;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_41;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_41;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_41;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_41;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_41;
            God_Item_5.enabled = true;
            break;
        // Type 41 fills four melee units and one badge. Items take suffix 42.
        case 41:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Soprespar";
            Text_Buff_1.text = LC.GetText("position_god_15");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_19;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_42;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_42;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_42;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_42;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_42;
            God_Item_5.enabled = true;
            break;
        // Type 42 repeats Defender and Sworder in both rows under different header keys. It shows
        // one badge, and items take suffix 43.
        case 42:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Contiannes";
            Text_Buff_1.text = LC.GetText("position_god_3");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_2.enabled = true;

            Text_Buff_2.text = LC.GetText("position_god_6");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_13;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_43;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_43;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_43;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_43;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_43;
            God_Item_5.enabled = true;
            break;
        // Type 43 has the same units and badge sprite as Type 41. Only the name keys and the item
        // suffix 44 differ.
        case 43:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Alshallen";
            Text_Buff_1.text = LC.GetText("position_god_15");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_19;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_44;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_44;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_44;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_44;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_44;
            God_Item_5.enabled = true;
            break;
        // Type 44 ends page 3 with four mixed units and one badge. Items take suffix 45.
        case 44:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Ulvera";
            Text_Buff_1.text = LC.GetText("position_god_15");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Sickler;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_23;
            Badge_1.enabled = true;
            God_Item_1.sprite = DPMC.God_Item_a_45;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_45;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_45;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_45;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_45;
            God_Item_5.enabled = true;
            break;
        // Type 45 starts page 4 and uses the "new_70" header key for both rows. Each row fills all
        // six slots with different units. All four badges are used, and items take suffix 46.
        case 45:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Arya";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_6.enabled = true;

            Text_Buff_2.text = LC.GetText("new_70");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_GunSworder;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_4.enabled = true;
            Buff_2_Slime_5.sprite = DPMC.Sprite_Wizard;
            Buff_2_Slime_5.enabled = true;
            Buff_2_Slime_6.sprite = DPMC.Sprite_Icer;
            Buff_2_Slime_6.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_2;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_5;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_21;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_46;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_46;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_46;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_46;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_46;
            God_Item_5.enabled = true;
            break;
        // Type 46 follows the layout of Type 45, with six units per row under "new_70" and four
        // badges, but with different units and badges. Items take suffix 47.
        case 46:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Aigris";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_6.enabled = true;

            Text_Buff_2.text = LC.GetText("new_70");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_GunSworder;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_Sickler;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_4.enabled = true;
            Buff_2_Slime_5.sprite = DPMC.Sprite_Ninja;
            Buff_2_Slime_5.enabled = true;
            Buff_2_Slime_6.sprite = DPMC.Sprite_Hunter;
            Buff_2_Slime_6.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_3;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_5;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_7;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_47;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_47;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_47;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_47;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_47;
            God_Item_5.enabled = true;
            break;
        // Type 47 fills four units in row one only and all four badges. Items take suffix 48.
        case 47:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Azurena";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_4.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_9;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_18;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_24;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_25;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_48;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_48;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_48;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_48;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_48;
            God_Item_5.enabled = true;
            break;
        // Type 48 begins a run of single-unit gods that use "new_90" for row one and "new_92" for
        // row two, with the same unit in both. It shows one badge, and items take suffix 49.
        case 48:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Kunomina";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Gunner;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_21;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_49;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_49;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_49;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_49;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_49;
            God_Item_5.enabled = true;
            break;
        // Type 49 follows the same one-unit pattern with Sniper. Items take suffix 50.
        case 49:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Gelliona";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Sniper;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_22;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_50;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_50;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_50;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_50;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_50;
            God_Item_5.enabled = true;
            break;
        // Type 50 follows the single-unit pattern with Shotgunner in both rows. It shows one
        // badge, and items take suffix 51.
        case 50:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Itort";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Shotgunner;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Shotgunner;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_51;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_51;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_51;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_51;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_51;
            God_Item_5.enabled = true;
            break;
        // Type 51 follows the single-unit pattern with AirStriker. Items take suffix 52.
        case 51:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Arvaldo";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_AirStriker;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_AirStriker;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_8;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_52;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_52;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_52;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_52;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_52;
            God_Item_5.enabled = true;
            break;
        // Type 52 follows the single-unit pattern with RedArcher. Items take suffix 53.
        case 52:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Belize";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_RedArcher;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_3;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_53;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_53;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_53;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_53;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_53;
            God_Item_5.enabled = true;
            break;
        // Type 53 is the last single-unit case, with Archer. Items take suffix 54.
        case 53:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Sharrowena";
            Text_Buff_1.text = LC.GetText("new_90");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_1.enabled = true;

            Text_Buff_2.text = LC.GetText("new_92");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Archer;
            Buff_2_Slime_1.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_3;
            Badge_1.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_54;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_54;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_54;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_54;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_54;
            God_Item_5.enabled = true;
            break;
        // Type 54 fills six units under "new_70" and two under "new_110" in row two. All four
        // badges are used, and items take suffix 55.
        case 54:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Bleigh";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Gunner;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Turreter;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_6.enabled = true;

            Text_Buff_2.text = LC.GetText("new_110");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_2_Slime_2.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_5;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_7;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_13;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_15;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_55;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_55;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_55;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_55;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_55;
            God_Item_5.enabled = true;
            break;
        // Type 55 follows the layout of Type 54: six units in row one, Defender and Sworder under
        // "new_110", and four badges. Items take suffix 56.
        case 55:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Calika";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_Archer;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_RedArcher;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Ninja;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_Hunter;
            Buff_1_Slime_6.enabled = true;

            Text_Buff_2.text = LC.GetText("new_110");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Defender;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_Sworder;
            Buff_2_Slime_2.enabled = true;
            
            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_5;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_7;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_20;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_25;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_56;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_56;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_56;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_56;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_56;
            God_Item_5.enabled = true;
            break;
        // Type 56 repeats the same six units in both rows under different keys and uses all four
        // badges. Items take suffix 57, the highest suffix set in this switch.
        case 56:
            Text_Name.text = LC.GetText("god_name_"+Type);
            Text_Mini.text = "Efrevalain";
            Text_Buff_1.text = LC.GetText("new_70");
            Text_Buff_1.enabled = true;
            Buff_1_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_1_Slime_1.enabled = true;
            Buff_1_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_1_Slime_2.enabled = true;
            Buff_1_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_1_Slime_3.enabled = true;
            Buff_1_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_1_Slime_4.enabled = true;
            Buff_1_Slime_5.sprite = DPMC.Sprite_Wizard;
            Buff_1_Slime_5.enabled = true;
            Buff_1_Slime_6.sprite = DPMC.Sprite_Icer;
            Buff_1_Slime_6.enabled = true;

            Text_Buff_2.text = LC.GetText("new_111");
            Text_Buff_2.enabled = true;
            Buff_2_Slime_1.sprite = DPMC.Sprite_Bomber;
            Buff_2_Slime_1.enabled = true;
            Buff_2_Slime_2.sprite = DPMC.Sprite_BigSworder;
            Buff_2_Slime_2.enabled = true;
            Buff_2_Slime_3.sprite = DPMC.Sprite_GunSworder;
            Buff_2_Slime_3.enabled = true;
            Buff_2_Slime_4.sprite = DPMC.Sprite_Axer;
            Buff_2_Slime_4.enabled = true;
            Buff_2_Slime_5.sprite = DPMC.Sprite_Wizard;
            Buff_2_Slime_5.enabled = true;
            Buff_2_Slime_6.sprite = DPMC.Sprite_Icer;
            Buff_2_Slime_6.enabled = true;

            Text_Badge.enabled = true;
            Badge_1.sprite = DPMC.Sprite_Badge_1;
            Badge_1.enabled = true;
            Badge_2.sprite = DPMC.Sprite_Badge_2;
            Badge_2.enabled = true;
            Badge_3.sprite = DPMC.Sprite_Badge_16;
            Badge_3.enabled = true;
            Badge_4.sprite = DPMC.Sprite_Badge_18;
            Badge_4.enabled = true;

            God_Item_1.sprite = DPMC.God_Item_a_57;
            God_Item_1.enabled = true;
            God_Item_2.sprite = DPMC.God_Item_b_57;
            God_Item_2.enabled = true;
            God_Item_3.sprite = DPMC.God_Item_c_57;
            God_Item_3.enabled = true;
            God_Item_4.sprite = DPMC.God_Item_d_57;
            God_Item_4.enabled = true;
            God_Item_5.sprite = DPMC.God_Item_e_57;
            God_Item_5.enabled = true;
            break;
        }

        // Badge prefs use the unshifted index: for Type 4 this reads "God_4_Badge_1", while items
        // for the same god use suffix 5. Only the exact string "Y" counts, and Equals is
        // case-sensitive, so "y" or any other stored value takes the else branch. There are four
        // outcomes: a pref of Y on an enabled badge shows Image_Ok, a non-Y pref on an enabled
        // badge shows Image_X, and a disabled badge hides both, whatever the pref.
        if(ObscuredPrefs.GetString("God_"+Type+"_Badge_1").Equals("Y"))
        {                
            // A badge slot the god does not use stays disabled, so even a Y pref draws no marker
            // on it.
            if(Badge_1.enabled)
            {
                Badge_1.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                Badge_1.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
            else
            {
                Badge_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_1.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        else
        {
            // Here the pref is not Y. An enabled badge shows the X marker, and a disabled one
            // shows nothing.
            if(Badge_1.enabled)
            {
                Badge_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_1.transform.FindChild("Image_X").gameObject.SetActive(true);
            }
            else
            {
                Badge_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_1.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        // Same four-way rule for the second badge, keyed "God_"+Type+"_Badge_2". For gods with a
        // single badge, such as Type 17, this block always takes one of the disabled branches.
        if(ObscuredPrefs.GetString("God_"+Type+"_Badge_2").Equals("Y"))
        {                
            // Badge_2 is enabled only in cases that assigned it a sprite, so gods with one badge
            // never reach the Image_Ok line here.
            if(Badge_2.enabled)
            {
                Badge_2.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                Badge_2.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
            else
            {
                Badge_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_2.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        else
        {
            if(Badge_2.enabled)
            {
                Badge_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_2.transform.FindChild("Image_X").gameObject.SetActive(true);
            }
            else
            {
                Badge_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_2.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        // Same rule for the third badge. Many gods from Type 16 onward leave Badge_3 disabled, so
        // both of its markers end hidden.
        if(ObscuredPrefs.GetString("God_"+Type+"_Badge_3").Equals("Y"))
        {                
            if(Badge_3.enabled)
            {
                Badge_3.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                Badge_3.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
            else
            {
                Badge_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_3.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        else
        {
            // With a non-Y pref, an enabled third badge shows X. This separates a slot that is
            // used but unset from a slot that is unused, which shows nothing.
            if(Badge_3.enabled)
            {
                Badge_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_3.transform.FindChild("Image_X").gameObject.SetActive(true);
            }
            else
            {
                Badge_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_3.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        // Same rule for the fourth badge. For Type 13, Badge_4 was enabled at the very end of its
        // case, and this check still sees it enabled.
        if(ObscuredPrefs.GetString("God_"+Type+"_Badge_4").Equals("Y"))
        {                
            if(Badge_4.enabled)
            {
                Badge_4.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                Badge_4.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
            else
            {
                Badge_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_4.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        else
        {
            // The fourth badge shows X only when the god uses it and the pref is not Y.
            if(Badge_4.enabled)
            {
                Badge_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_4.transform.FindChild("Image_X").gameObject.SetActive(true);
            }
            else
            {
                Badge_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                Badge_4.transform.FindChild("Image_X").gameObject.SetActive(false);
            }
        }
        

        // Item prefs are keyed on Type+1, and the parentheses are needed: without them, string
        // concatenation would turn Type 0 into "God_Item_a_01" instead of "God_Item_a_1". A value
        // above zero counts as having the item, and the value also picks the star pattern. A
        // missing key reads the ObscuredPrefs default and takes the else branch.
        if(ObscuredPrefs.GetInt("God_Item_a_"+(Type+1)) > 0)
        {          
            // The item slot was enabled by the switch, so its markers, reset button and stars are
            // drawn. If the slot were disabled, the inner else would hide the markers and leave
            // the stars untouched.
            if(God_Item_1.enabled)
            {
                God_Item_1.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                God_Item_1.transform.FindChild("Image_X").gameObject.SetActive(false);   

                // This is where the reset button is shown again after the hiding near the top. It
                // appears only when the pref is above zero and the slot is enabled.
                God_Item_1.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(true);

                // Clears stars 1 to 3 before the pattern switch. Cases with fewer lit stars then
                // leave the rest off, and values above 9, which match no case, end with all three
                // stars off while still counting as owned.
                for(int i=1; i<4; i++)
                {
                    God_Item_1.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }

                // The pref is read again, with the same key, as the switch value. Values 1 to 3
                // light that many gold stars from the left. Values 4 to 6 turn that many stars,
                // minus three, blue from the left and keep the rest gold. Values 7 to 9 do the
                // same in red over blue. For example, 8 gives Red, Red, Blue, and 5 gives Blue,
                // Blue, Gold.
                switch(ObscuredPrefs.GetInt("God_Item_a_"+(Type+1)))
                {
                    // Value 1 lights only Star_1. Star_2 and Star_3 keep the Offstar set by the
                    // loop above.
                    case 1:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 2:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 3 fills all three gold stars, the last step before the blue tier
                    // starts.
                    case 3:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 4 starts the blue tier: one blue star on the left and two gold stars
                    // after it.
                    case 4:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 5:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 6 makes all three stars blue.
                    case 6:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 7 starts the red tier on top of all-blue: red on the left and blue for
                    // the rest.
                    case 7:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 8:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 9 is the highest value with a pattern and makes all three stars red.
                    case 9:
                        God_Item_1.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_1.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_1.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                    break;
                }
            }
            else
            {
                // The pref says owned but this god does not use the slot, so both markers are
                // hidden. The stars keep whatever sprites they had and the reset button stays
                // hidden from the top of the method.
                God_Item_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_1.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
        else
        {
            // A pref of zero or below, including a missing key, means not owned. On an enabled
            // slot the stars are reset to Offstar and the X marker is shown. The reset button is
            // not touched, so it stays hidden.
            if(God_Item_1.enabled)
            {
                // Clearing the stars here stops a star pattern drawn for a previously viewed god
                // from showing on an unowned item.
                for(int i=1; i<4; i++)
                {
                    God_Item_1.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }
                
                God_Item_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_1.transform.FindChild("Image_X").gameObject.SetActive(true);   
            }
            else
            {
                // An unused slot with no item shows neither marker.
                God_Item_1.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_1.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }

        // The second item follows the same rules, read from "God_Item_b_"+(Type+1). For example,
        // Type 12 reads God_Item_b_13, matching the sprite God_Item_b_13 set by case 12.
        if(ObscuredPrefs.GetInt("God_Item_b_"+(Type+1)) > 0)
        {          
            // On an enabled second slot with a positive pref, Image_Ok and the reset button are
            // shown and the stars are drawn from the value.
            if(God_Item_2.enabled)
            {
                God_Item_2.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                God_Item_2.transform.FindChild("Image_X").gameObject.SetActive(false);   
                
                God_Item_2.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(true);

                // All three stars are turned off first, so the pattern switch only needs to light
                // stars and unmatched values leave them off.
                for(int i=1; i<4; i++)
                {
                    God_Item_2.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }

                // This uses the same tiered pattern as the first item. For example, a stored 2
                // lights Star_1 and Star_2 in gold and leaves Star_3 off.
                switch(ObscuredPrefs.GetInt("God_Item_b_"+(Type+1)))
                {
                    case 1:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 2:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 3:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 4 begins the blue tier for the second item.
                    case 4:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 5:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 6:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 7 begins the red tier for the second item.
                    case 7:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 8:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 9:
                        God_Item_2.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_2.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_2.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                    break;
                }
            }
            else
            {
                // An owned item in a slot this god does not use shows no marker, and its stars are
                // left as they were.
                God_Item_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_2.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
        else
        {
            // For a second item that is not owned, the stars are cleared and X is shown if the
            // slot is in use.
            if(God_Item_2.enabled)
            {
                for(int i=1; i<4; i++)
                {
                    God_Item_2.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }
                
                God_Item_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_2.transform.FindChild("Image_X").gameObject.SetActive(true);   
            }
            else
            {
                God_Item_2.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_2.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }

        // The third item reads "God_Item_c_"+(Type+1). For Type 0 the key is God_Item_c_1, the
        // same suffix as the sprite God_Item_c_1 that case 0 assigns.
        if(ObscuredPrefs.GetInt("God_Item_c_"+(Type+1)) > 0)
        {          
            // The stars and reset button are drawn only when this god's case enabled the third
            // slot.
            if(God_Item_3.enabled)
            {
                God_Item_3.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                God_Item_3.transform.FindChild("Image_X").gameObject.SetActive(false);   
                
                God_Item_3.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(true);

                // The loop covers Star_1 to Star_3, since i runs from 1 while i<4.
                for(int i=1; i<4; i++)
                {
                    God_Item_3.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }

                // For example, a stored value of 5 here paints Star_1 and Star_2 blue and Star_3
                // gold.
                switch(ObscuredPrefs.GetInt("God_Item_c_"+(Type+1)))
                {
                    case 1:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 2:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 3:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 4 turns only the leftmost star blue.
                    case 4:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 5:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 6:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 7 turns the leftmost star red, with two blue stars behind it.
                    case 7:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 8:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 9:
                        God_Item_3.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_3.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_3.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                    break;
                }
            }
            else
            {
                // The slot is unused but the pref is positive, so both markers are hidden and the
                // reset button stays hidden.
                God_Item_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_3.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
        else
        {
            // A zero or negative pref on a used third slot shows X over three off stars.
            if(God_Item_3.enabled)
            {
                for(int i=1; i<4; i++)
                {
                    God_Item_3.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }
                
                God_Item_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_3.transform.FindChild("Image_X").gameObject.SetActive(true);   
            }
            else
            {
                God_Item_3.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_3.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }

        // The fourth item reads "God_Item_d_"+(Type+1). For Type 56 the key is God_Item_d_57,
        // matching the highest sprite suffix in the switch.
        if(ObscuredPrefs.GetInt("God_Item_d_"+(Type+1)) > 0)
        {          
            // With a positive pref and an enabled slot, the fourth item shows Image_Ok and its
            // reset button.
            if(God_Item_4.enabled)
            {
                God_Item_4.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                God_Item_4.transform.FindChild("Image_X").gameObject.SetActive(false);   
                
                God_Item_4.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(true);

                // All three stars are reset before the pattern is drawn, the same as for the other
                // items.
                for(int i=1; i<4; i++)
                {
                    God_Item_4.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }

                // The stored value picks the pattern. For example, 9 gives three red stars, and 10
                // or more matches no case and leaves all three off.
                switch(ObscuredPrefs.GetInt("God_Item_d_"+(Type+1)))
                {
                    case 1:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 2:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 3:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 4 marks the switch from gold to blue for the fourth item.
                    case 4:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 5:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 6:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 7 marks the switch from blue to red for the fourth item.
                    case 7:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 8:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 9:
                        God_Item_4.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_4.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_4.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                    break;
                }
            }
            else
            {
                // Slot unused: both markers are hidden whatever the stored value.
                God_Item_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_4.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
        else
        {
            // Not owned and slot in use: the stars are cleared and X is shown. The reset button
            // was hidden earlier and is left that way.
            if(God_Item_4.enabled)
            {
                for(int i=1; i<4; i++)
                {
                    God_Item_4.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }
                
                God_Item_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_4.transform.FindChild("Image_X").gameObject.SetActive(true);   
            }
            else
            {
                God_Item_4.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_4.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }

        // The fifth item reads "God_Item_e_"+(Type+1). For example, Type 30 reads God_Item_e_31,
        // the same suffix as the God_Item_e_31 sprite from case 30.
        if(ObscuredPrefs.GetInt("God_Item_e_"+(Type+1)) > 0)
        {          
            // As with the other items, an owned item is drawn only on an enabled slot.
            if(God_Item_5.enabled)
            {
                God_Item_5.transform.FindChild("Image_Ok").gameObject.SetActive(true);
                God_Item_5.transform.FindChild("Image_X").gameObject.SetActive(false);   
                
                God_Item_5.transform.FindChild("Button_God_Item_Reset").gameObject.SetActive(true);

                // Clears the fifth item's stars so that only the lit ones from the switch below
                // show.
                for(int i=1; i<4; i++)
                {
                    God_Item_5.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }

                // This uses the same three-tier star encoding: gold for 1 to 3, blue over gold for
                // 4 to 6, and red over blue for 7 to 9.
                switch(ObscuredPrefs.GetInt("God_Item_e_"+(Type+1)))
                {
                    case 1:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 2:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 3:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    // Value 4 puts one blue star ahead of two gold stars.
                    case 4:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 5:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Onstar;
                    break;
                    case 6:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    // Value 7 puts one red star ahead of two blue stars.
                    case 7:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 8:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Bluestar;
                    break;
                    case 9:
                        God_Item_5.transform.FindChild("Star_1").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_5.transform.FindChild("Star_2").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                        God_Item_5.transform.FindChild("Star_3").gameObject.GetComponent<Image>().sprite = LMC.Redstar;
                    break;
                }
            }
            else
            {
                // Unused fifth slot with a positive pref: no marker is shown and the stars are
                // left as they were.
                God_Item_5.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_5.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
        else
        {
            // Unowned fifth item on a used slot: the stars go to Offstar and the X marker is
            // shown, which finishes the panel.
            if(God_Item_5.enabled)
            {
                for(int i=1; i<4; i++)
                {
                    God_Item_5.transform.FindChild("Star_"+i).gameObject.GetComponent<Image>().sprite = LMC.Offstar;
                }
                
                God_Item_5.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_5.transform.FindChild("Image_X").gameObject.SetActive(true);   
            }
            else
            {
                God_Item_5.transform.FindChild("Image_Ok").gameObject.SetActive(false);
                God_Item_5.transform.FindChild("Image_X").gameObject.SetActive(false);  
            }
        }
    }
}
