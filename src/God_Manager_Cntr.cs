/*
 * Drives the goddess screen: Awake caches UI objects by hierarchy name, Start restores the saved
 * selection and page arrows, and button handlers page through four portrait pages and swap the
 * displayed goddess. Progress lives in ObscuredPrefs under keys built as "God_{n}_YN",
 * "God_{n}_Exp" and "God_{n}_Level"; the static GetGodExp updates the last two for the selected
 * goddess without touching any UI. SelectPortrait slides the new sprite in and the old one out,
 * and the IE_SelectPortrait coroutine clears the God_Sprite_Moving_YN flag that blocks overlapping
 * swaps. ViewGodCollectBuff counts unlocked goddesses and shows bonuses scaled by that count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public partial class God_Manager_Cntr : MonoBehaviour {
	Levelup_Manager_Cntr LMC;
	GameObject Defence_Position_Manager;
	Defence_Position_Manager_Cntr DPMC;

	GameObject Front_Canvas;
	GameObject God;
	GameObject Scroll_Class_God;
	GameObject Content_Class_God_1;
	GameObject Content_Class_God_2;
	GameObject Content_Class_God_3;
	GameObject Content_Class_God_4;
	
	/// <summary>
	/// Page count; it matches the four Content_Class_God objects that ViewGodPage switches between.
	/// </summary>
	int God_Total_Page = 4;
	/// <summary>
	/// 1-based index of the visible page, kept within 1..God_Total_Page by the page buttons.
	/// </summary>
	int God_Page = 1;
	
	GameObject Scroll_Detail_God;
	GameObject Content_Detail_God;
	
	GameObject Sprite_God;
	Text Text_Name;
	Text Text_Mini;
	Text Text_Level;
	
	GameObject Exp;
	Slider Expbar;
	Text Text_Exp;
	
	GameObject GPGS_Manager;
	
	/// <summary>
	/// String flag that is "Y" while a portrait swap animation runs; SelectPortrait ignores clicks
	/// until IE_SelectPortrait sets it back to "N".
	/// </summary>
	string God_Sprite_Moving_YN = "N";
	
	/// <summary>
	/// Page holding the selected portrait; Selected_Cover is shown only while God_Page equals it.
	/// </summary>
	int Selected_God_Page;
	/// <summary>
	/// -1 means nothing is selected yet, so the first SelectPortrait call always differs from it
	/// and does not raise the moving flag.
	/// </summary>
	int Selected_God_No = -1;
	
	/// <summary>
	/// Seconds; used both as the tween duration and as the coroutine wait, so an outgoing sprite is
	/// hidden just as its slide-out ends.
	/// </summary>
	float God_Sprite_Change_Time = 0.1f;
	
	GameObject Slime_Buff;
	GameObject God_Collect_Buff;
	
	GameObject Buff_1;
	Text Text_Buff_1;
	Image Buff_1_Slime_1;
	Image Buff_1_Slime_2;
	Image Buff_1_Slime_3;
	Image Buff_1_Slime_4;
	Image Buff_1_Slime_5;
	Image Buff_1_Slime_6;
	
	GameObject Buff_2;
	Text Text_Buff_2;
	Image Buff_2_Slime_1;
	Image Buff_2_Slime_2;
	Image Buff_2_Slime_3;
	Image Buff_2_Slime_4;
	Image Buff_2_Slime_5;
	Image Buff_2_Slime_6;

	GameObject Badge;
	Text Text_Badge;

	Image Badge_1;
	Image Badge_2;
	Image Badge_3;
	Image Badge_4;
	
	GameObject God_Item;
	Image God_Item_1;
	Image God_Item_2;
	Image God_Item_3;
	Image God_Item_4;
	Image God_Item_5;
	
	GameObject Button_God_Right;
	GameObject Button_God_Left;
	
	GameObject Selected_Cover;

	GameObject Lang_Manager;
	Lang_Manager LC;

	GameObject Item_Reset_Confirm;
	string SelectedGodItem;

	GameObject Chat_Princess;
	GPGS GPGSC;
	
	/// <summary>
	/// Resolves every UI reference once by name; if a child is renamed or missing, FindChild
	/// returns null and the following .gameObject or GetComponent access throws, so hierarchy names
	/// must match these strings.
	/// </summary>
	void Awake () {
		LMC = GameObject.Find("Levelup_Manager").GetComponent<Levelup_Manager_Cntr>();

		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager>();


		Front_Canvas = GameObject.Find("Front_Canvas");
		Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
		DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();


		God = GameObject.Find("God");

		Scroll_Class_God = God.transform.FindChild("Scroll_Class_God").gameObject;

		Selected_Cover = Scroll_Class_God.transform.FindChild("Viewport").FindChild("Selected_Cover").gameObject;
		
		Content_Class_God_1 = God.transform.FindChild("Scroll_Class_God").FindChild("Viewport").transform.FindChild("Content_Class_God_1").gameObject;
		Content_Class_God_2 = God.transform.FindChild("Scroll_Class_God").FindChild("Viewport").transform.FindChild("Content_Class_God_2").gameObject;
		Content_Class_God_3 = God.transform.FindChild("Scroll_Class_God").FindChild("Viewport").transform.FindChild("Content_Class_God_3").gameObject;
		Content_Class_God_4 = God.transform.FindChild("Scroll_Class_God").FindChild("Viewport").transform.FindChild("Content_Class_God_4").gameObject;
		
		
		Scroll_Detail_God = God.transform.FindChild("Scroll_Detail_God").gameObject;

		Content_Detail_God = Scroll_Detail_God.transform.FindChild("Viewport").transform.FindChild("Content_Detail_God").gameObject;
		
		Sprite_God = Content_Detail_God.transform.FindChild("Sprite_God").gameObject;
		Text_Name = Content_Detail_God.transform.FindChild("Text_Name").GetComponent<Text>();
		Text_Mini = Content_Detail_God.transform.FindChild("Text_Mini").GetComponent<Text>();
		Text_Level = Content_Detail_God.transform.FindChild("Text_Level").GetComponent<Text>();


		Button_God_Right = God.transform.FindChild("Button_God_Right").gameObject;
		Button_God_Left = God.transform.FindChild("Button_God_Left").gameObject;


		Exp = Content_Detail_God.transform.FindChild("Exp").gameObject;

		Expbar = Exp.transform.FindChild("Expbar").gameObject.GetComponent<Slider>();
		Text_Exp = Exp.transform.FindChild("Text_Exp").gameObject.GetComponent<Text>();
		
		
		
		Slime_Buff = Content_Detail_God.transform.FindChild("Slime_Buff").gameObject;
		
		Buff_1 = Slime_Buff.transform.FindChild("Buff_1").gameObject;
		Text_Buff_1 = Buff_1.transform.FindChild("Text_Buff").GetComponent<Text>();
		Buff_1_Slime_1 = Buff_1.transform.FindChild("Buff_Slime_1").GetComponent<Image>();
		Buff_1_Slime_2 = Buff_1.transform.FindChild("Buff_Slime_2").GetComponent<Image>();
		Buff_1_Slime_3 = Buff_1.transform.FindChild("Buff_Slime_3").GetComponent<Image>();
		Buff_1_Slime_4 = Buff_1.transform.FindChild("Buff_Slime_4").GetComponent<Image>();
		Buff_1_Slime_5 = Buff_1.transform.FindChild("Buff_Slime_5").GetComponent<Image>();
		Buff_1_Slime_6 = Buff_1.transform.FindChild("Buff_Slime_6").GetComponent<Image>();




		Buff_2 = Slime_Buff.transform.FindChild("Buff_2").gameObject;
		Text_Buff_2 = Buff_2.transform.FindChild("Text_Buff").GetComponent<Text>();
		Buff_2_Slime_1 = Buff_2.transform.FindChild("Buff_Slime_1").GetComponent<Image>();
		Buff_2_Slime_2 = Buff_2.transform.FindChild("Buff_Slime_2").GetComponent<Image>();
		Buff_2_Slime_3 = Buff_2.transform.FindChild("Buff_Slime_3").GetComponent<Image>();
		Buff_2_Slime_4 = Buff_2.transform.FindChild("Buff_Slime_4").GetComponent<Image>();
		Buff_2_Slime_5 = Buff_2.transform.FindChild("Buff_Slime_5").GetComponent<Image>();
		Buff_2_Slime_6 = Buff_2.transform.FindChild("Buff_Slime_6").GetComponent<Image>();



		Badge = Slime_Buff.transform.FindChild("Badge").gameObject;
		Text_Badge = Badge.transform.FindChild("Text_Badge").GetComponent<Text>();
		Badge_1 = Badge.transform.FindChild("Badge_1").GetComponent<Image>();
		Badge_2 = Badge.transform.FindChild("Badge_2").GetComponent<Image>();
		Badge_3 = Badge.transform.FindChild("Badge_3").GetComponent<Image>();
		Badge_4 = Badge.transform.FindChild("Badge_4").GetComponent<Image>();



		God_Item = Slime_Buff.transform.FindChild("God_Item").gameObject;
		God_Item_1 = God_Item.transform.FindChild("God_Item_1").GetComponent<Image>();
		God_Item_2 = God_Item.transform.FindChild("God_Item_2").GetComponent<Image>();
		God_Item_3 = God_Item.transform.FindChild("God_Item_3").GetComponent<Image>();
		God_Item_4 = God_Item.transform.FindChild("God_Item_4").GetComponent<Image>();
		God_Item_5 = God_Item.transform.FindChild("God_Item_5").GetComponent<Image>();


		God_Collect_Buff = Content_Detail_God.transform.FindChild("God_Collect_Buff").gameObject;
		
		Item_Reset_Confirm = Front_Canvas.transform.FindChild("Item_Reset_Confirm").gameObject;


		Chat_Princess = GameObject.Find("Chat_Princess");




		GPGS_Manager = GameObject.Find("GPGS");
		GPGSC = GameObject.Find("GPGS").GetComponent<GPGS>();

	}

	void Start() {
		// Restores the saved goddess; since Selected_God_No starts at -1 the call goes through for
		// any unlocked goddess and does nothing for a locked one.
		SelectPortrait(ObscuredPrefs.GetInt("Selected_God_No"));
		
		CheckGodPageButton();
	}



	/// <summary>
	/// Hides the left arrow on page 1 and the right arrow on the last page; it does not activate
	/// either button.
	/// </summary>
	public void CheckGodPageButton() {



		
		
		if(God_Page.Equals(1)) {
			Button_God_Left.SetActive(false);
		}
		
		if(God_Page.Equals(God_Total_Page)) {
			Button_God_Right.SetActive(false);
		}
		
		
		
	}

	/// <summary>
	/// Applies stage experience to the currently selected goddess only. The value of Selected_Stage
	/// is added to the stored experience.
	/// </summary>
	public static void GetGodExp() {
		// God_Count is the selected goddess index, used to build the per-goddess keys.
		int God_Count = ObscuredPrefs.GetInt("Selected_God_No");
		ObscuredPrefs.SetInt("God_" + God_Count + "_Exp",ObscuredPrefs.GetInt("God_" + God_Count + "_Exp") + ObscuredPrefs.GetInt("Selected_Stage"));



		// The threshold is Level*God_Level_Exp_Int; e.g. if that constant were 100, a level 3
		// goddess with 290 exp clearing stage 20 reaches 310 >= 300, keeps 10 and becomes level 4.
		// At most one level is gained per call, even when the surplus passes the next threshold.
		if(ObscuredPrefs.GetInt("God_" + God_Count + "_Exp") >= ObscuredPrefs.GetInt ("God_" + God_Count + "_Level")*Data_Manager_Cntr.God_Level_Exp_Int) {

			ObscuredPrefs.SetInt("God_" + God_Count + "_Exp",ObscuredPrefs.GetInt("God_" + God_Count + "_Exp") - ObscuredPrefs.GetInt ("God_" + God_Count + "_Level")*Data_Manager_Cntr.God_Level_Exp_Int);

			ObscuredPrefs.SetInt("God_" + God_Count + "_Level",ObscuredPrefs.GetInt("God_" + God_Count + "_Level") + 1);
		}

	}

	
	
	
	/// <summary>
	/// Advances one page, syncs the selection cover and arrows, then redraws; on the last page it
	/// only redraws the same page.
	/// </summary>
	public void NextPage_God(){
		if (God_Page < God_Total_Page){
			God_Page++;
			
			if (Selected_God_Page.Equals(God_Page))
				Selected_Cover.SetActive(true);
			else
				Selected_Cover.SetActive(false);
			
			
			if(God_Page.Equals(God_Total_Page)) {
				Button_God_Right.SetActive(false);
			}
			
			// Leaving page 1 means a previous page exists, so the left arrow can return.
			Button_God_Left.SetActive(true);
		}
		
		
		ViewGodPage(God_Page);
		
		
	}
	
	/// <summary>
	/// Mirrors NextPage_God going backwards; on page 1 it only redraws.
	/// </summary>
	public void PrevPage_God(){
		if (God_Page > 1){
			God_Page--;
			
			if (Selected_God_Page.Equals(God_Page))
				Selected_Cover.SetActive(true);
			else
				Selected_Cover.SetActive(false);
			
			
			if(God_Page.Equals(1)) {
				Button_God_Left.SetActive(false);
			}
			
			// Leaving the last page means a next page exists again.
			Button_God_Right.SetActive(true);
		}
		
		
		ViewGodPage(God_Page);
		
	}
	
	/// <summary>
	/// Hides all four pages before showing one; a Page outside 1..4 leaves every page hidden and
	/// God_Page unchanged.
	/// </summary>
	public void ViewGodPage(int Page) {
		Content_Class_God_1.SetActive(false);
		Content_Class_God_2.SetActive(false);
		Content_Class_God_3.SetActive(false);
		Content_Class_God_4.SetActive(false);
		
		switch(Page){
		case 1:
			Content_Class_God_1.SetActive(true);
			God_Page = 1;
			break;
		case 2:
			Content_Class_God_2.SetActive(true);
			God_Page = 2;
			break;
		case 3:
			Content_Class_God_3.SetActive(true);
			God_Page = 3;
			break;
		case 4:
			Content_Class_God_4.SetActive(true);
			God_Page = 4;
			break;
		}
	}
	
	/// <summary>
	/// Switches the display to goddess Type only if she is unlocked, differs from the current
	/// selection and no swap is running; otherwise the call is ignored. The choice is saved to
	/// ObscuredPrefs before any animation starts.
	/// </summary>
	public void SelectPortrait(int Type) {
		if(ObscuredPrefs.GetString("God_"+Type+"_YN").Equals("Y")) {
			if(God_Sprite_Moving_YN.Equals("N") && !Type.Equals(Selected_God_No)) {
				// The very first selection does not raise the moving flag, so another click is
				// accepted at once.
				if(!Selected_God_No.Equals(-1))
					God_Sprite_Moving_YN = "Y";
				
				ObscuredPrefs.SetInt("Selected_God_No", Type);
				Selected_God_No = Type;
				
				// Sprite_God children are indexed by goddess number: child i shows goddess i.
				for (int i=0; i<Sprite_God.transform.childCount; i++) {
					if(Type.Equals(i)) {
						// The incoming sprite jumps 10 units right and is then tweened back by
						// -10, so it slides in and ends at its original position.
						Sprite_God.transform.GetChild(i).transform.position = Sprite_God.transform.GetChild(i).transform.position + new Vector3(10f,0f,0f);
						Sprite_God.transform.GetChild(i).gameObject.SetActive(true);
						
						Sprite_God.transform.GetChild(i).DOMove(Sprite_God.transform.GetChild(i).transform.position + new Vector3(-10f,0f,0f), God_Sprite_Change_Time).SetEase(Ease.OutExpo);
					}else
					if(Sprite_God.transform.GetChild(i).gameObject.activeSelf.Equals(true)) {
						// Every other visible sprite slides 10 units right; the coroutine later
						// hides it and undoes the offset.
						Sprite_God.transform.GetChild(i).DOMove(Sprite_God.transform.GetChild(i).transform.position + new Vector3(10f,0f,0f), God_Sprite_Change_Time).SetEase(Ease.OutExpo);
						
						// Started by name, so StopCoroutine with the same string could cancel it.
						StartCoroutine("IE_SelectPortrait", Sprite_God.transform.GetChild(i).gameObject);
					}
					
				}
				
				ViewGodInfo(Type);
				
			}
		}
	}
	
	/// <summary>
	/// After the slide-out, hides OB and moves it back 10 units so it rests at the same spot the
	/// next time it slides in, then allows new swaps.
	/// </summary>
	IEnumerator IE_SelectPortrait(GameObject OB) {
		yield return new WaitForSeconds(God_Sprite_Change_Time);
		
		OB.SetActive(false);
		OB.transform.position = OB.transform.position + new Vector3(-10f,0f,0f);
		
		God_Sprite_Moving_YN = "N";
	}



	/// <summary>
	/// Counts unlocked goddesses over all Total_God_Class_Count classes and shows two bonuses:
	/// regeneration at 3 per goddess with no cap, and attack at 2 per goddess capped at 50.
	/// </summary>
	public void ViewGodCollectBuff() {
		int God_Unlocked_Count = 0;
		for (int i=0; i<Data_Manager_Cntr.Total_God_Class_Count; i++) {
			if(ObscuredPrefs.GetString("God_" + i + "_YN").Equals("Y")) {
				God_Unlocked_Count++;
			}
		}


		int God_Buff_Regeneration_Percentage = God_Unlocked_Count*3;
		int God_Buff_Attack_Percentage = God_Unlocked_Count*2;
		// The cap is reached at 25 unlocked; e.g. 30 unlocked gives regeneration 90 and attack 60,
		// clipped to 50.
		if(God_Buff_Attack_Percentage > 50) {
			God_Buff_Attack_Percentage = 50;
		}


		// The child texts are looked up on every call instead of being cached in Awake; the labels
		// come from Lang_Manager keys popup_god_0 to popup_god_5.
		God_Collect_Buff.transform.FindChild("Text_God_Collect_Buff_Count").GetComponent<Text>().text = LC.GetText("popup_god_0") + " - " + God_Unlocked_Count + LC.GetText("popup_god_1");
		God_Collect_Buff.transform.FindChild("Text_God_Collect_Buff").GetComponent<Text>().text = LC.GetText ("popup_god_2") + " " + God_Buff_Regeneration_Percentage + LC.GetText ("popup_god_3") + "\n" + LC.GetText("popup_god_4") + " " + God_Buff_Attack_Percentage + LC.GetText ("popup_god_5");
	}




}
