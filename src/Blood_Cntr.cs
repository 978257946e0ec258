/*
 * Shows short-lived sprite effects (blood splats, arrows stuck in targets, dot bombs and ejected
 * shells) and recycles their GameObjects through one Stack pool per effect type. Callers pass an
 * ArrayList to Make_Blood, which starts a coroutine that takes a pooled object or loads a new one
 * from Resources, places it and activates it. After a fixed delay the coroutine hands the object
 * to UncallBlood, which deactivates it and pushes it back onto the matching stack. Both methods
 * pick the stack by the same type string, so a type added to one switch must be added to the
 * other.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Blood_Cntr : MonoBehaviour
{
	/// <summary>
	/// Dot sprites set in the Inspector, looked up by index 1–10 through HS_Sprite_Dot once Awake
	/// has filled it.
	/// </summary>
	public Sprite	Sprite_Dot_1;
	public Sprite	Sprite_Dot_2;
	public Sprite	Sprite_Dot_3;
	public Sprite	Sprite_Dot_4;
	public Sprite	Sprite_Dot_5;
	public Sprite	Sprite_Dot_6;
	public Sprite	Sprite_Dot_7;
	public Sprite	Sprite_Dot_8;
	public Sprite	Sprite_Dot_9;
	public Sprite	Sprite_Dot_10;

	/// <summary>
	/// Second dot sprite set, looked up through HS_Sprite_Dot2 for "Dot2BulletSprite" effects.
	/// </summary>
	public Sprite	Sprite_Dot2_1;
	public Sprite	Sprite_Dot2_2;
	public Sprite	Sprite_Dot2_3;
	public Sprite	Sprite_Dot2_4;
	public Sprite	Sprite_Dot2_5;
	public Sprite	Sprite_Dot2_6;
	public Sprite	Sprite_Dot2_7;
	public Sprite	Sprite_Dot2_8;
	public Sprite	Sprite_Dot2_9;
	public Sprite	Sprite_Dot2_10;

	/// <summary>
	/// Inactive, reusable objects, one stack per effect type; Pop takes the most recently returned
	/// object.
	/// </summary>
	Stack<GameObject>	StackBloodSprite001 		= new 	Stack<GameObject>();
	Stack<GameObject>	StackBloodSprite002 		= new 	Stack<GameObject>();
	Stack<GameObject>	StackBowBulletSprite 		= new 	Stack<GameObject>();
	Stack<GameObject>	StackDotBulletSprite 		= new 	Stack<GameObject>();
	Stack<GameObject>	StackDot2BulletSprite 		= new 	Stack<GameObject>();
	Stack<GameObject>	StackEnemyBowBulletSprite 	= new 	Stack<GameObject>();
	Stack<GameObject>	StackTanpi_Gun 				= new 	Stack<GameObject>();
	Stack<GameObject>	StackTanpi_Shotgun 			= new 	Stack<GameObject>();

	/// <summary>
	/// Shared list reused to pass type and object to UncallBlood; UncallBlood reads both entries
	/// before returning, so it can be cleared and refilled for the next call.
	/// </summary>
	ArrayList		arr 				= new ArrayList();

	/// <summary>
	/// 7200 degrees on Z is twenty full turns; RotateMode.FastBeyond360 lets the tween spin past
	/// 360 instead of taking the shortest path.
	/// </summary>
	Vector3			Tanpi_Gun_Rotation	= new Vector3(0f, 0f, 7200f);

	/// <summary>
	/// Maps names like "Sprite_Dot_3" to the Inspector sprites so a numeric index can choose a
	/// sprite by building its key.
	/// </summary>
	Hashtable	HS_Sprite_Dot 			= new Hashtable();
	Hashtable	HS_Sprite_Dot2 			= new Hashtable();

	/// <summary>
	/// Builds both lookup tables before any effect is requested; each key appears once, so
	/// Hashtable.Add never meets a duplicate.
	/// </summary>
	void	Awake()
	{
		HS_Sprite_Dot.Add("Sprite_Dot_1", Sprite_Dot_1);
		HS_Sprite_Dot.Add("Sprite_Dot_2", Sprite_Dot_2);
		HS_Sprite_Dot.Add("Sprite_Dot_3", Sprite_Dot_3);
		HS_Sprite_Dot.Add("Sprite_Dot_4", Sprite_Dot_4);
		HS_Sprite_Dot.Add("Sprite_Dot_5", Sprite_Dot_5);
		HS_Sprite_Dot.Add("Sprite_Dot_6", Sprite_Dot_6);
		HS_Sprite_Dot.Add("Sprite_Dot_7", Sprite_Dot_7);
		HS_Sprite_Dot.Add("Sprite_Dot_8", Sprite_Dot_8);
		HS_Sprite_Dot.Add("Sprite_Dot_9", Sprite_Dot_9);
		HS_Sprite_Dot.Add("Sprite_Dot_10", Sprite_Dot_10);

		HS_Sprite_Dot2.Add("Sprite_Dot2_1", Sprite_Dot2_1);
		HS_Sprite_Dot2.Add("Sprite_Dot2_2", Sprite_Dot2_2);
		HS_Sprite_Dot2.Add("Sprite_Dot2_3", Sprite_Dot2_3);
		HS_Sprite_Dot2.Add("Sprite_Dot2_4", Sprite_Dot2_4);
		HS_Sprite_Dot2.Add("Sprite_Dot2_5", Sprite_Dot2_5);
		HS_Sprite_Dot2.Add("Sprite_Dot2_6", Sprite_Dot2_6);
		HS_Sprite_Dot2.Add("Sprite_Dot2_7", Sprite_Dot2_7);
		HS_Sprite_Dot2.Add("Sprite_Dot2_8", Sprite_Dot2_8);
		HS_Sprite_Dot2.Add("Sprite_Dot2_9", Sprite_Dot2_9);
		HS_Sprite_Dot2.Add("Sprite_Dot2_10", Sprite_Dot2_10);
	}

	/// <summary>
	/// Starts the coroutine by name, which allows only a single argument, so all settings travel
	/// inside the one ArrayList.
	/// </summary>
	public void		Make_Blood(ArrayList arr_Blood)
	{
		StartCoroutine("Make_Blood_Coroutine", arr_Blood);
	}

	/// <summary>
	/// Reads the list by position: [0] type string, [1] world position, then optional [2] scale,
	/// [3] local euler angles, [4] host GameObject, [5] damage, [6] dot index, [7] object name.
	/// Optional items are read only when the list is long enough, so a list of three items gets
	/// zero angles, no host and zero damage.
	/// </summary>
	IEnumerator		Make_Blood_Coroutine(ArrayList arr_Blood)
	{
		string			Blood_Type			= (string)arr_Blood[0];
		Vector3			Blood_Position		= (Vector3)arr_Blood[1];
		float			Blood_Damage		= 0f;
		float			Dot_No				= 1f;
		string			Dot_Name			= string.Empty;


		ArrayList		arrUnCallBlood		= new ArrayList();

		Vector3 Blood_Scale;
		if (arr_Blood.Count > 2)
		{
			Blood_Scale			= (Vector3)arr_Blood[2];
		}
		else
		{
			Blood_Scale			= new Vector3(1f, 1f, 0f);
		}

		Vector3 Blood_Angle;
		if (arr_Blood.Count > 3)
		{
			Blood_Angle			= (Vector3)arr_Blood[3];
		}
		else
		{
			Blood_Angle			= new Vector3(0f, 0f, 0f);
		}

		GameObject		Blood_Object;
		if (arr_Blood.Count > 4)
		{
			Blood_Object		=  (GameObject)arr_Blood[4];
		}
		else
		{
			Blood_Object		= null;
		}

		// Unboxing needs the exact type, so item [5] must be a boxed float and item [6] a boxed
		// int.
		if (arr_Blood.Count > 5)
		{
			Blood_Damage		= (float)arr_Blood[5];
		}

		if (arr_Blood.Count > 6)
		{
			Dot_No 				= (int)arr_Blood[6];
		}

		// Without an eighth item Dot_Name stays empty, and the dot cases then give the object an
		// empty name.
		if (arr_Blood.Count > 7)
		{
			Dot_Name 			= (string)arr_Blood[7];
		}



		GameObject		Blood;

		// Type strings not listed here create nothing, and the coroutine just ends.
		switch (Blood_Type)
		{
			case "001":
				// An "EffectDown" value of 1 or more skips the splat. The host and its parent must
				// exist, and the parent must be active.
				if (ObscuredPrefs.GetInt("EffectDown") < 1 && Blood_Object != null && Blood_Object.transform.parent.gameObject.activeSelf)
				{
					// Reuses a pooled object when one exists; otherwise loads the prefab from
					// "Prefab/Particle/Blood_001" and instantiates it.
					if (StackBloodSprite001.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Blood_" + Blood_Type));
					else
						Blood				= StackBloodSprite001.Pop();

					if (Blood != null)
					{
						// One above the host's order in the same sorting layer, so the splat draws
						// on top of the host sprite.
						Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
						Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;

						// Strips the "(Clone)" suffix Instantiate adds, so new and pooled objects
						// carry the same name.
						Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

						// Parenting to the host makes the splat follow it; position is set after
						// parenting, so the given world position still holds.
						Blood.transform.SetParent(Blood_Object.transform);

						Blood.transform.position 			= Blood_Position;
						Blood.transform.localScale			= new Vector3(0.5f, 0.5f, 0f);
						Blood.transform.localScale			= Blood_Scale;

						Blood.SetActive(true);

						// The splat stays for 10 seconds and then returns to its pool.
						yield return new WaitForSeconds(10f);
						arrUnCallBlood.Clear();
						arrUnCallBlood.Add("001");
						arrUnCallBlood.Add(Blood);
						UncallBlood(arrUnCallBlood);
					}
				}
				break;

			case "002":
				if (ObscuredPrefs.GetInt("EffectDown") < 1 && Blood_Object.transform.parent.gameObject.activeSelf)
				{
					if (StackBloodSprite002.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Blood_" + Blood_Type));
					else
						Blood				= StackBloodSprite002.Pop();

					Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
					Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;

					Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

					Blood.transform.SetParent(Blood_Object.transform);

					Blood.transform.position 			= Blood_Position;
					Blood.transform.localScale			= new Vector3(1f, 1f, 0f);
					Blood.transform.localScale			= Blood_Scale;

					Blood.SetActive(true);

					yield return new WaitForSeconds(10f);
					arrUnCallBlood.Clear();
					arrUnCallBlood.Add("002");
					arrUnCallBlood.Add(Blood);
					UncallBlood(arrUnCallBlood);
				}
				break;

			case "BowBulletSprite":
				// Unlike the blood cases, arrows ignore "EffectDown" and are always shown while
				// the host's parent is active.
				if (Blood_Object.transform.parent.gameObject.activeSelf)
				{
					if (StackBowBulletSprite.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Bow_Bullet_Sprite"));
					else
						Blood				= StackBowBulletSprite.Pop();

					Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
					Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;

					Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

					Blood.transform.SetParent(Blood_Object.transform);

					Blood.transform.position 			= Blood_Position;
					Blood.transform.localScale			= new Vector3(0.35f, 0.35f, 0f);
					Blood.transform.localScale			= Blood_Scale;
					Blood.transform.localEulerAngles	= Blood_Angle;

					Blood.SetActive(true);

					// Arrows stay 3 seconds before being returned.
					yield return new WaitForSeconds(3f);
					arr.Clear();
					arr.Add("BowBulletSprite");
					arr.Add(Blood);
					UncallBlood(arr);
				}
				break;

			case "DotBulletSprite":
				if (Blood_Object.transform.parent.gameObject.activeSelf)
				{
					if (StackDotBulletSprite.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Dot_Bullet_Sprite"));
					else
						Blood				= StackDotBulletSprite.Pop();

					Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;

					// Dots draw one order above a host tagged "Enemy_Shield" and one order below
					// any other host.
					if (Blood_Object.tag.Equals("Enemy_Shield"))
					{
						Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
					}
					else
					{
						Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder - 1;
					}

					// Dot_No holds the int index as a float, so index 3 formats as "3" and selects
					// key "Sprite_Dot_3"; an index outside 1–10 finds no key and gives a null
					// sprite.
					Blood.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot["Sprite_Dot_" + Dot_No];

					// The name comes from the caller's eighth item rather than from the pooled
					// object.
					Blood.name 				= Dot_Name.Replace("(Clone)", string.Empty);

					Blood.transform.SetParent(Blood_Object.transform);

					Blood.transform.position 			= Blood_Position;
					Blood.transform.localScale			= new Vector3(1f, 1f, 0f);
					Blood.transform.localScale			= Blood_Scale;
					Blood.transform.localEulerAngles	= Blood_Angle;

					// Damage is set before SetActive(true), so it is already in place when the
					// object becomes active.
					Blood.GetComponent<Dot_Bomb_Cntr>().Damage				= Blood_Damage;

					Blood.SetActive(true);

					yield return new WaitForSeconds(3f);
					arr.Clear();
					arr.Add("DotBulletSprite");
					arr.Add(Blood);
					UncallBlood(arr);
				}
				break;

			case "Dot2BulletSprite":
				if (Blood_Object.transform.parent.gameObject.activeSelf)
				{
					if (StackDot2BulletSprite.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Dot2_Bullet_Sprite"));
					else
						Blood				= StackDot2BulletSprite.Pop();

					Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;

					if (Blood_Object.tag.Equals("Enemy_Shield"))
					{
						Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
					}
					else
					{
						Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder - 1;
					}

					Blood.GetComponent<SpriteRenderer>().sprite = (Sprite)HS_Sprite_Dot2["Sprite_Dot2_" + Dot_No];

					Blood.name 				= Dot_Name.Replace("(Clone)", string.Empty);

					Blood.transform.SetParent(Blood_Object.transform);

					Blood.transform.position 			= Blood_Position;
					Blood.transform.localScale			= new Vector3(1f, 1f, 0f);
					Blood.transform.localScale			= Blood_Scale;
					Blood.transform.localEulerAngles	= Blood_Angle;

					Blood.GetComponent<Dot2_Bomb_Cntr>().Damage				= Blood_Damage;

					Blood.SetActive(true);

					yield return new WaitForSeconds(3f);
					arr.Clear();
					arr.Add("Dot2BulletSprite");
					arr.Add(Blood);
					UncallBlood(arr);
				}
				break;

			case "Enemy_BowBulletSprite":
				// Enemy arrows need no host; with no host the arrow keeps its sorting settings,
				// stays unparented and sits at the given world position.
				if (ObscuredPrefs.GetInt("EffectDown") < 1)
				{
					if (StackEnemyBowBulletSprite.Count < 1)
						Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Enemy_Bow_Bullet_Sprite"));
					else
						Blood				= StackEnemyBowBulletSprite.Pop();

					if (Blood != null)
					{
						if (Blood_Object != null)
						{
							Blood.GetComponent<SpriteRenderer>().sortingLayerID		= Blood_Object.GetComponent<SpriteRenderer>().sortingLayerID;
							Blood.GetComponent<SpriteRenderer>().sortingOrder		= Blood_Object.GetComponent<SpriteRenderer>().sortingOrder + 1;
						}

						Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

						if (Blood_Object != null)
						{
							Blood.transform.SetParent(Blood_Object.transform);
						}

						Blood.transform.position 			= Blood_Position;
						Blood.transform.localScale			= new Vector3(0.35f, 0.35f, 0f);
						Blood.transform.localScale			= Blood_Scale;
						Blood.transform.localEulerAngles	= Blood_Angle;

						Blood.SetActive(true);
					}

					// The wait and return run even when Blood is null, because UncallBlood skips
					// null objects.
					yield return new WaitForSeconds(10f);
					arr.Clear();
					arr.Add("Enemy_BowBulletSprite");
					arr.Add(Blood);
					UncallBlood(arr);
				}
				break;

			// Shell effects have no "EffectDown" check and no host: they stay unparented, are
			// pushed by physics and spin, then return after 1 second.
			case "Tanpi_Gun":
				if (StackTanpi_Gun.Count < 1)
					Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Tanpi_Gun"));
				else
					Blood				= StackTanpi_Gun.Pop();

				Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

				Blood.transform.position 			= Blood_Position;
				Blood.transform.localScale			= new Vector3(1f, 1f, 0f);
				Blood.transform.localScale			= Blood_Scale;
				Blood.transform.localEulerAngles	= Blood_Angle;

				// A reused shell may still have tweens running; killing them stops an old rotation
				// from fighting the new one.
				Blood.transform.DOKill();
				// A zero-duration fade sets alpha to 1 at once, so a reused shell starts fully
				// visible.
				Blood.GetComponent<SpriteRenderer>().DOFade(1f, 0);

				Blood.SetActive(true);
				// The int overload excludes its maximum, so x is -5 or -4 and y is 3 or 4: a small
				// push up and to the left.
				Blood.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.RandomRange(-5, -3), Random.RandomRange(3, 5)));
				// InCirc starts the spin slowly and speeds it up over the one second the shell is
				// shown.
				Blood.transform.DORotate(Tanpi_Gun_Rotation, 1f,  RotateMode.FastBeyond360).SetEase(Ease.InCirc);

				yield return new WaitForSeconds(1f);
				arr.Clear();
				arr.Add("Tanpi_Gun");
				arr.Add(Blood);
				UncallBlood(arr);
				break;

			// Same as "Tanpi_Gun" apart from the prefab and pool, and it uses the same rotation
			// and push.
			case "Tanpi_Shotgun":
				if (StackTanpi_Shotgun.Count < 1)
					Blood				= (GameObject)Instantiate(Resources.Load("Prefab/Particle/Tanpi_Shotgun"));
				else
					Blood				= StackTanpi_Shotgun.Pop();

				Blood.name 				= Blood.name.Replace("(Clone)", string.Empty);

				Blood.transform.position 			= Blood_Position;
				Blood.transform.localScale			= new Vector3(1f, 1f, 0f);
				Blood.transform.localScale			= Blood_Scale;
				Blood.transform.localEulerAngles	= Blood_Angle;

				Blood.transform.DOKill();
				Blood.GetComponent<SpriteRenderer>().DOFade(1f, 0);

				Blood.SetActive(true);
				Blood.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.RandomRange(-5, -3), Random.RandomRange(3, 5)));
				Blood.transform.DORotate(Tanpi_Gun_Rotation, 1f,  RotateMode.FastBeyond360).SetEase(Ease.InCirc);

				yield return new WaitForSeconds(1f);
				arr.Clear();
				arr.Add("Tanpi_Shotgun");
				arr.Add(Blood);
				UncallBlood(arr);
				break;
		}

		yield return new WaitForSeconds(0f);
	}
	
	/// <summary>
	/// Expects [0] the type string and [1] the object, as built by the coroutine. Types not listed
	/// here leave the object active and out of every pool.
	/// </summary>
	public void		UncallBlood(ArrayList arrUnCallBlood)
	{
		string		Blood_Type		=	(string)arrUnCallBlood[0];
		GameObject	Blood			=	(GameObject)arrUnCallBlood[1];

		// A destroyed or never-created object is skipped, so no null enters a pool.
		if (Blood != null)
		{
			switch (Blood_Type)
			{
				case "001":
					Blood.SetActive(false);
					StackBloodSprite001.Push(Blood);
					break;

				case "002":
					Blood.SetActive(false);
					StackBloodSprite002.Push(Blood);
					break;

				case "BowBulletSprite":
					Blood.SetActive(false);
					StackBowBulletSprite.Push(Blood);
					break;

				case "DotBulletSprite":
					Blood.SetActive(false);
					StackDotBulletSprite.Push(Blood);
					break;

				case "Dot2BulletSprite":
					Blood.SetActive(false);
					StackDot2BulletSprite.Push(Blood);
					break;

				case "Enemy_BowBulletSprite":
					Blood.SetActive(false);
					StackEnemyBowBulletSprite.Push(Blood);
					break;

				case "Tanpi_Gun":
					Blood.SetActive(false);
					StackTanpi_Gun.Push(Blood);
					break;

				case "Tanpi_Shotgun":
					Blood.SetActive(false);
					StackTanpi_Shotgun.Push(Blood);
					break;
			}
		}
	}
}
