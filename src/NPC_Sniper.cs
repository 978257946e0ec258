/*
 * Implements a sniper NPC's hitscan shot. IE_Shot, toggled by Action_YN, fires every 0.1 s while
 * an enemy is near and the Snipergun_Cntr has bullets, casting a 2D ray from Bullet_Point toward
 * Target_Point. On a hit it damages the target and sends messages to the animation, blood,
 * bullet-line, camera and sound managers, reusing arr and HT for their arguments. Each shot
 * decrements the gun's bullet count, and the reload starts at zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class NPC_Sniper : NPC_Class {
	int layerMask; //Ray 쓸때 layer 무시 하도록 int 값


	//##############################################################

	[HideInInspector]
	public GameObject Snipergun;
	[HideInInspector]
	public Snipergun_Cntr S_SCC;
	[HideInInspector]
	public Sniper_Cntr S_SC;

	private Slider Lifebar;
	private Slider Bulletbar;

	/// <summary>
	/// Ray length in world units; also sets the tracer's end point when nothing is hit.
	/// </summary>
	private int ShotRange = 2000;

	/// <summary>
	/// Shared argument list for SendMessage calls; it is cleared before each use because each
	/// manager receives the whole list as one object.
	/// </summary>
	private ArrayList arr = new ArrayList();

	private GameObject Bullet_Point;
	private GameObject Target_Point;

	/// <summary>
	/// Half-width of the random offset applied to the point used for the aiming direction.
	/// </summary>
	private float RandomAmount = 0.1f;

	// Use this for initialization
	void Awake() {
		Common_Awake ();

		Snipergun = transform.FindChild ("Snipergun").gameObject;
		S_SCC = Snipergun.GetComponent<Snipergun_Cntr>();
		S_SC = gameObject.GetComponent<Sniper_Cntr>();
		
		Lifebar = Slime_Default.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Bulletbar = Slime_Default.transform.FindChild ("Bulletbar").GetComponent<Slider> ();

		Bullet_Point = Snipergun.transform.FindChild ("Bullet_Point").gameObject;
		Target_Point = Snipergun.transform.FindChild ("Target_Point").gameObject;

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
		Snipergun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
		Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
	}
	//##################### 액션 YN
	public void Action_YN(string Type) {
		if(Type.Equals("Y")){
			StartCoroutine ("IE_Shot");
		}else{
			StopCoroutine ("IE_Shot");
		}
	}
	IEnumerator IE_Shot() {
		while(true){

			if(EnemyNear.Equals("Y") && S_SCC.Bullet_Count > 0){
				layerMask = Common.GetLayerMask("Slime_Line_Gun");

				//Unit Length 가 1이 되도록 정규화합니다.
				float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
				float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);
				// The jitter moves only the point the direction is computed from; the ray still
				// starts at Bullet_Point. With Target_Point 10 units away, a 0.1 sideways offset
				// tilts the ray by about 0.01 rad.
				Vector2 RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY, 0))).normalized;
				RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection, ShotRange, layerMask);

				if(hit){
					if(hit.transform.gameObject.tag.Equals("Enemy")){
						
						// The shooter's own tag chooses the message: a Party member sends Hurt,
						// any other sends HurtWithoutCombo.
						if(tag.Equals("Party")){ //플레이어는 Hurt
							hit.transform.gameObject.SendMessage("Hurt", S_SCC.Gun_Damage);
						}else{ //적은 Hit
							hit.transform.gameObject.SendMessage("HurtWithoutCombo",S_SCC.Gun_Damage );
						}

						arr.Clear();
						arr.Add("Ani_Blood_001");
						arr.Add((Vector3)hit.point);
						Ani_Manager.SendMessage("CallAni",arr);
						//파티클 대신 피 분수 붙이기
						arr.Clear();
						arr.Add("001");
						arr.Add((Vector3)hit.point);
						// The blood is scaled by the inverse of the hit object's x scale on both
						// axes, e.g. localScale.x 2 gives 0.5.
						arr.Add(new Vector3(1f/hit.transform.localScale.x, 1f/hit.transform.localScale.x, 0));
						arr.Add(transform.eulerAngles);
						arr.Add(hit.transform.gameObject);
						Blood_Manager.SendMessage("Make_Blood",arr);

					}
					// Shield hits are checked apart from the Enemy branch; the shield receives
					// both Defend_Enemy_Bullet and Hurt.
					if(hit.transform.gameObject.tag.Equals("Enemy_Shield")){
						hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
						hit.transform.gameObject.transform.SendMessage("Hurt", S_SCC.Gun_Damage);

						arr.Clear();
						arr.Add("Ani_DefenceByShield");
						arr.Add((Vector3)hit.point);
						arr.Add(new Vector3(1.5f, 1.5f, 0));
						Ani_Manager.SendMessage("CallAni",arr);
					}
					//벽 Reflect Layer 에 맞았는지 체크 
					if(hit.transform.gameObject.layer == 31){ //ricochet, 튕기는
						arr.Clear();
						arr.Add("Ani_ricochet");
						arr.Add((Vector3)hit.point);
						Ani_Manager.SendMessage("CallAni",arr);
					}

					//######################################################### 총알 이펙트 표시 Hit 
					HT.Clear();
					HT.Add("Type", "Gunner_Gun_Line");
					HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
					BulletLine_Manager.SendMessage("CallLine",HT);
				}else{
					//######################################################### 총알 이펙트 표시 Not
					HT.Clear();
					HT.Add("Type", "Gunner_Gun_Line");
					HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
					// With no hit, the tracer extends the full ShotRange along the ray direction.
					HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + (RayDirection.x * ShotRange), Bullet_Point.transform.position.y + (RayDirection.y * ShotRange), -10));
					BulletLine_Manager.SendMessage("CallLine",HT);
				}
				//############################################################ 카메라 흔들기!! 강하니 약하니?
				HT.Clear();
				HT.Add("time", 0.05f);
				HT.Add("power", 0.05f);
				Main_Camera.SendMessage("ShakeCameraAmount", HT);
				


				//효과음
				arr.Clear();
				arr.Add("Sound_SniperShot");
				Sound_Manager.SendMessage("CallClip",arr);

				S_SCC.FireAnimationShowOneTime(); //파티클 Fire


				// Together with the Bullet_Count > 0 gate above, no shot fires after the count
				// reaches zero until it becomes positive again.
				S_SCC.Bullet_Count--;
				if(S_SCC.Bullet_Count == 0){
					S_SCC.StartCoroutine("Reload");
					S_SCC.Reloading_YN = "Y";
				}
			}

			yield return new WaitForSeconds(0.1f);
		}
	}
	//##################### SliderBar
	public override void setSliderBar() {
		Lifebar.maxValue = S_SC.HP_Max;
		Lifebar.value = S_SC.HP ;

		// Max before value so the ammo Slider clamps against the new range.
		Bulletbar.maxValue = S_SCC.Bullet_Count_Max;
		Bulletbar.value = S_SCC.Bullet_Count;
	}
}
