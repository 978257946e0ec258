/*
 * Runs a sickle weapon attached to a parent character. While idle it bobs beside that character's
 * Slime_Default child. While thrown it sweeps a circle each frame to knock out enemy projectiles
 * and damage enemies. A coroutine started in OnEnable positions the blade only while SwordStat is
 * "Normal", and Update's sweep acts only while SwordStat is "Throwing". Hit timing is shared with
 * the parent's Sickler_Cntr through DamageDelay and DamageTime. Effects and sounds are requested
 * by SendMessage to managers found by name.
 */
using UnityEngine;
using System.Collections;

public class Sickle_Cntr : MonoBehaviour {
	private GameObject Sword;
	private GameObject Main_Camera;
	private GameObject Sound_Manager;
	private GameObject Sword_Center;
	public Vector3 Sword_Distance;
	[HideInInspector] public GameObject Slime_Default;
	[HideInInspector] public GameObject Sickler;
	private Sickler_Cntr SICKCER;

	public float Damage;
	private GameObject Ani_Manager;

	private ArrayList Arr_Ani = new ArrayList ();
	/// <summary>
	/// Reused for every SendMessage payload, so each use clears it before adding items.
	/// </summary>
	private ArrayList arr = new ArrayList();

	/// <summary>
	/// Vertical bob offset, kept between -WaveAmountWidth and +WaveAmountWidth by reversing
	/// WaveAmountPlus at each bound.
	/// </summary>
	private float WaveAmount;
	private float WaveAmountPlus = 0.004f;
	private float WaveAmountWidth = 0.1f;
	[HideInInspector] public string SwordStat = "Normal";

	[HideInInspector] public float Sword_Radius;

	public float PlayRotateSoundDelay;
	[HideInInspector] public float PlayRotateSoundTime;

	private AudioSource Audio;
	private Hashtable HT = new Hashtable ();


	void Awake(){
		Audio = gameObject.GetComponent<AudioSource>();
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Main_Camera = GameObject.Find ("Main_Camera");
		// Awake requires a parent with Sickler_Cntr and a Slime_Default child, plus its own
		// CircleCollider2D and a Sword_Center child.
		Sickler = transform.parent.gameObject;
		SICKCER = Sickler.GetComponent<Sickler_Cntr> ();
		Slime_Default = transform.parent.FindChild("Slime_Default").gameObject;
		Sword = gameObject;
		Sword_Radius = Sword.GetComponent<CircleCollider2D> ().radius;
		Sword_Center = Sword.transform.FindChild ("Sword_Center").gameObject;
		layerMask = Common.GetLayerMask ("Slime_Sickle");

	}

	void OnEnable () {
		SwordStat = "Normal";

		// The offset scales with the parent's x scale: Sword_Distance (1, 2) at scale 0.5 places
		// the blade 0.5 right and 1 up of the slime.
		transform.position = Slime_Default.transform.position + new Vector3 (Sword_Distance.x, Sword_Distance.y, 0) * Sickler.transform.localScale.x;
		StartCoroutine ("IE_WaveAmount");
	}



	// Use this for initialization
	void Start () {
		transform.position = Slime_Default.transform.position + new Vector3 (Sword_Distance.x, Sword_Distance.y, 0) * Sickler.transform.localScale.x;

	}
	
	// Update is called once per frame
	void Update () {
		RotateSword ();

		// Counts elapsed seconds for the rotate sound throttle; PlayRotateSoundAndAni resets it.
		PlayRotateSoundTime += 1 * Time.deltaTime;
	}



