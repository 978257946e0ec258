using UnityEngine;
using System.Collections;

/// <summary>
/// A slime's bullet (Prefab/Slimes/Bullet from Bullet_Manager_Cntr, Prefab/Slimes/BotBullet from
/// Missile_Manager_Cntr). It is launched with PhysicsX/Y and hits enemies as Enemy_Bullet_Cntr
/// hits slimes; the manager takes it back after its lifetime.
/// </summary>
public class Bullet_Ctrl : MonoBehaviour
{
	GameObject Ani_Manager;
	GameObject Blood_Manager;

	[HideInInspector]
	public float BulletDamage;
	[HideInInspector]
	public float PhysicsX;
	[HideInInspector]
	public float PhysicsY;

	ArrayList arr = new ArrayList();

	Rigidbody2D Rigid;

	void Awake()
	{
		Ani_Manager = GameObject.Find("Ani_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");
	}

	void Start()
	{
		Rigid = this.GetComponent<Rigidbody2D>();
		if (Rigid != null)
		{
			// As in Enemy_Bullet_Cntr: a new bullet launches here, after the manager has set
			// PhysicsX/Y; a pooled one launches again from OnEnable.
			Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
		}
	}

	void OnEnable()
	{
		if (Rigid != null)
		{
			Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
		}
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Enemy")
		{
			// Bot and NPC bullets hurt without counting a combo.
			if (name.IndexOf("NPC") == -1 && name.IndexOf("Bot") == -1)
			{
				coll.gameObject.SendMessage("Hurt", BulletDamage);
			}
			else
			{
				coll.gameObject.SendMessage("HurtWithoutCombo", BulletDamage);
			}

			arr.Clear();
			arr.Add("Ani_Blood_001");
			arr.Add(this.transform.position);
			Ani_Manager.SendMessage("CallAni", arr);

			arr.Clear();
			arr.Add("001");
			arr.Add(this.transform.position);
			arr.Add(new Vector3(0.5f / coll.transform.localScale.x, 0.5f / coll.transform.localScale.x, 0));
			arr.Add(this.transform.eulerAngles);
			arr.Add(coll.gameObject);
			Blood_Manager.SendMessage("Make_Blood", arr);

			this.gameObject.SetActive(false);
		}

		if (coll.gameObject.tag == "Enemy_Shield")
		{
			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			coll.gameObject.SendMessage("Hurt", BulletDamage);

			arr.Clear();
			arr.Add("Ani_DefenceByShield");
			arr.Add(this.transform.position);
			arr.Add(new Vector3(1.5f, 1.5f, 0));
			Ani_Manager.SendMessage("CallAni", arr);

			this.gameObject.SetActive(false);
		}

		// Walls.
		if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31)
		{
			this.gameObject.SetActive(false);
			arr.Clear();
			arr.Add("Ani_ricochet");
			arr.Add(this.transform.position);
			Ani_Manager.SendMessage("CallAni", arr);
		}
	}
}
