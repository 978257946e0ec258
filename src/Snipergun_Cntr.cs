/*
 * Drives a sniper weapon that hovers beside its owner's Slime_Default child, fires hitscan shots
 * and refills its magazine after a delay. A coroutine started in OnEnable bobs the gun every tick
 * unless it is aiming, and advances the muzzle-flash frames. IE_AimingStart shows the reticle on
 * "Start" and, on "End", fires the magazine. Each Fire raycasts with random spread and routes
 * damage, effects, sound and camera shake to scene managers via SendMessage. When the count
 * reaches zero, Reload counts down; IE_ReloadComplete plays the reload clip, then ResetReload
 * refills the magazine and clears the reload state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Snipergun_Cntr : MonoBehaviour
{
    public GameObject Main_Camera;
    public GameObject BulletLine_Manager;
    public GameObject Blood_Manager;
    public GameObject Ani_Manager;
    public GameObject Stage_Manager;
    public GameObject Sound_Manager;

    [HideInInspector]
    public GameObject Sniper;
    public GameObject Snipergun;
    public GameObject Slime_Default;

    public AudioClip Shot_Clip;
    public AudioClip Reload_Clip;
    Camera MainCamera;
    AudioSource Audio;
    AudioSource Audio_Reload;

    public GameObject Aiming;
    /// <summary>
    /// "Y" while the reticle is shown; IE_WaveAmount stops the bobbing offset while it is set.
    /// </summary>
    public string Aiminging_YN = "N";

    GameObject Party;
    Stage_Cntr SC;
    /// <summary>
    /// Reused message payloads: both are cleared before each SendMessage, so one call's entries
    /// never leak into the next.
    /// </summary>
    Hashtable HT = new Hashtable();
    ArrayList arr = new ArrayList();

    //------------------------ 일반 데이타
    public float Bullet_Count_Max;
    public float Bullet_Count;
    public Vector3 Snipergun_Distance;
    public float Gun_Damage;    
    public float Gun_Range_Max;
    public Vector3 Aiming_Position;
    public Vector3 Range_Max_Position;

    //------------------------ 애니메이션 데이타
    float Animation_Fire_Delay = 0.005f;
    public Sprite[] Animation_Fire;
    GameObject Animation_Fire_Start_Point;
    float Animation_Fire_Time;
    int Animation_Fire_Count;


    //------------------------ 장전 데이타
    GameObject ReloadCount;
    public float ReloadDelay;
    [HideInInspector]
    public float ReloadTime;
    [HideInInspector]
    public string ReloadComplete_YN = "Y";
    /// <summary>
    /// While "Y", Fire and IE_AimingStart do nothing, so no shot lands between emptying the
    /// magazine and ResetReload.
    /// </summary>
    public string Reloading_YN = "N";
    Text Text_Reload;

    void Awake()
    {
        Main_Camera = GameObject.Find("Main_Camera");        
        Sniper = transform.parent.gameObject; 
        Slime_Default = transform.parent.Find("Slime_Default").gameObject;
        Audio = this.transform.GetComponent<AudioSource>();
        Party = GameObject.Find("Party_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
        BulletLine_Manager = GameObject.Find("BulletLine_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");

        SC = Stage_Manager.GetComponent<Stage_Cntr>();
        MainCamera = GameObject.Find("Main_Camera").GetComponent<Camera>();

        Aiming = transform.FindChild("Aiming").gameObject;
        Animation_Fire_Start_Point = transform.Find("Animation_Fire_Start_Point").gameObject;
        ReloadCount = Slime_Default.transform.FindChild("ReloadCount").gameObject;
        Text_Reload = ReloadCount.GetComponent<Text>();
        ReloadCount.SetActive(false);

        // ENEMYCHECK_C and EC_C are taken from the same Enemy_Check child, so Update and
        // WeaponBandong act on one component.
        ENEMYCHECK_C = Slime_Default.transform.FindChild("Enemy_Check").GetComponent<Enemy_Check_Cntr>();
        Bullet_Point = transform.FindChild("Bullet_Point").gameObject;
        Target_Point = transform.FindChild("Target_Point").gameObject;
        Enemy_Check = Slime_Default.transform.FindChild("Enemy_Check").gameObject;
        EC_C = Enemy_Check.GetComponent<Enemy_Check_Cntr>();
    }
    
    
    void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
    }

    void Start()
    {
        FireAnimationOnOff(false);
    }

    /// <summary>
    /// Every frame the reticle jumps onto the current target, or 1000 units right of the body when
    /// there is none.
    /// </summary>
    void Update()
    {
        if (Aiming != null && ENEMYCHECK_C.TargetEnemy != null)
        {
            Aiming.transform.position = ENEMYCHECK_C.TargetEnemy.transform.position;
        }
        else if (Aiming != null)
        {
            Aiming.transform.position = Slime_Default.transform.position + new Vector3(1000f, 0, 0);
        }
    }

    Enemy_Check_Cntr ENEMYCHECK_C;
    /// <summary>
    /// Runs forever at about 5 ms steps: WaveAmount moves by WaveAmountPlus * deltaTime * 100 and
    /// reverses sign at ±WaveAmountWidth. At deltaTime 0.016 that is 0.0032 per step, so it travels
    /// from -0.05 to 0.05 in about 31 steps.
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


            if (Aiminging_YN.Equals("Y"))
            {
                // The offset is multiplied by the owner's localScale.x, so a negative scale
                // mirrors the gun to the other side.
                Snipergun.transform.position = Slime_Default.transform.position + new Vector3(Snipergun_Distance.x, Snipergun_Distance.y, 0) * Sniper.transform.localScale.x;
            }
            else
            {                
                Snipergun.transform.position = Slime_Default.transform.position + new Vector3(Snipergun_Distance.x, Snipergun_Distance.y + WaveAmount, 0) * Sniper.transform.localScale.x;
            }

            FireAnimation();
            yield return new WaitForSeconds(0.005f);
        }
    }

    /// <summary>
    /// Resets to the idle state: stage camera zoom, no aiming, shot clip loaded.
    /// </summary>
    public void AllStop()
    {
        Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
        Aiminging_YN = "N";
        Audio.clip = Shot_Clip;
    }

    /// <summary>
    /// Accumulates 0.1 * deltaTime and advances one sprite once the total passes 0.005. At
    /// deltaTime 0.016 that is about four calls per frame. After the last sprite it hides the
    /// renderer and rewinds, so frames keep cycling invisibly until FireAnimationShowOneTime
    /// re-enables it.
    /// </summary>
    public void FireAnimation()
    {
        Animation_Fire_Time += 0.1f * Time.deltaTime;

        if( Animation_Fire_Time > Animation_Fire_Delay )
        {
            Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().sprite = Animation_Fire[Animation_Fire_Count];
            
            Animation_Fire_Time = 0;
            if (Animation_Fire_Count + 1 < Animation_Fire.Length)
            {
                Animation_Fire_Count++;
            }
            else
            {
                FireAnimationOnOff(false);
                Animation_Fire_Count = 0;
            }
        }
    }

    public void FireAnimationShowOneTime()
    {
        Animation_Fire_Count = 0;
        FireAnimationOnOff(true);
    }

    public void FireAnimationOnOff(bool Flag)
    {        
        Animation_Fire_Start_Point.GetComponent<SpriteRenderer>().enabled = Flag;
    }

    /// <summary>
    /// Restarts the coroutine by name, so a new Start or End replaces one still running, including
    /// an unfinished volley.
    /// </summary>
    private void AimingStart(string StartOrEnd)
    {
        StopCoroutine("IE_AimingStart");
        StartCoroutine("IE_AimingStart", StartOrEnd);
    }

    /// <summary>
    /// "Start" shows the reticle and zooms to half the maximum range. "End" only acts if the
    /// reticle is visible. It fires shot after shot 0.1 s apart until Bullet_Count hits zero. The
    /// loop ends because the last Fire sets Reloading_YN and leaves the count at zero. It stops
    /// early, restoring zoom, once no "Enemy"-tagged object exists.
    /// </summary>
    public IEnumerator IE_AimingStart(string StartOrEnd)
    {
        if (Reloading_YN == "N")
        {
            switch (StartOrEnd)
            {
                case "Start":                    
                    Aiminging_YN = "Y";
                    Aiming.GetComponent<SpriteRenderer>().enabled = true;
                    Aiming.name = "Aiming";
                    Stage_Manager.SendMessage("Camera_Zoom", Gun_Range_Max / 2f);
                    break;
                case "End":
                    if (Aiming != null && Aiming.GetComponent<SpriteRenderer>().enabled)
                    {                        
                        Aiminging_YN = "N";
                        Audio.clip = Shot_Clip;

                        while (Bullet_Count > 0)
                        {                            
                            arr.Clear();
                            arr.Add("Sound_SniperShot");
                            Sound_Manager.SendMessage("CallClip", arr);                            

                            Fire();
                            
                            FireAnimationShowOneTime();

                            Aiming_Position = Aiming.transform.position;
                            Aiming.GetComponent<SpriteRenderer>().enabled = false;

                            yield return new WaitForSeconds(0.1f);

                            if (GameObject.FindWithTag("Enemy") == null)
                            {
                                Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);

                                yield break;
                            }
                        }

                        Stage_Manager.SendMessage("Camera_Zoom", SC.CameraZoomSize);
                    }
                    break;
            }
        }
        
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// Pushes the reticle 10000 units above the body's height, keeping its x.
    /// </summary>
    private void setAimingAndRangePosition()
    {
        if (Aiming != null)
        {
            Vector3 Move = Aiming.transform.position;
            Move.y = transform.parent.FindChild("Slime_Default").transform.position.y + 10000f;
            Aiming.transform.position = Move;
        }
    }

    /// <summary>
    /// Only acts on an empty magazine; otherwise it ends after one frame. The loop never exits by
    /// itself: ResetReload stops it by name. Each 0.1 s it removes 0.1 from ReloadTime, clamps at
    /// zero and shows the value rounded to one decimal.
    /// </summary>
    IEnumerator Reload()
    {        
        if (Bullet_Count == 0)
        {
            // The reset to ReloadDelay relies on Fire starting this coroutine before setting
            // Reloading_YN to "Y". StartCoroutine runs up to the first yield immediately, so this
            // check still sees "N".
            if (ReloadTime <= 0f && Reloading_YN.Equals("N"))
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
                    if (ReloadTime <= 0f)
                    {
                        ReloadTime = 0f;
                    }
                    Text_Reload.text = ReloadTime.ToString();
                    Text_Reload.text = (((Mathf.Round((float.Parse(Text_Reload.text)) * 10f))) / 10f).ToString();

                    // Starts the reload sound so that it ends with the countdown. With a 1.5 s
                    // clip, it starts when ReloadTime drops to 0.8 or less, and IE_ReloadComplete
                    // then waits 0.8 s before refilling.
                    if (ReloadTime <= Reload_Clip.length - 0.7f && ReloadComplete_YN.Equals("N"))
                    {
                        ReloadComplete_YN = "Y";

                        StartCoroutine("IE_ReloadComplete");
                    }
                }

                yield return new WaitForSeconds(0.1f);
            }
        }
        yield return new WaitForSeconds(0f);
    }


    /// <summary>
    /// Swaps the reload clip in, plays it, and waits the clip length minus 0.7 s, the same margin
    /// Reload uses. It then restores the shot clip and refills through ResetReload.
    /// </summary>
    IEnumerator IE_ReloadComplete()
    {        
        Audio.clip = Reload_Clip;
        Audio.Play();
        yield return new WaitForSeconds(Audio.clip.length - 0.7f);

        Audio.clip = Shot_Clip;

        ResetReload();
    }


    /// <summary>
    /// Stops the Reload countdown and hides its label. Refills to Bullet_Count_Max, clears
    /// Reloading_YN and puts the full delay back in the label text.
    /// </summary>
    public void ResetReload()
    {        
        ReloadTime = 0f;

        StopCoroutine("Reload");

        ReloadCount.SetActive(false);

        Bullet_Count = Bullet_Count_Max;
        Reloading_YN = "N";
        Text_Reload.text = ReloadDelay.ToString();
    }

    int layerMask;    
    GameObject Bullet_Point;
    GameObject Target_Point;
    float WaveAmount;
    float WaveAmountPlus = 0.002f;
    float WaveAmountWidth = 0.05f;
    float RandomAmount = 0.1f;    
    int ShotRange = 2000;

    /// <summary>
    /// One shot, skipped when the magazine is empty or reloading. The ray starts at Bullet_Point.
    /// It is aimed at Target_Point from a point offset by up to ±0.1 on each axis, which gives the
    /// spread. It is cast up to ShotRange on the "Slime_Line_Gun" mask.
    /// </summary>
    public void Fire()
    {        
        if (Bullet_Count > 0 && Reloading_YN.Equals("N"))
        {            
            layerMask = Common.GetLayerMask("Slime_Line_Gun");
            float x = Random.Range(-RandomAmount, RandomAmount);
            float y = Random.Range(-RandomAmount, RandomAmount);
            Vector2 v = (Target_Point.transform.position - (Bullet_Point.transform.position + new Vector3(x, y,0)) ).normalized;

            RaycastHit2D hit = Physics2D.Raycast(new Vector2(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y), v, ShotRange, layerMask);

            if (hit)
            {
                if (hit.transform.gameObject.tag.Equals("Enemy"))
                {        
                    // Damage is added to the stage sniper tally before Hurt is sent, both for
                    // enemies and shields.
                    Data_Manager_Cntr.StageDamage_Sniper += Gun_Damage;
                    hit.transform.gameObject.SendMessage("Hurt", Gun_Damage);

                    arr.Clear();
                    arr.Add("Ani_Blood_001");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);

                    arr.Clear();
                    arr.Add("001");
                    arr.Add((Vector3)hit.point);
                    // The blood scale is the inverse of the hit object's x scale, and the hit
                    // object itself is passed along, so Blood_Manager receives both.
                    arr.Add(new Vector3(1 / hit.transform.localScale.x, 1 / hit.transform.localScale.x, 0));
                    arr.Add(transform.eulerAngles);
                    arr.Add(hit.transform.gameObject);
                    Blood_Manager.SendMessage("Make_Blood", arr);
                }
                else if (hit.transform.gameObject.tag.Equals("Enemy_Shield"))
                {                    
                    hit.transform.gameObject.SendMessage("Defend_Enemy_Bullet");
                    
                    Data_Manager_Cntr.StageDamage_Sniper += Gun_Damage;
                    hit.transform.gameObject.transform.SendMessage("Hurt", Gun_Damage);

                    arr.Clear();
                    arr.Add("Ani_DefenceByShield");
                    arr.Add((Vector3)hit.point);
                    arr.Add(new Vector3(1.5f, 1.5f, 0));
                    Ani_Manager.SendMessage("CallAni", arr);
                }
                // Checked apart from the tag branches, so a tagged hit on layer 31 also plays the
                // ricochet effect.
                if (hit.transform.gameObject.layer == 31)
                {
                    arr.Clear();
                    arr.Add("Ani_ricochet");
                    arr.Add((Vector3)hit.point);
                    Ani_Manager.SendMessage("CallAni", arr);
                }

                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10f));
                HT.Add("EndPoint", new Vector3(hit.point.x, hit.point.y, -10f));
                BulletLine_Manager.SendMessage("CallLine", HT);
            }
            else
            {                
                HT.Clear();
                HT.Add("Type", "Gunner_Gun_Line");
                HT.Add("StartPoint", new Vector3(Bullet_Point.transform.position.x, Bullet_Point.transform.position.y, -10f));
                // On a miss the tracer still draws to the full ShotRange along the spread
                // direction.
                HT.Add("EndPoint", new Vector3(Bullet_Point.transform.position.x + v.x * ShotRange, Bullet_Point.transform.position.y + v.y * ShotRange, -10f));
                BulletLine_Manager.SendMessage("CallLine", HT);
            }


            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", 0.1f);

            // Always sent with the same time and power; the "CameraShake_YN" key is added only
            // when the owner is tagged "Party".
            if (transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }

            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            
            arr.Clear();
            arr.Add("Sound_SniperShot");
            Sound_Manager.SendMessage("CallClip", arr);            

            arr.Clear();
            arr.Add("Tanpi_Gun");
            arr.Add(transform.position);
            arr.Add(new Vector3(0.5f, 0.5f, 0) * Sniper.transform.localScale.x);
            Blood_Manager.SendMessage("Make_Blood", arr);

            FireAnimationShowOneTime();

            Bullet_Count = Bullet_Count - 1;

            // Reload is started before Reloading_YN is set, so that Reload sees "N" and loads the
            // full delay.
            if (Bullet_Count == 0)
            {
                StartCoroutine("Reload");
                Reloading_YN = "Y";
            }

            StartCoroutine("WeaponBandong");
        }
    }



    float BandongRandomAmount;
    GameObject Enemy_Check;
    Enemy_Check_Cntr EC_C;
    /// <summary>
    /// Recoil kick of a random 0–30 degrees lasting one frame. Enemy tracking is paused while it
    /// runs and turned back on at the end. With no target, the gun is zeroed, kicked, then zeroed
    /// again. With a target, LookEnemy first aims the gun, then the kick is applied and undone by
    /// rotating back by the same amount.
    /// </summary>
    IEnumerator WeaponBandong()
    {        
        EC_C.LookingEnemy_YN = "N";
        BandongRandomAmount = UnityEngine.Random.RandomRange(0f, 30f);
         
        if (EC_C.TargetEnemy == null)
        {            
            transform.rotation = Quaternion.Euler(0, 0, 0);
            transform.transform.Rotate(0, 0, BandongRandomAmount);
            yield return new WaitForEndOfFrame();
            transform.rotation = Quaternion.Euler(0, 0, 0);            
        }
        else
        {            
            EC_C.LookingEnemy_YN = "Y";
            EC_C.LookEnemy();
            EC_C.LookingEnemy_YN = "N";
            transform.transform.Rotate(0, 0, BandongRandomAmount);            
            yield return new WaitForEndOfFrame();
            transform.transform.Rotate(0, 0, -1 * BandongRandomAmount);            
        }
        EC_C.LookingEnemy_YN = "Y";
        yield return new WaitForSeconds(0f);
    }
}
