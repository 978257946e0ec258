using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on "Manager/Music_Manager" and holds the stage music the scene gives it. Stage_Cntr copies
/// Music_Track in its Awake and NextMusic/PrevMusic step through it by Selected_Music_Track_No.
/// </summary>
public class Music_Manager_Cntr : MonoBehaviour {

	public AudioClip[] Music_Track;
}
