/*
 * Controls a thrown bomb. On first start or on any later re-enable it pushes the body with
 * PhysicsX/PhysicsY and starts the Explosion coroutine, which waits Bomb_Wait_Seconds and then
 * hits the objects in range. Detonation plays the sound, shakes the camera, stops and hides the
 * bomb, and turns on a fire sprite animation. Update plays that animation through once and then
 * hides it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Bomb_Cntr : MonoBehaviour {
	
	private AudioSource Audio;
	private GameObject Main_Camera;
	
	[HideInInspector]public float Bomb_Range;
	public float Bomb_Wait_Seconds;
	public float Explo_Power=10;
	
	public float PhysicsX;
	public float PhysicsY;
	
	[HideInInspector]public float Damge;
	
	public Sprite[] Animation_Fire;
	private GameObject Animation_Fire_Start_Point;
	
	private float Animation_Fire_Time;
	private int Animation_Fire_Count;
	/// <summary>
	/// Update adds 0.1 * deltaTime per frame, so a new sprite shows after about 0.05 s: at 60 fps
	/// each frame adds about 0.00167 and the fourth frame passes 0.005.
	/// </summary>
	private float Animation_Fire_Delay=0.005f;
	
	Hashtable HT = new Hashtable();
	
	private Rigidbody2D Rigid;
	
	private int layerMask;
	
	/// <summary>
	/// Unity calls OnEnable before Start, while Rigid is still null, so only Start launches the
	/// first throw.
	/// </summary>
	void Start () {
		
		Main_Camera = GameObject.Find("Main_Camera");
		
		Rigid = GetComponent<Rigidbody2D>();
		
		Rigid.AddForce(new Vector2(PhysicsX,PhysicsY));
		StartCoroutine("Explosion");
		
		Audio = gameObject.GetComponent<AudioSource>();
		
		Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
		FireAnimationOnOff(false);
		
		layerMask = Common.GetLayerMask("Slime_Bomb");
	}
	
	/// <summary>
	/// Runs again when the object is reactivated, since Rigid is already set.
	/// </summary>
	void OnEnable () {
		
		if(Rigid != null){
			
			Rigid.AddForce(new Vector2(PhysicsX,PhysicsY));
			StartCoroutine("Explosion");
			FireAnimationOnOff(false);
		}
	}
	
	void Update () {
		
		FireAnimation();
	}
	
	public void FireAnimation(){
		
		Animation_Fire_Time+=0.1f * Time.deltaTime;
		
		if(Animation_Fire_Time>Animation_Fire_Delay){
			
			Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
			Animation_Fire_Time=0;
			// After the last sprite, hides the renderer and rewinds to sprite 0.
			if(Animation_Fire_Count+1<Animation_Fire.Length){
				Animation_Fire_Count++;
			}
			else{
				FireAnimationOnOff(false);
				Animation_Fire_Count=0;
			}	
		}
	}
	
	public void FireAnimationShowOneTime(){
		
		Animation_Fire_Count = 0;
		FireAnimationOnOff(true);
	}
	
	public void FireAnimationOnOff(bool Flag){
		
		Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
	}
	
	IEnumerator Explosion(){
		
		yield return new WaitForSeconds(Bomb_Wait_Seconds);
		
		Collider2D[] ExploObjects = Physics2D.OverlapCircleAll (transform.position, Bomb_Range, layerMask);
		
		foreach (Collider2D coll in ExploObjects) {
			
			if (coll.gameObject.GetComponent<Rigidbody2D> () != null) {
				
				Vector2 Force = coll.transform.position - transform.position;
				
				// Bombs named for the NPC skip the combo and are not added to stage bomber damage.
				if(coll.gameObject.tag.Equals("Enemy")){
					if(name.Equals("SlimeBullet_Bomb_NPC")){
						coll.SendMessage("HurtWithoutCombo",Damge);	
					}
					else{
						Data_Manager_Cntr.StageDamage_Bomber += Damge;
						coll.SendMessage("Hurt",Damge);	
					}
				}
				
				if(coll.gameObject.tag.Equals("Enemy_Shield")){
					
					if(coll.gameObject.activeInHierarchy){
						
						coll.SendMessage("Defend_Enemy_Bullet");
						// Enemy shields take double damage.
						coll.SendMessage("Hurt",Damge*2);	
					}
				}
			}
		}
		
		Audio.Play();

		HT.Clear();
		HT.Add("time",0.1f);
		HT.Add("power",2f);
		
		// Names without "NPC" add the CameraShake_YN flag to the shake parameters.
		if(name.IndexOf("NPC")==-1){
			HT.Add("CameraShake_YN","Y");
		}
		
		Main_Camera.SendMessage("ShakeCameraAmount",HT);
		
		transform.eulerAngles=new Vector3(0,0,0);
		
		// Stops the body and turns off its collider so the spent bomb no longer moves or collides.
		GetComponent<Rigidbody2D>().freezeRotation=true;
		
		GetComponent<Rigidbody2D>().Sleep();
		
		GetComponent<Collider2D>().enabled=false;
		
		FireAnimationShowOneTime();
		GetComponent<SpriteRenderer>().enabled=false;
		
		yield return new WaitForSeconds(0f);
	}
}
