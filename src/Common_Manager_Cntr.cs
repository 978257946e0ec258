/*
 * Grants a timed medal buff stored in ObscuredPrefs, and reports the result through the
 * Chat_Princess object. The buff comes either after a finished rewarded video or directly when the
 * "Ad" preference is "N". BuyAdBuff decides whether the buff may be granted and by which route,
 * and AdMedalBuff writes the timer and a power level. Both build their chat message in the shared
 * arr list, which is cleared before each use.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Advertisements;

public class Common_Manager_Cntr : MonoBehaviour {


    private GameObject Chat_Princess;
    private GameObject Buy_Confirm;

    private GameObject Lang_Manager;

    private Lang_Manager LC;

    /// <summary>
    /// Reused for every chat message: it is cleared, filled with alternating label and localized
    /// text entries, then passed to the Say message.
    /// </summary>
    private ArrayList arr = new ArrayList();

    /// <summary>
    /// Both objects are looked up by name, so a scene without a "Lang_Manager" object throws a
    /// NullReferenceException here.
    /// </summary>
    void Awake()
    {
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();

        Chat_Princess = GameObject.Find("Chat_Princess");
    }

    public void BuyAdBuff()
    {
        // Only a negative "Ad_Medal_Buff_Time" lets the ad route start. At zero or above, an "Ad"
        // value other than "N" only produces the chat_23 line, while "N" still grants the buff
        // directly.
        if (ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") < 0)
        {

            if (ObscuredPrefs.GetString("Ad") != "N")
            {
                // If no rewarded video is ready, nothing happens; on this route the buff can only
                // be granted from the callback.
                if (Advertisement.IsReady("rewardedVideo"))
                {
                    ShowOptions options = new ShowOptions { resultCallback = ShowAdForMedalBuffCallback };
                    Advertisement.Show("rewardedVideo", options);
                }
            }
            else
            {
                AdMedalBuff();
            }
                
        }
        else
        {
            if (ObscuredPrefs.GetString("Ad") != "N")
            {
                arr.Clear();
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_23"));

                Chat_Princess.SendMessage("Say", arr);
            }
            else
            {
                AdMedalBuff();
            }
        }
    }

    /// <summary>
    /// Only a Finished result grants the buff; Skipped and Failed leave every pref unchanged.
    /// </summary>
    private void ShowAdForMedalBuffCallback(ShowResult result)
    {

        switch (result)
        {
            case ShowResult.Finished:
                AdMedalBuff();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

    public void AdMedalBuff()
    {
        // The int overload excludes the upper bound, so Random_Num is 0 to 99.
        int Random_Num = Random.RandomRange(0, 100);


        // With "Ad" not "N" the timer is set to 300; with "N" it is 3600 * 24 * 1000 = 86,400,000,
        // which still fits in an int.
        if (ObscuredPrefs.GetString("Ad") != "N")
        {
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", 300);
        }
        else
        {
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Time", (3600 * 24 * 1000));
        }

        if (ObscuredPrefs.GetString("Ad") != "N")
        {
            // The thresholds split 0..99 into 70 values for power 2, 20 values for power 3
            // (70..89) and 10 values for power 4 (90..99), so the last branch catches every
            // remaining roll. Each branch sends its own opening line followed by chat_25.
            if (Random_Num < 70)
            {
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 2);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_24"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));

                Chat_Princess.SendMessage("Say", arr);
            }
            else if (Random_Num < 90)
            {
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 3);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_26"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));
                Chat_Princess.SendMessage("Say", arr);
            }
            else if (Random_Num < 100)
            {
                ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 4);
                arr.Clear();
                arr.Add("Happy");
                arr.Add(LC.GetText("princess_chat_27"));
                arr.Add("Normal");
                arr.Add(LC.GetText("princess_chat_25"));
                Chat_Princess.SendMessage("Say", arr);
            }
        }
        else
        {
            // Here the power is fixed at 3, and the random roll is not used.
            ObscuredPrefs.SetInt("Ad_Medal_Buff_Power", 3);
            arr.Clear();
            arr.Add("Happy");
            arr.Add(LC.GetText("princess_chat_33"));
            arr.Add("Normal");
            arr.Add(LC.GetText("princess_chat_25"));
            Chat_Princess.SendMessage("Say", arr);
        }

        
    }
}
