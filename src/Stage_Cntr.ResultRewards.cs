/*
 * Animates the stage result panel under Mission_Completed by counting reward figures up a frame at
 * a time in three coroutines. StageResultMedalAndExpAdd counts medals and exp toward the stage
 * totals in Data_Manager_Cntr and, once both are reached, sets the shared field
 * MedalAndTeamExpResultEnd to "Y". StageResultGodExpAdd adds experience to the selected god in
 * ObscuredPrefs, levelling it up along the way. It then shows the result buttons and, in Auto
 * play, polls that shared field before calling NextStage on a win or Restart on a loss.
 * StageResultDamageAdd counts each selected slime's damage up toward its stage total.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour
{
    #region - Medal, God Exp



    /// <summary>
    /// Adds this stage's god experience in Step-sized chunks, one chunk per frame, so the level
    /// text and exp bar visibly fill. ResultType "Win" grants experience; any other value grants
    /// none but still runs one pass to refresh the display and show the loss buttons.
    /// </summary>
    public IEnumerator StageResultGodExpAdd(string ResultType)
    {
        // transform.Find returns null for a missing child, and reading .gameObject on it throws,
        // so the result panel must contain every one of these named children.
        GameObject Result_God = Mission_Completed.transform.Find("Result_God").gameObject;
        GameObject Text_God_Level = Result_God.transform.Find("Text_God_Level").gameObject;
        GameObject God_Exp = Result_God.transform.Find("God_Exp").gameObject;
        GameObject Expbar = God_Exp.transform.Find("Expbar").gameObject;
        GameObject Text_Exp = God_Exp.transform.Find("Text_Exp").gameObject;
        // Every god value below is read and written under keys built from this number, e.g. god 3
        // uses "God_3_Exp" and "God_3_Level".
        int Selected_God_No = ObscuredPrefs.GetInt("Selected_God_No");

        // A PlayType other than Auto, Control, Duo or Relay leaves StageExp at 0. A win then skips
        // the grant loop entirely and the level display is not refreshed.
        int StageExp = 0;
        if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
        {
            // Auto play earns only a tenth of the stage number, plus one: stage 35 gives 1 +
            // FloorToInt(3.5) = 4.
            StageExp = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") * 0.1f);
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Duo"))
        {
            StageExp = ObscuredPrefs.GetInt("Selected_Stage");
        }
        else if (ObscuredPrefs.GetString("PlayType").Equals("Relay"))
        {
            // Relay scales with the enemy count: stage 5 with Relay_Enemy_Int 10 gives 5 * 10 * 2
            // = 100.
            StageExp = ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Enemy_Int * 2;
        }
        // Buff_God_Exp adds 10% per point, rounded: 40 exp with buff 3 becomes 40 + RoundToInt(12)
        // = 52.
        StageExp += Mathf.RoundToInt(StageExp * (ObscuredPrefs.GetInt("Buff_God_Exp") * 0.1f));

        // The chunk size grows with the total so large rewards finish in a few dozen frames. Under
        // 100 the chunk is 10, larger than many small totals.
        int Step = 1;
        if (StageExp < 100)
        {
            Step = 10;
        }
        else if (StageExp < 1000)
        {
            Step = 100;
        }
        else if (StageExp < 10000)
        {
            Step = 1000;
        }
        else if (StageExp < 100000)
        {
            Step = 10000;
        }
        else if (StageExp < 1000000)
        {
            Step = 100000;
        }
        else
        {
            Step = 1000000;
        }

        // Each pass adds a full Step, so a win grants StageExp rounded up to a multiple of Step.
        // For 52 exp, i runs 0, 10, ..., 50, which is six passes and 60 exp; for 4 exp, one pass
        // adds 10. A loss runs exactly once.
        for (int i = 0; i < (ResultType.Equals("Win") ? StageExp : 1); i += Step)
        {
            if (ResultType.Equals("Win"))
            {
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Exp", ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") + Step);
            }
            // The threshold for the next level is level * God_Level_Exp_Int, and at most one level
            // is gained per pass.
            if (ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") >= ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int)
            {
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Level", ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") + 1);
                // Reaching the threshold resets exp to 0, dropping any excess beyond it.
                ObscuredPrefs.SetInt("God_" + Selected_God_No + "_Exp", 0);
            }
            // The text, slider maximum and slider value are all re-read from ObscuredPrefs after
            // any level-up, so the bar restarts from empty at the new threshold.
            Text_God_Level.GetComponent<Text>().text = "LV " + ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level").ToString();
            Text_Exp.GetComponent<Text>().text = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp") + " / " + ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int;
            Expbar.GetComponent<Slider>().maxValue = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Level") * Data_Manager_Cntr.God_Level_Exp_Int;
            Expbar.GetComponent<Slider>().value = ObscuredPrefs.GetInt("God_" + Selected_God_No + "_Exp");
            yield return new WaitForEndOfFrame();
        }

        if (ResultType.Equals("Win"))
        {
            // On a win, Restart, Next and Button_Position are shown only after the experience
            // count finishes.
            Mission_Completed.transform.Find("Restart").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Next").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Button_Position").gameObject.SetActive(true);

            if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
            {
                // Auto play waits frame by frame until StageResultMedalAndExpAdd sets
                // MedalAndTeamExpResultEnd, so that coroutine must be running too, or this loop
                // never exits.
                while (true)
                {
                    yield return new WaitForEndOfFrame();
                    if (MedalAndTeamExpResultEnd.Equals("Y"))
                    {
                        NextStage();
                        // StopAllCoroutines stops every coroutine on this Stage_Cntr, including
                        // the damage count if it is still running, before this one ends with yield
                        // break.
                        StopAllCoroutines();
                        yield break;
                    }
                }
            }
        }
        else
        {
            Mission_Completed.transform.Find("Restart").gameObject.SetActive(true);
            Mission_Completed.transform.Find("Button_Position").gameObject.SetActive(true);

            if (ObscuredPrefs.GetString("PlayType").Equals("Auto"))
            {
                // An Auto loss steps back one stage before restarting, but never below stage 1.
                if (ObscuredPrefs.GetInt("Selected_Stage") > 1)
                {
                    ObscuredPrefs.SetInt("Selected_Stage", ObscuredPrefs.GetInt("Selected_Stage") - 1);
                }

                while (true)
                {
                    yield return new WaitForEndOfFrame();
                    if (MedalAndTeamExpResultEnd.Equals("Y"))
                    {
                        Restart();
                        StopAllCoroutines();
                        yield break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts the medal and exp labels up toward Data_Manager_Cntr.StageMedalAmount and
    /// StageExpAmount, one increment per frame, then signals completion through
    /// MedalAndTeamExpResultEnd, which StageResultGodExpAdd polls in Auto play.
    /// </summary>
    public IEnumerator StageResultMedalAndExpAdd()
    {
        GameObject Result_MedalAndExp = Mission_Completed.transform.Find("Result_MedalAndExp").gameObject;
        GameObject Text_Medal = Result_MedalAndExp.transform.Find("Text_Medal").gameObject;
        GameObject Text_Exp = Result_MedalAndExp.transform.Find("Text_Exp").gameObject;

        int MedalCount = 0;
        int ExpCount = 0;

        string MedalCount_Complete_YN = "N";
        string ExpCount_Complete_YN = "N";

        while (true)
        {
            // A counter that has already reached its target is marked complete only on the
            // following pass. A target of 2500 uses steps of 100: it reaches 2500 on pass 25, and
            // pass 26 sets the flag.
            if (MedalCount < Data_Manager_Cntr.StageMedalAmount)
            {
                // The increment is a tenth of the target's order of magnitude, so most totals take
                // 10 to 100 frames; below 1000 it is 10.
                if (Data_Manager_Cntr.StageMedalAmount < 1000)
                {
                    MedalCount += 10;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 10000)
                {
                    MedalCount += 100;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 100000)
                {
                    MedalCount += 1000;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 1000000)
                {
                    MedalCount += 10000;
                }
                else if (Data_Manager_Cntr.StageMedalAmount < 10000000)
                {
                    MedalCount += 100000;
                }
                else
                {
                    MedalCount += 1000000;
                }
                // The last step is clamped so the label ends on the exact total: 995 with steps of
                // 10 stops at 995, not 1000.
                if (MedalCount > Data_Manager_Cntr.StageMedalAmount)
                {
                    MedalCount = Data_Manager_Cntr.StageMedalAmount;
                }
            }
            else
            {
                // A target of 0 or less is complete on the first pass, so with both totals at 0
                // the coroutine ends without waiting a frame.
                MedalCount_Complete_YN = "Y";
            }

            if (ExpCount < Data_Manager_Cntr.StageExpAmount)
            {
                if (Data_Manager_Cntr.StageExpAmount < 1000)
                {
                    ExpCount += 10;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 10000)
                {
                    ExpCount += 100;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 100000)
                {
                    ExpCount += 1000;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 1000000)
                {
                    ExpCount += 10000;
                }
                else if (Data_Manager_Cntr.StageExpAmount < 10000000)
                {
                    ExpCount += 100000;
                }
                else
                {
                    ExpCount += 1000000;
                }

                if (ExpCount > Data_Manager_Cntr.StageExpAmount)
                {
                    ExpCount = Data_Manager_Cntr.StageExpAmount;
                }
            }
            else
            {
                ExpCount_Complete_YN = "Y";
            }

            // Labels are updated every pass, including the final one, so the exact totals are
            // shown before completion is signalled.
            Text_Medal.GetComponent<Text>().text = Common.ChangeToMoney(MedalCount);
            Text_Exp.GetComponent<Text>().text = Common.ChangeToMoney(ExpCount);

            // The signal is raised only when both counters are done; the slower of the two sets
            // the duration.
            if (MedalCount_Complete_YN.Equals("Y") && ExpCount_Complete_YN.Equals("Y"))
            {
                MedalAndTeamExpResultEnd = "Y";
                yield break;
            }

            // Yielding at the end of the loop makes each increment visible for one frame.
            yield return new WaitForEndOfFrame();
        }
    }

    #endregion

    #region - Slime Damage

    /// <summary>
    /// Counts each selected slime's damage up toward its stage total and shows it in the
    /// Buff_Slime_1 to Buff_Slime_6 panels. Slot i of Selected_Slimes drives DamageCount_(i+1) and
    /// panel Buff_Slime_(i+1), so the six counters line up with those six panels.
    /// </summary>
    IEnumerator StageResultDamageAdd()
    {
        GameObject Result_Slime = Mission_Completed.transform.Find("Result_Slime").gameObject;

        int DamageCount_1 = 0;
        int DamageCount_2 = 0;
        int DamageCount_3 = 0;
        int DamageCount_4 = 0;
        int DamageCount_5 = 0;
        int DamageCount_6 = 0;

        // The counters are ints held in locals; this table only mirrors them so they can be looked
        // up by slot number inside the loop.
        Hashtable HT_DamageCount = new Hashtable();

        string DamageCount_Complete_YN_1 = "N";
        string DamageCount_Complete_YN_2 = "N";
        string DamageCount_Complete_YN_3 = "N";
        string DamageCount_Complete_YN_4 = "N";
        string DamageCount_Complete_YN_5 = "N";
        string DamageCount_Complete_YN_6 = "N";

        Hashtable HT_DamageCount_YN = new Hashtable();

        HT_DamageCount_YN.Clear();
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_1", DamageCount_Complete_YN_1);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_2", DamageCount_Complete_YN_2);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_3", DamageCount_Complete_YN_3);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_4", DamageCount_Complete_YN_4);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_5", DamageCount_Complete_YN_5);
        HT_DamageCount_YN.Add("DamageCount_Complete_YN_6", DamageCount_Complete_YN_6);

        // Clearing before Add keeps Hashtable.Add from throwing on duplicate keys if this
        // coroutine runs again. The (float) unboxing reads below require each StageDamage value
        // stored here to be a boxed float.
        HT_Stage_Damage.Clear();
        HT_Stage_Damage.Add("StageDamage_Defender", Data_Manager_Cntr.StageDamage_Defender);
        HT_Stage_Damage.Add("StageDamage_Gunner", Data_Manager_Cntr.StageDamage_Gunner);
        HT_Stage_Damage.Add("StageDamage_Sniper", Data_Manager_Cntr.StageDamage_Sniper);
        HT_Stage_Damage.Add("StageDamage_Turreter", Data_Manager_Cntr.StageDamage_Turreter);
        HT_Stage_Damage.Add("StageDamage_Bomber", Data_Manager_Cntr.StageDamage_Bomber);
        HT_Stage_Damage.Add("StageDamage_Sworder", Data_Manager_Cntr.StageDamage_Sworder);
        HT_Stage_Damage.Add("StageDamage_Shotgunner", Data_Manager_Cntr.StageDamage_Shotgunner);
        HT_Stage_Damage.Add("StageDamage_AirStriker", Data_Manager_Cntr.StageDamage_AirStriker);
        HT_Stage_Damage.Add("StageDamage_Archer", Data_Manager_Cntr.StageDamage_Archer);
        HT_Stage_Damage.Add("StageDamage_RedArcher", Data_Manager_Cntr.StageDamage_RedArcher);
        HT_Stage_Damage.Add("StageDamage_BigSworder", Data_Manager_Cntr.StageDamage_BigSworder);
        HT_Stage_Damage.Add("StageDamage_GunSworder", Data_Manager_Cntr.StageDamage_GunSworder);
        HT_Stage_Damage.Add("StageDamage_Sickler", Data_Manager_Cntr.StageDamage_Sickler);
        HT_Stage_Damage.Add("StageDamage_Axer", Data_Manager_Cntr.StageDamage_Axer);
        HT_Stage_Damage.Add("StageDamage_Wizard", Data_Manager_Cntr.StageDamage_Wizard);
        HT_Stage_Damage.Add("StageDamage_Icer", Data_Manager_Cntr.StageDamage_Icer);
        HT_Stage_Damage.Add("StageDamage_Ninja", Data_Manager_Cntr.StageDamage_Ninja);
        HT_Stage_Damage.Add("StageDamage_Hunter", Data_Manager_Cntr.StageDamage_Hunter);

        while (true)
        {
            // The table is refilled from the locals at the top of each pass. Comparisons and the
            // label in this pass therefore use the value from before this pass's increment, so the
            // display runs one step behind the locals.
            HT_DamageCount.Clear();
            HT_DamageCount.Add("DamageCount_1", DamageCount_1);
            HT_DamageCount.Add("DamageCount_2", DamageCount_2);
            HT_DamageCount.Add("DamageCount_3", DamageCount_3);
            HT_DamageCount.Add("DamageCount_4", DamageCount_4);
            HT_DamageCount.Add("DamageCount_5", DamageCount_5);
            HT_DamageCount.Add("DamageCount_6", DamageCount_6);

            for (int i = 0; i < Selected_Slimes.Count; i++)
            {
                // A slime's type name minus its "Slime_" prefix picks its damage entry, e.g.
                // Slime_Gunner reads "StageDamage_Gunner".
                GameObject Buff_Slime = Result_Slime.transform.Find("Buff_Slime_" + (i + 1)).gameObject;

                // While the snapshot is below the stage damage, the counter grows by a step set by
                // the damage's size.
                if ((int)HT_DamageCount["DamageCount_" + (i + 1)] < (float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)])
                {
                    // Steps by damage range are: under 100 → 1, under 1000 → 10, under 10^4 → 100,
                    // under 10^5 → 1000, under 10^6 → 10000, under 10^7 → 1000000, under 10^8 →
                    // 10^7, otherwise 10^8.
                    if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 1; break;
                            case 1: DamageCount_2 += 1; break;
                            case 2: DamageCount_3 += 1; break;
                            case 3: DamageCount_4 += 1; break;
                            case 4: DamageCount_5 += 1; break;
                            case 5: DamageCount_6 += 1; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 1000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 10; break;
                            case 1: DamageCount_2 += 10; break;
                            case 2: DamageCount_3 += 10; break;
                            case 3: DamageCount_4 += 10; break;
                            case 4: DamageCount_5 += 10; break;
                            case 5: DamageCount_6 += 10; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 10000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 100; break;
                            case 1: DamageCount_2 += 100; break;
                            case 2: DamageCount_3 += 100; break;
                            case 3: DamageCount_4 += 100; break;
                            case 4: DamageCount_5 += 100; break;
                            case 5: DamageCount_6 += 100; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 1000; break;
                            case 1: DamageCount_2 += 1000; break;
                            case 2: DamageCount_3 += 1000; break;
                            case 3: DamageCount_4 += 1000; break;
                            case 4: DamageCount_5 += 1000; break;
                            case 5: DamageCount_6 += 1000; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 1000000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 10000; break;
                            case 1: DamageCount_2 += 10000; break;
                            case 2: DamageCount_3 += 10000; break;
                            case 3: DamageCount_4 += 10000; break;
                            case 4: DamageCount_5 += 10000; break;
                            case 5: DamageCount_6 += 10000; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 10000000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 1000000; break;
                            case 1: DamageCount_2 += 1000000; break;
                            case 2: DamageCount_3 += 1000000; break;
                            case 3: DamageCount_4 += 1000000; break;
                            case 4: DamageCount_5 += 1000000; break;
                            case 5: DamageCount_6 += 1000000; break;
                        }
                    }
                    else if ((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)] < 100000000)
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 10000000; break;
                            case 1: DamageCount_2 += 10000000; break;
                            case 2: DamageCount_3 += 10000000; break;
                            case 3: DamageCount_4 += 10000000; break;
                            case 4: DamageCount_5 += 10000000; break;
                            case 5: DamageCount_6 += 10000000; break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 += 100000000; break;
                            case 1: DamageCount_2 += 100000000; break;
                            case 2: DamageCount_3 += 100000000; break;
                            case 3: DamageCount_4 += 100000000; break;
                            case 4: DamageCount_5 += 100000000; break;
                            case 5: DamageCount_6 += 100000000; break;
                        }
                    }
                }
                else
                {
                    // An overshoot is pulled back to the damage rounded up. With damage 1234.5 and
                    // step 100, the count goes from 1200 to 1300, and on the next pass it is set
                    // to 1235.
                    if ((int)HT_DamageCount["DamageCount_" + (i + 1)] > (float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)])
                    {
                        switch (i)
                        {
                            case 0: DamageCount_1 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                            case 1: DamageCount_2 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                            case 2: DamageCount_3 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                            case 3: DamageCount_4 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                            case 4: DamageCount_5 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                            case 5: DamageCount_6 = Mathf.CeilToInt((float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]); break;
                        }
                    }

                    // This writes "Y" under the key "HT_DamageCount_YN_" plus the slot number,
                    // e.g. "HT_DamageCount_YN_1".
                    HT_DamageCount_YN["HT_DamageCount_YN_" + (i + 1)] = "Y";
                }

                // The label shows the snapshot value, formatted by Common.ChangeToMoney.
                Buff_Slime.transform.Find("Text_Slime_Damage").GetComponent<Text>().text = Common.ChangeToMoney(int.Parse(HT_DamageCount["DamageCount_" + (i + 1)].ToString()));

                // The coroutine exits only when all six local DamageCount_Complete_YN strings read
                // "Y", and this is checked after each slot's update.
                if (DamageCount_Complete_YN_1.Equals("Y") && DamageCount_Complete_YN_2.Equals("Y") && DamageCount_Complete_YN_3.Equals("Y") &&
                    DamageCount_Complete_YN_4.Equals("Y") && DamageCount_Complete_YN_5.Equals("Y") && DamageCount_Complete_YN_6.Equals("Y"))
                {
                    yield break;
                }
            }
            
            // One increment per slot is shown each frame.
            yield return new WaitForEndOfFrame();
        }
    }
    #endregion
}
