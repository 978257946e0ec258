/*
 * Redraws the star rows of one unit class's detail panel from integer level fields held on the
 * class. Show_Stat_Level first passes the class name to ShowDetail, then switches on the same
 * string to pick a block that updates every stat row for that class, and does nothing further when
 * the name matches none of its 18 labels. Each row is a child of the GameObject named "Detail_"
 * plus the label, holds Image children Star_0 to Star_8, and is read from the field named label,
 * underscore, row name, underscore, Level. For each row, one loop over Max_Level resets the nine
 * slots to Offstar and then paints them in tiers: Onstar for the first nine levels, Bluestar over
 * the same slots for levels ten to eighteen, and Redstar for nineteen to twenty-seven, so the
 * highest tier reached wins each slot. The sprite fields, Max_Level and all level fields are
 * shared with the rest of the partial class, and this method only reads them.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class Levelup_Manager_Cntr : MonoBehaviour {
    //스탯
    void Show_Stat_Level(string Class_Type){
        // This call runs before any star lookup. GameObject.Find only returns active objects, so
        // the Detail_ panel for this class has to be active by the time the switch searches for
        // it. Otherwise the first lookup yields null and the chained transform access throws.
        ShowDetail(Class_Type);

        // Matching is exact and case-sensitive. A label outside the 18 cases, or a null
        // Class_Type, matches nothing and leaves every row as it was, because there is no default
        // branch. Each case ends in break, so one call touches only one panel.
        switch (Class_Type)
        {
            // The Defender panel, Detail_Defender, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
            // SHIELD_HP, SHIELD_SIZE and KNOCKBACK. Each is read from the Defender_ field with the
            // same middle name.
            case "Defender":
                // Runs i from 0 to Max_Level - 1, one pass per possible level, so Max_Level caps
                // what can be shown. A Defender_HP_Level of 20 with a Max_Level of 15 draws like
                // level 15. Each pass can write one reset sprite and one tier sprite.
                for (int i =0;i< Max_Level; i++)
                {
                    // Only the first nine passes reset, because the row has nine slots, Star_0 to
                    // Star_8. These passes run before any Bluestar or Redstar write, which only
                    // happen at i of 9 or more, so a later tier is never wiped. With a Max_Level
                    // of 6, Star_6 to Star_8 would keep the sprite from the previous call.
                    if (i < 9)
                    {
                        // Walks from Detail_Defender to its HP child, then to Star_i, and sets
                        // that Image's sprite. A missing object or child gives null here, and the
                        // next member access throws. That also stops every later row from being
                        // redrawn.
                        GameObject.Find("Detail_Defender").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Star i counts as earned when i is below the level. A level of 0 or less
                    // lights nothing and leaves all nine slots on Offstar, and a level of 4 lights
                    // passes 0 to 3.
                    if (i < Defender_HP_Level)
                    {
                        // The first tier maps pass i straight to Star_i, overwriting the Offstar
                        // written moments earlier in the same pass.
                        if (i < 9)
                        {
                            // With Defender_HP_Level 5, this paints Star_0 to Star_4 and leaves
                            // Star_5 to Star_8 on Offstar.
                            GameObject.Find("Detail_Defender").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            // Passes 9 to 17 wrap back onto the same nine slots by subtracting 9.
                            // Level 12 puts Bluestar on Star_0, Star_1 and Star_2 (passes 9, 10
                            // and 11), while Star_3 to Star_8 keep Onstar.
                            GameObject.Find("Detail_Defender").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            // Passes 18 to 26 subtract 18 and paint Redstar over the Bluestar
                            // already at that slot. Level 20 gives Redstar on Star_0 and Star_1
                            // and Bluestar on Star_2 to Star_8. Passes from 27 upward match no
                            // branch, so any level above 27 draws the same as 27.
                            GameObject.Find("Detail_Defender").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Runs the same reset-then-tier pass for the MOVE_SPEED row, read from
                // Defender_MOVE_SPEED_Level. Rows do not share slots, so their order within this
                // block does not change the final drawing.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Defender").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // With Defender_MOVE_SPEED_Level 9, passes 0 to 8 all write Onstar and every
                    // slot ends on Onstar. Passes 9 onward change nothing, because the level test
                    // fails.
                    if (i < Defender_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Defender_JUMP_HEIGHT_Level. Each sprite write
                // repeats the GameObject.Find and both Transform.Find calls. With Max_Level 27 and
                // a level of 27, this row does 36 lookup chains: nine resets plus 27 tier writes.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Defender").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 10 is the first to reach the second tier. Pass 9 writes Bluestar to
                    // Star_0, and Star_1 to Star_8 stay on Onstar.
                    if (i < Defender_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // The SHIELD_HP row is paired with Defender_SHIELD_HP_Level. The child name is the
                // middle part of the field name, a pattern every row in this method keeps. Adding
                // a row therefore means adding both a child and a field under matching names, plus
                // a new loop.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Defender").transform.Find("SHIELD_HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 14, passes 0 to 8 write Onstar, then passes 9 to 13 put Bluestar on
                    // Star_0 to Star_4. The row shows five Bluestar followed by four Onstar.
                    if (i < Defender_SHIELD_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the SHIELD_SIZE row from Defender_SHIELD_SIZE_Level. Slot k can be
                // written up to four times in one call: Offstar and Onstar at pass k, Bluestar at
                // pass k + 9, Redstar at pass k + 18. The last of these writes is the one that
                // stays.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Defender").transform.Find("SHIELD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 18 fills the second tier. Passes 9 to 17 cover Star_0 to Star_8, so
                    // every slot ends on Bluestar and none on Onstar.
                    if (i < Defender_SHIELD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("SHIELD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // KNOCKBACK is the last of the six Defender rows. The break after it ends the
                // method, so no other class panel is touched on this call.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Defender").transform.Find("KNOCKBACK").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 21, Onstar and then Bluestar reach every slot, and passes 18, 19
                    // and 20 put Redstar on Star_0 to Star_2. Star_3 to Star_8 stay Bluestar.
                    if (i < Defender_KNOCKBACK_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("KNOCKBACK").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("KNOCKBACK").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Defender").transform.Find("KNOCKBACK").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;              
            // The Gunner panel, Detail_Gunner, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
            // BULLET_COUNT, POWER and SHOT_SPEED. Each is read from the Gunner_ field of the same
            // middle name.
            case "Gunner":
                // Redraws the Gunner HP row. Children are looked up by the literal "Star_" plus
                // the slot number, so the row needs children named exactly Star_0 through Star_8.
                // Transform.Find returns null for any other spelling.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Gunner_HP_Level 1 lights only Star_0. The other eight slots end on the
                    // Offstar from their own reset pass.
                    if (i < Gunner_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Gunner panel. It uses the same Offstar,
                // Onstar, Bluestar and Redstar fields as every other row, so a change to one of
                // those fields alters all panels on their next redraw.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Gunner_MOVE_SPEED_Level 7 puts Onstar on Star_0 to Star_6 and leaves Offstar
                    // on Star_7 and Star_8.
                    if (i < Gunner_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Gunner JUMP_HEIGHT row. The loop bound is Max_Level, not 27, so with
                // a Max_Level of 18 the Redstar branch can never run, whatever the level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 16, passes 9 to 15 put Bluestar on Star_0 to Star_6, and Onstar
                    // remains on Star_7 and Star_8.
                    if (i < Gunner_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the BULLET_COUNT row from Gunner_BULLET_COUNT_Level. A negative level
                // draws like 0, since no pass index is below it.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 26 is one slot short of a full third tier. Passes 18 to 25 put Redstar
                    // on Star_0 to Star_7, while Star_8 keeps the Bluestar from pass 17.
                    if (i < Gunner_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the POWER row from Gunner_POWER_Level. The row is rebuilt on every call
                // from the field alone, so when Max_Level is at least 9 the drawing does not
                // depend on what the row showed before.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 3, passes 0, 1 and 2 paint Onstar on Star_0 to Star_2. Passes 3 to
                    // 8 only reset, so Star_3 to Star_8 show Offstar.
                    if (i < Gunner_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SHOT_SPEED closes the Gunner block. If any earlier Gunner row's lookup throws,
                // this row is never reached and keeps its old sprites.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Gunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 27 is the highest level that still changes the drawing. Passes 18 to
                    // 26 put Redstar on all nine slots.
                    if (i < Gunner_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Gunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Sniper panel, Detail_Sniper, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // BULLET_COUNT, POWER and RANGE. Each is read from the matching Sniper_ field.
                case "Sniper":
                // Redraws the Sniper HP row. Nothing here clamps Sniper_HP_Level; the only limits
                // are the loop bound Max_Level and the last branch test at 27.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Sniper_HP_Level 11 leaves Star_0 and Star_1 on Bluestar from passes 9 and
                    // 10, and Star_2 to Star_8 on Onstar.
                    if (i < Sniper_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Sniper panel. Each pass resets slot i before
                // testing the level, so the Onstar written for a lit slot is never followed by an
                // Offstar for that slot later in the loop.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 8 puts Onstar on Star_0 to Star_7, and Star_8 keeps its Offstar.
                    if (i < Sniper_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Sniper_JUMP_HEIGHT_Level. The tier boundaries
                // 9, 18 and 27 are written as literals in every loop, so a different slot count
                // per row means changing each loop.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 19, all slots first reach Bluestar, then pass 18 alone writes
                    // Redstar to Star_0.
                    if (i < Sniper_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Sniper BULLET_COUNT row. It is built like the Gunner one, but under
                // Detail_Sniper and from Sniper_BULLET_COUNT_Level, so the two rows never affect
                // each other.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 13, passes 9 to 12 put Bluestar on Star_0 to Star_3, and Star_4 to
                    // Star_8 stay Onstar.
                    if (i < Sniper_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Sniper POWER row. If Max_Level is 0 or less, this loop body never
                // runs and the row keeps the sprites from the previous call, resets included.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 23, passes 18 to 22 put Redstar on Star_0 to Star_4, and Star_5 to
                    // Star_8 stay Bluestar.
                    if (i < Sniper_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // RANGE is the last Sniper row, read from Sniper_RANGE_Level. The Bomber panel
                // also has a RANGE row, but it is searched under its own parent, so the two never
                // clash.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sniper").transform.Find("RANGE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 6 gives Onstar on Star_0 to Star_5 and Offstar on Star_6 to Star_8.
                    if (i < Sniper_RANGE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("RANGE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("RANGE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sniper").transform.Find("RANGE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Turreter panel, Detail_Turreter, has five rows and no JUMP_HEIGHT row: HP,
                // MOVE_SPEED, BULLET_COUNT, POWER and SHOT_SPEED.
                case "Turreter":
                // Redraws the Turreter HP row from Turreter_HP_Level, using the same nine slots
                // and three tiers as every other row in this method.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Turreter").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 15, passes 9 to 14 give Bluestar on Star_0 to Star_5, and Star_6 to
                    // Star_8 stay Onstar.
                    if (i < Turreter_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Turreter panel. It comes straight after HP
                // because this case has no JUMP_HEIGHT loop, so a JUMP_HEIGHT child under
                // Detail_Turreter would never be touched here.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Turreter").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 2 gives Onstar on Star_0 and Star_1 and Offstar on the remaining seven
                    // slots.
                    if (i < Turreter_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the BULLET_COUNT row from Turreter_BULLET_COUNT_Level. The index
                // expressions i, i - 9 and i - 18 amount to i mod 9 for passes 0 to 26, so slot k
                // is visited by passes k, k + 9 and k + 18.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Turreter").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 24, passes 18 to 23 put Redstar on Star_0 to Star_5, and Star_6 to
                    // Star_8 stay Bluestar.
                    if (i < Turreter_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Turreter POWER row. A level above Max_Level is shown as Max_Level:
                // with a Max_Level of 20 and a level of 25, only passes 18 and 19 add Redstar, on
                // Star_0 and Star_1.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Turreter").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 12 traces as follows: passes 0 to 8 write Onstar, then passes 9, 10
                    // and 11 write Bluestar on Star_0 to Star_2. The final row is three Bluestar
                    // followed by six Onstar.
                    if (i < Turreter_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SHOT_SPEED is the fifth and last Turreter row, read from
                // Turreter_SHOT_SPEED_Level. For a level of 0, this loop still performs the nine
                // resets, so a row that was lit before is cleared.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Turreter").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 17, passes 9 to 16 put Bluestar on Star_0 to Star_7, leaving Onstar
                    // only on Star_8.
                    if (i < Turreter_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Turreter").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Bomber panel, Detail_Bomber, has seven rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // BOMB_COUNT, POWER, RANGE and BOMB_SIZE.
                case "Bomber":
                // Redraws the Bomber HP row from Bomber_HP_Level. If a Star child has no Image
                // component, GetComponent returns null and the sprite assignment throws, which
                // skips the remaining Bomber rows.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 9 fills the first tier exactly, with Onstar on all nine slots. Level
                    // 10 is the first to add Bluestar.
                    if (i < Bomber_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Bomber panel. Like every row, it touches only
                // its own nine children, so rows can be reordered within the case without changing
                // the drawing, as long as no lookup throws.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 20, passes 18 and 19 write Redstar to Star_0 and Star_1, and Star_2
                    // to Star_8 stay Bluestar.
                    if (i < Bomber_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Bomber_JUMP_HEIGHT_Level. For a positive level,
                // the number of tier writes is the smallest of the level, Max_Level and 27, so
                // level 5 makes five tier writes after the resets.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 4 gives Onstar on Star_0 to Star_3 and Offstar on Star_4 to Star_8.
                    if (i < Bomber_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws BOMB_COUNT, a row only the Bomber panel has, read from
                // Bomber_BOMB_COUNT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("BOMB_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 22, passes 18 to 21 put Redstar on Star_0 to Star_3, and Star_4 to
                    // Star_8 stay Bluestar.
                    if (i < Bomber_BOMB_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Bomber POWER row. Only the sprite property of each Image is set;
                // other Image settings, such as color, are left as they are.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 10 gives one Bluestar on Star_0 from pass 9 and Onstar on the other
                    // eight slots.
                    if (i < Bomber_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Bomber RANGE row. It is searched under Detail_Bomber, so it is
                // independent of the Sniper panel's RANGE child.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("RANGE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 25, passes 18 to 24 put Redstar on Star_0 to Star_6, and Star_7 and
                    // Star_8 stay Bluestar.
                    if (i < Bomber_RANGE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("RANGE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("RANGE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("RANGE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // BOMB_SIZE is the seventh and last Bomber row. The break after it returns control
                // to the caller of Show_Stat_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Bomber").transform.Find("BOMB_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 5 gives Onstar on Star_0 to Star_4 and Offstar on Star_5 to Star_8.
                    // Within the first tier, the number of lit slots equals the level.
                    if (i < Bomber_BOMB_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Bomber").transform.Find("BOMB_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Sworder panel, Detail_Sworder, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // POWER, SWORD_HP and SWORD_SIZE.
                case "Sworder":
                // Redraws the Sworder HP row from Sworder_HP_Level. Passes with i of 9 or more
                // skip the reset branch, so they only ever add tier sprites.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 30 with a Max_Level of at least 30, passes 27 to 29 pass the level
                    // test but match no inner branch. The row shows nine Redstar, the same as at
                    // 27.
                    if (i < Sworder_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Sworder panel from Sworder_MOVE_SPEED_Level.
                // The loop variable is local to each loop, so every row starts again from pass 0.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 1 puts Onstar on Star_0 only. Passes 1 to 8 still reset their slots,
                    // so stars left from a higher level drawn earlier are cleared.
                    if (i < Sworder_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Sworder_JUMP_HEIGHT_Level. The reset and
                // first-tier writes for a slot happen in the same pass, so Star_0 can change
                // sprite twice in one iteration, but only the last value is kept.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 18 with a Max_Level of 18, passes 9 to 17 turn every slot to
                    // Bluestar, and no Redstar pass exists.
                    if (i < Sworder_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Sworder POWER row. This loop shares nothing with the neighbouring
                // rows except the sprite fields and Max_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 21, Redstar lands on Star_0 to Star_2 and Bluestar remains on
                    // Star_3 to Star_8.
                    if (i < Sworder_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the SWORD_HP row from Sworder_SWORD_HP_Level. Of all the panels here,
                // only the Sworder panel has a SWORD_HP child looked up.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("SWORD_HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 7 gives Onstar on Star_0 to Star_6 and Offstar on Star_7 and Star_8.
                    if (i < Sworder_SWORD_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the SWORD_SIZE row. The same child name is also read under
                // Detail_BigSworder, Detail_GunSworder, Detail_Sickler and Detail_Axer, each from
                // its own field.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 26, Redstar covers Star_0 to Star_7 and Bluestar is left only on
                    // Star_8.
                    if (i < Sworder_SWORD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Shotgunner panel, Detail_Shotgunner, has the same six row names as the
                // Gunner panel but reads its own Shotgunner_ fields.
                case "Shotgunner":
                // Redraws the Shotgunner HP row from Shotgunner_HP_Level. With a Max_Level of at
                // least 27, slot k ends on Redstar if the level exceeds k + 18, else Bluestar if
                // it exceeds k + 9, else Onstar if it exceeds k, else Offstar.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 3 gives Onstar on Star_0 to Star_2. Star_3 stays Offstar because 3
                    // does not exceed 3.
                    if (i < Shotgunner_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Shotgunner panel from
                // Shotgunner_MOVE_SPEED_Level. Once the level reaches 9, no Offstar remains in the
                // row, provided Max_Level allows nine passes.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 15, Bluestar covers Star_0 to Star_5 and Onstar covers Star_6 to
                    // Star_8.
                    if (i < Shotgunner_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Shotgunner_JUMP_HEIGHT_Level. Sprites are
                // assigned through UnityEngine.UI.Image, so each Star child needs that component.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 19 gives a single Redstar on Star_0 and Bluestar on the rest.
                    if (i < Shotgunner_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Shotgunner BULLET_COUNT row. The level field is only compared, never
                // changed, so calling this method again with the same values gives the same row.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 8 gives Onstar on Star_0 to Star_7 and Offstar on Star_8.
                    if (i < Shotgunner_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the POWER row of the Shotgunner panel. With a Max_Level of 9, the row
                // can only ever show Onstar and Offstar, since passes 9 and above never run.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 23, Redstar covers Star_0 to Star_4 and Bluestar covers Star_5 to
                    // Star_8.
                    if (i < Shotgunner_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SHOT_SPEED is the sixth and last Shotgunner row, read from
                // Shotgunner_SHOT_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Shotgunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 0, the level test fails on every pass. The nine resets are the only
                    // writes, and the row ends fully on Offstar.
                    if (i < Shotgunner_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Shotgunner").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The AirStriker panel, Detail_AirStriker, has seven rows: the six Gunner row
                // names plus KNOCKBACK.
                case "AirStriker":
                // Redraws the AirStriker HP row from AirStriker_HP_Level. Slot names come from the
                // tier-adjusted index, which stays between 0 and 8, so Star_9 or above is never
                // requested.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 11, Bluestar covers Star_0 and Star_1 and Onstar covers Star_2 to
                    // Star_8.
                    if (i < AirStriker_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the AirStriker panel. Each loop reads only its own
                // field, so rows of one panel can sit at different tiers.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 27, passes 18 to 26 each cover one slot, and all nine end on
                    // Redstar.
                    if (i < AirStriker_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from AirStriker_JUMP_HEIGHT_Level. Raising the level
                // by one between 1 and 27 changes exactly one slot: slot (level - 1) mod 9 moves
                // up one tier.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 13, Bluestar covers Star_0 to Star_3 and Onstar covers Star_4 to
                    // Star_8.
                    if (i < AirStriker_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the AirStriker BULLET_COUNT row from AirStriker_BULLET_COUNT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 6 gives Onstar on Star_0 to Star_5. That is nine resets plus six tier
                    // writes, fifteen sprite assignments in all.
                    if (i < AirStriker_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the AirStriker POWER row. Once the level reaches 18, no Onstar is left
                // in the row, since every slot has moved to at least Bluestar.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 24, Redstar covers Star_0 to Star_5 and Bluestar covers Star_6 to
                    // Star_8.
                    if (i < AirStriker_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the SHOT_SPEED row of the AirStriker panel from
                // AirStriker_SHOT_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 16, Bluestar covers Star_0 to Star_6 and Onstar covers Star_7 and
                    // Star_8.
                    if (i < AirStriker_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // KNOCKBACK is the last of the AirStriker's seven rows. The Defender panel has a
                // KNOCKBACK row too, found under Detail_Defender instead.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_AirStriker").transform.Find("KNOCKBACK").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 2 gives Onstar on Star_0 and Star_1 and Offstar on Star_2 to Star_8.
                    if (i < AirStriker_KNOCKBACK_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("KNOCKBACK").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("KNOCKBACK").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_AirStriker").transform.Find("KNOCKBACK").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Archer panel, Detail_Archer, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // ARROW_COUNT, POWER and SHOT_SPEED.
                case "Archer":
                // Redraws the Archer HP row from Archer_HP_Level. Star_0 is the first slot to
                // change tier: Onstar from level 1, Bluestar from 10, Redstar from 19.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 14, Bluestar covers Star_0 to Star_4 and Onstar covers Star_5 to
                    // Star_8.
                    if (i < Archer_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Archer panel. Star_8 is the last slot to
                // change tier: Onstar from level 9, Bluestar from 18, Redstar from 27.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 20, Redstar covers Star_0 and Star_1 and Bluestar covers the other
                    // seven slots.
                    if (i < Archer_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Archer_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 9 lights all nine slots with Onstar, and no second-tier pass passes
                    // the level test.
                    if (i < Archer_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws ARROW_COUNT, a row shared only by the Archer and RedArcher panels, each
                // under its own parent.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("ARROW_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 25, Redstar covers Star_0 to Star_6 and Bluestar covers Star_7 and
                    // Star_8.
                    if (i < Archer_ARROW_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("ARROW_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("ARROW_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("ARROW_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Archer POWER row from Archer_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 1 gives Onstar on Star_0 only, and the rest stay on Offstar.
                    if (i < Archer_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SHOT_SPEED is the last Archer row; the break after it ends the call.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Archer").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 17, Bluestar covers Star_0 to Star_7 and Onstar is left on Star_8.
                    if (i < Archer_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Archer").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The RedArcher panel has the same six row names as the Archer panel, but under a
                // separate parent, Detail_RedArcher, and with separate RedArcher_ fields, so the
                // two panels never share stars.
                case "RedArcher":
                // Redraws the RedArcher HP row from RedArcher_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 22, Redstar covers Star_0 to Star_3 and Bluestar covers Star_4 to
                    // Star_8.
                    if (i < RedArcher_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the RedArcher panel from
                // RedArcher_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 10, pass 9 alone writes Bluestar, on Star_0, and the other slots
                    // stay Onstar.
                    if (i < RedArcher_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from RedArcher_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 3 gives Onstar on Star_0 to Star_2 and Offstar on Star_3 to Star_8.
                    if (i < RedArcher_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the RedArcher ARROW_COUNT row from RedArcher_ARROW_COUNT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("ARROW_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 26, Redstar covers Star_0 to Star_7 and Star_8 keeps Bluestar.
                    if (i < RedArcher_ARROW_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("ARROW_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("ARROW_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("ARROW_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the RedArcher POWER row from RedArcher_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 12, Bluestar covers Star_0 to Star_2 and Onstar covers Star_3 to
                    // Star_8.
                    if (i < RedArcher_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SHOT_SPEED is the last RedArcher row, read from RedArcher_SHOT_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_RedArcher").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 7 gives Onstar on Star_0 to Star_6 and Offstar on Star_7 and Star_8.
                    if (i < RedArcher_SHOT_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("SHOT_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_RedArcher").transform.Find("SHOT_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The BigSworder panel, Detail_BigSworder, has five rows: HP, MOVE_SPEED,
                // JUMP_HEIGHT, POWER and SWORD_SIZE.
                case "BigSworder":
                // Redraws the BigSworder HP row from BigSworder_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_BigSworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 19, a single Redstar lands on Star_0, over the Bluestar from pass
                    // 9, and Star_1 to Star_8 stay Bluestar.
                    if (i < BigSworder_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the BigSworder panel from
                // BigSworder_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_BigSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 15, Bluestar covers Star_0 to Star_5 and Onstar covers Star_6 to
                    // Star_8.
                    if (i < BigSworder_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from BigSworder_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_BigSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 4 gives Onstar on Star_0 to Star_3 and Offstar on Star_4 to Star_8.
                    if (i < BigSworder_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the BigSworder POWER row from BigSworder_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_BigSworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 23, Redstar covers Star_0 to Star_4 and Bluestar covers Star_5 to
                    // Star_8.
                    if (i < BigSworder_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // SWORD_SIZE is the fifth and last BigSworder row; the break after it ends the
                // call.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_BigSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 18, every slot ends on Bluestar. With a Max_Level above 18, pass 18
                    // fails the level test, so no Redstar appears.
                    if (i < BigSworder_SWORD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_BigSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The GunSworder panel, Detail_GunSworder, has seven rows: HP, MOVE_SPEED,
                // JUMP_HEIGHT, POWER, SWORD_SIZE, SHOT_POWER and BULLET_COUNT.
                case "GunSworder":
                // Redraws the GunSworder HP row from GunSworder_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 8 gives Onstar on Star_0 to Star_7 and Offstar on Star_8.
                    if (i < GunSworder_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the GunSworder panel from
                // GunSworder_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 21, Redstar covers Star_0 to Star_2 and Bluestar covers Star_3 to
                    // Star_8.
                    if (i < GunSworder_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from GunSworder_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 6 gives Onstar on Star_0 to Star_5 and Offstar on Star_6 to Star_8.
                    if (i < GunSworder_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the GunSworder POWER row from GunSworder_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 13, Bluestar covers Star_0 to Star_3 and Onstar covers Star_4 to
                    // Star_8.
                    if (i < GunSworder_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the GunSworder SWORD_SIZE row from GunSworder_SWORD_SIZE_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 27, Redstar fills all nine slots, which is the most this row can
                    // show.
                    if (i < GunSworder_SWORD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws SHOT_POWER, a row only the GunSworder panel has, read from
                // GunSworder_SHOT_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("SHOT_POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 2 gives Onstar on Star_0 and Star_1 and Offstar on the other seven
                    // slots.
                    if (i < GunSworder_SHOT_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SHOT_POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SHOT_POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("SHOT_POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // BULLET_COUNT is the seventh and last GunSworder row, drawn after the sword rows
                // in this case.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_GunSworder").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 11, Bluestar covers Star_0 and Star_1 and Onstar covers Star_2 to
                    // Star_8.
                    if (i < GunSworder_BULLET_COUNT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("BULLET_COUNT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_GunSworder").transform.Find("BULLET_COUNT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Sickler panel, Detail_Sickler, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // POWER, SWORD_SIZE and RAGE_SPEED.
                case "Sickler":
                // Redraws the Sickler HP row from Sickler_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 24, Redstar covers Star_0 to Star_5 and Bluestar covers Star_6 to
                    // Star_8.
                    if (i < Sickler_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Sickler panel from Sickler_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 16, Bluestar covers Star_0 to Star_6 and Onstar covers Star_7 and
                    // Star_8.
                    if (i < Sickler_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Sickler_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 0, or any negative level, leaves all nine slots on the Offstar from
                    // the reset passes.
                    if (i < Sickler_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Sickler POWER row from Sickler_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 5, Onstar covers Star_0 to Star_4 and Offstar covers Star_5 to
                    // Star_8.
                    if (i < Sickler_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Sickler SWORD_SIZE row from Sickler_SWORD_SIZE_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 20, Redstar covers Star_0 and Star_1 and Bluestar covers Star_2 to
                    // Star_8.
                    if (i < Sickler_SWORD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws RAGE_SPEED, a row shared only by the Sickler and Axer panels, each under
                // its own parent.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Sickler").transform.Find("RAGE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 9 gives a full first tier of nine Onstar and no Bluestar.
                    if (i < Sickler_RAGE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("RAGE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("RAGE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Sickler").transform.Find("RAGE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Axer panel, Detail_Axer, has the same six row names as the Sickler panel but
                // reads its own Axer_ fields.
                case "Axer":
                // Redraws the Axer HP row from Axer_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 14, Bluestar covers Star_0 to Star_4 and Onstar covers Star_5 to
                    // Star_8.
                    if (i < Axer_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Axer panel from Axer_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 1 lights Star_0 with Onstar, and Star_1 to Star_8 stay Offstar.
                    if (i < Axer_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Axer_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 25, Redstar covers Star_0 to Star_6 and Bluestar covers Star_7 and
                    // Star_8.
                    if (i < Axer_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Axer POWER row from Axer_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 17, Bluestar covers Star_0 to Star_7 and Onstar is left on Star_8.
                    if (i < Axer_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Axer SWORD_SIZE row from Axer_SWORD_SIZE_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 3 gives Onstar on Star_0 to Star_2 and Offstar on Star_3 to Star_8.
                    if (i < Axer_SWORD_SIZE_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("SWORD_SIZE").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("SWORD_SIZE").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // RAGE_SPEED is the last Axer row, read from Axer_RAGE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Axer").transform.Find("RAGE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 22, Redstar covers Star_0 to Star_3 and Bluestar covers Star_4 to
                    // Star_8.
                    if (i < Axer_RAGE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("RAGE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("RAGE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Axer").transform.Find("RAGE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Wizard panel, Detail_Wizard, has seven rows: HP, MOVE_SPEED, JUMP_HEIGHT,
                // POWER, MAGIC_SPEED, MANA_REGEN_SPEED and MP.
                case "Wizard":
                // Redraws the Wizard HP row from Wizard_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 10, Bluestar lands on Star_0 and Onstar stays on Star_1 to Star_8.
                    if (i < Wizard_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Wizard panel from Wizard_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 7 gives Onstar on Star_0 to Star_6 and Offstar on Star_7 and Star_8.
                    if (i < Wizard_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Wizard_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 26, Redstar covers Star_0 to Star_7 and Bluestar is left on Star_8.
                    if (i < Wizard_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Wizard POWER row from Wizard_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 12, Bluestar covers Star_0 to Star_2 and Onstar covers Star_3 to
                    // Star_8.
                    if (i < Wizard_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws MAGIC_SPEED, a row only the Wizard panel has, read from
                // Wizard_MAGIC_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("MAGIC_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 19, Redstar lands on Star_0 and Bluestar covers Star_1 to Star_8.
                    if (i < Wizard_MAGIC_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MAGIC_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MAGIC_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MAGIC_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MANA_REGEN_SPEED row from Wizard_MANA_REGEN_SPEED_Level. The same
                // child name also appears under the Icer, Ninja and Hunter panels.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 4 gives Onstar on Star_0 to Star_3 and Offstar on Star_4 to Star_8.
                    if (i < Wizard_MANA_REGEN_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // MP is the seventh and last Wizard row, read from Wizard_MP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Wizard").transform.Find("MP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 15, Bluestar covers Star_0 to Star_5 and Onstar covers Star_6 to
                    // Star_8.
                    if (i < Wizard_MP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Wizard").transform.Find("MP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                 // The Icer panel, Detail_Icer, has six rows: HP, MOVE_SPEED, JUMP_HEIGHT, POWER,
                 // MANA_REGEN_SPEED and MP. These are the Wizard rows without MAGIC_SPEED.
                 case "Icer":
                // Redraws the Icer HP row from Icer_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 23, Redstar covers Star_0 to Star_4 and Bluestar covers Star_5 to
                    // Star_8.
                    if (i < Icer_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Icer panel from Icer_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 9 puts Onstar on all nine slots.
                    if (i < Icer_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Icer_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 16, Bluestar covers Star_0 to Star_6 and Onstar covers Star_7 and
                    // Star_8.
                    if (i < Icer_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Icer POWER row from Icer_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 2 gives Onstar on Star_0 and Star_1 and Offstar on Star_2 to Star_8.
                    if (i < Icer_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Icer MANA_REGEN_SPEED row from Icer_MANA_REGEN_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 21, Redstar covers Star_0 to Star_2 and Bluestar covers Star_3 to
                    // Star_8.
                    if (i < Icer_MANA_REGEN_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // MP is the last Icer row, read from Icer_MP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Icer").transform.Find("MP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 11, Bluestar covers Star_0 and Star_1 and Onstar covers Star_2 to
                    // Star_8.
                    if (i < Icer_MP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Icer").transform.Find("MP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Ninja panel, Detail_Ninja, uses the same six row names as the Icer panel,
                // with its own Ninja_ fields.
                case "Ninja":
                // Redraws the Ninja HP row from Ninja_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 6 gives Onstar on Star_0 to Star_5 and Offstar on Star_6 to Star_8.
                    if (i < Ninja_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Ninja panel from Ninja_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 18, every slot ends on Bluestar and no Onstar is left.
                    if (i < Ninja_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Ninja_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 24, Redstar covers Star_0 to Star_5 and Bluestar covers Star_6 to
                    // Star_8.
                    if (i < Ninja_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Ninja POWER row from Ninja_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 13, Bluestar covers Star_0 to Star_3 and Onstar covers Star_4 to
                    // Star_8.
                    if (i < Ninja_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Ninja MANA_REGEN_SPEED row from Ninja_MANA_REGEN_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 8 gives Onstar on Star_0 to Star_7 and Offstar on Star_8.
                    if (i < Ninja_MANA_REGEN_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // MP is the last Ninja row, read from Ninja_MP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Ninja").transform.Find("MP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 27, Redstar covers all nine slots.
                    if (i < Ninja_MP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Ninja").transform.Find("MP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
          break;
                // The Hunter panel, Detail_Hunter, is the last case. It uses the same six row
                // names as the Icer panel, with its own Hunter_ fields.
                case "Hunter":
                // Redraws the Hunter HP row from Hunter_HP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("HP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 20, Redstar covers Star_0 and Star_1 and Bluestar covers Star_2 to
                    // Star_8.
                    if (i < Hunter_HP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("HP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("HP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("HP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the MOVE_SPEED row of the Hunter panel from Hunter_MOVE_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 5 gives Onstar on Star_0 to Star_4 and Offstar on Star_5 to Star_8.
                    if (i < Hunter_MOVE_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MOVE_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MOVE_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the JUMP_HEIGHT row from Hunter_JUMP_HEIGHT_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 14, Bluestar covers Star_0 to Star_4 and Onstar covers Star_5 to
                    // Star_8.
                    if (i < Hunter_JUMP_HEIGHT_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("JUMP_HEIGHT").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Hunter POWER row from Hunter_POWER_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 22, Redstar covers Star_0 to Star_3 and Bluestar covers Star_4 to
                    // Star_8.
                    if (i < Hunter_POWER_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("POWER").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("POWER").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("POWER").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // Redraws the Hunter MANA_REGEN_SPEED row from Hunter_MANA_REGEN_SPEED_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // At level 10, Bluestar lands on Star_0 and Onstar stays on Star_1 to Star_8.
                    if (i < Hunter_MANA_REGEN_SPEED_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MANA_REGEN_SPEED").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // MP is the last row drawn by this method, read from Hunter_MP_Level.
                for (int i = 0; i < Max_Level; i++)
                {
                    if (i < 9)
                    {
                        GameObject.Find("Detail_Hunter").transform.Find("MP").transform.Find("Star_" + i.ToString())
                        .GetComponent<UnityEngine.UI.Image>().sprite = Offstar;
                    }
                    // Level 1 lights Star_0 with Onstar and leaves Star_1 to Star_8 on Offstar.
                    if (i < Hunter_MP_Level)
                    {
                        if (i < 9)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MP").transform.Find("Star_" + i.ToString())
                            .GetComponent<UnityEngine.UI.Image>().sprite = Onstar;
                        }
                        else if (i < 18)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MP").transform.Find("Star_" + (i - 9).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Bluestar;
                        }
                        else if (i < 27)
                        {
                            GameObject.Find("Detail_Hunter").transform.Find("MP").transform.Find("Star_" + (i - 18).ToString())
                                .GetComponent<UnityEngine.UI.Image>().sprite = Redstar;
                        }
                    }
                }
                // This is the last break of the switch. The method then returns with no value, so
                // callers see only the sprite changes made on the chosen panel.
                break;
        }
    }
    //스탯
}
