/*
 * Drives a gunner NPC on the shared NPC_Class base. Action_YN starts or stops a coroutine that
 * copies EnemyNear into the gunner controller's fire flag every 0.1 seconds. Any value other than
 * Y forces the flag to N. setSliderBar shows the gunner's HP and the gun's bullet count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Gunner : NPC_Class
{
	[HideInInspector]
	public GameObject Gun;
	[HideInInspector]
	public Gun_Cntr GC;
	[HideInInspector]
	public Gunner_Cntr GNC;
	
	private Slider Lifebar;
	private Slider Bulletbar;
	
	void Awake()
	{
		// Must come first, because the base setup fills Slime_Default, which the slider lookups
		// below use.
		Common_Awake();

		Gun = this.transform.FindChild("Gun").gameObject;
		GC = Gun.GetComponent<Gun_Cntr>();
		GNC = this.gameObject.GetComponent<Gunner_Cntr>();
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
            GNC.Gun_Fire_YN = "Y";
            // The coroutine's first pass runs inside StartCoroutine, so the Y above is replaced by
            // EnemyNear straight away.
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            GNC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while (true)
        {
            GNC.Gun_Fire_YN = EnemyNear;


            yield return new WaitForSeconds(0.1f);
        }
    }


    public override void setSliderBar()
    {
        Lifebar.maxValue = GNC.HP_Max;
        Lifebar.value = GNC.HP;
        Bulletbar.maxValue = GC.Bullet_Count_Max;
        Bulletbar.value = GC.Bullet_Count;
    }
}
