/*
 * A ground enemy that fires an instant hit-scan shot at a fixed aim point whenever its timer
 * passes the ShotDelay it inherits. Update runs the shared ground behaviour, advances ShotTime and
 * calls Fire, which starts the Shot coroutine and resets the timer. Shot casts a jittered ray and
 * sends damage and effect messages to whatever it struck. It then asks BulletLine_Manager to draw
 * the tracer and flashes the muzzle sprite briefly. The arr list and HT table are shared buffers,
 * cleared and refilled before every message.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Ground_Gunner : Enemy_Ground {
	
	private int ShotRange = 2000;
	public Vector3 ShotPoint;
	public float Physics_X;
	public float Physics_Y;
	[HideInInspector]
	public float ShotTime = 0f;
	
	private int layerMask;

	/// <summary>
	/// Half-width of the random offset on each axis, so 0.5 gives offsets anywhere in [-0.5, 0.5].
	/// </summary>
	private float RandomAmount = 0.5f;
	
	private GameObject Animation_Fire_Start_Point;
	private GameObject Enemy_Bullet_Manager;
	
	private System.Collections.ArrayList arr = new System.Collections.ArrayList();
	private System.Collections.Hashtable HT = new System.Collections.Hashtable();

	private GameObject BulletLine_Manager;
	
	private Bullet_Manager_Cntr BMC;
	private GameObject Bullet_Point;
	private GameObject Target_Point;

	void Awake () {
		Enemy_Common_Ground_Awake();

		Bullet_Point = transform.FindChild("Bullet_Point").gameObject;
		Target_Point = transform.FindChild("Target_Point").gameObject;
		Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;

		BulletLine_Manager = GameObject.Find("BulletLine_Manager");
		Enemy_Bullet_Manager = GameObject.Find ("Enemy_Bullet_Manager");
		BMC = GameObject.Find("Bullet_Manager").GetComponent<Bullet_Manager_Cntr>();
	}
	
	void Start () {
		Enemy_Common_Ground_Start();
	}
	void Enable () {
		Enemy_Common_Ground_Enable();
	}
	
	void Update () {
		Enemy_Common_Ground_Update();
		
		// Seconds since the last shot. With a ShotDelay of 1.5 at 60 frames per second, it crosses
		// the threshold after about 90 frames.
		ShotTime += 1f * Time.deltaTime;
		Fire();
	}
	
	public void Fire () {
		if(ShotTime > ShotDelay)
			{
			// Started by name, so renaming Shot without changing this string stops the gun from
			// firing.
			StartCoroutine("Shot");
			ShotTime = 0f;
			}
	}
	
	private IEnumerator Shot () {
		// Only the Slime, Party's Shield, Land and Tile layers can stop the ray; everything else
		// is passed through.
		layerMask = 1 << LayerMask.NameToLayer("Slime") | 1 << LayerMask.NameToLayer("Party's Shield") | 1 << LayerMask.NameToLayer("Land") | 1 << LayerMask.NameToLayer("Tile");
		
		float RandomAmountX = Random.Range(-RandomAmount, RandomAmount);
		float RandomAmountY = Random.Range(-RandomAmount, RandomAmount);

		// The jitter shifts the point subtracted from the target, while the ray still starts at
		// the real Bullet_Point, so it tilts the aim rather than moving the muzzle.
		Vector2 RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX,RandomAmountY,0))).normalized;
		
		RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x,Bullet_Point.transform.position.y), RayDirection, ShotRange , layerMask);
		
		if (hit) {
			// The tag and layer checks are separate ifs, so one hit can trigger more than one of
			// them.
			if(hit.transform.gameObject.tag.Equals("Slime_Default")){
				hit.transform.parent.gameObject.SendMessage ("Hurt",damage);
				
				arr.Clear();
				arr.Add ("001");
				arr.Add (((Vector3)hit.point));
				// Blood size is divided by the struck body's x scale. A parent scale of 2 gives
				// 0.25, and a scale of -1 gives -0.5.
				arr.Add (new Vector3( 0.5f / hit.transform.parent.localScale.x, 0.5f / hit.transform.parent.localScale.x, 0));
				arr.Add (transform.eulerAngles);
				arr.Add(hit.transform.gameObject);
				
				Blood_Manager.SendMessage("Make_Blood",arr);
			}
			
			if(hit.transform.gameObject.tag.Equals("Shield")){
				hit.transform.gameObject.SendMessage ("Defend_Enemy_Bullet");				
				hit.transform.gameObject.transform.SendMessage ("Hurt",damage);
				
				arr.Clear();
				arr.Add ("Ani_DefenceByShield");
				arr.Add (((Vector3)hit.point));
				arr.Add(new Vector3(1.5f, 1.5f, 0));
				
				Ani_Manager.SendMessage("CallAni",arr);
			}
			
			if(hit.transform.gameObject.layer == 31 || hit.transform.gameObject.layer == 28) {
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
			// On a miss the tracer runs the full ShotRange along the ray. For example, with
			// direction (1, 0) it ends 2000 units to the right of the muzzle.
			HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + (float)(RayDirection.x * ShotRange), Bullet_Point.transform.position.y + (float)(RayDirection.y *ShotRange),-10));	
			
			BulletLine_Manager.SendMessage("CallLine",HT);
		}
		
		FireAnimationOnOff(true);
		
		// The muzzle flash stays visible for 0.05 seconds before being switched off.
		yield return new WaitForSeconds(0.05f);
		FireAnimationOnOff (false);
		yield return new WaitForSeconds(0f);
	}
	
	public void FireAnimationOnOff(bool Flag){
		// Does nothing when the flash object or its SpriteRenderer is missing.
		if(Animation_Fire_Start_Point != null && Animation_Fire_Start_Point.GetComponent<SpriteRenderer>() != null){
			Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;	
		}
	}	
}
