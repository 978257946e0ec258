/*
 * Handles an enemy projectile's impacts. When its trigger touches an object named Slime_Default or
 * Shield, or one on layer 28 or 31, it requests a camera shake, an explosion animation at its
 * Ani_Position child and a hit sound, then deactivates itself. Slime and shield hits also deal
 * MissileDamage and push the target along x with DOTween. The checks are separate ifs, so an
 * object matching both a name and a layer receives both sets of effects.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Enemy_Missile_Cntr : MonoBehaviour {

	private System.Collections.ArrayList Arr_Ani = new System.Collections.ArrayList();
	private ArrayList arrUnCallBullet = new ArrayList();
	private ArrayList arr = new ArrayList();
	private System.Collections.Hashtable HT = new System.Collections.Hashtable();
	
	private GameObject Main_Camera;
	private GameObject Ani_Manager;
	private GameObject Bullet_Manager;
	private GameObject Sound_Manager;

	private Rigidbody2D Rigid;
	
	[HideInInspector]
	public float MissileDamage;
	[HideInInspector]
	public float KnockBackPower;
	
	public AudioSource Sound;	

	void Awake () {	
		Main_Camera = GameObject.Find("Main_Camera");
		Ani_Manager = GameObject.Find ("Ani_Manager");		
		Bullet_Manager = GameObject.Find ("Bullet_Manager");	
		Sound_Manager = GameObject.Find ("Sound_Manager");
	}

	
	void OnTriggerEnter2D (Collider2D coll) {
		// Matched by object name, not by tag.
		if(coll.gameObject.name.Equals("Slime_Default")){
			HT.Clear();
			HT.Add ("time",0.05f);
			HT.Add ("power",0.5f);
			if(coll.transform.parent.tag.Equals("Party")){
				HT.Add ("CameraShake_YN","Y");
			}
		
			Main_Camera.SendMessage("ShakeCameraAmount",HT);	
			
			
			arr.Clear();
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.FindChild("Ani_Position").transform.position);
			// Explosion size follows the missile's x scale: a scale of 2 gives 2.5 on x and y.
			arr.Add (new Vector3(1.25f * transform.localScale.x, 1.25f * transform.localScale.x,0));
			arr.Add (new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni",arr);
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			
			coll.gameObject.transform.parent.SendMessage ("Hurt", MissileDamage);

			if(coll.gameObject != null){
				// Pushes the slime away from the missile. A slime to its left moves left by
				// KnockBackPower over 0.1 seconds, and one to its right moves right.
				if(coll.transform.position.x < transform.position.x){
					coll.gameObject.transform.DOMoveX(coll.gameObject.transform.position.x - KnockBackPower,0.1f, false);
				}
				else{
					coll.gameObject.transform.DOMoveX(coll.gameObject.transform.position.x + KnockBackPower,0.1f, false);
				}
			}
			
			gameObject.SetActive(false);
		}
		
		if(coll.gameObject.name.Equals("Shield")) {			
			coll.gameObject.SendMessage("Defend_Enemy_Bullet");
			coll.gameObject.transform.SendMessage ("Hurt", MissileDamage);
			// The shield's parent always moves toward negative x over 0.5 seconds, whichever side
			// the missile came from.
			coll.gameObject.transform.parent.DOMoveX(coll.gameObject.transform.parent.position.x - KnockBackPower, 0.5f, false);

			HT.Clear();
			HT.Add ("time",0.05f);
			HT.Add ("power",0.5f);
			if(coll.transform.parent.tag.Equals("Party")){
				HT.Add ("CameraShake_YN","Y");
			}
		
			Main_Camera.SendMessage("ShakeCameraAmount",HT);	
			
			
			arr.Clear();
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.FindChild("Ani_Position").transform.position);
			arr.Add (new Vector3(1.25f * transform.localScale.x, 1.25f * transform.localScale.x,0));
			arr.Add (new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni",arr);
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);
			
			gameObject.SetActive(false);
		}
		
		if(coll.gameObject.layer == 28 || coll.gameObject.layer == 31) {
			// Terrain hits deactivate the missile first and shake at power 0.1, without the Party
			// check.
			gameObject.SetActive(false);
			HT.Clear();
			HT.Add ("time",0.05f);
			HT.Add ("power",0.1f);
		
			Main_Camera.SendMessage("ShakeCameraAmount",HT);	
					
			arr.Clear();
			arr.Add ("Ani_Bazooka_Explo");
			arr.Add (transform.FindChild("Ani_Position").transform.position);
			arr.Add (new Vector3(1.25f * transform.localScale.x, 1.25f * transform.localScale.x,0));
			arr.Add (new Vector3(0,0,0));
			Ani_Manager.SendMessage("CallAni",arr);	
			
			arr.Clear();
			arr.Add("Sound_Missile_Hit");
			Sound_Manager.SendMessage ("CallClip", arr);						
		}
	}
	
	
}
