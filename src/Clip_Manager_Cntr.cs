/*
 * Holds two public AudioClip fields for the shield and sword defence sounds.
 */
using UnityEngine;

public class Clip_Manager_Cntr : MonoBehaviour
{
	public AudioClip Clip_Shield_Defence_Sound;
	public AudioClip Clip_Sword_Defence_Sound;
}
