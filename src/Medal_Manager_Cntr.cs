/*
 * Adds dropped medals to the stored medal count and the per-stage total, with a bonus when the ad
 * buff is active, and plays coin animations sized by the drop. Two coroutines started in Start
 * keep the screen in step with the stored values. One redraws the medal and gem counts. The other
 * counts the ad buff down once per second and shows or hides its icon.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

public class Medal_Manager_Cntr : MonoBehaviour {

	private GameObject Status_Canvas;

	private GameObject Stage_Manager;
	private Stage_Cntr STC;

	private GameObject Ani_Manager;

	private GameObject Medal;
	private GameObject Gem;

	private Text TextMedalCount;
	private Text TextGemCount;

	private GameObject Ad_Medal_Buff_Time;
	private Image Image_Buff_Medal;
	private Text Text_Buff_Medal;


	/// <summary>
	/// Shared request list for Ani_Manager, reused for every coin. It is cleared before each
	/// request, then filled with the animation name, the position and the scale, in that order.
	/// </summary>
	ArrayList arr = new ArrayList();

	void Awake()
	{
		Status_Canvas = GameObject.Find("Status_Canvas");

		Stage_Manager = GameObject.Find("Stage_Manager");
		STC = Stage_Manager.GetComponent<Stage_Cntr>();

		Ani_Manager = GameObject.Find("Ani_Manager");

		Medal = GameObject.Find("Medal").gameObject;
		Gem = GameObject.Find("Gem").gameObject;

		TextMedalCount = Medal.transform.FindChild("Text_Count").GetComponent<Text>();
		TextGemCount = Gem.transform.FindChild("Text_Count").GetComponent<Text>();

		// Transform.Find also finds inactive children, so the buff panel is found even if it
		// starts hidden; GameObject.Find above only finds active objects.
		Ad_Medal_Buff_Time = Status_Canvas.transform.Find("Ad_Medal_Buff").gameObject;
		Image_Buff_Medal = Ad_Medal_Buff_Time.transform.FindChild("Image_Buff_Medal").GetComponent<Image>();
		Text_Buff_Medal = Ad_Medal_Buff_Time.transform.FindChild("Text_Buff_Medal").GetComponent<Text>();
	}

	void Start()
	{
		StartCoroutine("IE_MedalCount");
		StartCoroutine("IE_Ad_Medal_Buff_Time"); 

		// Shows the buff multiplier before the first coroutine tick.
		Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
	}

	IEnumerator IE_Ad_Medal_Buff_Time()
	{
		while(true)
		{
			// Runs every second even when the timer is already zero, so the stored value keeps
			// falling below zero. Enemy_God_Time only counts down while the stage status is
			// "Doing" or "Boss".
			ObscuredPrefs.SetInt("Ad_Medal_Buff_Time",ObscuredPrefs.GetInt("Ad_Medal_Buff_Time")-1);
			if(STC.StageStatus.Equals("Doing") || STC.StageStatus.Equals("Boss"))
			{
				ObscuredPrefs.SetInt("Enemy_God_Time",ObscuredPrefs.GetInt("Enemy_God_Time")-1);
			}

			if(ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 0)
			{
				Ad_Medal_Buff_Time.SetActive(true);
				// Above 100 seconds left the icon is fully opaque, otherwise half. A zero-duration
				// DOFade applies the alpha at once.
				if(ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 100)
				{
					Image_Buff_Medal.DOFade(1f,0);
					Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
				}
				else
				{
					Image_Buff_Medal.DOFade(0.5f,0);
					Text_Buff_Medal.text = "X " + ObscuredPrefs.GetInt("Ad_Medal_Buff_Power");
				}
			}
			else
			{
				Ad_Medal_Buff_Time.SetActive(false);
			}

			yield return new WaitForSeconds(1f);
		}
	}

	IEnumerator IE_MedalCount()
	{
		while(true)
		{
			// Redraws from the stored counts every 0.5 s, so changes made elsewhere show up within
			// half a second.
			TextMedalCount.text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Medal_Count"));
			TextGemCount.text = Common.ChangeToMoney(ObscuredPrefs.GetInt("Gem_Count"));

			yield return new WaitForSeconds(0.5f);
		}
	}

	// 메달 획득시
	public void MedalDrop(Hashtable HT_Medal)
    {
		// HT_Medal must hold a boxed int under "Amount" and a Vector3 under "Position", or these
		// casts throw.
		int Amount = (int)HT_Medal["Amount"];
		Vector3 TagPos = (Vector3)HT_Medal["Position"];

        //  메달 데이터 Store에 계산
        if (ObscuredPrefs.GetInt("Medal_Count") < 99999999)
        {
			// Example with Amount 50, Buff_Medal 3 and buff power 2: 50 + round(3*0.1*50) = 65,
			// plus 2*50 = 165 added. The same sum goes to the stored count and to
			// StageMedalAmount.
			if(ObscuredPrefs.GetInt("Ad_Medal_Buff_Time") > 0)
			{
				ObscuredPrefs.SetInt("Medal_Count", 
					ObscuredPrefs.GetInt("Medal_Count") 
					+ Amount
					+ Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal")*0.1f*Amount) 
					+ ObscuredPrefs.GetInt("Ad_Medal_Buff_Power") * Amount );

				Data_Manager_Cntr.StageMedalAmount += Amount
					+ Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal")*0.1f*Amount) 
					+ ObscuredPrefs.GetInt("Ad_Medal_Buff_Power") * Amount ;
			}else{
				ObscuredPrefs.SetInt("Medal_Count", 
					ObscuredPrefs.GetInt("Medal_Count") 
					+ Amount
					+ Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal")*0.1f*Amount) );

				Data_Manager_Cntr.StageMedalAmount += Amount 
					+ Mathf.RoundToInt(ObscuredPrefs.GetInt("Buff_Medal")*0.1f*Amount) ;
			}
        }

		// 이펙트 옵션이 On일때만
		if(ObscuredPrefs.GetInt("EffectDown") < 1)
		{
	        // Splits the raw Amount, not the buffed one, into coins by decimal digit. With 23456
	        // that gives 0 large gold, 2 small gold, 3 large silver, 4 small silver, 5 large
	        // bronze and 6 small bronze.
	        for(int i=0; i < Amount/100000; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalGold");
				arr.Add(TagPos);
				arr.Add(new Vector3(1f, 1f, 1f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			// Keeps only the lower digits for the next, smaller coin tier.
			Amount = Amount%100000;

			for(int i=0; i < Amount/10000; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalGold");
				arr.Add(TagPos);
				arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			Amount = Amount%10000;

			for(int i=0; i < Amount/1000; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalSilver");
				arr.Add(TagPos);
				arr.Add(new Vector3(1f, 1f, 1f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			Amount = Amount%1000;

			for(int i=0; i < Amount/100; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalSilver");
				arr.Add(TagPos);
				arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			Amount = Amount%100;

			for(int i=0; i < Amount/10; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalBronz");
				arr.Add(TagPos);
				arr.Add(new Vector3(1f, 1f, 1f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
			Amount = Amount%10;

			for(int i=0; i < Amount/1; i++ ){
				// Medal 
				arr.Clear();
				arr.Add("Ani_MedalBronz");
				arr.Add(TagPos);
				arr.Add(new Vector3(0.5f, 0.5f, 0.5f));
				Ani_Manager.SendMessage("CallAni", arr);
			}
		}
    }
}
