using UnityEngine;

/// <summary>
/// The archer's arrow (Prefab/Slimes/Bow_Bullet). It hits like the red bow's arrow; only the
/// player's name and the stage damage tally differ.
/// </summary>
public class Bow_Bullet_Cntr : RedBow_Bullet_Cntr
{
	protected override string Player_Name { get { return "SlimeMissile_Bow"; } }

	protected override void AddStageDamage (float Damage)
	{
		Data_Manager_Cntr.StageDamage_Archer += Damage;
	}
}
