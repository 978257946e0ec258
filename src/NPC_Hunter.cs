/*
 * Drives a hunter NPC. While attacks are on, a coroutine copies EnemyNear into the hunter's fire
 * flag every 0.1 seconds and calls DotBomb when an enemy is near and MP is above 10.
 * LayerOrderSetting is overridden empty, so no sorting orders are set for this type. setSliderBar
 * shows HP and MP.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Hunter : NPC_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Dot2_Cntr DOT2C;
	[HideInInspector]
	public Hunter_Cntr HUNTERC;

	private Slider Lifebar;
    private Slider Manabar;
	
	void Awake()
	{
		Common_Awake();

		Gun = this.transform.FindChild("Gun").gameObject;
		DOT2C = Gun.GetComponent<Dot2_Cntr>();
		HUNTERC = this.gameObject.GetComponent<Hunter_Cntr>();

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
            HUNTERC.Gun_Fire_YN = "Y";
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            // Set before stopping so the flag does not keep the last value the coroutine copied
            // into it.
            HUNTERC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }

    }


    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            HUNTERC.Gun_Fire_YN = EnemyNear;

            // The check is strictly above 10: with MP at exactly 10 no DotBomb is called, and only
            // the fire flag is set.
            if (EnemyNear.Equals("Y") && HUNTERC.MP > 10)
            {
                HUNTERC.DotBomb();
            }

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = HUNTERC.HP_Max;
        Lifebar.value = HUNTERC.HP;
        Manabar.maxValue = HUNTERC.MP_Max;
        Manabar.value = HUNTERC.MP;
    }
    
}
