/*
 * Fills in and opens a pop-up panel about one slime type, but only when that type passes
 * Common.LockCheck and the panel is not already visible. A switch over the type name picks the
 * icon, five fixed stat-bar values and three LC.GetText keys. Level, experience and rank are read
 * from ObscuredPrefs keys built from the same name. After the switch, the panel's x follows the
 * pointer, a fixed offset is added on five named screens, and the panel is activated and passed to
 * SetSlimeRank. The panel's active state acts as a re-entry guard, so a call made while it is
 * visible changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour {
	/*
	슬라임 정보 체크.
	슬라임 정보
	1. HP		0 ~ 100
	2. SPEED	0 ~ 100
	3. POWER	0 ~ 100
	4. ATTACK_SPEED	0 ~ 100
	5. ATTACK_RANGE	0 ~ 100
	6. LEVEL
	*/
	public void ShowSlimeInfo(string Type){
		// The method continues only when the value Common.LockCheck returns for this type equals
		// the string "true". For any other result it returns without touching, moving or opening
		// the panel. This test runs before the visibility test, so a type that fails it never
		// affects a panel another type already opened.
		if(Common.LockCheck(Type).Equals("true")){
			// The panel is filled only while it is hidden. SetActive(true) at the end makes
			// activeSelf true, so a later call for a different slime does nothing until something
			// else deactivates the panel. Until then the panel keeps the content of the type that
			// opened it.
			if(Slime_Info.activeSelf.Equals(false)){
				// Each case writes the same children of Slime_Info, found by name with
				// Transform.FindChild. If a child is missing or renamed, FindChild returns null
				// and the chained call on it throws NullReferenceException. The switch has no
				// default, so a Type outside the eighteen labels fills nothing. Execution still
				// reaches the positioning and SetActive below, so the panel opens with whatever it
				// showed last.
				switch(Type){
				// Defender is the only type whose ATTACK_SPEED bar is written as 0. It is also one
				// of only two types with HP 80, the other being Bomber.
				case "Defender": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Defender;
					// The five stat bars take fixed literals, not stored values, so they do not
					// move with level, rank or buffs. Every literal across the eighteen cases lies
					// between 0 and 100. A Unity Slider clamps value into its minValue to maxValue
					// range, so a literal above a bar's configured maximum would simply show as
					// full.
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 10.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 10.0f;
					// Texts are looked up through LC.GetText by key. Defender takes slime_info_0,
					// 1 and 2 for name, skill detail and mission detail in that order, and each
					// later slime_info case uses the next three numbers.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_0");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_1");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_2");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Defender;
					// The level is read straight from ObscuredPrefs under "Defender_Level". GetInt
					// without a default gives 0 for a key that was never saved, so an unsaved type
					// shows "LV 0". This key is spelled out, while the exp and rank keys are built
					// from Type; they point at the same type only because Type equals the case
					// label.
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Defender_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_0");
					// Shows current experience over the amount this level needs, where the needed
					// amount is level times Data_Manager_Cntr.Slime_Level_Exp_Int. Example: at
					// level 3, stored exp 120 and a per-level factor of 100, the text reads "120 /
					// 300". The target grows linearly with level, and at level 0 it is 0.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Defender_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					// The order matters here. A Slider clamps value to its current range, so if
					// the bar still had an older maximum of 200 when exp 250 was written, it would
					// store 200. It would then stay wrong even after the maximum rose. Setting
					// maxValue first avoids that.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Defender_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					// The bar reads the same Type+"_Exp" key as the text above. If stored exp is
					// larger than level times the factor, the Slider clamps it and the bar shows
					// full, while the text still prints the larger number.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					// A stored rank of 0, which is also what an unsaved key yields, hides the rank
					// line by writing an empty string. Any other value, including a negative one,
					// takes the else branch.
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// The percentage is base + base × 0.1 × buff, where base is
						// Rank_Damage_Int times this type's rank and buff is the shared
						// Buff_Slime_Rank count, so each buff point adds a tenth of the base.
						// Example with a factor of 5, rank 2 and buff 5: base 10, extra 10 × 0.5 =
						// 5, text "+ 15%". The float multiply makes the result a float, so factor
						// 5, rank 1, buff 1 prints a fraction, 5.5.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break; 
				// Gunner is one of three types with SPEED 80, with Sworder and Ninja, and one of
				// seven whose range bar is 0. Its stored values all live under keys starting
				// "Gunner_". A Type spelled any other way, such as "gunner", matches no case.
				case "Gunner": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Gunner;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_3");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_4");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_5");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Gunner;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gunner_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_3");
					// With Gunner_Level 1 and Gunner_Exp 0, the text is "0 / " followed by the
					// bare per-level factor. That is the smallest nonzero target the formula can
					// give.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Gunner_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gunner_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// With rank 1 and Buff_Slime_Rank 0, the buff term 0.1 × 0 vanishes and
						// the label shows exactly Rank_Damage_Int percent.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Sniper and Icer share HP 20, SPEED 50 and POWER 90. They differ only in
				// ATTACK_SPEED (30 here, 60 for Icer) and ATTACK_RANGE (0 here, 50 for Icer).
				case "Sniper": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Sniper;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 20.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_6");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_7");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_8");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Sniper;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_6");
					// Example: level 5 with a factor of 40 gives a target of 200, so stored exp 80
					// shows "80 / 200" and the bar is 40 percent along its range.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sniper_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sniper_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 3, factor 4, buff 10 gives base 12 and extra 12 × 1.0 =
						// 12, so the text is "+ 24%". Ten buff points double the base.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;
				// Turreter holds both extremes among the bars. Its POWER of 100 is the only
				// literal at the top of the range in any case, and its SPEED of 10 is the lowest
				// speed of all eighteen types.
				case "Turreter": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Turreter;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 70.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 10.0f;
					// 100 is the top of the range given in the header comment. The bar reaches its
					// end only if the slider's maxValue is 100.
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 100.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_9");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_10");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_11");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Turreter;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Turreter_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_9");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Turreter_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Turreter_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Buff_Slime_Rank is one key shared by all types, so changing it changes
						// the percentage shown for every ranked type by the same proportion.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;
				// Bomber has one of the longer range bars at 70, behind Wizard's 90 and Sickler's
				// 80.
				case "Bomber": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Bomber;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 70.0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_12");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_13");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_14");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Bomber;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Bomber_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_12");
					// Example: at level 10 with a factor of 100 the target is 1000, so exp stored
					// as 999 reads "999 / 1000" and the bar is just short of full.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Bomber_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Bomber_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// The text before the number is the same position_enhance_3 label in every
						// case; only the computed number differs between types.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Sworder matches Gunner on SPEED and ATTACK_SPEED, 80 each, but has more HP (70)
				// and a short range bar of 30.
				case "Sworder": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Sworder;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 70.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_15");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_16");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_17");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Sworder;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sworder_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_15");
					// Example: at level 2 with a factor of 60 the target is 120, so Sworder_Exp 30
					// fills a quarter of the bar's range.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 4, factor 2, buff 2 gives base 8 and extra 8 × 0.2 = 1.6,
						// so the text shows about "+ 9.6%".
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Shotgunner's bars all stay in the middle band, between 20 and 70.
				case "Shotgunner": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Shotgunner;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 70.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 20.0f;
					// For the slime_info cases, the first key number is three times the case's
					// zero-based position in the switch. Shotgunner is seventh, position 6, so 3 ×
					// 6 = 18, followed by 19 and 20.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_18");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_19");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_20");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Shotgunner;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Shotgunner_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_18");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Shotgunner_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Shotgunner_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;
				// AirStriker's ATTACK_SPEED of 80 is shared with Gunner, Sworder and Axer. Its
				// range bar is written as 0.0f, which is the same float value as the 0f used
				// elsewhere.
				case "AirStriker": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_AirStriker;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0.0f;
					// Position 7 in the switch, so the keys start at 3 × 7 = 21.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_21");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_22");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_23");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_AirStriker;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("AirStriker_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_21");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("AirStriker_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("AirStriker_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;
				// Archer and Turreter share the highest ATTACK_SPEED bar, 90. Archer's range bar
				// is 0, while RedArcher in the next case shows 40.
				case "Archer": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Archer;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 60.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0.0f;
					// Position 8 in the switch gives 3 × 8 = 24 as the first key number.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_24");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_25");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_26");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Archer;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Archer_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_24");
					// Example: at Archer_Level 0 both the target and the bar's maxValue are 0, so
					// the text reads "<exp> / 0". With a minValue of 0 the bar's value is clamped
					// to 0.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Archer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Archer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;
				// RedArcher is the only type with no bar above 50; its literals are 40, 50, 40, 50
				// and 40.
				case "RedArcher": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_RedArcher;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					// Keys 27 to 29 follow Archer's 24 to 26, continuing the three-per-case
					// numbering.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_27");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_28");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_29");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_RedArcher;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("RedArcher_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_27");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("RedArcher_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("RedArcher_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 1, factor 10 and buff 0 give base 10 with no extra, so the
						// text is "+ 10%".
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// BigSworder and GunSworder share HP 90, SPEED 40 and POWER 80. BigSworder's
				// attack speed and range bars are both 30, and GunSworder's are both 40.
				case "BigSworder": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_BigSworder;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_30");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text =  LC.GetText("slime_info_31");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_32");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_BigSworder;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BigSworder_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_30");
					// Example: at level 4 with a factor of 25 the target is 100, so the stored exp
					// value reads directly as a percentage of the bar.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("BigSworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BigSworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// GunSworder is one of four types with HP 90, together with BigSworder, Sickler
				// and Axer.
				case "GunSworder": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_GunSworder;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					// Position 11 in the switch, so the keys start at 3 × 11 = 33.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_33");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_34");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_35");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_GunSworder;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GunSworder_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_33");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("GunSworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("GunSworder_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 2, factor 3, buff 1 gives base 6 and extra 6 × 0.1 = 0.6,
						// so the text shows about "+ 6.6%".
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;		
				// Sickler pairs HP 90 with the second-longest range bar, 80, behind only Wizard's
				// 90.
				case "Sickler": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Sickler;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					// Position 12 in the switch gives 3 × 12 = 36.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_36");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_37");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_38");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Sickler;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sickler_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_36");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Sickler_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Sickler_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// The stored rank is multiplied by the same factor twice, once for the
						// base and once inside the buff term. The two products are equal, so the
						// expression is base × (1 + 0.1 × buff). For example, base 20 with buff 4
						// gives 20 × 1.4 = 28.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Axer shares HP 90 and SPEED 50 with Sickler. It has higher POWER (70 against 50)
				// and ATTACK_SPEED (80 against 40), and a shorter range bar of 40.
				case "Axer": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Axer;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 70.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					// Position 13 in the switch gives 3 × 13 = 39.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_39");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_40");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_41");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Axer;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Axer_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_39");
					// Example: at level 6 with a factor of 50 the target is 300, so Axer_Exp 150
					// shows "150 / 300" with the bar at its midpoint.
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Axer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Axer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Wizard has the lowest HP bar of all eighteen types, 10, and the longest range
				// bar, 90.
				case "Wizard": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Wizard;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 10.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 40.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 60.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					// Position 14 in the switch gives 3 × 14 = 42.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_42");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_43");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_44");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Wizard;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Wizard_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_42");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Wizard_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Wizard_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 1, factor 5, buff 20 gives base 5 and extra 5 × 2.0 = 10,
						// so the text is "+ 15%". Twenty buff points triple the base.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Icer is the last case whose texts use slime_info keys, 45 to 47, that is 3 × 15.
				// The two cases after it draw on new_ keys instead.
				case "Icer": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Icer;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 20.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 60.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_45");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_46");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("slime_info_47");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Icer;
					// Example: Icer_Level 8 prints "LV 8", and the target below becomes 8 times
					// the per-level factor.
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("slime_info_45");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Icer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Icer_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				// Ninja shares SPEED 80 with Gunner and Sworder and POWER 90 with Sniper, Bomber
				// and Icer, and its range bar is 0.
				case "Ninja": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Ninja;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 30.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 80.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 90.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0.0f;
					// Name, skill and mission texts come from new_2, new_3 and new_4, outside the
					// slime_info numbering, so the three-per-position rule does not apply here.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("new_2");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("new_3");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("new_4");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Ninja;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Ninja_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("new_2");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Ninja_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Ninja_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;		
				// Hunter's range bar is 0 and none of its bars is above 60.
				case "Hunter": 
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = DPMC.Sprite_Hunter;
					Slime_Info.transform.FindChild ("HP").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("SPEED").FindChild ("bar").GetComponent<Slider> ().value = 60.0f;
					Slime_Info.transform.FindChild ("POWER").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_SPEED").FindChild ("bar").GetComponent<Slider> ().value = 50.0f;
					Slime_Info.transform.FindChild ("ATTACK_RANGE").FindChild ("bar").GetComponent<Slider> ().value = 0.0f;
					// The name and mission keys are new_20 and new_22, but the skill key is
					// new_36, not new_21. Hunter's keys therefore cannot be derived from one base
					// number the way the slime_info keys can.
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("new_20");
					Slime_Info.transform.FindChild ("Text_Slime_Skill_Detail").GetComponent<Text> ().text = LC.GetText("new_36");
					Slime_Info.transform.FindChild ("Text_Slime_Mission_Detail").GetComponent<Text> ().text = LC.GetText("new_22");
					Slime_Info.transform.FindChild ("Icon_Slime").GetComponent<Image> ().sprite = Sprite_Hunter;
					Slime_Info.transform.FindChild ("Text_Level").GetComponent<Text> ().text = "LV "+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Hunter_Level");
					Slime_Info.transform.FindChild ("Text_Slime_Name").GetComponent<Text> ().text = LC.GetText("new_20");
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Text_Exp").GetComponent<Text> ().text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp")+" / "+(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("Hunter_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int);
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().maxValue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Hunter_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int;
					Slime_Info.transform.FindChild ("Icon_Slime").FindChild ("Slime_Exp").FindChild ("Expbar").GetComponent<Slider> ().value = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt (Type+"_Exp");
					if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(Type+"_Rank").Equals(0)) {
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = "";
					} else {
						// Example: rank 5, factor 2, buff 0 gives base 10 and no extra, so the
						// text is "+ 10%". This is the same label a rank-1 type with factor 10
						// would show.
						Slime_Info.transform.FindChild ("Text_Rank").GetComponent<Text> ().text = LC.GetText("position_enhance_3")+" + "+((Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank"))+(Data_Manager_Cntr.Rank_Damage_Int*ObscuredPrefs.GetInt(Type+"_Rank")*(0.1f*ObscuredPrefs.GetInt("Buff_Slime_Rank")))) + "%";
					}
					break;	
				}
				// Sets the panel's x from the pointer by converting Input.mousePosition.x with
				// Camera.main.ScreenToWorldPoint. The y slot receives the panel's existing y, and
				// the z slot 0, which ScreenToWorldPoint treats as distance from the camera.
				// Camera.main is null when no camera is tagged MainCamera, and the call would then
				// throw.
				Slime_Info.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Slime_Info.transform.position.y,0f));
				// All five listed screens apply the same shift, so this switch only decides
				// whether the shift happens. For any Current_Screen value outside the list, the
				// converted point is kept as is, including the z the conversion produced.
				switch(Current_Screen) {
					case "Position": 
						// Example: a converted point of (-2.0, 1.0, -10) becomes (-0.7, 9.8, 0).
						// The offset is added to the position just computed from the pointer, so
						// it must stay after that conversion.
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x+1.3f,Slime_Info.transform.position.y+8.8f,0f);
					break;
					case "Upgrade": 
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x+1.3f,Slime_Info.transform.position.y+8.8f,0f);
					break;
					case "Enhance": 
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x+1.3f,Slime_Info.transform.position.y+8.8f,0f);
					break;
					case "Baby": 
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x+1.3f,Slime_Info.transform.position.y+8.8f,0f);
					break;
					// Boss is the last screen that gets the shift. A new screen name needs its own
					// case here, or the panel stays at the raw converted point.
					case "Boss" : 
						Slime_Info.transform.position = new Vector3(Slime_Info.transform.position.x+1.3f,Slime_Info.transform.position.y+8.8f,0f);
					break;
				}
				// Activation comes after every child and the position are set. It is also what
				// arms the activeSelf test at the top, so later calls are ignored while the panel
				// stays open.
				Slime_Info.SetActive(true);
				// SetSlimeRank receives the same Type after the panel is active. It is called even
				// when Type matched no case in the switch above.
				SetSlimeRank(Type);
			}
		}
	}
}
