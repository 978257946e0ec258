using UnityEngine;
using System.Collections;

/// <summary>
/// The ninja's dot thrower on its "Gun" child. Fire throws one dot straight along the gun's facing
/// through Missile_Manager, at most once per ShotDelay. Dot2_Cntr is the hunter's.
/// </summary>
public class Dot_Cntr : MonoBehaviour {

	private GameObject Missile_Manager;
	private GameObject Bullet_Point;
	private GameObject Slime_Default;

	[HideInInspector]
	public float ShotTime;

	public float Damage;
	public float ShotDelay = 0.2f; //연사속도
	/// <summary>
	/// The dot's flight time in seconds (slot 11 of CallMissile).
	/// </summary>
	public float Bullet_Speed = 2f;
	public Vector3 Bullet_Scale = new Vector3 (1, 1, 1);
	public Vector3 Gun_Distance;

	private ArrayList arr = new ArrayList();

	protected virtual string Missile_Type { get { return "SlimeMissile_Dot"; } }

	/// <summary>
	/// The owner's selected weapon, which picks the dot's sprite.
	/// </summary>
	protected virtual int Dot_No { get { return transform.parent.GetComponent<Ninja_Cntr> ().Gun_No; } }

	void Awake () {
		Missile_Manager = GameObject.Find ("Missile_Manager");
		Bullet_Point = transform.Find ("Bullet_Point").gameObject;
		Slime_Default = transform.parent.Find ("Slime_Default").gameObject;
	}

	/// <summary>
	/// Keeps the thrower at the body, bobbing, as Gun_Cntr keeps its gun.
	/// </summary>
	void OnEnable () {
		StartCoroutine (Common.IE_WaveAmount (transform, Slime_Default.transform, Gun_Distance));
	}

	void Update () {
		ShotTime += 1 * Time.deltaTime;
	}

	/// <summary>
	/// Only a Party owner's dot is named after its type; the dot and the bomb it plants key combo
	/// and stage damage on that name, and any other owner's dot gets "_NPC".
	/// </summary>
	public void Fire () {
		if (ShotTime > ShotDelay) {
			ShotTime = 0;

			arr.Clear ();
			arr.Add (Missile_Type);
			arr.Add (Bullet_Point.transform.position);
			arr.Add (Damage);
			arr.Add (0f);
			arr.Add (0f);
			arr.Add (Bullet_Scale * transform.parent.localScale.x);
			arr.Add (transform.eulerAngles);
			arr.Add (0f);
			arr.Add ("Y");
			if (transform.parent.tag.Equals ("Party")) {
				arr.Add (Missile_Type);
			} else {
				arr.Add (Missile_Type + "_NPC");
			}
			arr.Add ("N");
			arr.Add (Bullet_Speed);
			arr.Add (Dot_No);
			Missile_Manager.SendMessage ("CallMissile", arr);
		}
	}

	/// <summary>
	/// Slime_Class sends "Reload" to its "Gun" child when it takes control again. Dots have no
	/// magazine, so there is nothing to reload.
	/// </summary>
	void Reload () {
	}
}
