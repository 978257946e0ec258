/*
 * Drives a ninja NPC that works like the hunter, using its own Ninja_Cntr and Dot_Cntr. Every 0.1
 * seconds while attacks are on, it mirrors EnemyNear into the ninja's fire flag. It calls DotBomb
 * when an enemy is near and MP is above 10. The empty LayerOrderSetting sets no sorting orders,
 * and setSliderBar shows HP and MP.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Ninja : NPC_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Dot_Cntr DOTC;
	[HideInInspector]
	public Ninja_Cntr NINJAC;

	private Slider Lifebar;
    private Slider Manabar;
	
	void Awake()
	{
		Common_Awake();

		Gun = this.transform.FindChild("Gun").gameObject;
		DOTC = Gun.GetComponent<Dot_Cntr>();
		NINJAC = this.gameObject.GetComponent<Ninja_Cntr>();

        Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
        Manabar = Slime_Default.transform.FindChild("Manabar").GetComponent<Slider>();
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
    }


    public void Action_YN(string Type)
    {

        if (Type.Equals("Y"))
        {
            NINJAC.Gun_Fire_YN = "Y";
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            NINJAC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }

    }


    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            NINJAC.Gun_Fire_YN = EnemyNear;

            if (EnemyNear.Equals("Y") && NINJAC.MP > 10)
            {
                // Can fire on every 0.1-second tick while MP stays above 10; MP of exactly 10
                // stops it.
                NINJAC.DotBomb();
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = NINJAC.HP_Max;
        Lifebar.value = NINJAC.HP;
        Manabar.maxValue = NINJAC.MP_Max;
        Manabar.value = NINJAC.MP;
    }
}