	IEnumerator IE_WaveAmount(){
		while (true) {
			// At deltaTime 0.02 each step is 0.004 * 0.02 * 100 = 0.008, so a full swing from -0.1
			// to 0.1 takes 25 steps.
			WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;
			if (WaveAmount > WaveAmountWidth) {
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			} else if (WaveAmount < -1 * WaveAmountWidth) {
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}

			if (SwordStat.Equals ("Normal")) {
				transform.position = Slime_Default.transform.position + new Vector3 (Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * Sickler.transform.localScale.x;
			}

			// A WaitForSeconds resumes on a frame, so this tiny delay effectively runs the loop
			// about once per frame.
			yield return new WaitForSeconds (0.005f);
		}
	}


	private int layerMask;
	void RotateSword(){
		if (gameObject.activeSelf && SwordStat.Equals ("Throwing")) {
			PlayRotateSoundAndAni ();
			// The circle uses the collider's radius but is centred on Sword_Center and filtered to
			// the Slime_Sickle layer mask.
			foreach(Collider2D c in Physics2D.OverlapCircleAll ((Vector2)Sword_Center.transform.position, Sword_Radius, layerMask)){
				//Sickle Who always defend enemy bullet
				if(c.gameObject.tag.Equals("Enemy_Bullet")){
					if(c.gameObject.name.Equals("EnemyMissle_Bot_Bazooka")){
						HT.Clear();
						HT.Add("time", 0.05f);
						HT.Add("power", 0.5f);
						if(transform.parent.tag.Equals("Party")){
							HT.Add("CameraShake_YN","Y");
						}
						Main_Camera.SendMessage("ShakeCameraAmount", HT);
						
						arr.Clear();
						arr.Add("Ani_Bazooka_Explo");
						arr.Add(c.gameObject.transform.position);
						arr.Add(new Vector3(1,1,0));
						arr.Add(new Vector3(0,0,0));
						Ani_Manager.SendMessage("CallAni", arr);

						arr.Clear();
						arr.Add("Sound_Missile_Hit");
						Sound_Manager.SendMessage("CallClip", arr);
						
						arr.Clear();
						arr.Add("Sound_DefenceBySword");
						Sound_Manager.SendMessage("CallClip", arr);
					}else if(c.gameObject.name.Equals("EnemyMissle_Bot_Gun")){
						arr.Clear();
						arr.Add("Ani_DefenceBySword");
						arr.Add(c.gameObject.transform.position);
						arr.Add(new Vector3(1,1,1));
						Ani_Manager.SendMessage("CallAni", arr);
						
						arr.Clear();
						arr.Add("Sound_DefenceBySword");
						Sound_Manager.SendMessage("CallClip", arr);
					}else if(c.gameObject.name.Equals("EnemyMissle_Bot_Bow")){
						arr.Clear();
						arr.Add("Ani_DefenceBySword");
						arr.Add(c.transform.FindChild("Ani_Position").position);
						arr.Add(new Vector3(1,1,1));
						Ani_Manager.SendMessage("CallAni", arr);
						
						arr.Clear();
						arr.Add("Sound_ArrowBroken");
						Sound_Manager.SendMessage("CallClip", arr);
					}
					// Every Enemy_Bullet in range is deactivated, including names that match none
					// of the branches above.
					c.gameObject.SetActive(false);
				}

				// Enemies are hit only while DamageDelay is below DamageTime; every enemy
				// overlapping in this frame is hit.
				if (c.gameObject.tag.Equals ("Enemy") && SICKCER.DamageDelay < SICKCER.DamageTime) {
					arr.Clear ();
					arr.Add ("Sound_SwordHurt");
					Sound_Manager.SendMessage ("CallClip", arr);

					// Dealt damage is Damage * Charge_Power, for example 10 * 1.5 = 15.
					// Party-owned sickles add it to the stage tally and send Hurt, while others
					// send HurtWithoutCombo.
					if (Sickler.tag.Equals ("Party")) {
						if (SICKCER.RageAttackDoing_YN.Equals ("N")) {
							SICKCER.Rage = SICKCER.Rage + SICKCER.Rage_Plus;
						}

						Data_Manager_Cntr.StageDamage_Sickler = Data_Manager_Cntr.StageDamage_Sickler + (Damage * SICKCER.Charge_Power);
						c.gameObject.SendMessage("Hurt", (Damage * SICKCER.Charge_Power));
					} else {
						if (SICKCER.RageAttackDoing_YN.Equals ("N")) {
							SICKCER.Rage = SICKCER.Rage + SICKCER.Rage_Plus;
						}

						c.gameObject.SendMessage("HurtWithoutCombo", (Damage * SICKCER.Charge_Power));
					}
				}

				if(c.gameObject.tag.Equals("Enemy_Shield") && SICKCER.DamageDelay < SICKCER.DamageTime && c.gameObject.activeInHierarchy){
					c.SendMessage("Defend_Enemy_Sword");
				}
			}

			// The reset happens after the loop so all targets in this sweep share one damage
			// window.
			if (SICKCER.DamageDelay < SICKCER.DamageTime) {
				SICKCER.DamageTime = 0;
			}
		}
	}

	void PlayRotateSoundAndAni(){
		// With a delay of 0.3 the rotate sound plays at most once every 0.3 seconds while
		// throwing.
		if (PlayRotateSoundTime > PlayRotateSoundDelay) {
			PlayRotateSoundTime = 0;

			arr.Clear();
			arr.Add("Sound_Sickle_Rotate");
			Sound_Manager.SendMessage("CallClip", arr);
		}

	}

	public void Die(){
		Destroy (gameObject);
	}

	IEnumerator Reload(){
		yield return new WaitForSeconds (0);
	}
}
