using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on "Manager/Music_Manager" and holds the stage music. Stage_Cntr copies Music_Track in its
/// Awake and NextMusic/PrevMusic step through it by Selected_Music_Track_No.
/// </summary>
public class Music_Manager_Cntr : MonoBehaviour {

	public AudioClip[] Music_Track;

	void Awake () {
		// The scene carries the clips; when none are set, the tracks are loaded by name. The clip
		// name is what the pause menu shows.
		if (Music_Track == null || Music_Track.Length.Equals (0)) {
			Music_Track = new AudioClip[] {
				Resources.Load ("Music/Music_1", typeof(AudioClip)) as AudioClip,
				Resources.Load ("Music/Music_2", typeof(AudioClip)) as AudioClip,
				Resources.Load ("Music/Music_3", typeof(AudioClip)) as AudioClip
			};
		}
	}
}
