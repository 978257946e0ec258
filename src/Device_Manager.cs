/*
 * Finds three scene objects by name on Awake and turns on AAFQMenu.debugRaycast. Start switches on
 * the loaded scene's name, and OpenURL opens a fixed web address.
 */
using UnityEngine;
using UnityEngine.UI;

public class Device_Manager : MonoBehaviour {
	
	GameObject canvas;
	GameObject Front_Canvas;
	GameObject Screen_Puase_Menu;

	public void Awake()
	{
		AAFQMenu.debugRaycast = true;
		
		canvas = GameObject.Find("Canvas");
		Front_Canvas = GameObject.Find("Front_Canvas");
		Screen_Puase_Menu = GameObject.Find("Screen_Puase_Menu");
	}

	public void Start()
	{
		SetDeviceSetting();
	}
	
	public void SetDeviceSetting()
	{
		switch(Application.loadedLevelName)
		{
		case "Title_1" :
			break;
		case "Loading_1" :	
			break;
		case "Position_1" :		
			break;
		case "Stage_1" :		
			break;
		}
	}

	public void OpenURL()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.defencegame");		
	}
}
