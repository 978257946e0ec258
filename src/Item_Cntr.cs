/*
 * Sets a weapon icon's image and its enhancement label from ObscuredPrefs values keyed by slime,
 * the "_Item_1_" fragment and weapon number. The Enhance_Manager is cached in Awake so Start can
 * use it.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes; 

public class Item_Cntr : MonoBehaviour
{
    GameObject Enhance_Manager;
    Enhance_Manager_Cntr ENHANCEMANAGERC;

    public string Slime;
    public string Weapon_No;

    void Awake()
    {
        Enhance_Manager = GameObject.Find("Enhance_Manager");
        ENHANCEMANAGERC = Enhance_Manager.GetComponent<Enhance_Manager_Cntr>();
    }

    void Start()
    {
        CheckGet();
        ShowEnhanceLevel();
    }

    public void CheckGet()
    {
        // Weapon numbers of 1 or below skip the check and always show as obtained. A non-numeric
        // Weapon_No makes int.Parse throw.
        if (int.Parse(Weapon_No) > 1)
        {
            // Any value other than "Y" counts as not obtained.
            if (!ObscuredPrefs.GetString(Slime + "_Item_1_" + Weapon_No + "_Get").Equals("Y"))
            {
                this.GetComponent<Image>().sprite = ENHANCEMANAGERC.Sprite_Item_No_Get;
            }
        }
    }

    public void ShowEnhanceLevel()
    {
        if (ObscuredPrefs.GetInt(Slime + "_Item_1_" + Weapon_No + "_Enhance").Equals(0))
        {
            // Level 0 shows no label. A stored 3 shows "+3".
            transform.FindChild("Text_Enhance_Level").GetComponent<Text>().text = string.Empty;
        }
        else
        {
            transform.FindChild("Text_Enhance_Level").GetComponent<Text>().text = "+" + ObscuredPrefs.GetInt(Slime + "_Item_1_" + Weapon_No + "_Enhance");
        }
    }
}
