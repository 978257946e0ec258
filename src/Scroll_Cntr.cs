/*
 * Keeps the scroll hovering beside its parent's Slime_Default child. Awake caches the parent and
 * that child. Each time the object is enabled, a coroutine swings a vertical offset between -0.1
 * and +0.1 and moves the scroll at every step. Die removes the object.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
public class Scroll_Cntr : MonoBehaviour {
	GameObject Scroll;

	public Vector3 Scroll_Distance;
	[HideInInspector]public GameObject Slime_Default;
	[HideInInspector]public GameObject Wizard;
	Wizard_Cntr WIZARDC;

	public float Damage;
	public float Scroll_Range;

	float WaveAmount = 0;
	float WaveAmountPlus = 0.004f;
	float WaveAmountWidth = 0.1f;
	ArrayList Arr_Ani = new ArrayList();
	ArrayList arr = new ArrayList();
	Hashtable HT = new Hashtable();
	void Awake(){
		Wizard = transform.parent.gameObject;
		WIZARDC = Wizard.GetComponent<Wizard_Cntr>();
		Slime_Default = transform.parent.FindChild ("Slime_Default").gameObject;
		Scroll = gameObject;
	}
	void OnEnable() {
		StartCoroutine("IE_WaveAmount");
	}
	IEnumerator IE_WaveAmount(){
		while (true) {
			WaveAmount += WaveAmountPlus * Time.deltaTime * 100;
			if(WaveAmount > WaveAmountWidth){
				WaveAmount = WaveAmountWidth;WaveAmountPlus *= -1;
			}else if(WaveAmount < -1*WaveAmountWidth){
				WaveAmount = -1 * WaveAmountWidth;WaveAmountPlus *= -1;
			}
			// The whole offset is multiplied by the parent's x scale, so a parent at scale -1
			// mirrors the scroll both left and downward.
			transform.position = Slime_Default.transform.position + new Vector3(Scroll_Distance.x,Scroll_Distance.y + WaveAmount,0) * Wizard.transform.localScale.x;
			yield return new WaitForSeconds (0.005f);
		}
	}
	public void Die(){
		Destroy (gameObject);
	}
	IEnumerator Reload(){
		yield return new WaitForSeconds (0);
	}
}
