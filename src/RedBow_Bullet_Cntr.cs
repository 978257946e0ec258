/*
 * Handles a reusable arrow's collisions. Enemies get a blood animation, a hit sound and damage
 * through SendMessage, while shields absorb the arrow and receive a stuck arrow sprite from the
 * blood manager. Layers 28 and 31 just recycle it. Arrows are deactivated rather than destroyed,
 * and the virtual name and damage-tally members let a subclass reuse this logic.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class RedBow_Bullet_Cntr : MonoBehaviour
{
	public AudioSource Sound;
	public Sprite SpriteBowBullet;
	public Sprite SpriteBowBulletAfter;

	private GameObject Ani_Manager;
	private GameObject Missile_Manager;
	private GameObject Sound_Manager;
	private GameObject Blood_Manager;
	private Rigidbody2D Rigid;
	private ArrayList Arr_Ani = new ArrayList();
	private ArrayList arrUnCallBullet = new ArrayList();
	private ArrayList arr = new ArrayList();

	private SpriteRenderer SpriteRen;

	/// <summary>
	/// Never set in this class; every hit sends this value.
	/// </summary>
	[HideInInspector] public float MissileDamage;
	// The red bow's names; Bow_Bullet_Cntr (the archer's arrow) overrides them.
	protected virtual string Player_Name { get { return "SlimeMissile_RedBow"; } }
	protected virtual void AddStageDamage (float Damage) { Data_Manager_Cntr.StageDamage_RedArcher += Damage; }

	void Awake()
	{
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Missile_Manager = GameObject.Find ("Missile_Manager");
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Blood_Manager = GameObject.Find ("Blood_Manager");
		SpriteRen = GetComponent<SpriteRenderer> ();
	}

	void Start () 
	{
	}

	void OnEnable()
	{
		// A reused arrow may still show the after-hit sprite, so the flight sprite is restored on
		// each enable.
		SpriteRen.sprite = SpriteBowBullet;
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Enemy") 
		{
			// Ani
			arr.Clear ();
			arr.Add ("Ani_Blood_001");
			arr.Add (transform.position);
			arr.Add (new Vector3 (0.5f, 0.5f, 0));
			arr.Add (transform.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);

			// Hurt
			arr.Clear ();
			arr.Add ("Sound_Bow_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			// Only the plain and "_Strike" arrows hit through Hurt, and only the plain one adds to
			// stage damage; any other name uses HurtWithoutCombo.
			if (name.Equals (Player_Name) || name.Equals (Player_Name + "_Strike")) {
				if (name.Equals (Player_Name)) {
					AddStageDamage (MissileDamage);
				}
				coll.gameObject.SendMessage ("Hurt", MissileDamage);
			} else {
				coll.gameObject.SendMessage ("HurtWithoutCombo", MissileDamage);
			}

			// An enemy hit swaps the sprite but leaves the arrow active.
			SpriteRen.sprite = SpriteBowBulletAfter;
		
		}

		if (coll.gameObject.tag == "Enemy_Shield") 
		{
			// Ani
			arr.Clear ();
			arr.Add ("Ani_DefenceByShield");
			arr.Add (transform.position + new Vector3 (2, 0, 0));
			arr.Add (new Vector3 (1.5f, 1.5f, 0));
			arr.Add (transform.eulerAngles);
			Ani_Manager.SendMessage ("CallAni", arr);

			// Shield Faster
			coll.gameObject.SendMessage ("Defend_Enemy_Bullet");

			// Tweening Pause..
			DOTween.Pause (transform);

			// Blood
			arr.Clear ();
			arr.Add ("BowBulletSprite");
			arr.Add (transform.position);
			// The stuck sprite's scale is the arrow's x scale divided by the shield's, so an arrow
			// of 1 on a shield of 2 gives 0.5. The arrow's tweens are paused before it is
			// deactivated.
			arr.Add (new Vector3 (transform.localScale.x /coll.transform.localScale.x, transform.localScale.x / coll.transform.localScale.x ,0));
			arr.Add (transform.eulerAngles);
			arr.Add (coll.gameObject);
			Blood_Manager.SendMessage ("Make_Blood", arr);

			// GameObject Recycle
			gameObject.SetActive(false);
		}

		if (coll.gameObject.layer == 28) 
		{
			// Object Recycle
			gameObject.SetActive(false);
		}

		// Besides recycling the arrow, layer 31 plays a ricochet animation at its position.
		if (coll.gameObject.layer == 31) 
		{
			// Object Recycle
			gameObject.SetActive(false);
			Arr_Ani.Clear ();
			Arr_Ani.Add ("Ani_ricochet");
			Arr_Ani.Add (transform.position);
			Ani_Manager.SendMessage ("CallAni", Arr_Ani);
		}
	}
}
