/*
 * Drives the lobby's upgrade, enhance, god, shop, coupon and help screens by tapping manager
 * methods and then reading saved preferences and on-screen texts. LobbyWith loads the lobby and
 * then writes the player's saved values, so a screen sees them only once it is opened afterwards.
 * The helper methods open the screens in the same order a player would, and SeedRolls fixes
 * UnityEngine.Random so that an enhance roll can be forced. The first group of tests covers the
 * jobs that work, and the second covers the refusals and limits those jobs depend on.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// Position_1: stat upgrade and reset, weapons, gods, shop, coupons and
// help popups, through the lobby managers as the host places them.
public class UpgradeShopTests
{
    /// <summary>
    /// These are the object paths that Play.Tap resolves for each manager. They are kept as
    /// constants so that every test addresses the same objects.
    /// </summary>
    const string Levelup = "Manager/Levelup_Manager", Enhance = "Manager/Enhance_Manager", God = "Manager/God_Manager";
    const string Shop = "Manager/Shop_Manager", Lobby = "Manager/Defence_Position_Manager";
    const string BuffRow = "Canvas/Shop/Viewport/Content/Scroll_View_Shop_Buff/Viewport/Content/Buff_Medal/";

    /// <summary>
    /// The chat bubble's text holds the most recent message, and most tests check it to learn which
    /// branch a manager took.
    /// </summary>
    static string Said() { return Play.Find<Text>("Chat_Princess/Text").text; }
    static string Text(string path) { return Play.Find<Text>(path).text; }

    /// <summary>The lobby with SAVED (key, value) pairs a player could have.</summary>
    static void LobbyWith(params object[] saved)
    {
        // The lobby is loaded before the pairs are written, so values written here do not reach
        // anything the lobby read while it was loading.
        Play.Lobby();
        // The arguments alternate between key and value, so an odd count would read past the end,
        // and a key that is not a string would fail its cast.
        for (int i = 0; i < saved.Length; i += 2)
        {
            // An int value is stored with SetInt and any other value is cast to string, so values
            // must be either ints or strings.
            if (saved[i + 1] is int n) ObscuredPrefs.SetInt((string)saved[i], n);
            else ObscuredPrefs.SetString((string)saved[i], (string)saved[i + 1]);
        }
    }

    static void UpgradeScreen(string Class, string stat)
    {
        Play.Tap(Lobby, "ScreenChange", "Upgrade");
        Play.Tap(Levelup, "SelectClass", Class);
        // When stat is null, no stat is selected, which leaves LevelUp with nothing to raise.
        if (stat != null) Play.Tap(Levelup, "SelectStat", stat);
    }

    /// <summary>The enhance confirm window for Gunner weapon ITEM, signed in.</summary>
    static void EnhanceWindow(int item)
    {
        Play.Tap(Lobby, "ScreenChange", "Enhance");
        Play.Tap(Enhance, "SelectClass", "Gunner");
        Play.Tap(Enhance, "SelectItem", item.ToString());
        // The sign-in comes before ConfirmEnhance because Enhance_Item refuses to run while signed
        // out.
        Play.Tap("GPGS", "LogIn");
        Play.Tap(Enhance, "ConfirmEnhance");
    }

    /// <summary>Seeds Random so that the enhance roll's three draws meet ROLLS.</summary>
    static void SeedRolls(Func<int, int, int, bool> rolls)
    {
        // Seeds are tried from 0 upward with no limit, until one yields three draws that pass
        // ROLLS. The loop relies on the enhance roll being the next three Range(0, 100) calls
        // after seeding.
        for (int s = 0; ; s++)
        {
            UnityEngine.Random.InitState(s);
            if (rolls(UnityEngine.Random.Range(0, 100), UnityEngine.Random.Range(0, 100), UnityEngine.Random.Range(0, 100)))
            {
                // Seeding again with the same value rewinds the generator, so the game draws the
                // same three numbers that were just tested.
                UnityEngine.Random.InitState(s);
                return;
            }
        }
    }

    static void Coupon(string code)
    {
        Play.Tap(Lobby, "ShowCoupunWindow");
        // The code is typed straight into the input field's Text before CouponCheck reads it.
        Play.Find<Text>("Front_Canvas/Input_Coupon_Window/InputField_Coupon/Text_Coupon").text = code;
        Play.Tap(Lobby, "CouponCheck");
    }

    // ---------- the jobs ----------

    [Fact]
    public void Upgrade_raises_a_stat_for_two_stars_and_its_medal_price()
    {
        LobbyWith("Level", 20, "Clear_Max_Stage", 5, "Medal_Count", 100000);
        UpgradeScreen("Gunner", "POWER");
        // With Level 20 and stage 5 cleared, the player holds 34 stars and the first POWER level
        // costs 1,200 medals.
        Assert.Equal("34", Text("Text_Have_Star"));
        Assert.Equal("1,200", Text("Front_Canvas/Level_Confirm/Text_Levelup_Cost"));

        Play.Tap(Levelup, "LevelUp", "UP");

        Assert.Equal("1", Play.Pref("Gunner_POWER_Level"));
        // One level takes 2 stars and 1,200 medals, so 34 becomes 32 and 100000 becomes 98800, and
        // the price of the next level rises to 4,800.
        Assert.Equal("98800", Play.Pref("Medal_Count"));
        Assert.Equal("32", Text("Text_Have_Star"));
        Assert.Equal("98,800", Text("Text_Have_Medal"));
        Assert.Equal("4,800", Text("Text_Cost_Medal"));
        Assert.Equal("princess_chat_22", Said());
    }

    [Fact]
    public void Stat_reset_after_the_rewarded_ad_zeroes_the_class_and_returns_its_stars()
    {
        LobbyWith("Level", 20, "Gunner_POWER_Level", 2, "Gunner_HP_Level", 1);
        UpgradeScreen("Gunner", null);
        Play.Tap(Levelup, "ConfirmLevelReset");
        // The Canvas stays hidden while the reset confirmation is showing, and it comes back only
        // after the reset.
        Assert.Null(GameObject.Find("Canvas"));

        Play.Tap(Levelup, "ShowAdForLevelReset");

        Assert.Equal(1, Advertisement.ShownCount);
        // The reset runs only after the rewarded ad has played once, and it zeroes every stat of
        // the selected class.
        Assert.Equal("0", Play.Pref("Gunner_POWER_Level"));
        Assert.Equal("0", Play.Pref("Gunner_HP_Level"));
        Assert.Equal("19", Text("Text_Have_Star"));
        // The confirm window is closed by scaling it to zero rather than by deactivating it.
        Assert.Equal(Vector3.zero, GameObject.Find("Reset_Confirm_Window").transform.localScale);
        Assert.NotNull(GameObject.Find("Canvas"));
        Assert.Equal("princess_chat_16", Said());
    }

    [Fact]
    public void An_owned_weapon_is_equipped_and_enhanced_for_medals()
    {
        LobbyWith("Level", 20, "Medal_Count", 10000, "Gunner_Item_1_2_Get", "Y");
        EnhanceWindow(2);
        // Opening the confirm window for an owned item also equips it in the class's first slot.
        Assert.Equal("2", Play.Pref("Gunner_Item_1"));
        Assert.Equal("800", Text("Enhance_Text_Cost_Medal"));

        Play.Tap(Enhance, "Enhance_Item");
        // The result is read only after these frames, once the enhance has finished and before the
        // window is closed.
        Play.Frames(125);
        Play.Tap(Enhance, "ConfirmCancel");

        Assert.Equal("1", Play.Pref("Gunner_Item_1_2_Enhance"));
        // An enhance from level 0 on item 2 costs 800 medals, so 10000 becomes 9200 and the label
        // shows +1.
        Assert.Equal("9200", Play.Pref("Medal_Count"));
        Assert.Equal("+1", Text("Canvas/Enhance/Enhance_Detail_Gunner/Weapon/2/Text_Enhance_Level"));
        Assert.Equal("princess_chat_30", Said());
    }

    [Fact]
    public void The_god_collection_selects_an_owned_god_and_pages_through_the_portraits()
    {
        LobbyWith("Level", 20, "God_17_YN", "Y", "God_3_YN", "Y", "God_17_Level", 3); // with god 0, every player's first
        Play.Tap(Lobby, "ScreenChange", "God");

        // A portrait can be selected only for an owned god, and it shows that god's saved level.
        Play.Tap(God, "SelectPortrait", "17");
        Assert.Equal("17", Play.Pref("Selected_God_No"));
        Assert.Equal("LV 3", Text("Content_Detail_God/Text_Level"));
        Assert.NotNull(GameObject.Find("Content_Class_God_2"));
        // Gods 0, 3 and 17 are owned, so the collection count between the two text keys is 3.
        Assert.Equal("popup_god_0 - 3popup_god_1", Text("God_Collect_Buff/Text_God_Collect_Buff_Count"));

        // Paging shows one class page at a time: 17's page is 2, the next page is 3, and two steps
        // back reach page 1, where the left button is removed.
        Play.Tap(God, "NextPage_God");
        Assert.NotNull(GameObject.Find("Content_Class_God_3"));
        Assert.Null(GameObject.Find("Content_Class_God_2"));
        Play.Tap(God, "PrevPage_God");
        Play.Tap(God, "PrevPage_God");
        Assert.NotNull(GameObject.Find("Content_Class_God_1"));
        Assert.Null(GameObject.Find("Button_God_Left"));
    }

    [Fact]
    public void A_god_item_re_roll_costs_five_gems_and_a_million_medals_and_saves_to_the_cloud()
    {
        LobbyWith("Level", 20, "God_17_YN", "Y", "God_Item_b_18", 4, "Gem_Count", 7, "Medal_Count", 1500000);
        Play.Tap(God, "SelectPortrait", "17");
        Play.Tap("GPGS", "LogIn");
        Play.Tap(God, "OpenItemResetWindow", "b");
        // The confirm window asks for 5 gems.
        Assert.Equal("5", Text("Item_Reset_Confirm/Text_Buy_Diamond"));

        Play.Tap(God, "ResetGodItem");

        int item = int.Parse(Play.Pref("God_Item_b_18"));
        // The re-roll draws a new item from 1 to 9 that is never the one it replaces.
        Assert.InRange(item, 1, 9);
        Assert.NotEqual(4, item);
        Assert.Equal("2", Play.Pref("Gem_Count"));
        // One re-roll costs 5 gems and 1,000,000 medals, so 7 becomes 2 and 1,500,000 becomes
        // 500,000.
        Assert.Equal("500000", Play.Pref("Medal_Count"));
        Assert.Null(GameObject.Find("Front_Canvas/Item_Reset_Confirm"));
        // The cloud save flag is set after a short delay, so two frames pass before it is read.
        Play.Frames(2);
        Assert.Equal("Y", Play.Pref("Data_Save_YN"));
        Assert.Equal("new_62", Said());
    }

    [Fact]
    public void Shop_tabs_show_the_balances_and_the_package_tab_asks_for_sign_in_first()
    {
        LobbyWith("Level", 20, "Medal_Count", 1234, "Gem_Count", 5);
        Play.Tap(Lobby, "ScreenChange", "Shop");
        Play.Tap(Shop, "ShopTab", "Etc");
        Assert.Equal("1,234", Text("Have/Text_Have_Medal_Medal_Shop"));
        Assert.NotNull(GameObject.Find("Scroll_View_Shop_Etc/Viewport/Content/No_Ad/No_Ad_Button"));

        Play.Tap(Shop, "ShopTab", "Package");
        // While signed out, the first tap on Package only shows the sign-in message and stays on
        // Etc, and the second tap then switches tabs.
        Assert.Equal("new_108", Said());
        Assert.NotNull(GameObject.Find("Scroll_View_Shop_Etc"));
        Play.Tap(Shop, "ShopTab", "Package");
        Assert.NotNull(GameObject.Find("Scroll_View_Shop_Package/Viewport/Content/Gunner_Package/Button"));
        Assert.Null(GameObject.Find("Scroll_View_Shop_Etc"));
    }

    [Fact]
    public void The_last_missing_god_is_drawn_for_ten_gems_and_the_buy_buttons_go()
    {
        LobbyWith("Level", 20, "Gem_Count", 12);
        // The loop stops below 44, so god 44 is the only one not owned and the draw has to give
        // it.
        for (int i = 1; i < 44; i++) ObscuredPrefs.SetString("God_" + i + "_YN", "Y");
        Play.Tap("GPGS", "LogIn");
        Play.Tap(Lobby, "ScreenChange", "Shop");
        Play.Tap(Shop, "BuyGod_Credit_Before");

        Play.Tap(Shop, "BuyGod_Credit_After", "Normal");
        Play.Frames(5);

        Assert.Equal("Y", Play.Pref("God_44_YN"));
        // A Normal draw costs 10 gems, so 12 becomes 2.
        Assert.Equal("2", Play.Pref("Gem_Count"));
        Assert.Equal(Common.getGodName(44, "EN"), Text("God_Card_Front/Text_God_Eng"));
        // With every god now owned, the draw card no longer offers to buy again.
        Assert.Null(GameObject.Find("God_Card_Front/Button_Buy_God_Continue"));
        Assert.Equal("2", Text("Have/Text_Have_Gem_Medal_Shop"));
    }

    [Fact]
    public void Buffs_cost_their_next_level_in_gems_and_stop_at_ten_unless_unlimited()
    {
        LobbyWith("Level", 20, "Gem_Count", 30, "Buff_Medal", 9);
        Play.Tap(Lobby, "ScreenChange", "Shop");

        Play.Tap(Shop, "BuyBuff", "Buff_Medal");
        // Buying level N costs N gems, so going from 9 to 10 takes 10 gems and 30 becomes 20. Ten
        // is the cap for a plain purchase.
        Assert.Equal("10", Play.Pref("Buff_Medal"));
        Assert.Equal("20", Play.Pref("Gem_Count"));
        Assert.Equal("LV MAX", Text(BuffRow + "Text_Buff_Level"));

        Play.Tap(Shop, "BuyBuff", "Buff_Medal");
        Assert.Equal("language_56", Said());
        Assert.Equal("10", Play.Pref("Buff_Medal"));

        // The unlimited purchase goes past ten at the same rule: level 11 costs 11 gems, leaving
        // 9, and the label then shows 12 for the level after.
        Play.Tap(Shop, "BuyBuffUnlimit", "Buff_Medal");
        Assert.Equal("11", Play.Pref("Buff_Medal"));
        Assert.Equal("9", Play.Pref("Gem_Count"));
        Assert.Equal("12 new_45", Text(BuffRow + "Text_Price"));
    }

    [Fact]
    public void The_rewarded_ad_gives_a_five_minute_medal_buff()
    {
        // A stored time of -1 stands for no running buff, which the purchase needs before it will
        // go ahead.
        LobbyWith("Level", 20, "Ad_Medal_Buff_Time", -1);
        Play.Tap("Manager/Common_Manager", "BuyAdBuff");

        Assert.Equal(1, Advertisement.ShownCount);
        // The buff lasts 300 seconds, which is the five minutes in the test name, and its power
        // falls between 2 and 4.
        Assert.Equal("300", Play.Pref("Ad_Medal_Buff_Time"));
        int power = int.Parse(Play.Pref("Ad_Medal_Buff_Power"));
        Assert.InRange(power, 2, 4);
        // The power minus one picks the expected message. The empty first entry is never used,
        // because power is at least 2.
        Assert.Equal(new[] { "", "princess_chat_24", "princess_chat_26", "princess_chat_27" }[power - 1], Said());
    }

    [Fact]
    public void A_coupon_pays_once_then_is_already_used_and_an_unknown_code_pays_nothing()
    {
        LobbyWith("Level", 20, "Medal_Count", 100, "Gem_Count", 1);
        // An unknown code gets one message and changes no balance.
        Coupon("nosuchcode");
        Assert.Equal("princess_chat_7", Said());
        Assert.Equal("100", Play.Pref("Medal_Count"));

        Coupon("openevent");
        // The event code pays 50,000 medals and 5 gems, and both amounts appear between the
        // message keys.
        Assert.Equal("princess_chat_950000 coupon_0 5 coupon_1princess_chat_10", Said());
        Assert.Equal("50100", Play.Pref("Medal_Count"));
        Assert.Equal("6", Play.Pref("Gem_Count"));
        Assert.Equal("50,100", Text("Text_Have_Medal"));
        // A valid code closes the coupon window.
        Assert.Null(GameObject.Find("Front_Canvas/Input_Coupon_Window"));

        Coupon("openevent");
        // Using the same code again is refused with a different message, and nothing more is paid.
        Assert.Equal("princess_chat_8", Said());
        Assert.Equal("50100", Play.Pref("Medal_Count"));
    }

    [Fact]
    public void A_help_popup_opens_on_its_topic_and_closes()
    {
        Play.Lobby();
        Play.Tap("Manager/Popup_Manager", "Open", "Star");
        // Each topic maps to its own title and body keys: Star uses the popup_question keys, and
        // God_Item uses a new_ key.
        Assert.Equal("popup_question_10", Text("Front_Canvas/Popup_Descript/Popup_Text_Title"));
        Assert.Equal("popup_question_11", Text("Front_Canvas/Popup_Descript/Popup_Text"));

        Play.Tap("Manager/Popup_Manager", "Close");
        Assert.Null(GameObject.Find("Front_Canvas/Popup_Descript"));
        Play.Tap("Manager/Popup_Manager", "Open", "God_Item");
        Assert.Equal("new_67", Text("Front_Canvas/Popup_Descript/Popup_Text_Title"));
    }

    // ---------- the rules and refusals the jobs rest on ----------

    [Fact]
    public void Upgrade_refuses_with_no_stat_at_the_cap_short_of_stars_or_short_of_medals()
    {
        // The first three refusals come in order: no stat selected, SHOT_SPEED already at its cap
        // of 27, and too few stars at Level 1 for POWER.
        LobbyWith("Level", 1, "Medal_Count", 100000, "Gunner_SHOT_SPEED_Level", 27);
        UpgradeScreen("Gunner", null);
        Play.Tap(Levelup, "LevelUp", "UP");
        Assert.Equal("princess_chat_17", Said());
        Play.Tap(Levelup, "SelectStat", "SHOT_SPEED");
        Play.Tap(Levelup, "LevelUp", "UP");
        Assert.Equal("princess_chat_18", Said());
        Play.Tap(Levelup, "SelectStat", "POWER");
        Play.Tap(Levelup, "LevelUp", "UP");
        Assert.Equal("princess_chat_19", Said());

        ObscuredPrefs.SetInt("Level", 3);
        // At Level 3 there are enough stars, but 1,199 medals is one short of the 1,200 price, so
        // the window closes without a level or a charge.
        ObscuredPrefs.SetInt("Medal_Count", 1199);
        UpgradeScreen("Gunner", "POWER");
        Play.Tap(Levelup, "LevelUp", "UP");
        Assert.Equal("princess_chat_21", Said());
        Assert.Equal(0, ObscuredPrefs.GetInt("Gunner_POWER_Level"));
        Assert.Equal("1199", Play.Pref("Medal_Count"));
        Assert.Null(GameObject.Find("Front_Canvas/Level_Confirm"));
    }

    [Fact]
    public void Upgrade_and_enhance_refuse_a_class_below_its_unlock_level()
    {
        LobbyWith("Level", 1);
        UpgradeScreen("Wizard", null);
        // The unlock level sits between the two message keys: 13 for Wizard on the upgrade screen
        // and 12 for Axer on the enhance screen.
        Assert.Equal("princess_chat_1 13princess_chat_2", Said());
        Play.Tap(Lobby, "ScreenChange", "Enhance");
        Play.Tap(Enhance, "SelectClass", "Axer");
        Assert.Equal("princess_chat_1 12princess_chat_2", Said());
    }

    [Fact]
    public void Enhance_needs_sign_in_an_owned_weapon_medals_and_a_level_below_fifteen()
    {
        LobbyWith("Level", 20, "Medal_Count", 1000000, "Gunner_Item_1", 1, "Gunner_Item_1_1_Enhance", 15);
        Play.Tap(Lobby, "ScreenChange", "Enhance");
        Play.Tap(Enhance, "SelectClass", "Gunner");
        Play.Tap(Enhance, "ConfirmEnhance");
        Play.Tap(Enhance, "Enhance_Item");
        // While signed out, Enhance_Item is refused and sign-in is started, which the check below
        // confirms.
        Assert.Equal("princess_chat_28", Said());
        Assert.True(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated());
        Play.Tap(Enhance, "Enhance_Item");
        // Once signed in, the item at level 15 is refused as already at the top.
        Assert.Equal("princess_chat_32", Said());

        Play.Tap(Enhance, "SelectItem", "3");
        Play.Tap(Enhance, "ConfirmEnhance");
        // Item 3 is not owned, so the window is refused and the slot keeps item 1.
        Assert.Equal("princess_chat_29", Said());
        Assert.Equal("1", Play.Pref("Gunner_Item_1"));

        ObscuredPrefs.SetInt("Gunner_Item_1_1_Enhance", 3);
        // Item 1 at level 3 costs (3+1)²·400 = 6,400 medals, so 6,399 is refused with no level
        // change and no charge.
        ObscuredPrefs.SetInt("Medal_Count", 6399);
        Play.Tap(Enhance, "SelectItem", "1");
        Play.Tap(Enhance, "ConfirmEnhance");
        Play.Tap(Enhance, "Enhance_Item");
        Play.Frames(1);
        Assert.Equal("princess_chat_12", Said());
        Assert.Equal("3", Play.Pref("Gunner_Item_1_1_Enhance"));
        Assert.Equal("6399", Play.Pref("Medal_Count"));
    }

    [Theory]
    [InlineData(3, 3)]   // below 5 a failure keeps the level
    [InlineData(6, 5)]   // 5 to 9: a failure may drop one level
    [InlineData(10, 0)]  // 10 and up: a failure may reset to 0
    public void A_failed_enhance_is_charged_saved_to_the_cloud_and_may_lose_levels(int level, int after)
    {
        LobbyWith("Level", 20, "Medal_Count", 1000000, "Gunner_Item_1_1_Enhance", level);
        EnhanceWindow(1);
        // A roll succeeds unless the first draw exceeds 100 − 6·level. At level 3 that limit is
        // 82, and seeds are picked so that the first draw goes over it.
        int rnd = 100 - 6 * level;
        // The second and third draws at 50 or below choose the loss branch, whose result depends
        // on the level band in the cases above.
        SeedRolls((num, num2, num3) => num > rnd && num2 <= 50 && num3 <= 50);

        Play.Tap(Enhance, "Enhance_Item");
        Play.Frames(35);

        Assert.Equal(after.ToString(), Play.Pref("Gunner_Item_1_1_Enhance"));
        // The fee is charged even on a failure: (level+1)²·400, so level 6 costs 19,600 and level
        // 10 costs 48,400.
        Assert.Equal((1000000 - (level + 1) * (level + 1) * 400).ToString(), Play.Pref("Medal_Count"));
        Assert.Equal("Y", Play.Pref("Data_Save_YN"));
        Assert.Equal("princess_chat_31", Said());
    }

    [Fact]
    public void Auto_enhance_repeats_until_the_medals_run_out_then_switches_itself_off()
    {
        LobbyWith("Level", 20, "Medal_Count", 2000);
        EnhanceWindow(1);
        Play.Find<Toggle>("Toggle_Auto_Enhance").isOn = true;

        Play.Tap(Enhance, "Enhance_Item");
        // Each automatic try is charged at the current level's price until the balance cannot
        // cover the next one. Here the 2,000 medals end at exactly 0.
        Play.Frames(250);

        Assert.Equal("0", Play.Pref("Medal_Count"));
        // When the medals run out, the toggle turns itself off and the short-of-medals message is
        // shown.
        Assert.False(Play.Find<Toggle>("Toggle_Auto_Enhance").isOn);
        Assert.Equal("princess_chat_12", Said());
    }

    [Fact]
    public void God_selection_and_re_roll_refuse_without_the_god_sign_in_gems_or_medals()
    {
        LobbyWith("Level", 20, "God_17_YN", "Y", "God_Item_a_18", 4, "Gem_Count", 4, "Medal_Count", 2000000);
        Play.Tap(God, "SelectPortrait", "17");
        // God 18 is not owned, so selecting it leaves 17 selected.
        Play.Tap(God, "SelectPortrait", "18");
        Assert.Equal("17", Play.Pref("Selected_God_No"));

        Play.Tap(God, "OpenItemResetWindow", "a");
        Play.Tap(God, "ResetGodItem");
        // Re-rolls are refused for three reasons in turn: not signed in, 4 gems against a price of
        // 5, and 999,999 medals against a price of 1,000,000. The item and the gems stay unchanged
        // throughout.
        Assert.Equal("princess_chat_35", Said());
        Play.Tap(God, "ResetGodItem");
        Assert.Equal("princess_chat_11", Said());
        ObscuredPrefs.SetInt("Gem_Count", 5);
        ObscuredPrefs.SetInt("Medal_Count", 999999);
        Play.Tap(God, "ResetGodItem");
        Assert.Equal("princess_chat_12", Said());
        Assert.Equal("4", Play.Pref("God_Item_a_18"));
        Assert.Equal("5", Play.Pref("Gem_Count"));
    }

    [Fact]
    public void The_god_draw_costs_ten_or_eight_gems_and_is_closed_once_every_god_is_owned()
    {
        LobbyWith("Level", 20, "Gem_Count", 9);
        Play.Tap(Shop, "BuyGod_Credit_After", "Normal");
        // With 9 gems, the 10-gem Normal draw is refused, while the 8-gem Continue draw goes
        // through and leaves 1 gem.
        Assert.Equal("language_52", Said());
        Play.Tap(Shop, "BuyGod_Credit_After", "Continue");
        Assert.Equal("1", Play.Pref("Gem_Count"));

        // This loop reaches 44, so every god is owned, the draw is closed, and the god list is
        // removed.
        for (int i = 1; i < 45; i++) ObscuredPrefs.SetString("God_" + i + "_YN", "Y");
        Play.Tap("GPGS", "LogIn");
        Play.Tap(Shop, "ShopTab", "Buff");
        Play.Tap(Shop, "BuyGod_Credit_Before");
        Assert.Equal("language_51", Said());
        Assert.Null(GameObject.Find("Scroll_View_Shop_God"));
    }

    [Fact]
    public void A_buff_is_refused_when_short_of_gems()
    {
        LobbyWith("Level", 20, "Gem_Count", 3, "Buff_Damage_Gunner", 3);
        // Level 4 costs 4 gems, so 3 gems is not enough for either purchase, and both leave the
        // level and the gems unchanged.
        Play.Tap(Shop, "BuyBuff", "Buff_Damage_Gunner");
        Assert.Equal("language_52", Said());
        Play.Tap(Shop, "BuyBuffUnlimit", "Buff_Damage_Gunner");
        Assert.Equal("3", Play.Pref("Buff_Damage_Gunner"));
        Assert.Equal("3", Play.Pref("Gem_Count"));
    }

    [Fact]
    public void The_ad_buff_is_not_sold_again_while_one_runs()
    {
        // A buff with 120 seconds left blocks a new purchase, so no ad is shown and the time is
        // left as it is.
        LobbyWith("Level", 20, "Ad_Medal_Buff_Time", 120, "Ad_Medal_Buff_Power", 4);
        Play.Tap("Manager/Common_Manager", "BuyAdBuff");
        Assert.Equal(0, Advertisement.ShownCount);
        Assert.Equal("princess_chat_23", Said());
        Assert.Equal("120", Play.Pref("Ad_Medal_Buff_Time"));
    }

    [Fact]
    public void After_the_ad_removal_coupon_the_reset_and_the_medal_buff_come_without_an_ad()
    {
        LobbyWith("Level", 20, "Gunner_POWER_Level", 2, "Ad_Medal_Buff_Time", -1);
        Coupon("removeadnow801");
        // This code turns ads off by saving Ad as N.
        Assert.Equal("N", Play.Pref("Ad"));

        UpgradeScreen("Gunner", null);
        Play.Tap(Levelup, "ShowAdForLevelReset");
        Play.Tap("Manager/Common_Manager", "BuyAdBuff");

        // With ads off, both the reset and the buff are granted without showing an ad, and the
        // buff is saved with a time of 86,400,000 and power 3.
        Assert.Equal(0, Advertisement.ShownCount);
        Assert.Equal("0", Play.Pref("Gunner_POWER_Level"));
        Assert.Equal("86400000", Play.Pref("Ad_Medal_Buff_Time"));
        Assert.Equal("3", Play.Pref("Ad_Medal_Buff_Power"));
    }
}
