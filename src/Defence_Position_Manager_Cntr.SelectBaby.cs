/*
 * Toggles named unit types in and out of a persisted selection, keeps a shared selected-count
 * under a cap, and swaps each type's button sprite to match. Unlock state comes from
 * Common.LockCheck. The per-type flags and the count are stored in ObscuredPrefs, with same-named
 * string fields on the class mirroring most of the flags. After a toggle the count is clamped and
 * BabyDataLoad runs. A type that is not unlocked makes the princess chat object speak through
 * SendMessage, and a type marked "buy" also opens a buy confirmation window. The last two methods
 * hide the children of three dummy containers and show the one whose name matches a given type.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class Defence_Position_Manager_Cntr : MonoBehaviour
{
    /// <summary>
    /// Type serves as two things: the suffix of the lock key "Baby_" + Type, and the switch label
    /// that picks a case. It must match both exactly, including letter case. A Type that passes the
    /// unlock check but matches no case changes no flag, but it still runs the clamp and
    /// BabyDataLoad below.
    /// </summary>
    public void SelectBaby(string Type)
    {
        // Only the exact string "true" means unlocked, because String.Equals here is ordinal and
        // case-sensitive, so "True" fails. Any other result, including "buy", goes to the else
        // branch further down.
        if (Common.LockCheck("Baby_" + Type).Equals("true") == true)
        {
            // The cap is read again on every call. int.Parse throws a FormatException if LockCheck
            // returns anything non-numeric, which ends the method before any pref or sprite
            // changes.
            int Max_Select = int.Parse(Common.LockCheck("Baby_Count_Max"));


            // Every case runs the same toggle. If the stored flag is anything other than "Y", the
            // type counts as unselected and is selected only when there is room. Otherwise it is
            // deselected with no condition. The direction is decided by the value in
            // ObscuredPrefs, not by the mirroring field.
            switch (Type)
            {
                case "Defender":
                    {
                        // A missing flag fails the "Y" test just as "N" does, so a type that has
                        // never been touched starts as unselected.
                        if (ObscuredPrefs.GetString("Baby_Defender_Selected_YN").Equals("Y") != true)
                        {
                            // The count is checked before it is raised. With Max_Select 3, a
                            // stored count of 2 passes and becomes 3. The next unselected type
                            // then fails 3 < 3 and stays unselected, with no sprite change and no
                            // message.
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender_Selected;
                                // Keeps the in-memory field in step with the stored flag written
                                // below.
                                Baby_Defender_Selected_YN = "Y";
                                // The new count is the stored count read again plus one. This case
                                // writes the count before the flag, while the others write the
                                // flag first; the end state is the same either way.
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                                ObscuredPrefs.SetString("Baby_Defender_Selected_YN", "Y");
                            }

                        }
                        else
                        {
                            // Deselecting skips the cap check, so it always goes through, and the
                            // button returns to its plain sprite.
                            Button_Defender_Baby.GetComponent<Image>().sprite = Sprite_Defender;
                            Baby_Defender_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Defender_Selected_YN", "N");
                            // If the flags and the count disagree, this can take the count below
                            // zero; the clamp after the switch corrects that.
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Same toggle as the Defender case, keyed on Baby_Gunner_Selected_YN, with the
                // Gunner sprite pair on its button.
                case "Gunner":
                    {
                        if (ObscuredPrefs.GetString("Baby_Gunner_Selected_YN").Equals("Y") != true)
                        {
                            // Shares the single Selected_Baby_Count with every other type, so the
                            // cap limits the total across all types, not the count per type.
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner_Selected;
                                ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Gunner_Baby.GetComponent<Image>().sprite = Sprite_Gunner;
                            Baby_Gunner_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Gunner_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // Sniper toggle; from here on each case writes its field first, then the flag,
                // then the count.
                case "Sniper":
                    {
                        if (ObscuredPrefs.GetString("Baby_Sniper_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper_Selected;
                                Baby_Sniper_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Sniper_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Sniper_Baby.GetComponent<Image>().sprite = Sprite_Sniper;
                            Baby_Sniper_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Sniper_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                case "Turreter":
                    {
                        if (ObscuredPrefs.GetString("Baby_Turreter_Selected_YN").Equals("Y") != true)
                        {
                            // As in every case, a full selection makes the tap a no-op rather than
                            // swapping one type out for another.
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter_Selected;
                                Baby_Turreter_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Turreter_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }


                        }
                        else
                        {
                            Button_Turreter_Baby.GetComponent<Image>().sprite = Sprite_Turreter;
                            Baby_Turreter_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Turreter_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Bomber toggle, same shape and the same shared counter.
                case "Bomber":
                    {
                        if (ObscuredPrefs.GetString("Baby_Bomber_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber_Selected;
                                Baby_Bomber_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Bomber_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_Bomber_Baby.GetComponent<Image>().sprite = Sprite_Bomber;
                            Baby_Bomber_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Bomber_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;

                    }
                // The remaining cases differ only in their key, field, button and sprite pair;
                // adding a new type means repeating all four names here in the same pattern.
                case "Sworder":
                    {
                        if (ObscuredPrefs.GetString("Baby_Sworder_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder_Selected;
                                Baby_Sworder_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Sworder_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Sworder_Baby.GetComponent<Image>().sprite = Sprite_Sworder;
                            Baby_Sworder_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Sworder_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Shotgunner toggle against Baby_Shotgunner_Selected_YN.
                case "Shotgunner":
                    {
                        if (ObscuredPrefs.GetString("Baby_Shotgunner_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner_Selected;
                                Baby_Shotgunner_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Shotgunner_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Shotgunner_Baby.GetComponent<Image>().sprite = Sprite_Shotgunner;
                            Baby_Shotgunner_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Shotgunner_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // AirStriker toggle; the key spelling, including capitals, has to match the Type
                // string the caller passes.
                case "AirStriker":
                    {
                        if (ObscuredPrefs.GetString("Baby_AirStriker_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker_Selected;
                                Baby_AirStriker_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_AirStriker_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_AirStriker_Baby.GetComponent<Image>().sprite = Sprite_AirStriker;
                            Baby_AirStriker_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_AirStriker_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // Archer and RedArcher are separate cases with separate keys, so selecting one
                // does not affect the other.
                case "Archer":
                    {
                        if (ObscuredPrefs.GetString("Baby_Archer_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer_Selected;
                                Baby_Archer_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Archer_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Archer_Baby.GetComponent<Image>().sprite = Sprite_Archer;
                            Baby_Archer_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Archer_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                case "RedArcher":
                    {
                        if (ObscuredPrefs.GetString("Baby_RedArcher_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher_Selected;
                                Baby_RedArcher_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_RedArcher_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_RedArcher_Baby.GetComponent<Image>().sprite = Sprite_RedArcher;
                            Baby_RedArcher_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_RedArcher_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // BigSworder is independent of Sworder for the same reason: its flag key is
                // distinct.
                case "BigSworder":
                    {
                        if (ObscuredPrefs.GetString("Baby_BigSworder_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder_Selected;
                                Baby_BigSworder_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_BigSworder_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_BigSworder_Baby.GetComponent<Image>().sprite = Sprite_BigSworder;
                            Baby_BigSworder_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_BigSworder_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                case "GunSworder":
                    {
                        if (ObscuredPrefs.GetString("Baby_GunSworder_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder_Selected;
                                Baby_GunSworder_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_GunSworder_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_GunSworder_Baby.GetComponent<Image>().sprite = Sprite_GunSworder;
                            Baby_GunSworder_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_GunSworder_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // Sickler toggle against Baby_Sickler_Selected_YN.
                case "Sickler":
                    {
                        if (ObscuredPrefs.GetString("Baby_Sickler_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler_Selected;
                                Baby_Sickler_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Sickler_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Sickler_Baby.GetComponent<Image>().sprite = Sprite_Sickler;
                            Baby_Sickler_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Sickler_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                case "Axer":
                    {
                        if (ObscuredPrefs.GetString("Baby_Axer_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer_Selected;
                                Baby_Axer_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Axer_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_Axer_Baby.GetComponent<Image>().sprite = Sprite_Axer;
                            Baby_Axer_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Axer_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }
                        break;
                    }
                // Wizard toggle against Baby_Wizard_Selected_YN.
                case "Wizard":
                    {
                        if (ObscuredPrefs.GetString("Baby_Wizard_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard_Selected;
                                Baby_Wizard_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Wizard_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }
                        }
                        else
                        {
                            Button_Wizard_Baby.GetComponent<Image>().sprite = Sprite_Wizard;
                            Baby_Wizard_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Wizard_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Icer toggle against Baby_Icer_Selected_YN.
                case "Icer":
                    {
                        if (ObscuredPrefs.GetString("Baby_Icer_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer_Selected;
                                Baby_Icer_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Icer_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_Icer_Baby.GetComponent<Image>().sprite = Sprite_Icer;
                            Baby_Icer_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Icer_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Ninja toggle against Baby_Ninja_Selected_YN.
                case "Ninja":
                    {
                        if (ObscuredPrefs.GetString("Baby_Ninja_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {
                                Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja_Selected;
                                Baby_Ninja_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Ninja_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_Ninja_Baby.GetComponent<Image>().sprite = Sprite_Ninja;
                            Baby_Ninja_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Ninja_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
                // Hunter is the last case. Any other Type string skips the switch and falls
                // through to the clamp.
                case "Hunter":
                    {
                        if (ObscuredPrefs.GetString("Baby_Hunter_Selected_YN").Equals("Y") != true)
                        {
                            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < Max_Select)
                            {

                                Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter_Selected;
                                Baby_Hunter_Selected_YN = "Y";
                                ObscuredPrefs.SetString("Baby_Hunter_Selected_YN", "Y");
                                ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") + 1);
                            }

                        }
                        else
                        {
                            Button_Hunter_Baby.GetComponent<Image>().sprite = Sprite_Hunter;
                            Baby_Hunter_Selected_YN = "N";
                            ObscuredPrefs.SetString("Baby_Hunter_Selected_YN", "N");
                            ObscuredPrefs.SetInt("Selected_Baby_Count", ObscuredPrefs.GetInt("Selected_Baby_Count") - 1);
                        }

                        break;
                    }
            }

            // A deselect that starts from a stored count of 0 leaves -1 here, for example when a
            // flag says "Y" but the count was reset separately. It is forced back to 0 so that a
            // negative start cannot let more than Max_Select types be selected afterwards.
            if (ObscuredPrefs.GetInt("Selected_Baby_Count") < 0)
            {
                ObscuredPrefs.SetInt("Selected_Baby_Count", 0);
            }

            // Runs only after the clamp, so anything it reads from prefs already holds the
            // corrected count. It is reached for every unlocked Type, even when the toggle changed
            // nothing because the cap was full.
            BabyDataLoad();

        }
        else
        {
            // LockCheck is called again with the same key. The value "buy" leads to the purchase
            // path. Any other value that is not "true" is inserted into a chat line in the branch
            // below.
            if (Common.LockCheck("Baby_" + Type).Equals("buy") == true)
            {
                // arr is a shared list reused for each chat message, so it is cleared before
                // filling. The receiver sees a mood string as the first entry and the text as the
                // second.
                arr.Clear();
                arr.Add("Cry");
                arr.Add(LC.GetText("princess_chat_6"));
                // SendMessage looks up a method named Say by name at runtime on the scripts of
                // Chat_Princess. Renaming that method therefore breaks this call without a compile
                // error.
                Chat_Princess.SendMessage("Say", arr);

                
                // The raw Type string goes on to the buy confirmation window, so the names used by
                // the switch above are the same ones the purchase code receives. The chat line is
                // sent first, then the window is asked to open.
                Defence_Position_Manager.SendMessage("OpenBuyConfirmWindow", Type);
            }
            else
            {

                // Same two-entry message format, with the mood "Normal" instead of "Cry".
                arr.Clear();
                arr.Add("Normal");
                // The line is built as localized prefix, a space, the raw LockCheck result, then
                // the localized suffix. For a LockCheck result of "5", the middle reads " 5" with
                // the suffix text directly after it.
                arr.Add(LC.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_" + Type) + LC.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
            }
        }

    }
    
    /// <summary>
    /// Deactivates every child under all three dummy containers and leaves the containers
    /// themselves active.
    /// </summary>
    public void OffAllBabyDummy()
    {
        // childCount is re-read on each pass, but SetActive does not move or remove children, so
        // each child is visited exactly once.
        for (int i = 0; Baby_Dummy_1.transform.childCount > i; i++)
        {
            Baby_Dummy_1.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; Baby_Dummy_2.transform.childCount > i; i++)
        {
            Baby_Dummy_2.transform.GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; Baby_Dummy_3.transform.childCount > i; i++)
        {
            Baby_Dummy_3.transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Shows the child named type under the chosen container. Choosing a slot clears that slot and
    /// every higher-numbered slot but leaves lower slots alone: 1 clears 1, 2 and 3; 2 clears 2 and
    /// 3; 3 clears only 3. Calling 1, 2 and 3 in order builds up one visible dummy per container,
    /// while calling 1 again wipes the later ones.
    /// </summary>
    public void ShowBabyDummy(int DummyNumber, string type)
    {
        // The number is matched by its string form. Any value other than 1, 2 or 3, including 0 or
        // a negative number, matches no case and changes nothing.
        switch (DummyNumber.ToString())
        {
            case "1":
                {
                    // The later containers are emptied first, so starting over at slot 1 leaves
                    // nothing showing in slots 2 or 3.
                    for (int i = 0; Baby_Dummy_2.transform.childCount > i; i++)
                    {
                        Baby_Dummy_2.transform.GetChild(i).gameObject.SetActive(false);
                    }
                    for (int i = 0; Baby_Dummy_3.transform.childCount > i; i++)
                    {
                        Baby_Dummy_3.transform.GetChild(i).gameObject.SetActive(false);
                    }

                    // Slot 1's own children are hidden as well, so exactly one child is active
                    // there after the call.
                    for (int i = 0; Baby_Dummy_1.transform.childCount > i; i++)
                    {
                        Baby_Dummy_1.transform.GetChild(i).gameObject.SetActive(false);
                    }




                    // FindChild matches only direct children by exact name and returns null when
                    // none matches. An unknown type therefore throws a NullReferenceException
                    // here, after all three containers have already been cleared.
                    Baby_Dummy_1.transform.FindChild(type).gameObject.SetActive(true);
                    break;
                }
            case "2":
                {
                    // Slot 1 is left as it was. Only this slot and the one after it are reset.
                    for (int i = 0; Baby_Dummy_3.transform.childCount > i; i++)
                    {
                        Baby_Dummy_3.transform.GetChild(i).gameObject.SetActive(false);
                    }

                    for (int i = 0; Baby_Dummy_2.transform.childCount > i; i++)
                    {
                        Baby_Dummy_2.transform.GetChild(i).gameObject.SetActive(false);
                    }

                    // The same null rule applies: a type name missing under Baby_Dummy_2 throws
                    // after slots 2 and 3 are already hidden.
                    Baby_Dummy_2.transform.FindChild(type).gameObject.SetActive(true);
                    break;
                }
            case "3":
                {
                    // The last slot has no higher slot to clear, so only its own children are
                    // hidden.
                    for (int i = 0; Baby_Dummy_3.transform.childCount > i; i++)
                    {
                        Baby_Dummy_3.transform.GetChild(i).gameObject.SetActive(false);
                    }

                    // A type name missing under Baby_Dummy_3 throws here, after this container has
                    // been emptied.
                    Baby_Dummy_3.transform.FindChild(type).gameObject.SetActive(true);
                    break;
                }
        }
    }
}
