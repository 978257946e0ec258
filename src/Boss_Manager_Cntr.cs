/*
 * Shows a boss health bar split into stacked lines and drains it as damage arrives, and runs the
 * boss death sequence. CallBoss asks the enemy manager to spawn the boss, reads its Enemy_Class,
 * sizes the lines and shows the bar. Boss_Hurt only adds to a pending damage total. The
 * IE_EnemyBossLifeCheck coroutine bleeds that total into the slider, moving to the next line and
 * recolouring it when the current one runs out. CallBoss must run before any damage arrives, since
 * the coroutine and labels read EC.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Boss_Manager_Cntr : MonoBehaviour
{
	GameObject Status_Canvas;
	GameObject Manager;
	GameObject Sound_Manager;
		[HideInInspector]
	GameObject Enemy_Manager;
		[HideInInspector]
	GameObject Stage_Manager;
	Enemy_Ground EGC;
	Enemy_Class EC;
	Camera_Cntr CC;
	GameObject Main_Camera;
	public Sprite BossLife_Gray;
	public Sprite BossLife_Blue;
	public Sprite BossLife_Red;
	public Sprite BossLife_Green;
	public Sprite BossLife_Purple;
	public Sprite BossLife_Yellow;
	GameObject Enemy_Boss;
	GameObject BossLife;
	Slider Lifebar;
	GameObject Text_Title;
	GameObject Text_Life;
	GameObject Text_TotalLifeLine;
	/// <summary>
	/// Holds "Y" while the drain coroutine runs and "N" otherwise, so repeated hits do not start a
	/// second copy.
	/// </summary>
	string Coroutine_Doing_YN = "N";
	/// <summary>
	/// Damage received but not yet taken off the slider.
	/// </summary>
	float TotalDamage;
	float LifePerOneLine;
	int TotalLifeLine;

	/// <summary>
	/// Shared payloads for SendMessage calls; each use clears them first.
	/// </summary>
	System.Collections.Hashtable HT = new System.Collections.Hashtable();
	ArrayList arr = new ArrayList();
	GameObject Lang_Manager;
	Lang_Manager LC;

	/// <summary>
	/// Every lookup is by name, and a missing object or child makes the following member access
	/// throw a NullReferenceException.
	/// </summary>
	void Awake()
	{		
		Lang_Manager = GameObject.Find("Lang_Manager").gameObject;
		LC = Lang_Manager.GetComponent<Lang_Manager>();
		Status_Canvas = GameObject.Find ("Status_Canvas");
		Manager = GameObject.Find ("Manager");
		Stage_Manager = Manager.transform.FindChild("Stage_Manager").gameObject;
		Enemy_Manager = Manager.transform.FindChild ("Enemy_Manager").gameObject;
		Sound_Manager = Manager.transform.FindChild ("Sound_Manager").gameObject;
		Main_Camera = GameObject.Find ("Main_Camera");
		CC = Main_Camera.GetComponent<Camera_Cntr> ();

		BossLife = Status_Canvas.transform.FindChild ("BossLife").gameObject;
		Lifebar = BossLife.transform.FindChild ("Lifebar").GetComponent<Slider> ();
		Text_Title = BossLife.transform.FindChild ("Text_Title").gameObject;
		Text_Life = BossLife.transform.FindChild ("Text_Life").gameObject;
		Text_TotalLifeLine = BossLife.transform.FindChild ("Text_TotalLifeLine").gameObject;
	}

	void Start ()
	{
		BossLife.SetActive (false);
	}

	IEnumerator IE_EnemyBossLifeCheck()
	{
		SetBossLifeSlider ();

		while (true)
		{
			// WaitForSeconds resumes no sooner than the next frame, so in practice this loop runs
			// once per frame.
			yield return new WaitForSeconds(0.001f);

			if (TotalDamage > 0)
			{
				SetBossLifeSlider ();

			// The step is (int)(TotalDamage / 100) + 1, so a bigger backlog drains faster: 250
			// pending gives a step of 3, and 40 pending gives 1.
			if (Lifebar.value < (int)(TotalDamage / 100) + 1)
			{
				if (TotalLifeLine-1 > 0)
				{
					TotalLifeLine -= 1;
					// The finished line's leftover is carried onto the next one: with 90 per line
					// and 2 left over, the new line shows 92 of 92.
					Lifebar.maxValue = LifePerOneLine + Lifebar.value;
					Lifebar.value = Lifebar.maxValue;
					SetBossLifeSliderColor (TotalLifeLine);
				}
				else
				{
					Lifebar.value = 0;
					SetBossLifeSlider ();
					StopCoroutine("IE_EnemyBossLifeCheck");
					BossLife.SetActive (false);
				}
			}
			else
			{
				Lifebar.value = Lifebar.value - ((int)(TotalDamage / 100) + 1);
				TotalDamage = TotalDamage - ((int)(TotalDamage / 100) + 1);
			}

			}
			else if (TotalDamage <= 0)
			{
				// Resetting the flag lets the next Boss_Hurt restart the drain.
				Coroutine_Doing_YN = "N";
				StopCoroutine("IE_EnemyBossLifeCheck");
			}
		}
	}

	public void SetBossLifeSliderColor(int LineNumber)
	{
		int i = (int)(LineNumber % 5);
		switch (i)
		{
		case 4:
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Blue;
			Lifebar.transform.FindChild ("Fill Area").FindChild ("Fill").gameObject.GetComponent<Image> ().sprite = BossLife_Purple;
			break;
		case 3:
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Green;
			Lifebar.transform.FindChild ("Fill Area").FindChild ("Fill").gameObject.GetComponent<Image> ().sprite = BossLife_Blue;
			break;
		case 2:
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Yellow;
			Lifebar.transform.FindChild ("Fill Area").FindChild ("Fill").gameObject.GetComponent<Image> ().sprite = BossLife_Green;
			break;
		case 1:
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Red;
			Lifebar.transform.FindChild ("Fill Area").FindChild ("Fill").gameObject.GetComponent<Image> ().sprite = BossLife_Yellow;
			break;
		case 0:
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Purple;
			Lifebar.transform.FindChild ("Fill Area").FindChild ("Fill").gameObject.GetComponent<Image> ().sprite = BossLife_Red;
			break;
		}	
		if (LineNumber.Equals (0))
		{
			Lifebar.transform.FindChild ("Background").gameObject.GetComponent<Image> ().sprite = BossLife_Gray;
		}		
	}

	public  IEnumerator IE_Boss_Die()
	{
		AllEnemyDIe ();
		// WaitForSeconds counts scaled time, so at 0.1 the 0.5 s wait lasts about 5 real seconds
		// before normal speed returns.
		Time.timeScale = 0.1F;
		HT.Clear ();
		HT.Add ("Object", Enemy_Boss);
		HT.Add ("Time", 0.2F);
		HT.Add ("Size", 5F);
		HT.Add ("Type", string.Empty);
		CC.TargetZoom (HT);
		yield return new WaitForSeconds (0.5F);
		Time.timeScale = 1F;
		Stage_Manager.SendMessage ("MissionCompleted");		
	}

	/// <summary>
	/// SendMessage requires a receiver by default, so Unity logs an error for any tagged object
	/// without a Die method.
	/// </summary>
	public  void AllEnemyDIe()
	{
		GameObject[] Enemys = GameObject.FindGameObjectsWithTag("Enemy");
		for (int i = 0; i < Enemys.Length; i++)
		{
			Enemys[i].gameObject.SendMessage("Die");
		}
	}

	public  void SetBossLifeSlider()
	{
		Text_Title.GetComponent<Text>().text = "LV " + EC.Level.ToString() + " " + LC.GetText(EC.Enemy_Name);
		// Counts the lines left after the one on screen, so "x 0" means the last line.
		Text_TotalLifeLine.GetComponent<Text>().text = "x " + (TotalLifeLine-1).ToString();
		
		if (EC.HP < 0)
		{
			Text_Life.GetComponent<Text>().text = "0  /  " + ((int)EC.HP_Max).ToString();
		}
		else
		{
			Text_Life.GetComponent<Text>().text = ((int)EC.HP).ToString() + "  /  " + ((int)EC.HP_Max).ToString();
		}

		SetBossLifeSliderColor(TotalLifeLine-1);
	}

	public void Boss_Hurt(float damage)
	{
		TotalDamage = TotalDamage + damage;
		
		if (Coroutine_Doing_YN.Equals("N"))
		{
			Coroutine_Doing_YN = "Y";
			StartCoroutine("IE_EnemyBossLifeCheck");
		}
	}

	public void CallBoss(int Stage)
	{
		// Level is stage × 10, and scale is 2 + stage × 0.01, capped at 10 from stage 800 up.
		int Level = ObscuredPrefs.GetInt ("Selected_Stage")*10;		

		float BossScale = 2 + (ObscuredPrefs.GetInt ("Selected_Stage")*0.01F );

		if (BossScale>10)
		{
			BossScale = 10;
		}
		
		// The remainder maps stages onto 1–23, with 0 turned into 23: stage 46 gives 23 and stage
		// 60 gives 14. From stage 50 on, 2000 is added, so stage 60 requests type 2014.
		int i_Stage = ObscuredPrefs.GetInt ("Selected_Stage") % 23; 
		
		if (i_Stage.Equals(0))
		{
			i_Stage = 23;
		}
		
		int i = i_Stage + 1000;
		int i_500 = i_Stage + 2000;
		
		int Type = 0;
		
		if (ObscuredPrefs.GetInt ("Selected_Stage") < 50)
		{
			Type = i_Stage;
		}
		else
		{
			Type = i_500;
		}
		
		HT.Clear();
		HT.Add("Type", Type); 
		// The int overload excludes the upper bound, so the start point is 1 to 10.
		HT.Add("StartPoint", Random.RandomRange(1,11)); 
		HT.Add("Scale", BossScale); 
		HT.Add("Level", Level); 
		HT.Add("Name", "Enemy_Boss"); 
		Enemy_Manager.SendMessage("CallEnemy",HT);

		// SendMessage runs CallEnemy synchronously, so the spawned object can be looked up at
		// once.
		Enemy_Boss = GameObject.Find ("Enemy_Boss").transform.FindChild("Enemy").gameObject;
		if (Enemy_Boss != null)
		{
			BossLife.SetActive (true);
			EC = Enemy_Boss.GetComponent<Enemy_Class>();
			// One line per 100 HP, plus one: HP_Max 450 gives 5 lines of 90 each.
			TotalLifeLine = (int)(EC.HP_Max / 100)+1;
			Text_TotalLifeLine.GetComponent<Text>().text = "x " + TotalLifeLine.ToString();

			LifePerOneLine = EC.HP_Max / TotalLifeLine;
			Lifebar.maxValue = LifePerOneLine;
			Lifebar.value = LifePerOneLine;
			StartCoroutine ("IE_EnemyBossLifeCheck");
		}

		arr.Clear ();
		arr.Add ("Sound_Horn");
		Sound_Manager.SendMessage ("CallClip", arr);
	}
}
