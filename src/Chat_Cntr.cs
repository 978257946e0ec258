/*
 * Shows a scripted dialogue box with a character portrait. Say takes a list of strings and runs
 * the IE_Say coroutine, which walks the list in order. Emotion tokens such as "Happy" swap the
 * portrait sprite, taken from one of three sprite sets chosen by the stored "Princess_Grow" value.
 * Every other entry is written to the text box and held for a time based on its length. The box is
 * shown by scaling it to one and hidden by scaling it to zero; it starts hidden and hides again
 * when the list is done.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using CodeStage.AntiCheat.ObscuredTypes;
public class Chat_Cntr : MonoBehaviour {

    /// <summary>
    /// Portrait sprites for grow stage 0; the _1 and _2 fields below are the matching sets for
    /// stages 1 and 2.
    /// </summary>
    public Sprite Happy;
    public Sprite Angry;
    public Sprite Cry;
    public Sprite Fear_Small;
    public Sprite Fear_Big;
    public Sprite Surprise;
    public Sprite Normal;
    public Sprite Happy_1;
    public Sprite Angry_1;
    public Sprite Cry_1;
    public Sprite Fear_Small_1;
    public Sprite Fear_Big_1;
    public Sprite Surprise_1;
    public Sprite Normal_1;
    public Sprite Happy_2;
    public Sprite Angry_2;
    public Sprite Cry_2;
    public Sprite Fear_Small_2;
    public Sprite Fear_Big_2;
    public Sprite Surprise_2;
    public Sprite Normal_2;


    GameObject Character;
    Text text;


    /// <summary>
    /// Looks up the direct children named "Character" and "Text"; if either is missing, this
    /// throws, and Say cannot run.
    /// </summary>
    void Awake()
    {
        Character = transform.FindChild("Character").gameObject;
        text = transform.FindChild("Text").GetComponent<Text>();
    }


    void Start()
    {
        Hide();
    }



    public void Say(ArrayList arr_Chat)
    {
        Init(); 
        // Stopping the coroutine by name first means a new Say replaces a dialogue still playing
        // instead of running alongside it.
        StopCoroutine("IE_Say");
        StartCoroutine("IE_Say", arr_Chat);
    }

    /// <summary>
    /// Logs its argument once a second until stopped.
    /// </summary>
    public IEnumerator IE_Text(int aa)
    {
        while (true)
        {
            Debug.Log(aa);
            yield return new WaitForSeconds(1f);
        }
    }

    public IEnumerator IE_Say(ArrayList arr_Chat)
    {
        //대사당 시간

        float oneLineTime = 0f;

        //1초에 몇글자

        int oneSecondForChar = 14;
        //생각후 타임
        float endWait = 0f;




        Show();

        string[] strarr_Chat = new string[arr_Chat.Count];
        for (int i = 0; i < arr_Chat.Count; i++)
        {
            strarr_Chat[i] = arr_Chat[i].ToString();
        }

        for (int i = 0; i < strarr_Chat.Length; i++)
        {
            // The text is cleared at each step, so an emotion token also blanks the previous line
            // at once, since tokens do not wait.
            Init();
            // Emotion tokens change only the portrait and take no time; any other string is shown
            // as dialogue.
            if (strarr_Chat[i].ToString().Equals("Happy")
                || strarr_Chat[i].ToString().Equals("Angry")
                || strarr_Chat[i].ToString().Equals("Cry")
                || strarr_Chat[i].ToString().Equals("Fear_Small")
                || strarr_Chat[i].ToString().Equals("Fear_Big")
                || strarr_Chat[i].ToString().Equals("Surprise")
                || strarr_Chat[i].ToString().Equals("Normal"))
            {
                // The stored grow stage picks the sprite set; a stage other than 0, 1 or 2 leaves
                // the portrait as it was.
                if (ObscuredPrefs.GetInt("Princess_Grow") == 0)
                {
                    switch (strarr_Chat[i])
                    {
                        case "Happy": Character.GetComponent<Image>().sprite = Happy; break;
                        case "Angry": Character.GetComponent<Image>().sprite = Angry; break;
                        case "Cry": Character.GetComponent<Image>().sprite = Cry; break;
                        case "Fear_Small": Character.GetComponent<Image>().sprite = Fear_Small; break;
                        case "Fear_Big": Character.GetComponent<Image>().sprite = Fear_Big; break;
                        case "Surprise": Character.GetComponent<Image>().sprite = Surprise; break;
                        case "Normal": Character.GetComponent<Image>().sprite = Normal; break;
                    }
                }
                else if (ObscuredPrefs.GetInt("Princess_Grow") == 1)
                {
                    switch (strarr_Chat[i])
                    {
                        case "Happy": Character.GetComponent<Image>().sprite = Happy_1; break;
                        case "Angry": Character.GetComponent<Image>().sprite = Angry_1; break;
                        case "Cry": Character.GetComponent<Image>().sprite = Cry_1; break;
                        case "Fear_Small": Character.GetComponent<Image>().sprite = Fear_Small_1; break;
                        case "Fear_Big": Character.GetComponent<Image>().sprite = Fear_Big_1; break;
                        case "Surprise": Character.GetComponent<Image>().sprite = Surprise_1; break;
                        case "Normal": Character.GetComponent<Image>().sprite = Normal_1; break;
                    }
                }else if (ObscuredPrefs.GetInt("Princess_Grow") == 2)
                {
                    switch (strarr_Chat[i])
                    {
                        case "Happy": Character.GetComponent<Image>().sprite = Happy_2; break;
                        case "Angry": Character.GetComponent<Image>().sprite = Angry_2; break;
                        case "Cry": Character.GetComponent<Image>().sprite = Cry_2; break;
                        case "Fear_Small": Character.GetComponent<Image>().sprite = Fear_Small_2; break;
                        case "Fear_Big": Character.GetComponent<Image>().sprite = Fear_Big_2; break;
                        case "Surprise": Character.GetComponent<Image>().sprite = Surprise_2; break;
                        case "Normal": Character.GetComponent<Image>().sprite = Normal_2; break;
                    }
                }
            }
            else
            {
                // Length / oneSecondForChar is integer division, so a 20-character line waits (0.8
                // + 1) * timeScale = 1.8 seconds at timeScale 1, and any line under 14 characters
                // waits 0.8.
                oneLineTime = (0.8f + strarr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
                text.text = strarr_Chat[i].ToString();
                yield return new WaitForSeconds(oneLineTime);
            }
        }


        // endWait is zero, so the box hides right after the last line's wait.
        yield return new WaitForSeconds(endWait * Time.timeScale);

        Hide();
    }

    void Init()
    {
        text.text = string.Empty;
    }


    /// <summary>
    /// Scaling instead of deactivating keeps the GameObject active, which the coroutines on it need
    /// in order to keep running.
    /// </summary>
    void Show()
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    void Hide()
    {
        transform.localScale = new Vector3(0f, 0f, 0f);
    }
}
