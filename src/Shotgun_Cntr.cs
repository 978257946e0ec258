/*
 * Runs a shotgun held by its parent: it bobs the gun beside Slime_Default, fires five-ray hitscan
 * blasts and reloads on a timer. Update counts up ShotTime, and Fire starts Shot_Level_1 only
 * after more than ShotDelay has passed and while no reload is running. Each blast raycasts and
 * messages the struck objects. It then asks the managers found by name in Awake for tracers,
 * animations, sounds, blood and camera shake, spends one shell and kicks the gun by a random angle
 * for one frame. Emptying the gun starts Reload, whose countdown hands off to IE_ReloadComplete,
 * which calls ResetReload to refill.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections.Generic;
public class Shotgun_Cntr : MonoBehaviour {

	[HideInInspector]GameObject Blood_Manager;
	[HideInInspector]GameObject Sound_Manager;
	[HideInInspector]GameObject Bullet_Manager;
	[HideInInspector]GameObject BulletLine_Manager;
	[HideInInspector]GameObject Ani_Manager;
	[HideInInspector]Bullet_Manager_Cntr BMC;
	[HideInInspector]Shotgunner_Cntr Shotgunner_Cntr;
	[HideInInspector]public GameObject Gun;
	[HideInInspector]GameObject Shogunner;
	[HideInInspector]AudioSource Audio;
	[HideInInspector]public float ShotTime;
	[HideInInspector]public GameObject Slime_Default;
	GameObject Bullet_Point;
	GameObject Target_Point;
	[HideInInspector]GameObject Animation_Fire_Start_Point;
	float TempAngle = 0;
	public Vector3 Gun_Distance;
	public float Bullet_Count_Max;
	public float Bullet_Count;
	public float Bullet_Speed;
	public float Damge;
	GameObject Main_Camera;
	int layerMask;
	float RandomAmount;
	GameObject ReloadCount;
	public float ReloadDelay;
	[HideInInspector]public string Reloading_YN = "N";
	[HideInInspector]public float ReloadTime;
	Text Text_Reload;
	float WaveAmount = 0;
	float BandongRandomAmount;
	GameObject Enemy_Check;
	Enemy_Check_Cntr EC_C;
	string DefenceType;

	public float ShotDelay = 0.2f;
	/// <summary>
	/// Shared argument list for SendMessage calls. Every use clears it first, and because
	/// SendMessage delivers synchronously, the list can be refilled right after each call.
	/// </summary>
	[HideInInspector]ArrayList arr = new ArrayList();
	/// <summary>
	/// Ray length in world units. A miss draws its tracer this far along the ray.
	/// </summary>
	int ShotRange = 2000;
	Hashtable HT = new Hashtable();
	[HideInInspector]public string ReloadComplete_YN = "Y";
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;
	void Awake(){
		Blood_Manager = GameObject.Find ("Blood_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Bullet_Manager = GameObject.Find ("Bullet_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		Main_Camera = GameObject.Find("Main_Camera");
		Slime_Default = transform.parent.Find("Slime_Default").gameObject;
		Shogunner = transform.parent.gameObject;
		Gun = gameObject;
		Shotgunner_Cntr = Shogunner.GetComponent<Shotgunner_Cntr> ();
		Audio = Gun.GetComponent<AudioSource> ();
		BMC = GameObject.Find ("Bullet_Manager").GetComponent<Bullet_Manager_Cntr> ();
		Animation_Fire_Start_Point = transform.Find ("Animation_Fire_Start_Point").gameObject;
		Bullet_Point = Gun.transform.Find("Bullet_Point").gameObject;
		Target_Point = Gun.transform.Find ("Target_Point").gameObject;
		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text> ();
		ReloadCount.SetActive (false);
		layerMask = Common.GetLayerMask ("Slime_Line_Gun_Shotgunner");
		Enemy_Check = Slime_Default.transform.FindChild ("Enemy_Check").gameObject;
		EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr> ();
	}
	void OnEnable() {
		StartCoroutine("IE_WaveAmount");
	}
	void Start () {
		Animation_Fire_Start_Point.GetComponent<SpriteRenderer> ().enabled = false;
		// Spread radius: with parent x scale 1, each pellet's aim is jittered by up to ±3 on both
		// axes.
		RandomAmount = transform.parent.localScale.x * 3;
	}
	void Update () {
		// Time since the last shot. Fire resets it to 0, so with ShotDelay 0.2 shots are more than
		// 0.2 s apart.
		ShotTime += 1 * Time.deltaTime;
	}
	IEnumerator IE_WaveAmount(){
		while (true) {
			// The step is 0.4 × deltaTime, about 0.0067 at 60 fps. The offset climbs from 0 to the
			// 0.1 cap in about 15 steps, then the sign flips and it sweeps down to -0.1.
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;
			if(WaveAmount > WaveAmountWidth){
				WaveAmount = WaveAmountWidth;WaveAmountPlus *= -1;
			}else if(WaveAmount < -1*WaveAmountWidth){
				WaveAmount = -1 * WaveAmountWidth;WaveAmountPlus *= -1;
			}
			// Multiplying the whole offset by the parent's x scale mirrors the gun with the
			// parent; at scale -1 both offset components change sign.
			Gun.transform.position = Slime_Default.transform.position + new Vector3(Gun_Distance.x,Gun_Distance.y + WaveAmount,0) * Shogunner.transform.localScale.x;
			yield return new WaitForSeconds (0.005f);
		}
	}
	public void Fire(){
		if(ShotTime > ShotDelay){
			if (Reloading_YN.Equals ("N")) {
				StartCoroutine ("Shot_Level_1");
				ShotTime = 0;
			}
		}
	}
	/// <summary>
	/// Shells are spent only while Bullet_Count is above zero, but the recoil kick at the end runs
	/// on every call.
	/// </summary>
	IEnumerator Shot_Level_1(){
		if (Bullet_Count > 0) {
			if (Shotgunner_Cntr.DefenceFire_YN.Equals("Y")) {
				transform.rotation = Quaternion.Euler(0,0,45);
			}
			DefenceType = string.Empty;
			// Five pellets per shot, each with its own random offset and raycast.
			for (int i = 0; i < 5; i++) {
				float RandomAmountX = Random.Range (-RandomAmount, RandomAmount);
				float RandomAmountY = Random.Range (-RandomAmount, RandomAmount);

				// The jitter only shifts the point the direction is measured from; the ray still
				// starts at Bullet_Point. For a target 10 units to the right and a jitter of
				// (0,3), the direction is (10,-3), which tilts the pellet about 17 degrees
				// downward.
				Vector2 RayDirection = (Vector2)(Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3 (RandomAmountX, RandomAmountY, 0))).normalized;
				RaycastHit2D hit = Physics2D.Raycast (new Vector2 (Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);
				if (hit) {
					// A pellet removes an enemy projectile: known names get an impact animation
					// first, and any projectile it hits is deactivated.
					if (hit.transform.gameObject.tag.Equals ("Enemy_Bullet")) {
						if (hit.transform.gameObject.name.Equals ("EnemyMissle_Bot_Bazooka")) {
							arr.Clear ();
							arr.Add ("Ani_Bazooka_Explo");
							arr.Add (hit.transform.gameObject.transform.position);
							// Explosion size is 1.25 times the missile's x scale.
							arr.Add (new Vector3 (1.25f * hit.transform.gameObject.transform.localScale.x, 1.25f * hit.transform.gameObject.transform.localScale.x, 0));
							arr.Add (new Vector3 (0, 0, 0));
							Ani_Manager.SendMessage ("CallAni", arr);
						} else if (hit.transform.gameObject.name.Equals ("EnemyMissle_Bot_Gun")) {
							arr.Clear ();
							arr.Add ("Ani_DefenceBySword");
							arr.Add (hit.transform.gameObject.transform.position);
							arr.Add (new Vector3 (1, 1, 1));
							Ani_Manager.SendMessage ("CallAni", arr);
						} else if (hit.transform.gameObject.name.Equals ("EnemyMissle_Bot_Bow")) {
							arr.Clear ();
							arr.Add ("Ani_DefenceBySword");
							// Bow projectiles place their animation at their Ani_Position child,
							// not at their own origin.
							arr.Add (hit.transform.gameObject.transform.FindChild("Ani_Position").position);
							arr.Add (new Vector3 (1, 1, 1));
							Ani_Manager.SendMessage ("CallAni", arr);
						}
						hit.transform.gameObject.SetActive (false);
					}
					if (hit.transform.gameObject.tag.Equals ("Enemy")) {
						if (hit.transform.gameObject.active.Equals (true)) {
							// A Party shotgunner adds the damage to the stage tally and sends
							// Hurt; any other owner sends HurtWithoutCombo with the same damage.
							if (transform.parent.tag.Equals ("Party")) {
								Data_Manager_Cntr.StageDamage_Shotgunner += Damge;
								hit.transform.gameObject.SendMessage ("Hurt", Damge);
							} else {
								hit.transform.gameObject.SendMessage ("HurtWithoutCombo", Damge);
							}

							//Blood
							arr.Clear ();
							arr.Add ("Ani_Blood_001");
							arr.Add ((Vector3)hit.point);
							Ani_Manager.SendMessage ("CallAni", arr);

							arr.Clear ();
							arr.Add ("001");
							arr.Add ((Vector3)hit.point);
							// Blood size shrinks with the target's x scale: 0.5 at scale 1, 0.25
							// at scale 2.
							arr.Add (new Vector3 (0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
							arr.Add (transform.eulerAngles);
							arr.Add (hit.transform.gameObject);
							Blood_Manager.SendMessage ("Make_Blood", arr);
						}
					}
					if (hit.transform.gameObject.tag.Equals ("Enemy_Shield")) {
						if (hit.transform.gameObject.active.Equals (true)) {
							// An active enemy shield receives the block call and the damage. The
							// deflect animation plays at the hit point either way.
							hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");
							hit.transform.gameObject.transform.SendMessage ("Hurt", Damge);
						}
						arr.Clear ();
						arr.Add ("Ani_DefenceByShield");
						arr.Add ((Vector3)hit.point);
						arr.Add (new Vector3 (1.5f, 1.5f, 0));
						Ani_Manager.SendMessage ("CallAni", arr);
					}
					if (hit.transform.gameObject.layer.Equals (31)) {
						arr.Clear ();
						arr.Add ("Ani_ricochet");
						arr.Add ((Vector3)hit.point);
						Ani_Manager.SendMessage ("CallAni", arr);
					}
					// Every hit, whatever its tag, draws a tracer from the muzzle to the hit
					// point, with z fixed at -10 at both ends.
					HT.Clear ();
					HT.Add ("Type", "Gunner_Gun_Line");
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					HT.Add ("EndPoint", new Vector3 (hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage("CallLine",HT);

				} else {
					HT.Clear ();
					HT.Add ("Type", "Gunner_Gun_Line");
					HT.Add ("StartPoint", new Vector3 (Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					HT.Add ("EndPoint", new Vector3 (Bullet_Point.transform.position.x + RayDirection.x*ShotRange, Bullet_Point.transform.position.y + RayDirection.y*ShotRange, -10));
					BulletLine_Manager.SendMessage("CallLine",HT);
				}
			}
			// DefenceType is cleared before the pellet loop and is compared here to choose the
			// shake strength and sounds. When it is empty, a 0.05 s shake of power 0.1 is
			// requested.
			if (!DefenceType.Equals (string.Empty)) {
				switch (DefenceType) {
				case "EnemyMissle_Bot_Bazooka":
					HT.Clear ();
					HT.Add ("time", 0.05f);
					HT.Add ("power", 0.5f);
					// This case and the next test the gun's own tag; the Bow case and the default
					// case test the parent's tag.
					if(tag.Equals("Party")){
						HT.Add("CameraShake_YN","Y");
					}
					Main_Camera.SendMessage ("ShakeCameraAmount", HT);
					arr.Clear ();
					arr.Add ("Sound_Missile_Hit");
					Sound_Manager.SendMessage ("CallClip", arr);
					arr.Clear ();
					arr.Add ("Sound_DefenceBySword");
					Sound_Manager.SendMessage ("CallClip", arr);
					break;
				case "EnemyMissle_Bot_Gun":
					HT.Clear ();
					HT.Add ("time", 0.05f);
					HT.Add ("power", 0.05f);
					if(tag.Equals("Party")){
						HT.Add("CameraShake_YN","Y");
					}
					Main_Camera.SendMessage ("ShakeCameraAmount", HT);
					arr.Clear ();
					arr.Add ("Sound_DefenceBySword");
					Sound_Manager.SendMessage ("CallClip", arr);
					break;
				case "EnemyMissle_Bot_Bow":
					HT.Clear ();
					HT.Add ("time", 0.05f);
					HT.Add ("power", 0.1f);
					if(transform.parent.tag.Equals("Party")){
						HT.Add("CameraShake_YN","Y");
					}
					Main_Camera.SendMessage ("ShakeCameraAmount", HT);
					arr.Clear ();
					arr.Add ("Sound_ArrowBroken");
					Sound_Manager.SendMessage ("CallClip", arr);
					break;
				}
			} else {
				HT.Clear ();
				HT.Add ("time", 0.05f);
				HT.Add ("power", 0.1f);
				if(transform.parent.tag.Equals("Party")){
					HT.Add("CameraShake_YN","Y");
				}
				Main_Camera.SendMessage ("ShakeCameraAmount", HT);
			}

			arr.Clear ();
			arr.Add ("Ani_Shotgun");
			arr.Add (Animation_Fire_Start_Point.transform.position);
			arr.Add (new Vector3 (2* transform.parent.localScale.x, 2* transform.parent.localScale.x, 0));
			arr.Add (transform.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);
			// One shell is spent per shot, however many of the five pellets hit.
			Bullet_Count--;

			arr.Clear ();
			arr.Add ("Sound_Shotgun");
			Sound_Manager.SendMessage ("CallClip", arr);
			arr.Clear ();
			// Requested from Blood_Manager at the gun's position, sized by the shotgunner's x
			// scale.
			arr.Add ("Tanpi_Shotgun");
			arr.Add (transform.position);
			arr.Add (new Vector3 (0.5f, 0.5f, 0) * Shogunner.transform.localScale.x);
			Blood_Manager.SendMessage ("Make_Blood", arr);
			// StartCoroutine runs Reload up to its first yield before Reloading_YN becomes Y.
			// Reload therefore still sees N and loads ReloadTime from ReloadDelay. With the two
			// lines swapped, ReloadTime would keep its old value.
			if (Bullet_Count.Equals (0)) {
				StartCoroutine ("Reload");
				Reloading_YN = "Y";
			}
		}
		// The enemy checker's aiming is switched off while the kick is applied.
		EC_C.LookingEnemy_YN = "N";
		// This is the int overload, so the kick is 0 to 29 degrees.
		BandongRandomAmount = UnityEngine.Random.RandomRange (0, 30);
		// In defence-fire mode the gun is kicked from 45 degrees for one frame and reset to 45,
		// and LookingEnemy_YN stays N afterward.
		if (Shotgunner_Cntr.DefenceFire_YN.Equals ("Y")) {
			transform.rotation = Quaternion.Euler(0,0,45);
			transform.transform.Rotate (0, 0, 45+BandongRandomAmount);
			yield return new WaitForEndOfFrame ();
			transform.rotation = Quaternion.Euler(0,0,45);
		}else {
			// With no target, the kick starts from 0 degrees and the gun returns to 0.
			if (EC_C.TargetEnemy == null) {
				transform.rotation = Quaternion.Euler(0,0,0);
				transform.transform.Rotate (0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame ();
				transform.rotation = Quaternion.Euler(0,0,0);
			} else {
				// With a target, LookEnemy is called with the flag briefly set to Y to aim. The
				// kick is then added for one frame and subtracted again, which keeps the aimed
				// angle.
				EC_C.LookingEnemy_YN = "Y";
				EC_C.LookEnemy ();
				EC_C.LookingEnemy_YN = "N";
				transform.transform.Rotate (0, 0, BandongRandomAmount);
				yield return new WaitForEndOfFrame ();
				transform.transform.Rotate (0, 0, -BandongRandomAmount);

			}
			EC_C.LookingEnemy_YN = "Y";
		}
		yield return new WaitForSeconds (0);
	}
	public void FireAnimationOnOff(bool Flag){
		// Guards allow calls while the flash child or its SpriteRenderer is missing.
		if (Animation_Fire_Start_Point != null) {
			if (Animation_Fire_Start_Point.GetComponent<SpriteRenderer> () != null) {
				Animation_Fire_Start_Point.GetComponent<SpriteRenderer> ().enabled = Flag;
			}
		}
	}
	IEnumerator Reload(){
		// Does nothing unless the gun is empty. A non-zero ReloadTime left from an interrupted
		// countdown is resumed, not reset.
		if (Bullet_Count.Equals (0)) {
			if (ReloadTime <= 0 && Reloading_YN.Equals("N")) {
				ReloadTime = ReloadDelay;
			}
			ReloadComplete_YN = "N";
			ReloadCount.SetActive (true);
			// The loop never ends on its own. ResetReload stops it by name, which works because it
			// was started with a string.
			while (true) {
				if (ReloadTime >= 0) {
					// Ticks down 0.1 every 0.1 s and is clamped at 0.
					ReloadTime -= 0.1f;
					if (ReloadTime <= 0) {
						ReloadTime = 0;
					}
					Text_Reload.text = ReloadTime.ToString();
					// Rounds the shown value to one decimal, so 1.4000001 displays as 1.4.
					Text_Reload.text = (Mathf.Round (float.Parse (Text_Reload.text) * 10) / 10).ToString ();
					// Example with ReloadDelay 2 and a 1.2 s clip: the threshold is 0.5, reached
					// after 15 ticks (about 1.5 s). IE_ReloadComplete then waits 0.5 s, so the
					// refill lands about 2 s after emptying. ReloadComplete_YN keeps this from
					// firing twice.
					if (ReloadTime <= (Audio.clip.length-0.7f) && ReloadComplete_YN.Equals("N")) {
						ReloadComplete_YN = "Y";
						StartCoroutine ("IE_ReloadComplete");
					}

				}
				yield return new WaitForSeconds (0.1f);
			}
		}

		yield return new WaitForSeconds (0);
	}
	IEnumerator IE_ReloadComplete(){
		Audio.Play();
		// Waits the same clip length minus 0.7 that served as the trigger threshold, then refills.
		yield return new WaitForSeconds (Audio.clip.length-0.7f);
		ResetReload();
	}
	/// <summary>
	/// Public, so other code can call it to refill at once. It hides the counter and resets the
	/// shown text to ReloadDelay for the next reload.
	/// </summary>
	public void ResetReload(){
		ReloadTime = 0;
		StopCoroutine ("Reload");
		ReloadCount.SetActive (false);
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		Text_Reload.text = ReloadDelay.ToString ();
	}
}
