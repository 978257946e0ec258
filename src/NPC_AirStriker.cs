/*
 * Ties an air-striker NPC to its gun's Bazooka_Cntr, its own AirStriker_Cntr and the life and
 * bullet sliders under Slime_Default, with the shared lifecycle delegated to NPC_Class's Common_*
 * methods. While Action_YN("Y") is in effect, a coroutine keeps the striker's fire flag in step
 * with EnemyNear. setSliderBar copies current and maximum HP and bullet counts into the two bars.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NPC_AirStriker : NPC_Class
{
    [HideInInspector]
    public GameObject Gun;
    [HideInInspector]
    public Bazooka_Cntr BZC;
    [HideInInspector]
    public AirStriker_Cntr AIRSTC;
    Slider Lifebar;
    Slider Bulletbar;


    void Awake()
    {
        // Runs before the lookups below, which read Slime_Default without assigning it here.
        Common_Awake();

        Gun = transform.FindChild("Gun").gameObject;
        BZC = Gun.GetComponent<Bazooka_Cntr>();
        AIRSTC = gameObject.GetComponent<AirStriker_Cntr>();
        Lifebar = Slime_Default.transform.FindChild("Lifebar").GetComponent<Slider>();
        Bulletbar = Slime_Default.transform.FindChild("Bulletbar").GetComponent<Slider>();
    }

    void Start()
    {
        Common_Start();
    }

    void Update()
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
            AIRSTC.Gun_Fire_YN = "Y";
            // Started by name so that the StopCoroutine("IE_NPCAttack") in the else branch can
            // stop it.
            StartCoroutine("IE_NPCAttack");
        }
        else
        {
            AIRSTC.Gun_Fire_YN = "N";
            StopCoroutine("IE_NPCAttack");
        }
    }

    IEnumerator IE_NPCAttack()
    {
        while(true)
        {
            // Overwrites the "Y" set by Action_YN on every tick, so firing follows EnemyNear,
            // sampled every 0.1 seconds, rather than staying on.
            AIRSTC.Gun_Fire_YN = EnemyNear;
            yield return new WaitForSeconds(0.1f);
        }
    }

    public override void setSliderBar()
    {
        Lifebar.maxValue = AIRSTC.HP_Max;
        Lifebar.value = AIRSTC.HP;
        Bulletbar.maxValue = BZC.Bullet_Count_Max;
        Bulletbar.value = BZC.Bullet_Count;
    }
}
