/*
 * Spins a bullet 7200 degrees, which is 20 turns, over two seconds each time it is enabled. When
 * it hits an enemy or an enemy shield, it plays effects, deals or blocks damage, stops its tweens
 * and asks Blood_Manager to create a sprite from the hit data. It then deactivates itself. Hitting
 * layers 28 and 31 also deactivates it, and layer 31 adds a ricochet effect.
 */
using System;
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Dot2_Bullet_Cntr : MonoBehaviour {
	GameObject Ani_Manager;
	GameObject Missile_Manager;
	GameObject Sound_Manager;
	GameObject Blood_Manager;

	SpriteRenderer SpriteRen;

	[HideInInspector] public float MissileDamage;
	// The hunter's names; Dot_Bullet_Cntr (the ninja's dot) overrides them.
	protected virtual string Player_Name { get { return "SlimeMissile_Dot2"; } }
	protected virtual string Sprite_Type { get { return "Dot2BulletSprite"; } }
	protected virtual void AddStageDamage (float Damage) { Data_Manager_Cntr.StageDamage_Hunter += Damage; }

	public AudioSource Sound;
	Rigidbody2D Rigid;
	ArrayList Arr_Ani = new ArrayList ();
	ArrayList arrUnCallBullet = new ArrayList();
	ArrayList arr = new ArrayList();

	[HideInInspector] public int Dot_No;

   	void OnEnable() {
		// OnEnable starts the spin afresh each time a pooled bullet is reused.
		transform.DORotate (new Vector3 (0,0,7200) , 2.0f , RotateMode.FastBeyond360).SetEase (Ease.OutSine);
	}

	void Awake(){
		Ani_Manager				= GameObject.Find("Ani_Manager");
   		Missile_Manager			= GameObject.Find("Missile_Manager");
		Sound_Manager			= GameObject.Find("Sound_Manager");
		Blood_Manager			= GameObject.Find("Blood_Manager");

		SpriteRen    			= GetComponent<SpriteRenderer>();
	}

	void OnTriggerEnter2D(Collider2D coll) {
		if (coll.gameObject.tag == "Enemy") {
			arr.Clear ();
			arr.Add ("Ani_Blood_001");
			arr.Add (transform.position);
			arr.Add (new Vector3 (0.5f, 0.5f, 0));
			arr.Add (transform.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);

			arr.Clear();
			arr.Add("Sound_Bow_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);

			// Only an exact Player_Name match counts stage damage and applies combo. Every other
			// name deals the same damage without combo.
			if (name.Equals(Player_Name)) {
				AddStageDamage (MissileDamage);
				coll.gameObject.SendMessage ("Hurt", MissileDamage);
			} else {
				coll.gameObject.SendMessage ("HurtWithoutCombo", MissileDamage);
			}

			// Pausing the tween stops the spin before the bullet hands its position and angle off
			// and deactivates.
			DOTween.Pause (transform);
			arr.Clear ();
			arr.Add (Sprite_Type);
			arr.Add (transform.position);
			// This scale is the bullet's x scale divided by the target's. For example, 1 over 2
			// gives 0.5.
			arr.Add (new Vector3(transform.localScale.x / coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x, 0));
			arr.Add (transform.eulerAngles);
			// The list has no keys, so its receiver can only read the values by position, and the
			// order of these Add calls must stay as it is.
			arr.Add (coll.gameObject);
			arr.Add (MissileDamage);
			arr.Add (Dot_No);
			arr.Add (name);
			Blood_Manager.SendMessage ("Make_Blood", arr);

			gameObject.SetActive (false);
		}

		// A shield hit deals no damage and tells the shield that it blocked the bullet.
		if (coll.gameObject.tag == "Enemy_Shield") {
			arr.Clear ();
			arr.Add ("Ani_DefenceByShield");
			arr.Add (transform.position + new Vector3 (2, 0, 0));
			arr.Add (new Vector3 (1.5f, 1.5f, 0));
			arr.Add (transform.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);
			coll.gameObject.SendMessage ("Defend_Enemy_Bullet");

			DOTween.Pause (transform);
			arr.Clear ();
			arr.Add (Sprite_Type);
			arr.Add (transform.position);
			arr.Add (new Vector3(transform.localScale.x / coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x, 0));
			arr.Add (transform.eulerAngles);
			arr.Add (coll.gameObject);
			arr.Add (MissileDamage);
			arr.Add (Dot_No);
			arr.Add (name);
			Blood_Manager.SendMessage ("Make_Blood", arr);

			gameObject.SetActive (false);
		}

		if (coll.gameObject.layer == 28){
			gameObject.SetActive(false);
		}

		// Layer 31 also plays a ricochet effect at the point of impact, while layer 28 only
		// deactivates the bullet.
		if (coll.gameObject.layer == 31){
			gameObject.SetActive(false);
			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_ricochet");
			Arr_Ani.Add (transform.position);
			Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		}
	}
}
