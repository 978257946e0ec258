/*
 * Fires and recycles projectiles for slimes and enemy bots, keeping one pool of inactive
 * GameObjects per missile type. A caller hands CallMissile a positional ArrayList, and a coroutine
 * for each shot does the rest. It pops or instantiates the prefab, sets damage, scale, angle and
 * name, and recomputes the child "Target_Position" from a stored original offset. It then plays a
 * sound, tweens the missile to that point with DOTween, waits out the tween and passes the object
 * to UncallMissile, which deactivates it and pushes it back onto the matching stack. The type
 * string is the key shared by both switches, so a type must appear in both to be reused.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Missile_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Found by name in Start and sent "CallClip" messages, so a branch that plays a sound needs
	/// Start to have run first.
	/// </summary>
	GameObject Sound_Manager;
	/// <summary>
	/// One argument list is reused for every sound message. It is cleared before each use, and
	/// SendMessage runs the receiver synchronously, so its contents are consumed before the next
	/// Clear.
	/// </summary>
	ArrayList arr = new ArrayList();

	public Sprite Sprite_Dot_1;
	public Sprite Sprite_Dot_2;
	public Sprite Sprite_Dot_3;
	public Sprite Sprite_Dot_4;
	public Sprite Sprite_Dot_5;
	public Sprite Sprite_Dot_6;
	public Sprite Sprite_Dot_7;
	public Sprite Sprite_Dot_8;
	public Sprite Sprite_Dot_9;
	public Sprite Sprite_Dot_10;
	public Sprite Sprite_Dot2_1;
	public Sprite Sprite_Dot2_2;
	public Sprite Sprite_Dot2_3;
	public Sprite Sprite_Dot2_4;
	public Sprite Sprite_Dot2_5;
	public Sprite Sprite_Dot2_6;
	public Sprite Sprite_Dot2_7;
	public Sprite Sprite_Dot2_8;
	public Sprite Sprite_Dot2_9;
	public Sprite Sprite_Dot2_10;

	/// <summary>
	/// These tables map "Sprite_Dot_N" and "Sprite_Dot2_N" names to the inspector sprites, so a Dot
	/// level number picks its sprite by string concatenation. Only N from 1 to 10 are keys.
	/// </summary>
	Hashtable HS_Sprite_Dot = new Hashtable();
	Hashtable HS_Sprite_Dot2 = new Hashtable();

	/// <summary>
	/// Inactive missiles wait here for reuse, one stack per type. A stack only grows when a shot
	/// finds it empty, so each ends up as large as the most missiles of that type in flight at
	/// once.
	/// </summary>
	Stack<GameObject> StackSlimeMissleBazooka = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissleBow = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissleRedBow = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissleWindBow = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissle_Bot_Gun = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissle_Dot = new Stack<GameObject>();
	Stack<GameObject> StackSlimeMissle_Dot2 = new Stack<GameObject>();

	/// <summary>
	/// Enemy projectiles have their own prefabs and stacks, so an enemy instance never comes back
	/// as a slime missile.
	/// </summary>
	Stack<GameObject> StackEnemyMissle_Bot_Gun = new Stack<GameObject>();
	Stack<GameObject> StackEnemyMissle_Bot_Bazooka = new Stack<GameObject>();
	Stack<GameObject> StackEnemyMissle_Bot_Bow = new Stack<GameObject>();

	Vector3 WindBowRotateAmount = new Vector3 (7200, 0, 0);

	/// <summary>
	/// Fills both sprite tables once, before Start. Hashtable.Add throws on a repeated key, so each
	/// name is added exactly once here.
	/// </summary>
	void Awake(){
		HS_Sprite_Dot.Add ("Sprite_Dot_1",Sprite_Dot_1);
		HS_Sprite_Dot.Add ("Sprite_Dot_2",Sprite_Dot_2);
		HS_Sprite_Dot.Add ("Sprite_Dot_3",Sprite_Dot_3);
		HS_Sprite_Dot.Add ("Sprite_Dot_4",Sprite_Dot_4);
		HS_Sprite_Dot.Add ("Sprite_Dot_5",Sprite_Dot_5);
		HS_Sprite_Dot.Add ("Sprite_Dot_6",Sprite_Dot_6);
		HS_Sprite_Dot.Add ("Sprite_Dot_7",Sprite_Dot_7);
		HS_Sprite_Dot.Add ("Sprite_Dot_8",Sprite_Dot_8);
		HS_Sprite_Dot.Add ("Sprite_Dot_9",Sprite_Dot_9);
		HS_Sprite_Dot.Add ("Sprite_Dot_10",Sprite_Dot_10);

		HS_Sprite_Dot2.Add ("Sprite_Dot2_1",Sprite_Dot2_1);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_2",Sprite_Dot2_2);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_3",Sprite_Dot2_3);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_4",Sprite_Dot2_4);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_5",Sprite_Dot2_5);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_6",Sprite_Dot2_6);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_7",Sprite_Dot2_7);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_8",Sprite_Dot2_8);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_9",Sprite_Dot2_9);
		HS_Sprite_Dot2.Add ("Sprite_Dot2_10",Sprite_Dot2_10);
	}

	/// <summary>
	/// Holds the local position of "Target_Position" read from the first instance of each prefab.
	/// Reused missiles have their target moved on every shot, so this copy is the reference the
	/// target is reset to. It is written only when a new instance is created, and that always
	/// happens before any pop of the same type.
	/// </summary>
	private Vector3 Origin_SlimeMissile_Bazooka_LocalPosition;
	private Vector3 Origin_SlimeMissile_Bow_LocalPosition;
	private Vector3 Origin_SlimeMissile_RedBow_LocalPosition;
	private Vector3 Origin_SlimeMissile_WindBow_LocalPosition;
	private Vector3 Origin_SlimeMissile_BotGun_LocalPosition;
	private Vector3 Origin_SlimeMissile_Dot_LocalPosition;
	private Vector3 Origin_SlimeMissile_Dot2_LocalPosition;

	private Vector3 Origin_EnemyBot_Gun_LocalPosition;
	private Vector3 Origin_EnemyBot_Bazooka_LocalPosition;
	private Vector3 Origin_EnemyBot_Bow_LocalPosition;



	// Use this for initialization
	void Start () {
		Sound_Manager = GameObject.Find ("Sound_Manager");
	}

	/// <summary>
	/// Starts IE_CallMissile by name, so each call runs as its own coroutine and several missiles
	/// of one type can fly at once.
	/// </summary>
	public void CallMissile(ArrayList arrCallMissile){
		StartCoroutine ("IE_CallMissile",arrCallMissile);
	}

	/// <summary>
	/// Argument layout: 0 is the type string, 1 the spawn position, 2 the damage, 3 and 4 are read
	/// into PhysicsX and PhysicsY, 5 is the scale and 6 the Euler angles. Indices 7 to 12 are
	/// optional, and each takes a default when the list is shorter. Every element is unboxed with
	/// an exact cast, so a float slot must hold a boxed float, not an int or a double, and index 12
	/// a boxed int; otherwise an InvalidCastException ends the coroutine.
	/// </summary>
	IEnumerator IE_CallMissile(ArrayList arrCallMissile){
		string Type = (string)arrCallMissile [0];
		Vector3 Missile_Position = (Vector3)arrCallMissile [1];
		float Damage = (float)arrCallMissile [2];
		float PhysicsX = (float)arrCallMissile [3];
		float PhysicsY = (float)arrCallMissile [4];
		Vector3 MissileScale = (Vector3)arrCallMissile [5];
		Vector3 Missile_Angle = (Vector3)arrCallMissile [6];

		// Optional index 7. Only the two bazooka branches pass it on to their controllers.
		float KnockBackPower = 0;

		if (arrCallMissile.Count > 7) {
			KnockBackPower = (float)arrCallMissile [7];
		}

		// Optional index 8, where "Y" plays the launch sound. Only the two bazooka branches and
		// the enemy bow branch test it; every other branch always plays its sound.
		string Sound_YN = "Y";

		if (arrCallMissile.Count > 8) {
			Sound_YN = (string)arrCallMissile [8];
		}

		// Optional index 9 overrides the GameObject name, which defaults to the type string. The
		// two Bot_Gun branches ignore it and assign fixed names.
		string MissileName = arrCallMissile [0].ToString ();

		if (arrCallMissile.Count > 9) {
			MissileName = (string)arrCallMissile [9];
		}

		// Optional index 10, handed only to the slime bazooka's Missile_Cntr.
		string CameraShake_YN = "N";

		if (arrCallMissile.Count > 10) {
			CameraShake_YN = (string)arrCallMissile [10];
		}

		// Optional index 11 is the tween duration in seconds and the matching wait for the Bow,
		// Dot, Dot2 and WindBow branches. The other branches use fixed durations of 2, 3 or 10
		// seconds.
		float MissileSpeed = 2f;

		if (arrCallMissile.Count > 11) {
			MissileSpeed = (float)arrCallMissile [11];
		}

		// Optional index 12 picks the Dot or Dot2 sprite and is copied to the bullet controller.
		// With a list of 12 or fewer elements it stays 1.
		int Dot_No = 1;

		if (arrCallMissile.Count > 12) {
			Dot_No = (int)arrCallMissile [12];
		}
		// Built per coroutine rather than shared, because several coroutines can be suspended in
		// their waits at once and each must hand back its own missile.
		ArrayList arrUnCallMissile = new ArrayList ();



		GameObject Missile;

		// Each case keeps the same order: get an instance, configure it, reset and rescale its
		// target, activate it, play a sound where the case has one, tween, wait, then return it to
		// the pool. A type that matches no case creates no missile.
		switch (Type) {
		case "SlimeMissile_Bazooka":
			// An empty stack means every instance of this type is in flight, so a new one is
			// loaded from Resources and its untouched target offset is recorded.
			if (StackSlimeMissleBazooka.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/Missile")) as GameObject;
				Origin_SlimeMissile_Bazooka_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissleBazooka.Pop ();
			}

			Missile_Cntr MISSC = Missile.GetComponent<Missile_Cntr> ();
			MISSC.CameraShake_YN = "N";

			Missile.name = MissileName;
			Missile.transform.position = Missile_Position;
			MISSC = Missile.GetComponent<Missile_Cntr> ();
			MISSC.MissileDamage = Damage;
			MISSC.KnockBackPower = KnockBackPower;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;
			MISSC.CameraShake_YN = CameraShake_YN;

			// Resetting to the stored offset first stops the scaling below from compounding on a
			// reused missile whose target was already scaled on its last shot.
			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_Bazooka_LocalPosition;
			// Dividing by the scale just set keeps the target's distance fixed at 0.7 times the
			// prefab offset whatever the missile's size. For example, offset x 10 and scale x 1.4
			// give local x 5, which the 1.4 scale turns back into 7 (10 × 0.7) without a scaled
			// parent. Y and Z are zeroed, so the target lies on the missile's own x axis as
			// oriented by the Euler angles.
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.7f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			if (Sound_YN.Equals ("Y")) {
				arr.Clear ();
				arr.Add ("Sound_Bazooka");
				Sound_Manager.SendMessage ("CallClip", arr);
			}

			// The target's world position is read once, after position, scale and angle are set.
			// The missile therefore heads for that fixed point, even though the child moves along
			// with it during the tween.
			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, 3f).SetEase(Ease.InOutCirc);
			// The wait equals the tween's length, so the missile goes back to the pool at the
			// moment it reaches its target.
			yield return new WaitForSeconds (3);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);




			break;
		case "SlimeMissile_Bow":
			if (StackSlimeMissleBow.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/Bow_Bullet")) as GameObject;
				Origin_SlimeMissile_Bow_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissleBow.Pop ();
			}

			Missile.name = MissileName;
			// Detaching makes localScale equal to the world scale, which the target calculation
			// below divides by.
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;
			Bow_Bullet_Cntr BWBC = Missile.GetComponent<Bow_Bullet_Cntr> ();
			BWBC.MissileDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_Bow_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			arr.Clear ();
			arr.Add ("Sound_Bow");
			Sound_Manager.SendMessage ("CallClip", arr);

			// The index 11 speed sets both the tween and the wait, so the two stay equal.
			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, MissileSpeed).SetEase(Ease.OutSine);
			yield return new WaitForSeconds (MissileSpeed);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "SlimeMissile_Dot":
			if (StackSlimeMissle_Dot.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/Dot_Bullet")) as GameObject;
				Origin_SlimeMissile_Dot_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissle_Dot.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;
			Dot_Bullet_Cntr DOTBC = Missile.GetComponent<Dot_Bullet_Cntr> ();
			DOTBC.MissileDamage = Damage;
			DOTBC.Dot_No = Dot_No;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			// Dot_No is concatenated into the key; for example, 3 gives "Sprite_Dot_3". A number
			// outside 1 to 10 finds no entry, the Hashtable returns null and the cast passes that
			// null on as the sprite.
			Missile.GetComponent<SpriteRenderer> ().sprite = (Sprite)HS_Sprite_Dot ["Sprite_Dot_" + Dot_No];

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_Dot_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			arr.Clear ();
			arr.Add ("Sound_DotThrow");
			Sound_Manager.SendMessage ("CallClip", arr);

			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, MissileSpeed).SetEase(Ease.OutSine);
			yield return new WaitForSeconds (MissileSpeed);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "SlimeMissile_Dot2":
			if (StackSlimeMissle_Dot2.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/Dot2_Bullet")) as GameObject;
				Origin_SlimeMissile_Dot2_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissle_Dot2.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;

			Dot2_Bullet_Cntr DOT2BC = Missile.GetComponent<Dot2_Bullet_Cntr> ();
			DOT2BC.MissileDamage = Damage;
			DOT2BC.Dot_No = Dot_No;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			// Same lookup as the Dot branch, against the Dot2 table with its "Sprite_Dot2_"
			// prefix.
			Missile.GetComponent<SpriteRenderer> ().sprite = (Sprite)HS_Sprite_Dot2 ["Sprite_Dot2_" + Dot_No];

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_Dot2_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			arr.Clear ();
			arr.Add ("Sound_Dot2Throw");
			Sound_Manager.SendMessage ("CallClip", arr);


			// InExpo starts slowly and speeds up sharply toward the target, unlike the OutSine of
			// the other thrown bullets.
			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, MissileSpeed).SetEase(Ease.InExpo);
			yield return new WaitForSeconds (MissileSpeed);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "SlimeMissile_RedBow":
			if (StackSlimeMissleRedBow.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/RedBow_Bullet")) as GameObject;
				Origin_SlimeMissile_RedBow_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissleRedBow.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;
			RedBow_Bullet_Cntr RBWBC = Missile.GetComponent<RedBow_Bullet_Cntr> ();
			RBWBC.MissileDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_RedBow_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);
			arr.Clear ();
			arr.Add ("Sound_CrossBow");
			Sound_Manager.SendMessage ("CallClip", arr);

			// RedBow ignores the index 11 speed and always flies for 2 seconds.
			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, 2f).SetEase(Ease.OutSine);
			yield return new WaitForSeconds (2);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "SlimeMissile_WindBow":
			if (StackSlimeMissleWindBow.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/WindBow_Bullet")) as GameObject;
				Origin_SlimeMissile_WindBow_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissleWindBow.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;
			WindBow_Bullet_Cntr WBWBC = Missile.GetComponent<WindBow_Bullet_Cntr> ();
			WBWBC.MissileDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_WindBow_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);
			// Two clips are sent back to back by clearing and refilling the shared list between
			// the messages.
			arr.Clear ();
			arr.Add ("Sound_CrossBow");
			Sound_Manager.SendMessage ("CallClip", arr);
			arr.Clear ();
			arr.Add ("Sound_Arrow_Rotate");
			Sound_Manager.SendMessage ("CallClip", arr);

			// The wind bow arrow uses the index 11 speed with InExpo easing, the same pairing as
			// Dot2.
			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, MissileSpeed).SetEase(Ease.InExpo);

			yield return new WaitForSeconds (MissileSpeed);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "SlimeMissile_Bot_Gun":
			if (StackSlimeMissle_Bot_Gun.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Slimes/BotBullet")) as GameObject;
				Origin_SlimeMissile_BotGun_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackSlimeMissle_Bot_Gun.Pop ();
			}

			// The name is fixed here, so index 9 has no effect on this type.
			Missile.name = "SlimeMissile_Bot_Gun";

			Missile.transform.position = Missile_Position;
			Bullet_Ctrl BLC = Missile.GetComponent<Bullet_Ctrl> ();
			BLC.BulletDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_SlimeMissile_BotGun_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3(Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.3f/Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			// No ease is set and no sound is played, so this tween uses DOTween's default ease.
			Missile.transform.DOMove(Missile.transform.FindChild("Target_Position").transform.position,3f);

			yield return new WaitForSeconds (3);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		// Enemy gun bullets use a 0.3 factor and a 10-second flight, the longest wait in this
		// switch, so their instances stay out of the pool the longest.
		case "EnemyMissle_Bot_Gun":
			if (StackEnemyMissle_Bot_Gun.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Enemy_Bot_Bullet")) as GameObject;
				Origin_EnemyBot_Gun_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackEnemyMissle_Bot_Gun.Pop ();
			}

			Missile.name = "EnemyMissle_Bot_Gun";
			Missile.transform.position = Missile_Position;
			Enemy_Bullet_Cntr EBLC = Missile.GetComponent<Enemy_Bullet_Cntr> ();
			EBLC.BulletDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_EnemyBot_Gun_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3(Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.3f/Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			Missile.transform.DOMove(Missile.transform.FindChild("Target_Position").transform.position,10f);

			yield return new WaitForSeconds (10f);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		case "EnemyMissle_Bot_Bazooka":
			if (StackEnemyMissle_Bot_Bazooka.Count < 1) {
				// The enemy bazooka mirrors the slime bazooka's 0.7 factor and 3-second InOutCirc
				// flight, but it does not set a camera shake flag.
				Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Missile")) as GameObject;
				Origin_EnemyBot_Bazooka_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackEnemyMissle_Bot_Bazooka.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.position = Missile_Position;
			Enemy_Missile_Cntr EMISSC = Missile.GetComponent<Enemy_Missile_Cntr> ();
			EMISSC.MissileDamage = Damage;
			EMISSC.KnockBackPower = KnockBackPower;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_EnemyBot_Bazooka_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.7f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			if (Sound_YN.Equals ("Y")) {
				arr.Clear ();
				arr.Add ("Sound_Bazooka");
				Sound_Manager.SendMessage ("CallClip", arr);
			}

			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, 3f).SetEase(Ease.InOutCirc);
			yield return new WaitForSeconds (3);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);




			break;
		// The enemy bow uses a fixed 2-second flight, and its sound depends on index 8.
		case "EnemyMissle_Bot_Bow":
			if (StackEnemyMissle_Bot_Bow.Count < 1) {
				Missile = Instantiate(Resources.Load("Prefab/Enemys/Weapon/Bow_Bullet")) as GameObject;
				Origin_EnemyBot_Bow_LocalPosition = Missile.transform.FindChild ("Target_Position").transform.localPosition;
			} else {
				Missile = StackEnemyMissle_Bot_Bow.Pop ();
			}

			Missile.name = MissileName;
			Missile.transform.SetParent (null);
			Missile.transform.position = Missile_Position;
			Enemy_Bow_Bullet_Cntr EBWBC = Missile.GetComponent<Enemy_Bow_Bullet_Cntr> ();
			EBWBC.MissileDamage = Damage;
			Missile.transform.localScale = MissileScale;
			Missile.transform.eulerAngles = Missile_Angle;

			Missile.transform.FindChild ("Target_Position").transform.localPosition = Origin_EnemyBot_Bow_LocalPosition;
			Missile.transform.FindChild ("Target_Position").transform.localPosition = new Vector3 (Missile.transform.FindChild ("Target_Position").transform.localPosition.x * (0.35f / Missile.transform.localScale.x), 0, 0);
			Missile.SetActive (true);

			if (Sound_YN.Equals ("Y")) {
				arr.Clear ();
				arr.Add ("Sound_Bow");
				Sound_Manager.SendMessage ("CallClip", arr);
			}


			Missile.transform.DOMove (Missile.transform.FindChild("Target_Position").transform.position, 2f).SetEase(Ease.OutSine);
			yield return new WaitForSeconds (2);
			arrUnCallMissile.Clear ();
			arrUnCallMissile.Add (Type);
			arrUnCallMissile.Add (Missile);
			UncallMissile (arrUnCallMissile);

			break;
		}

		// The coroutine ends after this yield; every case has already returned its missile to the
		// pool.
		yield return new WaitForSeconds (0);

	}

	public void MyCallback(){


	}

	/// <summary>
	/// Expects the type string at index 0 and the GameObject at index 1, as each IE_CallMissile
	/// branch builds them. Deactivating before pushing keeps pooled instances hidden until the next
	/// call reactivates them. A type with no case leaves the object active and outside every pool.
	/// </summary>
	public void UncallMissile(ArrayList arrUnCallMissile){
		string Type = (string)arrUnCallMissile [0];
		GameObject Missile = (GameObject)arrUnCallMissile [1];

		// Type strings must match CallMissile's cases exactly, including the "EnemyMissle_"
		// prefix, so each instance returns to the stack it was popped from.
		switch (Type) {
		case "SlimeMissile_Bazooka":
			Missile.SetActive (false);
			StackSlimeMissleBazooka.Push (Missile);
			break;
		case "SlimeMissile_Bow":
			Missile.SetActive (false);
			StackSlimeMissleBow.Push (Missile);
			break;
		case "SlimeMissile_Dot":
			Missile.SetActive (false);
			StackSlimeMissle_Dot.Push (Missile);
			break;
		case "SlimeMissile_Dot2":
			Missile.SetActive (false);
			StackSlimeMissle_Dot2.Push (Missile);
			break;
		case "SlimeMissile_RedBow":
			Missile.SetActive (false);
			StackSlimeMissleRedBow.Push (Missile);
			break;
		case "SlimeMissile_WindBow":
			Missile.SetActive (false);
			StackSlimeMissleWindBow.Push (Missile);
			break;
		case "SlimeMissile_Bot_Gun":
			Missile.SetActive (false);
			StackSlimeMissle_Bot_Gun.Push (Missile);
			break;
		case "EnemyMissle_Bot_Gun":
			Missile.SetActive (false);
			StackEnemyMissle_Bot_Gun.Push (Missile);
			break;
		case "EnemyMissle_Bot_Bazooka":
			Missile.SetActive (false);
			StackEnemyMissle_Bot_Bazooka.Push (Missile);
			break;
		case "EnemyMissle_Bot_Bow":
			Missile.SetActive (false);
			StackEnemyMissle_Bot_Bow.Push (Missile);
			break;
		}

	}
}
