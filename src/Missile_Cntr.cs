/*
 * Handles a missile's trigger contacts with enemies, enemy shields and objects on layers 28, 31 or
 * 0. Awake looks up the camera, animation, bullet and sound manager objects by name. Each kind of
 * hit sends the same camera-shake request, "Ani_Bazooka_Explo" animation and "Sound_Missile_Hit"
 * clip to those managers through SendMessage, then deactivates the missile. Enemies and shields
 * also take MissileDamage and a DOTween knockback that is scaled down for larger targets.
 */
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class Missile_Cntr : MonoBehaviour {

	/// <summary>
	/// Found by name once in Awake. Every hit branch calls SendMessage on these objects, so the
	/// scene must contain them.
	/// </summary>
	private GameObject Main_Camera, Ani_Manager, Bullet_Manager, Sound_Manager;

	[HideInInspector] public float MissileDamage; 
	[HideInInspector] public float KnockBackPower; 
	/// <summary>
	/// Only the exact string "Y" adds the CameraShake_YN key to the shake request; any other value
	/// leaves the key out.
	/// </summary>
	public string CameraShake_YN = "N";

	/// <summary>
	/// HT and arr are reused for every message and cleared before each one, so a new request never
	/// carries entries from the previous one.
	/// </summary>
	private ArrayList Arr_Ani = new ArrayList();
	private ArrayList arrUnCallBullet = new ArrayList();
	private ArrayList arr = new ArrayList();
	private Hashtable HT = new Hashtable();


	public AudioSource Sound;
	
	private Rigidbody2D Rigid;
	private GameObject Jet;
	private float CollSizeForKnockBack;

	void Awake() {
		Main_Camera = GameObject.Find ("Main_Camera");
		Ani_Manager = GameObject.Find( "Ani_Manager" );
		Bullet_Manager = GameObject.Find( "Bullet_Manager" );
		Sound_Manager = GameObject.Find( "Sound_Manager" );

		Jet = transform.FindChild ("Jet").gameObject;

	}


	void OnTriggerEnter2D( Collider2D coll) {

		// The target's x scale, raised to at least 2, divides KnockBackPower. With KnockBackPower
		// 4, a target of scale 1 is treated as 2 and pushed 2 units, while a target of scale 8 is
		// pushed 0.5 units.
		CollSizeForKnockBack = coll.transform.localScale.x ;

		if( CollSizeForKnockBack < 2f ) {
			CollSizeForKnockBack = 2f ;
		}


		if ( coll.gameObject.tag == "Enemy") {
			
			HT.Clear ();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.5f);
			
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");
			}
			
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);
			
			
			arr.Clear ();
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.FindChild ("Ani_Position").transform.position);
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			
			Ani_Manager.SendMessage ("CallAni", arr);
			
			arr.Clear ();
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			
			// Both named missiles send "Hurt"; only SlimeMissile_Bazooka also adds its damage to
			// the stage's AirStriker total. Every other missile name sends "HurtWithoutCombo"
			// instead.
			if (name.Equals ("SlimeMissile_Bazooka") || name.Equals ("SlimeMissile_Strike")) {
				
				if (name.Equals ("SlimeMissile_Bazooka")) {
					Data_Manager_Cntr.StageDamage_AirStriker += MissileDamage;
				}
				
				coll.gameObject.SendMessage ("Hurt", MissileDamage);
			} else {
				coll.gameObject.SendMessage ("HurtWithoutCombo", MissileDamage);
			}

			// Knockback is applied only if the target is still active after the damage message.
			// DOKill first stops any tween already moving it, so the knockback does not compete
			// with another move.
			if( coll.gameObject.active ) {
				coll.transform.DOKill();
				
				// Pushes the enemy away from the missile along x over 0.5 seconds.
				if (coll.transform.position.x < transform.position.x) {
					coll.transform.DOMoveX (coll.gameObject.transform.position.x - KnockBackPower / CollSizeForKnockBack, 0.5f);
				} else {
					coll.transform.DOMoveX (coll.gameObject.transform.position.x + KnockBackPower / CollSizeForKnockBack, 0.5f);
				}
			}
			
			
			gameObject.SetActive (false);
		}
		
		// A shield hit notifies the shield and damages it. The knockback is applied to the
		// shield's parent rather than to the shield itself.
		if (coll.gameObject.tag.Equals ("Enemy_Shield")) {
			coll.gameObject.SendMessage ("Defend_Enemy_Bullet");
			coll.gameObject.transform.SendMessage ("Hurt", MissileDamage);
			coll.gameObject.transform.parent.DOKill();
			// Unlike the enemy branch, this always moves the parent toward positive x, whichever
			// side the missile came from.
			coll.gameObject.transform.parent.DOMoveX (coll.gameObject.transform.parent.position.x + KnockBackPower / CollSizeForKnockBack, 0.5f);
			
			HT.Clear ();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.5f);
			
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");
			}
			
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);
			
			
			arr.Clear ();
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.FindChild ("Ani_Position").transform.position);
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			
			Ani_Manager.SendMessage ("CallAni", arr);
			
			arr.Clear ();
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			
			gameObject.SetActive (false);
		}
		
		// This check is separate from the tag checks above, so a tagged object on one of these
		// layers runs both blocks.
		if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31 || coll.gameObject.layer == 0) {
			
			gameObject.SetActive (false);
			
			HT.Clear ();
			HT.Add ("time", 0.05f);
			HT.Add ("power", 0.5f);
			
			if (CameraShake_YN.Equals ("Y")) {
				HT.Add ("CameraShake_YN", "Y");
			}

			Main_Camera.SendMessage ("ShakeCameraAmount", HT);
			
			arr.Clear ();
			arr.Add ("Ani_Bazooka_Explo");
			// The explosion here is drawn 1 unit higher than for enemy and shield hits.
			arr.Add (transform.FindChild ("Ani_Position").transform.position + new Vector3 (0f, 1f, 0f));
			arr.Add (new Vector3 (1.3f * transform.localScale.x, 1.3f * transform.localScale.x, 0f));
			arr.Add (new Vector3 (0f, 0f, 0f));
			
			Ani_Manager.SendMessage ("CallAni", arr);
			
			arr.Clear ();
			arr.Add ("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			
		}
	}
}
