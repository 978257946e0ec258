/*
 * Runs a gun turret that follows its parent slime, fires jittered five-ray hitscan volleys and
 * then reloads on a timer. Fire is the entry point; it starts the Shot coroutine, which raycasts,
 * reports hits, shell casings, effects, sounds and camera shake to scene manager objects by
 * SendMessage, and spends one round. When the rounds run out, Shot starts Reload, which counts
 * down in 0.1 s steps on a UI text, starts IE_ReloadComplete to play the reload clip, and
 * ResetReload then refills the rounds. Reloading_YN is the flag shared by these methods, while
 * IE_WaveAmount keeps the turret positioned and the muzzle flash animated as long as the component
 * is enabled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Turret_Cntr : MonoBehaviour
{
    GameObject Ani_Manager;
    GameObject Bullet_Manager;
    GameObject Sound_Manager;
    GameObject Blood_Manager;
    GameObject Main_Camera;

    public GameObject Turret;
    public GameObject Slime_Default;

    AudioSource Audio;
    public AudioClip Shot_Sound;

    /// <summary>
    /// Parent object of this turret; its x scale scales the turret offset, the shell casing size
    /// and the spread.
    /// </summary>
    GameObject Slime_Turreter;
    Turreter_Cntr Turreter_Cntr;
    public Vector3 Turreter_Distance;
    /// <summary>
    /// Seconds since the last accepted Fire call; Update adds to it and Fire resets it, so
    /// ShotDelay is the minimum gap between volleys.
    /// </summary>
    public float ShotTime;
    public float ShotDelay = 0.1f;

    public float Bullet_Count_Max;
    public float Bullet_Count;
    public float Bullet_Speed_x;
    public float Bullet_Speed_y;
    public float Damage;

    /// <summary>
    /// "N" lets Fire start a volley; Shot sets it to "Y" when the rounds hit zero, and only
    /// ResetReload sets it back.
    /// </summary>
    public string Reloading_YN = "N";

    GameObject Bullet_Point;
    GameObject Target_Point;
    /// <summary>
    /// arr and HT are reused as message arguments and cleared before each send; SendMessage runs
    /// the receiver at once, so their contents only hold for that call.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    GameObject BulletLine_Manager;

    private int layerMask;
    int ShotRange = 2000;
    /// <summary>
    /// Half-width of the random offset used to bend each ray's direction; set in Awake to twice the
    /// parent's x scale, with Orgin_RandomAmount keeping that starting value.
    /// </summary>
    public float RandomAmount;
    public float Orgin_RandomAmount;

    public Sprite[] Animation_Fire;
    GameObject Animation_Fire_Start_Point;
    float Animation_Fire_Time;
    float Animation_Fire_Delay = 0.001f;
    int Animation_Fire_Count;
    
    // Reload 
    static Dictionary<string, int> byk;
    
    GameObject ReloadCount;
    public float ReloadDelay;
    [HideInInspector]
    public String ReloadComplete_YN = "Y";
    [HideInInspector]
    public float ReloadTime;
    Text Text_Reload;
    GameObject Tanpi_Position;
    String DefenceType;

    /// <summary>
    /// Finds the scene managers by name and the parts this turret needs, so it requires a parent
    /// holding a Turreter_Cntr and a Slime_Default child with a ReloadCount text.
    /// </summary>
    void Awake()
    {
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");

        Ani_Manager = GameObject.Find("Ani_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
        Main_Camera = GameObject.Find("Main_Camera");

        Slime_Turreter = transform.parent.gameObject;        
        Slime_Default = Slime_Turreter.transform.FindChild("Slime_Default").gameObject;
        Turreter_Cntr = Slime_Turreter.GetComponent<Turreter_Cntr>();

        Audio = GetComponent<AudioSource>();

        Bullet_Manager = GameObject.Find("Bullet_Manager");
        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;

        // Muzzle flash stays hidden until Shot turns it on.
        FireAnimationOnOff(false);

        Turret = transform.gameObject;
        Bullet_Point = Turret.transform.FindChild("Bullet_Point").gameObject;
        Target_Point = Turret.transform.FindChild("Target_Point").gameObject;

        // Reload
        ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        // For example, a parent x scale of 1.5 gives a spread of plus or minus 3 units.
        RandomAmount = (transform.parent.localScale.x * 2);
        Orgin_RandomAmount = (transform.parent.localScale.x * 2);

        // Sound
        Tanpi_Position = transform.FindChild("Tanpi_Position").gameObject;
    }

    /// <summary>
    /// Each enable starts a fresh follow loop; Unity stops it again when the object is disabled.
    /// </summary>
    void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
    }

   

    void Update()
    {
        ShotTime += (1 * Time.deltaTime);
    }

    

    /// <summary>
    /// Every pass snaps the turret to the slime's position plus Turreter_Distance scaled by the
    /// parent's x scale, e.g. distance (0.5, 0.3) at scale 2 gives an offset of (1, 0.6), then
    /// advances the flash animation.
    /// </summary>
    IEnumerator IE_WaveAmount()
    {
        while(true)
        {
            if (Turret != null && Slime_Default != null)
            {
                Turret.transform.position = Slime_Default.transform.position + new Vector3(Turreter_Distance.x, Turreter_Distance.y, 0) * Slime_Turreter.transform.localScale.x;
            }

            FireAnimation();

            yield return new WaitForSeconds(0.005f);

        }
    }

    /// <summary>
    /// Only hides the muzzle flash; running coroutines and the reload state are left as they are.
    /// </summary>
    public void AllStop()
    {
        FireAnimationOnOff(false);
    }

    public void FireAnimationOnOff(bool Flag)
    {
        if (Animation_Fire_Start_Point != null)
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
    }

    /// <summary>
    /// Adds a tenth of the frame time per call, so with a 0.016 s frame the 0.0016 step already
    /// passes the 0.001 delay and a new sprite is shown on nearly every call, wrapping to the first
    /// frame after the last one.
    /// </summary>
    public void FireAnimation()
    {
        Animation_Fire_Time += (0.1f * Time.deltaTime);
        if(Animation_Fire_Time > Animation_Fire_Delay)
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
            Animation_Fire_Time = 0;

            if(Animation_Fire_Count + 1 < Animation_Fire.Length)
                Animation_Fire_Count += 1;
            else
                Animation_Fire_Count = 0;
        }

        
    }


    /// <summary>
    /// Calls made during reload or before ShotDelay has passed are dropped, not queued.
    /// </summary>
    public void Fire()
    {
        if (ShotTime > ShotDelay)
        {
            if (Reloading_YN == "N")
            {
                StartCoroutine("Shot");
                ShotTime = 0;
            }
        }
    }

   

    /// <summary>
    /// One volley: five rays, each starting at Bullet_Point and aimed at Target_Point from a
    /// randomly shifted origin, so the spread widens with RandomAmount. With no rounds left it only
    /// hides the flash.
    /// </summary>
    IEnumerator Shot()
    {
        if (Bullet_Count > 0)
        {
            FireAnimationOnOff(true);
            
           layerMask = Common.GetLayerMask("Slime_Line_Gun_Turreter");

            // Cleared per volley; if several rays hit enemy projectiles, the last one decides the
            // camera shake and sound after the loop.
            DefenceType = string.Empty;

            for (int i = 0; i < 5; i++)
            {
                float RandomAmountX = UnityEngine.Random.Range(-RandomAmount, RandomAmount);
                float RandomAmountY = UnityEngine.Random.Range(-RandomAmount, RandomAmount);

                Vector2 RayDirection = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(RandomAmountX, RandomAmountY,0))).normalized;
                RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), RayDirection , ShotRange, layerMask);
                // A ray can match more than one tag branch below; each matching branch runs its
                // own reaction.
                if (hit)
                {
                    if (hit.transform.gameObject.tag.Equals("Enemy_Bullet"))
                    {
                        if (hit.transform.gameObject.name.Equals("EnemyMissle_Bot_Bazooka"))
                        {
                            DefenceType = "EnemyMissle_Bot_Bazooka";
                            arr.Clear();
                            arr.Add("Ani_Bazooka_Explo");
                            arr.Add(hit.transform.gameObject.transform.position);
                            arr.Add(new Vector3(1.25f * hit.transform.gameObject.transform.localScale.x, 1.25f * hit.transform.gameObject.transform.localScale.x, 0));
                            arr.Add(new Vector3(0, 0, 0));
                            Ani_Manager.SendMessage("CallAni", arr);
                        }
                        else if (hit.transform.gameObject.name.Equals("EnemyMissle_Bot_Gun"))
                        {
                            DefenceType = "EnemyMissle_Bot_Gun";
                            arr.Clear();
                            arr.Add("Ani_DefenceBySword");
                            arr.Add(hit.transform.gameObject.transform.position);
                            arr.Add(new Vector3(1,1,1));
                            Ani_Manager.SendMessage("CallAni", arr);
                        }
                        else if (hit.transform.gameObject.name.Equals("EnemyMissle_Bot_Bow"))
                        {
                            DefenceType = "EnemyMissle_Bot_Bow";
                            arr.Clear();
                            arr.Add("Ani_DefenceBySword");
                            arr.Add(hit.transform.gameObject.transform.FindChild("Ani_Position").position);
                            arr.Add(new Vector3(1, 1, 1));
                            Ani_Manager.SendMessage("CallAni", arr);
                        }
                        // Any enemy projectile that is hit is removed, named or not.
                        hit.transform.gameObject.SetActive(false);                        
                    }

                    if (hit.transform.gameObject.tag.Equals("Enemy"))
                    {
                        // Only turrets whose parent is tagged Party add to the stage damage total
                        // and use Hurt; others call HurtWithoutCombo.
                        if (transform.parent.tag.Equals("Party"))
                        {
                            Data_Manager_Cntr.StageDamage_Turreter += Damage;
                            hit.transform.gameObject.SendMessage("Hurt", Damage);
                        }
                        else
                        {
                            hit.transform.gameObject.SendMessage("HurtWithoutCombo", Damage);
                        }
                        
                        arr.Clear();
                        arr.Add("Ani_Blood_001");
                        arr.Add((Vector3)hit.point);
                        Ani_Manager.SendMessage("CallAni", arr);

                        arr.Clear();
                        arr.Add("001");
                        arr.Add((Vector3)hit.point);
                        // The blood size is divided by the target's x scale, so a 0.5 target scale
                        // gives a 1.0 scale.
                        arr.Add(new Vector3(0.5f / hit.transform.localScale.x, 0.5f / hit.transform.localScale.x, 0));
                        arr.Add(transform.eulerAngles);
                        arr.Add(hit.transform.gameObject);
                        Blood_Manager.SendMessage("Make_Blood", arr);
                    }

                    if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                    {
                        hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                        hit.transform.gameObject.transform.SendMessage("Hurt", Damage);
                        arr.Clear();
                        arr.Add("Ani_DefenceByShield");
                        arr.Add((Vector3)hit.point);
                        arr.Add(new Vector3(1.5f,1.5f,0));
                        Ani_Manager.SendMessage("CallAni", arr);
                    }

                    // Hits on layer 31 only show a ricochet effect.
                    if (hit.transform.gameObject.layer == 31)
                    {
                        arr.Clear();
                        arr.Add("Ani_ricochet");
                        arr.Add((Vector3)hit.point);
                        Ani_Manager.SendMessage("CallAni", arr);
                    }

                    // The tracer is drawn at z = -10 from the muzzle to the hit point, or, on a
                    // miss, to ShotRange units along the ray direction.
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                    HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }
                else
                {
                    HT.Clear();
                    HT.Add("Type", "Gunner_Gun_Line");
                    HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10));
                    HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + (RayDirection.x * ShotRange), Bullet_Point.transform.position.y + (RayDirection.y * ShotRange), -10));
                    BulletLine_Manager.SendMessage("CallLine", HT);
                }

                // A shell casing is spawned for each of the five rays, scaled by the parent's x
                // scale.
                arr.Clear();
                arr.Add("Tanpi_Gun");
                arr.Add(Tanpi_Position.transform.position);
                arr.Add(new Vector3(0.5f,0.5f,0) * Slime_Turreter.transform.localScale.x);
                Blood_Manager.SendMessage("Make_Blood", arr);
            }

            if(DefenceType.Equals(string.Empty) == false)
            {
                switch (DefenceType)
                {
                    case "EnemyMissle_Bot_Bazooka":
                        HT.Clear();
                        HT.Add("time", 0.05f);
                        HT.Add("power", 0.5f);
                        // The bazooka and gun cases check this object's tag for the shake flag,
                        // while the bow case and the default check the parent's tag.
                        if (tag.Equals("Party"))
                        {
                            HT.Add("CameraShake_YN", "Y");
                        }

                        Main_Camera.SendMessage("ShakeCameraAmount", HT);

                        arr.Clear();
                        arr.Add("Sound_Missile_Hit");
                        Sound_Manager.SendMessage("CallClip", arr);

                        arr.Clear();
                        arr.Add("Sound_DefenceBySword");
                        Sound_Manager.SendMessage("CallClip", arr);
                        break;
                    case "EnemyMissle_Bot_Gun":
                        HT.Clear();
                        HT.Add("time", 0.05f);
                        HT.Add("power", 0.05f);
                        if (tag.Equals("Party"))
                        {
                            HT.Add("CameraShake_YN", "Y");
                        }

                        Main_Camera.SendMessage("ShakeCameraAmount", HT);

                        arr.Clear();
                        arr.Add("Sound_DefenceBySword");
                        Sound_Manager.SendMessage("CallClip", arr);
                        break;
                    case "EnemyMissle_Bot_Bow":
                        HT.Clear();
                        HT.Add("time", 0.05f);
                        HT.Add("power", 0.1f);
                        if (transform.parent.tag.Equals("Party"))
                        {
                            HT.Add("CameraShake_YN", "Y");
                        }

                        Main_Camera.SendMessage("ShakeCameraAmount", HT);

                        arr.Clear();
                        arr.Add("Sound_ArrowBroken");
                        Sound_Manager.SendMessage("CallClip", arr);
                        break;
                }
            }
            else
            {
                HT.Clear();
                HT.Add("time", 0.05f);
                HT.Add("power", 0.1f);
                if (transform.parent.tag.Equals("Party"))
                {
                    HT.Add("CameraShake_YN", "Y");
                }

                Main_Camera.SendMessage("ShakeCameraAmount", HT);
            }
            

                arr.Clear();
                arr.Add("Sound_Turret");
                Sound_Manager.SendMessage("CallClip", arr);
            // One round is spent per volley, not per ray.
            Bullet_Count -= 1;

            if (Bullet_Count == 0)
            {
                FireAnimationOnOff(false);
                // Reload runs up to its first yield before the next line sets the flag, so it
                // still sees Reloading_YN as "N" and loads ReloadDelay into ReloadTime.
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }

            yield return new WaitForSeconds(0);
        }
        else
        {
            FireAnimationOnOff(false);
        }
    }
   
    /// <summary>
    /// Counts ReloadTime down by 0.1 every 0.1 s and shows it on the ReloadCount text. The loop
    /// never ends by itself; ResetReload stops it by name, which works because it was started with
    /// a string.
    /// </summary>
    IEnumerator Reload()
    {
        if (Bullet_Count.Equals(0))
        {
            // A ReloadTime still above zero is kept, so an interrupted countdown resumes where it
            // stopped.
            if (ReloadTime <= 0 && Reloading_YN.Equals("N"))
            {
                ReloadTime = ReloadDelay;
            }

            ReloadComplete_YN = "N";
            ReloadCount.SetActive(true);

            while (true)
            {
                if (ReloadTime >= 0)
                {
                    ReloadTime = ReloadTime - 0.1f;
                    if (ReloadTime <= 0)
                    {
                        ReloadTime = 0;                        
                    }

                    Text_Reload.text = ReloadTime.ToString();
                    // Rounds the shown value to one decimal, e.g. 1.3000001 becomes 1.3.
                    Text_Reload.text = (Mathf.Round(float.Parse(Text_Reload.text) * 10.0f) / 10.0f).ToString();

                    // The completion sound starts once the remaining time reaches the clip length
                    // minus 0.7 s; with a 1.5 s clip that is at 0.8, and IE_ReloadComplete then
                    // waits those same 0.8 s.
                    if (ReloadTime <= Audio.clip.length - 0.7f)
                    {
                        if (ReloadComplete_YN.Equals("N"))
                        {
                            ReloadComplete_YN = "Y";
                            StartCoroutine("IE_ReloadComplete");
                        }
                    }
                }

                yield return new WaitForSeconds(0.1f);
                
            }
        }

        yield return new WaitForSeconds(0);
    }

    /// <summary>
    /// Plays the AudioSource's own clip and calls ResetReload after the clip length minus 0.7 s.
    /// </summary>
    IEnumerator IE_ReloadComplete()
    {
        Audio.Play();

        yield return new WaitForSeconds(Audio.clip.length - 0.7f);

        ResetReload();
    }

   /// <summary>
   /// Ends a reload: stops the countdown, hides the text, refills Bullet_Count to Bullet_Count_Max,
   /// reopens Fire and leaves the text showing ReloadDelay for the next reload.
   /// </summary>
   public void ResetReload()
   {
       ReloadTime = 0;
       StopCoroutine("Reload");
       ReloadCount.SetActive(false);
       Bullet_Count = Bullet_Count_Max;
       Reloading_YN = "N";
       Text_Reload.text = ReloadDelay.ToString();
   }
}
