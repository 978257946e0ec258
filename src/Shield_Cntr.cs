/*
 * Makes a shield that hovers beside its parent's Slime_Default child, absorbs damage and plays
 * sounds. Awake caches the parent, that child and the scene's Sound_Manager. On enable, a
 * coroutine places the shield Shield_Distance to the side with a vertical bob of ±0.1, both scaled
 * by the parent's x scale. Other objects call Defend_Enemy_Bullet for the block sound and Hurt for
 * damage, and Hurt calls Die once HP drops below zero.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
public class Shield_Cntr : MonoBehaviour {
	[HideInInspector]public GameObject Slime_Default;
	[HideInInspector]public GameObject Defender;
	GameObject Sound_Manager;
	public GameObject Shield;

	public float HP_Max = 100;
	public float HP = 100;

	public float Shield_Size;
	public float Damage;
	public float Knockback_Power;
	public float Shield_Distance;

	public AudioSource Audio;
	SpriteRenderer spriteRenderer;
	public Sprite Origin_Sprite;
	public Sprite Hurt_Sprite;

	float WaveAmount = 0;
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;
	ArrayList arr = new ArrayList();
	void Awake(){
		Shield = gameObject;
		Defender = transform.parent.gameObject;
		Slime_Default = Defender.transform.FindChild ("Slime_Default").gameObject;
		Sound_Manager = GameObject.Find("Sound_Manager");
	}
	void OnEnable() {
		StartCoroutine("IE_WaveAmount");
	}

	void Start(){
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}
	public void ChangeShieldSize(){
		// DOTween scales all axes to Shield_Size over one second.
		gameObject.transform.DOScale (Shield_Size, 1);		
	}
	IEnumerator IE_WaveAmount(){
		while (true) {
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;
			if(WaveAmount > WaveAmountWidth){
				WaveAmount = WaveAmountWidth;WaveAmountPlus *= -1;
			}else if(WaveAmount < -1*WaveAmountWidth){
				WaveAmount = -1 * WaveAmountWidth;WaveAmountPlus *= -1;
			}
			Shield.transform.position = Slime_Default.transform.position + new Vector3(Shield_Distance ,WaveAmount,0) * Defender.transform.localScale.x;
			yield return new WaitForSeconds (0.005f);
		}
	}
	public void Defend_Enemy_Bullet(){
		Audio.Play ();
	}
	public void Hurt(float Damage){
		HP -= Damage;
		// HP of exactly 0 survives: 100 HP hit for 100 stays alive, and the next hit kills.
		if(HP < 0){
			Die();
		}
	}
	IEnumerator ShowHurtSprite(){
		spriteRenderer.sprite = Hurt_Sprite;
		yield return new WaitForSeconds(0.001f);
		spriteRenderer.sprite = Origin_Sprite;
	}
	public void Die(){
		// The same list is reused for every sound request, so it is cleared first.
		arr.Clear ();
		arr.Add ("Sound_WeaponBreaking");
		Sound_Manager.SendMessage ("CallClip",arr);
		// Only a shield tagged Party also removes the scene object named Defender_Pad.
		if (transform.gameObject.tag.Equals ("Party")) {
			if (GameObject.Find ("Defender_Pad") != null) {
				Destroy (GameObject.Find ("Defender_Pad"));
			}
		}
		Destroy (gameObject);
	}
}
