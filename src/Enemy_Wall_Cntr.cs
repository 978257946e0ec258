using UnityEngine;
using System.Collections;

/// <summary>
/// The defence lines against the enemy, on "Wall_First_Line". A line breaks when the wave timer
/// runs out on it, when the lead slime already stands behind it, or when an enemy reaches the
/// first wall; the party then holds the next line with a fresh wave timer.
/// </summary>
public class Enemy_Wall_Cntr : MonoBehaviour {

	GameObject Stage_Manager;
	Stage_Cntr STC;

	void Awake () {
		Stage_Manager = GameObject.Find("Stage_Manager");
		STC = Stage_Manager.GetComponent<Stage_Cntr>();
	}

	/// <summary>
	/// Breaks Line only while it is the line being held, so repeated calls for a line already
	/// broken change nothing. First goes to Second, Second to Last; Last is not broken here (the
	/// stage fails instead).
	/// </summary>
	public void LineBreak (string Line) {
		if (!Line.Equals(STC.CurrentLine)) {
			return;
		}

		switch (Line) {
			case "First":
				STC.CurrentLine = "Second";
				break;
			case "Second":
				STC.CurrentLine = "Last";
				break;
			default:
				return;
		}

		// Without a fresh timer the next line would time out on the very next frame.
		STC.Wave_Time = STC.Wave_Time_Max;
	}

	void OnTriggerEnter2D (Collider2D Other) {
		if (Other.tag == "Enemy") {
			LineBreak("First");
		}
	}
}
