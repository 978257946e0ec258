using UnityEngine;
using System.Collections;

/// <summary>
/// The shield a shield-bearing enemy (+2000 types) holds in front of its body, tagged
/// "Enemy_Shield". It takes the hits aimed at the body until its HP drops below zero, then breaks
/// and leaves the body open.
/// </summary>
public class Enemy_Shield_Cntr : MonoBehaviour {

	GameObject Sound_Manager;
	GameObject Ani_Manager;

	public float HP_Max = 100;
	public float HP = 100;

	ArrayList arr = new ArrayList();

	void Awake () {
		Sound_Manager = GameObject.Find("Sound_Manager");
		Ani_Manager = GameObject.Find("Ani_Manager");
	}

	public void Defend_Enemy_Bullet () {
		arr.Clear();
		arr.Add("Sound_ShieldPush");
		Sound_Manager.SendMessage("CallClip", arr);
	}

	public void Defend_Enemy_Sword () {
		arr.Clear();
		arr.Add("Sound_ShieldPush");
		Sound_Manager.SendMessage("CallClip", arr);

		arr.Clear();
		arr.Add("Ani_ShieldPush");
		arr.Add(transform.position);
		Ani_Manager.SendMessage("CallAni", arr);
	}

	public void Hurt (float Damage) {
		HP -= Damage;
		// Strictly below zero, as for the slimes' shield.
		if (HP < 0) {
			Die();
		}
	}

	/// <summary>
	/// The shield is only put away, not destroyed: Enemy_Manager_Cntr raises it again when the
	/// enemy is reused.
	/// </summary>
	public void Die () {
		if (gameObject.activeSelf) {
			arr.Clear();
			arr.Add("Sound_WeaponBreaking");
			Sound_Manager.SendMessage("CallClip", arr);
			gameObject.SetActive(false);
		}
	}
}
