/*
 * Draws short-lived bullet tracer lines from two stacks of reusable line objects, one for the
 * gunner and one for enemies. CallLine starts a coroutine that pops a pooled object, or
 * instantiates a prefab when the stack is empty. It stretches the object's LineRenderer from
 * StartPoint to EndPoint and shows it for 0.05 s. It then hands the object to UncallLine, which
 * hides it and pushes it back onto its type's stack.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class BulletLineManager_Cntr : MonoBehaviour
{
	Stack StackGunner_Gun_Line = new Stack();
	Stack StackEnemy_Gun_Line = new Stack();

	void Start()
	{
	}

	/// <summary>
	/// HT_Line needs "Type" as a string and "StartPoint" and "EndPoint" as Vector3; a boxed value
	/// of any other type fails the cast.
	/// </summary>
	public void CallLine(System.Collections.Hashtable HT_Line)
	{
		StartCoroutine ("IE_CallLine", HT_Line);
	}
	
	IEnumerator IE_CallLine(System.Collections.Hashtable HT_Line)
	{
		LineRenderer lineRenderer = GetComponent<LineRenderer>();
		
		string Type = (string)HT_Line["Type"];
		Vector3 StartPoint = (Vector3)HT_Line["StartPoint"];
		Vector3 EndPoint = (Vector3)HT_Line["EndPoint"];
		
		Hashtable HT_UnCallLine = new Hashtable();
		
		GameObject ObjectLine;
		// Any other Type draws nothing.
		switch (Type)
		{
		case "Gunner_Gun_Line":
			// When the EffectDown preference is 1 or more, gunner tracers are skipped entirely,
			// while enemy tracers are still drawn.
			if (ObscuredPrefs.GetInt ("EffectDown") < 1)
			{
				if (StackGunner_Gun_Line.Count < 1)
				{
					ObjectLine = (GameObject)Instantiate (Resources.Load ("Prefab/BulletLine/BulletLine_Common_Prefab"));
				}
				else
				{
					ObjectLine = (GameObject)StackGunner_Gun_Line.Pop();
				}							
				
				lineRenderer = ObjectLine.GetComponent<LineRenderer>();
				
				lineRenderer.SetWidth(0.1F, 0.1F);
				lineRenderer.SetColors(new Color(0.5F, 0.5F, 0.5F, 1), new Color(0.5F, 0.5F, 0.5F, 1));
				// Index 0 is the start and index 1 the end of the two-point line.
				lineRenderer.SetPosition(0, StartPoint);
				lineRenderer.SetPosition(1, EndPoint);
				lineRenderer.transform.position = StartPoint;
				lineRenderer.sortingLayerName = "Player's Bullet";
				ObjectLine.SetActive(true);
				yield return new WaitForSeconds(0.05F);
				
				HT_UnCallLine.Clear();
				HT_UnCallLine.Add("Type", "Gunner_Gun_Line");
				HT_UnCallLine.Add("ObjectLine", ObjectLine);
				UncallLine(HT_UnCallLine);
			}
		break;
		case "Enemy_Gun_Line":
			if (StackEnemy_Gun_Line.Count < 1)
			{
				ObjectLine = (GameObject)Instantiate (Resources.Load ("Prefab/BulletLine/BulletLine_Common_Enemy"));
			}
			else
			{
				ObjectLine = (GameObject)StackEnemy_Gun_Line.Pop();
			}							
			
			lineRenderer = ObjectLine.GetComponent<LineRenderer>();
			
			lineRenderer.SetWidth(0.1F, 0.1F);
			lineRenderer.SetColors(new Color(0.5F, 0.5F, 0.5F, 1), new Color(0.5F, 0.5F, 0.5F, 1));
			lineRenderer.SetPosition(0, StartPoint);
			lineRenderer.SetPosition(1, EndPoint);
			lineRenderer.transform.position = StartPoint;
			lineRenderer.sortingLayerName = "Player's Bullet";
			ObjectLine.SetActive(true);
			yield return new WaitForSeconds(0.05F);
			
			HT_UnCallLine.Clear();
			HT_UnCallLine.Add("Type", "Enemy_Gun_Line");
			HT_UnCallLine.Add("ObjectLine", ObjectLine);
			UncallLine(HT_UnCallLine);
		break;
		}			
		
	}
	
	public void UncallLine(Hashtable HT_UnCallLine)
	{
		GameObject ObjectLine = (GameObject)HT_UnCallLine["ObjectLine"];
		
		// An unknown Type does nothing, so the object is neither hidden nor returned to a stack.
		switch (HT_UnCallLine["Type"].ToString())
		{
		case "Gunner_Gun_Line":
				ObjectLine.SetActive(false);
				StackGunner_Gun_Line.Push(ObjectLine);	
		break;
		case "Enemy_Gun_Line":
				ObjectLine.SetActive(false);
				StackEnemy_Gun_Line.Push(ObjectLine);	
		break;
		}		
	}
	
}
