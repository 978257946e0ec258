using GoogleMobileAds.Api;
using System;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;

/// <summary>
/// Loads and shows the fullscreen interstitial only past stage 10 and when ads are not turned off.
/// Showing also requires a loaded ad, the cooldown to have run out and the play type not to be "Auto".
/// </summary>
public class AdMob_Manager_Cntr : MonoBehaviour
{
	#region private member variable 

    private InterstitialAd interstitial;

    // 스테이지 상에 배치된 게임 오브젝트 레퍼런스 
    GameObject Stage_Manager;

    // Chat_Princess 레퍼런스
    GameObject Chat_Princess;

    #endregion
    ArrayList arr = new ArrayList();

    public AdMob_Manager_Cntr() { }

    #region Unity LifeCycle
    public void Awake()
    {
        // 스테이지 매니저 레퍼런스 
        // 씬에 배치된 스테이지 매니저 
        Stage_Manager = GameObject.Find("Stage_Manager");
        Chat_Princess = GameObject.Find("Chat_Princess");
    }

    //-------------------------------------------------------
    // Use this for initialization
    public void Start()
    {
        // 오옷 인터스티셜인 전형적인 전면 배너다 
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");

        ReadyAdMob();

        base.StartCoroutine("IE_Check_AdMob_Time");
    }
    #endregion

    /// <summary>
    /// Counts the cooldown down once a second for as long as this object lives, storing it in saved
    /// prefs, so it keeps going down past zero and survives restarts.
    /// </summary>
    public IEnumerator IE_Check_AdMob_Time()
    {        
        for (; ; )
        {
            ObscuredPrefs.SetInt("Ad_Show_Time", ObscuredPrefs.GetInt("Ad_Show_Time") - 1);

            yield return new WaitForSeconds(1.0f);
        }
    }

    public void ShowAdMob()
    {
        // The stage must be greater than 10. An "Ad" value of "N" turns ads off, and a missing
        // value counts as on.
        if ( ObscuredPrefs.GetInt("Selected_Stage") > 10 
            && ObscuredPrefs.GetInt("Ad_Show_Time") <= 0 
            && !ObscuredPrefs.GetString("Ad").Equals("N")
            && !ObscuredPrefs.GetString("PlayType").Equals("Auto")
            && this.interstitial.IsLoaded())
        {
            // Restarts the cooldown at 160 one-second ticks before showing.
            ObscuredPrefs.SetInt("Ad_Show_Time", 160);
            this.interstitial.Show();
        }
    }

    public void ReadyAdMob()
    {
        // Uses the same stage and opt-out checks as ShowAdMob, so no request is made where an ad
        // could never be shown.
        if (ObscuredPrefs.GetInt("Selected_Stage") > 10 && !ObscuredPrefs.GetString("Ad").Equals("N"))
        {
            AdRequest.Builder builder = new AdRequest.Builder();                        
            AdRequest request = builder.Build();            
            this.interstitial.LoadAd(request);
        }
    }    
}
