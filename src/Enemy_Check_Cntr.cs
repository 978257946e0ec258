using UnityEngine;
using System.Collections;

/// <summary>
/// The auto-aim on Slime_Default/Enemy_Check of the Gunner, AirStriker, Shotgunner and Sniper. It
/// takes an "Enemy" inside its trigger circle as TargetEnemy and, while LookingEnemy_YN is "Y",
/// turns the slime's weapon ("Gun" or "Snipergun") toward it, as Enemy_Gun_Cntr aims at slimes.
/// The weapons set LookingEnemy_YN to "N" around each recoil kick.
/// </summary>
public class Enemy_Check_Cntr : MonoBehaviour {

	[HideInInspector]
	public GameObject TargetEnemy;
	[HideInInspector]
	public string LookingEnemy_YN = "Y";

	private GameObject Slime;
	private GameObject Weapon;
	private CircleCollider2D CircleColl;

	void Awake () {
		CircleColl = GetComponent<CircleCollider2D>();
		Slime = transform.parent.parent.gameObject;
	}

	void OnEnable () {
		TargetEnemy = null;
	}

	void Update () {
		if (LookingEnemy_YN == "Y") {
			LookEnemy ();
		}
	}

	public void LookEnemy () {
		if (TargetEnemy != null) {
			if (TargetEnemy.activeInHierarchy) {
				// The weapon is looked up when first needed, after Slime_Class has renamed it.
				if (Weapon == null) {
					for (int i = 0; i < Slime.transform.childCount; i++) {
						if (Slime.transform.GetChild (i).name.Equals ("Gun") || Slime.transform.GetChild (i).name.Equals ("Snipergun")) {
							Weapon = Slime.transform.GetChild (i).gameObject;
						}
					}
				}

				if (Weapon != null) {
					// A mirrored slime (negative x scale) mirrors its weapon's local frame too.
					Vector2 LookDir = TargetEnemy.transform.position - Weapon.transform.position;
					float RotZ = Mathf.Atan2 (LookDir.y, LookDir.x * Slime.transform.localScale.x) * Mathf.Rad2Deg;
					Weapon.transform.localRotation = Quaternion.Euler (0f, 0f, RotZ);
				}

				CheckTargetEnemyDistance ();
			} else {
				TargetEnemy = null;
			}
		}
	}

	void OnTriggerStay2D (Collider2D coll) {
		if (coll.tag.Equals ("Enemy")) {
			if (TargetEnemy == null) {
				float distance = Vector2.Distance (coll.transform.position, CircleColl.transform.position + (Vector3)CircleColl.offset);

				if (distance < CircleColl.radius) {
					TargetEnemy = coll.gameObject;
				}
			}
		}
	}

	void CheckTargetEnemyDistance () {
		if (TargetEnemy != null) {
			float distance = Vector2.Distance (TargetEnemy.transform.position, CircleColl.transform.position + (Vector3)CircleColl.offset);

			if (distance > CircleColl.radius) {
				TargetEnemy = null;
			}
		}
	}
}
