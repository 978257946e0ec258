/*
 * Drives a red archer NPC. Awake caches the bow's Bow_Cntr, the body's RedArcher_Cntr and the life
 * and bullet sliders under Slime_Default. Update advances a wind-shot timer. Action_YN starts or
 * stops a 0.1-second loop that copies EnemyNear into the archer's fire flag. While the air-strike
 * manager reports a strike, that loop also schedules a wind shot once the timer reaches the
 * archer's WindArrowDelay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_RedArcher : NPC_Class {
    private AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;

	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Bow_Cntr BWC; //활 총알장전 스크립트
	[HideInInspector]
	public RedArcher_Cntr REDARCHC; //몬스터 레드아쳐 스크립트

	private Slider Lifebar;
	private Slider Bulletbar;

	/// <summary>
	/// Seconds since the last wind shot was scheduled; it grows in Update and is reset only in
	/// IE_NPCAttack.
	/// </summary>
	private float WindShotTime;
	

	void Awake() {
		Common_Awake();

        AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>();

		Gun = transform.FindChild ("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr>();
        REDARCHC = gameObject.GetComponent<RedArcher_Cntr>();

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

		WindShotTime = WindShotTime + Time.deltaTime;
	}

	public override void LayerOrderSetting() {
		Gun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
		REDARCHC.Gun_Fire_YN = "Y";
		StartCoroutine ("IE_NPCAttack");
		}else{
		REDARCHC.Gun_Fire_YN = "N";
		StopCoroutine ("IE_NPCAttack");
		}
	}
	IEnumerator IE_NPCAttack() {
		while(true){

			// The "Y" set in Action_YN lasts only until this first tick, after which firing
			// follows EnemyNear.
			REDARCHC.Gun_Fire_YN = EnemyNear;

			yield return new WaitForSeconds(0.1f); //오차막기용 -_-;

			// Example: delay 5, strike "Y", timer 5.2 gives WindArrowTime 5.2 and a wind shot 1.5
			// s later, and the timer drops to 0, so the next shot needs another 5 s.
			if(AIRSTRIKERMANAGERC.Enemy_Strike_Doing_YN.Equals("Y") && WindShotTime >= REDARCHC.WindArrowDelay){
				REDARCHC.WindArrowTime = WindShotTime;
				Invoke("WindShot_NPC", 1.5f);

				WindShotTime = 0;

			}
		}
	}
	public void WindShot_NPC() {
		REDARCHC.WindShot();
	}
	//##################### SliderBar
    public override void setSliderBar() {
		// Max is set before value because a Slider clamps value to its current range.
		Lifebar.maxValue = REDARCHC.HP_Max;
		Lifebar.value = REDARCHC.HP;

		Bulletbar.maxValue = BWC.Bullet_Count_Max;
		Bulletbar.value = BWC.Bullet_Count;
	}
}
