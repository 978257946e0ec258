/*
 * Positions a bazooka beside its owner's slime body, fires missiles through scene-wide managers,
 * and runs a magazine reload with an on-screen countdown. Awake finds the managers and child
 * objects by name, and OnEnable starts a coroutine that keeps repositioning the gun. Fire is gated
 * by ShotTime, which Update advances, and by Reloading_YN. Shot_Level_1 then sends animation,
 * camera-shake and missile requests by SendMessage with ArrayList or Hashtable payloads, spends a
 * round, and starts Reload when the magazine is empty. Reload counts down, IE_ReloadComplete plays
 * the sound, and ResetReload refills the magazine and stops Reload by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Bazooka_Cntr : MonoBehaviour {
	private GameObject Main_Camera;

	[HideInInspector]
	private GameObject AirStriker, Sound_Manager, Missile_Manager, Ani_Manager;
	[HideInInspector]
	private Bullet_Manager_Cntr BMC;
	[HideInInspector]
	private AirStriker_Cntr ARSTC;
	[HideInInspector]
	public GameObject Gun, Slime_Default;

	[HideInInspector]
	private AudioSource Audio;
	[HideInInspector]
	public float ShotTime;

	[HideInInspector]
	private GameObject Bullet_Point;
	[HideInInspector]
	private GameObject Animation_Fire_Start_Point;

	private float TempAngle;
	public Vector3 Gun_Distance;

	public float Bullet_Count_Max;
	public float Bullet_Count;
	public float Bullet_Speed;
	public Vector3 Bullet_Scale;
	public float Damge;
	public float KnockBackPower;

	private GameObject ReloadCount;
	public float ReloadDelay;

	[HideInInspector]
	public float ReloadTime;
	[HideInInspector]
	public string Reloading_YN = "N";

	private Text Text_Reload;

	[HideInInspector]
	private ArrayList arr = new ArrayList();
	private Hashtable HT = new Hashtable();
	public float ShotDelay = 0.2f; //연사속도
	[HideInInspector]
	public string ReloadComplete_YN= "Y";

	private float WaveAmount;
	private float WaveAmountPlus = 0.004f;

	private float WaveAmountWidth = 0.1f;

	private float BandongRandomAmount;

	private GameObject Enemy_Check;
	private Enemy_Check_Cntr EC_C;

	void Awake () {
		Main_Camera = GameObject.Find ("Main_Camera");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Missile_Manager = GameObject.Find ("Missile_Manager");

		Ani_Manager = GameObject.Find ("Ani_Manager");

		Slime_Default = transform.parent.Find ("Slime_Default").gameObject;

		AirStriker = transform.parent.gameObject;
		Gun = gameObject;
		ARSTC = AirStriker.GetComponent<AirStriker_Cntr>();
		Audio = GetComponent<AudioSource>();
		BMC = GameObject.Find ("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();

		Animation_Fire_Start_Point = transform.Find ("Animation_Fire_Start_Point").gameObject;
		Bullet_Point = Gun.transform.Find ("Bullet_Point").gameObject;

		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text>();
		ReloadCount.SetActive(false);

		Enemy_Check = Slime_Default.transform.FindChild("Enemy_Check").gameObject;
		EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
	}

	void OnEnable() {
		StartCoroutine ("IE_WaveAmount");
	}

	void Update () {
		// Counts seconds since the last accepted shot; Fire compares this against ShotDelay.
		ShotTime += 1 * Time.deltaTime;
	}

	IEnumerator IE_WaveAmount () {
		while (true) {
			// The step is 0.4 units per second of frame time, and the sign of WaveAmountPlus flips
			// at each bound. At 60 fps this is about 0.0067 per tick, so a sweep from -0.1 to 0.1
			// takes about half a second.
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;

			if (WaveAmount > WaveAmountWidth) {
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if (WaveAmount < -1 * WaveAmountWidth) {
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}

			// The bob offset is added before scaling, so a parent scaled to -1 in x mirrors both
			// the gun's side and its wobble.
			Gun.transform.position = Slime_Default.transform.position + new Vector3 (Gun_Distance.x, Gun_Distance.y + WaveAmount, 0) * AirStriker.transform.localScale.x;

			yield return new WaitForSeconds (0.005f);
			}
	}

	public void Fire () {
		// With ShotDelay at 0.2, at most about five shots per second get through, and none while
		// reloading.
		if (ShotTime > ShotDelay && Reloading_YN == "N") {
			StartCoroutine ("Shot_Level_1");

			ShotTime = 0;
			}
	}

	IEnumerator Shot_Level_1 () {
		if (Bullet_Count > 0 ) {
			
			arr.Clear ();
			arr.Add ("Ani_launcher");
			arr.Add (Animation_Fire_Start_Point.transform.position);
			arr.Add (new Vector3 (1.5f * transform.parent.localScale.x, 1.5f * transform.parent.localScale.x, 0));
			arr.Add (transform.rotation.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);

			HT.Clear ();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.2f);
			if (transform.parent.tag.Equals ("Party")) {
				HT.Add ("CameraShake_YN", "Y");
			}
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);
			arr.Clear ();
			arr.Add ("SlimeMissile_Bazooka");
			arr.Add (new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, Bullet_Point.transform.position.z));
			arr.Add (Damge);
			// The angle is mapped as a fraction of GunLimitAngleUp. At z = 0, sin(π/2) = 1 and
			// cos(3π/2) = 0, so the missile flies straight along x. At z equal to the limit,
			// sin(π) = 0 and cos(2π) = 1, so it flies straight up.
			arr.Add (Bullet_Speed * Mathf.Sin (Mathf.PI/2 + (Mathf.PI/2) * (Gun.transform.eulerAngles.z / ARSTC.GunLimitAngleUp))); //속도 x
			arr.Add (Bullet_Speed * Mathf.Cos ((3 * Mathf.PI/2) + (Mathf.PI/2) * (Gun.transform.eulerAngles.z / ARSTC.GunLimitAngleUp))); //속도 y
			arr.Add (Bullet_Scale * transform.parent.localScale.x);
			arr.Add (transform.eulerAngles);
			arr.Add (KnockBackPower);
			arr.Add ("Y");
			//resource 로딩용
			if (transform.parent.tag.Equals ("Party")) {
				arr.Add ("SlimeMissile_Bazooka");
			} else {
				arr.Add ("SlimeMissile_Bazooka_NPC");
			}
			if (transform.parent.tag.Equals ("Party")) {
				arr.Add ("Y");
			}

			Missile_Manager.SendMessage ("CallMissile", arr);

			Bullet_Count -= 1;

			if (Bullet_Count == 0) {
				// StartCoroutine runs Reload up to its first yield immediately, while Reloading_YN
				// is still "N". That lets Reload load ReloadDelay into ReloadTime.
				StartCoroutine ("Reload");
				Reloading_YN = "Y";
			}
		}
		// This recoil block runs even when no round was fired. It kicks the gun by a random 0–30
		// degrees for one frame, holding LookingEnemy_YN at "N" until it sets it back to "Y".
		EC_C.LookingEnemy_YN = "N";
		BandongRandomAmount = Random.RandomRange(0f, 30f);
		if(EC_C.TargetEnemy == null)
		{
			// With no target, the rotation is reset to zero both before and after the kick, so the
			// gun ends up level.
			transform.rotation = Quaternion.Euler(0,0,0);
			transform.transform.Rotate(0,0,BandongRandomAmount);
			yield return new WaitForEndOfFrame();
			transform.rotation = Quaternion.Euler(0,0,0);
		}
		else
		{
			EC_C.LookingEnemy_YN = "Y";
			EC_C.LookEnemy();
			EC_C.LookingEnemy_YN = "N";
			transform.transform.Rotate(0,0,BandongRandomAmount);
			yield return new WaitForEndOfFrame();
			// With a target, the kick is undone relative to the aimed rotation from LookEnemy.
			transform.transform.Rotate(0,0,-BandongRandomAmount);
		}
		EC_C.LookingEnemy_YN = "Y";

		yield return new WaitForSeconds (0);
	}

	IEnumerator Reload () {
		if (Bullet_Count.Equals (0)) {
			if (ReloadTime <= 0 && Reloading_YN.Equals ("N")) {
				ReloadTime = ReloadDelay;
			}

			ReloadComplete_YN = "N";
			ReloadCount.SetActive (true);
			// This loop has no exit; it ends only when ResetReload stops the coroutine.
			while (true) {
				if (ReloadTime >= 0) {
					ReloadTime = ReloadTime - 0.1f;
					if (ReloadTime <= 0) {
						ReloadTime = 0;
						}
					Text_Reload.text = ReloadTime.ToString();
					// The value is round-tripped through a string to show one decimal place.
					Text_Reload.text = (Mathf.Round (float.Parse (Text_Reload.text) * 10) / 10).ToString();
					// The completion sound starts once the remaining time reaches the clip length
					// minus 0.7 s. With a 1.7 s clip, the threshold is 1.0 s, and
					// IE_ReloadComplete waits that same 1.0 s before resetting.
					if (ReloadTime <= Audio.clip.length - 0.7f && ReloadComplete_YN.Equals ("N")) {
						ReloadComplete_YN = "Y";
						StartCoroutine ("IE_ReloadComplete");
					}
				}
				yield return new WaitForSeconds (0.1f);

			}
		}
		yield return new WaitForSeconds (0);
	}

	IEnumerator IE_ReloadComplete () {
		Audio.Play ();
		yield return new WaitForSeconds (Audio.clip.length - 0.7f);
		ResetReload ();
	}

	public void ResetReload () {
		ReloadTime = 0;
		StopCoroutine ("Reload");
		ReloadCount.SetActive (false);
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		// Pre-fills the countdown text with the full delay for the next reload.
		Text_Reload.text = ReloadDelay.ToString ();
	}
}
