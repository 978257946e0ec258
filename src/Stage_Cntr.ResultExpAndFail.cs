/*
 * Handles the end of a stage: awarding slime experience and running the failure sequence.
 * StageResultExpAdd copies each slime type's stage damage from Data_Manager_Cntr into
 * HT_Stage_Damage. On a win it marks the top-damage selected slime as ace, then works out an
 * experience total from the play type and stage number. It pays that total out in Step-sized
 * chunks, one frame apart, storing exp and levels in ObscuredPrefs and refreshing the result panel
 * as it goes. MissionFail moves StageStatus to "Failed" once and starts IE_MissionFail, which
 * tears down the stage and ends with StageResultView("Lose").
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Stage_Cntr : MonoBehaviour {

    /// <summary>
    /// Coroutine, so it must be started with StartCoroutine; ResultType is compared against "Win",
    /// and any other value is handled as a loss. On a loss no experience is added, but one refresh
    /// pass still runs.
    /// </summary>
    public IEnumerator StageResultExpAdd(string ResultType) { // Stage clear or Stage lose
        // The table is emptied first so every key below is added fresh on each call. The damage
        // values are then read back by key when choosing the ace.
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

        // Select ace Slime
        // ==================================================================================================
        GameObject Result_Slime = Mission_Completed.transform.FindChild("Result_Slime").gameObject;
        GameObject Ace_Mark = Result_Slime.transform.FindChild("Ace_Mark").gameObject;
        // Ace_Slime holds the index into Selected_Slimes, not a slot number; it stays -1 if nobody
        // is chosen. MaxDeal starts at 0, so a slime that dealt no damage can never become ace.
        int Ace_Slime = -1;
        float MaxDeal = 0f;
        // On a win, the ace mark moves each time a new maximum is found, so it ends on the top
        // dealer. The comparison is strict, so on a tie the earlier slime keeps it. If every
        // selected slime dealt 0, the mark's visibility is left as it was.
        if(ResultType.Equals("Win")) {
            for(int i = 0; i < Selected_Slimes.Count; i++) {
                // The key is built by stripping "Slime_" from the slime's text, e.g.
                // "Slime_Gunner" becomes "StageDamage_Gunner". Any selected type must therefore
                // have an entry added above.
                if(MaxDeal < (float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)]) {
                    MaxDeal =  (float)HT_Stage_Damage["StageDamage_" + Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)];
                    Ace_Slime = i;
                    Ace_Mark.SetActive(true);
                    // Result slots are numbered from 1, hence 1+Ace_Slime. The offset places the
                    // mark up and to the left of that slot.
                    Ace_Mark.transform.position = Result_Slime.transform.FindChild("Buff_Slime_"+(1+Ace_Slime)).transform.position + new Vector3(-0.3f, 0.3f, 0.0f);
                }
            }
        } else {
            Ace_Mark.SetActive(false);
        }

        // Calculate Slime exp
        // ==================================================================================================
        int StageExp = 0;
        // Base experience by play type, for example at stage 25: Auto gives 1 + floor(2.5) = 3,
        // Control gives 25, and Relay gives 25 * Relay_Enemy_Int * 2. Any other play type leaves
        // it at 0.
        if(ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
            StageExp = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") * 0.1f);
        } else if(ObscuredPrefs.GetString("PlayType").Equals("Control")) {
            StageExp = ObscuredPrefs.GetInt("Selected_Stage");
        } else if(ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
            StageExp = ObscuredPrefs.GetInt("Selected_Stage") * Data_Manager_Cntr.Relay_Enemy_Int * 2;
        }
        // Adds 10% per point of the stored buff, e.g. 40 base with buff 3 gives 40 + round(12) =
        // 52.
        StageExp += Mathf.RoundToInt(StageExp * (ObscuredPrefs.GetInt("Buff_Slime_Exp") * 0.1f));

        // Step is the chunk size for the payout loop: the power of ten one place below the first
        // power of ten above StageExp. For example, 52 gives 10, 250 gives 100, and 5 still gives
        // 10.
        int Step = 1;

        if(StageExp < 100) {
            Step = 10;
        } else if(StageExp < 1000) {
            Step = 100;
        } else if(StageExp < 10000) {
            Step = 1000;
        } else if(StageExp < 100000) {
            Step = 10000;
        } else if(StageExp < 1000000) {
            Step = 100000;
        } else {
            Step = 1000000;
        }

        // Show exp icon to user
        // ==================================================================================================
        if(ResultType.Equals("Win") && ObscuredPrefs.GetString("PlayType").Equals("Auto")) {
            Result_Slime.transform.FindChild("Text_Slime_Exp_Desc").GetComponent<Text>().text = LC.GetText("new_14");
            Result_Slime.transform.FindChild("Text_Slime_Exp_Desc").gameObject.SetActive(true);
            Result_Slime.transform.FindChild("Text_Slime_Exp").GetComponent<Text>().text = LC.GetText("new_13") + " : " + StageExp;
            Result_Slime.transform.FindChild("Text_Slime_Exp").gameObject.SetActive(true);
        }
        
        // Give Exp to Selected slimes
        // ==================================================================================================
        for(int k = 0; k < (ResultType.Equals("Win")? StageExp : 1); k += Step) {
            // Control and Relay award only the selected slimes and update their result slots. Auto
            // wins go to the other branch.
            if(ObscuredPrefs.GetString("PlayType").Equals("Control") || ObscuredPrefs.GetString("PlayType").Equals("Relay")) {
                for(int i = 0; i < Selected_Slimes.Count; i++) {
                    GameObject Buff_Slime = Result_Slime.transform.FindChild("Buff_Slime_"+(1+i)).gameObject;
                    // Slots are switched on here, inside the loop, so on a win with zero
                    // experience they remain in their prior state.
                    Buff_Slime.SetActive(true);

                    if(ResultType.Equals("Win")) {
                        if(Ace_Slime.Equals(i)) {
                            // The ace gains twice the exp of the others per pass (Step*4 against
                            // Step*2).
                            ObscuredPrefs.SetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp", ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp") + (Step*4) );
                        } else {
                            ObscuredPrefs.SetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp", ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp") + (Step*2));
                        }
                    }

                    // The level-up threshold is Level * Slime_Level_Exp_Int, and reaching it is
                    // enough. Exp is reset to 0 and any excess is dropped, so one pass raises a
                    // level by at most 1. A stored level of 0 gives a threshold of 0, which passes
                    // at once.
                    if(ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp") >= ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Level")*Data_Manager_Cntr.Slime_Level_Exp_Int) {
                        ObscuredPrefs.SetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty)+"_Level", ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) +"_Level")+1);
                        ObscuredPrefs.SetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp", 0);
                    }
                    // The label, text and slider are re-read from ObscuredPrefs after any
                    // level-up. This makes them show the new level with its larger threshold as
                    // the slider maximum.
                    Buff_Slime.transform.FindChild("Text_Slime_Level").GetComponent<Text>().text = "LV "+ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Level").ToString();

                    Buff_Slime.transform.FindChild("Slime_Exp").FindChild("Text_Exp").GetComponent<Text>().text = ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp").ToString()+" / "+(ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int).ToString();
                    Buff_Slime.transform.FindChild("Slime_Exp").FindChild("Expbar").GetComponent<Slider>().maxValue = (float)(ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int);
                    Buff_Slime.transform.FindChild("Slime_Exp").FindChild("Expbar").GetComponent<Slider>().value = ObscuredPrefs.GetInt(Selected_Slimes[i].ToString().Replace("Slime_", string.Empty) + "_Exp");
                }
            } else if(ResultType.Equals("Win")) {
                // The Auto win branch gives every slime type listed here Step exp per pass,
                // whether selected or not, with no ace bonus. Here exp must exceed the threshold,
                // not just reach it, before the level rises and exp resets to 0.
                ObscuredPrefs.SetInt("Defender_Exp", ObscuredPrefs.GetInt("Defender_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Defender_Exp") > ObscuredPrefs.GetInt("Defender_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Defender_Exp", 0);
                    ObscuredPrefs.SetInt("Defender_Level", ObscuredPrefs.GetInt("Defender_Level")+1);
                }

                ObscuredPrefs.SetInt("Gunner_Exp", ObscuredPrefs.GetInt("Gunner_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Gunner_Exp") > ObscuredPrefs.GetInt("Gunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Gunner_Exp", 0);
                    ObscuredPrefs.SetInt("Gunner_Level", ObscuredPrefs.GetInt("Gunner_Level")+1);
                }

                ObscuredPrefs.SetInt("Sniper_Exp", ObscuredPrefs.GetInt("Sniper_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Sniper_Exp") > ObscuredPrefs.GetInt("Sniper_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Sniper_Exp", 0);
                    ObscuredPrefs.SetInt("Sniper_Level", ObscuredPrefs.GetInt("Sniper_Level")+1);
                }

                ObscuredPrefs.SetInt("Turreter_Exp", ObscuredPrefs.GetInt("Turreter_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Turreter_Exp") > ObscuredPrefs.GetInt("Turreter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Turreter_Exp", 0);
                    ObscuredPrefs.SetInt("Turreter_Level", ObscuredPrefs.GetInt("Turreter_Level")+1);
                }

                ObscuredPrefs.SetInt("Bomber_Exp", ObscuredPrefs.GetInt("Bomber_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Bomber_Exp") > ObscuredPrefs.GetInt("Bomber_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Bomber_Exp", 0);
                    ObscuredPrefs.SetInt("Bomber_Level", ObscuredPrefs.GetInt("Bomber_Level")+1);
                }

                ObscuredPrefs.SetInt("Sworder_Exp", ObscuredPrefs.GetInt("Sworder_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Sworder_Exp") > ObscuredPrefs.GetInt("Sworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Sworder_Exp", 0);
                    ObscuredPrefs.SetInt("Sworder_Level", ObscuredPrefs.GetInt("Sworder_Level")+1);
                }

                ObscuredPrefs.SetInt("Shotgunner_Exp", ObscuredPrefs.GetInt("Shotgunner_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Shotgunner_Exp") > ObscuredPrefs.GetInt("Shotgunner_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Shotgunner_Exp", 0);
                    ObscuredPrefs.SetInt("Shotgunner_Level", ObscuredPrefs.GetInt("Shotgunner_Level")+1);
                }

                ObscuredPrefs.SetInt("AirStriker_Exp", ObscuredPrefs.GetInt("AirStriker_Exp")+ Step);
                if(ObscuredPrefs.GetInt("AirStriker_Exp") > ObscuredPrefs.GetInt("AirStriker_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("AirStriker_Exp", 0);
                    ObscuredPrefs.SetInt("AirStriker_Level", ObscuredPrefs.GetInt("AirStriker_Level")+1);
                }

                ObscuredPrefs.SetInt("Archer_Exp", ObscuredPrefs.GetInt("Archer_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Archer_Exp") > ObscuredPrefs.GetInt("Archer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Archer_Exp", 0);
                    ObscuredPrefs.SetInt("Archer_Level", ObscuredPrefs.GetInt("Archer_Level")+1);
                }

                ObscuredPrefs.SetInt("RedArcher_Exp", ObscuredPrefs.GetInt("RedArcher_Exp")+ Step);
                if(ObscuredPrefs.GetInt("RedArcher_Exp") > ObscuredPrefs.GetInt("RedArcher_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("RedArcher_Exp", 0);
                    ObscuredPrefs.SetInt("RedArcher_Level", ObscuredPrefs.GetInt("RedArcher_Level")+1);
                }

                ObscuredPrefs.SetInt("BigSworder_Exp", ObscuredPrefs.GetInt("BigSworder_Exp")+ Step);
                if(ObscuredPrefs.GetInt("BigSworder_Exp") > ObscuredPrefs.GetInt("BigSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("BigSworder_Exp", 0);
                    ObscuredPrefs.SetInt("BigSworder_Level", ObscuredPrefs.GetInt("BigSworder_Level")+1);
                }

                ObscuredPrefs.SetInt("GunSworder_Exp", ObscuredPrefs.GetInt("GunSworder_Exp")+ Step);
                if(ObscuredPrefs.GetInt("GunSworder_Exp") > ObscuredPrefs.GetInt("GunSworder_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("GunSworder_Exp", 0);
                    ObscuredPrefs.SetInt("GunSworder_Level", ObscuredPrefs.GetInt("GunSworder_Level")+1);
                }

                ObscuredPrefs.SetInt("Sickler_Exp", ObscuredPrefs.GetInt("Sickler_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Sickler_Exp") > ObscuredPrefs.GetInt("Sickler_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Sickler_Exp", 0);
                    ObscuredPrefs.SetInt("Sickler_Level", ObscuredPrefs.GetInt("Sickler_Level")+1);
                }

                ObscuredPrefs.SetInt("Axer_Exp", ObscuredPrefs.GetInt("Axer_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Axer_Exp") > ObscuredPrefs.GetInt("Axer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Axer_Exp", 0);
                    ObscuredPrefs.SetInt("Axer_Level", ObscuredPrefs.GetInt("Axer_Level")+1);
                }

                ObscuredPrefs.SetInt("Wizard_Exp", ObscuredPrefs.GetInt("Wizard_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Wizard_Exp") > ObscuredPrefs.GetInt("Wizard_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Wizard_Exp", 0);
                    ObscuredPrefs.SetInt("Wizard_Level", ObscuredPrefs.GetInt("Wizard_Level")+1);
                }
                
                ObscuredPrefs.SetInt("Icer_Exp", ObscuredPrefs.GetInt("Icer_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Icer_Exp") > ObscuredPrefs.GetInt("Icer_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Icer_Exp", 0);
                    ObscuredPrefs.SetInt("Icer_Level", ObscuredPrefs.GetInt("Icer_Level")+1);
                }

                ObscuredPrefs.SetInt("Ninja_Exp", ObscuredPrefs.GetInt("Ninja_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Ninja_Exp") > ObscuredPrefs.GetInt("Ninja_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Ninja_Exp", 0);
                    ObscuredPrefs.SetInt("Ninja_Level", ObscuredPrefs.GetInt("Ninja_Level")+1);
                }

                ObscuredPrefs.SetInt("Hunter_Exp", ObscuredPrefs.GetInt("Hunter_Exp")+ Step);
                if(ObscuredPrefs.GetInt("Hunter_Exp") > ObscuredPrefs.GetInt("Hunter_Level") * Data_Manager_Cntr.Slime_Level_Exp_Int) {
                    ObscuredPrefs.SetInt("Hunter_Exp", 0);
                    ObscuredPrefs.SetInt("Hunter_Level", ObscuredPrefs.GetInt("Hunter_Level")+1);
                }
            }
            // Waiting a frame between passes lets the labels and bars visibly fill over time
            // instead of jumping to their final values.
            yield return new WaitForEndOfFrame();
        }
    }

    public void MissionCompleteAniEnd() {
        
    }

    /// <summary>
    /// Only a running or boss stage can fail. Setting "Failed" before starting the coroutine makes
    /// any later call do nothing, so the sequence starts at most once. The coroutine is started by
    /// name, so renaming IE_MissionFail needs this string changed too.
    /// </summary>
    public void MissionFail() {
        if(StageStatus == "Doing" || StageStatus == "Boss") {
            StageStatus = "Failed";
            StartCoroutine("IE_MissionFail");
        }
    }

    /// <summary>
    /// Failure sequence: hide the HUD, fade the music, play a sound, and kill all slimes and stop
    /// the bots. Then show the princess crying, and finally open the lose result. The waits between
    /// steps let each effect play before the next one starts.
    /// </summary>
    IEnumerator IE_MissionFail() {
        // GameObject.Find returns only active objects, so Mission_Completed must be active in the
        // scene when this runs. The stars are hidden because a failed stage earns none.
        GameObject Mission_Completed = GameObject.Find("Mission_Completed");
        GameObject Star_1 = Mission_Completed.transform.FindChild("Star_1").gameObject;
        GameObject Star_2 = Mission_Completed.transform.FindChild("Star_2").gameObject;
        GameObject Star_3 = Mission_Completed.transform.FindChild("Star_3").gameObject;
        Star_1.GetComponent<SpriteRenderer>().enabled = false;
        Star_2.GetComponent<SpriteRenderer>().enabled = false;
        Star_3.GetComponent<SpriteRenderer>().enabled = false;

        Main_Canvas.SetActive(false);
        Screen_Puase_Menu.SetActive(false);

        StageStatus = "Failed";
        yield return new WaitForSeconds(1.0f);
        // DOFade fades the volume over one second without waiting; the next wait gives the fade
        // time to finish before the failure sound.
        audioSource.DOFade(0.0f, 1.0f);
        yield return new WaitForSeconds(1.0f);

        // arr is a shared list that is cleared and refilled before each message. SendMessage calls
        // its receiver at once, so reusing arr right after is fine.
        arr.Clear();
        arr.Add("Sound_No_1");
        Sound_Manager.SendMessage("CallClip", arr);

        Hidden_Pad("All");
        // Slimes and bots are handled in three groups, "First", "Second" and "Last", so all of
        // them are stopped before the princess speaks.
        AllSlimeDie("First");AllBotStop("First");
        AllSlimeDie("Second");AllBotStop("Second");
        AllSlimeDie("Last");AllBotStop("Last");
        yield return new WaitForSeconds(1.0f);

        arr.Clear();
        arr.Add("Cry");
        // The princess message takes an expression name followed by localized text. The
        // three-second wait below is how long the line stays up before Hide.
        arr.Add(LC.GetText("princess_chat_94"));
        Chat_Princess.SendMessage("Say", arr);
        yield return new WaitForSeconds(3.0f);
        Chat_Princess.SendMessage("Hide");
        // Passing "Lose" sends the result screen down its loss path. If that path leads to
        // StageResultExpAdd, no experience is added, though slot levels and bars are still
        // refreshed for Control and Relay play.
        StageResultView("Lose");
    }
}
