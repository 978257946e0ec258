/*
 * Runs the in-game shop screen: it switches between five scroll-view tabs, sells stat buffs and
 * random gods for gems, and marks one-time products as bought. All purchase state lives in
 * ObscuredPrefs, the Anti-Cheat Toolkit's encrypted PlayerPrefs: gem and medal counts, one integer
 * level per buff keyed by its button name, and one Y/N flag per god and per product. Awake must
 * run before anything else because every method uses the scene objects it looks up. Each purchase
 * reads the gem balance, writes the new state, then redraws labels through ShowBuffInfo and
 * UpdateMedalAmount. Feedback goes to the Chat_Princess object as a "Say" message carrying a mood
 * word and a localized line.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Text;


public class Shop_Manager_Cntr : MonoBehaviour {
	GameObject GPGS_Manager;
	GPGS GPGSC;

	/// <summary>
	/// Shop_Medal, Shop_Buff and Shop_Etc hold the inner Content objects of their scroll views,
	/// while Shop_God holds the scroll view itself, because the god card objects sit directly under
	/// it.
	/// </summary>
	GameObject Shop_Content, Shop_Medal, Shop_Buff, Shop_Etc, Shop_God;
	GameObject God_Card_Front, God_Card_Back, Shop_Slime_Buff;
	GameObject Card_God_Sprite, Right_God_Sprite;
	/// <summary>
	/// Number of the god drawn by the last successful BuyGod_Credit_After; stays -1 until the first
	/// draw.
	/// </summary>
	int Random_God_No = -1;
	/// <summary>
	/// Length in seconds of the slide-in tween in God_Sprite_Animation, and also how long that
	/// coroutine waits after starting it.
	/// </summary>
	float God_Sprite_Change_Time = 0.1f;
	Text Text_God_Name, Text_God_Eng, Front_Text_Price, Back_Text_Price;
	GameObject Button_Buy_God_Continue, Button_Buy_God;

	/// <summary>
	/// Shared message buffer for Chat_Princess: index 0 is the mood ("Normal", "Happy", "Cry") and
	/// index 1 is the text. Every sender clears it before refilling, so a message never carries
	/// items left over from an earlier one.
	/// </summary>
	ArrayList arr = new ArrayList();
	GameObject Chat_Princess, Purchase_Manager;

	Text Text_Have_Medal_Medal_Shop, Text_Have_Gem_Medal_Shop;

	GameObject No_Ad_Button; Text No_Ad_Text_Desc;

	GameObject Lang_Manager; Lang_Manager LC;

	/// <summary>
	/// Caches every scene reference by name and child path. A renamed object or a changed hierarchy
	/// makes the lookup return null, and the following .gameObject or GetComponent then throws, so
	/// the scene layout is a precondition of this class.
	/// </summary>
	void Awake () {
		Lang_Manager = GameObject.Find ("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager> ();

		Purchase_Manager = GameObject.Find ("Purchase_Manager");

		Shop_Content = GameObject.Find ("Shop").transform.FindChild ("Viewport").transform.Find ("Content").gameObject;
		Shop_Medal = Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").FindChild ("Viewport").FindChild ("Content").gameObject;
		Shop_Buff = Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").FindChild ("Viewport").FindChild ("Content").gameObject;
		Shop_Etc = Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").FindChild ("Viewport").FindChild ("Content").gameObject;

		Shop_God = Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject;
		God_Card_Front = Shop_God.transform.FindChild ("God_Card_Front").gameObject;
		God_Card_Back = Shop_God.transform.FindChild ("God_Card_Back").gameObject;
		Card_God_Sprite = God_Card_Front.transform.FindChild ("Card_God_Sprite").gameObject;
		Right_God_Sprite = God_Card_Front.transform.FindChild ("Right_God_Sprite").gameObject;
		Text_God_Name = God_Card_Front.transform.FindChild ("Text_God_Name").GetComponent<Text> ();
		Text_God_Eng = God_Card_Front.transform.FindChild ("Text_God_Eng").GetComponent<Text> ();
		Button_Buy_God_Continue = God_Card_Front.transform.FindChild ("Button_Buy_God_Continue").gameObject;

		Button_Buy_God = God_Card_Back.transform.FindChild ("Button_Buy_God").gameObject;
		Front_Text_Price = God_Card_Front.transform.FindChild ("Front_Text_Price").GetComponent<Text> ();
		Back_Text_Price = God_Card_Back.transform.FindChild ("Back_Text_God_Price").GetComponent<Text> ();


		Text_Have_Medal_Medal_Shop = Shop_Content.transform.FindChild ("Have").FindChild ("Text_Have_Medal_Medal_Shop").GetComponent<Text> ();
		Text_Have_Gem_Medal_Shop = Shop_Content.transform.FindChild ("Have").FindChild ("Text_Have_Gem_Medal_Shop").GetComponent<Text> ();

		No_Ad_Button = Shop_Etc.transform.FindChild ("No_Ad").FindChild ("No_Ad_Button").gameObject;
		No_Ad_Text_Desc = Shop_Etc.transform.FindChild ("No_Ad").FindChild ("No_Ad_Text_Desc").GetComponent<Text> ();

		Chat_Princess = GameObject.Find ("Chat_Princess");
		// This declares a local variable, so the GPGS_Manager field stays unassigned; only GPGSC
		// is kept for later use.
		GameObject GPGS_Manager = GameObject.Find ("GPGS");
		GPGSC = GPGS_Manager.GetComponent<GPGS> ();
	}

	/// <summary>
	/// Opens the Buff tab by default and starts the god card face down, with the back and its buy
	/// button showing and the front and side sprite hidden until a god is drawn.
	/// </summary>
	void Start () {
		ShopTab("Buff");
		God_Card_Front.SetActive(false);
		Right_God_Sprite.SetActive (false);
		God_Card_Back.SetActive(true);

	}


	/// <summary>
	/// Refreshes both balance labels from the encrypted prefs. Callers use it after any change to
	/// Gem_Count so the header never shows a stale balance.
	/// </summary>
	public void UpdateMedalAmount(){
		Text_Have_Medal_Medal_Shop.text = Common.ChangeToMoney (ObscuredPrefs.GetInt ("Medal_Count"));
		Text_Have_Gem_Medal_Shop.text = Common.ChangeToMoney (ObscuredPrefs.GetInt ("Gem_Count"));
	}


	/// <summary>
	/// Shows exactly one of the five scroll views by hiding all five and then enabling the chosen
	/// one. The Medal, God and Package tabs need a Google Play Games login: without one, the
	/// princess asks the player to log in, a login is started, and the method returns with the
	/// current tab still showing. A Type that matches no case only refreshes the balances.
	/// </summary>
	public void ShopTab(string Type){

		UpdateMedalAmount ();

		switch (Type) {

		case "Medal":
			if (GPGSC.CheckLogin ()) {
			} else {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_108"));
				// SendMessage calls a method named "Say" on any component of Chat_Princess,
				// passing the whole ArrayList as a single argument.
				Chat_Princess.SendMessage ("Say", arr);
				GPGSC.LogIn (); return;
			}

			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (true);

			// One-time event products keep a "Y" flag once bought, so the tab greys out their
			// buttons each time it is opened.
			if (ObscuredPrefs.GetString ("event_medal_1").Equals ("Y")) {
				Event_Product_Already_Buy ("15slimes_event_500000_medal");
			}
			if (ObscuredPrefs.GetString ("event_diamond_1").Equals ("Y")) {
				Event_Product_Already_Buy ("15slimes_event_50_diamond");
			}

			break;
		case "God":
			if (GPGSC.CheckLogin ()) {
			} else {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_108"));
				Chat_Princess.SendMessage ("Say", arr);
				GPGSC.LogIn (); return;
			}

			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (true);
			break;
		case "Buff":
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (true);
			ShowBuffInfo ();
			break;
		case "Etc":
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (false);

			// A stored "N" under "Ad" counts as the no-ad purchase having been made, so the button
			// is replaced with the bought text before the tab is shown.
			if (ObscuredPrefs.GetString ("Ad").Equals ("N")) {
				No_Ad_Already_Buy ();
			}
				
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (true);
			break;
		case "Package":
			if (GPGSC.CheckLogin ()) {
			} else {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("new_108"));
				Chat_Princess.SendMessage ("Say", arr);
				GPGSC.LogIn (); return;
			}

			Shop_Content.transform.FindChild ("Scroll_View_Shop_Medal").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_God").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Buff").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Etc").gameObject.SetActive (false);
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (false);

			// Updates the package entries while the view is still hidden, so the player never sees
			// a buy button that is about to disappear.
			Package_Already_Buy ();

			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").gameObject.SetActive (true);
			break;

		}
	}

	/// <summary>
	/// Hides the no-ad button and puts the localized "bought" text in its place. It is public so
	/// other code can call it right after a purchase.
	/// </summary>
	public void No_Ad_Already_Buy(){
		No_Ad_Button.SetActive (false);
		No_Ad_Text_Desc.text = LC.GetText ("language_49");
	}

	/// <summary>
	/// Repeats the same check for six named packages: when a package flag is "Y", its description
	/// becomes the bought text and its button is hidden. Each package is looked up by a child name
	/// under the Package view's Content, and that child name must match the prefs key.
	/// </summary>
	public void Package_Already_Buy(){
		if (ObscuredPrefs.GetString ("Gunner_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Gunner_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Gunner_Package").FindChild ("Button").gameObject.SetActive (false);
		}
		if (ObscuredPrefs.GetString ("Sniper_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Sniper_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Sniper_Package").FindChild ("Button").gameObject.SetActive (false);
		}
		if (ObscuredPrefs.GetString ("Shotgunner_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Shotgunner_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Shotgunner_Package").FindChild ("Button").gameObject.SetActive (false);
		}
		if (ObscuredPrefs.GetString ("AirStriker_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("AirStriker_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("AirStriker_Package").FindChild ("Button").gameObject.SetActive (false);
		}
		if (ObscuredPrefs.GetString ("Archer_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Archer_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("Archer_Package").FindChild ("Button").gameObject.SetActive (false);
		}
		if (ObscuredPrefs.GetString ("RedArcher_Package").Equals ("Y")) {
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("RedArcher_Package").FindChild ("Text_Desc").GetComponent<Text> ().text = LC.GetText ("language_49");
			Shop_Content.transform.FindChild ("Scroll_View_Shop_Package").transform.FindChild ("Viewport").FindChild ("Content").transform.FindChild ("RedArcher_Package").FindChild ("Button").gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Marks one of the two event products as bought by hiding its button and replacing its price
	/// text. After the switch, and also for any Type that matches no case, it hides the no-ad
	/// button and sets its bought text as well.
	/// </summary>
	public void Event_Product_Already_Buy(string Type){
		switch (Type) {
		case "15slimes_event_500000_medal":
			Shop_Medal.transform.FindChild ("Event_1").transform.FindChild ("Button").gameObject.SetActive (false);
			Shop_Medal.transform.FindChild ("Event_1").FindChild ("Text_Desc_Price").GetComponent<Text> ().text = LC.GetText ("language_49");
			break;
		case "15slimes_event_50_diamond":
			Shop_Medal.transform.FindChild ("Event_2").transform.FindChild ("Button").gameObject.SetActive (false);
			Shop_Medal.transform.FindChild ("Event_2").FindChild ("Text_Desc_Price").GetComponent<Text> ().text = LC.GetText ("language_49");
			break;
		}

		No_Ad_Button.SetActive (false);
		No_Ad_Text_Desc.text = LC.GetText ("language_49");
	}

	/// <summary>
	/// Runs the god purchase check: gods 1 to 44 each have a "God_i_YN" flag, and a flag that is
	/// "N" or empty counts as not owned. If all 44 are owned, the princess says so and nothing else
	/// happens; otherwise the God tab opens, which itself may stop to ask for a login.
	/// </summary>
	public void BuyGod_Credit_Before(){
		string All_God_Have_YN = "Y";
		for (int i = 1; i < 45; i++) {
			if (ObscuredPrefs.GetString ("God_" + i + "_YN").Equals ("N") || ObscuredPrefs.GetString ("God_" + i + "_YN").Equals (string.Empty)) {
				All_God_Have_YN = "N";
			}
		}
			
		if (All_God_Have_YN.Equals ("Y")) {
			arr.Clear ();
			arr.Add ("Happy");
			arr.Add (LC.GetText("language_51"));
			Chat_Princess.SendMessage ("Say", arr);
		} else {
			ShopTab ("God");
		}
	}

	/// <summary>
	/// Buys one random unowned god. A Type of "Normal" costs 10 gems and any other Type costs 8; if
	/// the balance is short, the princess cries and the method returns before anything changes. On
	/// success it sets the god's flag, takes the gems, announces the god by its Korean name and
	/// starts the card reveal. If that draw was the last missing god, it hides both buy buttons,
	/// their diamond icons and the price texts.
	/// </summary>
	public void BuyGod_Credit_After(string Type){

		if (Type.Equals ("Normal")) {
			if (ObscuredPrefs.GetInt ("Gem_Count") >= 10) {
			} else {
				arr.Clear();
				arr.Add ("Cry");
				arr.Add (LC.GetText("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
		} else {
			if (ObscuredPrefs.GetInt ("Gem_Count") >= 8) {
			} else {
				arr.Clear();
				arr.Add ("Cry");
				arr.Add (LC.GetText("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
		}


		int x;
		string All_God_Have_YN = "Y";

		// Random.RandomRange with int arguments excludes the upper bound, so x falls in 1 to 44,
		// the same range the ownership loops check. The loop ends only when it draws a number
		// whose flag is "N" or empty, so the chosen god is always one the player did not own.
		while (true) {
			x = UnityEngine.Random.RandomRange (1, 45);
			if (ObscuredPrefs.GetString ("God_" + x + "_YN").Equals ("N") || ObscuredPrefs.GetString ("God_" + x + "_YN").Equals (string.Empty)) {
				Random_God_No = x;
				break;
			}
		}

		// The flag is written before the gems are taken, but both happen before any UI update, so
		// the balance shown by UpdateMedalAmount at the end already includes the spend.
		ObscuredPrefs.SetString ("God_" + Random_God_No + "_YN", "Y");
		if (Type.Equals ("Normal")) {
			ObscuredPrefs.SetInt ("Gem_Count", ObscuredPrefs.GetInt ("Gem_Count") - 10);
		} else {
			ObscuredPrefs.SetInt ("Gem_Count", ObscuredPrefs.GetInt ("Gem_Count") - 8);
		}
		arr.Clear ();
		arr.Add ("Happy");
		arr.Add (LC.GetText("language_53") + Common.getGodName(Random_God_No, "KO") + LC.GetText("language_54"));
		Chat_Princess.SendMessage ("Say", arr);

		// The coroutine is started by name, which only allows one argument, so the god number goes
		// in as a string and is parsed back inside.
		StartCoroutine ("God_Sprite_Animation", Random_God_No.ToString ());

		// The ownership check runs again after the new flag is set, so it finds whether this
		// purchase completed the whole set of 44.
		for (int i = 1; i < 45; i++) {
			if (ObscuredPrefs.GetString ("God_" + i + "_YN").Equals ("N") || ObscuredPrefs.GetString ("God_" + i + "_YN").Equals (string.Empty)) {
				All_God_Have_YN = "N";
			}
		}
		if (All_God_Have_YN.Equals ("Y")) {
			arr.Clear ();
			arr.Add ("Happy"); arr.Add (LC.GetText("language_55"));
			Chat_Princess.SendMessage ("Say", arr);
			Button_Buy_God_Continue.SetActive(false);
			Button_Buy_God.SetActive (false);
			Front_Text_Price.text = string.Empty;
			Back_Text_Price.text = string.Empty;
			Button_Buy_God.transform.FindChild ("Image_Diamond").gameObject.SetActive (false);
			Button_Buy_God_Continue.transform.FindChild ("Image_Diamond").gameObject.SetActive (false);
		}

		UpdateMedalAmount ();
	}

	/// <summary>
	/// Shows a newly drawn god: it hides the sprites of all 44 gods in both the card and the side
	/// panel, flips the card to its front, enables the sprite for god number Type, and fills in the
	/// Korean and English names. Type must parse as an integer that has matching "Sprite_God_" and
	/// "God_" children, or the lookups fail.
	/// </summary>
	IEnumerator God_Sprite_Animation(string Type){
		for (int i = 1; i < 45; i++) {
			Card_God_Sprite.transform.FindChild ("Sprite_God_" + i).gameObject.SetActive (false);
			Right_God_Sprite.transform.FindChild ("God_" + i).gameObject.SetActive (false);
		}
		God_Card_Front.SetActive(true);
		God_Card_Back.SetActive(false);
		Card_God_Sprite.transform.FindChild ("Sprite_God_" + Type).gameObject.SetActive (true);
		Text_God_Name.text = Common.getGodName (int.Parse(Type), "KO");
		Text_God_Eng.text = Common.getGodName (int.Parse(Type), "EN");

		// The side sprite is moved 10 world units to the right and then tweened back to where it
		// started over God_Sprite_Change_Time with an OutExpo ease, so it slides in from the
		// right. For example, a sprite at x = 2 jumps to 12 and moves back to 2 within 0.1
		// seconds.
		Right_God_Sprite.transform.position = Right_God_Sprite.transform.position + new Vector3 (10.0f, 0, 0);
		Right_God_Sprite.SetActive (true);
		Right_God_Sprite.transform.FindChild ("God_" + Type).gameObject.SetActive (true);
		Right_God_Sprite.transform.DOMove (Right_God_Sprite.transform.position + new Vector3 (-10.0f, 0, 0), God_Sprite_Change_Time).SetEase (Ease.OutExpo);

		// The wait only holds the coroutine until the tween's duration has passed; nothing runs
		// after it.
		yield return new WaitForSeconds (God_Sprite_Change_Time);
	}

	/// <summary>
	/// Raises one buff by a level for gems. Type is both the prefs key of the level and the name of
	/// the buff's button. At level L, below Data_Manager_Cntr.Max_Buff_Level, it needs at least L +
	/// 1 gems. For example, at level 2 with 5 gems, the level becomes 3 and gems drop by 3 to 2. At
	/// the cap the princess reports the maximum and nothing changes.
	/// </summary>
	public void BuyBuff(string Type){

		if (ObscuredPrefs.GetInt (Type) < Data_Manager_Cntr.Max_Buff_Level) {
			if (ObscuredPrefs.GetInt ("Gem_Count") >= ObscuredPrefs.GetInt (Type) + 1) {
				ObscuredPrefs.SetInt (Type, ObscuredPrefs.GetInt (Type) + 1);
				// This subtraction reads the level written on the line above, so the cost taken is
				// the new level, L + 1, which matches the amount checked before.
				ObscuredPrefs.SetInt ("Gem_Count", ObscuredPrefs.GetInt ("Gem_Count") - ObscuredPrefs.GetInt (Type));

				arr.Clear();
				arr.Add ("Happy"); arr.Add (LC.GetText("language_49") + "!");
				Chat_Princess.SendMessage ("Say", arr);

				ShowBuffInfo ();
				UpdateMedalAmount ();
			} else {
				arr.Clear(); arr.Add ("Cry");
				arr.Add (LC.GetText("language_52"));
				Chat_Princess.SendMessage ("Say", arr);
				return;
			}
		} else {
			arr.Clear(); arr.Add ("Happy");
			arr.Add (LC.GetText("language_56"));
			Chat_Princess.SendMessage ("Say", arr);
			return;
		}
	}

	/// <summary>
	/// Works like BuyBuff but skips the Max_Buff_Level check, so the level can grow without limit.
	/// The cost still rises by one gem per level: going from L to L + 1 costs L + 1 gems.
	/// </summary>
	public void BuyBuffUnlimit(string Type){
		if (ObscuredPrefs.GetInt ("Gem_Count") >= ObscuredPrefs.GetInt (Type) + 1) {
			ObscuredPrefs.SetInt (Type, ObscuredPrefs.GetInt (Type) + 1);
			ObscuredPrefs.SetInt ("Gem_Count", ObscuredPrefs.GetInt ("Gem_Count") - ObscuredPrefs.GetInt (Type));
			arr.Clear();
			arr.Add ("Happy"); arr.Add (LC.GetText("language_49") + "!");
			Chat_Princess.SendMessage ("Say", arr);

			ShowBuffInfo ();
			UpdateMedalAmount ();
		} else {
			arr.Clear(); arr.Add ("Cry");
			arr.Add (LC.GetText("language_52"));
			Chat_Princess.SendMessage ("Say", arr);
			return;
		}
	}


	/// <summary>
	/// Redraws every buff button under Shop_Buff. Each child's name is the prefs key of its level,
	/// so the button layout and the stored keys must use the same names. Below the cap, the label
	/// shows the next level and the percent shows the next level's bonus; at the cap, the label
	/// shows "LV MAX" and the percent shows the current bonus. The price always shows level + 1
	/// gems, matching what BuyBuff and BuyBuffUnlimit charge.
	/// </summary>
	public void ShowBuffInfo () {
		for (int i = 0; i < Shop_Buff.transform.GetChildCount (); i++) {
			GameObject Temp_Button = Shop_Buff.transform.GetChild (i).gameObject;
			if (ObscuredPrefs.GetInt (Temp_Button.name) < Data_Manager_Cntr.Max_Buff_Level) {
				Temp_Button.transform.FindChild ("Text_Buff_Level").GetComponent<Text> ().text = "LV " + (ObscuredPrefs.GetInt (Temp_Button.name) + 1);
			} else {
				Temp_Button.transform.FindChild ("Text_Buff_Level").GetComponent<Text> ().text = "LV MAX";
			}
			Temp_Button.transform.FindChild ("Text_Price").GetComponent<Text> ().text = (ObscuredPrefs.GetInt (Temp_Button.name) + 1) + " " + LC.GetText("new_45");

			// Each level is worth 10 percent. At level 4 below the cap this shows +50% for the
			// next level; at a cap of, say, 10 it shows +100%.
			int temptemp = 0;

			if (ObscuredPrefs.GetInt (Temp_Button.name) < Data_Manager_Cntr.Max_Buff_Level) {
				temptemp = (ObscuredPrefs.GetInt (Temp_Button.name) + 1) * 10;
			} else {
				temptemp = ObscuredPrefs.GetInt (Temp_Button.name) * 10;
			}

			// Chooses the localized caption for each buff name. A child whose name matches no case
			// keeps whatever percent text it already had, while its level and price labels are
			// still updated.
			switch (Temp_Button.name) {
			case "Buff_Medal":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_57") + " +" + temptemp + "%";
				break;
			case "Buff_Diamond":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_15") + " +" + temptemp + "%";
				break;
			case "Buff_Slime_Rank":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_81") + " +" + temptemp + "%";
				break;
			case "Buff_Item":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_16") + " +" + temptemp + "%";
				break;
			case "Buff_Relic":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_17") + " +" + temptemp + "%";
				break;
			case "Buff_Slime_Exp":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_18") + " +" + temptemp + "%";
				break;
			case "Buff_God_Exp":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_19") + " +" + temptemp + "%";
				break;
			case "Buff_God_Item":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_69") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Defender":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_58") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Gunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_59") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Sniper":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_60") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Turreter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_61") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Bomber":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_62") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Sworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_63") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Shotgunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_64") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_AirStriker":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_65") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Archer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_66") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_RedArcher":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_67") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_BigSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_68") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_GunSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_69") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Sickler":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_70") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Axer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_71") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Wizard":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_72") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Icer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_73") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Ninja":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_23") + " +" + temptemp + "%";
				break;
			case "Buff_Damage_Hunter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_24") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Defender":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_74") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Gunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_75") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Sniper":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_76") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Turreter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_77") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Bomber":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_78") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Sworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_79") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Shotgunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_80") + " +" + temptemp + "%";
				break;
			case "Buff_Time_AirStriker":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_81") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Archer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_82") + " +" + temptemp + "%";
				break;
			case "Buff_Time_RedArcher":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_83") + " +" + temptemp + "%";
				break;
			case "Buff_Time_BigSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_84") + " +" + temptemp + "%";
				break;
			case "Buff_Time_GunSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_85") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Sickler":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_86") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Axer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_87") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Wizard":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_88") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Icer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_89") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Ninja":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_25") + " +" + temptemp + "%";
				break;
			case "Buff_Time_Hunter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_26") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Defender":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_90") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Gunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_91") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Sniper":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_92") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Turreter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_93") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Bomber":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_94") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Sworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_95") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Shotgunner":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_96") + " +" + temptemp + "%";
				break;
			case "Buff_HP_AirStriker":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_97") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Archer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_98") + " +" + temptemp + "%";
				break;
			case "Buff_HP_RedArcher":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_99") + " +" + temptemp + "%";
				break;
			case "Buff_HP_BigSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_100") + " +" + temptemp + "%";
				break;
			case "Buff_HP_GunSworder":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_101") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Sickler":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_102") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Axer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_103") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Wizard":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_104") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Icer":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("language_105") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Ninja":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_27") + " +" + temptemp + "%";
				break;
			case "Buff_HP_Hunter":
				Temp_Button.transform.FindChild ("Text_Buff_Percent").GetComponent<Text> ().text = LC.GetText("new_28") + " +" + temptemp + "%";
				break;
			}
		}
	}
}
