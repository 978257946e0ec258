/*
 * Drives a gunner's hitscan gun. A bobbing coroutine keeps the gun floating beside its owner, and
 * Fire gates shots by a cooldown and a reloading flag. Each shot coroutine raycasts, applies
 * damage and sends effect requests to scene managers found by name. Shots decrement Bullet_Count;
 * at zero, Reload counts ReloadTime down in 0.1 s steps and starts the reload sound through
 * IE_ReloadComplete, whose ResetReload refills the magazine and stops the countdown. Recoil
 * briefly rotates the gun while LookingEnemy_YN on the Enemy_Check_Cntr is toggled around it.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Timers;
using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Gun_Cntr : MonoBehaviour {

	#region Manager
	private GameObject Blood_Manager;
	private GameObject Sound_Manager;
	private GameObject Bullet_Manager;
	private GameObject BulletLine_Manager;
	private GameObject Ani_Manager;
	private GameObject Main_Camera;
	private GameObject Slime_Default;
	private Bullet_Manager_Cntr BMC;
	#endregion

	private Gunner_Cntr Gunner_Cntr;
	public GameObject Gun;
	public float ShotDelay = 0.2f;
	public Vector3 Gun_Distance;
	/// <summary>
	/// Seconds since the last accepted Fire call; Update adds deltaTime each frame and Fire resets
	/// it to 0.
	/// </summary>
	[HideInInspector] public float ShotTime;
	public float Bullet_Count_Max;
	/// <summary>
	/// Rounds left; the shot coroutines only fire while this is above 0 and subtract one per shot,
	/// and ResetReload sets it back to Bullet_Count_Max.
	/// </summary>
	public float Bullet_Count;
	public float Bullet_Speed;
	public float Damge;
	int layerMask;
	GameObject Bullet_Point;
	GameObject Target_Point;
	/// <summary>
	/// Shared argument list for SendMessage calls; every use clears it first so entries from the
	/// previous message are not passed along. HT below is reused the same way.
	/// </summary>
	private ArrayList arr = new ArrayList();
	/// <summary>
	/// Half-width of the random offset, on each axis in world units, applied to the point the aim
	/// direction is measured from.
	/// </summary>
	private float RandomAmount = 0.1f;
	private Hashtable HT = new Hashtable();
	private GameObject Gunner;
	public Sprite[] Animation_Fire;
	GameObject Animation_Fire_Start_Point;
	float Animation_Fire_Time;
	float Animation_Fire_Delay = 0.001f;
	int Animation_Fire_Count;
	private GameObject ReloadCount;
	public float ReloadDelay;
	[HideInInspector] public float ReloadTime;
	/// <summary>
	/// "Y" from the moment a magazine empties until ResetReload; while it is "Y", Fire starts no
	/// shots.
	/// </summary>
	public string Reloading_YN = "N";
	/// <summary>
	/// Guard so IE_ReloadComplete starts once per reload; Reload sets it to "N" and flips it to "Y"
	/// when it starts that coroutine.
	/// </summary>
	[HideInInspector] public string ReloadComplete_YN = "Y";
	private Text Text_Reload;
	/// <summary>
	/// Bob speed factor; its sign flips each time WaveAmount reaches ±WaveAmountWidth, reversing
	/// the bob direction.
	/// </summary>
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;
	private float WaveAmount = 0;
	private AudioSource Audio;
	/// <summary>
	/// Maximum ray length, also used as the length of the tracer drawn on a miss.
	/// </summary>
	int ShotRange = 2000;

	/// <summary>
	/// Recoil kick in degrees about z, drawn from 0 to 30 after each shot.
	/// </summary>
	private float BandongRandomAmount;

	GameObject Enemy_Check;
	Enemy_Check_Cntr EC_C;

	private string Weapon_Bandoning_YN = "N";

	/// <summary>
	/// Unity stops a GameObject's coroutines when it is deactivated, so the bob is restarted on
	/// every enable; on the first enable Awake has already set the references it uses.
	/// </summary>
	private void OnEnable() {
		StartCoroutine("IE_WaveAmount");
	}

	/// <summary>
	/// Every lookup below depends on exact object and child names; a missing child makes the
	/// following .gameObject or GetComponent access throw.
	/// </summary>
	void Awake () {

		Blood_Manager = GameObject.Find("Blood_Manager");
		Sound_Manager = GameObject.Find("Sound_Manager");
		Bullet_Manager = GameObject.Find("Bullet_Manager");
		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Main_Camera = GameObject.Find("Main_Camera");

		Gunner = gameObject.transform.parent.gameObject;
		Gunner_Cntr = Gunner.GetComponent<Gunner_Cntr>();

		Audio = gameObject.GetComponent<AudioSource>();

		BMC = GameObject.Find("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();

		Animation_Fire_Start_Point = gameObject.transform.Find("Animation_Fire_Start_Point").gameObject;
		// The muzzle sprite stays hidden until FireAnimationOnOff(true) is called.
		FireAnimationOnOff(false);

		Bullet_Point = Gun.transform.FindChild("Bullet_Point").gameObject;
		Target_Point = Gun.transform.FindChild("Target_Point").gameObject;

		Slime_Default = Gunner.transform.FindChild("Slime_Default").gameObject;
		ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text>();
		ReloadCount.SetActive(false);

		// Limits the shot raycast to the layers this mask selects.
		layerMask = Common.GetLayerMask("Slime_Line_Gun");

		Enemy_Check = Slime_Default.transform.FindChild("Enemy_Check").gameObject;
		EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
	}

	void Update () {
		ShotTime += 1 * Time.deltaTime;
	}

	/// <summary>
	/// Moves WaveAmount back and forth between -0.1 and 0.1. At deltaTime 0.016 each step adds
	/// 0.004*0.016*100 = 0.0064, so going from 0 to the 0.1 limit takes about 16 steps before the
	/// direction reverses.
	/// </summary>
	IEnumerator IE_WaveAmount() {

		while(true) {
			WaveAmount = WaveAmount + WaveAmountPlus*Time.deltaTime*100;
			
			if (WaveAmount > WaveAmountWidth) {
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus*-1;
			} else if (WaveAmount < -1*WaveAmountWidth) {
				WaveAmount = -1*WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus*-1;
			}

			// The whole offset, bob included, is multiplied by the gunner's x scale, so a negative
			// scale flips the sign of both offset axes.
			Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x, Gun_Distance.y+WaveAmount, 0)*Gunner.transform.localScale.x;

			// A 0.005 s wait is normally shorter than a frame, so this effectively runs about once
			// per frame.
			yield return new WaitForSeconds(0.005f);
		}
	}

	/// <summary>
	/// Null-guarded so it can be called before the muzzle point or its SpriteRenderer exists.
	/// </summary>
	public void FireAnimationOnOff(bool Flag) {
		if (Animation_Fire_Start_Point != null) {
			if ( Animation_Fire_Start_Point.GetComponent<SpriteRenderer>() != null ) {
				Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
			}
		}

	}

	/// <summary>
	/// The timer grows by a tenth of deltaTime and the frame advances once it passes 0.001; at 60
	/// fps 0.1*0.0167 = 0.00167 already exceeds it, so each call shows the next sprite.
	/// </summary>
	public void FireAnimation() {
		Animation_Fire_Time += 0.1f * Time.deltaTime;
		if (Animation_Fire_Time > Animation_Fire_Delay) {
			Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
			Animation_Fire_Time = 0;
			// Wraps the index back to the first sprite after the last one.
			if (Animation_Fire_Count+1 < Animation_Fire.Length) {
				Animation_Fire_Count++;
			} else {
				Animation_Fire_Count = 0;
			}
		}
	}

	public void Fire() {
		
		// Strict comparison: with ShotDelay 0.2, a shot needs more than 0.2 s since the previous
		// one.
		if (ShotTime > ShotDelay && Reloading_YN.Equals("N")) {
			EC_C.LookingEnemy_YN = "Y";
			StartCoroutine("Shot_Level_1");
			ShotTime = 0;
		}
	}

	/// <summary>
	/// Fires one round: raycast, hit effects, tracer, camera shake, sound, shell and muzzle
	/// effects, ammo bookkeeping, then a one-frame recoil.
	/// </summary>
	IEnumerator Shot_Level_1() {

		if ( Bullet_Count > 0) {

			float RandomAmountX = UnityEngine.Random.Range(-RandomAmount, RandomAmount);
			float RandomAmountY = UnityEngine.Random.Range(-RandomAmount, RandomAmount);
			// The jitter moves only the point the direction is measured from, so it tilts the aim
			// toward a target point lowered by 0.2. The ray itself still starts at the exact
			// Bullet_Point.
			Vector2 RayDirection = (Target_Point.transform.position + new Vector3(0, -0.2f, 0) - (Bullet_Point.transform.position + new Vector3(RandomAmountX,RandomAmountY,0 ))).normalized;
			RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);

			if ( hit ) {
				if (hit.transform.gameObject.tag.Equals("Enemy")) {
					// Only a gun whose parent is tagged Party adds to the stage damage tally and
					// uses "Hurt"; other gunners send "HurtWithoutCombo".
					if (transform.parent.tag.Equals("Party")) {
						Data_Manager_Cntr.StageDamage_Gunner += Damge;
						hit.transform.gameObject.SendMessage("Hurt", Damge);
					} else
						hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damge);

					arr.Clear();
					arr.Add("Ani_Blood_001");
					arr.Add((Vector3)hit.point);
					Ani_Manager.SendMessage("CallAni", arr);

					arr.Clear();
					arr.Add("001");
					arr.Add((Vector3)hit.point);
					// Blood scale is divided by the target's x scale, e.g. 0.5/2 = 0.25 for a
					// target scaled 2.
					arr.Add(new Vector3(0.5f/hit.transform.localScale.x, 0.5f/hit.transform.localScale.x, 0));
					arr.Add(transform.eulerAngles);
					arr.Add(hit.transform.gameObject);
					Blood_Manager.SendMessage("Make_Blood", arr);
				}
				// The tag and layer checks are separate ifs, so one hit can trigger more than one
				// of these blocks.
				if (hit.transform.gameObject.tag.Equals("Enemy_Shield")) {
					hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
					// A shield hit deals three times Damge to the shield object itself.
					hit.transform.gameObject.transform.SendMessage("Hurt", Damge*3);

					arr.Clear();
					arr.Add("Ani_DefenceByShield");
					arr.Add((Vector3)hit.point);
					arr.Add(new Vector3(1.5f, 1.5f, 0));
					Ani_Manager.SendMessage("CallAni", arr);
				}
				if (hit.transform.gameObject.layer.Equals(31)) {
					arr.Clear();
					arr.Add("Ani_ricochet");
					arr.Add((Vector3)hit.point);
					Ani_Manager.SendMessage("CallAni", arr);
				}

				// The tracer runs from muzzle to hit point at z -10.
				HT.Clear();
				HT.Add("Type", "Gunner_Gun_Line");
				HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
				HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
				BulletLine_Manager.SendMessage("CallLine", HT);
			} else {
				HT.Clear();
				HT.Add("Type", "Gunner_Gun_Line");
				HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
				HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + RayDirection.x*ShotRange, Bullet_Point.transform.position.y + RayDirection.y*ShotRange, -10));
				BulletLine_Manager.SendMessage("CallLine", HT);
			}

			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.05f);
			// The "CameraShake_YN" entry is added only for Party gunners; other gunners send the
			// shake message without it.
			if (transform.parent.tag.Equals("Party")) {
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			
			arr.Clear();
			arr.Add("Sound_Gun");
			Sound_Manager.SendMessage("CallClip", arr);

			arr.Clear();
			arr.Add("Tanpi_Gun");
			arr.Add(transform.position);
			arr.Add(new Vector3(0.5f, 0.5f, 0));
			Blood_Manager.SendMessage("Make_Blood", arr);

			arr.Clear();
			arr.Add("Ani_Uzi");
			arr.Add(Animation_Fire_Start_Point.transform.position);
			arr.Add(new Vector3(1, 1, 0));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni", arr);

			Bullet_Count--;

			// Reload starts before Reloading_YN becomes "Y" because Reload runs to its first yield
			// immediately, and it only loads ReloadDelay into ReloadTime while the flag is still
			// "N".
			if (Bullet_Count.Equals(0f)) {
				StartCoroutine("Reload");
				Reloading_YN = "Y";
			}

			EC_C.LookingEnemy_YN = "N";
			BandongRandomAmount = UnityEngine.Random.RandomRange(0f, 30f);

			// With no target the gun is zeroed, kicked by the random angle for one frame, then
			// zeroed again.
			if (EC_C.TargetEnemy == null) {
				transform.rotation = Quaternion.Euler(0,0,0);
				transform.transform.Rotate(0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame();
				transform.rotation = Quaternion.Euler(0,0,0);
			} else {
				EC_C.LookingEnemy_YN = "Y";
				EC_C.LookEnemy();
				EC_C.LookingEnemy_YN = "N";
				
				transform.transform.Rotate(0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame();
				transform.transform.Rotate(0, 0, -BandongRandomAmount);
			}

			// The flag is set back to "Y" after the recoil frame.
			EC_C.LookingEnemy_YN = "Y";

			yield return new WaitForSeconds(0f);
		}
	}

	/// <summary>
	/// Follows the same steps as Shot_Level_1, with the same damage, effects, ammo handling and
	/// recoil.
	/// </summary>
	IEnumerator PowerShot() {

		if ( Bullet_Count > 0) {

			float RandomAmountX = UnityEngine.Random.Range(-RandomAmount, RandomAmount);
			float RandomAmountY = UnityEngine.Random.Range(-RandomAmount, RandomAmount);
			Vector2 RayDirection = (Target_Point.transform.position + new Vector3(0, -0.2f, 0) - (Bullet_Point.transform.position + new Vector3(RandomAmountX,RandomAmountY,0 ))).normalized;
			RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);

			if ( hit ) {
				if (hit.transform.gameObject.tag.Equals("Enemy")) {
					if (transform.parent.tag.Equals("Party")) {
						Data_Manager_Cntr.StageDamage_Gunner += Damge;
						hit.transform.gameObject.SendMessage("Hurt", Damge);
					} else
						hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damge);

					arr.Clear();
					arr.Add("Ani_Blood_001");
					arr.Add((Vector3)hit.point);
					Ani_Manager.SendMessage("CallAni", arr);

					arr.Clear();
					arr.Add("001");
					arr.Add((Vector3)hit.point);
					arr.Add(new Vector3(0.5f/hit.transform.localScale.x, 0.5f/hit.transform.localScale.x, 0));
					arr.Add(transform.eulerAngles);
					arr.Add(hit.transform.gameObject);
					Blood_Manager.SendMessage("Make_Blood", arr);
				}
				if (hit.transform.gameObject.tag.Equals("Enemy_Shield")) {
					hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
					hit.transform.gameObject.transform.SendMessage("Hurt", Damge*3);

					arr.Clear();
					arr.Add("Ani_DefenceByShield");
					arr.Add((Vector3)hit.point);
					arr.Add(new Vector3(1.5f, 1.5f, 0));
					Ani_Manager.SendMessage("CallAni", arr);
				}
				if (hit.transform.gameObject.layer.Equals(31)) {
					arr.Clear();
					arr.Add("Ani_ricochet");
					arr.Add((Vector3)hit.point);
					Ani_Manager.SendMessage("CallAni", arr);
				}

				HT.Clear();
				HT.Add("Type", "Gunner_Gun_Line");
				HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
				HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
				BulletLine_Manager.SendMessage("CallLine", HT);
			} else {
				HT.Clear();
				HT.Add("Type", "Gunner_Gun_Line");
				HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
				HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + RayDirection.x*ShotRange, Bullet_Point.transform.position.y + RayDirection.y*ShotRange, -10));
				BulletLine_Manager.SendMessage("CallLine", HT);
			}

			HT.Clear();
			HT.Add("time", 0.05f);
			HT.Add("power", 0.05f);
			if (transform.parent.tag.Equals("Party")) {
				HT.Add("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage("ShakeCameraAmount", HT);

			
			arr.Clear();
			arr.Add("Sound_Gun");
			Sound_Manager.SendMessage("CallClip", arr);

			arr.Clear();
			arr.Add("Tanpi_Gun");
			arr.Add(transform.position);
			arr.Add(new Vector3(0.5f, 0.5f, 0));
			Blood_Manager.SendMessage("Make_Blood", arr);

			arr.Clear();
			arr.Add("Ani_Uzi");
			arr.Add(Animation_Fire_Start_Point.transform.position);
			arr.Add(new Vector3(1, 1, 0));
			arr.Add(transform.eulerAngles);
			Ani_Manager.SendMessage("CallAni", arr);

			Bullet_Count--;

			if (Bullet_Count.Equals(0f)) {
				StartCoroutine("Reload");
				Reloading_YN = "Y";
			}

			EC_C.LookingEnemy_YN = "N";
			BandongRandomAmount = UnityEngine.Random.RandomRange(0f, 30f);

			if (EC_C.TargetEnemy == null) {
				transform.rotation = Quaternion.Euler(0,0,0);
				transform.transform.Rotate(0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame();
				transform.rotation = Quaternion.Euler(0,0,0);
			} else {
				EC_C.LookingEnemy_YN = "Y";
				EC_C.LookEnemy();
				EC_C.LookingEnemy_YN = "N";
				
				transform.transform.Rotate(0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame();
				transform.transform.Rotate(0, 0, -BandongRandomAmount);
			}

			EC_C.LookingEnemy_YN = "Y";

			yield return new WaitForSeconds(0f);
		}
	}

	/// <summary>
	/// The loop only ends through StopCoroutine in ResetReload. When Bullet_Count is not exactly 0
	/// it skips straight to the final yield.
	/// </summary>
	IEnumerator Reload() {

		if (Bullet_Count.Equals(0f)) {

			// A countdown already under way keeps its ReloadTime instead of being restarted.
			if (ReloadTime <= 0f && Reloading_YN.Equals("N")) {
				ReloadTime = ReloadDelay;
			}

			ReloadComplete_YN = "N";
			ReloadCount.SetActive(true);
			while (true) {
				if (ReloadTime >= 0f) {
					// Each 0.1 s tick subtracts 0.1, clamped at 0.
					ReloadTime = ReloadTime - 0.1f*1f;
					if (ReloadTime <= 0f) {
						ReloadTime = 0f;
					}
					Text_Reload.text = ReloadTime + "";

					// Rounds the shown value to one decimal, e.g. 2.3000002 is displayed as 2.3.
					Text_Reload.text = Mathf.Round(float.Parse(Text_Reload.text)*10f)/10f + "";

					// Example: ReloadDelay 3 and a 1.5 s clip give a threshold of 1.0, reached
					// after about 20 ticks (2 s). IE_ReloadComplete then waits 1 s, so the reload
					// takes about 3 s in total.
					if (ReloadTime <= Audio.clip.length - 0.5f) {
						if (ReloadComplete_YN.Equals("N")) {
							ReloadComplete_YN = "Y";
							StartCoroutine("IE_ReloadComplete");
						}
					}

					
				}

				yield return new WaitForSeconds(0.1f);
				
			}
		}

		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// Plays the reload clip and ends the reload 0.5 s before the clip finishes.
	/// </summary>
	IEnumerator IE_ReloadComplete() {
		Audio.Play();
		yield return new WaitForSeconds(Audio.clip.length - 0.5f);
		ResetReload();
	}

	/// <summary>
	/// Ends a reload at any point: it stops the countdown, hides the counter, refills the magazine
	/// and reopens Fire.
	/// </summary>
	public void ResetReload() {
		ReloadTime = 0;
		// Stopping by name works because Reload was started with its name string.
		StopCoroutine("Reload");
		ReloadCount.SetActive(false);

		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		Text_Reload.text = ReloadDelay + "";
	}
}
