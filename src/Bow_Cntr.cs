using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The bow on the "Gun" child of the Archer and the RedArcher. The owner aims it by hand (it turns
/// Gun.transform.eulerAngles) and sends Fire and WindShot; the arrows fly through Missile_Manager.
/// The quiver and the reload work as Bazooka_Cntr's magazine.
/// </summary>
public class Bow_Cntr : MonoBehaviour {

	private GameObject Missile_Manager;
	private GameObject Slime_Default;
	private GameObject Bullet_Point;
	private AudioSource Audio;

	[HideInInspector]
	public float ShotTime;

	public float Bullet_Count_Max = 6;
	public float Bullet_Count = 6;
	/// <summary>
	/// The arrow's flight time in seconds (slot 11 of CallMissile).
	/// </summary>
	public float Bullet_Speed = 2f;
	public Vector3 Bullet_Scale = new Vector3 (1, 1, 1);
	public float Damge;
	public float ShotDelay = 0.2f; //연사속도
	public Vector3 Gun_Distance;

	private GameObject ReloadCount;
	private Text Text_Reload;
	public float ReloadDelay = 3f;

	[HideInInspector]
	public float ReloadTime;
	[HideInInspector]
	public string Reloading_YN = "N";

	private ArrayList arr = new ArrayList();

	void Awake () {
		Missile_Manager = GameObject.Find ("Missile_Manager");

		Slime_Default = transform.parent.Find ("Slime_Default").gameObject;
		Bullet_Point = transform.Find ("Bullet_Point").gameObject;
		Audio = GetComponent<AudioSource>();

		ReloadCount = Slime_Default.transform.FindChild ("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text>();
		ReloadCount.SetActive(false);
	}

	/// <summary>
	/// Keeps the bow at the body, bobbing, as Gun_Cntr keeps its gun.
	/// </summary>
	void OnEnable () {
		StartCoroutine (Common.IE_WaveAmount (transform, Slime_Default.transform, Gun_Distance));
	}

	void Update () {
		ShotTime += 1 * Time.deltaTime;
	}

	public void Fire () {
		if (ShotTime > ShotDelay && Reloading_YN == "N" && Bullet_Count > 0) {
			ShotTime = 0;

			// The Archer shoots "SlimeMissile_Bow", the RedArcher "SlimeMissile_RedBow".
			if (transform.parent.name.IndexOf ("RedArcher") == -1) {
				CallArrow ("SlimeMissile_Bow");
			} else {
				CallArrow ("SlimeMissile_RedBow");
			}

			Bullet_Count -= 1;

			if (Bullet_Count < 1) {
				StartCoroutine ("Reload");
				Reloading_YN = "Y";
			}
		}
	}

	public void WindShot () {
		CallArrow ("SlimeMissile_WindBow");
	}

	/// <summary>
	/// Only a Party owner's arrow is named after its type; the arrow's own class keys combo and
	/// stage damage on that name, and any other owner's arrow gets "_NPC".
	/// </summary>
	void CallArrow (string Type) {
		arr.Clear ();
		arr.Add (Type);
		arr.Add (Bullet_Point.transform.position);
		arr.Add (Damge);
		arr.Add (0f);
		arr.Add (0f);
		arr.Add (Bullet_Scale * transform.parent.localScale.x);
		arr.Add (transform.eulerAngles);
		arr.Add (0f);
		arr.Add ("Y");
		if (transform.parent.tag.Equals ("Party")) {
			arr.Add (Type);
		} else {
			arr.Add (Type + "_NPC");
		}
		arr.Add ("N");
		arr.Add (Bullet_Speed);
		Missile_Manager.SendMessage ("CallMissile", arr);
	}

	/// <summary>
	/// Counts ReloadTime down on the "ReloadCount" text and refills the quiver at zero. A reload cut
	/// off by the owner's change to "Bot" goes on from the time left when "Reload" comes again.
	/// </summary>
	IEnumerator Reload () {
		if (Bullet_Count < 1) {
			if (ReloadTime <= 0 && Reloading_YN.Equals ("N")) {
				ReloadTime = ReloadDelay;
			}

			ReloadCount.SetActive (true);
			while (ReloadTime > 0) {
				Text_Reload.text = (Mathf.Round (ReloadTime * 10) / 10).ToString ();
				yield return new WaitForSeconds (0.1f);
				ReloadTime = ReloadTime - 0.1f;
			}
			Audio.Play ();
			ResetReload ();
		}
	}

	public void ResetReload () {
		ReloadTime = 0;
		StopCoroutine ("Reload");
		ReloadCount.SetActive (false);
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		Text_Reload.text = ReloadDelay.ToString ();
	}
}
