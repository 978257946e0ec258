/*
 * Handles the stage's pause, class-guide and victory flows, plus the physics and UI setup run by
 * ResetStage. Pausing and the guide both freeze play by dropping Time.timeScale to 0.00001 rather
 * than 0, and both hand back to the shared Resume countdown, which restores full speed and clears
 * Guide_Doing_YN and resume_ing_YN. MissionCompleted updates the saved progress records, then
 * switches StageStatus to "Completed". That change stops IE_pause and repeat completions from
 * acting again. IE_MissionCompleted then plays the timed princess chat, music fade, sound clips
 * and star animation before StageResultView("Win").
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour
{
    /// <summary>
    /// Each flag records, as "Y" or "N", whether an element was visible when the guide opened.
    /// Closing the guide re-shows only the elements marked "Y".
    /// </summary>
    private string Guide_System_Text_BG_YN = "N", Guide_System_Text_YN = "N", Guide_Status_Canvas_YN = "N";

    /// <summary>
    /// A toggle driven by Time.timeScale. When time is running it opens the guide and freezes play.
    /// When time is frozen it closes the guide and starts Resume.
    /// </summary>
    public void ClassGuidePause(string Type )
    {
        // 0.1 separates running (1) from the frozen value 0.00001 used throughout this class.
        if (Time.timeScale > 0.1f)
        {
            // The guide only opens while no countdown is flagged in progress.
            if (resume_ing_YN.Equals("N"))
            {
                Guide_Doing_YN = "Y";
                // The flags are reset before the checks below, so stale "Y" values from an earlier
                // guide cannot re-show elements that are hidden now.
                Guide_System_Text_BG_YN = "N";
                Guide_System_Text_YN = "N";
                Guide_Status_Canvas_YN = "N";
                
                ShowClassFirstWindow(Type);
                Button_pause.SetActive(false);
                Button_Question.SetActive(false);
                if(System_Text_BG.activeSelf==true)
                {
                    Guide_System_Text_BG_YN = "Y";
                    System_Text_BG.SetActive(false);
                }
                if(System_Text.activeSelf==true)
                {
                    Guide_System_Text_YN = "Y";
                    System_Text.SetActive(false);
                }
                if (Status_Canvas.transform.FindChild("BossLife").gameObject.activeSelf == true)
                {
                    Guide_Status_Canvas_YN = "Y";
                    Status_Canvas.transform.FindChild("BossLife").gameObject.SetActive(false);
                }
                // Wave_Timer is switched on here, and closing the guide does not switch it off.
                Wave_Timer.SetActive(true);
                // A tiny positive scale keeps coroutines with scaled waits progressing, though
                // extremely slowly; Resume relies on this.
                Time.timeScale = 0.00001f;
            }
        }
        else
        {
            CloseClassFirstWindow();
            Button_pause.SetActive(true);
            Button_Question.SetActive(true);
            if (Guide_System_Text_BG_YN.Equals("Y"))
            {
                System_Text_BG.SetActive(true);
            }
            if (Guide_System_Text_YN.Equals("Y"))
            {
                System_Text.SetActive(true);
            }
            if (Guide_Status_Canvas_YN.Equals("Y"))
            {
                Status_Canvas.transform.FindChild("BossLife").gameObject.SetActive(true);
            }

            // Passes the name of CC.Camera_Slime through SendMessage, so a component on
            // Main_Camera must have a method called Change_Camera_Slime.
            Main_Camera.SendMessage("Change_Camera_Slime", CC.Camera_Slime.name);
            StartCoroutine("Resume");
        }
       
    }
    public void ShowObjectForButtonGuide(string Type)
    {
        switch (Type)
        {
            case "On":
                break;
            case "Off":
                break;
        }
    }

    /// <summary>
    /// Pause menu toggle. It only acts while StageStatus is "Doing", "Boss" or empty, so it does
    /// nothing once the stage is "Completed".
    /// </summary>
    IEnumerator IE_pause()
    {
        //비상정지 - 옵션
        if (StageStatus.Equals("Doing") || StageStatus.Equals("Boss") || StageStatus.Equals(string.Empty))
        {
            if (Time.timeScale > 0.1f)
            {
                Guide_Doing_YN = "Y";
                Main_Canvas.SetActive(false);
                Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                Logo.GetComponent<RectTransform>().localScale=new Vector3(50f,50f,0f);
                // The HUD canvas is hidden and the logo enlarged before the screenshot call. The
                // menu appears only after the half-second wait.
                TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();
                // This wait runs before timeScale drops. Done afterwards, 0.5 scaled seconds at
                // 0.00001 would take 0.5 / 0.00001 = 50000 real seconds.
                yield return new WaitForSeconds(0.5f);
                Logo.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
                Screen_Puase_Menu.SetActive(true);
                Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                ScreenShot.transform.localScale = new Vector3(1f, 1f, 1f);
                Time.timeScale = 0.00001f;
            }
            else if (Time.timeScale < 0.1f)
            {
                Pause_Chat.SendMessage("Hide");
                Chat_Princess.SendMessage("Hide");
                // Shrinks the screenshot and menu to zero scale as well as deactivating the menu.
                // This mirrors the scale-based hiding used in HiddenUI.
                ScreenShot.transform.localScale = new Vector3(0f, 0f, 0f);
                Screen_Puase_Menu.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
                Screen_Puase_Menu.SetActive(false);
                Main_Canvas.SetActive(true);
                StartCoroutine("Resume");
            }
        }
    }

    /// <summary>
    /// Shared resume countdown. While it runs, resume_ing_YN is "Y" and time stays frozen.
    /// </summary>
    IEnumerator Resume()
    {
        resume_ing_YN = "Y";
        // Re-freezes time in case a caller had not already done so, which makes the countdown
        // waits below behave the same for every caller.
        Time.timeScale = 0.00001f;
        Pause_Count.SetActive(true);

        Text_Pause_Count.text = "3";
        // WaitForSeconds uses scaled time. At timeScale 0.00001, 0.000005 scaled seconds is about
        // 0.5 real seconds, so the "3, 2, 1, GO!" sequence lasts roughly two seconds.
        yield return new WaitForSeconds(0.000005f);
        Text_Pause_Count.text = "2";
        yield return new WaitForSeconds(0.000005f);
        Text_Pause_Count.text = "1";
        yield return new WaitForSeconds(0.000005f);
        Text_Pause_Count.text = "GO!";
        yield return new WaitForSeconds(0.000005f);

        Pause_Count.SetActive(false);
        // Full speed returns before the flags are cleared. Both happen in the same frame, so no
        // other code sees them disagree.
        Time.timeScale = 1f;
        resume_ing_YN = "N";
        Guide_Doing_YN = "N";
    }
   
    /// <summary>
    /// Stage setup. Party setup runs only for PlayType "Control", "Relay" or "Duo"; any other
    /// value, including an empty string, skips it.
    /// </summary>
    private void ResetStage()
    {
        SetIgnoreLayer();

        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay") || ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            SetParty();
            SetPartyPortraits();
            SetPartySlider();
        }

        // "none" is passed as the default pad selection.
        SetPad("none");    // 디폴트 Pad set
        HiddenUI();
       
    }

    /// <summary>
    /// Hides the menus by scaling them to zero instead of deactivating them. GameObject.Find only
    /// returns active objects, so IE_MissionCompleted could not find Mission_Completed if it were
    /// deactivated.
    /// </summary>
    private void HiddenUI()
    {
        GameObject.Find("Screen_Puase_Menu").GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
        GameObject.Find("Mission_Failed").GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
        GameObject.Find("Mission_Completed").GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
        Logo.GetComponent<RectTransform>().localScale = new Vector3(0f, 0f, 0f);
    }


    /// <summary>
    /// Sets project-wide 2D collision ignores between layer pairs, with layers in the range 0 to
    /// 31. The setting is global and lasts until changed. Order within a pair does not matter: (23,
    /// 21) has the same effect as (21, 23).
    /// </summary>
    private void SetIgnoreLayer()
    {
        Physics2D.IgnoreLayerCollision(9, 10, true);
        Physics2D.IgnoreLayerCollision(9, 11, true);
        Physics2D.IgnoreLayerCollision(9, 12, true);
        Physics2D.IgnoreLayerCollision(9, 13, true);
        Physics2D.IgnoreLayerCollision(9, 14, true);
        Physics2D.IgnoreLayerCollision(9, 16, true);
        Physics2D.IgnoreLayerCollision(9, 20, true);
        Physics2D.IgnoreLayerCollision(9, 22, true);
        Physics2D.IgnoreLayerCollision(9, 24, true);
        Physics2D.IgnoreLayerCollision(9, 25, true);
        Physics2D.IgnoreLayerCollision(9, 26, true);
        Physics2D.IgnoreLayerCollision(9, 31, true);

        Physics2D.IgnoreLayerCollision(10, 10, true);
        Physics2D.IgnoreLayerCollision(10, 11, true);
        Physics2D.IgnoreLayerCollision(10, 12, true);
        Physics2D.IgnoreLayerCollision(10, 13, true);
        Physics2D.IgnoreLayerCollision(10, 14, true);
        Physics2D.IgnoreLayerCollision(10, 16, true);
        Physics2D.IgnoreLayerCollision(10, 20, true);
        Physics2D.IgnoreLayerCollision(10, 22, true);
        Physics2D.IgnoreLayerCollision(10, 24, true);
        Physics2D.IgnoreLayerCollision(10, 25, true);
        Physics2D.IgnoreLayerCollision(10, 26, true);
        Physics2D.IgnoreLayerCollision(10, 28, true);
        Physics2D.IgnoreLayerCollision(10, 31, true);

        Physics2D.IgnoreLayerCollision(11, 11, true);
        Physics2D.IgnoreLayerCollision(11, 13, true);
        Physics2D.IgnoreLayerCollision(11, 14, true);
        Physics2D.IgnoreLayerCollision(11, 16, true);
        Physics2D.IgnoreLayerCollision(11, 21, true);
        Physics2D.IgnoreLayerCollision(11, 23, true);
        Physics2D.IgnoreLayerCollision(11, 25, true);

        Physics2D.IgnoreLayerCollision(13, 13, true);
        Physics2D.IgnoreLayerCollision(13, 14, true);
        Physics2D.IgnoreLayerCollision(13, 16, true);
        Physics2D.IgnoreLayerCollision(13, 20, true);
        Physics2D.IgnoreLayerCollision(13, 19, true);
        Physics2D.IgnoreLayerCollision(13, 21, true);
        Physics2D.IgnoreLayerCollision(13, 22, true);
        Physics2D.IgnoreLayerCollision(13, 23, true);
        Physics2D.IgnoreLayerCollision(13, 25, true);
        Physics2D.IgnoreLayerCollision(13, 28, true);

        Physics2D.IgnoreLayerCollision(14, 14, true);
        Physics2D.IgnoreLayerCollision(14, 16, true);
        Physics2D.IgnoreLayerCollision(14, 19, true);
        Physics2D.IgnoreLayerCollision(14, 21, true);
        Physics2D.IgnoreLayerCollision(14, 25, true);

        Physics2D.IgnoreLayerCollision(16, 16, true);
        Physics2D.IgnoreLayerCollision(16, 21, true);
        Physics2D.IgnoreLayerCollision(16, 23, true);
        Physics2D.IgnoreLayerCollision(16, 25, true);

        Physics2D.IgnoreLayerCollision(19, 19, true);
        Physics2D.IgnoreLayerCollision(19, 20, true);
        Physics2D.IgnoreLayerCollision(19, 21, true);
        Physics2D.IgnoreLayerCollision(19, 23, true);
        Physics2D.IgnoreLayerCollision(19, 24, true);
        Physics2D.IgnoreLayerCollision(19, 25, true);
        Physics2D.IgnoreLayerCollision(19, 31, true);

        Physics2D.IgnoreLayerCollision(20, 20, true);
        Physics2D.IgnoreLayerCollision(20, 21, true);
        Physics2D.IgnoreLayerCollision(20, 22, true);
        Physics2D.IgnoreLayerCollision(20, 23, true);
        Physics2D.IgnoreLayerCollision(20, 24, true);
        Physics2D.IgnoreLayerCollision(20, 25, true);
        Physics2D.IgnoreLayerCollision(20, 26, true);

        Physics2D.IgnoreLayerCollision(21, 21, true);
        Physics2D.IgnoreLayerCollision(21, 22, true);
        Physics2D.IgnoreLayerCollision(21, 23, true);
        Physics2D.IgnoreLayerCollision(21, 24, true);
        Physics2D.IgnoreLayerCollision(21, 25, true);
        Physics2D.IgnoreLayerCollision(21, 26, true);
 
        Physics2D.IgnoreLayerCollision(23, 21, true);
        Physics2D.IgnoreLayerCollision(23, 22, true);
        Physics2D.IgnoreLayerCollision(23, 23, true);
        Physics2D.IgnoreLayerCollision(23, 24, true);
        Physics2D.IgnoreLayerCollision(23, 25, true);
        Physics2D.IgnoreLayerCollision(23, 26, true);
        Physics2D.IgnoreLayerCollision(23, 28, true);

        Physics2D.IgnoreLayerCollision(24, 24, true);
        Physics2D.IgnoreLayerCollision(24, 25, true);
        Physics2D.IgnoreLayerCollision(24, 26, true);
        Physics2D.IgnoreLayerCollision(24, 28, true);

        Physics2D.IgnoreLayerCollision(25, 25, true);
        Physics2D.IgnoreLayerCollision(25, 26, true);

        Physics2D.IgnoreLayerCollision(26, 22, true);
        Physics2D.IgnoreLayerCollision(26, 28, true);
    }
    
    /// <summary>
    /// Returns "One" without reading any stage data.
    /// </summary>
    private string CheckGetStar()
    {
        string Result_Star;

        Result_Star = "One";

        return Result_Star;
    }

    /// <summary>
    /// Saves progress records and then starts the victory sequence. The record updates run on every
    /// call, but the sequence starts only once.
    /// </summary>
    public void MissionCompleted()
    {
        ObscuredPrefs.SetString("Data_Save_YN", "Y");
       
        // A new main record is set only when the selected stage exceeds the stored maximum;
        // replaying a lower stage leaves it unchanged.
        if (ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage"))
        {
            ObscuredPrefs.SetString("ReStarted_YN", "N");
            ObscuredPrefs.SetInt("Clear_Max_Stage", ObscuredPrefs.GetInt("Selected_Stage"));
            // Example: with Selected_Stage 5000 and Clear_Max_Stage 4999, the maximum becomes 5000
            // and Princess_Grow goes from 0 to 1. A nonzero Princess_Grow is left as it is. This
            // check runs only when a new record has just been set.
            if (ObscuredPrefs.GetInt("Clear_Max_Stage") >= 5000)
                if (ObscuredPrefs.GetInt("Princess_Grow").Equals(0))
                    ObscuredPrefs.SetInt("Princess_Grow", 1); 
        }
        // Relay and Duo keep their own maximums, compared in the same way.
        if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            if (ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage_Relay"))
            {
                ObscuredPrefs.SetInt("Clear_Max_Stage_Relay", ObscuredPrefs.GetInt("Selected_Stage"));
            }
        }

        if (ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            if (ObscuredPrefs.GetInt("Selected_Stage") > ObscuredPrefs.GetInt("Clear_Max_Stage_Duo"))
            {
                ObscuredPrefs.SetInt("Clear_Max_Stage_Duo", ObscuredPrefs.GetInt("Selected_Stage"));
            }
        }

        if (StageStatus.Equals("Doing") || StageStatus.Equals("Boss"))
        {
            // Setting the status before starting the coroutine means a second call finds
            // "Completed" and does not start another victory sequence.
            StageStatus = "Completed";
            StartCoroutine("IE_MissionCompleted");
        }
    }


    /// <summary>
    /// With timeScale at 1 the sequence lasts about seven seconds: chat 3 s, then 1 s, the music
    /// fade's 1 s, and 1 s more before the victory clip and stars. Every wait is scaled, so a
    /// frozen timeScale stalls it.
    /// </summary>
    IEnumerator IE_MissionCompleted()
    {
        // The special line is shown only on stage HiddenGodStage_0 while God_45_YN is not "Y".
        // Otherwise the standard congratulation is used.
        if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_0) && !ObscuredPrefs.GetString("God_45_YN").Equals("Y"))    //히든
        {
            // arr is a shared list that is cleared before each message, so every SendMessage sees
            // only the entries added just before it.
            arr.Clear();
            arr.Add("Happy");
            arr.Add(LC.GetText("new_86"));
            Chat_Princess.SendMessage("Say", arr);
        }
        else
        {
            arr.Clear();
            arr.Add("Happy");
            arr.Add(LC.GetText("princess_chat_92"));
            // When Selected_God_No is 45 the god-name line is left out, so the princess says only
            // the standard line.
            if (!ObscuredPrefs.GetInt("Selected_God_No").Equals(45)) //히든신이 아닐때는
                arr.Add(Common.getGodName(ObscuredPrefs.GetInt("Selected_God_No"), ObscuredPrefs.GetString("Language")) + LC.GetText("princess_chat_93"));
             Chat_Princess.SendMessage("Say", arr);
        }

        yield return new WaitForSeconds(3f);
        Chat_Princess.SendMessage("Hide");

        Main_Canvas.SetActive(false);
        Screen_Puase_Menu.SetActive(false);

        // Mission_Completed is still active at this point, because HiddenUI only scaled it to
        // zero.
        GameObject Mission_Completed = GameObject.Find("Mission_Completed");
        GameObject Star_1 = Mission_Completed.transform.FindChild("Star_1").gameObject;
        GameObject Star_2 = Mission_Completed.transform.FindChild("Star_2").gameObject;
        GameObject Star_3 = Mission_Completed.transform.FindChild("Star_3").gameObject;

        yield return new WaitForSeconds(1f);

        // DOFade returns at once, and the following one-second wait lets the one-second fade
        // finish before the next clip.
        audioSource.DOFade(0, 1);

        yield return new WaitForSeconds(1f);

        arr.Clear();
        arr.Add("Sound_WellStopMe");
        Sound_Manager.SendMessage("CallClip", arr);

        yield return new WaitForSeconds(1f);
        arr.Clear();
        arr.Add("Sound_Victory");

        Sound_Manager.SendMessage("CallClip", arr);

        // All three stars are disabled and then revealed in the same frame. StarView does not
        // wait, so their animations play together.
        Star_1.GetComponent<SpriteRenderer>().enabled = false;
        Star_2.GetComponent<SpriteRenderer>().enabled = false;
        Star_3.GetComponent<SpriteRenderer>().enabled = false;

        StarView(Star_1);
        StarView(Star_2);
        StarView(Star_3);

        StageResultView("Win");
    }


    /// <summary>
    /// Builds a DOTween sequence on the star's sprite. It snaps to alpha 0, then makes seven
    /// 0.2-second fades alternating between 1 and 0.2. That is 1.4 seconds of blinking, ending
    /// fully opaque.
    /// </summary>
    private void StarView(GameObject Star)
    {
        SpriteRenderer Star_Spr = Star.GetComponent<SpriteRenderer>();
        Star_Spr.enabled = true;

        Sequence mySequence = DOTween.Sequence();
        // A zero-duration fade sets alpha to 0 immediately, so the enabled sprite does not flash
        // at full opacity before the sequence starts.
        mySequence.Append(Star_Spr.DOFade(0f, 0));
        mySequence.Append(Star_Spr.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(1f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(0.2f, 0.2f).SetEase(Ease.Flash));
        mySequence.Append(Star_Spr.DOFade(1f, 0.2f).SetEase(Ease.Flash));
    }
}
