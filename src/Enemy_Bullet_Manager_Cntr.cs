/*
 * Pools enemy gun bullets. CallBullet starts a coroutine that either reuses a stacked bullet or
 * loads a new one from a prefab, then places it, sets its damage and physics values and activates
 * it. Two seconds later the coroutine returns the bullet through UncallBullet. UncallBullet resets
 * the bullet's tag and layer, deactivates it and pushes it back onto the stack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Enemy_Bullet_Manager_Cntr : MonoBehaviour {
	
	GameObject Sound_Manager;
	
	// Variable
	Stack<GameObject> StackEnemyBullet = new Stack<GameObject>();		
	ArrayList arr = new ArrayList();
		
	void Start () {
		Sound_Manager = GameObject.Find("Sound_Manager");		
	}
	
	/// <summary>
	/// arrCallBullet must hold, in this order, a type string, a Vector3 position and three floats
	/// for damage, PhysicsX and PhysicsY. If a boxed value has a different type, for example an int
	/// where a float is expected, the unboxing casts throw.
	/// </summary>
	public void CallBullet(ArrayList arrCallBullet)
	{
		StartCoroutine("IE_CallBullet", arrCallBullet);
	}
	IEnumerator IE_CallBullet(ArrayList arrCallBullet)
	{
		string Type = (string) arrCallBullet[0];		
		Vector3 Bullet_Position = (Vector3) arrCallBullet[1];
		float Damage = (float) arrCallBullet[2];
		float PhysicsX = (float) arrCallBullet[3];
		float PhysicsY = (float) arrCallBullet[4];
		ArrayList arrUnCallBullet = new ArrayList();
		
		switch(Type)
		{
			case "EnemyBullet_Gun" :
				GameObject bullet;
				if(StackEnemyBullet.Count < 1)
				{
					bullet = Instantiate(Resources.Load("Prefab/Enemys/Enemy_Bullet")) as GameObject;
				}
				else 
				{
					bullet = StackEnemyBullet.Pop();
				}
				
				bullet.transform.position = Bullet_Position;
				Enemy_Bullet_Cntr EBC = bullet.GetComponent<Enemy_Bullet_Cntr>();
				EBC.BulletDamage = Damage;
				EBC.PhysicsX = PhysicsX;
				EBC.PhysicsY = PhysicsY;
				bullet.SetActive(true);
				yield return new WaitForSeconds(2);
				arrUnCallBullet.Clear();
				arrUnCallBullet.Add("EnemyBullet_Gun");
				arrUnCallBullet.Add(bullet);
				UncallBullet(arrUnCallBullet);
				break;
		}
		yield return new WaitForSeconds(0);
	}
	public void UncallBullet(ArrayList arrUnCallBullet)
	{
		string Type = (string) arrUnCallBullet[0];
		GameObject UnCallTarget = (GameObject) arrUnCallBullet[1];
		switch(Type)
		{
			case "EnemyBullet_Gun" :
				UnCallTarget.tag = "Enemy_Bullet";
				UnCallTarget.layer = 20;
				UnCallTarget.SetActive(false);
				StackEnemyBullet.Push(UnCallTarget);
				break;
		}
	}
}
