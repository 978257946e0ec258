/*
 * Runs a stage's opening sequence and its running timers. IE_ShowGod slides the god portraits in,
 * waits as long as the down chat lasts, slides them out and calls ChatEndGameGo, which starts
 * IE_ChatEndGameGo. That coroutine may play a princess line, then plays the start sounds, shows
 * the main canvas, starts the waves and finally starts IE_SetTimer. IE_SetTimer counts the
 * air-strike timer up and the wave time down on every frame. The shared fields arr and HS are
 * reused as message buffers, so each use clears them before filling them.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine.UI;

public partial class Stage_Cntr : MonoBehaviour {

	/// <summary>
	/// Picks the princess's opening lines for the selected stage and returns "Y" if a Say message
	/// was sent, else "N". Stages with no case, such as 12, give "N", as do gated stages once
	/// God_45_YN is "Y". IE_ChatEndGameGo uses the result to decide whether to wait for the chat.
	/// Each arr entry is a mood tag followed by one or more texts spoken in that mood.
	/// </summary>
	public string PrincessFirstChat()
	{
		string Return_Type="N";

		switch(ObscuredPrefs.GetInt("Selected_Stage"))
		{
		case 1:
			// Stages 1, 50, 60, 80, 90, 100, 200, 300, 400, 500 and 10000 only speak while
			// God_45_YN is anything other than "Y".
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				// arr is a shared field, so it is cleared first to drop what an earlier message
				// left in it.
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_39"));
				arr.Add ("Fear_Small");
				arr.Add (LC.GetText("princess_chat_40"));
				arr.Add ("Angry");
				arr.Add (LC.GetText("princess_chat_41"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 2:
			arr.Clear ();
			arr.Add ("Happy");
			arr.Add (LC.GetText("princess_chat_42"));
			arr.Add ("Angry");
			arr.Add (LC.GetText("princess_chat_43"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 3:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_44"));
			arr.Add (LC.GetText("princess_chat_45"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 4:
			arr.Clear ();
			arr.Add ("Fear_Small");
			arr.Add (LC.GetText("princess_chat_46"));
			arr.Add (LC.GetText("princess_chat_47"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 5:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_48"));
			arr.Add (LC.GetText("princess_chat_49"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 6:
			arr.Clear ();
			arr.Add ("Angry");
			arr.Add (LC.GetText("princess_chat_50"));
			arr.Add (LC.GetText("princess_chat_51"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 7:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_52"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 8:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_53"));
			arr.Add (LC.GetText("princess_chat_54"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 9:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_55"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 10:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_56"));
			arr.Add (LC.GetText("princess_chat_57"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 11:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_58"));
			arr.Add (LC.GetText("princess_chat_59"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 15:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_60"));
			arr.Add (LC.GetText("princess_chat_61"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 20:
			arr.Clear ();
			arr.Add ("Fear_Small");
			arr.Add (LC.GetText("princess_chat_62"));
			arr.Add (LC.GetText("princess_chat_63"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 30:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_64"));
			arr.Add ("Angry");
			arr.Add (LC.GetText("princess_chat_65"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 40:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_66"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 50:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_67"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_68"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 60:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_69"));
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_70"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 70:
			arr.Clear ();
			arr.Add ("Normal");
			arr.Add (LC.GetText("princess_chat_71"));
			arr.Add ("Cry");
			arr.Add (LC.GetText("princess_chat_72"));
			Chat_Princess.SendMessage ("Say", arr);
			Return_Type = "Y";
			break;
		case 80:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_73"));
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_74"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 90:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_75"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_76"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 100:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_77"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_78"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 200:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_79"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_80"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 300:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_81"));
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_82"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_83"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 400:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_84"));
				arr.Add ("Normal");
				arr.Add (LC.GetText("princess_chat_85"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_86"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 500:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("princess_chat_87"));
				arr.Add ("Angry");
				arr.Add (LC.GetText("princess_chat_88"));
				arr.Add ("Cry");
				arr.Add (LC.GetText("princess_chat_89"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		case 10000:
			if(!ObscuredPrefs.GetString("God_45_YN").Equals("Y"))
			{
				arr.Clear ();
				arr.Add ("Happy");
				arr.Add (LC.GetText("new_71"));
				arr.Add (LC.GetText("new_72"));
				Chat_Princess.SendMessage ("Say", arr);
				Return_Type = "Y";
			}			
			break;
		// Unlisted stages keep the "N" that Return_Type started with.
		default:
			break;
		}

		return Return_Type;
	}

	public void SkillEffect()
	{
		Power_Slime.SetActive (true);
		SpriteRenderer DT = Power_Slime.GetComponent<SpriteRenderer> ();
		// The first fade has zero length and sets alpha to 0 at once. It is followed by a 1 s fade
		// in and a 1 s fade out, so the effect lasts about 2 s. The id lets other code address
		// this sequence as "SkillEffect".
		Sequence DS = DOTween.Sequence ().SetId ("SkillEffect");
		DS.Append(DT.DOFade (0f, 0f));
		DS.Append(DT.DOFade (1f, 1f).SetEase(Ease.OutExpo));
		DS.Append(DT.DOFade (0f, 1f).SetEase(Ease.OutExpo));
		
		DS.Play ();
		// On completion, Callback_SkillEffect hides Power_Slime again, so the sprite is only
		// active while it fades.
		DS.OnComplete (Callback_SkillEffect);
	}

	public void Callback_SkillEffect()
	{
		Power_Slime.SetActive (false);
	}


	IEnumerator IE_SetTimer()
	{
		while(true)
		{
			// The loop waits a single frame, so the body runs once per frame; the timers then
			// add or subtract deltaTime, so they count real seconds.
			yield return null;

			// Air strikes start from stage 4. Outside "Doing"/"Boss" the time keeps growing past
			// the delay, so a strike fires on the first frame once the status returns to one of
			// those.
			if(ObscuredPrefs.GetInt("Selected_Stage") > 3)
			{
				Enemy_AirStrike_Time += 1f * Time.deltaTime;
				if(Enemy_AirStrike_Time > Enemy_AirStrike_Delay)
				{
					if(StageStatus.Equals("Doing") || StageStatus.Equals("Boss"))
					{
						Enemy_AirStrike_Time = 0f;
						EnemyAirStrike();
					}
				}
			}				

			// Wave_Time is shown with two decimals, e.g. 7.5 shows as "7.50". If the status is
			// neither "Doing" nor "Boss", the value is not clamped and can show negative.
			Wave_Time -= 1f * Time.deltaTime;
			Timer_Text.text = Wave_Time.ToString("F2");

			if(Wave_Time <= 0f)
			{
				if(StageStatus.Equals("Doing") || StageStatus.Equals("Boss"))
				{
					// Clamping to 0 stops the counter at zero while the line is handled. The next
					// frame subtracts deltaTime again.
					Wave_Time = 0f;

					if(CurrentLine.Equals("Last"))
					{
						// break ends the coroutine, so the timer stops counting once the mission
						// fails on the last line.
						MissionFail();
						break;
					}
					else
					{
						EWC.LineBreak(CurrentLine);
						
						HS.Clear ();
						HS.Add ("Text", LC.GetText("system_text_4"));
						HS.Add ("Color", "Red");
						HS.Add ("LastView", "N");
						
						SystemText(HS);
					}
				}
			}
		}
	}

	IEnumerator IE_SetPartySlider()
	{
		while(true)
		{
			SetPartySlider();
			// Refreshes the party slider about ten times a second, not once per frame.
			yield return new WaitForSeconds(0.1f);
		}
	}

	IEnumerator IE_Combo()
	{
		while(true)
		{
			// The first increment happens before the first wait. With ComboTime at 0 and
			// ComboDelay 3, the combo resets on the fourth tick, about 3 s later.
			ComboTime = ComboTime + 1;
			if(ComboTime > ComboDelay)
			{
				ResetComboCount();
				ComboTime = 0;
			}
			yield return new WaitForSeconds(1f);
		}
	}


	public void SetVibrateButton()
	{
		// Only an exact "N" shows the off sprite; any other stored value, including none, shows
		// on.
		if(ObscuredPrefs.GetString("Vibrate_YN").Equals("N"))
		{
			Button_Vibrate.GetComponent<Image> ().sprite = Vibrate_Off;
		}
		else
		{
			Button_Vibrate.GetComponent<Image> ().sprite = Vibrate_On;
		}
	}

	public void SetGodStatus()
	{
		// Slot God_1 always shows the selected god. Owned gods then fill God_2 upward in ascending
		// k, skipping the selected god. For example, with god 3 selected and gods 0, 3 and 5
		// owned, God_2 shows 0 and God_3 shows 5. Slots that are not filled are left as they were.
		Status_God.transform.FindChild ("God_1").gameObject.SetActive (true);
		Status_God.transform.FindChild ("God_1").FindChild ("God").GetComponent<Image> ().sprite = (Sprite)HT_God_Sprite ["Sprite_God_" + ObscuredPrefs.GetInt ("Selected_God_No")];
		Status_God.transform.FindChild ("God_1").FindChild ("Text_God_Level").GetComponent<Text> ().text = "LV " + ObscuredPrefs.GetInt ("God_" + ObscuredPrefs.GetInt ("Selected_God_No") + "_Level");

		int No = 2;
		for(int k=0;k<Data_Manager_Cntr.Total_God_Class_Count;k++)
		{
			if(k != ObscuredPrefs.GetInt("Selected_God_No") && ObscuredPrefs.GetString("God_" + k + "_Ok").Equals("Y"))
			{
				Status_God.transform.FindChild ("God_"+No).gameObject.SetActive (true);
				Status_God.transform.FindChild ("God_"+No).FindChild ("God").GetComponent<Image> ().sprite = (Sprite)HT_God_Sprite ["Sprite_God_" + k];
				Status_God.transform.FindChild ("God_"+No).FindChild ("Text_God_Level").GetComponent<Text> ().text = "LV " + ObscuredPrefs.GetInt ("God_" + k + "_Level");

				No++;
			}
		}
	}

	public void RandomEnemyGod()
	{		
		// A pick is only tried while Enemy_God_Time is negative, the stage is above 19 and the
		// stage is at or beyond the stored Level.
		if(ObscuredPrefs.GetInt("Enemy_God_Time") < 0 && ObscuredPrefs.GetInt("Selected_Stage") > 19 && ObscuredPrefs.GetInt("Selected_Stage") >= ObscuredPrefs.GetInt("Level"))
		{
			// The integer overload excludes the upper bound, so Count is 1 to 44.
			int Count = Random.RandomRange(1,45);

			// Only a god whose God_Count_YN is not "Y" is taken. Otherwise Enemy_God_No stays
			// unchanged and no enemy god is set this time. Setting Enemy_God_Time to 1200 blocks
			// new picks until that value is negative again.
			if(ObscuredPrefs.GetString("God_"+Count+"_YN") != "Y")
			{

				ObscuredPrefs.SetInt("Enemy_God_Time",1200);
				Enemy_God_No = Count;
			}
		}
	}



	IEnumerator IE_ShowGod()
	{
		// The main canvas stays hidden and resume_ing_YN stays "Y" for the whole intro.
		// IE_ChatEndGameGo restores both.
		Main_Canvas.SetActive (false);
		resume_ing_YN = "Y";

		// On HiddenGodStage_1, while God_46_YN is not "Y", the left side shows God_45 instead of
		// the selected god.
		if(ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) && !ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
		{
			God_Left.transform.FindChild ("God_"+45).gameObject.SetActive (true);
		}
		else
		{
			God_Left.transform.FindChild ("God_"+ObscuredPrefs.GetInt("Selected_God_No")).gameObject.SetActive (true);
		}

		// An Enemy_God_No of -1 means no enemy god, so every right-side step is skipped.
		if(!Enemy_God_No.Equals(-1))
		{
			God_Right.transform.FindChild ("God_"+Enemy_God_No).gameObject.SetActive (true);
		}

		// The portraits are pushed 30 units outward and then tweened back over 1 s, so they slide
		// in to where they started.
		God_Left.transform.position = God_Left.transform.position + new Vector3 (-30f,0f,0f);

		if(!Enemy_God_No.Equals(-1))
		{
			God_Right.transform.position = God_Right.transform.position + new Vector3 (30f,0f,0f);
		}
		God.SetActive (true);

		God_Left.transform.DOMoveX (God_Left.transform.position.x + 30f, 1f).SetEase(Ease.OutExpo);

		if(!Enemy_God_No.Equals(-1))
		{
			God_Right.transform.DOMoveX (God_Right.transform.position.x - 30f, 1f).SetEase(Ease.OutExpo);
		}

		God_Chat_Doing_YN = "Y";
		// The intro waits for as many seconds as DOWNCHATC.Say returns for the god chat.
		yield return new WaitForSeconds(DOWNCHATC.Say(GodChat ()));

		// position.x is read here, after the slide-in has settled, so this moves the portrait 30
		// units back out.
		God_Left.transform.DOMoveX (God_Left.transform.position.x - 30f, 1f).SetEase(Ease.InExpo);

		if(!Enemy_God_No.Equals(-1))
		{
			God_Right.transform.DOMoveX (God_Right.transform.position.x + 30f, 1f).SetEase(Ease.InExpo);
		}

		// Waits out the 1 s exit tween before the stage begins.
		yield return new WaitForSeconds(1f);

		ChatEndGameGo();
	}

	public void ChatEndGameGo()
	{
		StartCoroutine("IE_ChatEndGameGo");
	}

	public IEnumerator IE_ChatEndGameGo()
	{
		// ChatEndGameGo is public, so this coroutine may start while the intro is still running.
		// Stopping IE_ShowGod keeps it from reaching its own ChatEndGameGo call and starting this
		// flow a second time.
		StopCoroutine ("IE_ShowGod");
		StageStatus = "Doing";
		Down_Chat.SetActive (false);

		God.SetActive (false);
		God_Chat_Doing_YN = "N";

		// Princess lines are only played when PlayType is "Control". The 4 s waits give the chat
		// time to show.
		if(ObscuredPrefs.GetString("PlayType").Equals("Control"))
		{
		if(Enemy_God_No != -1)
		{
			arr.Clear ();
			arr.Add ("Fear_Big");
			arr.Add (LC.GetText("princess_chat_90"));
			arr.Add ("Angry");
			arr.Add (LC.GetText("princess_chat_91"));
			Chat_Princess.SendMessage ("Say", arr);
		
			yield return new WaitForSeconds (4f);
		}
		else
		{
			// Waits only when PrincessFirstChat actually sent lines.
			if(PrincessFirstChat().Equals("Y"))
			yield return new WaitForSeconds (4f);
		}
	}

		// After any chat, the start cue plays and there is a 1 s pause before the canvas, NPCs and
		// waves come up.
		arr.Clear ();
		arr.Add ("Sound_HereGO");
		Sound_Manager.SendMessage ("CallClip",	arr);

		yield return new WaitForSeconds (1f);

		Main_Canvas.SetActive (true);
		AllNpcAction ("First");
		Wave_Manager.SendMessage ("CallWave");
		Wave_Manager.SendMessage ("IE_CheckWaveTime");

		HS.Clear ();
		HS.Add ("Text", LC.GetText("system_text_5"));
		HS.Add ("Color", "Red");
		HS.Add ("LastView", "N");
		
		SystemText(HS);

		arr.Clear ();
		arr.Add ("Sound_Horn");
		Sound_Manager.SendMessage ("CallClip",	arr);

		// Clearing resume_ing_YN here marks the end of the intro begun in IE_ShowGod.
		resume_ing_YN = "N";

		CC.PositionToParty_YN = "Y";

		// The wave timer starts last, so its countdown only begins after the waves have been
		// called.
		StartCoroutine ("IE_SetTimer");
		yield return new WaitForSeconds (1f);
	}



}
