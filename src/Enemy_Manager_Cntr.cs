using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Spawns and pools the enemies, on "Manager/Enemy_Manager". Each enemy is a root named
/// "Enemy_&lt;n&gt;" (or the Name it was called with) with the body "Enemy" under it; roots are kept
/// in one stack per spawn type and reused.
/// </summary>
public class Enemy_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// Holds the start points "1".."10" (waves and boss) and "101" (tutorial), right of the
	/// defence lines.
	/// </summary>
	GameObject Enemy_Start_Point;

	/// <summary>
	/// Spawn type (int) to Stack&lt;GameObject&gt; of put-away roots.
	/// </summary>
	Hashtable HT_StackEnemy = new Hashtable();

	int Enemy_Count = 0;

	void Awake () {
		Enemy_Start_Point = GameObject.Find("Enemy_Start_Point");
	}

	/// <summary>
	/// Type, StartPoint, Level and Scale, with Name and Tuto_YN optional. The tutorial sends
	/// StartPoint as a string and Scale as an int, the waves an int and a float, so both are
	/// converted rather than cast. Everything is done before this returns: Boss_Manager_Cntr finds
	/// "Enemy_Boss" and reads its HP_Max right after the call.
	/// </summary>
	public void CallEnemy (Hashtable HT_Enemy) {
		int Type = System.Convert.ToInt32(HT_Enemy["Type"]);
		string StartPoint = HT_Enemy["StartPoint"].ToString();
		int Level = System.Convert.ToInt32(HT_Enemy["Level"]);
		float Scale = System.Convert.ToSingle(HT_Enemy["Scale"]);
		string Tuto_YN = "N";
		if (HT_Enemy.ContainsKey("Tuto_YN")) {
			Tuto_YN = (string)HT_Enemy["Tuto_YN"];
		}

		GameObject Enemy_Root;
		Stack<GameObject> StackEnemy = GetStack(Type);
		if (StackEnemy.Count < 1) {
			Enemy_Root = Instantiate(Resources.Load("Prefab/Enemys/Enemy_" + (Type % 1000).ToString())) as GameObject;
		} else {
			Enemy_Root = StackEnemy.Pop();
		}

		if (HT_Enemy.ContainsKey("Name")) {
			Enemy_Root.name = (string)HT_Enemy["Name"];
		} else {
			Enemy_Count++;
			Enemy_Root.name = "Enemy_" + Enemy_Count.ToString();
		}
		string Boss_YN = "N";
		if (Enemy_Root.name.Equals("Enemy_Boss")) {
			Boss_YN = "Y";
		}

		Enemy_Root.transform.position = Enemy_Start_Point.transform.FindChild(StartPoint).position;

		GameObject Enemy = Enemy_Root.transform.FindChild("Enemy").gameObject;
		Enemy.transform.localPosition = Vector3.zero;
		Enemy.transform.localScale = new Vector3(Scale, Scale, 1);
		// The boss is not launched or pushed about by hits.
		Enemy.GetComponent<Rigidbody2D>().isKinematic = Boss_YN.Equals("Y");
		Enemy.GetComponent<Enemy_Class>().SetEnemy(Type, Level, Boss_YN, Tuto_YN);

		// The shield has as much HP as the body, and comes back whole on every spawn.
		if (Type / 1000 == 2) {
			GameObject Shield = Enemy.transform.FindChild("Shield").gameObject;
			Enemy_Shield_Cntr ESC = Shield.GetComponent<Enemy_Shield_Cntr>();
			ESC.HP_Max = Enemy.GetComponent<Enemy_Class>().HP_Max;
			ESC.HP = ESC.HP_Max;
			Shield.SetActive(true);
		}

		Enemy_Root.SetActive(true);
	}

	/// <summary>
	/// [id, root]: puts the root away in its type's stack. Sent by Wall_Goal_Cntr for an enemy that
	/// reached the goal and by Enemy_Class for one that died; a root already put away is left
	/// alone, so it is never in the stack twice.
	/// </summary>
	public void UncallEnemy (ArrayList arrUncallEnemy) {
		GameObject Enemy_Root = (GameObject)arrUncallEnemy[1];

		if (Enemy_Root.activeSelf) {
			Enemy_Root.SetActive(false);
			int Type = Enemy_Root.transform.FindChild("Enemy").GetComponent<Enemy_Class>().Enemy_Type;
			GetStack(Type).Push(Enemy_Root);
		}
	}

	Stack<GameObject> GetStack (int Type) {
		if (!HT_StackEnemy.ContainsKey(Type)) {
			HT_StackEnemy.Add(Type, new Stack<GameObject>());
		}
		return (Stack<GameObject>)HT_StackEnemy[Type];
	}
}
