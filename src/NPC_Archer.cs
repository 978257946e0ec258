/*
 * Drives an archer NPC on top of the shared NPC_Class setup. While Action_YN has attacks switched
 * on, a coroutine copies EnemyNear into the archer controller's fire flag every 0.1 seconds, so
 * firing starts and stops with enemy range. setSliderBar is called by the base loop and mirrors
 * the archer's HP and the bow's bullet count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Archer : NPC_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Bow_Cntr BWC;
	[HideInInspector]
	public Archer_Cntr ARCHC;

	Slider Lifebar;
	Slider Bulletbar;
	
	void Awake()
	{
		// Runs the base setup first, because it fills Slime_Default, which the two slider lookups
		// below need.
		Common_Awake();

		Gun = this.transform.FindChild("Gun").gameObject;
		BWC = Gun.GetComponent<Bow_Cntr>();
		ARCHC = this.gameObject.GetComponent<Archer_Cntr>();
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
        Gun.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }


    public void Action_YN(string Type)
    {


        if (Type.Equals("Y"))
        {
            ARCHC.Gun_Fire_YN = "Y";
            // The coroutine's first pass runs inside StartCoroutine, so this Y is replaced by
            // EnemyNear at once.
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            ARCHC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }

    }

    IEnumerator IE_NPCAttack()
    {

        while (true)
        {
            ARCHC.Gun_Fire_YN = EnemyNear;

            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = ARCHC.HP_Max;
        Lifebar.value = ARCHC.HP;
        Bulletbar.maxValue = BWC.Bullet_Count_Max;
        Bulletbar.value = BWC.Bullet_Count;
    }
}
