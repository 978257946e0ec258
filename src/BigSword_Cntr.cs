/*
 * Keeps a sword floating beside its owner's slime body. Awake caches the parent object and its
 * Slime_Default child. OnEnable then starts a coroutine that places the sword at Sword_Distance
 * plus a vertical wobble of up to ±0.1, scaled by the parent's x-scale. Die destroys the sword's
 * GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BigSword_Cntr : MonoBehaviour {
	private GameObject Sound_Manager;
	public Vector3 Sword_Distance;
	public GameObject Slime;

	public GameObject BigSworder;
	private BigSworder_Cntr BIGSRC;

	private AudioSource Audio;
	private GameObject SendDamageEnemy;

	public float Damage;
	public Vector2 Sword_Range;

	private GameObject Ani_Manager;
	private float WaveAmount;

	void Awake () {
		Sound_Manager = GameObject.Find ("Sound_Manager");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Audio = gameObject.GetComponent<AudioSource>();
		BigSworder = transform.parent.gameObject;
		BIGSRC = BigSworder.GetComponent<BigSworder_Cntr> ();
		Slime = transform.parent.FindChild ("Slime_Default").gameObject;

		}

	void OnEnable () {
		StartCoroutine ("IE_WaveAmount");
	}

	private float WaveAmountPlus = 0.004f;

	private float WaveAmountWidth = 0.1f;

	IEnumerator IE_WaveAmount () {
		while (true) {
			// The wobble moves 0.4 units per second of frame time and reverses direction at
			// ±WaveAmountWidth.
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;

			if (WaveAmount > WaveAmountWidth) {
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if (WaveAmount < -1 * WaveAmountWidth) {
				WaveAmount = -1 * WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}

			// Scaling by the parent's x-scale mirrors the offset when the owner is flipped.
			transform.position = Slime.transform.position + new Vector3 (Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * BigSworder.transform.localScale.x;

			yield return new WaitForSeconds (0.005f);
		}
	}

	ArrayList Arr_Ani = new ArrayList();

	ArrayList arr = new ArrayList();
	
	public void Die() {
		Destroy(gameObject);
		}

	IEnumerator Reload () {

		yield return new WaitForSeconds (0);
	}
}
