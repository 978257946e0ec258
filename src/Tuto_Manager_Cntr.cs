/*
 * Runs a scripted tutorial made of numbered chapters, and only when the saved Tuto_Doing_YN flag
 * is "Y". Each chapter shows two localized texts and the matching hand pointer, and some chapters
 * also change game state: weapon damage, ability delays, air-strike charges, or spawning and
 * speeding up a tutorial enemy. Current_Chapter is the shared cursor. NextChapter and PrevChapter
 * move it and redraw, and the arrow buttons are shown or hidden so the player cannot step past the
 * scripted points. Chapter 12 waits in a coroutine for the enemy to break through, then advances
 * on its own. Chapter 20 clears the flag and loads the Position_1 scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class Tuto_Manager_Cntr : MonoBehaviour
{
    GameObject Front_Canvas;
    GameObject Status_Canvas;
    GameObject Stage_Manager;
    GameObject AirStrike_Manager;
    GameObject Enemy_Manager;

    //Tuto_Maanger
    GameObject Tuto_Guide;
    Text Text_Tuto_Normal;
    Text Text_Tuto;
    GameObject Button_Tuto_Right;
    GameObject Button_Tuto_Left;
    GameObject Hand;
    GameObject Tuto_Enemy;

    /// <summary>
    /// Index of the chapter on screen. It starts at 0 and changes only through NextChapter and
    /// PrevChapter.
    /// </summary>
    int Current_Chapter;

    GameObject God;
    GameObject Lang_Manager;
    Lang_Manager LC;

    /// <summary>
    /// Index of the final chapter. The right arrow is hidden one past it, at 21.
    /// </summary>
    int Total_Chapter = 20;

    /// <summary>
    /// Every lookup below needs these exact object names in the scene. A missing one throws here.
    /// </summary>
    void Awake()
    {
        Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
        LC = Lang_Manager.GetComponent<Lang_Manager>();
        AirStrike_Manager = GameObject.Find("AirStrike_Manager");
        Enemy_Manager = GameObject.Find("Enemy_Manager");
        Stage_Manager = GameObject.Find("Stage_Manager");
        Status_Canvas = GameObject.Find("Status_Canvas");
        
        God = Status_Canvas.transform.FindChild("God").gameObject;
        Front_Canvas = GameObject.Find("Front_Canvas");
        Tuto_Guide = Front_Canvas.transform.FindChild("Tuto_Guide").gameObject;
        Text_Tuto_Normal = Tuto_Guide.transform.FindChild("Text_Tuto_Normal").GetComponent<Text>();
        Text_Tuto = Tuto_Guide.transform.FindChild("Text_Tuto").GetComponent<Text>();
        Button_Tuto_Right = Tuto_Guide.transform.FindChild("Button_Tuto_Right").gameObject;
        Button_Tuto_Left = Tuto_Guide.transform.FindChild("Button_Tuto_Left").gameObject;
        Hand = Tuto_Guide.transform.FindChild("Hand").gameObject;
    }

    /// <summary>
    /// The guide panel stays hidden unless the tutorial flag is set.
    /// </summary>
    void Start()
    {   
        Tuto_Guide.SetActive(false);

        if(ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
        {
            // Turns on the first nine children of God, so God must have at least nine children.
            for (int i = 0; i < 9; i++)
            {
                God.transform.GetChild(i).gameObject.SetActive(true);
            }
            SetTutoNextPrevButtonSetting();
            ShowChapter(0);
            // Zeroes all four air-strike charges and then calls getCharge(0), so the tutorial
            // starts with nothing charged.
            AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge = 0;
            AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Arrow = 0;
            AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Bullet = 0;
            AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Dragon = 0;
            AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().getCharge(0);
        }
    }
	
    /// <summary>
    /// Type is the chapter index. Each case fills the two text fields from the keys
    /// tuto_chat_(2×Type) and tuto_chat_(2×Type+1); for example, chapter 3 uses tuto_chat_6 and
    /// tuto_chat_7. An index outside 0–20 matches no case and leaves the texts unchanged.
    /// </summary>
    public void ShowChapter(int Type)
    {
        Tuto_Guide.SetActive(true);
        // The pointer is chosen before the switch, so it shows even for chapters whose case
        // changes only game state.
        ShowHand(Type);
        switch (Type)
        {
            case 0: Text_Tuto_Normal.text = LC.GetText("tuto_chat_0"); Text_Tuto.text = LC.GetText("tuto_chat_1"); break;
            case 1: Text_Tuto_Normal.text = LC.GetText("tuto_chat_2"); Text_Tuto.text = LC.GetText("tuto_chat_3"); break;
            case 2: Text_Tuto_Normal.text = LC.GetText("tuto_chat_4"); Text_Tuto.text = LC.GetText("tuto_chat_5"); break;
            case 3: Text_Tuto_Normal.text = LC.GetText("tuto_chat_6"); Text_Tuto.text = LC.GetText("tuto_chat_7"); break;
            case 4: Text_Tuto_Normal.text = LC.GetText("tuto_chat_8"); Text_Tuto.text = LC.GetText("tuto_chat_9"); break;
            case 5: Text_Tuto_Normal.text = LC.GetText("tuto_chat_10");
                Text_Tuto.text = LC.GetText("tuto_chat_11");
                // Sets the gunner's and defender's weapon damage to 1 before the tutorial enemy
                // appears.
                GameObject.Find("Slime_Gunner").transform.FindChild("Gun").GetComponent<Gun_Cntr>().Damge = 1f;
                GameObject.Find("Slime_Defender").transform.FindChild("Shield").GetComponent<Shield_Cntr>().Damage = 1f;

                // Spawns only when none exists, so stepping back to chapter 5 and forward again
                // does not add a second enemy.
                if (GameObject.Find("Tuto_Enemy") == null)
                {
                    Tuto_CallEnemy(5);
                }
                break;
            case 6: Text_Tuto_Normal.text = LC.GetText("tuto_chat_12"); Text_Tuto.text = LC.GetText("tuto_chat_13"); break;
            case 7: Text_Tuto_Normal.text = LC.GetText("tuto_chat_14");
                Text_Tuto.text = LC.GetText("tuto_chat_15");
                // Sets both slimes' ability delay to 6 seconds for the ability chapter.
                GameObject.Find("Slime_Defender").GetComponent<Defender_Cntr>().AblityDelay = 6f;
                GameObject.Find("Slime_Gunner").GetComponent<Gunner_Cntr>().AblityDelay = 6f;
                break;
            case 8: Text_Tuto_Normal.text = LC.GetText("tuto_chat_16"); Text_Tuto.text = LC.GetText("tuto_chat_17"); break;
            case 9: Text_Tuto_Normal.text = LC.GetText("tuto_chat_18"); Text_Tuto.text = LC.GetText("tuto_chat_19"); break;
            case 10: Text_Tuto_Normal.text = LC.GetText("tuto_chat_20");
                Text_Tuto.text = LC.GetText("tuto_chat_21");
                // Fills every air-strike charge (30, 30, 300, 100) and refreshes with
                // getCharge(0), so the player can try the strikes in this chapter.
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge = 30;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Arrow = 30;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Bullet = 300;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Dragon = 100;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().getCharge(0);
                break;
            case 11:
                // Empties the charges again and sets every ready flag to "N", undoing chapter 10
                // whichever direction the player arrives from.
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge = 0;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Arrow = 0;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Bullet = 0;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().Current_Charge_Dragon = 0;
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().AirStrike_Ready_YN = "N";
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().AirStrike_Arrow_Ready_YN = "N";
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().AirStrike_Bullet_Ready_YN = "N";
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().AirStrike_Dragon_Ready_YN = "N";
                AirStrike_Manager.GetComponent<AirStrike_Manager_Cntr>().getCharge(0);
                Text_Tuto_Normal.text = LC.GetText("tuto_chat_22");
                Text_Tuto.text = LC.GetText("tuto_chat_23");
                break;
            case 12:
                Text_Tuto_Normal.text = LC.GetText("tuto_chat_24");
                Text_Tuto.text = LC.GetText("tuto_chat_25");
                // Expects the enemy spawned in chapter 5 under the name "Tuto_Enemy".
                Tuto_Enemy = GameObject.Find("Tuto_Enemy");
                Tuto_Enemy.transform.FindChild("Enemy").GetComponent<Enemy_Class>().MoveSpeed = 6; 
                // This coroutine moves to chapter 13 by itself once the enemy reaches the second
                // line, which is why chapter 12 shows no arrows.
                StartCoroutine("CheckDefenceLine");
                // Removes the defender's shield so the sped-up enemy can get through.
                Destroy(GameObject.Find("Slime_Defender").transform.FindChild("Shield").gameObject);
                break;
            case 13: Text_Tuto_Normal.text = LC.GetText("tuto_chat_26"); Text_Tuto.text = LC.GetText("tuto_chat_27"); break;
            case 14: Text_Tuto_Normal.text = LC.GetText("tuto_chat_28"); Text_Tuto.text = LC.GetText("tuto_chat_29"); break;
            case 15: Text_Tuto_Normal.text = LC.GetText("tuto_chat_30"); Text_Tuto.text = LC.GetText("tuto_chat_31"); break;
            case 16: Text_Tuto_Normal.text = LC.GetText("tuto_chat_32"); Text_Tuto.text = LC.GetText("tuto_chat_33"); break;
            case 17: Text_Tuto_Normal.text = LC.GetText("tuto_chat_34"); Text_Tuto.text = LC.GetText("tuto_chat_35"); break;
            case 18: Text_Tuto_Normal.text = LC.GetText("tuto_chat_36"); Text_Tuto.text = LC.GetText("tuto_chat_37"); break;
            case 19: Text_Tuto_Normal.text = LC.GetText("tuto_chat_38"); Text_Tuto.text = LC.GetText("tuto_chat_39"); break;
			case 20: 
				// Clears the flag so the tutorial does not restart in later sessions.
				if (ObscuredPrefs.GetString("Tuto_Doing_YN").Equals("Y"))
				{
					ObscuredPrefs.SetString("Tuto_Doing_YN", "N");
				}
                SceneManager.LoadScene("Position_1");
                break;
        }
        // Arrow visibility is recomputed from the updated Current_Chapter after every chapter
        // change.
        SetTutoNextPrevButtonSetting();
        Tuto_Guide.SetActive(true);
    }

    /// <summary>
    /// Polls Stage_Cntr every 0.1 seconds. When CurrentLine becomes "Second", it stops the enemy
    /// (speed 0), advances one chapter and ends.
    /// </summary>
    IEnumerator CheckDefenceLine()
    {
        Stage_Cntr SC = Stage_Manager.GetComponent<Stage_Cntr>();

        while (true)
        {
            if (SC.CurrentLine.Equals("Second"))
            {
                Tuto_Enemy.transform.FindChild("Enemy").GetComponent<Enemy_Class>().MoveSpeed = 0;
                // Moves from chapter 12 to 13. SetTutoNextPrevButtonSetting then hides the left
                // arrow, so the player cannot go back into the scripted step.
                NextChapter();
                break;
            }
            yield return new WaitForSeconds(0.1f);
        }
    }

    /// <summary>
    /// Builds a spawn table and sends it to Enemy_Manager's CallEnemy. Only type 5 is handled; any
    /// other value sends nothing.
    /// </summary>
    public void Tuto_CallEnemy(int Type)
    {
        Hashtable H = new Hashtable();

        switch (Type)
        {
            case 5:
                H = new Hashtable();
                H.Add("Type", 5);
                H.Add("Scale", 1);
                H.Add("StartPoint", "101");
                H.Add("Level", 1);
                H.Add("Name", "Tuto_Enemy");
                H.Add("Tuto_YN", "Y");
                // Tags the enemy with the name "Tuto_Enemy", which the chapter 5 duplicate check
                // and chapter 12 rely on.
                Enemy_Manager.SendMessage("CallEnemy", H);
                break;
        }
    }
   
    /// <summary>
    /// Hides every child of Hand, then shows the child named after the chapter number. For example,
    /// chapter 3 shows the child "3", and a chapter with no such child shows no pointer.
    /// </summary>
    public void ShowHand(int Type)
    {
        for (int i = 0; i < Hand.transform.childCount; i++)
        {
            Hand.transform.GetChild(i).gameObject.SetActive(false);
        }
       

        if (Hand.transform.FindChild(Type.ToString()) != null)
        {
            Hand.transform.FindChild(Type.ToString()).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Has no bounds check of its own; the arrow buttons in SetTutoNextPrevButtonSetting are what
    /// keep the index in range.
    /// </summary>
    public void NextChapter()
    {
        Current_Chapter++;
        ShowChapter(Current_Chapter);
    }

    /// <summary>
    /// Relies on the left arrow being hidden at chapter 0 so the index never goes negative.
    /// </summary>
    public void PrevChapter()
    {
        Current_Chapter--;
        ShowChapter(Current_Chapter);
    }

    public void SetTutoNextPrevButtonSetting()
    {
        // Chapter 12 is a scripted step and chapter 13 follows its automatic jump, so going back
        // from either is blocked.
        if (Current_Chapter.Equals(0) || Current_Chapter.Equals(12) || Current_Chapter.Equals(13))
        {
            Button_Tuto_Left.SetActive(false);
        }
        else
        {
            Button_Tuto_Left.SetActive(true);
        }

        // The right arrow is hidden at 21 (Total_Chapter + 1) and at chapter 12, where the
        // coroutine moves the tutorial forward instead of the player.
        if (Current_Chapter.Equals(Total_Chapter + 1) || Current_Chapter.Equals(12))
        {
            Button_Tuto_Right.SetActive(false);
        }
        else
        {
            Button_Tuto_Right.SetActive(true);
        }
    }
}
