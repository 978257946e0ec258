/*
 * Runs the weapon enhancement screen. The player picks a class and one of its weapons, opens a
 * confirm window, and spends medals on a random roll that can raise, lower or reset the weapon's
 * enhance level. Saved state sits in ObscuredPrefs under keys built from the class name:
 * "<Class>_Item_1" holds the chosen weapon number, "<Class>_Item_1_<n>_Enhance" its level,
 * "<Class>_Item_1_<n>_Get" whether it is owned, and "Medal_Count" the medals. Awake caches scene
 * objects, Start selects the default class, and button handlers drive SelectClass, SelectItem,
 * ConfirmEnhance and Enhance_Item, which starts the IE_Enhance coroutine. The chat, sound and
 * position objects are reached only through SendMessage.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

/// <summary>
/// 강화 매니저 담당 컨트롤러
/// </summary>
public class Enhance_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// 언어 매니저 게임 오브젝트
    /// </summary>
    GameObject Lang_Manager;
    /// <summary>
    /// 언어 매니저 담당 컨트롤러
    /// </summary>
    Lang_Manager LC;
    /// <summary>
    /// 메인 캔버스 게임 오브젝트
    /// </summary>
    GameObject Main_Canvas;
    /// <summary>
    /// 강화바 게임 오브젝트
    /// </summary>
    Slider Enhacebar;

    /// <summary>
    /// 아이템 정보가 없을 때의 기본 이미지 스프라이트
    /// </summary>
    public Sprite Sprite_Item_No_Get;
    /// <summary>
    /// GPGS 매니저 담당 게임 오브젝트
    /// </summary>
    GameObject GPGS_Manager;
    /// <summary>
    /// GPGS 매니저 담당 컨트롤러
    /// </summary>
    GPGS GPGSC;
    /// <summary>
    /// 위치 매니저 게임 오브젝트
    /// </summary>
    GameObject Defence_Position_Manager;
    /// <summary>
    /// 사운드 매니저 게임 오브젝트
    /// </summary>
    GameObject Sound_Manager;
    /// <summary>
    /// 현재 선택된 클래스 
    /// </summary>
    string Selected_Class = "Defender";
    /// <summary>
    /// 현재 선택된 아이템 레벨
    /// </summary>
    int Selected_Item;
    /// <summary>
    /// 선택된 아이템의 강화 레벨
    /// </summary>
    int Selected_Item_Enhance_Level;
    /// <summary>
    /// 강화 컨팜 윈도우 오브젝트
    /// </summary>
    GameObject Enhance_Confirm_Window;
    /// <summary>
    /// 강화 컨팜 윈도우의 강화 전 아이템 오브젝트
    /// </summary>
    GameObject Before;
    /// <summary>
    /// 강화 컨팜 윈도우의 강화 후 아이템 오브젝트
    /// </summary>
    GameObject After;
    /// <summary>
    /// 강화 성공 후 윈도우에서 보여지는 이펙트 오브젝트
    /// </summary>
    GameObject SuccessEffect;
    /// <summary>
    /// 강화에 필요한 메달 가격
    /// </summary>
    int Price_Medal;
    /// <summary>
    /// 강화 중이라면 Y, 아니라면 N
    /// </summary>
    string EnhanceDoing_YN = "N";
    /// <summary>
    /// Shared payload for every SendMessage to the chat and sound objects. Each use clears it
    /// first, then adds a mood or clip name and, for chat, the line of text.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HS = new Hashtable();
    /// <summary>
    /// Receives "Say" messages whose payload is the mood followed by the text.
    /// </summary>
    GameObject Chat_Princess;
    /// <summary>
    /// Scroll list whose Content child holds one button per class. Buttons are named
    /// "Button_&lt;Class&gt;_Enhance", a pattern MakeButtonselected also relies on to find the
    /// selected one.
    /// </summary>
    GameObject Scroll_Class_Enhance;
    GameObject Scroll_Class_Enhance_Content;
    /// <summary>
    /// One cached button per class, 18 in all; MakeButtonselected resets every one of them to
    /// white.
    /// </summary>
    GameObject Button_Defender_Enhance;
    GameObject Button_Gunner_Enhance;
    GameObject Button_Sniper_Enhance;
    GameObject Button_Turreter_Enhance;
    GameObject Button_Bomber_Enhance;
    GameObject Button_Sworder_Enhance;
    GameObject Button_Shotgunner_Enhance;
    GameObject Button_AirStriker_Enhance;
    GameObject Button_Archer_Enhance;
    GameObject Button_RedArcher_Enhance;
    GameObject Button_BigSworder_Enhance;
    GameObject Button_GunSworder_Enhance;
    GameObject Button_Sickler_Enhance;
    GameObject Button_Axer_Enhance;
    GameObject Button_Wizard_Enhance;
    GameObject Button_Icer_Enhance;
    GameObject Button_Ninja_Enhance;
    GameObject Button_Hunter_Enhance;

    /// <summary>
    /// Every lookup here dereferences its result directly, so each named object must exist when the
    /// scene loads. Objects reached through GameObject.Find must also be active. Selected_Item
    /// starts from the Defender key because Selected_Class defaults to "Defender".
    /// </summary>
    public void Awake()
    {

        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();
        Selected_Item = ObscuredPrefs.GetInt("Defender_Item_1");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
        GPGS_Manager = GameObject.Find("GPGS");
        // GPGSC is used later to check login before an enhancement and to call OpenSavedGame after
        // a failed roll.
        GPGSC = GPGS_Manager.GetComponent<GPGS>();
        //UI 초기화
        Enhance_Confirm_Window = GameObject.Find("Enhance_Confirm_Window");
        Before = Enhance_Confirm_Window.transform.FindChild("Before").gameObject;
        After = Enhance_Confirm_Window.transform.FindChild("After").gameObject;
        Main_Canvas = GameObject.Find("Canvas");
        Enhacebar = GameObject.Find("Enhacebar").GetComponent<Slider>();
        // The bar stays hidden until IE_Enhance shows it for its one-second fill.
        Enhacebar.gameObject.SetActive(false);
        SuccessEffect = After.transform.FindChild("Success_effect").gameObject;
        SuccessEffect.SetActive(false);
        Chat_Princess = GameObject.Find("Chat_Princess");

        // The confirm window is hidden by zero scale, not deactivation, so it stays active.
        // ConfirmEnhance and ConfirmCancel open and close it by scale alone.
        Enhance_Confirm_Window.transform.localScale = new Vector3(0f, 0f, 0f);

        Scroll_Class_Enhance = GameObject.Find("Scroll_Class_Enhance").gameObject;
        Scroll_Class_Enhance_Content = Scroll_Class_Enhance.transform.FindChild("Viewport").transform.FindChild("Content").gameObject;

        Button_Defender_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Defender_Enhance").gameObject;
        Button_Gunner_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Gunner_Enhance").gameObject;
        Button_Sniper_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Sniper_Enhance").gameObject;
        Button_Turreter_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Turreter_Enhance").gameObject;
        Button_Bomber_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Bomber_Enhance").gameObject;
        Button_Sworder_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Sworder_Enhance").gameObject;
        Button_Shotgunner_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Shotgunner_Enhance").gameObject;
        Button_AirStriker_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_AirStriker_Enhance").gameObject;
        Button_Archer_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Archer_Enhance").gameObject;
        Button_RedArcher_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_RedArcher_Enhance").gameObject;
        Button_BigSworder_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_BigSworder_Enhance").gameObject;
        Button_GunSworder_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_GunSworder_Enhance").gameObject;
        Button_Sickler_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Sickler_Enhance").gameObject;
        Button_Axer_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Axer_Enhance").gameObject;
        Button_Wizard_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Wizard_Enhance").gameObject;
        Button_Icer_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Icer_Enhance").gameObject;
        Button_Ninja_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Ninja_Enhance").gameObject;
        Button_Hunter_Enhance = Scroll_Class_Enhance_Content.transform.FindChild("Button_Hunter_Enhance").gameObject;
        // Front_Canvas holds the Weapon_Info popup used by ShowWeaponInfoWindow and
        // CloseWeaponInfoWindow.
        Front_Canvas = GameObject.Find("Front_Canvas");
    }

    /// <summary>
    /// Runs after Awake, so the cached objects exist. When the default class is unlocked,
    /// SelectClass shows its panel and highlights its button; GetHave then fills the medal and cost
    /// texts.
    /// </summary>
    public void Start()
    {
        SelectClass(Selected_Class);
        //UI 초기화
        Load_Item_Info();
        // Re-reads the stored weapon so that Selected_Item matches Selected_Class's key even when
        // SelectClass took a locked branch and changed nothing.
        Selected_Item = ObscuredPrefs.GetInt(Selected_Class + "_Item_1");
        GetHave();
    }

    /// <summary>
    /// 보유 메달 정보를 새로고침
    /// </summary>
    public void GetHave()
    {
        // Shows Medal_Count through Common.ChangeToMoney, then lets getPrice refresh the cost, so
        // calling GetHave after any medal change keeps both texts current.
        GameObject.Find("Enhance_Text_Have_Medal").GetComponent<Text>().text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Medal_Count"));
        getPrice();
    }

    /// <summary>
    /// 강화에 필요한 메달 정보를 새로고침
    /// </summary>
    public void getPrice()
    {
        int Enhance_Cost_Int = Data_Manager_Cntr.Enhance_Cost_Int;

        // The cost grows with the square of the next level: (L+1) * (L+1) * 100 * weapon number *
        // Enhance_Cost_Int. For level 2 on weapon 3 with a factor of 1, that is 3 * 3 * 100 * 3 =
        // 2700 medals. With Selected_Item at 0 the cost is 0. Price_Medal is what
        // CheckPriceAndEnhanceGrade tests and DoCheckOutPrice subtracts.
        Price_Medal = (ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") + 1) * ((ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") + 1) * 100 * Selected_Item) * Enhance_Cost_Int;
        GameObject.Find("Enhance_Text_Cost_Medal").GetComponent<Text>().text = Common.ChangeToMoney(Price_Medal);
    }

    /// <summary>
    /// 클래스를 선택
    /// </summary>
    /// <param name="Class_Type">선택된 클래스의 타입</param>
    public void SelectClass(string Class_Type)
    {
        // LockCheck "true" selects the class and "buy" leads to the buy window. Any other returned
        // string is put straight into the chat line between princess_chat_1 and princess_chat_2.
        if (Common.LockCheck(Class_Type).Equals("true"))
        {
            // Switches to the class's stored weapon, shows its detail panel, moves the selection
            // cover and highlights the class button; no pref is written here.
            Selected_Class = Class_Type;
            Selected_Item = ObscuredPrefs.GetInt(Selected_Class + "_Item_1");

            ShowDetail(Class_Type);
            Load_Item_Info();
            MakeButtonselected(Class_Type);

        }
        else if (Common.LockCheck(Class_Type).Equals("buy"))
        {
            // Says a line, then asks the position manager to open its buy window for this class;
            // the current selection is left unchanged.
            arr.Clear();
            arr.Add("Cry");
            arr.Add(LC.GetText("princess_chat_6"));
            Chat_Princess.SendMessage("Say", arr);


            Defence_Position_Manager.SendMessage("OpenBuyConfirmWindow", Class_Type);
        }
        else
        {

            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck(Class_Type) + LC.GetText("princess_chat_2"));
            Chat_Princess.SendMessage("Say", arr);
        }
    }

    /// <summary>
    /// 선택된 클래스 버튼의 색을 바꿈
    /// </summary>
    /// <param name="Type">버튼의 타입</param>
    public void MakeButtonselected(string Type)
    {
        // All buttons are reset to white first, so only the chosen one is dark afterwards.
        Button_Defender_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Gunner_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sniper_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Turreter_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Bomber_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sworder_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Shotgunner_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_AirStriker_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Archer_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_RedArcher_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_BigSworder_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_GunSworder_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Sickler_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Axer_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Wizard_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Icer_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Ninja_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        Button_Hunter_Enhance.GetComponent<Image>().color = new Color32(255, 255, 255, 255);

        // The chosen button is found by name, so Type must match a "Button_<Type>_Enhance" child,
        // or FindChild returns null and GetComponent throws.
        Scroll_Class_Enhance_Content.transform.FindChild("Button_" + Type + "_Enhance").GetComponent<Image>().color = new Color32(100, 100, 100, 255);
    }

    /// <summary>
    /// 강화 무기 선택용 Event Trigger
    /// </summary>
    /// <param name="Item"></param>
    public void SelectItem(int Item)
    {
        // Weapon 1 is always selectable; higher numbers need their "_Get" pref to equal "Y". An
        // owned pick is stored as the class's current weapon and the cover moves to it.
        if (Item > 1)
        {
            if (ObscuredPrefs.GetString(Selected_Class + "_Item_1_" + Item + "_Get").Equals("Y"))
            {
                Selected_Item = Item;
                ObscuredPrefs.SetInt(Selected_Class + "_Item_1", Item);
                Load_Item_Info();
            }
            else
            {
                // An unowned weapon sets the selection to 0 and hides the cover without touching
                // the stored pref. ConfirmEnhance then refuses to open, and getPrice yields 0,
                // until another weapon is picked.
                Selected_Item = 0;
                GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild("SelectCover").gameObject.SetActive(false);
            }
        }
        else
        {
            Selected_Item = Item;
            ObscuredPrefs.SetInt(Selected_Class + "_Item_1", Item);
            Load_Item_Info();
        }
    }

    /// <summary>
    /// 현재 선택된 클래스의 무기 UI 새로고침
    /// </summary>
    public void Load_Item_Info()
    {
        // The cover is placed from the stored pref rather than Selected_Item, onto the Weapon
        // child named by the weapon number. It is then shown, undoing the hide in SelectItem.
        GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild("SelectCover").position = GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").Find(ObscuredPrefs.GetInt(Selected_Class + "_Item_1").ToString()).position;
        GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild("SelectCover").gameObject.SetActive(true);
    }

    /// <summary>
    /// 현재 선택된 클래스의 상세 정보룰 보여줌
    /// </summary>
    /// <param name="Type"></param>
    public void ShowDetail(string Type)
    {
        // Every panel tagged Enhance_Detail is shrunk to zero and only the chosen one grown back.
        // Hiding by scale keeps panels active, so GameObject.Find and FindGameObjectsWithTag,
        // which skip inactive objects, still reach them.
        Hidden_Detail("All");
        GameObject.Find("Enhance_Detail_" + Type).transform.localScale = new Vector3(1f, 1f, 1f);
    }

    /// <summary>
    /// 현재 선택된 클래스의 상세 정보를 숨김
    /// </summary>
    public void Hidden_Detail(string Type)
    {
        // Only "All" does anything; any other value leaves the panels as they are.
        switch (Type)
        {
            case "All":
                GameObject[] Hidden_Game_Objects = GameObject.FindGameObjectsWithTag("Enhance_Detail");

                for (int i = 0; i < Hidden_Game_Objects.Length; i++)
                {
                    Hidden_Game_Objects[i].transform.localScale = new Vector3(0f, 0f, 0f);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 강화 버튼 Event Trigger
    /// </summary>
    public void Enhance_Item()
    {
        // An enhancement starts only while GPGS reports a login. Otherwise the player is told so
        // and LogIn is called; nothing here retries after login, so the button must be pressed
        // again.
        if (GPGSC.CheckLogin())
        {
            StartCoroutine("IE_Enhance");
        }
        else
        {
            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_28"));
            Chat_Princess.SendMessage("Say", arr);
            GPGSC.LogIn();
        }

    }

    /// <summary>
    /// 강화 컨팜 윈도우 보여주기
    /// </summary>
    public void ConfirmEnhance()
    {
        // Selected_Item 0 comes from picking an unowned weapon in SelectItem, so only a chat line
        // is shown.
        if (Selected_Item.Equals(0))
        {
            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_29"));
            Chat_Princess.SendMessage("Say", arr);
        }
        else
        {
            // This level is kept as the pre-roll level; ShowBeforAfter and the one-level drop in
            // EnhanceTrueOrFalse both read it.
            Selected_Item_Enhance_Level = ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance");
            // Main_Canvas is active while the window is filled and hidden at the end, leaving the
            // confirm window in view; ConfirmCancel turns it back on.
            Main_Canvas.SetActive(true);
            Before.SetActive(true);
            After.SetActive(false);

            // The shown chance is 100 minus Enhance_Percent_Int per current level. With a factor
            // of 5 at level 3 it reads 85%. EnhanceTrueOrFalse computes the same value for its
            // roll.
            Enhance_Confirm_Window.transform.FindChild("Text_Success_Percent").GetComponent<Text>().text = LC.GetText("position_enhance_2") + " : " + (100 - (Data_Manager_Cntr.Enhance_Percent_Int * ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"))) + "%";

            Before.transform.GetComponent<Image>().sprite = GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild(Selected_Item.ToString()).GetComponent<Image>().sprite;

            // Both halves of the result view get the same weapon sprite; ShowBeforAfter fills in
            // their differing level and damage texts.
            After.transform.FindChild("Item_Before").GetComponent<Image>().sprite = GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild(Selected_Item.ToString()).GetComponent<Image>().sprite;
            After.transform.FindChild("Item_After").GetComponent<Image>().sprite = GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild(Selected_Item.ToString()).GetComponent<Image>().sprite;

            // Level 0 shows no label; other levels show "+L".
            Before.transform.FindChild("Text_Item_Level").GetComponent<Text>().text = ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals(0) ? string.Empty : "+" + ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString();

            Before.transform.FindChild("Text_Item_Info").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " : " + Common.WeaponDamageCheck(Selected_Class, Selected_Item, Selected_Item_Enhance_Level);


            Main_Canvas.SetActive(false);
            Enhance_Confirm_Window.transform.localScale = new Vector3(1f, 1f, 1f);
            // Refreshes Price_Medal for the level read above, so the cost IE_Enhance checks and
            // charges matches this window.
            getPrice();
        }
    }

    GameObject Front_Canvas;
    /// <summary>
    /// 무기의 정보 창을 보여줌
    /// </summary>
    public void ShowWeaponInfoWindow()
    {
        Selected_Item_Enhance_Level = ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance");
        GameObject Window = Front_Canvas.transform.FindChild("Weapon_Info").gameObject;
        // Same ownership rule as SelectItem: weapon 1, or a "_Get" of "Y". For any other weapon
        // the popup is hidden instead.
        if (ObscuredPrefs.GetString(Selected_Class + "_Item_1_" + Selected_Item + "_Get").Equals("Y") || Selected_Item.Equals(1))
        {
            // Unlike the confirm window, level 0 is shown here as "0" rather than empty.
            Window.transform.FindChild("Text_Enhance_Grade").GetComponent<Text>().text = ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals(0) ? "0" : "+" + ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString();

            Window.transform.FindChild("Text_Damage").GetComponent<Text>().text = Common.WeaponDamageCheck(Selected_Class, Selected_Item, Selected_Item_Enhance_Level).ToString();

            // Places the popup at the pointer. The screen position is converted to world space,
            // then shifted 1.2 units right and 4 down with z set to 0.
            Window.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));

            Window.transform.position = new Vector3(Window.transform.position.x + 1.2f, Window.transform.position.y - 4, 0);

            Window.SetActive(true);
        }
        else
        {
            Window.SetActive(false);
        }
    }

    /// <summary>
    /// 무기의 정보 창을 닫음
    /// </summary>
    public void CloseWeaponInfoWindow()
    {
        GameObject Window = Front_Canvas.transform.FindChild("Weapon_Info").gameObject;
        Window.SetActive(false);
    }

    /// <summary>
    /// 클래스별 기본 무기 공격력 반환
    /// </summary>
    /// <param name="Type"> 클래스의 타입 </param>
    /// <returns></returns>
    public int getPowerInfo(string Type)
    {
        // Class names with no case fall through to the default and return 0.
        int Res = 0;

        switch (Type)
        {
            case "Defender":
                Res = Data_Manager_Cntr.Defender_Item_1_Power;
                break;
            case "Gunner":
                Res = Data_Manager_Cntr.Gunner_Item_1_Power;
                break;
            case "Sniper":
                Res = Data_Manager_Cntr.Sniper_Item_1_Power;
                break;
            case "Turreter":
                Res = Data_Manager_Cntr.Turreter_Item_1_Power;
                break;
            case "Bomber":
                Res = Data_Manager_Cntr.Bomber_Item_1_Power;
                break;
            case "Sworder":
                Res = Data_Manager_Cntr.Sworder_Item_1_Power;
                break;
            case "Shotgunner":
                Res = Data_Manager_Cntr.Shotgunner_Item_1_Power;
                break;
            case "AirStriker":
                Res = Data_Manager_Cntr.AirStriker_Item_1_Power;
                break;
            case "Archer":
                Res = Data_Manager_Cntr.Archer_Item_1_Power;
                break;
            case "RedArcher":
                Res = Data_Manager_Cntr.RedArcher_Item_1_Power;
                break;
            case "BigSworder":
                Res = Data_Manager_Cntr.BigSworder_Item_1_Power;
                break;
            case "GunSworder":
                Res = Data_Manager_Cntr.GunSworder_Item_1_Power;
                break;
            case "Sickler":
                Res = Data_Manager_Cntr.Sickler_Item_1_Power;
                break;
            case "Axer":
                Res = Data_Manager_Cntr.Axer_Item_1_Power;
                break;
            case "Wizard":
                Res = Data_Manager_Cntr.Wizard_Item_1_Power;
                break;
            case "Icer":
                Res = Data_Manager_Cntr.Icer_Item_1_Power;
                break;
            case "Ninja":
                Res = Data_Manager_Cntr.Ninja_Item_1_Power;
                break;
            case "Hunter":
                Res = Data_Manager_Cntr.Hunter_Item_1_Power;
                break;
            default:
                break;
        }

        return Res;
    }

    /// <summary>
    /// 강화 컨팜 윈도우 취소 버튼 Event Trigger
    /// </summary>
    public void ConfirmCancel()
    {
        // Restores Main_Canvas and shrinks the window. It then sends ShowEnhanceLevel to the class
        // panel's weapon child whose name is Selected_Item.
        Main_Canvas.SetActive(true);
        Enhance_Confirm_Window.transform.localScale = new Vector3(0f, 0f, 0f);
        GameObject.Find("Enhance_Detail_" + Selected_Class).transform.FindChild("Weapon").FindChild(Selected_Item.ToString()).gameObject.SendMessage("ShowEnhanceLevel");
    }

    /// <summary>
    /// 강화 작업 실행
    /// </summary>
    public IEnumerator IE_Enhance()
    {
        // The checks run before the busy flag. A failed check therefore also switches auto-enhance
        // off, which ends any auto chain.
        if (CheckPriceAndEnhanceGrade().Equals("false"))
        {

            GameObject.Find("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn = false;
            yield break;
        }

        // The flag stops a second run from charging and rolling while one is in progress; Ok and
        // Cancel are hidden for the same span.
        if (EnhanceDoing_YN.Equals("N"))
        {
            EnhanceDoing_YN = "Y";
            Enhance_Confirm_Window.transform.FindChild("Ok").gameObject.SetActive(false);
            Enhance_Confirm_Window.transform.FindChild("Cancel").gameObject.SetActive(false);

            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("new_107"));
            Chat_Princess.SendMessage("Say", arr);

            arr.Clear();
            arr.Add("Sound_Drum");
            Sound_Manager.SendMessage("CallClip", arr);

            Enhacebar.value = 0;
            Enhacebar.gameObject.SetActive(true);


            // DOTween fills the bar to 100 over one second, matching the wait below, so the result
            // appears once the bar is full.
            Enhacebar.DOValue(100f, 1f);

            yield return new WaitForSeconds(1f);

            Enhacebar.gameObject.SetActive(false);

            // Medals are taken before the roll, at the Price_Medal for the pre-roll level,
            // whatever the outcome.
            DoCheckOutPrice();

            GetHave();

            // The roll changes the stored level and switches the window to its result view; the
            // returned string picks the sound, effect and chat mood.
            string Result = EnhanceTrueOrFalse();

            if (Result.Equals("Success"))
            {
                arr.Clear();
                arr.Add("Sound_Enhance_Success");
                Sound_Manager.SendMessage("CallClip", arr);
                SuccessEffect.SetActive(true);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_30"));
                Chat_Princess.SendMessage("Say", arr);
            }
            else
            {
                arr.Clear();
                arr.Add("Sound_Enhance_Failed");
                Sound_Manager.SendMessage("CallClip", arr);
                arr.Clear();
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_31"));
                Chat_Princess.SendMessage("Say", arr);
            }

            // After three seconds, ConfirmEnhance rebuilds the window for the new level, showing
            // Before again and recomputing the price. Then the flag, effect and buttons are
            // released.
            yield return new WaitForSeconds(3f);
            ConfirmEnhance();
            EnhanceDoing_YN = "N";
            SuccessEffect.SetActive(false);
            Enhance_Confirm_Window.transform.FindChild("Ok").gameObject.SetActive(true);
            Enhance_Confirm_Window.transform.FindChild("Cancel").gameObject.SetActive(true);
        }

        // With auto-enhance on, Enhance_Item starts the next run, which checks login, medals and
        // the cap again.
        if (GameObject.Find("Toggle_Auto_Enhance").GetComponent<Toggle>().isOn)
        {
            Enhance_Item();
        }
    }

    /// <summary>
    /// 강화 결과 메달 정보 새로고침
    /// </summary>
    public void DoCheckOutPrice()
    {
        // Subtracts without a check of its own; IE_Enhance calls it only after
        // CheckPriceAndEnhanceGrade has returned "true".
        ObscuredPrefs.SetInt("Medal_Count", ObscuredPrefs.GetInt("Medal_Count") - Price_Medal);
    }

    /// <summary>
    /// 강화 이전에 강화 가능한지 확인
    /// </summary>
    /// <returns></returns>
    public string CheckPriceAndEnhanceGrade()
    {
        // Both checks always run, so with too few medals at the cap both lines are sent, in order.
        // The result is the string "true" or "false".
        string Res = "true";
        if (Price_Medal > ObscuredPrefs.GetInt("Medal_Count"))
        {
            arr.Clear();
            arr.Add("Fear_Small");
            arr.Add(LC.GetText("princess_chat_12"));
            Chat_Princess.SendMessage("Say", arr);
            Res = "false";
        }

        // Enhance_Max is an inclusive cap: once the stored level equals it, no further roll is
        // allowed.
        if (ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= Data_Manager_Cntr.Enhance_Max)
        {
            arr.Clear();
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_32"));
            Chat_Princess.SendMessage("Say", arr);

            Res = "false";
        }

        return Res;
    }

    /// <summary>
    /// 강화 성공/실패
    /// </summary>
    /// <returns></returns>
    public string EnhanceTrueOrFalse()
    {
        string Res = string.Empty;

        // Switches the window to its result view before rolling.
        Before.SetActive(false);
        After.SetActive(true);

        // Random.Range with ints yields 0 to 99. Three separate rolls are drawn: one for success,
        // one for the drop at levels 5 to 9, one for the reset at 10 and above.
        int Num = UnityEngine.Random.Range(0, 100);
        int Num_2 = UnityEngine.Random.Range(0, 100);
        int Num_3 = UnityEngine.Random.Range(0, 100);

        // Success needs Num <= Rnd. With Enhance_Percent_Int 5 at level 3, Rnd = 100 - 5 * 3 = 85,
        // so rolls 0 through 85 succeed.
        int Rnd = 100 - (Data_Manager_Cntr.Enhance_Percent_Int * ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"));

        if (Num <= Rnd)
        {
            // Success adds one to the stored level.
            ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance", ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") + 1);
            Res = "Success";
        }
        else
        {
            // On failure, levels below 5 stay. From 5 to 9, a Num_2 of 50 or less stores
            // Selected_Item_Enhance_Level minus one, so failing at 7 with Num_2 = 30 stores 6.
            // From 10 up, a Num_3 of 50 or less resets the level to 0.
            if (ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= 5 && ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") < 10)
            {
                if (Num_2 <= 50)
                {
                    ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance", Selected_Item_Enhance_Level - 1);
                }
            }
            else if (ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance") >= 10)
            {
                if (Num_3 <= 50)
                {
                    ObscuredPrefs.SetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance", 0);
                }
            }
            // OpenSavedGame is called only in the failure branch, with "slime_great_war" and true.
            GPGSC.OpenSavedGame("slime_great_war", true);
            Res = "Failed";
        }


        // The texts are filled after the pref changes, so Item_After shows the level the roll
        // produced.
        ShowBeforAfter();

        return Res;
    }

    /// <summary>
    /// 강화 이후에 무기 정보를 리프래시
    /// </summary>
    public void ShowBeforAfter()
    {
        // Item_Before uses the level read by ConfirmEnhance, and Item_After re-reads the pref.
        // After a failure with no drop, both halves show the same level and damage.
        After.transform.FindChild("Item_Before").FindChild("Text_Item_Level").GetComponent<Text>().text = Selected_Item_Enhance_Level.Equals(0) ? string.Empty : "+" + Selected_Item_Enhance_Level.ToString();

        After.transform.FindChild("Item_Before").FindChild("Text_Item_Info").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " : " + Common.WeaponDamageCheck(Selected_Class, Selected_Item, Selected_Item_Enhance_Level);


        After.transform.FindChild("Item_After").FindChild("Text_Item_Level").GetComponent<Text>().text = ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").Equals(0) ? string.Empty : "+" + ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance").ToString();

        // Damage for the new level comes from Common.WeaponDamageCheck with the stored level,
        // matching how Item_Before is computed from the earlier one.
        After.transform.FindChild("Item_After").FindChild("Text_Item_Info").GetComponent<Text>().text = LC.GetText("position_enhance_3") + " : " + Common.WeaponDamageCheck(Selected_Class, Selected_Item, ObscuredPrefs.GetInt(Selected_Class + "_Item_1_" + Selected_Item + "_Enhance"));
    }
}
