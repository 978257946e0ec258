/*
 * Explodes a bomb attached as a child of a target. It plays an effect scaled by its own scale and
 * its parent's scale, a sound and a camera shake, then damages the parent according to the
 * parent's tag. Finally it deactivates itself.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections;

public class Dot2_Bomb_Cntr : MonoBehaviour {
	GameObject Manager;
	GameObject Main_Camera;
	GameObject Blood_Manager;
	GameObject Ani_Manager;
	GameObject Sound_Manager;

	[HideInInspector] public float Damage;
	// The hunter's names; Dot_Bomb_Cntr (the ninja's bomb) overrides them.
	protected virtual string Explo_Name { get { return "Ani_Dot2_Explo"; } }
	protected virtual void AddStageDamage (float Damage) { Data_Manager_Cntr.StageDamage_Hunter += Damage; }

 	Hashtable HT = new Hashtable() ;
	ArrayList arr = new ArrayList();
	
	void Awake(){
		Manager   			  	= GameObject.Find("Manager");
   		Main_Camera			    = GameObject.Find("Main_Camera").gameObject;
		Blood_Manager			= Manager.transform.FindChild("Blood_Manager").gameObject;
		Ani_Manager				= Manager.transform.FindChild("Ani_Manager").gameObject;
		Sound_Manager			= Manager.transform.FindChild("Sound_Manager").gameObject;
	}

	public void Explosion (){
		arr.Clear ();
		arr.Add (Explo_Name);
		arr.Add (transform.position+new Vector3(0,0,0));
		// The effect scale is 0.2 times the bomb's x scale times the parent's x scale. For
		// example, scales of 1 and 2 give 0.4.
		arr.Add (new Vector3 (0.2f, 0.2f, 0.2f)*transform.localScale.x*transform.parent.localScale.x);
		Ani_Manager.SendMessage ("CallAni", arr);

		arr.Clear();
		arr.Add("Sound_Missile_Hit");
		Sound_Manager.SendMessage ("CallClip", arr);

		HT.Clear ();
		HT.Add ("time", 0.1f);
		HT.Add ("power", 1.0f);
		// A name without "NPC" counts as the player's bomb. Only the player's bomb requests camera
		// shake and counts stage damage.
		if (name.IndexOf ("NPC") == -1) {
			HT.Add ("CameraShake_YN", "Y");
		}
		Main_Camera.SendMessage ("ShakeCameraAmount", HT);

		if (transform.parent.gameObject.tag == "Enemy_Shield") {
			// Shield-tagged parents always take double damage. Enemies take double damage with
			// combo from the player's bomb, and single damage without combo from an NPC's bomb.
			transform.parent.SendMessage ("Hurt", Damage*2);
		} else if (transform.parent.gameObject.tag == "Enemy") {
			// Turning off isKinematic hands the enemy's body back to physics.
			transform.parent.gameObject.GetComponent<Rigidbody2D> ().isKinematic = false;
			if (name.IndexOf ("NPC") == -1) {
				AddStageDamage (Damage*2);
				transform.parent.SendMessage ("Hurt", Damage*2);
			} else {
				transform.parent.SendMessage ("HurtWithoutCombo", Damage);
			}
		}

		gameObject.SetActive (false);
	}
}
