/*
 * Runs a wizard NPC's spellcasting. Awake caches the Scroll, its Scroll_Cntr, the body's
 * Wizard_Cntr and the life and mana sliders. Action_YN toggles IE_NPCAttack, which casts through
 * Wizard_Cntr while an enemy is near. UsingMagicName carries the chosen spell from one tick to the
 * next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Wizard : NPC_Class {

	private Scroll_Cntr SCROLLC;
    private GameObject Scroll;
    private Wizard_Cntr WIZARDC;

    private Slider Lifebar;
	private Slider Manabar;

	/// <summary>
	/// Starts as Thunder, so the wizard casts thunder until mana falls below 20% of the maximum.
	/// </summary>
	private string UsingMagicName = "Thunder";

	// Use this for initialization
	void Awake() {
		Common_Awake ();

        Scroll = transform.Find ("Scroll").gameObject;
        SCROLLC = Scroll.GetComponent<Scroll_Cntr>(); 
		WIZARDC = gameObject.GetComponent<Wizard_Cntr>();

		Lifebar = Slime_Default.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Manabar = Slime_Default.transform.FindChild ("Manabar").GetComponent<Slider> ();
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
        Scroll.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon; 
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
			StartCoroutine ("IE_NPCAttack");
		}else{
			StopCoroutine ("IE_NPCAttack");
		}
	}
	IEnumerator IE_NPCAttack() {
		while(true){
			if(EnemyNear.Equals("Y")) {
				// Between 20% and 80% of max the previous choice stands. With MP_Max 100, mana
				// falling from 90 through 50 keeps Thunder. Below 20 it switches to ElecBall, and
				// it returns to Thunder only above 80.
				if(WIZARDC.MP > WIZARDC.MP_Max * 0.8f){
					UsingMagicName = "Thunder";
				} else if(WIZARDC.MP < WIZARDC.MP_Max * 0.2f) {
					UsingMagicName = "ElecBall";
				}

				if(UsingMagicName.Equals("Thunder")) {
					WIZARDC.MakeThunder();
				} else if(UsingMagicName.Equals("ElecBall")) {
					WIZARDC.MakeElecBall();
					// Thunder repeats on every 0.05 s tick, while ElecBall adds a 5 s pause after
					// each cast.
					yield return new WaitForSeconds(5f);
				}
			}
			yield return new WaitForSeconds(0.05f);
		}
	}
	//##################### SliderBar
	public override void setSliderBar() {
		Lifebar.maxValue = WIZARDC.HP_Max;
		Lifebar.value = WIZARDC.HP ;

		// Max before value so the mana Slider clamps against the new range.
		Manabar.maxValue = WIZARDC.MP_Max;
		Manabar.value = WIZARDC.MP;
	}
}
