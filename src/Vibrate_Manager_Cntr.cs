/*
 * Makes the handheld device vibrate when the stored Vibrate_YN value is "Y" or empty, so an empty
 * value counts as enabled.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Vibrate_Manager_Cntr : MonoBehaviour
{
    public void Vibrate()
    {
        if (ObscuredPrefs.GetString("Vibrate_YN").Equals("Y") || ObscuredPrefs.GetString("Vibrate_YN").Equals(string.Empty))
        {
            Handheld.Vibrate() ;
        }    
    }
}
