/*
 * Handles an enemy gun bullet: it gets a force when activated, and its trigger responds to the
 * player, shields, walls on layer 28 or 31, and "Wind" objects. Each response sends messages
 * (damage, blood, camera shake, animation) and then deactivates the bullet so it can be reused.
 * Managers are cached in Start. DefenceByShield and DefenceBySword let other code play a defence
 * clip taken from Clip_Manager_Cntr.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Bullet_Cntr : MonoBehaviour
{
    GameObject Main_Camera;
    GameObject Enemy_Bullet_Manager;
    GameObject Bullet_Manager;
    GameObject Ani_Manager;

    // 데미지.
    [HideInInspector]
    public float BulletDamage;

    /// <summary>
    /// Force components applied to the Rigidbody2D each time the bullet becomes active.
    /// </summary>
    [HideInInspector]
    public float PhysicsX;
    [HideInInspector]
    public float PhysicsY;

    AudioSource Sound;

    GameObject Clip_Manager;
    Clip_Manager_Cntr CMC;

    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    Rigidbody2D Rigid;

    void Start()
    {
        Main_Camera = GameObject.Find("Main_Camera");
        Bullet_Manager = GameObject.Find("Bullet_Manager");
        Clip_Manager = GameObject.Find("Clip_Manager");
        Ani_Manager = GameObject.Find("Ani_Manager");
        CMC = Clip_Manager.GetComponent<Clip_Manager_Cntr>();
        Enemy_Bullet_Manager = GameObject.Find("Enemy_Bullet_Manager");
        Rigid = this.GetComponent<Rigidbody2D>();
        if (Rigid != null)
        {
            // On the first activation OnEnable runs before Start, so Rigid is still null there and
            // the force is applied here instead. Later reactivations apply it in OnEnable.
            Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
        }
        Sound = this.GetComponent<AudioSource>();

    }

    void OnEnable()
    {
        if (Rigid != null)
        {
            Rigid.AddForce(new Vector2(PhysicsX, PhysicsY));
        }
    }


    void OnTriggerEnter2D(Collider2D coll)
    {
        ArrayList a = new ArrayList();
        a.Clear();
        a.Add("EnemyBullet_Gun");
        a.Add(this.gameObject);
        // 플레이어에게 맞았을 경우.
        if (coll.gameObject.name == "Slime_Default")
        {
            // Damage goes to the player's parent object.
            coll.gameObject.transform.parent.SendMessage("Hurt", BulletDamage);

            arr.Clear();
            arr.Add("001");
            arr.Add(this.transform.position);

            // Blood scale is 0.5 divided by the parent's x scale. For example, parent scale 2
            // gives (0.25, 0.25, 0).
            arr.Add(new Vector3(0.5f, 0.5f, 0) * (1f / coll.transform.parent.localScale.x));
            arr.Add(new Vector3(0f, 0f, 0f));

            arr.Add(coll.gameObject);
            // The Blood message carries an id, position, scale, zero rotation and the hit collider
            // object, in that order.
            coll.gameObject.transform.parent.SendMessage("Blood", arr);

            this.gameObject.SetActive(false);

        }

        if (coll.gameObject.name == "Shield")
        {
            HT.Clear();
            HT.Add("time", 0.05f);
            HT.Add("power", .05f);
            if (coll.transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            coll.gameObject.SendMessage("Defend_Enemy_Bullet");
            // 데미지.
            coll.transform.gameObject.SendMessage("Hurt", BulletDamage);

            // 방어 애니메이션 실행.
            arr.Clear();
            arr.Add("Ani_DefenceByShield");
            // The defence animation plays at the bullet's position at scale 1.5.
            arr.Add(this.transform.position + new Vector3(0, 0, 0));
            arr.Add(new Vector3(1.5f, 1.5f, 0));
            Ani_Manager.SendMessage("CallAni", arr);

            this.gameObject.SetActive(false);
        }


        // 벽일 경우.
        if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31)
        {
            // Walls are layers 28 and 31. The ricochet plays where the bullet was.
            this.gameObject.SetActive(false);
            arr.Clear();
            arr.Add("Ani_ricochet");
            arr.Add(this.transform.position);
            Ani_Manager.SendMessage("CallAni", arr);

        }

        // These checks are independent and do not return early, so a collider with no parent
        // is skipped here.
        if (coll.transform.parent != null && coll.transform.parent.name.Contains("Wind"))
        {
            coll.gameObject.SendMessage("Defend_Enemy_Bullet");
            this.gameObject.SetActive(false);
        }
    }


    public void DefenceByShield()
    {
        // The clip is fetched from the cached Clip_Manager_Cntr on every call.
        Sound.clip = CMC.Clip_Shield_Defence_Sound;
        Sound.Play();
    }

    public void DefenceBySword()
    {
        // Plays nothing when no AudioSource was found, for example when called before Start has
        // run.
        if (Sound != null)
        {
            Sound.clip = CMC.Clip_Sword_Defence_Sound;
            Sound.Play();
        }
    }
}
