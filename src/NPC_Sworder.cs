/*
 * Controls a sword NPC. Awake caches the Sword, its Sword_Cntr and Sword_Shield child, the body's
 * Sworder_Cntr and the life and sword sliders. Action_YN runs IE_NPCAttack, which every 0.1 s
 * tells Sworder_Cntr through RotateAndStop whether to spin the sword. An air strike keeps the
 * sword spinning regardless of enemy distance, and the sword bar shows the sword's own HP.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Sworder : NPC_Class {
	private GameObject Sword_Shield;
	private Sword_Cntr SWORDC;
	private GameObject Sword;
	private Sworder_Cntr SRC;

	private Slider Lifebar;
	private Slider Swordbar;

	// Use this for initialization
	void Awake() {
		Common_Awake ();

		Sword = transform.FindChild ("Sword").gameObject;
		SWORDC = Sword.GetComponent<Sword_Cntr>(); //칼 
		SRC = gameObject.GetComponent<Sworder_Cntr>();
		Sword_Shield = Sword.transform.FindChild ("Sword_Shield").gameObject;

		Lifebar = Slime_Default.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Swordbar = Slime_Default.transform.FindChild ("Swordbar").GetComponent<Slider> ();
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
			StartCoroutine ("IE_NPCAttack");
		} else if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y")) {
			StartCoroutine ("IE_NPCAttack");
		}else{
			StopCoroutine ("IE_NPCAttack");
			// Once the loop stops, nothing else updates the rotation, so "N" halts it here.
			SRC.RotateAndStop("N");
		}
	}
	IEnumerator IE_NPCAttack() {
		while(true){
			// A strike overrides EnemyNear on each tick, forcing "Y".
			if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y")) {
				SRC.RotateAndStop("Y");
			}else{
				SRC.RotateAndStop(EnemyNear);
			}

			yield return new WaitForSeconds(0.1f);
		}
	}
	//##################### SliderBar
	public override void setSliderBar() {
		Lifebar.maxValue = SRC.HP_Max;
		Lifebar.value = SRC.HP ;

		// Max before value so the Slider clamps against the new range.
		Swordbar.maxValue = SWORDC.HP_Max;
		Swordbar.value = SWORDC.HP;
	}
}
