using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on the scene object "Party_Manager", the parent of every party slime (Stage_Cntr.SetParty
/// parents them here). It stops the whole party when control changes hands, keeps the slime the
/// player now controls and hands it the pads' buttons, which cannot name a slime made at run time.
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

	// The pads: each button's message goes to the controlled slime; walking and jumping to its body,
	// Slime_Default, where Slime_Cntr sits.
	public void MoveChange (string Direction) { Now_Selected_Slime.transform.FindChild ("Slime_Default").SendMessage ("MoveChange", Direction); }
	public void Jump () { Now_Selected_Slime.transform.FindChild ("Slime_Default").SendMessage ("Jump"); }
	public void GunUpDownChange (string Direction) { Now_Selected_Slime.SendMessage ("GunUpDownChange", Direction); }
	public void FireAndStop (string FireAndStop) { Now_Selected_Slime.SendMessage ("FireAndStop", FireAndStop); }
	public void Fire () { Now_Selected_Slime.SendMessage ("Fire"); }
	public void WindShot () { Now_Selected_Slime.SendMessage ("WindShot"); }
	public void Aiming () { Now_Selected_Slime.SendMessage ("Aiming"); }
	public void ShieldUpDownChange (string Direction) { Now_Selected_Slime.SendMessage ("ShieldUpDownChange", Direction); }
	public void DefenderDash () { Now_Selected_Slime.SendMessage ("DefenderDash"); }
	public void SworderDash () { Now_Selected_Slime.SendMessage ("SworderDash"); }
	public void RotateAndStop (string Rotate_YN) { Now_Selected_Slime.SendMessage ("RotateAndStop", Rotate_YN); }
	public void BombAngleUpDownChange (string Direction) { Now_Selected_Slime.SendMessage ("BombAngleUpDownChange", Direction); }
	public void BombFireAndStop (string FireAndStop) { Now_Selected_Slime.SendMessage ("BombFireAndStop", FireAndStop); }
	public void AllFire () { Now_Selected_Slime.SendMessage ("AllFire"); }
	public void TurretFireAndStop (string FireAndStop) { Now_Selected_Slime.SendMessage ("TurretFireAndStop", FireAndStop); }
	public void TurretWideFireAndStop (string FireAndStop) { Now_Selected_Slime.SendMessage ("TurretWideFireAndStop", FireAndStop); }
	public void DefenceFireAndStop (string FireAndStop) { Now_Selected_Slime.SendMessage ("DefenceFireAndStop", FireAndStop); }
	public void ChargeSword () { Now_Selected_Slime.SendMessage ("ChargeSword"); }
	public void SwordAttack () { Now_Selected_Slime.SendMessage ("SwordAttack"); }
	public void IE_AxeAttack () { Now_Selected_Slime.SendMessage ("IE_AxeAttack"); }
	public void IE_AxeAttackRage () { Now_Selected_Slime.SendMessage ("IE_AxeAttackRage"); }
	public void IE_SickleThrow () { Now_Selected_Slime.SendMessage ("IE_SickleThrow"); }
	public void ChangeMakeThunder_YN (string YN) { Now_Selected_Slime.SendMessage ("ChangeMakeThunder_YN", YN); }
	public void MakeElecBall () { Now_Selected_Slime.SendMessage ("MakeElecBall"); }
	public void IceWall () { Now_Selected_Slime.SendMessage ("IceWall"); }
	public void CallMiniPortal () { Now_Selected_Slime.SendMessage ("CallMiniPortal"); }
	public void DotBomb () { Now_Selected_Slime.SendMessage ("DotBomb"); }
	public void NoDot () { Now_Selected_Slime.SendMessage ("NoDot"); }
	public void Ability () { Now_Selected_Slime.SendMessage ("Ability"); }
}
