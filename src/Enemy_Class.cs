using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// The body of every enemy (the "Enemy" child of an Enemy_Manager root). Enemy_Manager_Cntr sets
/// its stats with SetEnemy before it activates the root; the body then walks toward the goal wall
/// (-x) while the stage runs, takes hits, and on death pays medals and experience and goes back
/// to the pool.
/// </summary>
public class Enemy_Class : MonoBehaviour {

	[HideInInspector]
	public int Enemy_Type;
	[HideInInspector]
	public int Level;
	/// <summary>
	/// A Lang key, "enemy_name_" plus the base type.
	/// </summary>
	[HideInInspector]
	public string Enemy_Name;
	[HideInInspector]
	public float HP;
	[HideInInspector]
	public float HP_Max;
	[HideInInspector]
	public float damage;
	public float ShotDelay = 2f;
	[HideInInspector]
	public float MoveSpeed;
	/// <summary>
	/// The walking speed SetEnemy gives every spawn; a tutorial enemy starts at 0 instead.
	/// </summary>
	public float Origin_MoveSpeed = 1f;

	[HideInInspector]
	public string Boss_YN = "N";
	[HideInInspector]
	public string Die_YN = "N";
	[HideInInspector]
	public string Slow_YN = "N";
	[HideInInspector]
	public string Airbon_YN = "N";

	protected GameObject Stage_Manager;
	protected Stage_Cntr STC;
	protected GameObject Sound_Manager;
	protected GameObject Ani_Manager;
	protected GameObject Blood_Manager;
	protected GameObject Damage_Value_Manager;
	protected GameObject Medal_Manager;
	protected GameObject Exp_Manager;
	protected GameObject Item_Manager;
	protected GameObject Boss_Manager;
	protected GameObject Enemy_Manager;

	ArrayList arr_Enemy = new ArrayList();
	Hashtable HT_Enemy = new Hashtable();

	protected void Awake () {
		Stage_Manager = GameObject.Find("Stage_Manager");
		STC = Stage_Manager.GetComponent<Stage_Cntr>();
		Sound_Manager = GameObject.Find("Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");
		Damage_Value_Manager = GameObject.Find("Damage_Value_Manager");
		Medal_Manager = GameObject.Find("Medal_Manager");
		Exp_Manager = GameObject.Find("Exp_Manager");
		Item_Manager = GameObject.Find("Item_Manager");
		Boss_Manager = GameObject.Find("Boss_Manager");
		Enemy_Manager = GameObject.Find("Enemy_Manager");
	}

	/// <summary>
	/// Coroutines stop when the pooled root is put away, so their flags are cleared for the next
	/// spawn.
	/// </summary>
	protected void OnEnable () {
		Slow_YN = "N";
		Airbon_YN = "N";
	}

	protected void Update () {
		if (Die_YN.Equals("N") && Airbon_YN.Equals("N")) {
			// The tutorial never starts the stage (its status stays empty), and chapter 12 sets its
			// enemy walking.
			if (STC.StageStatus.Equals("Doing") || STC.StageStatus.Equals("Boss") || STC.StageStatus.Equals(string.Empty)) {
				transform.position = transform.position + new Vector3(-1 * MoveSpeed * Time.deltaTime, 0, 0);
			}
		}
	}

	/// <summary>
	/// Type is the full spawn type: 1..23 is the base type, +1000 a semi-boss, +2000 a shield
	/// bearer. HP is 10 per level, ten times that for the boss.
	/// </summary>
	public void SetEnemy (int Type, int Enemy_Level, string Enemy_Boss_YN, string Tuto_YN) {
		Enemy_Type = Type;
		Level = Enemy_Level;
		Boss_YN = Enemy_Boss_YN;
		Enemy_Name = "enemy_name_" + (Type % 1000).ToString();

		HP_Max = Level * 10f;
		if (Boss_YN.Equals("Y")) {
			HP_Max = HP_Max * 10f;
		}
		HP = HP_Max;
		damage = Level * 1f;

		// The tutorial starts its enemy standing; chapter 12 sets the speed to start it walking.
		if (Tuto_YN.Equals("Y")) {
			MoveSpeed = 0;
		} else {
			MoveSpeed = Origin_MoveSpeed;
		}
		Die_YN = "N";
	}

	/// <summary>
	/// A hit from the player's own attacks: it counts toward the combo.
	/// </summary>
	public void Hurt (float Damage) {
		if (Die_YN.Equals("N")) {
			Stage_Manager.SendMessage("ComboText");
			HurtCommon("normal", Damage);
		}
	}

	/// <summary>
	/// A hit from NPCs and bots: the same damage, without the combo.
	/// </summary>
	public void HurtWithoutCombo (float Damage) {
		if (Die_YN.Equals("N")) {
			HurtCommon("bot", Damage);
		}
	}

