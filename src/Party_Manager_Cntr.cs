using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the scene object "Party_Manager", the parent of every party slime (Stage_Cntr.SetParty
/// parents them here). It stops the whole party when control changes hands and keeps the slime the
/// player now controls.
/// </summary>
public class Party_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// The slime the player controls now. Camera_Cntr.Change_Camera_Slime sets it by name; it is null
	/// until the first change.
	/// </summary>
	[HideInInspector] public GameObject Now_Selected_Slime;

	/// <summary>
	/// Every party slime drops its held inputs (AllStop, which every slime class has) and stops
	/// walking, so a slime left behind does not keep firing or moving on the old pad input.
	/// </summary>
	public void AllSlimeStop () {
		for (int i = 0; i < transform.childCount; i++) {
			GameObject Slime = transform.GetChild (i).gameObject;
			Slime.SendMessage ("AllStop");
			// Slime_Cntr moves only for "right" and "left", so an empty direction stands still.
			Slime.transform.FindChild ("Slime_Default").GetComponent<Slime_Cntr> ().MoveChange ("");
		}
	}

	/// <summary>
	/// Type is the slime object's name, e.g. "Slime_Gunner". The caller has already checked that
	/// it is in the scene.
	/// </summary>
	public void Now_Selected_Slime_Change (string Type) {
		Now_Selected_Slime = GameObject.Find (Type);
	}
}
