/*
 * Gives a shotgunner NPC its firing control. Awake caches the gun's Shotgun_Cntr, the body's
 * Shotgunner_Cntr and the life and bullet sliders. Action_YN switches a polling loop on or off,
 * and setSliderBar mirrors HP and ammo into the sliders. No shooting happens here; only the
 * Gun_Fire_YN flag on Shotgunner_Cntr is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Shotgunner : NPC_Class {
    //##############################################################

    [HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Shotgun_Cntr SGC; //Shotgun_raw 에 있는 스크립트
	//스크립트 세팅은 다 SGC 로 입력해주시고 SGC1.스트립트이름.변수이름 식으로는 쓰지않아주시면 감사합니다^^
	
	public Shotgunner_Cntr STGNC; //Shotgun_Raw_2 에 있는 스크립트 
	
    private Slider Lifebar;
    private Slider Bulletbar;

	void Awake() {
		Common_Awake();

		Gun = transform.FindChild ("Gun").gameObject;
        SGC = Gun.GetComponent<Shotgun_Cntr>(); //샷건 스크립트

        STGNC = gameObject.GetComponent<Shotgunner_Cntr>();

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

	public override void LayerOrderSetting() {
		Gun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
            STGNC.Gun_Fire_YN = "Y";
            StartCoroutine ("IE_NPCAttack");
		}else{
            // Stopping forces the flag to "N", since the stopped loop would otherwise leave
            // whatever value it last wrote.
            STGNC.Gun_Fire_YN = "N";
            StopCoroutine ("IE_NPCAttack");
		}
	}
	IEnumerator IE_NPCAttack() {
		while(true){
			// Every 0.1 s the fire flag follows EnemyNear, so the shotgunner fires only while an
			// enemy is near.
			STGNC.Gun_Fire_YN = EnemyNear;

			yield return new WaitForSeconds(0.1f);
		}
	}
	//##################### SliderBar
	public override void setSliderBar() {
		// Max before value so the Slider clamps against the new range.
		Lifebar.maxValue = STGNC.HP_Max;
		Lifebar.value = STGNC.HP ;

		Bulletbar.maxValue = SGC.Bullet_Count_Max;
		Bulletbar.value = SGC.Bullet_Count;
	}
}
