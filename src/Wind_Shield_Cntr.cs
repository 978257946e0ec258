/*
 * Each frame, sweeps a rotated box around a wind shield attached to a wind-bow projectile. Every
 * enemy bullet inside the box is deactivated with effects chosen by its name. Enemies inside the
 * box are damaged at most once per DamageDelay, using the parent projectile's MissileDamage, which
 * is read at the moment of the hit.
 */
using UnityEngine;
using System.Collections;

public class Wind_Shield_Cntr : MonoBehaviour 
{
	private GameObject Manager;
	private GameObject Ani_Manager;
	private GameObject Sound_Manager;
	private GameObject Main_Camera;
	
	private GameObject Wind_Shield;
	
	private Vector3 Wind_Range;
	
	private int layerMask;

	public float DamageDelay;
	[HideInInspector]
	public float DamageTime;

	private GameObject WindArrow;
	private WindBow_Bullet_Cntr WINDARROWC;

	private ArrayList arr = new ArrayList ();
	private Hashtable HT = new Hashtable ();	// Hashtable : c++으로 치면 struct같은 느낌. 서브네임:(이름) 해시테이블형으로 전달하여 적당히 알아서 찾아쓰자.
	
	void Awake()
	{
		Manager = GameObject.Find("Manager").gameObject;
		Ani_Manager = Manager.transform.FindChild("Ani_Manager").gameObject;
		Sound_Manager = Manager.transform.FindChild("Sound_Manager").gameObject;
		Main_Camera = GameObject.Find ("Main_Camera");
		
		Wind_Shield = gameObject;
		layerMask = Common.GetLayerMask ("Slime_Sword");
		
		// The parent must carry WindBow_Bullet_Cntr, since its MissileDamage supplies all of the
		// shield's damage.
		WindArrow = transform.parent.gameObject;
		WINDARROWC = WindArrow.GetComponent<WindBow_Bullet_Cntr>();
	}
	
	void Start () 
	{
		// The collider size is scaled by the parent's scale relative to 0.35, so a 1 x 2 collider
		// under a parent scaled to 0.7 sweeps a 2 x 4 box. The size is computed once here.
		Wind_Range = new Vector2(Wind_Shield.GetComponent<BoxCollider2D>().size.x * (transform.parent.localScale.x / 0.35F), Wind_Shield.GetComponent<BoxCollider2D>().size.y * (transform.parent.localScale.y / 0.35F));
		

	}

	void Update () 
	{
		RotateArrow();
		// RotateArrow runs before this increment and resets DamageTime after its sweep, so every
		// enemy in the box during one frame is hit together.
		DamageTime += 1F * Time.deltaTime;

	}


		
	/// <summary>
	/// Defend_Enemy_Bullet and Defend_Enemy_Arrow only play a sound when called.
	/// </summary>
	public void Defend_Enemy_Bullet()
	{
		arr.Clear();arr.Add("Sound_DefenceBySword");
		Sound_Manager.SendMessage("CallClip", arr);
	}
	public void Defend_Enemy_Arrow()
	{
		arr.Clear();arr.Add("Sound_ArrowBroken");						
		Sound_Manager.SendMessage("CallClip", arr);
	}
	
	/// <summary>
	/// Accepts Hurt messages and ignores them, so damage sent to the shield has no effect.
	/// </summary>
	public void Hurt(float Damage){}
	
	private void RotateArrow () 
	{
		// The box is rotated 45 degrees and checks only the layers from the "Slime_Sword" mask.
		foreach (Collider2D target in Physics2D.OverlapBoxAll(Wind_Shield.transform.position, Wind_Range, 45, layerMask))
		{
			if(target.gameObject.tag.Equals("Slime_Default"))
				continue;

			if(target.gameObject.tag.Equals("Enemy_Bullet"))
			{
				if(target.gameObject.name.Equals("EnemyMissle_Bot_Bazooka"))
				{
					HT.Clear();HT.Add("time", 0.05F);HT.Add("power", 0.5F);
					if(gameObject.tag.Equals("Party"))
						HT.Add ("CameraShake_YN", "Y");
					Main_Camera.SendMessage("ShakeCameraAmount", HT);

					arr.Clear();arr.Add("Ani_Bazooka_Explo");arr.Add(target.gameObject.transform.position);arr.Add(new Vector3(1.25F * target.transform.localScale.x, 1.25F * target.transform.localScale.x, 0));arr.Add(new Vector3(0, 0, 0));
					Ani_Manager.SendMessage("CallAni", arr);
					arr.Clear();arr.Add("Sound_Missile_Hit");
					Sound_Manager.SendMessage("CallClip", arr);

					arr.Clear();arr.Add("Sound_DefenceBySword");
					Sound_Manager.SendMessage("CallClip", arr);
				}
				if(target.gameObject.name.Equals("EnemyMissle_Bot_Gun"))
				{
					HT.Clear();HT.Add("time", 0.05F);HT.Add("power", 0.05F);
					if(gameObject.tag.Equals("Party"))
						HT.Add ("CameraShake_YN", "Y");
					Main_Camera.SendMessage("ShakeCameraAmount", HT);

					arr.Clear();arr.Add("Ani_DefenceBySword");arr.Add(target.gameObject.transform.position);arr.Add(new Vector3(1F, 1F, 1F));
					Ani_Manager.SendMessage("CallAni", arr);
					arr.Clear();arr.Add("Sound_DefenceBySword");
					Sound_Manager.SendMessage("CallClip", arr);
					
				}
				if(target.gameObject.name.Equals("EnemyMissle_Bot_Bow"))
				{
					arr.Clear();arr.Add("Ani_DefenceBySword");arr.Add(target.transform.FindChild ("Ani_Position").position);arr.Add(new Vector3(1F, 1F, 1F));
					Ani_Manager.SendMessage("CallAni", arr);
					
					arr.Clear();arr.Add("Sound_ArrowBroken");						
					Sound_Manager.SendMessage("CallClip", arr);
				}
				
				// Every object tagged Enemy_Bullet is deactivated, including ones whose name
				// matches none of the cases above.
				target.gameObject.SetActive(false);
			}
			
			// The damage gate applies to all enemies in the box together; bullets are removed
			// every frame regardless of the gate.
			if(target.gameObject.tag.Equals("Enemy") && DamageDelay < DamageTime)
			{
				arr.Clear();arr.Add("Sound_SwordHurt");
				Sound_Manager.SendMessage("CallClip", arr);

				// A "SlimeMissile_WindBow" parent deals double damage and adds it to
				// StageDamage_RedArcher. Any other parent sends single damage through
				// HurtWithoutCombo.
				if(WindArrow.name.Equals("SlimeMissile_WindBow"))
				{
					Data_Manager_Cntr.StageDamage_RedArcher += WINDARROWC.MissileDamage * 2F;
					target.gameObject.SendMessage("Hurt", WINDARROWC.MissileDamage * 2F);
				}
				else
				{
					target.gameObject.SendMessage("HurtWithoutCombo", WINDARROWC.MissileDamage);
				}

			}
		}
		
		if(DamageDelay < DamageTime)
		{
			DamageTime = 0F;
		}
	}
}
