/*
 * Drives an enemy's gun, which sits beside an object named Enemy under the same parent and reads
 * damage and ShotDelay from that object's Enemy_Class. Each frame, Update places the gun at an
 * offset from that enemy and turns it toward the current target unless RandomShot_YN is "Y". It
 * then advances ShotTime and calls Fire while a target is held. Targets are picked up in
 * OnTriggerStay2D and dropped by LookEnemy when they leave the circle collider's radius or become
 * inactive. Shot_Level_1 then either casts a hit-scan ray or asks Missile_Manager for a
 * projectile, depending on Bullet_Type.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Gun_Cntr : MonoBehaviour {

	private int ShotRange = 2000;
	
	
	private GameObject Main_Camera;
	[HideInInspector]
	public GameObject Ani_Manager;
	[HideInInspector]
	public GameObject Blood_Manager;
	[HideInInspector]
	public GameObject BulletLine_Manager;
	[HideInInspector]
	public GameObject TargetEnemy;
	[HideInInspector]
	public GameObject Target_Point;
	[HideInInspector]
	public float ShotTime = 0f;
	[HideInInspector]
	public GameObject Missile_Manager;
	[HideInInspector]
	public GameObject Animation_Fire_Start_Point;
	[HideInInspector]
	public GameObject Bullet_Point;
	/// <summary>
	/// When "Y", the gun stops rotating toward its target and line shots aim at the fixed
	/// Target_Point child instead. A target is still needed before Update calls Fire.
	/// </summary>
	[HideInInspector]
	public string RandomShot_YN = "N";

	public float KnockBackPower;
	public float RandomAmount;
	public Vector3 FireAniScale;
	public Vector2 Gun_Distance;
	private float Damage;
	public Vector3 Bullet_Scale;
	
	[HideInInspector]
	public GameObject Enemy;	
	[HideInInspector]
	public Enemy_Class EC;
	
	private CircleCollider2D CircleColl;
	public string Bullet_Type;

	private int layerMask;
	
	System.Collections.ArrayList arr = new System.Collections.ArrayList();
	System.Collections.Hashtable HT = new System.Collections.Hashtable();
	
	void Awake () {
		Main_Camera = GameObject.Find("Main_Camera");
		Ani_Manager = GameObject.Find ("Ani_Manager");
		Blood_Manager = GameObject.Find("Blood_Manager");
		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		
		CircleColl = gameObject.GetComponent<CircleCollider2D>();
		
		Missile_Manager = GameObject.Find("Missile_Manager").gameObject;
		Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
		
		Bullet_Point = transform.Find("Bullet_Point").gameObject;
		Target_Point = transform.FindChild("Target_Point").gameObject;

		// The Enemy body is a sibling, so this object must have a parent that contains a child
		// named Enemy.
		Enemy = transform.parent.FindChild("Enemy").gameObject;
		EC = Enemy.GetComponent<Enemy_Class>();
		
	    layerMask = Common.GetLayerMask("Enemy_Line_Gun");
	}

	void OnEnable () {
		// Cleared on every enable, so a reactivated gun starts with no target.
		TargetEnemy = null;
	}	

	void Start () {	}
	
	void Update () {
		// Both offsets are multiplied by the enemy's x scale. With Gun_Distance (1, 0.5) and a
		// scale of -1, the gun sits at (-1, -0.5) from the enemy.
		transform.position = new Vector3(Enemy.transform.position.x + Gun_Distance.x * Enemy.transform.localScale.x, Enemy.transform.position.y + Gun_Distance.y * Enemy.transform.localScale.x, 0);
		
		if(RandomShot_YN.Equals("N")) {
			LookEnemy ();	
		}
		
		ShotTime += 1f * Time.deltaTime;

		if(TargetEnemy != null){
			Fire ();
		}
	}
		
	private IEnumerator Shot_Level_1 () {
		// An unmatched Bullet_Type fires nothing, yet Fire has still reset ShotTime.
		switch(Bullet_Type){
			case "Line":
				float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
				float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);
			
				Vector2 RayDirection;
				if(RandomShot_YN.Equals("Y")){
					// Random mode aims at Target_Point, otherwise the gun aims at the target's
					// position. In both cases an offset of up to RandomAmount per axis shifts the
					// aim.
					RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX,RandomAmountY,0))).normalized;
				}
				else{
					RayDirection = (TargetEnemy.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX,RandomAmountY,0))).normalized;
				}
				
				RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y), RayDirection, ShotRange , layerMask);
				
				if (hit) {
					if(hit.transform.gameObject.tag.Equals("Slime_Default")){
						HT.Clear();
						// Shake settings are rebuilt for each hit. CameraShake_YN is added only
						// when the struck slime's parent carries the Party tag.
						HT.Add ("time",0.05f);
						HT.Add ("power",0.05f);
						if(hit.transform.parent.tag.Equals("Party")){
							HT.Add ("CameraShake_YN","Y");
						}
					
						Main_Camera.SendMessage("ShakeCameraAmount",HT);	
						
						
						// Damage comes from the sibling Enemy_Class, not from a field of this gun.
						hit.transform.parent.gameObject.SendMessage ("Hurt",EC.damage);

						arr.Clear();
						arr.Add ("001");
						arr.Add (((Vector3)hit.point));
						arr.Add (new Vector3( 0.5f / hit.transform.parent.localScale.x, 0.5f / hit.transform.parent.localScale.x, 0));
						arr.Add (transform.eulerAngles);
						arr.Add(hit.transform.gameObject);
									
						Blood_Manager.SendMessage("Make_Blood",arr);
					}
				
					if(hit.transform.gameObject.tag.Equals("Shield") || hit.transform.gameObject.tag.Equals("Sword_Shield")){
						HT.Clear();
						HT.Add ("time",0.05f);
						HT.Add ("power",0.05f);
						if(hit.transform.parent.tag.Equals("Party")){
							HT.Add ("CameraShake_YN","Y");
						}
					
						Main_Camera.SendMessage("ShakeCameraAmount",HT);	
						
						hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");
						
						hit.transform.gameObject.transform.SendMessage ("Hurt",EC.damage);
	
						// Shield and Sword_Shield share the damage path and differ only in the
						// animation name and its scale (1.5 versus 1).
						if(hit.transform.gameObject.tag.Equals("Shield")){
							arr.Clear();
							arr.Add ("Ani_DefenceByShield");
							arr.Add (((Vector3)hit.point));
							arr.Add(new Vector3(1.5f, 1.5f, 0));
							
							Ani_Manager.SendMessage("CallAni",arr);
						}
						else if(hit.transform.gameObject.tag.Equals("Sword_Shield")){
							arr.Clear();
							arr.Add ("Ani_DefenceBySword");
							arr.Add (((Vector3)hit.point));
							arr.Add(new Vector3(1f, 1f, 0));
							
							Ani_Manager.SendMessage("CallAni",arr);	
						}

					}
				
					if(hit.transform.gameObject.layer.Equals(31) || hit.transform.gameObject.layer.Equals(28)) {
						arr.Clear();
						arr.Add ("Ani_ricochet");
						arr.Add (((Vector3)hit.point));
						Ani_Manager.SendMessage("CallAni",arr);
					}
								
					HT.Clear();
					HT.Add("Type", "Enemy_Gun_Line");	
					HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y,-10));
					HT.Add("EndPoint",  new Vector3(hit.point.x,hit.point.y,-10));	
					
					BulletLine_Manager.SendMessage("CallLine",HT);
				}
				else{
					HT.Clear();
					HT.Add("Type", "Enemy_Gun_Line");	
					HT.Add("StartPoint",  new Vector3(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y,-10));
					// A miss draws the tracer to the full 2000-unit range along the ray.
					HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + (float)(RayDirection.x * ShotRange), Bullet_Point.transform.position.y + (float)(RayDirection.y *ShotRange),-10));	
					
					BulletLine_Manager.SendMessage("CallLine",HT);
				}										

				// The muzzle splash is sent for every line shot, hit or miss.
				arr.Clear();
				arr.Add ("Ani_splash");
				arr.Add (Animation_Fire_Start_Point.transform.position);
				// Animation scale follows the x scale of the Enemy's parent. A FireAniScale of (1,
				// 1, 0) under a parent scale of -1 becomes (-1, -1, 0).
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				arr.Add (transform.eulerAngles);
				arr.Add(Enemy);
				Ani_Manager.SendMessage ("CallAni",arr);
				break;
				
			case "Bullet":	
				// Projectile requests are ordered lists: prefab name, spawn position, damage, two
				// zeros, scale and rotation.
				arr.Clear();
				arr.Add ("EnemyMissle_Bot_Gun");
				arr.Add (new Vector3(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y,Bullet_Point.transform.position.z));
				arr.Add (EC.damage);
				arr.Add (0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add (transform.eulerAngles);
				Missile_Manager.SendMessage ("CallMissile",arr);
				break;
				
			case "Bazooka" :
				arr.Clear();
				arr.Add ("EnemyMissle_Bot_Bazooka");
				arr.Add (new Vector3(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y,Bullet_Point.transform.position.z));
				arr.Add (EC.damage);
				arr.Add (0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add (transform.eulerAngles);
				// Bazooka appends the knockback power and a "Y" flag after the common fields; Bow
				// appends 0 and "Y".
				arr.Add (KnockBackPower);
				arr.Add ("Y");
				Missile_Manager.SendMessage ("CallMissile",arr);

				arr.Clear();					
				arr.Add ("Ani_launcher");
				arr.Add (Animation_Fire_Start_Point.transform.position);
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				arr.Add (transform.rotation.eulerAngles);
				Ani_Manager.SendMessage ("CallAni",arr);
				break;
				
			case "Bow" :
				arr.Clear();
				arr.Add ("EnemyMissle_Bot_Bow");
				arr.Add (new Vector3(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y,Bullet_Point.transform.position.z));
				arr.Add (EC.damage);
				arr.Add (0f);
				arr.Add(0f);
				arr.Add(Bullet_Scale * Enemy.transform.parent.localScale.x);
				arr.Add (transform.eulerAngles);
				arr.Add (0f);
				arr.Add ("Y");
				Missile_Manager.SendMessage ("CallMissile",arr);
				
				arr.Clear();
				arr.Add ("Ani_DefenceBySword");
				arr.Add (Animation_Fire_Start_Point.transform.position);
				arr.Add (FireAniScale * Enemy.transform.parent.localScale.x);
				Ani_Manager.SendMessage ("CallAni",arr);		
				break;
		}
		
		yield return new WaitForSeconds(0f);
	}
	
	
	public void LookEnemy () {
		if(TargetEnemy != null){
			if(TargetEnemy.active){
				Vector2 LookDir = TargetEnemy.transform.position - transform.position;
	    		// Atan2 gives the angle around z in degrees: a target straight above yields 90,
	    		// and one straight to the left yields 180.
	    		float RotZ = Mathf.Atan2(LookDir.y, LookDir.x) * Mathf.Rad2Deg;
	    		transform.localRotation = Quaternion.Euler(0f, 0f, RotZ);
	    		
	    		// A target outside the radius is dropped here, so Update's Fire check in the same
	    		// frame is skipped.
	    		CheckTargetEnemyDistance();
			}
			else{
				TargetEnemy = null;	
			}
		}
	}
	
	
	public void OnTriggerStay2D (Collider2D coll) {		
		if(coll.tag.Equals("Slime_Default")) {
			// Only the first qualifying slime is taken; while a target is held, others are
			// ignored.
			if(TargetEnemy == null ){
				// Distance is measured to the collider's centre (position plus offset) and
				// compared to its radius value, so touching the trigger's edge is not enough.
				float distance = Vector2.Distance(coll.transform.position,CircleColl.transform.position + (Vector3)CircleColl.offset);
				
				if(distance < CircleColl.radius){
					TargetEnemy = coll.gameObject;
				}
			}
		}
	}
	
	
	public void CheckTargetEnemyDistance (){
		if(TargetEnemy != null){
			float distance = Vector2.Distance(TargetEnemy.transform.position,CircleColl.transform.position + (Vector3)CircleColl.offset);
			
			if(distance > CircleColl.radius){
				TargetEnemy = null;
			}
		}
	}
	
	
	public void Fire () {
		// Runs the coroutine by name once ShotTime exceeds the Enemy_Class delay, then restarts
		// the count from zero.
		if(ShotTime > EC.ShotDelay)	{	
			StartCoroutine("Shot_Level_1");
			ShotTime = 0f;
		}
	}
}
