/*
 * Holds one weapon's stats and icon as strings and images set in the Inspector; changeTextTo
 * writes them into a shared text panel and copies the icon sprite to another image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeWeap : MonoBehaviour {

	public string weaponName;
	public string Atk= "0";
	public string Str= "0";
	public string Def= "0";
	public string Dex= "0";
	public string Agi= "0";
	public string rare;
	public string Attribute;
	public string disc;

	public Image itemicon;
	public Image icontochange;

	public Text t_Display;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeTextTo(){
			// Stat fields are strings defaulting to "0", so they concatenate into the panel text
			// without conversion.
			t_Display.text ="Weapon: "+ weaponName +"\nRarity: "+ rare +"    Attribute: "+ Attribute +"\nAtk: " +Atk+" Str: "+Str +" Def: "+Def +" Dex: "+Dex + " Agi: "+Agi +"\nDiscription: "+disc;
			icontochange.sprite = itemicon.sprite;
		}
}
