/*
 * Lets a defence slot take part in a two-click selection, with the shared state kept in
 * Defence_Position_Manager_Cntr. In state "First" the slot becomes the first selection. In state
 * "Second" the slot becomes the target and "ChangeSlot" is sent. A locked slot only makes the
 * princess say the value LockCheck returned.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Slot_Cntr : MonoBehaviour
{
    GameObject Defence_Position_Manager;
    GameObject Delete_Button;
    GameObject Chat_Princess;
    Defence_Position_Manager_Cntr DPMC;
    public Sprite Sprite_Slot_Empty;
    public Sprite Sprite_Slot_Null;
    Sprite Temp_Sprite;
    ArrayList arr = new ArrayList();
    Hashtable HS = new Hashtable();

    public string Slot_Name;
    [HideInInspector]
    public string Slot_State;
    public string LockType; // 잠금 해제 슬롯일 경우 입력.
    Image image;
    Animator animator;
    SpriteRenderer spriteRenderer;
    
    void Awake()
    {
        Chat_Princess = GameObject.Find("Chat_Princess");
    }

    void Start()
    {
        Defence_Position_Manager = GameObject.Find("Defence_Position_Manager");
        DPMC = Defence_Position_Manager.GetComponent<Defence_Position_Manager_Cntr>();
        image = this.gameObject.GetComponent<Image>();
        animator = this.gameObject.GetComponent<Animator>();
        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        Delete_Button = GameObject.Find(this.gameObject.name + "_Delete");
        Slot_State = ObscuredPrefs.GetString("Slot_" + Slot_Name.ToString());
    }

    public void clickThisSlot()
    {
        // "true" means unlocked. Any other return value is shown in the message.
        if (Common.LockCheck(LockType).Equals("true"))
        {
            // 유닛이 선택되어있지 않다면.
            if (DPMC.Current_State == "First")
            {
                if (DPMC.SelectedPortrait == string.Empty)
                {
                    // The slot is found by its name "Slot_" plus Slot_Name, so the object must
                    // follow that naming.
                    DPMC.FirstSelectedObject = GameObject.Find("Slot_" + Slot_Name.ToString());
                    Temp_Sprite = image.sprite;
                    // The current sprite is kept in Temp_Sprite before the highlight sprite
                    // replaces it.
                    image.sprite = Sprite_Slot_Null;
                    if (Slot_State != string.Empty)
                    {
                        Delete_Button.GetComponent<Image>().enabled = true;
                    }
                    // Turning on the sprite renderer and animator shows the selected-slot effect.
                    spriteRenderer.enabled = true;
                    animator.enabled = true;
                    DPMC.Current_State = "Second";
                }
                else
                {
                    // When a portrait is already chosen, this slot becomes the first selection and
                    // the manager's ClickPortrait completes the placement.
                    DPMC.FirstSelectedObject = this.gameObject;
                    DPMC.Current_State = "Second";
                    DPMC.ClickPortrait(DPMC.SelectedPortrait);
                }
            }
            // 유닛이 선택되어 있다면
            else if (DPMC.Current_State == "Second")
            {
                DPMC.SecondSelectedObject = GameObject.Find("Slot_" + Slot_Name.ToString());
                // ChangeSlot must come after SecondSelectedObject is set.
                Defence_Position_Manager.SendMessage("ChangeSlot");
                Delete_Button.GetComponent<Image>().enabled = false;
            }
        }
        else
        {
            arr.Clear();
            arr.Add("Normal");
            // The Korean text tells the player the team level, from LockCheck, at which the slot
            // unlocks.
            arr.Add("팀 레벨 " + Common.LockCheck(LockType) + "에 잠금 해제되~");
            Chat_Princess.SendMessage("Say", arr);
            return;
        }
    }
}
