/*
 * Plays a list of dialogue lines in a text box like Chat_Cntr, but with no portrait: "Red" and
 * "White" tokens set the text color and alignment for the lines after them. Say starts the IE_Say
 * coroutine and also returns the total seconds the lines will take, using the same per-line
 * formula, so a caller can wait for the dialogue to finish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Down_Chat_Cntr : MonoBehaviour {

    Text text;

    void Awake()
    {
        text = transform.FindChild("Text").GetComponent<Text>();
    }


    void Start()
    {
        Hide();
    }



    /// <summary>
    /// The returned total skips the color tokens because IE_Say does not wait on them; for example,
    /// lines of 10 and 30 characters give (0.8 + 0) + (0.8 + 2) = 3.6 at timeScale 1.
    /// </summary>
    public float Say(ArrayList arr_Chat)
    {
        Init(); 
        StopCoroutine("IE_Say");
        StartCoroutine("IE_Say", arr_Chat);

        //대사당 시간

        float oneLineTime = 0f;

        //1초에 몇글자

        int oneSecondForChar = 14;
        //생각후 타임
        float endWait = 0f;



        for (int i = 0; i < arr_Chat.Count; i++)
        {
            if (arr_Chat[i].ToString().Equals("Red") ||
                arr_Chat[i].ToString().Equals("White"))
            {
                continue;
            }
            else
            {
                oneLineTime += (0.8f + arr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
            }

        }


        return oneLineTime + endWait;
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






        for (int i = 0; i < arr_Chat.Count; i++)
        {
            Init();
            // Color and alignment persist across later lines, because Init clears only the text.
            if (arr_Chat[i].ToString().Equals("Red") ||
                arr_Chat[i].ToString().Equals("White"))
            {
                switch (arr_Chat[i].ToString())
                {
                    case "Red": text.color = new Color32(244, 227, 62, 255); text.alignment = TextAnchor.MiddleRight; break;
                    case "White": text.color = new Color32(255, 255, 255, 255); text.alignment = TextAnchor.MiddleLeft; break;
                }
            }
            else
            {
                oneLineTime = (0.8f + arr_Chat[i].ToString().Length / oneSecondForChar) * Time.timeScale;
                text.text = arr_Chat[i].ToString();
                yield return new WaitForSeconds(oneLineTime);
            }

        }


        yield return new WaitForSeconds(endWait * Time.timeScale);

        Hide();
    }

    void Init()
    {
        text.text = string.Empty;
    }


    void Show()
    {
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    void Hide()
    {
        transform.localScale = new Vector3(0f, 0f, 0f);
    }
}
