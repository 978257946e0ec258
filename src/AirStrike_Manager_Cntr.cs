/*
 * Runs four player support strikes (missile, arrow, bullet, dragon) and four enemy strikes in a
 * Unity scene. Charge arrives through getCharge, which credits one bar chosen at random and clamps
 * it to its cap. Once a bar reaches its threshold, getCharge flips its ready flag, starts a
 * looping title blink, and saves all charges to ObscuredPrefs unless the tutorial is active.
 * AirStrikeGo spends a ready bar, or the shared enemy gate, and starts a coroutine that spawns a
 * portal and fires missiles or raycast bullets through other managers by SendMessage until its
 * budget reaches zero. The coroutine then returns the portal and calls getCharge(0) so the UI
 * matches the empty bar. IE_ChargeCount redraws every counter every 0.2 s.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class AirStrike_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Scene managers found by name in Awake and driven only through SendMessage with positional
	/// ArrayList or Hashtable arguments.
	/// </summary>
	GameObject Stage_Manager;
	GameObject Sound_Manager;
	GameObject Ani_Manager;
	GameObject Missile_Manager;
	GameObject BulletLine_Manager;
	GameObject Blood_Manager;

	Stage_Cntr STC;

	GameObject Main_Camera;
	GameObject AirStrike;
	Text Text_Charge;
	Text Text_Charge_Title;
	Text Text_Title;
	Common Common;

	Slider Chargebar;

	GameObject AirStrike_Arrow;
	Text Text_Charge_Arrow;
	Text Text_Charge_Title_Arrow;
	Slider Chargebar_Arrow;

	GameObject AirStrike_Bullet;
	Text Text_Charge_Bullet;
	Text Text_Charge_Title_Bullet;
	Slider Chargebar_Bullet;

	GameObject AirStrike_Dragon;
	Text Text_Charge_Dragon;
	Text Text_Charge_Title_Dragon;
	Slider Chargebar_Dragon;

	GameObject Ani_BluePortal_Strike;
	GameObject Ani_WhitePortal_Strike;
	GameObject Ani_YellowPortal_Strike;
	public GameObject Ani_RedPortal_Strike;

	/// <summary>
	/// Caps for each charge bar: getCharge clamps to them and IE_ChargeCount uses them as the
	/// denominator of the bar fill.
	/// </summary>
	public int Missile_Count = 100;
	public int Missile_Count_Arrow = 100;
	public int Missile_Count_Bullet = 1000;
	public int Missile_Count_Dragon = 100;
	int current_Misile_Count;
	int current_Misile_Count_Arrow;
	int current_Misile_Count_Bullet;

	/// <summary>
	/// Ready state per bar: "N" is not ready, "Y" is ready and blinking, and "1" means the strike
	/// is firing (missile, arrow and bullet only). getCharge re-arms a bar only from "N", so a
	/// firing bar cannot become ready again until its coroutine sets it back to "N".
	/// </summary>
	[HideInInspector]
	public string AirStrike_Ready_YN = "N";
	[HideInInspector]
	public string AirStrike_Arrow_Ready_YN = "N";
	[HideInInspector]
	public string AirStrike_Bullet_Ready_YN = "N";
	[HideInInspector]
	public string AirStrike_Dragon_Ready_YN = "N";

	/// <summary>
	/// Loaded from and saved to ObscuredPrefs keys with the same names; strike coroutines drain
	/// them by one per shot.
	/// </summary>
	[HideInInspector]
	public int Current_Charge;
	[HideInInspector]
	public int Current_Charge_Arrow;
	[HideInInspector]
	public int Current_Charge_Bullet;
	[HideInInspector]
	public int Current_Charge_Dragon;

	/// <summary>
	/// Minimum charge at which a bar becomes ready; for example, the missile bar is usable from 10
	/// of its 100.
	/// </summary>
	int Target_Charge = 10;
	int Target_Charge_Arrow = 10;
	int Target_Charge_Bullet = 100;
	int Target_Charge_Dragon = 100;

	/// <summary>
	/// Shot budgets for enemy strikes. The arrow counter is also reused by the yellow-bullet
	/// strike, which works because Enemy_Strike_Doing_YN lets only one enemy strike run at a time.
	/// </summary>
	int Enemy_Missile_Count;
	int Enemy_Arrow_Count;
	int Enemy_Bullet_Count;

	/// <summary>
	/// Set by each bullet coroutine before its loop, so the player and enemy bullet strikes raycast
	/// against different layers.
	/// </summary>
	int layerMask;

	GameObject Bullet_Point;
	GameObject Target_Point;

	/// <summary>
	/// Shared argument buffers, cleared and refilled before each SendMessage. Coroutines only
	/// switch at a yield, and no yield falls between a Clear and its SendMessage, so concurrent
	/// strikes never mix entries.
	/// </summary>
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();
	Hashtable HT_Dragon = new Hashtable();

	/// <summary>
	/// Raycast length for bullet strikes and the length of a tracer that misses; RandomAmount is
	/// the plus-or-minus spread in world units applied to the aim point.
	/// </summary>
	int ShotRange = 2000;
	float RandomAmount = 4f;

	/// <summary>
	/// Gate shared by every enemy strike type: only one may run at a time, and each coroutine
	/// resets it to "N" once its portal is removed.
	/// </summary>
	[HideInInspector]
	public string Enemy_Strike_Doing_YN = "N";

	[HideInInspector]
	public string Dragon_Doing_YN = "N";
	GameObject Dragon;
	GameObject Ani_Fire;
	/// <summary>
	/// Dragon's resting height, captured in Awake; each dragon strike starts from this y, so the
	/// diagonal exit of a previous run does not carry over.
	/// </summary>
	float Origon_Dragon_Position_Y;
	GameObject MedalCollectPosition;

	void Awake()
	{
		// GameObject.Find returns only active objects, so every named object, Dragon included,
		// must be active at load. A missing one leaves null, and the GetComponent or transform
		// access that follows throws NullReferenceException.
		Blood_Manager = GameObject.Find ("Blood_Manager");

		Stage_Manager = GameObject.Find ("Stage_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Missile_Manager = GameObject.Find ("Missile_Manager");
		BulletLine_Manager = GameObject.Find ("BulletLine_Manager");
		Main_Camera = GameObject.Find ("Main_Camera");
		STC = Stage_Manager.GetComponent<Stage_Cntr> ();

		AirStrike = GameObject.Find ("AirStrike");
		// Each bar's UI uses the same child names (Text_Charge, Text_Charge_Title, Chargebar)
		// under its own root object.
		Text_Charge = AirStrike.transform.FindChild ("Text_Charge").GetComponent<Text> ();
		Text_Charge_Title = AirStrike.transform.FindChild ("Text_Charge_Title").GetComponent<Text> ();
		Chargebar = AirStrike.transform.FindChild ("Chargebar").GetComponent<Slider> ();

		AirStrike_Arrow = GameObject.Find ("AirStrike_Arrow");
		Text_Charge_Arrow = AirStrike_Arrow.transform.FindChild ("Text_Charge").GetComponent<Text> ();
		Text_Charge_Title_Arrow = AirStrike_Arrow.transform.FindChild ("Text_Charge_Title").GetComponent<Text> ();
		Chargebar_Arrow = AirStrike_Arrow.transform.FindChild ("Chargebar").GetComponent<Slider> ();

		AirStrike_Bullet = GameObject.Find ("AirStrike_Bullet");
		Text_Charge_Bullet = AirStrike_Bullet.transform.FindChild ("Text_Charge").GetComponent<Text> ();
		Text_Charge_Title_Bullet = AirStrike_Bullet.transform.FindChild ("Text_Charge_Title").GetComponent<Text> ();
		Chargebar_Bullet = AirStrike_Bullet.transform.FindChild ("Chargebar").GetComponent<Slider> ();

		Dragon = GameObject.Find ("Dragon");
		Ani_Fire = Dragon.transform.FindChild ("Ani_Fire").gameObject;
		Origon_Dragon_Position_Y = Dragon.transform.position.y;

		AirStrike_Dragon = GameObject.Find ("AirStrike_Dragon");
		Text_Charge_Dragon = AirStrike_Dragon.transform.FindChild ("Text_Charge").GetComponent<Text> ();
		Text_Charge_Title_Dragon = AirStrike_Dragon.transform.FindChild ("Text_Charge_Title").GetComponent<Text> ();
		Chargebar_Dragon = AirStrike_Dragon.transform.FindChild ("Chargebar").GetComponent<Slider> ();
		
		MedalCollectPosition = GameObject.Find ("MedalCollectPosition");
	}

	void Start () {
		// Started before the saved charges are read, but its first redraw waits 0.2 s, so the
		// loaded values are what appear.
		StartCoroutine ("IE_ChargeCount");

		Current_Charge = ObscuredPrefs.GetInt ("Current_Charge");
		Current_Charge_Arrow = ObscuredPrefs.GetInt ("Current_Charge_Arrow");
		Current_Charge_Bullet = ObscuredPrefs.GetInt ("Current_Charge_Bullet");
		Current_Charge_Dragon = ObscuredPrefs.GetInt ("Current_Charge_Dragon");
		// Base titles; getCharge swaps each for its ready text when the bar fills and restores it
		// when the bar drops below threshold.
		Text_Charge_Title.text = "미사일 지원";
		Text_Charge_Title_Arrow.text = "화살 지원";
		Text_Charge_Title_Bullet.text = "총알 지원";
		Text_Charge_Title_Dragon.text = "드래곤 지원";


		// Adding 0 re-evaluates all four bars against their thresholds, so saved charges already
		// at target show as ready with the blink started.
		getCharge (0);
		// Hidden only after Awake has found them, since Find cannot locate inactive objects.
		Dragon.SetActive (false);
		Ani_Fire.SetActive (false);
	}

	/// <summary>
	/// Redraws all four counters and sliders every 0.2 s for the life of this component. The fill
	/// uses integer arithmetic: 37 * 100 / 100 * 1 = 37, and 250 of 1000 bullets gives 25, so
	/// slider values run from 0 to 100 in whole steps. A cap of 0 would throw DivideByZeroException
	/// and stop this coroutine.
	/// </summary>
	public IEnumerator IE_ChargeCount()
	{
		while (true) {
			yield return new WaitForSeconds (0.2f);

			Text_Charge.text = Current_Charge + " / " + Missile_Count;
			Chargebar.value = Current_Charge * 100 / Missile_Count*1;

			Text_Charge_Arrow.text = Current_Charge_Arrow + " / " + Missile_Count_Arrow;
			Chargebar_Arrow.value = Current_Charge_Arrow * 100 / Missile_Count_Arrow*1;

			Text_Charge_Bullet.text = Current_Charge_Bullet + " / " + Missile_Count_Bullet;
			Chargebar_Bullet.value = Current_Charge_Bullet * 100 / Missile_Count_Bullet*1;

			Text_Charge_Dragon.text = Current_Charge_Dragon + " / " + Missile_Count_Dragon;
			Chargebar_Dragon.value = Current_Charge_Dragon * 100 / Missile_Count_Dragon*1;
		}
	}

	/// <summary>
	/// Credits Amount to one bar picked at random, then re-checks all four bars. Random.Range(0, 4)
	/// on ints returns 0 to 3, so each bar is equally likely. Bullets receive triple and the dragon
	/// double: getCharge(5) adds 5 to missile or arrow, 15 to bullet, or 10 to dragon. Called with
	/// 0, it only refreshes state.
	/// </summary>
	public void getCharge(int Amount)
	{
		int temp = Amount;
		switch (UnityEngine.Random.Range (0, 4)) {
		case 0:
			Current_Charge = Current_Charge + temp*1;
			break;
		case 1:
			Current_Charge_Arrow = Current_Charge_Arrow + temp*1;
			break;
		case 2:
			Current_Charge_Bullet = Current_Charge_Bullet + temp * 3;
			break;
		case 3:
			Current_Charge_Dragon = Current_Charge_Dragon + temp * 2;
			break;
		}

		// At or above threshold, the charge is clamped to its cap (98 + 5 on a cap of 100 becomes
		// 100). Only on the change from "N" to "Y" does this set the ready title, start the blink
		// and show Image_Tan. While a strike fires the flag is "1", so only the clamp applies.
		if (Current_Charge >= Target_Charge) {
			if (Current_Charge > Missile_Count) {
				Current_Charge = Missile_Count;
			}

			if (AirStrike_Ready_YN.Equals ("N")) {
				AirStrike_Ready_YN = "Y";
				Text_Charge_Title.text = "미사일 지원 소환 가능";
				AirStrikeAlpha ();
				AirStrike.transform.FindChild("Image_Tan").gameObject.SetActive(true);
			}
		} else {
			// Below threshold, including while a strike drains the bar: stop the blink by id
			// without completing it, restore the base title and hide Image_Tan. The zero-duration
			// DOFade brings the title's alpha back to full after the color assignment.
			DOTween.Kill ("Ready", false);
			Text_Charge_Title.color = new Color32 (255, 255, 255, 1);
			Text_Charge_Title.text = "미사일 지원";
			Text_Charge_Title.DOFade (1, 0.00f);
			AirStrike.transform.FindChild("Image_Tan").gameObject.SetActive(false);
		}

		// Arrow, bullet and dragon repeat the same pattern with their own threshold, cap, tween id
		// and title, and also tint the ready title yellow.
		if (Current_Charge_Arrow >= Target_Charge_Arrow) {
			if (Current_Charge_Arrow > Missile_Count_Arrow) {
				Current_Charge_Arrow = Missile_Count_Arrow;
			}
			if (AirStrike_Arrow_Ready_YN.Equals ("N")) {
				AirStrike_Arrow_Ready_YN = "Y";
				Text_Charge_Title_Arrow.color = new Color32 (255, 255, 0, 1);
				Text_Charge_Title_Arrow.text = "화살 지원 소환 가능";
				AirStrikeAlpha_Arrow ();
				AirStrike_Arrow.transform.FindChild("Image_Tan").gameObject.SetActive(true);
			}
		} else {
			DOTween.Kill ("Ready_Arrow", false);
			Text_Charge_Title_Arrow.color = new Color32 (255, 255, 255, 1);
			Text_Charge_Title_Arrow.text = "화살 지원";
			Text_Charge_Title_Arrow.DOFade (1, 0.00f);
			AirStrike_Arrow.transform.FindChild("Image_Tan").gameObject.SetActive(false);
		}

		if (Current_Charge_Bullet >= Target_Charge_Bullet) {
			if (Current_Charge_Bullet > Missile_Count_Bullet) {
				Current_Charge_Bullet = Missile_Count_Bullet;
			}
			if (AirStrike_Bullet_Ready_YN.Equals ("N")) {
				AirStrike_Bullet_Ready_YN = "Y";
				Text_Charge_Title_Bullet.color = new Color32 (255, 255, 0, 1);
				Text_Charge_Title_Bullet.text = "총알 지원 소환 가능";
				AirStrikeAlpha_Bullet ();
				AirStrike_Bullet.transform.FindChild("Image_Tan").gameObject.SetActive(true);
			}
		} else {
			DOTween.Kill ("Ready_Bullet", false);
			Text_Charge_Title_Bullet.color = new Color32 (255, 255, 255, 1);
			Text_Charge_Title_Bullet.text = "총알 지원";
			Text_Charge_Title_Bullet.DOFade (1, 0.00f);
			AirStrike_Bullet.transform.FindChild("Image_Tan").gameObject.SetActive(false);
		}

		if (Current_Charge_Dragon >= Target_Charge_Dragon) {
			if (Current_Charge_Dragon > Missile_Count_Dragon) {
				Current_Charge_Dragon = Missile_Count_Dragon;
			}
			if (AirStrike_Dragon_Ready_YN.Equals ("N")) {
				AirStrike_Dragon_Ready_YN = "Y";
				Text_Charge_Title_Dragon.color = new Color32 (255, 255, 0, 1);
				Text_Charge_Title_Dragon.text = "드래곤 지원 소환 가능";
				AirStrikeAlpha_Dragon ();
				AirStrike_Dragon.transform.FindChild("Image_Tan").gameObject.SetActive(true);
			}
		} else {
			DOTween.Kill ("Ready_Dragon", false);
			Text_Charge_Title_Dragon.color = new Color32 (255, 255, 255, 1);
			Text_Charge_Title_Dragon.text = "드래곤 지원";
			Text_Charge_Title_Dragon.DOFade (1, 0.00f);
			AirStrike_Dragon.transform.FindChild("Image_Tan").gameObject.SetActive(false);
		}

		// Charges are saved only outside the tutorial, so charge gained there is not kept;
		// AirStrikeGo writes the dragon's reset itself for the tutorial case.
		if (!ObscuredPrefs.GetString ("Tuto_Doing_YN").Equals ("Y")) {
			ObscuredPrefs.SetInt ("Current_Charge", Current_Charge);
			ObscuredPrefs.SetInt ("Current_Charge_Arrow", Current_Charge_Arrow);
			ObscuredPrefs.SetInt ("Current_Charge_Bullet", Current_Charge_Bullet);
			ObscuredPrefs.SetInt ("Current_Charge_Dragon", Current_Charge_Dragon);
		}
	}

	/// <summary>
	/// Blinks the title three times (six 0.2 s fades, 1.2 s in all) and re-creates itself on
	/// completion, giving an endless loop that ends only through DOTween.Kill with id "Ready". Kill
	/// with complete false skips OnComplete, so no new sequence starts.
	/// </summary>
	public void AirStrikeAlpha()
	{
		var seq = DOTween.Sequence ();
		seq.id = "Ready";
		seq.OnComplete (AirStrikeAlpha);

		seq.Append (Text_Charge_Title.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title.DOFade (1f, 0.2f).SetEase (Ease.Flash));
	}

	/// <summary>
	/// Same looping blink for the arrow title under id "Ready_Arrow"; this id must match the one
	/// killed in getCharge and AirStrikeGo.
	/// </summary>
	public void AirStrikeAlpha_Arrow()
	{
		var seq = DOTween.Sequence ();
		seq.id = "Ready_Arrow";
		seq.OnComplete (AirStrikeAlpha_Arrow);

		seq.Append (Text_Charge_Title_Arrow.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Arrow.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Arrow.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Arrow.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Arrow.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Arrow.DOFade (1f, 0.2f).SetEase (Ease.Flash));
	}

	/// <summary>
	/// Same looping blink for the bullet title, stopped through id "Ready_Bullet".
	/// </summary>
	public void AirStrikeAlpha_Bullet()
	{
		var seq = DOTween.Sequence ();
		seq.id = "Ready_Bullet";
		seq.OnComplete (AirStrikeAlpha_Bullet);

		seq.Append (Text_Charge_Title_Bullet.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Bullet.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Bullet.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Bullet.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Bullet.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Bullet.DOFade (1f, 0.2f).SetEase (Ease.Flash));
	}

	/// <summary>
	/// Same looping blink for the dragon title, stopped through id "Ready_Dragon".
	/// </summary>
	public void AirStrikeAlpha_Dragon()
	{
		var seq = DOTween.Sequence ();
		seq.id = "Ready_Dragon";
		seq.OnComplete (AirStrikeAlpha_Dragon);

		seq.Append (Text_Charge_Title_Dragon.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Dragon.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Dragon.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Dragon.DOFade (1f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Dragon.DOFade (0.3f, 0.2f).SetEase (Ease.Flash));
		seq.Append (Text_Charge_Title_Dragon.DOFade (1f, 0.2f).SetEase (Ease.Flash));
	}

	/// <summary>
	/// Entry point for every strike, ignored unless STC.Guide_Doing_YN is "N". Player types need
	/// their ready flag at "Y", and enemy types need the shared enemy gate at "N". A type string
	/// matching no case does nothing.
	/// </summary>
	public void AirStrikeGo(string Type)
	{
		if (STC.Guide_Doing_YN.Equals ("N")) {
			switch (Type) {
			case "Dragon":
				// The dragon clears its charge at once instead of draining it, goes straight back
				// to "N", and is tracked by Dragon_Doing_YN rather than a "1" state. During the
				// tutorial getCharge skips saving, so the zero is written here directly.
				if (AirStrike_Dragon_Ready_YN.Equals ("Y")) {
					Current_Charge_Dragon = 0;
					AirStrike_Dragon_Ready_YN = "N";
					if (ObscuredPrefs.GetString ("Tuto_Doing_YN").Equals ("Y")) {
						ObscuredPrefs.SetInt ("Current_Charge_Dragon", 0);
					}
					Dragon_Doing_YN = "Y";
					StartCoroutine ("IE_DragonStrikeDoing");
				}
				break;
			case "Missile":
				if (AirStrike_Ready_YN.Equals ("Y")) {
					// Moving to "1" stops getCharge from re-arming this bar while
					// IE_AirStrikeDoing drains it.
					AirStrike_Ready_YN = "1";
					DOTween.Kill ("Ready", false);
					Text_Charge_Title.text = "지원용 미사일";
					Text_Charge_Title.DOFade (1, 0.00f).SetEase (Ease.Flash);

					arr.Clear ();
					arr.Add ("Sound_AirStrike");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_BluePortal_Strike");
					// CallAni takes positional arguments: name, position, a unit vector and a
					// further vector. The portal spawns 15 units left of and 6 above the camera.
					arr.Add (new Vector3 (Main_Camera.transform.position.x - 15, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-296.5f, -66, 3.9f));
					Ani_Manager.SendMessage ("CallAni", arr);
					// SendMessage runs synchronously, so the portal spawned by CallAni can be
					// found by name at once. The strike coroutine fires from this reference and
					// later hands it back through UncallAni.
					Ani_BluePortal_Strike = GameObject.Find ("Ani_BluePortal_Strike");

					StartCoroutine ("IE_AirStrikeDoing");
				}
				break;
			case "Arrow":
				if (AirStrike_Arrow_Ready_YN.Equals ("Y")) {
					AirStrike_Arrow_Ready_YN = "1";
					DOTween.Kill ("Ready_Arrow", false);
					Text_Charge_Title_Arrow.text = "지원용 화살";
					Text_Charge_Title_Arrow.DOFade (1, 0.00f).SetEase (Ease.Flash);

					arr.Clear ();
					arr.Add ("Sound_GoGoGo");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_WhitePortal_Strike");
					// The arrow portal spawns relative to the Slime_Default child of the camera's
					// Camera_Slime, not relative to the camera.
					arr.Add (Main_Camera.GetComponent<Camera_Cntr> ().Camera_Slime.transform.FindChild ("Slime_Default").transform.position + new Vector3(-3, 1, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-270, -66, 3.9f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_WhitePortal_Strike = GameObject.Find ("Ani_WhitePortal_Strike");
					
					StartCoroutine ("IE_AirStrikeDoing_Arrow");
				}
				break;
			case "Bullet":
				if (AirStrike_Bullet_Ready_YN.Equals ("Y")) {
					AirStrike_Bullet_Ready_YN = "1";
					DOTween.Kill ("Ready_Bullet", false);
					Text_Charge_Title_Bullet.text = "지원용 총알";
					Text_Charge_Title_Bullet.DOFade (1, 0.00f).SetEase (Ease.Flash);

					arr.Clear ();
					arr.Add ("Sound_LetsDo");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_YellowPortal_Strike");
					arr.Add (new Vector3 (Main_Camera.transform.position.x - 15, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-296.5f, -66, 3.9f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_YellowPortal_Strike = GameObject.Find ("Ani_YellowPortal_Strike");

					StartCoroutine ("IE_AirStrikeDoing_Bullet");
				}
				break;
			case "Enemy_Missile": 
				if (Enemy_Strike_Doing_YN.Equals ("N")) {
					// Enemy portals open 10 units right of and 6 above the camera, mirroring the
					// player portals on the left.
					Enemy_Strike_Doing_YN = "Y";

					arr.Clear ();
					arr.Add ("Sound_RunAway_1");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_RedPortal_Strike");
					arr.Add (new Vector3 (Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-424.9f, -50, -8f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_RedPortal_Strike = GameObject.Find ("Ani_RedPortal_Strike");

					StartCoroutine ("IE_Enemy_AirStrikeDoing");
				}
				break;
			case "Enemy_Bullet":
				if (Enemy_Strike_Doing_YN.Equals ("N")) {
					Enemy_Strike_Doing_YN = "Y";

					arr.Clear ();
					arr.Add ("Sound_RunAway_2");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_RedPortal_Strike");
					arr.Add (new Vector3 (Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-424.9f, -50, -8f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_RedPortal_Strike = GameObject.Find ("Ani_RedPortal_Strike");

					StartCoroutine ("IE_Enemy_AirStrikeDoing_Bullet");
				}
				break;
			case "Enemy_Arrow":
				if (Enemy_Strike_Doing_YN.Equals ("N")) {
					Enemy_Strike_Doing_YN = "Y";

					arr.Clear ();
					arr.Add ("Sound_RunAway_3");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_RedPortal_Strike");
					arr.Add (new Vector3 (Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-424.9f, -50, -8f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_RedPortal_Strike = GameObject.Find ("Ani_RedPortal_Strike");

					StartCoroutine ("IE_Enemy_AirStrikeDoing_Arrow");
				}
				break;
			// Uses the same gate, portal and placement as the other enemy strikes; only the sound
			// and the coroutine differ.
			case "Enemy_Yellow_Bullet":
				if (Enemy_Strike_Doing_YN.Equals ("N")) {
					Enemy_Strike_Doing_YN = "Y";

					arr.Clear ();
					arr.Add ("Sound_RunAway_1");
					Sound_Manager.SendMessage ("CallClip", arr);

					arr.Clear ();
					arr.Add ("Ani_RedPortal_Strike");
					arr.Add (new Vector3 (Main_Camera.transform.position.x + 10, Main_Camera.transform.position.y+6, 0));
					arr.Add (new Vector3 (1, 1, 1));
					arr.Add (new Vector3 (-424.9f, -50, -8f));
					Ani_Manager.SendMessage ("CallAni", arr);
					Ani_RedPortal_Strike = GameObject.Find ("Ani_RedPortal_Strike");

					StartCoroutine ("IE_Enemy_AirStrikeDoing_YellowBullet");
				}
				break;
			}
		}
	}

	/// <summary>
	/// Runs a timed dragon pass of about 9.5 s. The dragon enters from 25 units left of
	/// MedalCollectPosition at its saved height, walks in over 3 s, lunges back and turns on its
	/// fire. IE_DragonDamage runs from about 5 s to 7.5 s. Each DOMove target is computed from the
	/// position when it is issued, and each wait matches the length of the tween before it.
	/// </summary>
	public IEnumerator IE_DragonStrikeDoing()
	{
		Main_Camera.SendMessage ("ZoomOriginal");
		Dragon.transform.position = new Vector3(MedalCollectPosition.transform.position.x - 25, Origon_Dragon_Position_Y, 0);
		Dragon.SetActive (true);

		HT_Dragon.Clear ();
		HT_Dragon.Add ("time", 8f);
		HT_Dragon.Add ("power", 0.2f);
		HT_Dragon.Add ("CameraShake_YN", "Y");
		// Long camera shake lasting 8 s at power 0.2, passed in its own Hashtable.
		Main_Camera.SendMessage ("Shake_Long", HT_Dragon);

		arr.Clear ();
		arr.Add ("Sound_DragonWalk");
		Sound_Manager.SendMessage ("CallClip", arr);
		Dragon.transform.DOMove (Dragon.transform.position + new Vector3 (25, 0, 0), 3).SetEase (Ease.InOutExpo);
		yield return new WaitForSeconds (1.5f);

		arr.Clear ();
		arr.Add ("Sound_DragonCry");
		Sound_Manager.SendMessage ("CallClip", arr);
		yield return new WaitForSeconds (1.5f);

		Dragon.transform.DOMove (Dragon.transform.position + new Vector3 (-30, 0, 0), 1).SetEase (Ease.InOutExpo);
		yield return new WaitForSeconds (1f);

		Ani_Fire.SetActive (true);
		arr.Clear ();
		arr.Add ("Sound_DragonBreath");
		Sound_Manager.SendMessage ("CallClip", arr);
		yield return new WaitForSeconds (0.5f);
		Dragon.transform.DOMove (Dragon.transform.position + new Vector3 (25, 5, 0), 1).SetEase (Ease.InOutExpo);
		yield return new WaitForSeconds (0.5f);
		// Started by name so that StopCoroutine with the same string can end it below; Unity's
		// string StopCoroutine only stops coroutines started with the string overload.
		StartCoroutine ("IE_DragonDamage");
		yield return new WaitForSeconds (0.5f);
		Dragon.transform.DOMove (Dragon.transform.position + new Vector3 (-30, 0, 0), 2).SetEase (Ease.InOutExpo);
		yield return new WaitForSeconds (2f);

		StopCoroutine ("IE_DragonDamage");
		Ani_Fire.SetActive (false);
		Dragon.transform.DOMove (Dragon.transform.position + new Vector3 (-30, -30, 0), 2).SetEase (Ease.InOutExpo);
		yield return new WaitForSeconds (2f);

		// Hiding the dragon and clearing Dragon_Doing_YN ends the strike. getCharge(0) then hides
		// Image_Tan and restores the dragon title, since its charge is now 0.
		Dragon.SetActive (false);
		Dragon_Doing_YN = "N";
		getCharge (0);
	}

	/// <summary>
	/// Every 0.1 s, sends Hurt to every object tagged Enemy with Level * 2 as a float (Level 7
	/// gives 14 per tick), and plays one hurt sound if any enemy exists. It never ends on its own;
	/// IE_DragonStrikeDoing stops it after about 2.5 s, roughly 25 ticks.
	/// </summary>
	public IEnumerator IE_DragonDamage()
	{
		while (true) {
			GameObject[] Enemys = GameObject.FindGameObjectsWithTag ("Enemy");

			if (Enemys.Length > 0) {
				arr.Clear ();
				arr.Add ("Sound_SwordHurt");
				Sound_Manager.SendMessage ("CallClip", arr);
			}

			for (int i = 0; i < Enemys.Length; i++) 
			{
				Enemys[i].SendMessage("Hurt", ObscuredPrefs.GetInt("Level")*2f);
			}

			yield return new WaitForSeconds (0.1f);
		}
	}

	/// <summary>
	/// After a 1 s delay while the portal opens, fires one missile every 0.1 s and spends one
	/// charge per missile. The charge falls before the shot and is tested after it, so a charge of
	/// 10 yields exactly 10 missiles over about 1 s, and a full 100 lasts about 10 s.
	/// </summary>
	public IEnumerator IE_AirStrikeDoing()
	{
		yield return new WaitForSeconds (1);

		while (true) {
			yield return new WaitForSeconds (0.1f);
			Current_Charge = Current_Charge - 1;

			// One random value moves the spawn point both vertically (±2) and horizontally (0.7 ±
			// 0.8, so -0.1 to 1.5), so spawns lie along a slanted line across the portal.
			float RandomPosition = UnityEngine.Random.Range (-2f, 2f);
			arr.Clear ();
			arr.Add ("SlimeMissile_Bazooka");
			arr.Add ( Ani_BluePortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f + 0.7f, RandomPosition, 0f));
			arr.Add ( ObscuredPrefs.GetInt ("Level") * 3f );
			arr.Add (0f);
			arr.Add (0f);
			arr.Add (new Vector3 (1, 1, 1));
			arr.Add (new Vector3 (0, 0, UnityEngine.Random.Range(0f,-50f)));
			arr.Add (1f);
			arr.Add ("Y");
			arr.Add ("SlimeMissile_Strike");
			arr.Add ("Y");
			Missile_Manager.SendMessage ("CallMissile", arr);

			// At zero, the portal shrinks and unrotates over 1 s, and the coroutine waits for it
			// before returning the portal to Ani_Manager. Only then is the flag reset to "N" and
			// getCharge(0) called, so the bar cannot re-arm while the portal is still closing.
			if (Current_Charge <= 0) {
				Current_Charge = 0;
				Ani_BluePortal_Strike.transform.DOScale (0, 1);
				Ani_BluePortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_BluePortal_Strike");
				arr.Add (Ani_BluePortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				AirStrike_Ready_YN = "N";
				getCharge (0);
				yield break;
			}
		}
	}

	/// <summary>
	/// Fires 50 enemy missiles from the red portal, one every 0.1 s. Damage scales with the
	/// selected stage: stage 10 gives 10 * 0.2 + 1 = 3 per missile. The count is a fixed budget
	/// unrelated to player charge, and the strike ends by removing the portal and reopening the
	/// enemy gate.
	/// </summary>
	public IEnumerator IE_Enemy_AirStrikeDoing()
	{
		yield return new WaitForSeconds (1);

		Enemy_Missile_Count = 50;
		float Damage = ObscuredPrefs.GetInt ("Selected_Stage") * 0.2f + 1;

		while (true) {
			yield return new WaitForSeconds (0.1f);
			Enemy_Missile_Count = Enemy_Missile_Count - 1;

			float RandomPosition = UnityEngine.Random.Range (-1.5f, 1.5f);
			arr.Clear ();
			arr.Add ("EnemyMissle_Bot_Bazooka");
			arr.Add ( Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, RandomPosition, 0f));
			arr.Add (Damage);
			arr.Add (0f);
			arr.Add (0f);
			arr.Add (new Vector3 (1, 1, 1));
			arr.Add (new Vector3 (0, 0, UnityEngine.Random.Range(180f, 230f)));
			arr.Add (5f);
			arr.Add ("Y");
			arr.Add ("EnemyMissle_Bot_Bazooka");
			arr.Add ("Y");
			Missile_Manager.SendMessage ("CallMissile", arr);

			if (Enemy_Missile_Count <= 0) {
				Enemy_Missile_Count = 0;
				Ani_RedPortal_Strike.transform.DOScale (0, 1);
				Ani_RedPortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_RedPortal_Strike");
				arr.Add (Ani_RedPortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				Enemy_Strike_Doing_YN = "N";
				yield break;
			}
		}
	}

	/// <summary>
	/// Fires one arrow every 0.05 s and spends one charge per arrow, so a full 100-charge bar
	/// empties in about 5 s. Damage is Level * 1, and spawns vary only vertically, by ±1 around the
	/// white portal.
	/// </summary>
	public IEnumerator IE_AirStrikeDoing_Arrow()
	{
		yield return new WaitForSeconds (1);

		while (true) {
			yield return new WaitForSeconds (0.05f);
			Current_Charge_Arrow = Current_Charge_Arrow - 1;

			arr.Clear ();
			arr.Add ("SlimeMissile_RedBow");
			arr.Add ( Ani_WhitePortal_Strike.transform.position + new Vector3(0, UnityEngine.Random.Range(-1f,1f), 0));
			arr.Add ( ObscuredPrefs.GetInt ("Level") * 1f );
			arr.Add (0f);
			arr.Add (0f);
			arr.Add (new Vector3 (0.35f, 0.35f, 0.35f));
			arr.Add (new Vector3 (0, 0, 0f));
			arr.Add (0f);
			arr.Add ("Y");
			arr.Add ("SlimeMissile_RedBow_Strike");
			Missile_Manager.SendMessage ("CallMissile", arr);

			if (Current_Charge_Arrow <= 0) {
				Current_Charge_Arrow = 0;
				Ani_WhitePortal_Strike.transform.DOScale (0, 1);
				Ani_WhitePortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_WhitePortal_Strike");
				arr.Add (Ani_WhitePortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				AirStrike_Arrow_Ready_YN = "N";
				getCharge (0);
				yield break;
			}
		}
	}

	/// <summary>
	/// Fires 200 enemy arrows in volleys of three every 0.05 s, with one bow sound per volley. The
	/// count test sits inside the volley loop, so the strike can stop mid-volley: 66 full volleys
	/// use 198 arrows and the 67th ends after two. Damage is stage * 0.1 + 1, so stage 10 gives 2.
	/// </summary>
	public IEnumerator IE_Enemy_AirStrikeDoing_Arrow()
	{
		yield return new WaitForSeconds (1);

		Enemy_Arrow_Count = 200;
		float Damage = ObscuredPrefs.GetInt ("Selected_Stage") * 0.1f + 1;

		while (true) {
			yield return new WaitForSeconds (0.05f);

			arr.Clear ();
			arr.Add ("Sound_Bow");
			Sound_Manager.SendMessage ("CallClip", arr);

			for (int i = 0; i < 3; i++) 
			{
				Enemy_Arrow_Count = Enemy_Arrow_Count - 1;

				float RandomPosition = UnityEngine.Random.Range (-1.5f, 1.5f);
				arr.Clear ();
				arr.Add ("EnemyMissle_Bot_Bow");
				arr.Add ( Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, RandomPosition, 0f));
				arr.Add (Damage);
				arr.Add (0f);
				arr.Add (0f);
				arr.Add (new Vector3 (0.5f, 0.5f, 0.5f));
				arr.Add (new Vector3 (0, 0, UnityEngine.Random.Range(180f, 250f)));
				arr.Add (0f);
				arr.Add ("N");
				arr.Add ("EnemyMissle_Bot_Bow");
				Missile_Manager.SendMessage ("CallMissile", arr);


				// The yield break here, inside the for loop, ends the whole coroutine, not just
				// the current volley.
				if (Enemy_Arrow_Count <= 0) {
					Enemy_Arrow_Count = 0;
					Ani_RedPortal_Strike.transform.DOScale (0, 1);
					Ani_RedPortal_Strike.transform.DORotate (Vector3.zero, 1);
					yield return new WaitForSeconds (1);

					arr.Clear ();
					arr.Add ("Ani_RedPortal_Strike");
					arr.Add (Ani_RedPortal_Strike);
					Ani_Manager.SendMessage ("UncallAni", arr);
					Enemy_Strike_Doing_YN = "N";
					yield break;
				}
			}
		}
	}

	/// <summary>
	/// Fires 50 gun shots from the red portal, one every 0.05 s (about 2.5 s), using
	/// Enemy_Arrow_Count as its budget. The vertical offset is negated relative to the horizontal
	/// one, so spawns slant the opposite way from the other enemy strikes.
	/// </summary>
	public IEnumerator IE_Enemy_AirStrikeDoing_YellowBullet()
	{
		yield return new WaitForSeconds (1);

		Enemy_Arrow_Count = 50;
		float Damage = ObscuredPrefs.GetInt ("Selected_Stage") * 0.2f + 1;

		while (true) {
			yield return new WaitForSeconds (0.05f);
			Enemy_Arrow_Count = Enemy_Arrow_Count - 1;

			float RandomPosition = UnityEngine.Random.Range (-1.5f, 1.5f);
			arr.Clear ();
			arr.Add ("EnemyMissle_Bot_Gun");
			arr.Add ( Ani_RedPortal_Strike.transform.position + new Vector3(RandomPosition * 0.4f, -RandomPosition, 0f));
			arr.Add (Damage);
			arr.Add (0f);
			arr.Add (0f);
			arr.Add (new Vector3 (0.5f, 0.5f, 0.5f));
			arr.Add (new Vector3 (0, 0, UnityEngine.Random.Range(180f, 250f)));
			arr.Add (0f);
			arr.Add ("N");
			arr.Add ("EnemyMissle_Bot_Gun");
			Missile_Manager.SendMessage ("CallMissile", arr);

			if (Enemy_Arrow_Count <= 0) {
				Enemy_Arrow_Count = 0;
				Ani_RedPortal_Strike.transform.DOScale (0, 1);
				Ani_RedPortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_RedPortal_Strike");
				arr.Add (Ani_RedPortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				Enemy_Strike_Doing_YN = "N";
				yield break;
			}
		}
	}

	/// <summary>
	/// Fires hitscan bursts: every 0.05 s, five 2D raycasts go from the yellow portal's
	/// Bullet_Point toward its Target_Point, one charge per ray, followed by a brief camera shake
	/// and one gun sound. The zero test runs only after a full burst, so the charge can go negative
	/// before it is clamped: 103 charge gives 21 bursts and 105 rays, ending at -2 and then 0.
	/// </summary>
	public IEnumerator IE_AirStrikeDoing_Bullet()
	{
		yield return new WaitForSeconds (1);
		// The child points are read after the 1 s delay, when the portal spawned by AirStrikeGo
		// exists; these locals take the place of the same-named fields.
		GameObject Bullet_Point = Ani_YellowPortal_Strike.transform.FindChild ("Bullet_Point").gameObject;
		GameObject Target_Point = Ani_YellowPortal_Strike.transform.FindChild ("Target_Point").gameObject;

		layerMask = Common.GetLayerMask ("Slime_Line_Gun");

		while (true) {
			yield return new WaitForSeconds (0.05f);

			for (int i = 0; i < 5; i++) {
				Current_Charge_Bullet = Current_Charge_Bullet - 1;

				float RandomPosition = UnityEngine.Random.Range (-0.5f, 0.5f);
				float RandomAmountX = UnityEngine.Random.Range (-RandomAmount, RandomAmount);
				float RandomAmountY = UnityEngine.Random.Range (-RandomAmount, RandomAmount);
				// The aim direction runs from a point offset up to ±4 in x and y from Bullet_Point
				// toward Target_Point, which changes only the angle. The ray's origin is shifted
				// separately, by up to ±0.5 along the diagonal.
				Vector2 RayDirection = (Vector2)(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3 (RandomAmountX, RandomAmountY, 0))).normalized;
				// Only colliders in the Slime_Line_Gun mask are tested, out to ShotRange (2000)
				// units.
				RaycastHit2D hit = Physics2D.Raycast (new Vector2 (Bullet_Point.transform.position.x + RandomPosition, Bullet_Point.transform.position.y + RandomPosition), RayDirection, ShotRange, layerMask);  //maxRifleDistance
                if (hit)
                {
					// These checks are independent, so one hit can match more than one; an Enemy
					// object on layer 31, for example, gets both damage and a ricochet effect.
					if (hit.transform.gameObject.tag.Equals ("Enemy")) 
					{
						hit.transform.gameObject.SendMessage ("Hurt", ObscuredPrefs.GetInt ("Level") * 1f);
						arr.Clear ();
						arr.Add ("Ani_Blood_001");
						arr.Add ((Vector3)hit.point);
						Ani_Manager.SendMessage ("CallAni", arr);

						arr.Clear ();
						arr.Add ("001");
						arr.Add ((Vector3)hit.point);
						// The blood scale is divided by the hit object's x scale, which is used
						// for both axes: a scale of 2 gives 0.25.
						arr.Add (new Vector3 (0.5f/hit.transform.localScale.x, 0.5f/hit.transform.localScale.x, 0));
						arr.Add (this.transform.eulerAngles);
						arr.Add (hit.transform.gameObject);
						Blood_Manager.SendMessage ("Make_Blood", arr);
					}

					// Shielded targets are both told the bullet was blocked and sent the same Hurt
					// amount as unshielded enemies.
					if (hit.transform.gameObject.tag.Equals ("Enemy_Shield")) {
						hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");
						hit.transform.gameObject.transform.SendMessage ("Hurt", ObscuredPrefs.GetInt ("Level") * 1f);

						arr.Clear ();
						arr.Add ("Ani_DefenceByShield");
						arr.Add ((Vector3)hit.point);
						arr.Add (new Vector3 (1.5f, 1.5f, 0));
						Ani_Manager.SendMessage ("CallAni", arr);
					}

					if (hit.transform.gameObject.layer == 31) {
						arr.Clear ();
						arr.Add ("Ani_ricochet");
						arr.Add ((Vector3)hit.point);
						Ani_Manager.SendMessage ("CallAni", arr);
					}

					// Every ray draws a tracer at z -10: to the hit point when something was
					// struck, otherwise out to ShotRange along the ray direction.
					HT.Clear ();
					HT.Add ("Type", "Gunner_Gun_Line");
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x + RandomPosition * 0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
					HT.Add ("EndPoint", new Vector3 (hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage ("CallLine", HT);
				} else {
					HT.Clear ();
					HT.Add ("Type", "Gunner_Gun_Line");
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x + RandomPosition * 0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
					HT.Add ("EndPoint", new Vector3 (Bullet_Point.transform.position.x + RayDirection.x * ShotRange, Bullet_Point.transform.position.y + RayDirection.y * ShotRange, -10));
					BulletLine_Manager.SendMessage ("CallLine", HT);
				}
			}
			// The camera shake and the gun sound run once per burst, not once per ray.
			HT.Clear ();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.05f);
			HT.Add ("CameraShake_YN", "Y");
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);

			arr.Clear ();
			arr.Add ("Sound_Gun");
			Sound_Manager.SendMessage ("CallClip", arr);

			if (Current_Charge_Bullet <= 0) {
				Current_Charge_Bullet = 0;
				Ani_YellowPortal_Strike.transform.DOScale (0, 1);
				Ani_YellowPortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_YellowPortal_Strike");
				arr.Add (Ani_YellowPortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				AirStrike_Bullet_Ready_YN = "N";
				getCharge (0);
				yield break;
			}
		}
	}

	/// <summary>
	/// Enemy hitscan strike: 400 rays in bursts of four every 0.05 s, about 5 s in all, from the
	/// red portal's Bullet_Point toward its Target_Point within the Enemy_Line_Gun mask. Damage is
	/// stage * 0.1 + 1. Since 400 divides evenly by 4, the last burst ends exactly at zero. No
	/// camera shake is sent here, only one gun sound per burst.
	/// </summary>
	public IEnumerator IE_Enemy_AirStrikeDoing_Bullet()
	{
		yield return new WaitForSeconds (1);
		Enemy_Bullet_Count = 400;
		float Damage = ObscuredPrefs.GetInt ("Selected_Stage") * 0.1f + 1;
		GameObject Bullet_Point = Ani_RedPortal_Strike.transform.FindChild ("Bullet_Point").gameObject;
		GameObject Target_Point = Ani_RedPortal_Strike.transform.FindChild ("Target_Point").gameObject;
		layerMask = Common.GetLayerMask ("Enemy_Line_Gun");

		while (true) {
			yield return new WaitForSeconds (0.05f);

			for (int i = 0; i < 4; i++) {
				Enemy_Bullet_Count--;

				float RandomPosition = UnityEngine.Random.Range (-1f, 1f);
				float RandomAmountX = UnityEngine.Random.Range (-RandomAmount, RandomAmount);
				float RandomAmountY = UnityEngine.Random.Range (-RandomAmount, RandomAmount);
				Vector2 RayDirection = (Vector2)(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3 (RandomAmountX, RandomAmountY, 0))).normalized;

				RaycastHit2D hit = Physics2D.Raycast (new Vector2 (Bullet_Point.transform.position.x + RandomPosition, Bullet_Point.transform.position.y + RandomPosition), RayDirection, ShotRange, layerMask);  //maxRifleDistance
                if (hit)
                {
					// The Slime_Default tag sits on a child collider, so Hurt goes to its parent,
					// and the blood scale uses the parent's x scale.
					if (hit.transform.gameObject.tag.Equals ("Slime_Default")) 
					{
						hit.transform.parent.gameObject.SendMessage ("Hurt", Damage);

						arr.Clear ();
						arr.Add ("001");
						arr.Add ((Vector3)hit.point);
						arr.Add (new Vector3 (0.5f/hit.transform.parent.localScale.x, 0.5f/hit.transform.parent.localScale.x, 0));
						arr.Add (this.transform.eulerAngles);
						arr.Add (hit.transform.gameObject);
						Blood_Manager.SendMessage ("Make_Blood", arr);
					}

					// Shield and Sword_Shield both block and take damage on the struck object
					// itself; only the visual effect differs.
					if (hit.transform.gameObject.tag.Equals ("Shield") || hit.transform.gameObject.tag.Equals ("Sword_Shield")) {
						hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");
						hit.transform.gameObject.transform.SendMessage ("Hurt", Damage);

						if (hit.transform.gameObject.tag.Equals ("Shield")) {
							arr.Clear ();
							arr.Add ("Ani_DefenceByShield");
							arr.Add ((Vector3)hit.point);
							arr.Add (new Vector3 (1.5f, 1.5f, 0));
							Ani_Manager.SendMessage ("CallAni", arr);
						} else if (hit.transform.gameObject.tag.Equals ("Sword_Shield")) {
							arr.Clear ();
							arr.Add ("Ani_DefenceBySword");
							arr.Add ((Vector3)hit.point);
							arr.Add (new Vector3 (1f, 1f, 0));
							Ani_Manager.SendMessage ("CallAni", arr);
						}
					}

					// Layers 31 and 28 get a ricochet effect; any other hit draws only the tracer.
					if (hit.transform.gameObject.layer.Equals (31) || hit.transform.gameObject.layer.Equals (28)) {
						arr.Clear ();
						arr.Add ("Ani_ricochet");
						arr.Add ((Vector3)hit.point);
						Ani_Manager.SendMessage ("CallAni", arr);
					}

					HT.Clear ();
					HT.Add ("Type", "Enemy_Gun_Line");
					// The tracer start is offset with -0.4 in x, mirrored relative to the player
					// bullet strike.
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x + RandomPosition * -0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
					HT.Add ("EndPoint", new Vector3 (hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage ("CallLine", HT);
				} else {
					HT.Clear ();
					HT.Add ("Type", "Enemy_Gun_Line");
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x + RandomPosition * -0.4f, Bullet_Point.transform.position.y + RandomPosition, -10));
					HT.Add ("EndPoint", new Vector3 (Bullet_Point.transform.position.x + RayDirection.x * ShotRange, Bullet_Point.transform.position.y + RayDirection.y * ShotRange, -10));
					BulletLine_Manager.SendMessage ("CallLine", HT);
				}
			}

			arr.Clear ();
			arr.Add ("Sound_Gun");
			Sound_Manager.SendMessage ("CallClip", arr);

			if (Enemy_Bullet_Count <= 0) {
				Enemy_Bullet_Count = 0;
				Ani_RedPortal_Strike.transform.DOScale (0, 1);
				Ani_RedPortal_Strike.transform.DORotate (Vector3.zero, 1);
				yield return new WaitForSeconds (1);

				arr.Clear ();
				arr.Add ("Ani_RedPortal_Strike");
				arr.Add (Ani_RedPortal_Strike);
				Ani_Manager.SendMessage ("UncallAni", arr);
				Enemy_Strike_Doing_YN = "N";
				yield break;
			}
		}
	}
}
