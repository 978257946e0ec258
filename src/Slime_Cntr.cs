/*
 * Moves a slime sideways every frame in Move_Direction and lets it jump up to Jump_Count_Max
 * times. In the "Stage_1" scene it also keeps the slime between the walls of the stage's current
 * line. Awake caches the Stage_Cntr and the x of each wall, and Unity runs Awake before OnEnable,
 * so OnEnable and LineOverCheck can read those cached values. Each Move call ends with
 * LineOverCheck, which clamps the new position. IE_NoHurt sets slimeStatus for a limited time, and
 * Die hands the death on to the parent object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public class Slime_Cntr : MonoBehaviour {
	public float Jump_Count; // 현재 점프 체크
	public float Jump_Count_Max = 2; // 최대 점프
	
	public float Jump_Height; // 슬라임 점프 높이
	public string Move_Direction; // 이동방향 right, left
	public float Move_Speed; // 슬라임 속도

	private int criticalPercent = 10;
	/// <summary>
	/// Holds "nohurt" while an IE_NoHurt coroutine is waiting and is empty after it ends.
	/// </summary>
	public string slimeStatus;

	//stage에서 체크용
	private Stage_Cntr STC;
	private GameObject Wall_Game;
	private GameObject Wall_Enemy_Line;
	private GameObject Wall_First_Line;
	private GameObject Wall_Second_Line;
	private GameObject Wall_Last_Line;

	/// <summary>
	/// These are read once in Awake, so walls that move later are not reflected in the clamping.
	/// </summary>
	private  float Wall_Enemy_Line_x;
	private  float Wall_First_Line_x;
	private  float Wall_Second_Line_x;
	private  float Wall_Last_Line_x;

	private GameObject Jump_Check;


	/// <summary>
	/// When re-enabled during a Relay run in the "Doing" or "Boss" stage state, places the slime
	/// Suffle (2) units right of the current line's wall and gives it 3 seconds of no-hurt. For
	/// example, a First line wall at x = -5 puts the slime at x = -3. Any CurrentLine other than
	/// First, Second or Last leaves the position unchanged.
	/// </summary>
	void OnEnable() {
		if (Application.loadedLevelName.Equals("Stage_1")) {
			if (ObscuredPrefs.GetString ("PlayType").Equals ("Relay")) {
				if (STC.StageStatus.Equals ("Doing") || STC.StageStatus.Equals ("Boss")) {
					StartCoroutine ("IE_NoHurt", 3f);  
					int Suffle = 2;
					switch (STC.CurrentLine) {
						case "First" :
							transform.position = new Vector3 (Wall_First_Line_x + Suffle, transform.position.y, transform.position.z);
						break;
						case "Second" :
							transform.position = new Vector3 (Wall_Second_Line_x + Suffle, transform.position.y, transform.position.z);
						break;
						case "Last" :
							transform.position = new Vector3 (Wall_Last_Line_x + Suffle, transform.position.y, transform.position.z);
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Overlapping runs are not cancelled, so the first one to finish clears slimeStatus even if a
	/// later one is still waiting.
	/// </summary>
	public IEnumerator IE_NoHurt(float Time) {
		slimeStatus = "nohurt";
		yield return new WaitForSeconds (Time);
		slimeStatus = string.Empty;
	}

	// Use this for initialization
	void Awake () {
		// Outside "Stage_1" none of these lookups run, so STC and the wall fields stay unset.
		// OnEnable and LineOverCheck test the same scene name before they use them.
		if (Application.loadedLevelName.Equals ("Stage_1")) {
			STC = GameObject.Find ("Stage_Manager").GetComponent<Stage_Cntr> ();
			Wall_Game = GameObject.Find ("Wall_Game");
			Wall_Enemy_Line = Wall_Game.transform.FindChild ("Wall_Enemy_Line").gameObject;
			Wall_First_Line = Wall_Game.transform.FindChild ("Wall_First_Line").gameObject;
			Wall_Second_Line = Wall_Game.transform.FindChild ("Wall_Second_Line").gameObject;
			Wall_Last_Line = Wall_Game.transform.FindChild ("Wall_Last_Line").gameObject;

			Wall_Enemy_Line_x =  Wall_Enemy_Line.transform.position.x;
			Wall_First_Line_x =  Wall_First_Line.transform.position.x;
			Wall_Second_Line_x =  Wall_Second_Line.transform.position.x;
			Wall_Last_Line_x =  Wall_Last_Line.transform.position.x;
		}

	}
	
	// Update is called once per frame
	void Update () {
		Move ();
	}

	/// <summary>
	/// Displacement is Move_Speed × deltaTime per frame, so a speed of 3 at 60 fps moves 0.05
	/// units. Any direction other than "right" or "left" leaves the slime still and skips the
	/// clamp.
	/// </summary>
	public void Move() {
		switch (Move_Direction) {
			case "right" :
				transform.position = transform.position + new Vector3 (1 * Move_Speed * Time.deltaTime, 0, 0);
				LineOverCheck ();
			break;
			case "left":
				transform.position = transform.position + new Vector3 (-1 * Move_Speed * Time.deltaTime, 0, 0);
				LineOverCheck ();
			break;
		}
	}

	/// <summary>
	/// Keeps x inside the current lane, at least Suffle (2) units from both walls. First is between
	/// Wall_First_Line and Wall_Enemy_Line, Second between Second and First, and Last between Last
	/// and Second. With First at 0 and Enemy at 10, a slime at 11 is moved to 8. The lower-bound
	/// check runs second, so it wins when the lane is narrower than 4.
	/// </summary>
	public void LineOverCheck() {
		 if (Application.loadedLevelName.Equals ("Stage_1")) {
			int Suffle = 2;
			// Reads transform.parent.name, so the slime must have a parent. In Duo play a new
			// 3-second no-hurt coroutine starts on every call, which means every frame the slime
			// moves.
			if (transform.parent.name.Contains ("Slime_") || transform.parent.name.Contains ("NPC")) {
				if (ObscuredPrefs.GetString ("PlayType").Equals ("Duo")) {
					StartCoroutine ("IE_NoHurt", 3f);  
				}
				switch (STC.CurrentLine) {
					case "First":
						if (transform.position.x > Wall_Enemy_Line_x) {
							transform.position = new Vector3 (Wall_Enemy_Line_x - Suffle, transform.position.y, transform.position.z);
						}
						if (transform.position.x < Wall_First_Line_x) {
							transform.position = new Vector3 (Wall_First_Line_x + Suffle, transform.position.y, transform.position.z);
						}
						break;
					case "Second":
						if (transform.position.x > Wall_First_Line_x) {
							transform.position = new Vector3 (Wall_First_Line_x - Suffle, transform.position.y, transform.position.z);
						}
						if (transform.position.x < Wall_Second_Line_x) {
							transform.position = new Vector3 (Wall_Second_Line_x + Suffle, transform.position.y, transform.position.z);
						}
						break;
					case "Last":
						if (transform.position.x > Wall_Second_Line_x) {
							transform.position = new Vector3 (Wall_Second_Line_x - Suffle, transform.position.y, transform.position.z);
						}
						if (transform.position.x < Wall_Last_Line_x) {
							transform.position = new Vector3 (Wall_Last_Line_x + Suffle, transform.position.y, transform.position.z);
						}
						break;
				}
			}
		} 
	}

	/// <summary>
	/// Any string other than "right" or "left" makes Move stop the slime.
	/// </summary>
	public void MoveChange(string Direction) {
		Move_Direction = Direction;
	}

	/// <summary>
	/// Jump_Pad: up to Jump_Count_Max jumps before Jump_Check_Cntr lands the body and clears the count.
	/// Each sends the body up at Jump_Height, keeping its sideways speed.
	/// </summary>
	public void Jump() {
		if (Jump_Count < Jump_Count_Max) {
			Jump_Count++;
			Rigidbody2D Body = GetComponent<Rigidbody2D> ();
			// Replaces the vertical velocity instead of adding to it, so a jump in mid-fall gives
			// the same upward speed as one from the ground.
			Body.velocity = new Vector2 (Body.velocity.x, Jump_Height);
		}
	}

	/// <summary>
	/// SendMessage with its default options logs an error if nothing on the parent handles "Die".
	/// </summary>
	public void Die() {
		transform.parent.gameObject.SendMessage ("Die");
	}
}
