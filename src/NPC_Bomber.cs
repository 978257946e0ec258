/*
 * Drives a bomb-throwing NPC. While Action_YN keeps IE_Shot running, Fire is called every 0.2
 * seconds when an enemy is near. Each shot packs its parameters into the shared arr list, hands
 * them to Bullet_Manager, and spends one bullet. The controller's reload starts when the count
 * reaches zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Bomber : NPC_Class
{
    [HideInInspector]
    public Bomber_Cntr BRC;

	private Slider Lifebar;
	private Slider Bulletbar;
	
	void Awake()
	{
		Common_Awake();

		BRC = this.gameObject.GetComponent<Bomber_Cntr>();
		Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
		Bulletbar = Slime_Default.transform.FindChild("Bulletbar").GetComponent<Slider>();
	}
	
	void Start ()
	{
		Common_Start();
	}
	void Update ()
	{
		Common_Update();
	}

	public override void LayerOrderSetting()
    {
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }


	public void Action_YN(string Type) {
		if (Type.Equals ("Y")) {
			StartCoroutine ("IE_Shot");
		} else {
			StopCoroutine ("IE_Shot");
		}
	}


	public override void setSliderBar()
	{
		Lifebar.maxValue = BRC.HP_Max;
		Lifebar.value = BRC.HP;
		Bulletbar.maxValue = BRC.Bullet_Count_Max;
		Bulletbar.value = BRC.Bullet_Count;
	}

	IEnumerator IE_Shot () {
		while (true) {

			if (EnemyNear.Equals ("Y")) {

				Fire ();
			}
			
			yield return new WaitForSeconds (0.2f);
		}
		 
	}
	public void Fire()
	{
		// With no bullets left the call does nothing until the count is above zero again.
		if(BRC.Bullet_Count > 0)
		{
			// arr is a reused field, so clearing it drops the previous shot's entries before the
			// eight values are added in a fixed order.
			arr.Clear();
			
			arr.Add("SlimeBullet_Bomb_" + ObscuredPrefs.GetInt("Bomber_Item_1").ToString());
			arr.Add(new Vector3(Slime_Default.transform.position.x, Slime_Default.transform.position.y, Slime_Default.transform.position.z));
			arr.Add(BRC.Bomb_Damage);
			arr.Add(5f);
			arr.Add(5f);
			// Size and range scale with the NPC's x scale only: Bomb_Size 2 at localScale.x 1.5
			// gives (3, 3, 0).
			arr.Add(new Vector3(BRC.Bomb_Size * this.transform.localScale.x , BRC.Bomb_Size * this.transform.localScale.x,0));
			arr.Add(BRC.Bomb_Range * this.transform.localScale.x);
			if (this.tag.Equals ("Party")) {
				arr.Add("SlimeBullet_Bomb");
			} else {
				arr.Add("SlimeBullet_Bomb_NPC");
			}
			Bullet_Manager.SendMessage("CallBullet", arr);
			
			BRC.Bullet_Count--;
			
			if(BRC.Bullet_Count <= 0)
			{
				BRC.StartCoroutine("Reload");
				BRC.Reloading_YN = "Y";
			}
		}
	}
}
