/*
 * Handles what happens when an enemy arrow's trigger touches something: the player body, a shield,
 * a "Wind" object, or a wall on layer 28 or 31. For each kind of target it sends messages to
 * scene-wide managers it looks up by name in Awake. Those messages play an animation or sound,
 * deal damage, shake the camera or leave an arrow sprite on the target, and then the arrow
 * deactivates. The same reusable list is cleared and refilled for every message.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Bow_Bullet_Cntr : MonoBehaviour
{
    GameObject Main_Camera;

    GameObject Ani_Manager;
    GameObject Missile_Manager;
    GameObject Sound_Manager;
    GameObject Blood_Manager;

    SpriteRenderer SpriteRen;
    GameObject Ani_Position;

    // 데미지.
    [HideInInspector]
    public float MissileDamage;

    public AudioSource Sound;
    public Sprite SpriteBowBullet;
    public Sprite SpriteBowBulletAfter;

    Rigidbody2D Rigid;
    /// <summary>
    /// Separate argument list used only for the wall ricochet animation.
    /// </summary>
    ArrayList Arr_Ani = new ArrayList();
    ArrayList arrUnCallBullet = new ArrayList();
    /// <summary>
    /// Shared argument list, cleared before each message. Reusing it is possible because
    /// SendMessage runs the receiver before it returns.
    /// </summary>
    ArrayList arr = new ArrayList();
    Hashtable HT = new Hashtable();

    void Awake()
    {
        Main_Camera = GameObject.Find("Main_Camera");

        Ani_Manager = GameObject.Find("Ani_Manager");
        Missile_Manager = GameObject.Find("Missile_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Blood_Manager = GameObject.Find("Blood_Manager");
        SpriteRen = GetComponent<SpriteRenderer>();
        // Needs a child named "Ani_Position". Its position is where the ricochet animation plays.
        Ani_Position = transform.FindChild("Ani_Position").gameObject;
    }

    void OnEnable()
    {
        // Resets to the in-flight sprite each time a pooled arrow is re-enabled.
        SpriteRen.sprite = SpriteBowBullet;

    }

    void OnTriggerEnter2D(Collider2D coll)
    {
        // 플레이어에게 맞았을 경우.
        if (coll.gameObject.name.Equals("Slime_Default"))
        {
            // 피격애니메니션 실행.
            arr.Clear();
            // CallAni arguments in order: animation name, position, scale, rotation.
            arr.Add("Ani_Blood_001");
            arr.Add(coll.transform.position);
            arr.Add(new Vector3(0.5f, 0.5f, 0));
            arr.Add(transform.eulerAngles);
            Ani_Manager.SendMessage("CallAni", arr);

            // 미사일 피격 사운드 1.
            arr.Clear();
            arr.Add("Sound_Bow_Hit");
            Sound_Manager.SendMessage("CallClip", arr);

            // Damage goes to the collider's parent, which is expected to handle "Hurt".
            coll.gameObject.transform.parent.SendMessage("Hurt", MissileDamage);
            // Pausing every tween on this transform stops the arrow's flight where it hit.
            DG.Tweening.DOTween.Pause(transform);

            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // Arrow scale is divided by the player parent's x scale. For example, arrow scale 1
            // under parent scale 2 gives (0.5, 0.5, 0).
            arr.Add(new Vector3(transform.localScale.x * (1f / coll.transform.parent.localScale.x), transform.localScale.x * (1f / coll.transform.parent.localScale.x), 0f));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);
            this.gameObject.SetActive(false);
        }

        if (coll.gameObject.name == "Shield")
        {
            HT.Clear();
            // Shake of 0.05 time and 0.05 power. The extra flag is added only when the shield's
            // parent is tagged "Party".
            HT.Add("time", 0.05f);
            HT.Add("power", .05f);
            if (coll.transform.parent.tag.Equals("Party"))
            {
                HT.Add("CameraShake_YN", "Y");
            }
            Main_Camera.SendMessage("ShakeCameraAmount", HT);
            coll.gameObject.SendMessage("Defend_Enemy_Bullet");

            DG.Tweening.DOTween.Pause(transform);

            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // Divides by the shield's scale times its parent's scale. For example, shield 0.5 and
            // parent 2 give a factor of 1, so the size is unchanged.
            arr.Add(new Vector3(transform.localScale.x * (1f / (coll.transform.localScale.x * coll.transform.parent.localScale.x)), transform.localScale.x * (1f / (coll.transform.localScale.x * coll.transform.parent.localScale.x)), 0f));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);
            this.gameObject.SetActive(false);
        }

        // No early return, so later checks still run after a hit; any collider with no parent
        // is skipped here.
        if (coll.transform.parent != null && coll.transform.parent.name.Contains("Wind"))
        {
            coll.gameObject.SendMessage("Defend_Enemy_Arrow");
            this.gameObject.SetActive(false);
        }

        // 벽일 경우.
        if (coll.gameObject.layer == 28 || coll.gameObject.layer == 31)
        {
            this.gameObject.SetActive(false);
            Arr_Ani.Clear();
            // The ricochet plays at the Ani_Position child, not at the arrow's pivot.
            Arr_Ani.Add("Ani_ricochet");
            Arr_Ani.Add(Ani_Position.transform.position);
            Ani_Manager.SendMessage("CallAni", Arr_Ani);

            DG.Tweening.DOTween.Pause(transform);

            arr.Clear();
            arr.Add("Enemy_BowBulletSprite");
            arr.Add(transform.position);
            // For walls, only the wall's own x scale is compensated.
            arr.Add(new Vector3(transform.localScale.x * (1f / coll.transform.localScale.x), transform.localScale.x * (1f / coll.transform.localScale.x), 0f));
            arr.Add(transform.eulerAngles);
            arr.Add(coll.gameObject);
            Blood_Manager.SendMessage("Make_Blood", arr);
            this.gameObject.SetActive(false);
        }
    }
}
