/*
 * Drives an axe-wielding NPC. Once Action_YN turns attacks on, a coroutine checks every 0.2
 * seconds. If an enemy is near and no rage attack is running, it starts either the rage attack or
 * the plain axe attack as a coroutine on the Axer_Cntr component. setSliderBar shows HP and rage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Axer : NPC_Class
{
	private Axe_Cntr AXEC;
	private GameObject Sword;

	private Axer_Cntr AXERC;

	private Slider Lifebar;
	private Slider Ragebar;
	
	void Awake()
	{
		Common_Awake();

        Sword = this.transform.Find("Sword").gameObject;
        AXEC = Sword.GetComponent<Axe_Cntr>();
        AXERC = this.gameObject.GetComponent<Axer_Cntr>();
		Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
		Ragebar = Slime_Default.transform.FindChild("Ragebar").GetComponent<Slider>();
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
            // Only RageAttackDoing_YN gates a new swing, so a plain attack can be started on every
            // 0.2-second tick while the enemy stays near.
            if (EnemyNear.Equals("Y") && AXERC.RageAttackDoing_YN.Equals("N"))
            {


                // The threshold is the literal 100, not Rage_Max: Rage 100 starts the rage attack
                // and Rage 99.9 starts a plain one.
                if (AXERC.Rage >= 100f)
                {
                    AXERC.StartCoroutine("IE_AxeAttackRage");
                }
                else
                {
                        AXERC.StartCoroutine("IE_AxeAttack");
                }
            }

            yield return new WaitForSeconds(0.2f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = AXERC.HP_Max;
        Lifebar.value = AXERC.HP;
        Ragebar.maxValue = AXERC.Rage_Max;
        Ragebar.value = AXERC.Rage;
    }
}
