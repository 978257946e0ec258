/*
 * Makes the sword's shield child follow the sword every frame and relays its hits: a blocked
 * bullet plays a defence sound, and damage is taken from the parent sword's HP, which calls the
 * sword's Die once HP drops below zero.
 */
using UnityEngine;
using System.Collections;

public class Sword_Shield_Cntr : MonoBehaviour
{
    GameObject Sound_Manager;

    GameObject Sword_Shield;
    GameObject Sword;
    Sword_Cntr SWORDC;
    GameObject Sworder;
    Sworder_Cntr SRC;

    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();
    
    void Awake()
    {
        Sound_Manager = GameObject.Find("Sound_Manager");

        Sworder = transform.parent.gameObject;
        SRC = Sworder.GetComponent<Sworder_Cntr>();

        Sword_Shield = gameObject;
        Sword = transform.parent.gameObject;
        SWORDC = Sword.GetComponent<Sword_Cntr>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Sword.transform.position;
    }
        
    public void Defend_Enemy_Bullet()
    {
        arr.Clear();
        arr.Add("Sound_DefenceBySword");
        Sound_Manager.SendMessage("CallClip", arr);
    }

    public void Hurt(float Damage)
    {
        SWORDC.HP -= Damage;
        if (SWORDC.HP < 0 && Sword != null)
        {
            SWORDC.Die();
        }
    }
}
