/*
 * Keeps a weapon object floating beside its parent's Slime_Default, bobbing up and down between
 * fixed bounds in a loop that starts each time the object is enabled. Awake caches the parent
 * controller, and stores the hit area's size, scaled by the weapon's x scale, in Sword_Range. The
 * offset is multiplied by the parent's x scale, so flipping the parent mirrors the weapon to the
 * other side.
 */
using UnityEngine;
using System.Collections;

public class Axe_Cntr : MonoBehaviour {
	GameObject Sword;
	GameObject Damage_Point;


	[HideInInspector]public GameObject Slime_Default;

	[HideInInspector]public GameObject Axer;
	Axer_Cntr AXRC;


	[HideInInspector]public Vector3 Sword_Range;

	public Vector3 Sword_Distance;
	public float Damage;

	/// <summary>
	/// Current vertical offset; it moves by WaveAmountPlus each step and reverses at
	/// ±WaveAmountWidth.
	/// </summary>
	float WaveAmount;
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;

	ArrayList Arr_Ani = new ArrayList ();
	ArrayList arr = new ArrayList ();


	System.Collections.Hashtable HT = new System.Collections.Hashtable ();

	void Awake()
	{
		Axer = transform.parent.gameObject;
		AXRC = Axer.GetComponent<Axer_Cntr> ();

		Slime_Default = transform.parent.FindChild ("Slime_Default").gameObject;

		Sword = gameObject;
		Damage_Point = Sword.transform.FindChild ("Damage_Point").gameObject;
		// Box size times x scale: a size of (2, 1) at scale 0.5 gives (1, 0.5).
		Sword_Range = Damage_Point.GetComponent<BoxCollider2D> ().size * transform.localScale.x;
	}

	void OnEnable()
	{
		// Unity stops coroutines when the object is disabled, so each enable starts the bob
		// afresh.
		StartCoroutine ("IE_WaveAmount");
	}

	IEnumerator IE_WaveAmount()
	{

		while (true) 
		{
			// Moves at 0.4 units per second. At a bound the value is clamped and the direction
			// flips, giving a triangle wave between -0.1 and 0.1.
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100.0f;

			if (WaveAmount > WaveAmountWidth) 
			{
				WaveAmount = WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}
			else if (WaveAmount < -1*WaveAmountWidth)
			{
				WaveAmount = -1*WaveAmountWidth;
				WaveAmountPlus = WaveAmountPlus * -1;
			}

			transform.position = Slime_Default.transform.position + (new Vector3(Sword_Distance.x, Sword_Distance.y+WaveAmount, 0)*Axer.transform.localScale.x);

			yield return new WaitForSeconds (0.005f);
		}

	}



	/// <summary>
	/// Removes only this weapon, not its parent.
	/// </summary>
	public void Die()
	{
		Destroy (this.gameObject);
	}

	IEnumerator Reload()
	{ yield return new WaitForSeconds(0f); }


}
