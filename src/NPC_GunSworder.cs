/*
 * Drives an NPC that combines a sword with a gun. While Action_YN keeps the coroutine running and
 * an enemy is near, it charges, waits TotalSwordChargeTime, and strikes. It then opens a
 * 0.5-second gun window by setting Gun_Fire_YN to Y and clearing it afterwards. setSliderBar shows
 * HP and the sword's bullet count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_GunSworder : NPC_Class
{
	private GunSword_Cntr GUNSWORDC;
	private GameObject Sword;

	private GunSworder_Cntr GUNSWRDER;

	private Slider Lifebar;
	private Slider Bulletbar;
	
	void Awake()
	{
		Common_Awake();

        Sword = this.transform.Find("Sword").gameObject;
        GUNSWORDC = Sword.GetComponent<GunSword_Cntr>();
        GUNSWRDER = this.gameObject.GetComponent<GunSworder_Cntr>();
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
        Sword.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }


    public void Action_YN(string Type)
    {

        if (Type.Equals("Y"))
        {
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            StopCoroutine("IE_NPCAttack");
            // Stopping may interrupt the 0.5-second window while the flag is still Y, so it is
            // cleared here.
            GUNSWRDER.Gun_Fire_YN = "N";
        }

    }

    IEnumerator IE_NPCAttack()
    {

        while (true)
        {
            if (EnemyNear.Equals("Y"))
            {


                GUNSWRDER.ChargeSword();

                yield return new WaitForSeconds(GUNSWRDER.TotalSwordChargeTime);
                GUNSWRDER.SwordAttack();
                GUNSWRDER.Gun_Fire_YN = "Y";
            }

            yield return new WaitForSeconds(0.5f);


            // Runs on every pass, so the flag is N during the idle polls when no enemy is near.
            GUNSWRDER.Gun_Fire_YN = "N";
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = GUNSWRDER.HP_Max;
        Lifebar.value = GUNSWRDER.HP;
        Bulletbar.maxValue = GUNSWORDC.Bullet_Count_Max;
        Bulletbar.value = GUNSWORDC.Bullet_Count;
    }
}
