/*
 * Adds nothing of its own and uses Slime_Class unchanged.
 */
using UnityEngine;

public class Slime_People_Cntr : Slime_Class {
}
