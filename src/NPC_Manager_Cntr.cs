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

	/// <summary>
	/// The classes in the order of the lobby's Baby_<Class>_Selected_YN keys.
	/// </summary>
	private string[] Slime_Classes = { "Defender", "Gunner", "Sniper", "Turreter", "Bomber", "Sworder", "Shotgunner", "AirStriker", "Archer", "RedArcher", "BigSworder", "GunSworder", "Sickler", "Axer", "Wizard", "Icer", "Ninja", "Hunter" };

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

		// The Baby units and the Boss unit chosen in the lobby join its battles (the tutorial is not
		// one) on the First line: Stage_Cntr.AllNpcAction("First") is the one call that sets NPCs
		// acting and moving, NPC_Class.CheckWall bounds a "First_Line_NPC" between the first wall and
		// the enemy's, and AllBotStop stops it when the stage fails. They stay out of arr_Npc, the
		// lineup whose lines the Auto camera follows and breaks.
		if (!ObscuredPrefs.GetString ("Tuto_Doing_YN").Equals ("Y")) {
			for (int i = 0; i < Slime_Classes.Length; i++) {
				if (ObscuredPrefs.GetString ("Baby_" + Slime_Classes [i] + "_Selected_YN").Equals ("Y")) {
					Place (Slime_Classes [i], "First", "Bottom", "Baby");
				}
			}
			string Boss = ObscuredPrefs.GetString ("Selected_Boss");
			if (Boss != string.Empty) {
				Place (Boss, "First", "Top", "Boss");
			}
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
			// Slime_Class.StatSetting reads Slime_Type for every slime not tagged Party; "NPC" is
			// neither "Baby" nor "Boss", so no player bonus is applied.
			arr_Npc.Add (Place (Slot, Line, Side, "NPC"));
		}
	}

	/// <summary>
	/// "Slime_<Slot>_<Type>" from the NPC prefab, at the start point of Line and Side, tagged for its
	/// line. Slime_Type is set before Slime_Class.Start runs StatSetting.
	/// </summary>
	GameObject Place (string Slot, string Line, string Side, string Type) {
		GameObject Npc_Temp = Instantiate (Resources.Load ("Prefab/Slimes/" + Slot + "_NPC")) as GameObject;
		Npc_Temp.transform.position = Slime_Start_Point.transform.Find (Line).Find (Side).position;
		Npc_Temp.name = "Slime_" + Slot + "_" + Type;
		Npc_Temp.tag = Line + "_Line_NPC";
		Npc_Temp.transform.SetParent (this.transform);
		Npc_Temp.GetComponent<NPC_Class> ().Slime_Type = Type;
		Npc_Temp.GetComponent<Slime_Class> ().DefencePosition = Line + "_" + Side;
		return Npc_Temp;
	}
}
