using UnityEngine;

/// <summary>
/// The hunter's dot thrower: a Dot_Cntr that throws "SlimeMissile_Dot2" with the hunter's weapon.
/// </summary>
public class Dot2_Cntr : Dot_Cntr {
	protected override string Missile_Type { get { return "SlimeMissile_Dot2"; } }
	protected override int Dot_No { get { return transform.parent.GetComponent<Hunter_Cntr> ().Gun_No; } }
}
