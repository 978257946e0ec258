using UnityEngine;
using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Sits on "Manager/NPC_Manager". In Auto play Stage_Cntr spawns no party, so the saved lineup takes
/// the field here as computer-controlled slimes, and arr_Npc lists them for Camera_Cntr to follow.
/// </summary>
public class NPC_Manager_Cntr : MonoBehaviour {

	/// <summary>
	/// The NPCs in line order, First to Last and Top before Bottom. Camera_Cntr picks from it by the
	/// line tag, and in Auto play it must not stay empty, or the camera's search never ends.
	/// </summary>
	[HideInInspector] public ArrayList arr_Npc = new ArrayList();

	private GameObject Slime_Start_Point;

	void Awake () {
		Slime_Start_Point = GameObject.Find ("Slime_Start_Point");
	}

	/// <summary>
	/// Spawned in Start, like Stage_Cntr.SetParty, once every manager the slimes look up is awake.
	/// </summary>
	void Start () {
		if (ObscuredPrefs.GetString ("PlayType").Equals ("Auto")) {
			SetNpc ("First", "Top");
			SetNpc ("First", "Bottom");
			SetNpc ("Second", "Top");
			SetNpc ("Second", "Bottom");
			SetNpc ("Last", "Top");
			SetNpc ("Last", "Bottom");
		}
	}

	/// <summary>
	/// An empty slot spawns nothing. The NPC prefab is "<Class>_NPC" beside the party one: Slime_Class
	/// strips "(Clone)" and "_NPC" from the name to equip it like the party prefab. The tag puts it on
	/// its line for Stage_Cntr.AllNpcAction and Camera_Cntr.
	/// </summary>
	void SetNpc (string Line, string Side) {
		string Slot = ObscuredPrefs.GetString ("Slot_" + Line + "_" + Side);
		if (Slot != string.Empty) {
			GameObject Npc_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot + "_NPC")) as GameObject;
			Npc_Temp.transform.position = Slime_Start_Point.transform.Find (Line).Find (Side).position;
			Npc_Temp.name = "Slime_" + Slot + "_NPC";
			Npc_Temp.tag = Line + "_Line_NPC";
			Npc_Temp.transform.SetParent (this.transform);
			// Slime_Class.StatSetting reads Slime_Type for every slime not tagged Party; "NPC" is
			// neither "Baby" nor "Boss", so no player bonus is applied.
			Npc_Temp.GetComponent<NPC_Class> ().Slime_Type = "NPC";
			Npc_Temp.GetComponent<Slime_Class> ().DefencePosition = Line + "_" + Side;

			arr_Npc.Add (Npc_Temp);
		}
	}
}
