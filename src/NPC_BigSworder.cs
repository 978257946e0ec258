/*
 * Drives a big-sword NPC that alternates charging and striking. While Action_YN keeps the
 * coroutine running and an enemy is near, it charges, waits the controller's TotalSwordChargeTime,
 * strikes, and then pauses 0.5 seconds. With no enemy near it only polls every 0.5 seconds.
 * setSliderBar shows HP only.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_BigSworder : NPC_Class
{
	private BigSword_Cntr BIGSWORDC;
	private GameObject Sword;

	private BigSworder_Cntr BIGSWRDER;

	private Slider Lifebar;
	
	void Awake()
	{
		Common_Awake();

        Sword = this.transform.Find("Sword").gameObject;
        BIGSWORDC = Sword.GetComponent<BigSword_Cntr>();
        BIGSWRDER = this.gameObject.GetComponent<BigSworder_Cntr>();
		Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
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
        }

    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            if (EnemyNear.Equals("Y"))
            {


                BIGSWRDER.ChargeSword();

                // EnemyNear is not checked again after this wait, so the strike lands even if the
                // enemy has left. Stopping the coroutine during the wait leaves the charge without
                // a strike.
                yield return new WaitForSeconds(BIGSWRDER.TotalSwordChargeTime);
                BIGSWRDER.SwordAttack();
            }
            

            // With a 1.5-second charge time, one strike comes every 2 seconds while an enemy stays
            // near.
            yield return new WaitForSeconds(0.5f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = BIGSWRDER.HP_Max;
        Lifebar.value = BIGSWRDER.HP;
    }
}
