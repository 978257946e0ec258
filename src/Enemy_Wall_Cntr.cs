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
	/// Breaks Line unless the party already holds a line behind it, so repeated calls for a line
	/// already broken change nothing; the party then holds the line behind Line (First goes to
	/// Second, Second to Last, even from First). Last is not broken here (the stage fails instead).
	/// </summary>
	public void LineBreak (string Line) {
		string[] Lines = { "First", "Second", "Last" };
		int Broken = System.Array.IndexOf(Lines, Line);
		if (Broken < 0 || Broken == Lines.Length - 1 || Broken < System.Array.IndexOf(Lines, STC.CurrentLine)) {
			return;
		}

		STC.CurrentLine = Lines[Broken + 1];

		// Without a fresh timer the next line would time out on the very next frame.
		STC.Wave_Time = STC.Wave_Time_Max;
	}

	void OnTriggerEnter2D (Collider2D Other) {
		if (Other.tag == "Enemy") {
			LineBreak("First");
		}
	}
}
