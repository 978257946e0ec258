/*
 * Shows and hides a single description popup whose title and body come from localized text. Awake
 * caches the canvas, the popup and its two Text labels by name, along with the Lang_Manager
 * component. Open activates the popup and fills both labels from a pair of language keys chosen by
 * a type string. Close only deactivates it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Token: 0x0200007B RID: 123
public class Popup_Manager_Cntr : MonoBehaviour
{
	// Token: 0x06000106 RID: 262 RVA: 0x0000EDC4 File Offset: 0x0000CBC4
	private void Awake()
	{
		// GameObject.Find only finds active objects by name, so Lang_Manager and Front_Canvas must
		// be active when this Awake runs.
		this.Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		this.LC = this.Lang_Manager.GetComponent<Lang_Manager>();
		this.Front_Canvas = GameObject.Find("Front_Canvas").gameObject;
		// Transform lookup also finds inactive children, so Popup_Descript can start hidden under
		// the canvas.
		this.Popup_Descript = this.Front_Canvas.transform.FindChild("Popup_Descript").gameObject;
		this.Popup_Text = this.Popup_Descript.transform.FindChild("Popup_Text").GetComponent<Text>();
		this.Popup_Text_Title = this.Popup_Descript.transform.FindChild("Popup_Text_Title").GetComponent<Text>();
	}

	// Token: 0x06000107 RID: 263 RVA: 0x00002FB8 File Offset: 0x000011B8
	public void Close()
	{
		this.Popup_Descript.SetActive(false);
	}

	// Token: 0x06000108 RID: 264 RVA: 0x0000EE68 File Offset: 0x0000CC68
	public void Open(string Type)
	{
		// The popup is shown before its text is chosen. A Type string that matches no case
		// therefore shows whatever title and body the previous call left behind.
		this.Popup_Descript.SetActive(true);
		// Matching is exact and case-sensitive. For example, "boss" matches nothing, while "Boss"
		// sets the title from popup_question_8 and the body from popup_question_9.
		switch (Type)
		{
		case "Relics":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_0");
			this.Popup_Text.text = this.LC.GetText("popup_question_1");
			break;
		case "Exp":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_2");
			this.Popup_Text.text = this.LC.GetText("popup_question_3");
			break;
		case "Defence_Position":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_4");
			this.Popup_Text.text = this.LC.GetText("popup_question_5");
			break;
		case "Baby":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_6");
			this.Popup_Text.text = this.LC.GetText("popup_question_7");
			break;
		case "Boss":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_8");
			this.Popup_Text.text = this.LC.GetText("popup_question_9");
			break;
		case "Star":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_10");
			this.Popup_Text.text = this.LC.GetText("popup_question_11");
			break;
		case "Enhance":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_12");
			this.Popup_Text.text = this.LC.GetText("popup_question_13");
			break;
		case "God_Collect_Buff":
			this.Popup_Text_Title.text = this.LC.GetText("popup_question_14");
			this.Popup_Text.text = this.LC.GetText("popup_question_15");
			break;
		// From this case on, the keys leave the popup_question numbering, and here the title key
		// comes after the body key (new_67, then new_66).
		case "God_Item":
			this.Popup_Text_Title.text = this.LC.GetText("new_67");
			this.Popup_Text.text = this.LC.GetText("new_66");
			break;
		// The body key here comes from a different key family than the title key.
		case "Mode":
			this.Popup_Text_Title.text = this.LC.GetText("new_77");
			this.Popup_Text.text = this.LC.GetText("position_stage_3");
			break;
		}
	}

	// Token: 0x040002F9 RID: 761
	private GameObject Front_Canvas;

	// Token: 0x040002FA RID: 762
	private GameObject Popup_Descript;

	// Token: 0x040002FB RID: 763
	private Text Popup_Text;

	// Token: 0x040002FC RID: 764
	private Text Popup_Text_Title;

	// Token: 0x040002FD RID: 765
	private GameObject Lang_Manager;

	// Token: 0x040002FE RID: 766
	private Lang_Manager LC;
}
