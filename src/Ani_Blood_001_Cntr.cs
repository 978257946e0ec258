using UnityEngine;

/// <summary>
/// The blood splash on the "Ani" child of Prefab/Animation/Ani_Blood_001. It is the same sprite
/// flip-book as the die effect, and Ani_Manager_Cntr.UncallAni resets it the same way.
/// </summary>
public class Ani_Blood_001_Cntr : Ani_Die_001_Cntr {
}
