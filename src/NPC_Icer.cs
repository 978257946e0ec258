/*
 * Drives an ice-casting NPC holding a scroll. While Action_YN keeps the coroutine running, it
 * checks every 0.5 seconds and casts IceWall when an enemy is near and MP exceeds the controller's
 * IceWallMana. setSliderBar shows HP and MP, and LayerOrderSetting draws the scroll above the
 * body.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Icer : NPC_Class
{
	private Scroll_Cntr SCROLLC;
	private GameObject Scroll;

	private Icer_Cntr ICERC;

    private Slider Lifebar;
    private Slider Manabar;
	
	void Awake()
	{
		Common_Awake();

        Scroll = this.transform.Find("Scroll").gameObject;
        SCROLLC = Scroll.GetComponent<Scroll_Cntr>();
        ICERC = this.gameObject.GetComponent<Icer_Cntr>();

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
        Scroll.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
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
            // MP must be strictly greater than the cost: with IceWallMana 30, MP 30 casts nothing
            // and MP 31 casts.
            if (EnemyNear.Equals("Y") && ICERC.MP > ICERC.IceWallMana)
            {
                ICERC.IceWall();
            }

            // At most one IceWall call is made per 0.5 seconds, however much MP there is.
            yield return new WaitForSeconds(0.5f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = ICERC.HP_Max;
        Lifebar.value = ICERC.HP;

        Manabar.maxValue = ICERC.MP_Max;
        Manabar.value = ICERC.MP;
    }
}