	void HurtCommon (string Damage_Type, float Damage) {
		arr_Enemy.Clear();
		arr_Enemy.Add(Damage_Type);
		arr_Enemy.Add(Damage);
		arr_Enemy.Add(transform.position);
		Damage_Value_Manager.SendMessage("CallDamageValue", arr_Enemy);

		HP -= Damage;

		// The boss bar keeps its own queue of damage; the HP above is the real one.
		if (Boss_YN.Equals("Y")) {
			Boss_Manager.SendMessage("Boss_Hurt", Damage);
		}

		// As for slimes and shields, only a hit that takes HP below zero kills.
		if (HP < 0) {
			Die();
		}
	}

	/// <summary>
	/// A Defender's shield that the body runs into (or that dashes into it) hits it for the shield's
	/// Damage, counted as the Defender's, and pushes it back as a missile does.
	/// </summary>
	protected void OnCollisionEnter2D (Collision2D coll) {
		if (coll.gameObject.tag.Equals("Shield")) {
			Shield_Cntr SHC = coll.gameObject.GetComponent<Shield_Cntr>();
			Data_Manager_Cntr.StageDamage_Defender += SHC.Damage;
			Hurt(SHC.Damage);
			// A body the hit killed is already back in the pool.
			if (gameObject.activeInHierarchy) {
				// Away from the shield, and less for a body scaled above 2.
				float Push = SHC.Knockback_Power / (transform.localScale.x < 2f ? 2f : transform.localScale.x);
				transform.DOKill();
				transform.DOMoveX(transform.position.x + (transform.position.x < coll.gameObject.transform.position.x ? -Push : Push), 0.5f);
			}
		}
	}

	/// <summary>
	/// Runs once per spawn: Boss_Manager sends Die to every enemy, the boss included, when the
	/// boss dies.
	/// </summary>
	public void Die () {
		if (Die_YN.Equals("Y")) {
			return;
		}
		Die_YN = "Y";

		arr_Enemy.Clear();
		arr_Enemy.Add("Ani_Die_001");
		arr_Enemy.Add(transform.position);
		arr_Enemy.Add(new Vector3(0.6f, 0.6f, 0.6f) * transform.localScale.x);
		Ani_Manager.SendMessage("CallAni", arr_Enemy);

		arr_Enemy.Clear();
		arr_Enemy.Add("Sound_CoinMonsterDrop");
		Sound_Manager.SendMessage("CallClip", arr_Enemy);

		// Medals and experience are the level, ten times that for the boss.
		int Reward = Level;
		if (Boss_YN.Equals("Y")) {
			Reward = Level * 10;
		}

		HT_Enemy.Clear();
		HT_Enemy.Add("Amount", Reward);
		HT_Enemy.Add("Position", transform.position);
		Medal_Manager.SendMessage("MedalDrop", HT_Enemy);

		Exp_Manager.SendMessage("getExp", Reward);
		// Every kill charges one of the four air strikes, picked at random (getCharge).
		GameObject.Find("AirStrike_Manager").SendMessage("getCharge", 1);

		if (Boss_YN.Equals("Y")) {
			Item_Manager.SendMessage("ItemDrop", transform.position);
			// Started on Boss_Manager, which stays active; it ends the stage.
			Boss_Manager.SendMessage("IE_Boss_Die");
		}

		arr_Enemy.Clear();
		arr_Enemy.Add(transform.parent.name.Replace("Enemy_", string.Empty));
		arr_Enemy.Add(transform.parent.gameObject);
		Enemy_Manager.SendMessage("UncallEnemy", arr_Enemy);
	}

	/// <summary>
	/// [status, seconds]: "Slow" halves the walking speed, "Airbon" stops walking (the sender has
	/// already lifted the body).
	/// </summary>
	public void ChangeStatus (ArrayList arrStatus) {
		string Status = (string)arrStatus[0];
		float Second = (float)arrStatus[1];

		switch (Status) {
			case "Slow":
				StopCoroutine("IE_Slow");
				StartCoroutine("IE_Slow", Second);
				break;
			case "Airbon":
				StopCoroutine("IE_Airbon");
				StartCoroutine("IE_Airbon", Second);
				break;
		}
	}

	IEnumerator IE_Slow (float Second) {
		// A second slow only extends the time, so the speed is halved once.
		if (Slow_YN.Equals("N")) {
			Slow_YN = "Y";
			MoveSpeed = MoveSpeed * 0.5f;
		}
		yield return new WaitForSeconds(Second);
		MoveSpeed = MoveSpeed * 2f;
		Slow_YN = "N";
	}

	IEnumerator IE_Airbon (float Second) {
		Airbon_YN = "Y";
		yield return new WaitForSeconds(Second);
		Airbon_YN = "N";
	}
}
