/*
 * Drives a turret NPC through a flag on Turreter_Cntr. Action_YN widens the Turret_Cntr spread and
 * starts IE_Shot. Each 0.1 s, IE_Shot either mirrors EnemyNear into Turret_Fire_YN or, during an
 * air strike, schedules DefenceShot_NPC to raise the flag 1.5 s later. Stopping cancels the loop
 * and any pending defence shots, then lowers the flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Turreter : NPC_Class {
    //########################################################################

    [HideInInspector]
	public GameObject Turret;
	[HideInInspector]
	public Turret_Cntr TC;
	[HideInInspector]
	public Turreter_Cntr TRTC;

	private Slider Lifebar;
	private Slider Bulletbar;

	// Use this for initialization
	void Awake() {
		Common_Awake ();

		Turret = transform.FindChild ("Turret").gameObject;
		TC = Turret.GetComponent<Turret_Cntr>();
		TRTC = gameObject.GetComponent<Turreter_Cntr>();

		Lifebar = Slime_Default.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Bulletbar = Slime_Default.transform.FindChild ("Bulletbar").GetComponent<Slider> ();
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
		Turret.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
		//슬라임의 레이어 순서가 맨 뒤
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime; 
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
            // The spread is computed from the base value each time rather than compounded; a base
            // of 0.1 becomes 0.25.
            TC.RandomAmount = TC.Orgin_RandomAmount * 2.5f;
			StartCoroutine ("IE_Shot");
		} else if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y")){
			TC.RandomAmount = TC.Orgin_RandomAmount * 2.5f;
			StartCoroutine ("IE_Shot");
		} else {
			StopCoroutine ("IE_Shot");
			// Clears every queued DefenceShot_NPC; otherwise they would raise the flag again after
			// it is lowered below.
			CancelInvoke ("DefenceShot_NPC");
			TRTC.Turret_Fire_YN = "N";
		}
	}
	IEnumerator IE_Shot() { 
		while(true){
			if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y")){
				// A new Invoke is queued on each tick, so during a strike about 15 are pending at
				// once and the flag stays "Y" from 1.5 s onward.
				Invoke("DefenceShot_NPC", 1.5f);
			}else{
				TRTC.Turret_Fire_YN = EnemyNear;
			}

			yield return new WaitForSeconds(0.1f);
		}
	}

	public void DefenceShot_NPC() {
		TRTC.Turret_Fire_YN = "Y";
	}
	//##################### SliderBar
	public override void setSliderBar() {
		Lifebar.maxValue = TRTC.HP_Max;
		Lifebar.value = TRTC.HP ;

		// Max before value so the ammo Slider clamps against the new range.
		Bulletbar.maxValue = TC.Bullet_Count_Max;
		Bulletbar.value = TC.Bullet_Count;
	}
}
