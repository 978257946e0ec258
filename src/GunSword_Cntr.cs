/*
 * Moves a weapon object with its parent slime, bobbing it up and down. It also fires hitscan shots
 * and runs reloads with an on-screen countdown. Fire is gated on ShotTime, which Update counts up,
 * and on Reloading_YN. Shot_Level_1 casts a ray toward Target_Point, sends damage and effect
 * messages to manager objects that Awake finds by name, and uses up one bullet. At zero ammo it
 * starts Reload, which counts ReloadTime down in 0.1 s ticks. Near the end it plays the reload
 * clip, then calls ResetReload to refill ammo and clear the flags.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GunSword_Cntr : MonoBehaviour
{
	private GameObject Blood_Manager;
	private GameObject BulletLine_Manager;
	private GameObject Ani_Manager;
	private GameObject Sound_Manager;
	private GameObject Bullet_Manager;
	private GameObject Main_Camera;
	private GameObject Sword_Center;
	public Vector3 Sword_Distance;
	/// <summary>
	/// String flag: Fire only shoots while it is "N". It becomes "Y" when ammo runs out and returns
	/// to "N" in ResetReload.
	/// </summary>
	[HideInInspector] public string Reloading_YN = "N";

	public GameObject Slime_Default;
	public GameObject GunSworder;
	private GunSworder_Cntr GUNSRC;


	private ArrayList Arr_Ani = new ArrayList();
	private AudioSource Audio;


	private GameObject SendDamageEnemy;
	private float DamageTime;

	public float Damage;

	// Sword
	[HideInInspector] public Vector3 Sword_Range;


	// Gun
	public float ShotDelay;

	[HideInInspector] public float ShotTime;
	public float Bullet_Count_Max;
	public float Bullet_Count;
	public float Bullet_Speed;
	public float Bullet_Damge;

	private int ShotRange = 2000;
	/// <summary>
	/// Largest random offset on each axis. It is applied to the point that the aim direction is
	/// measured from, not to where the ray starts.
	/// </summary>
	private float RandomAmount = 0.1f;


	private GameObject Bullet_Point;
	private GameObject Target_Point;
	private GameObject Ani_Fire;
	private int layerMask;

	private GameObject ReloadCount;
	public float ReloadDelay;
	[HideInInspector] public float ReloadTime;
	private Text Text_Reload;
	/// <summary>
	/// The bob offset swings between -WaveAmountWidth and +WaveAmountWidth, flipping its step sign
	/// at each end.
	/// </summary>
	float WaveAmount;
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;
	private GameObject Tanpi_Position;


	/// <summary>
	/// Shared buffers, cleared before each message. A receiver must not keep a reference to them.
	/// </summary>
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();


	/// <summary>
	/// Makes sure IE_ReloadComplete starts only once per reload.
	/// </summary>
	[HideInInspector] public string ReloadComplete_YN = "Y";
	float BandongRandomAmount;


	void Awake()
	{
		Blood_Manager = GameObject.Find("Blood_Manager");
		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		Sound_Manager = GameObject.Find("Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Bullet_Manager = GameObject.Find("Bullet_Manager");

		Audio = gameObject.GetComponent<AudioSource>();

		// Expects the parent to carry GunSworder_Cntr and to have a Slime_Default child holding a
		// ReloadCount Text.
		GunSworder = transform.parent.gameObject;
		GUNSRC = GunSworder.GetComponent<GunSworder_Cntr>();
		Slime_Default = transform.parent.FindChild("Slime_Default").gameObject;
		Bullet_Point = transform.FindChild("Bullet_Point").gameObject;
		Target_Point = transform.FindChild("Target_Point").gameObject;
		Main_Camera = GameObject.Find("Main_Camera");
		Sword_Center = transform.FindChild("Sword_Center").gameObject;
		Sword_Range = Sword_Center.GetComponent<BoxCollider2D>().size;

		ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
		Text_Reload = ReloadCount.GetComponent<Text>();
		ReloadCount.SetActive(false);
		Tanpi_Position = transform.FindChild("Tanpi_Position").gameObject;
	}

	void OnEnable()
	{
		// Disabling the object stops its coroutines, so the bob is restarted on each enable.
		StartCoroutine("IE_WaveAmount");
	}

	// Use this for initialization
	void Start()
	{
		Ani_Fire = transform.FindChild("Ani_Fire").gameObject;
		Ani_Fire.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{
		ShotTime += 1f * Time.deltaTime;
	}

	IEnumerator IE_WaveAmount()
	{
		while(true)
		{
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100f;

			if(WaveAmount > WaveAmountWidth)
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1f;
			}

			else if(WaveAmount < -1f * WaveAmountWidth)
			{
				WaveAmount = -1f*WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1f;
			}

			// The whole offset is multiplied by the parent's x scale. A scale of -1 therefore
			// mirrors both the horizontal offset and the bob.
			transform.position = Slime_Default.transform.position + new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0f) * GunSworder.transform.localScale.x;
			yield return new WaitForSeconds(0.005f);
		}
	}


	public void Die ()
	{
		Destroy(gameObject);	
	}

	public void Fire()
	{
		// ShotTime resets even when the magazine is empty, so dry fire also waits out ShotDelay.
		if(ShotTime > ShotDelay && Reloading_YN.Equals("N"))
		{
			StartCoroutine("Shot_Level_1");
			ShotTime = 0f;
		}

	}

	IEnumerator Shot_Level_1()
	{
		// If Enough Ammo exsits.
		if(Bullet_Count > 0)
		{

			Ani_Fire.SetActive(true);

			// Limits the ray to these four layers, so other objects are passed through.
			layerMask = (1 << LayerMask.NameToLayer("Enemy Shield")) | (1 << LayerMask.NameToLayer("Enemy")) | (1 << LayerMask.NameToLayer("Land")) | (1 << LayerMask.NameToLayer("Enemy Ignore Tile")); // Ignore Cannon & Bullet

			float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
			float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);

			// Shifting the aim origin by up to ±0.1 on each axis tilts the direction slightly,
			// giving spread. The ray itself still starts at Bullet_Point.
			Vector2 RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0f))).normalized;

			RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);

			// Ray Hit
			if (hit)
			{
				if(hit.transform.gameObject.tag.Equals("Enemy"))
				{
					// Give Damage if My Team is party
					if (transform.parent.tag.Equals("Party"))
					{
						Data_Manager_Cntr.StageDamage_GunSworder += Damage * 3f;
						hit.transform.gameObject.SendMessage ("Hurt" , Damage * 3f);
					} 

					else 
					{
						hit.transform.gameObject.SendMessage ("HurtWithoutCombo" , Damage * 3f);
					}

					arr.Clear();
					arr.Add("Ani_Blood_001");
					arr.Add ((Vector3)hit.point);
					Ani_Manager.SendMessage("CallAni" , arr);
				}

				if(hit.transform.gameObject.tag.Equals("Enemy_Shield"))
				{
					hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");
					hit.transform.gameObject.transform.SendMessage("Hurt" , Damage * 3f);

					arr.Clear();
					arr.Add("Ani_DefenceByShield");
					arr.Add ((Vector3)hit.point);
					arr.Add (new Vector3(1.5f , 1.5f , 0f));
					Ani_Manager.SendMessage ("CallAni" , arr);
				}

				if(hit.transform.gameObject.layer == 31)
				{
					arr.Clear();
					arr.Add("Ani_ricochet");
					arr.Add ((Vector3)hit.point);
					Ani_Manager.SendMessage ("CallAni" , arr);
				}

				HT.Clear();
				HT.Add ("Type" , "Gunner_Gun_Line");
				HT.Add ("StartPoint" , new Vector3(Bullet_Point.transform.position.x , Bullet_Point.transform.position.y , -10f));
				HT.Add ("EndPoint" , new Vector3(hit.point.x,hit.point.y,-10f));
				BulletLine_Manager.SendMessage ("CallLine", HT);
			} 

			// Ray Not Hit
			else 
			{
				HT.Clear();
				HT.Add ("Type" , "Gunner_Gun_Line");
				HT.Add ("StartPoint" , new Vector3(Bullet_Point.transform.position.x , Bullet_Point.transform.position.y , -10f));
				// On a miss, the tracer runs the full ShotRange along the ray direction.
				HT.Add ("EndPoint" , new Vector3(Bullet_Point.transform.position.x + RayDirection.x * ShotRange,Bullet_Point.transform.position.y + RayDirection.y * ShotRange,-10f));
				BulletLine_Manager.SendMessage ("CallLine", HT);
			}


			HT.Clear();
			HT.Add ("time" , 0.05f);
			HT.Add ("power" , 0.05f);
			Main_Camera.SendMessage ("ShakeCameraAmount", HT);

			arr.Clear();
			arr.Add ("Sound_Gun");
			Sound_Manager.SendMessage("CallClip" , arr);

			arr.Clear();
			arr.Add ("Tanpi_Gun");
			arr.Add (Tanpi_Position.transform.position);
			// Casing size scales with both the parent's and this object's x scale.
			arr.Add (new Vector3(0.25f,0.25f,0f) * GunSworder.transform.localScale.x * transform.localScale.x);
			Blood_Manager.SendMessage ("Make_Blood" , arr);

			Bullet_Count--;

			if(Bullet_Count == 0)
			{
				Ani_Fire.SetActive(false);

				StartCoroutine("Reload");
				// Set after StartCoroutine. Reload's first step runs at once while the flag is
				// still "N", so ReloadTime gets loaded with ReloadDelay.
				Reloading_YN = "Y";
			}
		}

		else 
		{
			Ani_Fire.SetActive(false);
		}

		// Recoil: tilts the weapon by 0–30 degrees for one frame, then straightens it at the end
		// of the frame.
		BandongRandomAmount = Random.RandomRange(0f,30f);
		transform.rotation = Quaternion.Euler(0f,0f,0f);
		transform.transform.Rotate(0f,0f,BandongRandomAmount);

		yield return new WaitForEndOfFrame();
		transform.rotation = Quaternion.Euler(0f,0f,0f);
		yield return new WaitForSeconds(0f);
	}

	IEnumerator Reload()
	{
		if(Bullet_Count.Equals(0f))
		{
			if(ReloadTime <= 0f && Reloading_YN.Equals("N"))
			{
				ReloadTime = ReloadDelay;
			} 

			ReloadComplete_YN = "N";

			ReloadCount.SetActive(true);

			// Never exits by itself; ResetReload ends it through StopCoroutine. At zero, each tick
			// drops to -0.1 and is clamped back to 0.
			while(true)
			{
				if(ReloadTime >= 0f)
				{
					ReloadTime -= 0.1f;

					if(ReloadTime <= 0f)
						ReloadTime = 0f;

					Text_Reload.text = ReloadTime.ToString();
					// Rounds the display to one decimal, e.g. 2.3000002 shows as "2.3".
					Text_Reload.text = (Mathf.Round(float.Parse(Text_Reload.text) * 10f)/10f).ToString();	

					// Example: ReloadDelay 3 and a 1.5 s clip trigger at ReloadTime ≤ 1.0, after
					// about 20 ticks. IE_ReloadComplete then waits 1.0 s, so the reload lasts
					// about 3 s.
					if(ReloadTime <= Audio.clip.length-0.5f && ReloadComplete_YN.Equals("N"))
					{
						ReloadComplete_YN = "Y";
						StartCoroutine("IE_ReloadComplete");
					}
				
				}

				yield return new WaitForSeconds(0.1f);
			}
		}

		yield return new WaitForSeconds(0f);
	}

	IEnumerator IE_ReloadComplete()
	{
		Audio.Play();
		yield return new WaitForSeconds(Audio.clip.length-0.5f);
		ResetReload();
	}	


	/// <summary>
	/// Refills the magazine, stops the countdown and resets the label to ReloadDelay for the next
	/// reload.
	/// </summary>
	public void ResetReload()
	{
		ReloadTime = 0f;
		StopCoroutine("Reload");
		ReloadCount.SetActive(false);
		Bullet_Count = Bullet_Count_Max;
		Reloading_YN = "N";
		Text_Reload.text = ReloadDelay.ToString();
	}
}
