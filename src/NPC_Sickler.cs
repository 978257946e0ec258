/*
 * Runs a sickle NPC's melee loop. Awake caches the sword's Sickle_Cntr, the body's Sickler_Cntr
 * and the life and rage sliders. Action_YN toggles IE_NPCAttack, which every 0.5 s picks between a
 * rage throw and a charged swing. Rage, HP and attack timing all live on Sickler_Cntr; this class
 * holds only references.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Sickler : NPC_Class {
	private Sickle_Cntr SICKC;
	private GameObject Sword;
	private Sickler_Cntr SICKCERC;

	private Slider Lifebar;
	private Slider Ragebar;

	// Use this for initialization
	void Awake() {
		Common_Awake ();

		Sword = transform.Find ("Sword").gameObject;
		SICKC = Sword.GetComponent<Sickle_Cntr> (); //낫 
		SICKCERC = gameObject.GetComponent<Sickler_Cntr> ();

		Lifebar = Slime_Default.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Ragebar = Slime_Default.transform.FindChild ("Ragebar").GetComponent<Slider> ();
	}
	// Use this for initialization
	void Start () {
		Common_Start();
	}
	// Update is called once per frame
	void Update () {
		Common_Update ();

	}
	//레이어 순서 결정
	public override void LayerOrderSetting() {
		Sword.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon; 
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
            StartCoroutine("IE_NPCAttack");
        }else{
            StopCoroutine("IE_NPCAttack");
        }
	}
	IEnumerator IE_NPCAttack() {
		while(true){
			// The turn is skipped while a rage attack runs, so a swing never starts on top of it.
			if(EnemyNear.Equals("Y") && SICKCERC.RageAttackDoing_YN.Equals("N")){
				if(SICKCERC.Rage >= 100f){
					// At 100 rage or more the throw starts on Sickler_Cntr itself, so stopping
					// IE_NPCAttack here does not stop the throw.
					SICKCERC.StartCoroutine("IE_SickleThrow");
				}else{
					SICKCERC.ChargeSword();
					// Waits out the charge before swinging; with a 1 s charge, one full cycle
					// including the 0.5 s wait takes 1.5 s.
					yield return new WaitForSeconds(SICKCERC.TotalSwordChargeTime);
					SICKCERC.SwordAttack();
				}
			}

			yield return new WaitForSeconds(0.5f);
		}
	}
	//##################### SliderBar
	public override void setSliderBar() {
		Lifebar.maxValue = SICKCERC.HP_Max;
		Lifebar.value = SICKCERC.HP ;

		// Max before value so the rage Slider clamps against the new range.
		Ragebar.maxValue = SICKCERC.Rage_Max;
		Ragebar.value = SICKCERC.Rage;
	}
}
