/*
 * Keeps a melee sword bobbing beside its owner's Slime_Default child and gives it hit points. A
 * coroutine started in OnEnable runs the same back-and-forth offset as the gun, with a wider
 * range. Update accumulates the timers that throttle the rotate sound. When Hurt pushes HP below
 * zero, Die plays a breaking sound, hides the shield child and destroys the sword.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Sword_Cntr : MonoBehaviour
{
    ArrayList Arr_Ani = new ArrayList();
    ArrayList arr = new ArrayList();
    
    public Vector3 Sword_Distance;
    GameObject Sound_Manager;
    [HideInInspector]
    public GameObject Slime_Default;
    public GameObject Sword_Shield;
    public GameObject Sworder;
    Sworder_Cntr SRC;

    public float HP_Max;
    public float HP;

    AudioSource Audio;
    public float PlayRotateSoundDelay;
    [HideInInspector]
    public float PlayRotateSoundTime;

    GameObject SendDamageEnemy;
    public string SendDamgeYN = "N";
    public float Damage;
    float DamageTime;    


    GameObject Ani_Manager;
    GameObject Animation_Fire_Start_Point;

    void Awake()
    {        
        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");        
        Slime_Default = transform.parent.FindChild("Slime_Default").gameObject;

        Audio = gameObject.GetComponent<AudioSource>();

        Sworder = transform.parent.gameObject;        
        SRC = Sworder.GetComponent<Sworder_Cntr>();

        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
    }
    
    void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
    }

    void Start()
    {
        Sword_Shield = transform.FindChild("Sword_Shield").gameObject;
    }

    void Update()
    {
        DamageTime += 1f * Time.deltaTime;
        PlayRotateSoundTime += 1f * Time.deltaTime;
    }

    float WaveAmount;
    float WaveAmountPlus = 0.004f;
    float WaveAmountWidth = 0.1f;
    /// <summary>
    /// The offset swings between ±0.1 in steps of 0.004 * deltaTime * 100, reversing at each bound.
    /// Like the gun, it is multiplied by the owner's localScale.x, so a negative scale mirrors the
    /// offset.
    /// </summary>
    IEnumerator IE_WaveAmount()
    {
        while (true)
        {
            WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100f;
            if (WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1f;
            }
            else if (WaveAmount < -1 * WaveAmountWidth)
            {
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1f;
            }

            transform.position = Slime_Default.transform.position + new Vector3(Sword_Distance.x, Sword_Distance.y + WaveAmount, 0) * Sworder.transform.localScale.x;

            yield return new WaitForSeconds(0.005f);
        }
    }
    
    /// <summary>
    /// Plays the rotate sound at most once per PlayRotateSoundDelay seconds; Update supplies the
    /// elapsed time.
    /// </summary>
    private void PlayRotateSoundAndAni()
    {
        if( PlayRotateSoundTime > PlayRotateSoundDelay )
        {
            arr.Clear();
            arr.Add("Sound_Sword_Rotate");            
            Sound_Manager.SendMessage("CallClip", arr);            
            PlayRotateSoundTime = 0;
        }        
    }    

    public void FireAnimationOnOff(bool Flag)
    {
        if (Animation_Fire_Start_Point != null)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
        }
    }

    /// <summary>
    /// HP reaching exactly zero does not call Die; only a negative value does.
    /// </summary>
    public void Hurt(float Damage)
    {
        HP -= Damage;
        if (HP < 0)
        {            
            Die();
        }
    }    

    IEnumerator Reload()
    {
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// When the owner is tagged "Party", it also destroys any object named "Sworder_Pad". The
    /// shield child is deactivated before the sword is destroyed.
    /// </summary>
    public void Die()
    {
        if (gameObject != null)
        {
            arr.Clear();
            arr.Add("Sound_WeaponBreaking");
            Sound_Manager.SendMessage("CallClip", arr);

            if (transform.parent.gameObject.tag.Equals("Party") && GameObject.Find("Sworder_Pad") != null)
            {
                Destroy(GameObject.Find("Sworder_Pad"));
            }

            Sword_Shield.SetActive(false);
            Destroy(gameObject);
        }

    }
}
