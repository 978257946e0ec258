/*
 * Builds every wave of the selected stage once in Start, as lists of spawn tables for
 * Enemy_Manager. Stage number and play type set the wave count, the per-wave enemy counts, the
 * enemy types, the level and the scale. CallWave picks the next wave and starts the CallEnemy
 * coroutine, which sends one spawn table per delay interval. When a wave is fully sent, CallEnemy
 * either shows the Next Wave button or, after the last wave, switches the stage to "Boss" and
 * calls the boss. CheckWaveEnd starts the next wave once no "Enemy"-tagged object remains.
 * Current_Wave_No and Current_Enemy_No are the cursors shared by these methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Wave_Manager_Cntr : MonoBehaviour
{
    //Common
    GameObject Stage_Manager;
    GameObject Sound_Manager;
    GameObject Boss_Manager;
    Stage_Cntr STC;
    [HideInInspector]
    GameObject Enemy_Manager;
    [HideInInspector]
    public ArrayList arr_TotalStage;
    [HideInInspector]
    public ArrayList arr_Stage;
    [HideInInspector]
    public ArrayList arr_Wave;

    [HideInInspector]
    public Hashtable HT_Enemy;

    [HideInInspector]
    public ArrayList arr_Current_Stage;
    [HideInInspector]
    public ArrayList arr_Current_Wave;

    /// <summary>
    /// Counts the waves started so far. CallWave uses it as the 0-based index of the next wave and
    /// then increments it.
    /// </summary>
    [HideInInspector]
    public int Current_Wave_No;
    /// <summary>
    /// Number of spawn tables already sent from the current wave. It equals the wave's count only
    /// after the last enemy's delay has passed.
    /// </summary>
    [HideInInspector]
    public int Current_Enemy_No;

    GameObject Button_Next_Wave;

    public float Wave_Delay;
    public float Wave_Wait_Time;
    /// <summary>
    /// Seconds between spawns. It keeps its Inspector value unless PlayType is Control, Auto, Relay
    /// or Duo.
    /// </summary>
    public float CallEnemyDelay;

    private GameObject Wave_Timer;

    ArrayList arr = new ArrayList();
    /// <summary>
    /// Reused for each wave banner. It is cleared before filling because Hashtable.Add throws on a
    /// key that is already present.
    /// </summary>
    Hashtable HS = new Hashtable();

    void Awake()
    {
        Enemy_Manager = GameObject.Find("Enemy_Manager");
        Sound_Manager = GameObject.Find("Sound_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Boss_Manager = GameObject.Find("Boss_Manager");
        STC = Stage_Manager.GetComponent<Stage_Cntr>();
        Button_Next_Wave = GameObject.Find("Button_Next_Wave");
        Wave_Timer = GameObject.Find("Wave_Timer");
    }

    void Start()
    {
        if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            CallEnemyDelay = 1f;
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Relay") || ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            CallEnemyDelay = 0.5f;
        }

        Button_Next_Wave.SetActive(false);
       
        Current_Wave_No = 0;
        arr_TotalStage = new ArrayList();
        arr_Stage = new ArrayList();

        int Stage_Level = ObscuredPrefs.GetInt("Selected_Stage");
        // Grows by 0.001 per stage; for example, stage 45 gives 1.045. The cap of 4 is reached at
        // stage 3000.
        float Scale = 1f + (ObscuredPrefs.GetInt("Selected_Stage") * 0.001f);

        if (Scale > 4)
            Scale = 4;

        //Shield Enemy Wave당 몹갯수
        int Shield_Count_Max = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") / 20);

        // The stage is divided by 20 in integer arithmetic before FloorToInt; for example, stage
        // 45 gives 1 + 2 = 3 shields. The cap is 5, and Relay then multiplies by 1.5 (stage 30: 2
        // becomes 3).
        if (Shield_Count_Max > 5)
            Shield_Count_Max = 5;

        if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            Shield_Count_Max = Mathf.RoundToInt(Shield_Count_Max * 1.5f);
        }

        //일반 Enemy Wave 갯수
        int Wave_Count_Max = 3 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") / 20);

        // Normally 3 + stage/20, capped at 10; for example, stage 45 gives 5 waves. The branches
        // below can replace this count entirely.
        if (Wave_Count_Max > 10)
            Wave_Count_Max = 10;

        // When the stage has an enemy god, the count is fixed at 5 waves while
        // Easy_Enemy_God_Get_Count is at or below the threshold, and 10 after that.
        if (STC.Enemy_God_No != -1)
        {
            if (ObscuredPrefs.GetInt("Easy_Enemy_God_Get_Count") <= Data_Manager_Cntr.Easy_Enemy_God)
            {
                Wave_Count_Max = 5;
            }
            else
            {
                Wave_Count_Max = 10;
            }            
        }

        // In Control mode, the hidden god stage gets 10 waves until God_46_YN is "Y".
        if (ObscuredPrefs.GetString("PlayType").Equals("Control"))
        {
            if (ObscuredPrefs.GetInt("Selected_Stage").Equals(Data_Manager_Cntr.HiddenGodStage_1) && !ObscuredPrefs.GetString("God_46_YN").Equals("Y"))
            {
                Wave_Count_Max = 10;
            }
        }

        if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            Wave_Count_Max = 10;
        }

        // Regular enemies per wave: 3 + stage/2, which reaches the cap of 10 at stage 14. Relay
        // raises this to RoundToInt(15) = 15.
        int Semi_Count_Max = 3 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") / 2);

        if (Semi_Count_Max > 10)
            Semi_Count_Max = 10;

        if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            Semi_Count_Max = Mathf.RoundToInt(Semi_Count_Max * 1.5f);
        }

        int Type_1, Type_2, Type_3, Type_4, Type_5, Type_6, Type_7, Type_8, Type_9, Type_10;

        // Each of the ten types is (stage mod 23 + k) mod 23, with 0 mapped to 23, so every type
        // falls in 1–23. For example, stage 45 gives 22, 23, 1, 2, and so on.
        Type_1 = ObscuredPrefs.GetInt("Selected_Stage") % 23;
        if (Type_1.Equals(0)) Type_1 = 23;

        Type_2 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 1) % 23;
        if (Type_2.Equals(0)) Type_2 = 23;

        Type_3 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 2) % 23;
        if (Type_3.Equals(0)) Type_3 = 23;

        Type_4 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 3) % 23;
        if (Type_4.Equals(0)) Type_4 = 23;

        Type_5 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 4) % 23;
        if (Type_5.Equals(0)) Type_5 = 23;

        Type_6 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 5) % 23;
        if (Type_6.Equals(0)) Type_6 = 23;

        Type_7 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 6) % 23;
        if (Type_7.Equals(0)) Type_7 = 23;

        Type_8 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 7) % 23;
        if (Type_8.Equals(0)) Type_8 = 23;

        Type_9 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 8) % 23;
        if (Type_9.Equals(0)) Type_9 = 23;

        Type_10 = ((ObscuredPrefs.GetInt("Selected_Stage") % 23) + 9) % 23;
        if (Type_10.Equals(0)) Type_10 = 23;

        // Keys Enemy_NoN hold the base type, Semi_NoN hold type + 1000 and Shield_NoN hold type +
        // 2000, for N from 1 to 10. That covers the largest wave count of 10.
        Hashtable dicTypes = new Hashtable();

        dicTypes.Add("Enemy_No1", Type_1);
        dicTypes.Add("Enemy_No2", Type_2);
        dicTypes.Add("Enemy_No3", Type_3);
        dicTypes.Add("Enemy_No4", Type_4);
        dicTypes.Add("Enemy_No5", Type_5);
        dicTypes.Add("Enemy_No6", Type_6);
        dicTypes.Add("Enemy_No7", Type_7);
        dicTypes.Add("Enemy_No8", Type_8);
        dicTypes.Add("Enemy_No9", Type_9);
        dicTypes.Add("Enemy_No10", Type_10);

        int Type_Enemy_1, Type_Enemy_2, Type_Enemy_3, Type_Enemy_4, Type_Enemy_5, Type_Enemy_6, Type_Enemy_7, Type_Enemy_8, Type_Enemy_9, Type_Enemy_10;

        Type_Enemy_1 = Type_1 + 1000;
        Type_Enemy_2 = Type_2 + 1000;
        Type_Enemy_3 = Type_3 + 1000;
        Type_Enemy_4 = Type_4 + 1000;
        Type_Enemy_5 = Type_5 + 1000;
        Type_Enemy_6 = Type_6 + 1000;
        Type_Enemy_7 = Type_7 + 1000;
        Type_Enemy_8 = Type_8 + 1000;
        Type_Enemy_9 = Type_9 + 1000;
        Type_Enemy_10 = Type_10 + 1000;

        dicTypes.Add("Semi_No1", Type_Enemy_1);
        dicTypes.Add("Semi_No2", Type_Enemy_2);
        dicTypes.Add("Semi_No3", Type_Enemy_3);
        dicTypes.Add("Semi_No4", Type_Enemy_4);
        dicTypes.Add("Semi_No5", Type_Enemy_5);
        dicTypes.Add("Semi_No6", Type_Enemy_6);
        dicTypes.Add("Semi_No7", Type_Enemy_7);
        dicTypes.Add("Semi_No8", Type_Enemy_8);
        dicTypes.Add("Semi_No9", Type_Enemy_9);
        dicTypes.Add("Semi_No10", Type_Enemy_10);

        int Type_Shield_1, Type_Shield_2, Type_Shield_3, Type_Shield_4, Type_Shield_5, Type_Shield_6, Type_Shield_7, Type_Shield_8, Type_Shield_9, Type_Shield_10;

        Type_Shield_1 = Type_1 + 2000;
        Type_Shield_2 = Type_2 + 2000;
        Type_Shield_3 = Type_3 + 2000;
        Type_Shield_4 = Type_4 + 2000;
        Type_Shield_5 = Type_5 + 2000;
        Type_Shield_6 = Type_6 + 2000;
        Type_Shield_7 = Type_7 + 2000;
        Type_Shield_8 = Type_8 + 2000;
        Type_Shield_9 = Type_9 + 2000;
        Type_Shield_10 = Type_10 + 2000;

        dicTypes.Add("Shield_No1", Type_Shield_1);
        dicTypes.Add("Shield_No2", Type_Shield_2);
        dicTypes.Add("Shield_No3", Type_Shield_3);
        dicTypes.Add("Shield_No4", Type_Shield_4);
        dicTypes.Add("Shield_No5", Type_Shield_5);
        dicTypes.Add("Shield_No6", Type_Shield_6);
        dicTypes.Add("Shield_No7", Type_Shield_7);
        dicTypes.Add("Shield_No8", Type_Shield_8);
        dicTypes.Add("Shield_No9", Type_Shield_9);
        dicTypes.Add("Shield_No10", Type_Shield_10);

        // i is the 1-based wave number, and it selects the NoN keys, so wave i uses type i.
        for (int i = 1; i < Wave_Count_Max + 1; i++)
        {
            arr_Wave = new ArrayList();
            // Only wave 1 starts with shield enemies, and they come before the regular ones in
            // spawn order.
            if (i == 1)
            {
                for (int m = 0; m < Shield_Count_Max; m++)
                {
                    HT_Enemy = new Hashtable();
                    HT_Enemy.Add("Type", dicTypes["Shield_No" + i.ToString()]);
                    // The integer overload's upper bound is exclusive, so start points are 1–10.
                    HT_Enemy.Add("StartPoint", Random.RandomRange(1, 11));
                    HT_Enemy.Add("Level", Stage_Level + Wave_Count_Max);
                    HT_Enemy.Add("Scale", Scale);
                    arr_Wave.Add(HT_Enemy);
                }
            }
            // Adds Semi_Count_Max regular enemies, all of the same type, at level stage + wave
            // count.
            for (int m = 0; m < Semi_Count_Max; m++)
            {
                HT_Enemy = new Hashtable();
                HT_Enemy.Add("Type", dicTypes["Enemy_No" + i]);
                HT_Enemy.Add("StartPoint", Random.RandomRange(1, 11));
                HT_Enemy.Add("Level", Stage_Level + Wave_Count_Max);
                HT_Enemy.Add("Scale", Scale);
                arr_Wave.Add(HT_Enemy);
            }
            // Each wave ends with one Semi_No enemy at a higher level, stage × 5 + wave count. For
            // example, stage 45 with 5 waves gives level 230.
            HT_Enemy = new Hashtable();
            HT_Enemy.Add("Type", dicTypes["Semi_No" + i]);
            HT_Enemy.Add("StartPoint", Random.RandomRange(1, 11));
            HT_Enemy.Add("Level", Stage_Level * 5 + Wave_Count_Max);
            HT_Enemy.Add("Scale", Scale);
            arr_Wave.Add(HT_Enemy);

            // Example for stage 45 outside Relay: wave 1 holds 3 + 10 + 1 = 14 spawn tables, and
            // each later wave holds 11.
            arr_Stage.Add(arr_Wave);
        }
        arr_TotalStage.Add(arr_Stage);
        // Only one stage is built, so the current stage is always the first entry.
        arr_Current_Stage = (ArrayList)arr_TotalStage[0];
    }

    /// <summary>
    /// Checks once per second whether the current wave has been fully sent, and if so lets
    /// CheckWaveEnd decide whether to start the next one.
    /// </summary>
    IEnumerator IE_CheckWaveTime()
    {
        while (true)
        {
            if (Current_Enemy_No.Equals(arr_Current_Wave.Count))
            {
                CheckWaveEnd();
            }

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Resets the wave timer to its maximum and stops any CallEnemy still running, so two waves
    /// never spawn together.
    /// </summary>
    private void CallWave()
    {
        STC.Wave_Time = STC.Wave_Time_Max;
        StopCoroutine("CallEnemy");
        Button_Next_Wave.SetActive(false);

        // Current_Wave_No is still the 0-based index here. It is incremented only after CallEnemy
        // has been started.
        arr_Current_Wave = (ArrayList)arr_Current_Stage[Current_Wave_No];
        StartCoroutine("CallEnemy", CallEnemyDelay);
        Current_Wave_No++;
    }

    /// <summary>
    /// StartCoroutine runs this body up to the first yield right away, before CallWave increments
    /// Current_Wave_No. The banner therefore shows the 1-based number: for the first wave the index
    /// is 0, so it reads "WAVE 1 / 5".
    /// </summary>
    IEnumerator CallEnemy(float Second)
    {
        Current_Enemy_No = 0;
        ArrayList arr_Wave = arr_Current_Wave;

        ((Text)Wave_Timer.transform.FindChild("Timer_Text_Normal").GetComponent<Text>()).text = "WAVE " + (Current_Wave_No + 1).ToString() + " / " + arr_Current_Stage.Count.ToString();

		HS.Clear();
        HS.Add("Text", "WAVE " + (Current_Wave_No + 1).ToString() + " / " + arr_Current_Stage.Count.ToString());
        HS.Add("Color", "Yellow");
        HS.Add("LastView", "N");
        Stage_Manager.SendMessage("SystemText", HS);

        // Sends one spawn table, then waits Second before counting it. Current_Enemy_No therefore
        // reaches the wave size only after the last wait.
        while (Current_Enemy_No < arr_Wave.Count)
        {
            Wave_Wait_Time = 0f;
            Enemy_Manager.SendMessage("CallEnemy", (Hashtable)arr_Wave[Current_Enemy_No]);
            yield return new WaitForSeconds(Second);
            Current_Enemy_No++;
        }

        // Current_Wave_No has already been incremented, so it equals the stage's wave count only
        // after the final wave. For example, with 5 waves, only the fifth wave skips the Next Wave
        // button.
        if (Current_Enemy_No.Equals(arr_Wave.Count) && !Current_Wave_No.Equals(arr_Current_Stage.Count))
        {
            Wave_Wait_Time = 0f;
            Button_Next_Wave.SetActive(true);
            StopCoroutine("CallEnemy");
        }
        else if (STC.StageStatus.Equals("Doing"))
        {
            // After the final wave, and only while the stage is "Doing", it waits 2 seconds, then
            // switches the status to "Boss" and asks Boss_Manager for this stage's boss.
            yield return new WaitForSeconds(2f);
            STC.StageStatus = "Boss";
            Boss_Manager.SendMessage("CallBoss", ObscuredPrefs.GetInt("Selected_Stage"));
        } 
        yield return new WaitForSeconds(0f);
    }

    public void CheckWaveEnd()
    {
        // Starts the next wave only when no "Enemy"-tagged object is left, the current wave has
        // been fully sent and waves remain. Current_Wave_No < count stops it from indexing past
        // the last wave.
        if (GameObject.FindGameObjectWithTag("Enemy") == null && (Current_Enemy_No.Equals(arr_Current_Wave.Count)) && (Current_Wave_No < arr_Current_Stage.Count))
        {
            CallWave();
        }
    }
}
