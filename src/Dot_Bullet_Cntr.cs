using UnityEngine;

/// <summary>
/// The ninja's dot (Prefab/Slimes/Dot_Bullet). It hits like the hunter's dot; only the player's
/// name, the stage damage tally and the planted bomb sprite differ.
/// </summary>
public class Dot_Bullet_Cntr : Dot2_Bullet_Cntr {
	protected override string Player_Name { get { return "SlimeMissile_Dot"; } }
	protected override string Sprite_Type { get { return "DotBulletSprite"; } }

	protected override void AddStageDamage (float Damage) {
		Data_Manager_Cntr.StageDamage_Ninja += Damage;
	}
}
