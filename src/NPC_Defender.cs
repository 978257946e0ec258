/*
 * Sets up a defender NPC holding a shield, adding the shield and defender components to the shared
 * NPC_Class setup. It starts no attack loop of its own. setSliderBar shows the defender's HP on
 * the life bar and the shield's own HP on the shield bar, and LayerOrderSetting draws the shield
 * above the body.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.Storage;
using CodeStage.AntiCheat.ObscuredTypes;

public class NPC_Defender : NPC_Class
{
	[HideInInspector]
	public GameObject Shield;
	[HideInInspector]
	public Shield_Cntr SHC;
	[HideInInspector]
	public Defender_Cntr DC;

    private Slider Lifebar;
    private Slider Shieldbar;


    
	void Awake()
	{
		Common_Awake();

        Shield = this.transform.FindChild("Shield").gameObject;
		SHC = Shield.GetComponent<Shield_Cntr>();
		
		DC = this.gameObject.GetComponent<Defender_Cntr>();

        Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
		Shieldbar = Slime_Default.transform.FindChild("Shieldbar").GetComponent<Slider>();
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
        Shield.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Weapon;
        Slime_Default.GetComponent<SpriteRenderer>().sortingOrder = LayerOrder_Slime;
    }

	public void Action_YN(string Type)
	{
	}


	public override void setSliderBar()
	{
		Lifebar.maxValue = DC.HP_Max;
		Lifebar.value = DC.HP;
		Shieldbar.maxValue = SHC.HP_Max;
		Shieldbar.value = SHC.HP;
	}
}
