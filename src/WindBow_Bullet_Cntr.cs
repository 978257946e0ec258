/*
 * Holds the MissileDamage of a wind-bow projectile, which a child Wind_Shield_Cntr reads when it
 * hits enemies. Awake only looks up manager objects by name, and the damage is assigned from
 * outside.
 */
using UnityEngine;
using System.Collections;

public class WindBow_Bullet_Cntr : MonoBehaviour 
{
	private GameObject Ani_Manager;
	private GameObject Missile_Manager;
	private GameObject Sound_Manager;
	private GameObject Blood_Manager;
	
	private SpriteRenderer SpriteRen;
	
	[HideInInspector]
	public float MissileDamage;

	public AudioSource Sound;
	
	private Rigidbody2D Rigid;

	private ArrayList Arr_Ani = new ArrayList ();
	private ArrayList arrUnCallBullet = new ArrayList ();
	private ArrayList arr = new ArrayList ();
	
	void Awake()
	{
		Ani_Manager = GameObject.Find("Ani_Manager");
		Missile_Manager = GameObject.Find("Missile_Manager");
		Sound_Manager = GameObject.Find("Sound_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");
	}
}
