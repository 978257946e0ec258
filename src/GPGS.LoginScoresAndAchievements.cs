using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Reflection;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public partial class GPGS : MonoBehaviour {

	GameObject Lang_Manager;
	Lang_Manager LC;
	GameObject Front_Canvas;
	GameObject Chat_Princess;
	GameObject Stage_Manager;

	ArrayList arr = new ArrayList ();

	/// <summary>
	/// The leaderboard that takes the highest cleared stage.
	/// </summary>
	const string Leaderboard_Clear_Max_Stage = "leaderboard_clear_max_stage";

	/// <summary>
	/// Realtime of the last cloud save, so each save adds only the time played since.
	/// </summary>
	static float Last_Save_Time = 0f;

	void Awake () {
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().EnableSavedGames ().Build ();
		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.Activate ();

		Lang_Manager = GameObject.Find ("Lang_Manager");
		LC = Lang_Manager.GetComponent<Lang_Manager> ();
		Front_Canvas = GameObject.Find ("Front_Canvas");

		// The title has no princess and no stage; in the stage the princess sits on Menu_Canvas and
		// the stage controller beside this object under Manager.
		if (Application.loadedLevelName.Equals ("Stage_1")) {
			Chat_Princess = GameObject.Find ("Menu_Canvas").transform.FindChild ("Chat_Princess").gameObject;
			Stage_Manager = GameObject.Find ("Manager").transform.FindChild ("Stage_Manager").gameObject;
		} else if (!Application.loadedLevelName.Equals ("Title_1")) {
			Chat_Princess = GameObject.Find ("Chat_Princess");
		}
	}

	public bool CheckLogin () {
		return Social.localUser.authenticated;
	}

	/// <summary>
	/// Only starts the sign-in; the action that asked for it is not repeated, the player asks again.
	/// </summary>
	public void LogIn () {
		Social.localUser.Authenticate (OnAuthenticated);
	}

	void OnAuthenticated (bool success) {
	}

	/// <summary>
	/// Save: the slot is opened and the player's data is written through SaveGame. Load: the slot is
	/// opened and read through OnSavedGameOpenedToRead.
	/// </summary>
	public void OpenSavedGame (string filename, bool bSave) {
		ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
		if (bSave) {
			savedGameClient.OpenWithAutomaticConflictResolution (filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnSavedGameOpenedToWrite);
		} else {
			savedGameClient.OpenWithAutomaticConflictResolution (filename, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime, OnSavedGameOpenedToLoad);
		}
	}

	void OnSavedGameOpenedToWrite (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (status == SavedGameRequestStatus.Success) {
			System.TimeSpan totalPlaytime = game.TotalTimePlayed + System.TimeSpan.FromSeconds (Time.realtimeSinceStartup - Last_Save_Time);
			Last_Save_Time = Time.realtimeSinceStartup;
			SaveGame (game, GetSaveData (), totalPlaytime);
		} else {
			// A slot that cannot be opened is a failed save.
			OnSavedGameWritten (status, game);
		}
	}

	/// <summary>
	/// A slot this game never saved to opens as a new one with no description (SaveGame always
	/// writes one), so there is nothing to load and the load is reported as failed.
	/// </summary>
	void OnSavedGameOpenedToLoad (SavedGameRequestStatus status, ISavedGameMetadata game) {
		if (status == SavedGameRequestStatus.Success && string.IsNullOrEmpty (game.Description)) {
			OnSavedGameDataRead (SavedGameRequestStatus.BadInputError, null);
		} else {
			OnSavedGameOpenedToRead (status, game);
		}
	}

	/// <summary>
	/// The player's progress is kept under the names of Data_Manager_Cntr's static fields. Every name
	/// that has a saved value is written as a "Type:key:value" record, records joined by '|', as
	/// OnSavedGameDataRead reads them back.
	/// </summary>
	byte[] GetSaveData () {
		StringBuilder Data = new StringBuilder ();
		FieldInfo[] Fields = typeof(Data_Manager_Cntr).GetFields (BindingFlags.Public | BindingFlags.Static);

		for (int i = 0; i < Fields.Length; i++) {
			string Key = Fields [i].Name;
			if (!ObscuredPrefs.HasKey (Key)) {
				continue;
			}
			if (Data.Length > 0) {
				Data.Append ("|");
			}
			if (Fields [i].FieldType == typeof(int)) {
				Data.Append ("Int:" + Key + ":" + ObscuredPrefs.GetInt (Key).ToString ());
			} else if (Fields [i].FieldType == typeof(float)) {
				Data.Append ("Float:" + Key + ":" + ObscuredPrefs.GetFloat (Key).ToString ());
			} else {
				Data.Append ("String:" + Key + ":" + ObscuredPrefs.GetString (Key));
			}
		}
		return Encoding.Default.GetBytes (Data.ToString ());
	}

	/// <summary>
	/// Button_Save on the title. Like LoadFromCloud, without a sign-in it only starts one.
	/// </summary>
	public void SaveToCloud () {
		if (!CheckLogin ()) {
			LogIn ();
		} else {
			if (Application.loadedLevelName.Equals ("Title_1")) {
				Front_Canvas.transform.FindChild ("Saving_Window").FindChild ("Text_Title").GetComponent<Text> ().text = LC.GetText ("system_text_1");
				Front_Canvas.transform.FindChild ("Saving_Window").gameObject.SetActive (true);
			}
			OpenSavedGame ("slime_great_war", true);
		}
	}

	/// <summary>
	/// Sent at stage start: the highest cleared stage goes to the leaderboard. Nothing is sent
	/// without a sign-in.
	/// </summary>
	public void SendScoreBoard () {
		if (CheckLogin ()) {
			Social.ReportScore (ObscuredPrefs.GetInt ("Clear_Max_Stage"), Leaderboard_Clear_Max_Stage, OnScoreReported);
		}
	}

	void OnScoreReported (bool success) {
	}

	/// <summary>
	/// Sent at the stage result: the stage-clear achievements from Clear_Max_Stage and the team-level
	/// ones from Level. Nothing counts slime kills, so those achievements are not reported here.
	/// </summary>
	public void CheckAllAchievement () {
		if (!CheckLogin ()) {
			return;
		}

		int[] Stage_Clear = { 1, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 200, 300, 400, 500, 1000 };
		for (int i = 0; i < Stage_Clear.Length; i++) {
			if (ObscuredPrefs.GetInt ("Clear_Max_Stage") >= Stage_Clear [i]) {
				UnlockAchievement ("achievement_" + Stage_Clear [i] + "_stage_clear");
			}
		}

		int[] Team_Level = { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 200, 300, 400, 500 };
		for (int i = 0; i < Team_Level.Length; i++) {
			if (ObscuredPrefs.GetInt ("Level") >= Team_Level [i]) {
				UnlockAchievement ("achievement_team_level_" + Team_Level [i]);
			}
		}
	}

	/// <summary>
	/// The achievement's flag is saved under its own name once the unlock is accepted, so each one is
	/// reported only once.
	/// </summary>
	void UnlockAchievement (string Achievement) {
		if (!ObscuredPrefs.GetString (Achievement).Equals ("Y")) {
			Social.ReportProgress (Achievement, 100.0, new Achievement_Report (Achievement).OnAchievementReported);
		}
	}

	/// <summary>
	/// Keeps the name of one reported achievement until the service answers for it.
	/// </summary>
	class Achievement_Report {
		string Achievement;

		public Achievement_Report (string Achievement) {
			this.Achievement = Achievement;
		}

		public void OnAchievementReported (bool success) {
			if (success) {
				ObscuredPrefs.SetString (Achievement, "Y");
			}
		}
	}
}
