using UnityEngine;

/// <summary>
/// The ninja's planted dot (Prefab/Particle/Dot_Bullet_Sprite). It explodes like the hunter's;
/// only the effect name and the stage damage tally differ.
/// </summary>
public class Dot_Bomb_Cntr : Dot2_Bomb_Cntr {
	protected override string Explo_Name { get { return "Ani_Dot_Explo"; } }

	protected override void AddStageDamage (float Damage) {
		Data_Manager_Cntr.StageDamage_Ninja += Damage;
	}
}
