/*
 * Moves the 2D battle camera, zooms it and shakes it. While PositionToParty_YN is "Y", Update
 * eases the camera toward a followed unit each frame: a party slime for the Control, Relay and Duo
 * play types, or a front NPC for Auto. When that unit is gone, a replacement is picked from the
 * stage's selected slimes or from the NPC list. If none is left, a Blood_Manager object at the
 * current line becomes the target and MissionFail is sent. Other scripts call TargetZoom to frame
 * an object for a while, and Update's timer with ReturnZoom restores the zoom afterward. The shake
 * methods use DOTween on three background layers and, optionally, on the camera; they pause
 * following during a camera shake and resume it in CallbackCameraShake.
 */
using UnityEngine;using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class Camera_Cntr : MonoBehaviour {

	
	private GameObject Manager;
	private GameObject NPC_Manager;
	private NPC_Manager_Cntr NPCC;
	private GameObject Sound_Manager;
	private GameObject AirStrike_Manager;
	private AirStrike_Manager_Cntr AIRSTRIKERMANAGERC;
	private GameObject Party_Manager;
	private GameObject Stage_Manager;
	public GameObject Camera_Slime;
	public GameObject Camera_Target;
	/// <summary>
	/// Set to "Y" by TargetZoom. While it is "Y", both follow methods aim at Camera_Target instead
	/// of the followed unit, until ReturnZoom resets it to "N".
	/// </summary>
	[HideInInspector] public String Camera_Target_YN = "N";
	/// <summary>
	/// Seconds since the current TargetZoom started. Update advances it, and the follow methods
	/// compare it with CameraTargetZoomDelay.
	/// </summary>
	private float CameraTargetZoomTime;
	private float CameraTargetZoomDelay;
	private String CameraTargetZoomType;
	/// <summary>
	/// Name of Camera_Slime captured before the follow search. A different name afterward means the
	/// followed unit was replaced.
	/// </summary>
	private String Temp_Camera_Slime_Name;
	
	// BG Object
	private GameObject BG;
	private GameObject Back_Sky;
	private GameObject Back_Building_1;
	private GameObject Back_Building_2;
	
	private GameObject Main_Canvas;
	private Camera Main_Camera;
	
	
	private Stage_Cntr STC;
	
	// Zoom sizes
	private float OriginZoomSize;
	/// <summary>
	/// Base orthographic size written by ZoomTo. TargetZoom adds its size on top of this value, and
	/// ReturnZoom eases back to it.
	/// </summary>
	public float CameraZoomSize;
	
	// BG Origin Position 
	private Vector3 Origin_BG_Position;
	/// <summary>
	/// Captured in Start. CallbackBGShake restores only y and z from these, keeping each layer's
	/// current x.
	/// </summary>
	private Vector3 Origin_Back_Sky_Position;
	private Vector3 Origin_Back_Building_1_Position;
	private Vector3 Origin_Back_Building_2_Position;
	
	//First Line Wall Position
	private GameObject Slime_Start_Point;
	private GameObject Slime_Start_Point_First;
	private GameObject Slime_Start_Point_Second;
	private GameObject Slime_Start_Point_Last;
	
	
	//Wall Manager
	private GameObject Wall_First_Line;
	private Enemy_Wall_Cntr EWC;
	
	/// <summary>
	/// While "Y", Update moves the camera toward the followed unit. A camera shake in
	/// ShakeCameraAmount sets it to "N" so the shake tween alone moves the camera, and
	/// CallbackCameraShake sets it back.
	/// </summary>
	[HideInInspector] public String PositionToParty_YN = "N";
	
	private Hashtable HT = new Hashtable();
	private ArrayList arr = new ArrayList();
	
	
	/// <summary>
	/// Read from prefs in Awake. "Auto" follows NPCs; "Control", "Relay" and "Duo" follow party
	/// slimes; any other value leaves the camera where it is.
	/// </summary>
	String PlayType = "Control";

	private void Awake () {
		Party_Manager = GameObject.Find("Party_Manager");
		Manager = GameObject.Find("Manager");
		NPC_Manager = Manager.transform.FindChild("NPC_Manager").gameObject;
		NPCC = NPC_Manager.GetComponent<NPC_Manager_Cntr>();
		Stage_Manager         = Manager.transform.FindChild("Stage_Manager").gameObject;
		Sound_Manager         = Manager.transform.FindChild("Sound_Manager").gameObject;
		AirStrike_Manager     = Manager.transform.FindChild("AirStrike_Manager").gameObject;
		AIRSTRIKERMANAGERC = AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>();
		STC = Stage_Manager.GetComponent<Stage_Cntr>();
		
		Main_Camera = this.GetComponent<Camera>();
		BG = GameObject.Find("Map").transform.FindChild("BG").gameObject;
		// The stage number modulo 3 picks the sky: stages 1, 4, 7 get Sky_Day, 2 and 5 get
		// Sky_Sunset, 3 and 6 get Sky_Night. A negative stage number gives a negative C# remainder
		// that matches no branch.
		if (ObscuredPrefs.GetInt("Selected_Stage") % 3 == 1) {
			Back_Sky = BG.transform.FindChild("Sky_Day").gameObject;
		} else if (ObscuredPrefs.GetInt("Selected_Stage") % 3 == 2) {
			Back_Sky = BG.transform.FindChild("Sky_Sunset").gameObject;
		} else if (ObscuredPrefs.GetInt("Selected_Stage") % 3 == 0) {
			Back_Sky = BG.transform.FindChild("Sky_Night").gameObject;
		}
		Back_Sky.SetActive(true);
		Back_Building_1 = GameObject.Find("Back_Building_1");
		Back_Building_2 = GameObject.Find("Back_Building_2");
		
		Slime_Start_Point = GameObject.Find("Slime_Start_Point");
		
		Wall_First_Line = GameObject.Find("Wall_First_Line");
		EWC = Wall_First_Line.GetComponent<Enemy_Wall_Cntr>();
		Main_Canvas = GameObject.Find("Main_Canvas");
		PlayType = ObscuredPrefs.GetString("PlayType");
	}

	private void Start() {		
		// Start runs after every Awake, so these are the layers' scene positions before any shake
		// moves them.
		Origin_BG_Position            = BG.transform.position;
		Origin_Back_Sky_Position      = Back_Sky.transform.position;
		Origin_Back_Building_1_Position = Back_Building_1.transform.position;
		Origin_Back_Building_2_Position = Back_Building_2.transform.position;
		// Fixed reference size. ZoomTo compares against it to pick the tween duration, and
		// ReturnZoom returns to it.
		OriginZoomSize = 6f;
	}
	
	private void Update () {
		if (PositionToParty_YN.Equals("Y")) {
			if (PlayType.Equals("Control") || PlayType.Equals("Relay") || PlayType.Equals("Duo")) {
				PositionToParty();
			} else if (PlayType.Equals("Auto")) {
				PositionToNPC();
			}
			
		}
		
		// Runs every frame. TargetZoom resets it to 0, so it only matters while Camera_Target_YN
		// is "Y".
		CameraTargetZoomTime += 1.0f * Time.deltaTime;
	}
	
	public void Shake_Long (Hashtable HT_Shake) {
		// No shake runs while the BiveDown pref is 1 or more. Starting the coroutine by string
		// name lets StopCoroutine("IE_Shake_Long") stop it.
		if (ObscuredPrefs.GetInt("BiveDown") < 1) {
			StartCoroutine("IE_Shake_Long", HT_Shake); 
		}
	}
	
	/// <summary>
	/// Every 0.1 s it kills the running tweens on the sky, the buildings and the camera, and snaps
	/// the layers back through the callbacks. It then starts a fresh full-length shake, so the
	/// motion keeps restarting instead of fading out. The loop ends once the accumulated time
	/// passes "time", roughly time / 0.1 rounds. "time" must be a boxed float, since unboxing an
	/// int or double throws InvalidCastException.
	/// </summary>
	public IEnumerator IE_Shake_Long (Hashtable HT_Shake) {
		float ShakeTime = (float) HT_Shake[ "time" ];
		float CheckTime = 0f;
		while (true) {
			Back_Sky.transform.DOKill();
			Back_Building_1.transform.DOKill();
			Back_Building_2.transform.DOKill();
			Main_Camera.transform.DOKill();
			CallbackBGShake();
			CallbackCameraShake();
			
			ShakeCameraAmount_Dragon(HT_Shake);
			yield return new WaitForSeconds(0.1f);
			CheckTime += 0.1f;
			
			
			if (CheckTime > ShakeTime) {
				Back_Sky.transform.DOKill();
				Back_Building_1.transform.DOKill();
				Back_Building_2.transform.DOKill();
				Main_Camera.transform.DOKill();
				CallbackBGShake();
				// CallbackCameraShake turns following back on, so the camera resumes easing toward
				// its unit after the final kill.
				CallbackCameraShake();
				break;
			}
		}
	}

	/// <summary>
	/// Unlike ShakeCameraAmount, this ignores the dragon flag and the BiveDown pref, and it leaves
	/// following on while the camera shakes.
	/// </summary>
	public void ShakeCameraAmount_Dragon ( Hashtable HT_Shake ) {
		float power = 2;
		// Power is doubled, then scaled per layer: 0.2 for the sky, 0.6 and 1.0 for the buildings.
		// For example, power 1 gives strengths 0.4, 1.2 and 2.0, so farther layers move less. The
		// remaining arguments are vibrato 10, randomness 90, no snapping and fade-out on.
		Back_Sky.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*0.2f*power, 10, 90, false, true);
		Back_Building_1.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*0.6f*power, 10, 90, false, true);
		Back_Building_2.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*1f*power, 10, 90, false, true).OnComplete(CallbackBGShake);
		if (HT_Shake[ "CameraShake_YN" ] != null && HT_Shake[ "CameraShake_YN" ].ToString().Equals("Y")) {
			Main_Camera.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*1f*power, 10, 90, false, true).OnComplete(CallbackCameraShake);
		}
	}

	public void ShakeCameraAmount ( Hashtable HT_Shake ) {
		// Skipped entirely while an air-strike dragon is active or the BiveDown pref is 1 or more.
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals("N") && ObscuredPrefs.GetInt("BiveDown") < 1) {
			float power = 2;
			Back_Sky.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*0.2f*power, 10, 90, false, true);
			Back_Building_1.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*0.6f*power, 10, 90, false, true);
			Back_Building_2.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*1f*power, 10, 90, false, true).OnComplete(CallbackBGShake);
			if (HT_Shake[ "CameraShake_YN" ] != null && HT_Shake[ "CameraShake_YN" ].ToString().Equals("Y")) {
				// Following is turned off so Update does not fight the shake tween. The OnComplete
				// callback below turns it back on.
				PositionToParty_YN = "N";
				Main_Camera.transform.DOShakePosition((float) HT_Shake[ "time" ], (float) HT_Shake[ "power" ]*1f*power, 10, 90, false, true).OnComplete(CallbackCameraShake);
			}
		}
	}
	
	public void CallbackBGShake () {
		// Only y and z are restored; x keeps whatever the shake left. This removes the vertical
		// offset a killed or finished shake may leave behind.
		Back_Sky.transform.position = new Vector3(Back_Sky.transform.position.x, Origin_Back_Sky_Position.y, Origin_Back_Sky_Position.z);
		Back_Building_1.transform.position = new Vector3(Back_Building_1.transform.position.x, Origin_Back_Building_1_Position.y, Origin_Back_Building_1_Position.z);
		Back_Building_2.transform.position = new Vector3(Back_Building_2.transform.position.x, Origin_Back_Building_2_Position.y, Origin_Back_Building_2_Position.z);
	}
	
	public void CallbackCameraShake () {
		PositionToParty_YN = "Y";
	}
	
	
	/// <summary>
	/// HT must hold "Object" (GameObject), "Time" (float hold in seconds), "Size" (float added to
	/// the base size) and "Type" (ease name). Nothing happens while a dragon is active. The local
	/// Time shadows UnityEngine.Time inside this method.
	/// </summary>
	public void TargetZoom (Hashtable HT) {
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals("N")) {
			GameObject Object = (GameObject) HT["Object"];
			float Time = (float) HT["Time"];
			float ZoomSize = (float) HT["Size"];
			String ZoomType = (string) HT["Type"];
			
			CameraTargetZoomTime = 0;
			Camera_Target_YN = "Y";
			Camera_Target = Object;
			
			CameraTargetZoomDelay = Time;
			CameraTargetZoomType = ZoomType;
			
			// Example: with CameraZoomSize 6 and Size -2, the camera tweens to 4 over 0.1 s. Any
			// other Type still sets the target and the timer but leaves the zoom unchanged.
			switch (CameraTargetZoomType)
			{
				case "OutExpo" :
					Main_Camera.DOOrthoSize((CameraZoomSize + ZoomSize), 0.1f).SetEase(Ease.OutExpo);
					break;
				
				case "InExpo" :
					Main_Camera.DOOrthoSize((CameraZoomSize + ZoomSize), 0.1f).SetEase(Ease.InExpo); 
					break; 
	     
				case "" : 
					Main_Camera.DOOrthoSize((CameraZoomSize + ZoomSize), 0.1f); 
					break;  
			}
		}
	}
	
	/// <summary>
	/// Records size as the new base and kills tweens targeting the Camera component; shakes target
	/// the transform and keep running. Zooming out past 6 takes 0.1 s, and any other size takes 0.3
	/// s. Nothing happens while a dragon is active.
	/// </summary>
	public void ZoomTo (float size) {
		if (AIRSTRIKERMANAGERC.Dragon_Doing_YN.Equals("N")) {
			CameraZoomSize = size;
			Main_Camera.DOKill();
			if (OriginZoomSize < size) {
				Main_Camera.DOOrthoSize(CameraZoomSize, 0.1f).SetEase(Ease.InExpo); 
			} else {
				Main_Camera.DOOrthoSize(CameraZoomSize, 0.3f).SetEase(Ease.InExpo); 
			}
		}
	}
	
	public void ZoomOriginal () {
		// Duration 0 applies the stage controller's size at once. This class's CameraZoomSize is
		// not updated, so a later ReturnZoom goes back to the stored base instead.
		Main_Camera.DOOrthoSize(Stage_Manager.GetComponent<Stage_Cntr>().CameraZoomSize, 0f).SetEase(Ease.InExpo);
	}
	
	/// <summary>
	/// When Camera_Slime is null, for example after the unit was destroyed, it walks
	/// STC.Selected_Slimes in order and takes the first name still found in the scene. A slime
	/// whose DefencePosition contains "Second" breaks the first wall line, and one containing
	/// "Last" breaks the second; this only happens in Control or Auto.
	/// </summary>
	private void PositionToParty () {
		Vector3 cameraPosition;
		int index = 0;
		if (Camera_Slime != null) {
			Temp_Camera_Slime_Name = Camera_Slime.name;
		}
		while (Camera_Slime == null) {
			Camera_Slime = GameObject.Find((string) STC.Selected_Slimes[index]);
			
			if (Camera_Slime != null) {
				if (Camera_Slime.GetComponent<Slime_Class>().DefencePosition.IndexOf("Second") != -1) {
					if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
						EWC.LineBreak("First"); 	
					}
					
				}
				
				if(Camera_Slime.GetComponent<Slime_Class>().DefencePosition.IndexOf("Last") != -1) {
					if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
						EWC.LineBreak("Second"); 		
					}
				}
			}
			
			// Fallback after the last entry. Example: with three selected slimes and none alive,
			// indices 0 and 1 fail, then at index 2 the check 2 + 1 == 3 holds. Blood_Manager is
			// moved to the current line's Bottom point and becomes the target, which ends the
			// loop.
			if (index + 1 == STC.Selected_Slimes.Count && Camera_Slime == null) {
				GameObject.Find("Blood_Manager").gameObject.transform.position = Slime_Start_Point.transform.FindChild(STC.CurrentLine).FindChild("Bottom").position;
				Camera_Slime = GameObject.Find("Blood_Manager").gameObject;
			}
			index++;
		}
		
		// A target without a Slime_Default child means no living unit to follow. The main canvas
		// is hidden and MissionFail is sent, on every frame that this target stays followed.
		if (Camera_Slime.transform.Find("Slime_Default") != null) {
			cameraPosition = Camera_Slime.transform.Find("Slime_Default").transform.position;
		} else {
			cameraPosition = Camera_Slime.transform.position;
			Main_Canvas.SetActive(false);
			
			Stage_Manager.SendMessage("MissionFail");
		}
		
		if (Temp_Camera_Slime_Name != Camera_Slime.name) {
			// Switches the party selection, the control pad and the line portrait to the new unit.
			Change_Camera_Slime(Camera_Slime.name); 
		}
		
		if (Camera_Target_YN.Equals("N")) {
			if(Camera_Slime.transform.FindChild("Slime_Default") != null) {
				cameraPosition.x = cameraPosition.x + 5;
				// Example: with Slime_Default at y = -3, y becomes -3 - 1.5 + (-3 / -1.5) = -2.5.
				// The camera sits 5 units right of the unit, and z -100 keeps it in front of the
				// scene.
				cameraPosition.y = cameraPosition.y + -1.5f + Camera_Slime.transform.FindChild("Slime_Default").position.y / -1.5f;
				cameraPosition.z = -100;
			} else {
				cameraPosition.x = cameraPosition.x + 5;
				cameraPosition.y = cameraPosition.y + 1;
				cameraPosition.z = -100;
			}
		} else {
			// When the target has been destroyed, the followed unit's position is used for this
			// frame.
			cameraPosition = Camera_Target != null ? Camera_Target.transform.position : cameraPosition;
			cameraPosition.z = -100;			
			// Once the hold time has passed, or the target is gone, ReturnZoom is started on every
			// frame until it sets Camera_Target_YN back to "N".
			if (Camera_Target == null || CameraTargetZoomTime > CameraTargetZoomDelay) {
				StartCoroutine("ReturnZoom");
			}
		}
		
		// Covers 30% of the remaining distance each frame, so the easing depends on frame rate.
		// For example, 10 units away becomes 7 after one frame and 4.9 after two.
		this.transform.position += (cameraPosition - this.transform.position) *0.3f;
		
	}	
	
	/// <summary>
	/// Picks the first NPC whose tag contains First_Line. If none is found it tries Second_Line,
	/// then Last_Line, so the camera stays on the most forward line still occupied.
	/// </summary>
	private void PositionToNPC () {
		
		Vector3 cameraPosition;
		int index = 0;
		if (Camera_Slime != null) {
			Temp_Camera_Slime_Name = Camera_Slime.name;
		}
		while (Camera_Slime == null) {
			for (int i = 0 ; i < NPCC.arr_Npc.Count ; i++) {
			    if (!NPCC.arr_Npc[i].Equals(null) && ((GameObject) NPCC.arr_Npc[i]).tag.IndexOf("First_Line") != -1) {
			    	Camera_Slime = (GameObject) NPCC.arr_Npc[i];
			    	index++;
			    	break;
			    }
			    
			}
			if (Camera_Slime != null) {
				break;	
			}
			
			for (int i = 0 ; i < NPCC.arr_Npc.Count ; i++) {
			    if (!NPCC.arr_Npc[i].Equals(null) && ((GameObject) NPCC.arr_Npc[i]).tag.IndexOf("Second_Line") != -1) {
			    	Camera_Slime = (GameObject) NPCC.arr_Npc[i];
			    	index++;
			    	break;
			    }
			    
			}
			if (Camera_Slime != null) {
				break;	
			}
			
			
			
			for (int i = 0 ; i < NPCC.arr_Npc.Count ; i++) {
			    if (!NPCC.arr_Npc[i].Equals(null) && ((GameObject) NPCC.arr_Npc[i]).tag.IndexOf("Last_Line") != -1) {
			    	Camera_Slime = (GameObject) NPCC.arr_Npc[i];
			    	// When the match is the last list entry, this pass's extra index step is
			    	// skipped.
			    	if (i.Equals(NPCC.arr_Npc.Count-1)) {
			    		break;
			    	}
			    	index++;
			    	break;
			    }
			    
			}
			
			if (Camera_Slime != null) {
				if (Camera_Slime.tag.Equals("Second_Line_NPC")) {
					if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
						EWC.LineBreak("First"); 	
					}
					
				}
				
				if(Camera_Slime.tag.Equals("Last_Line_NPC")) {
					if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
						EWC.LineBreak("Second"); 		
					}
				}
			}			
			
			// Example: with three NPCs and none on any line, index reaches 2 on the third pass,
			// and 2 + 1 >= 3 selects Blood_Manager. An empty list takes this branch on the first
			// pass.
			if (index + 1 >= NPCC.arr_Npc.Count && Camera_Slime == null) {
				GameObject.Find("Blood_Manager").gameObject.transform.position = Slime_Start_Point.transform.FindChild(STC.CurrentLine).FindChild("Bottom").position;
				Camera_Slime = GameObject.Find("Blood_Manager").gameObject;
			}
			index++;
		
			
		}
		
		if (Camera_Slime.transform.Find("Slime_Default") != null) {
			cameraPosition = Camera_Slime.transform.Find("Slime_Default").transform.position;
		} else {
			cameraPosition = Camera_Slime.transform.position;
			Main_Canvas.SetActive(false);
	
			Stage_Manager.SendMessage("MissionFail");
		}
		
		if (Temp_Camera_Slime_Name != Camera_Slime.name) {
			Change_Camera_Slime(Camera_Slime.name); 
		}
		
		if (Camera_Target_YN.Equals("N")) {
			if(Camera_Slime.transform.FindChild("Slime_Default") != null) {
				// NPCs are framed 10 units to the right, where slimes are framed 5.
				cameraPosition.x = cameraPosition.x + 10;
				cameraPosition.y = cameraPosition.y + -1.5f + Camera_Slime.transform.FindChild("Slime_Default").position.y / -1.5f;
				cameraPosition.z = -100;
			} else {
				cameraPosition.x = cameraPosition.x + 5;
				cameraPosition.y = cameraPosition.y + 1;
				cameraPosition.z = -100;
			}
		} else {
			cameraPosition = Camera_Target != null ? Camera_Target.transform.position : cameraPosition;
			cameraPosition.z = -100;			
			if (Camera_Target == null || CameraTargetZoomTime > CameraTargetZoomDelay) {
				StartCoroutine("ReturnZoom");
			}
		}
		
		this.transform.position += (cameraPosition - this.transform.position) *0.3f;
		
	}

	
	/// <summary>
	/// Eases back to the base size with the ease that TargetZoom stored, then waits for that 0.1 s
	/// tween. It then clears the target flag and the timer. ZoomTo(OriginZoomSize) then resets the
	/// base to 6, replacing any base set earlier through ZoomTo.
	/// </summary>
	IEnumerator ReturnZoom () {
		switch (CameraTargetZoomType)
		{
			case "OutExpo" :
				Main_Camera.DOOrthoSize(CameraZoomSize, 0.1f).SetEase(Ease.OutExpo);
				break;
			case "InExpo" :
				Main_Camera.DOOrthoSize(CameraZoomSize, 0.1f).SetEase(Ease.InExpo); 
				break; 
     
			case "" : 
				Main_Camera.DOOrthoSize(CameraZoomSize, 0.1f); 
				break;  
		}
		yield return new WaitForSeconds(0.1f);
		Camera_Target_YN = "N"; 
		CameraTargetZoomTime = 0;
		ZoomTo(OriginZoomSize);
	}
	
	/// <summary>
	/// Ignored while the stage guide is running. It stops all slimes, then for each listed slime
	/// name still in the scene it selects that slime in the party, shows its pad (Slime_X maps to
	/// X_Pad) and follows it. An unlisted or missing name leaves Camera_Slime unchanged.
	/// </summary>
	public void Change_Camera_Slime(string Type) {
		if (STC.Guide_Doing_YN.Equals("N")) {
			Party_Manager.SendMessage("AllSlimeStop");
			GameObject Camera;
			switch (Type)
			{
				case "Slime_Defender" :
					if (GameObject.Find("Slime_Defender") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Defender");
						Stage_Manager.SendMessage("SetPad", "Defender_Pad");
						Camera = GameObject.Find(Type) ;
						Camera_Slime = Camera;
					} 
					break;
				    
				case "Slime_Gunner" :
					if (GameObject.Find("Slime_Gunner") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Gunner");
						Stage_Manager.SendMessage("SetPad", "Gunner_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				    
				case "Slime_Sniper" :
					if (GameObject.Find("Slime_Sniper") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Sniper");
						Stage_Manager.SendMessage("SetPad", "Sniper_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				    
				case "Slime_Turreter" :
					if (GameObject.Find("Slime_Turreter") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Turreter");
						Stage_Manager.SendMessage("SetPad", "Turreter_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				    
				case "Slime_Bomber" :
					if (GameObject.Find("Slime_Bomber") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Bomber");
						Stage_Manager.SendMessage("SetPad", "Bomber_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				    
				case "Slime_Sworder" :
					if (GameObject.Find("Slime_Sworder") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Sworder");
						Stage_Manager.SendMessage("SetPad", "Sworder_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				
				case "Slime_Shotgunner" :
					if (GameObject.Find("Slime_Shotgunner") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Shotgunner");
						Stage_Manager.SendMessage("SetPad", "Shotgunner_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
					
					case "Slime_AirStriker" :
					if (GameObject.Find("Slime_AirStriker") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_AirStriker");
						Stage_Manager.SendMessage("SetPad", "AirStriker_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
					
				case "Slime_Archer" :
					if (GameObject.Find("Slime_Archer") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Archer");
						Stage_Manager.SendMessage("SetPad", "Archer_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				
				case "Slime_RedArcher" :
					if (GameObject.Find("Slime_RedArcher") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_RedArcher");
						Stage_Manager.SendMessage("SetPad", "RedArcher_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				
				case "Slime_BigSworder" :
					if (GameObject.Find("Slime_BigSworder") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_BigSworder");
						Stage_Manager.SendMessage("SetPad", "BigSworder_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				case "Slime_GunSworder" :
					if (GameObject.Find("Slime_GunSworder") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_GunSworder");
						Stage_Manager.SendMessage("SetPad", "GunSworder_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				case "Slime_Sickler" :
					if (GameObject.Find("Slime_Sickler") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Sickler");
						Stage_Manager.SendMessage("SetPad", "Sickler_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				case "Slime_Axer" :
					if (GameObject.Find("Slime_Axer") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Axer");
						Stage_Manager.SendMessage("SetPad", "Axer_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
					
				case "Slime_Wizard" :
					if (GameObject.Find("Slime_Wizard") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Wizard");
						Stage_Manager.SendMessage("SetPad", "Wizard_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				
				case "Slime_Icer" :
					if (GameObject.Find("Slime_Icer") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Icer");
						Stage_Manager.SendMessage("SetPad", "Icer_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
				
				case "Slime_Ninja" :
					if (GameObject.Find("Slime_Ninja") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Ninja");
						Stage_Manager.SendMessage("SetPad", "Ninja_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;
					
				case "Slime_Hunter" :
					if (GameObject.Find("Slime_Hunter") != null) {
						Party_Manager.SendMessage("Now_Selected_Slime_Change", "Slime_Hunter");
						Stage_Manager.SendMessage("SetPad", "Hunter_Pad");
						Camera= GameObject.Find(Type) as GameObject;
						Camera_Slime = Camera;
					} 
					break;	
				    
			}
			
			// No portrait message is sent when the followed object carries no Slime_Class.
			if (Camera_Slime.GetComponent<Slime_Class>() != null) {
				Slime_Class Slime = Camera_Slime.GetComponent<Slime_Class>();
				Stage_Manager.SendMessage("SetLinePortrait", Slime.DefencePosition); 
			}
		}
		
	}
}
