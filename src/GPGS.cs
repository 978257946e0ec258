using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;

public partial class GPGS : MonoBehaviour {

	public void SaveGame (ISavedGameMetadata game, byte[] savedData, System.TimeSpan totalPlaytime) {
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder ();
		builder = builder
			.WithUpdatedPlayedTime(totalPlaytime)
			.WithUpdatedDescription("Saved game at " + System.DateTime.Now);
		SavedGameMetadataUpdate updatedMetadata = builder.Build ();
		// CommitUpdate runs asynchronously and reports through OnSavedGameWritten, so any UI
		// feedback for the save happens there rather than in this method.
		savedGameClient.CommitUpdate (game, updatedMetadata, savedData, OnSavedGameWritten);

	}

	/// <summary>
	/// Feedback depends on the loaded scene. The title scene updates Saving_Window, and Stage_1 has
	/// the princess speak. Other scenes get no feedback.
	/// </summary>
	public void OnSavedGameWritten (SavedGameRequestStatus status, ISavedGameMetadata game) {

		if (status == SavedGameRequestStatus.Success) {

			// The title text is recolored, relabeled and sent "Stop". SaveOrLoadComplete is then
			// invoked after 2 seconds, so the window closes on its own.
			if (Application.loadedLevelName.Equals ("Title_1")) {
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().color = Color.white;
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = "저장 완료";
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").SendMessage ("Stop");
				Invoke ("SaveOrLoadComplete", 2.0f);
			}

			if (Application.loadedLevelName.Equals ("Stage_1")) {
				// arr is a shared list, so it is cleared before use. The first entry is the mood
				// and the second is the localized line passed to "Say".
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText ("princess_chat_37"));
				Chat_Princess.SendMessage ("Say", arr);
			}

		} else {
			
			if (Application.loadedLevelName.Equals ("Title_1")) {
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().color = Color.red;
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = "저장 실패.";
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").SendMessage ("Stop");
				Invoke ("SaveOrLoadComplete", 2.0f);
			}

			if (Application.loadedLevelName.Equals ("Stage_1")) {
				arr.Clear ();
				arr.Add ("Cry");
				arr.Add (LC.GetText ("princess_chat_38"));
				Chat_Princess.SendMessage ("Say", arr);
			}

		}

			// The flag is set after both success and failure of the commit.
			ObscuredPrefs.SetString ("Data_Save_YN", "Y");
	}

	/// <summary>
	/// This is the delayed target of every Invoke("SaveOrLoadComplete") in this class. It hides the
	/// whole Saving_Window.
	/// </summary>
	public void SaveOrLoadComplete () {
		Front_Canvas.transform.FindChild ("Saving_Window").gameObject.SetActive (false);
	}

	/// <summary>
	/// When the player is logged out, LogIn is called instead of opening the save. In Stage_1, the
	/// princess also comments first.
	/// </summary>
	public void LoadFromCloud () {
		if (Application.loadedLevelName.Equals ("Stage_1")) {
			if (!CheckLogin ()) {
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText ("princess_chat_35"));
				Chat_Princess.SendMessage ("Say", arr);
				LogIn ();
			} else {
				OpenSavedGame ("slime_great_war", false);
			}
		}

		if (Application.loadedLevelName.Equals ("Title_1")) {
			if (!CheckLogin ()) {
				LogIn ();
			} else {
				// The window is shown with the loading text before the open starts. The read
				// callbacks later relabel it and close it.
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = LC.GetText ("system_text_1");
				Front_Canvas.transform.FindChild ("Saving_Window").gameObject.SetActive (true);
				OpenSavedGame ("slime_great_war", false);
			}
		}
	}

	/// <summary>
	/// On failure the read-failure handling runs, so the title's Saving_Window shows the error and closes.
	/// </summary>
	void OnSavedGameOpenedToRead (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (status == SavedGameRequestStatus.Success) {
			LoadGameData (game);
		} else {
			OnSavedGameDataRead (status, null);
		}
	}

	/// <summary>
	/// ReadBinaryData hands the bytes, or a failure status, to OnSavedGameDataRead.
	/// </summary>
	void LoadGameData (ISavedGameMetadata game) {
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		savedGameClient.ReadBinaryData(game, OnSavedGameDataRead);
	}

	/// <summary>
	/// The save is text of records separated by '|', each laid out as Type:Key:Value. For example,
	/// "Int:Gold:500|String:Name:A" calls SetInt("Gold", 500) and SetString("Name", "A"). A ':'
	/// inside a value would shift the fields.
	/// </summary>
	void OnSavedGameDataRead (SavedGameRequestStatus status, byte[] data) {
		if (status == SavedGameRequestStatus.Success) {
			// handle processing the byte array data
			string receive = Encoding.Default.GetString (data);
			string[] full = receive.Split ('|');

			for (int i = 0; i < full.Length; i++) {
				string[] splited = full [i].Split (':');
				for (int j = 0; j < splited.Length; j++) {
					// The switch reads only splited[0..2]. Each pass of the inner loop therefore
					// writes the same key and value, and unknown type tags write nothing.
					switch (splited [0]) {
					case "String":
						ObscuredPrefs.SetString (splited [1], splited [2]);
						break;
					case "Float":
						ObscuredPrefs.SetFloat (splited [1], float.Parse (splited [2]));
						break;
					case "Int":
						ObscuredPrefs.SetInt (splited [1], int.Parse (splited [2]));
						break;
					}
				}
			}

			// Only the title scene shows read feedback; Stage_1 gets none here.
			if (Application.loadedLevelName.Equals ("Title_1")) {
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().color = Color.white;
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = LC.GetText ("system_text_2");
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").SendMessage ("Stop");
				Invoke ("SaveOrLoadComplete", 2.0f);
			}

		} else {
			if (Application.loadedLevelName.Equals ("Title_1")) {
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().color = Color.red;
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = LC.GetText ("system_text_3");
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").SendMessage ("Stop");
				Invoke ("SaveOrLoadComplete", 2.0f);
			}
		}
	}

	IEnumerator IE_GotoTitle (float time) {
		// WaitForSeconds counts scaled time, so scaling by Time.timeScale gives roughly `time`
		// real seconds. For example, time 2 at timeScale 0.5 waits 1 scaled second, which is 2
		// real seconds.
		yield return new WaitForSeconds (time * Time.timeScale);
		Stage_Manager.SendMessage ("gotoMenu");

	}
}
