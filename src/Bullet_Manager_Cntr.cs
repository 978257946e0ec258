/*
 * Spawns pooled slime bullets and bombs from a positional ArrayList and returns them to their pool
 * after a fixed lifetime. CallBullet starts IE_CallBullet, which reads the arguments and pops an
 * inactive object from StackSlimeBullet or StackSlimeBomb, instantiating the type's prefab when
 * the stack is empty. It copies damage and physics values onto the object's Bullet_Ctrl or
 * Bomb_Cntr and activates it. After 1 s for bullets or 5 s for bombs, it passes the type and
 * object to UncallBullet, which deactivates the object and pushes it back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Bullet_Manager_Cntr : MonoBehaviour
{
	GameObject Sound_Manager;

	/// <summary>
	/// Inactive objects shared by the gun, turret and shotgun types.
	/// </summary>
	Stack StackSlimeBullet = new Stack ();
	/// <summary>
	/// Inactive objects shared by all seven bomb types.
	/// </summary>
	Stack StackSlimeBomb = new Stack ();
	ArrayList arr = new ArrayList();

	void Start ()
	{
		Sound_Manager = GameObject.Find ("Sound_Manager");
	}

	/// <summary>
	/// Expected slots are: 0 type string, 1 Vector3 position, 2 damage, 3 and 4 physics values as
	/// floats, then optional 5 Vector3 scale, 6 float range and 7 name. Values are unboxed with
	/// exact casts, so an int stored where a float belongs throws InvalidCastException.
	/// </summary>
	public void CallBullet (ArrayList arrCallBullet)
	{
		StartCoroutine ("IE_CallBullet", arrCallBullet);
	}

	IEnumerator IE_CallBullet (ArrayList arrCallBullet)
	{
		string Type = (string)arrCallBullet [0];
		Vector3 Bullet_Position = (Vector3)arrCallBullet [1];
		float Damage = (float)arrCallBullet [2];
		float PhysicsX = (float)arrCallBullet [3];
		float PhysicsY = (float)arrCallBullet [4];
		// The object name defaults to the type string unless slot 7 overrides it.
		string BulletName = arrCallBullet [0].ToString ();
		Vector3 BulletScale;
		// Optional slots are read by position, so giving slot 6 requires slot 5 as well.
		if (arrCallBullet.Count > 5)
		{
			BulletScale = (Vector3)arrCallBullet [5];
		}
		else
		{
			// The default scale and the range below are applied only by the bomb cases.
			BulletScale = new Vector3 (0.5F, 0.5F, 0);
		}
		float BulletRange;
		if (arrCallBullet.Count > 6)
		{
			BulletRange = (float)arrCallBullet [6];
		}
		else
		{
			BulletRange = 5.0F;
		}
		if (arrCallBullet.Count > 7)
		{
			BulletName = arrCallBullet [7].ToString ();
		}

		ArrayList arrUnCallBullet = new ArrayList ();
		GameObject bullet;
		Bullet_Ctrl BC;
		Bomb_Cntr BOC;
		
		switch (Type)
		{
		case "SlimeBullet_Gun":
			// A pooled bullet is reused when available; otherwise a new one is loaded from the
			// Resources prefab.
			if (StackSlimeBullet.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bullet"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBullet.Pop ();
			}
			// Name, position and component values are set while the object is still inactive,
			// before SetActive shows it.
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			BC = bullet.GetComponent<Bullet_Ctrl> ();
			BC.BulletDamage = Damage;
			BC.PhysicsX = PhysicsX;
			BC.PhysicsY = PhysicsY;
			bullet.SetActive (true);

			// The gun plays its sound through the sound manager; the turret case plays its own
			// clip and the shotgun case none.
			arr.Clear();
			arr.Add("Sound_Gun");
			Sound_Manager.SendMessage ("CallClip", arr);

			// The bullet stays out for 1 s whatever it hits, then goes back to the pool.
			yield return new WaitForSeconds (1F);

			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Turret":
			if (StackSlimeBullet.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bullet"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBullet.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			BC = bullet.GetComponent<Bullet_Ctrl> ();
			BC.BulletDamage = Damage;
			BC.PhysicsX = PhysicsX;
			BC.PhysicsY = PhysicsY;
			bullet.SetActive (true);
			
			arr.Clear();
			arr.Add("Sound_Turret");
			Sound_Manager.SendMessage ("CallClip", arr);

			yield return new WaitForSeconds (1F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		// The bomb variants differ only in prefab path; unlike bullets they take scale and range
		// and stay out for 5 s.
		case "SlimeBullet_Bomb":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			// Damage goes into Bomb_Cntr's Damge field.
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);

			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_1":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_1"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_2":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_2"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_3":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_3"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_4":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_4"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_5":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_5"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		case "SlimeBullet_Bomb_6":
			if (StackSlimeBomb.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bomb_6"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBomb.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			bullet.transform.localScale = BulletScale;
			BOC = bullet.GetComponent<Bomb_Cntr> ();
			BOC.Damge = Damage;
			BOC.PhysicsX = PhysicsX;
			BOC.PhysicsY = PhysicsY;
			BOC.Bomb_Range = BulletRange;
			bullet.SetActive (true);
			
			yield return new WaitForSeconds (5F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		// Shotgun pellets use the same pool and prefab as the gun.
		case "SlimeBullet_Shotgun":
			if (StackSlimeBullet.Count < 1)
			{
				bullet = (GameObject)Instantiate (Resources.Load ("Prefab/Slimes/Bullet"));
			}
			else
			{
				bullet = (GameObject)StackSlimeBullet.Pop ();
			}
			bullet.name = BulletName;
			bullet.transform.position = Bullet_Position;
			BC = bullet.GetComponent<Bullet_Ctrl> ();
			BC.BulletDamage = Damage;
			BC.PhysicsX = PhysicsX;
			BC.PhysicsY = PhysicsY;
			bullet.SetActive (true);

			yield return new WaitForSeconds (1F);
			
			arrUnCallBullet.Clear ();
			arrUnCallBullet.Add (Type);
			arrUnCallBullet.Add (bullet);
			UncallBullet (arrUnCallBullet);
		break;
		}
		// An unrecognised type reaches here directly and nothing is spawned.
		yield return new WaitForSeconds (0);
	}

	/// <summary>
	/// Slot 0 is the type and slot 1 the object; bullet types return to the bullet pool,
	/// bomb types to the bomb pool.
	/// </summary>
	public void UncallBullet (ArrayList arrUnCallBullet)
	{
		string Type = (string)arrUnCallBullet [0];
		GameObject Owner_Object = (GameObject)arrUnCallBullet [1];
		
		// An unknown type leaves the object active and out of both pools.
		switch (Type)
		{
		case "SlimeBullet_Gun":
			Owner_Object.SetActive (false);
			StackSlimeBullet.Push (Owner_Object);
			break;
		case "SlimeBullet_Turret":
			Owner_Object.SetActive (false);
			StackSlimeBullet.Push (Owner_Object);
			break;
		case "SlimeBullet_Bomb":
		case "SlimeBullet_Bomb_1":
		case "SlimeBullet_Bomb_2":
		case "SlimeBullet_Bomb_3":
		case "SlimeBullet_Bomb_4":
		case "SlimeBullet_Bomb_5":
		case "SlimeBullet_Bomb_6":
			// Renderer, collider and rotation are turned back on and the body woken before
			// deactivation, so a bomb taken from the pool starts visible, colliding and free to
			// rotate.
			Owner_Object.GetComponent<SpriteRenderer> ().enabled = true;
			Owner_Object.GetComponent<Rigidbody2D>().WakeUp();
			Owner_Object.GetComponent<Rigidbody2D>().freezeRotation  = false;
			Owner_Object.GetComponent<Collider2D>().enabled = true;
			Owner_Object.SetActive (false);
			StackSlimeBomb.Push (Owner_Object);
			break;
		case "SlimeBullet_Shotgun":
			Owner_Object.SetActive (false);
			StackSlimeBullet.Push (Owner_Object);
			break;
		}
	}
}
