/*
 * Shows floating damage numbers on the world canvas. CallDamageValue starts a coroutine that takes
 * a pooled or newly loaded text object for the given type, writes the rounded damage, and tweens
 * it upward for half a second. The coroutine then hands the object to UncallBullet, which hides it
 * and pushes it back onto that type's stack. Each of the four types ("normal", "slime", "bot",
 * "skill") has its own prefab and stack, so objects are only reused within their own type.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Damge_Value_Manager_Cntr : MonoBehaviour {

	private Transform World_Canvas_Transform;
	
	/// <summary>
	/// Grows by one for every shown number and is never reset, so each label gets a higher sibling
	/// index than the one before it.
	/// </summary>
	private int SiblingIndex;

    private static Dictionary<string, int> dicSample;

    private static Dictionary<string, int> dicSampleSecond;

    /// <summary>
    /// One free list per type. Objects are popped when shown and pushed back by UncallBullet, so a
    /// stack only holds inactive objects.
    /// </summary>
    private Stack<GameObject> StackDamageValue_Normal = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Slime = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Bot = new Stack<GameObject>();
    private Stack<GameObject> StackDamageValue_Skill = new Stack<GameObject>();

    void Awake () {
		World_Canvas_Transform = GameObject.Find("World_Canvas").transform;
	}
	
	/// <summary>
	/// The list holds a type string, the damage as a boxed float, the position as a Vector3 and an
	/// optional int font size. Starting by name lets several numbers animate at once, each in its
	/// own coroutine.
	/// </summary>
	public void CallDamageValue (ArrayList arrCallDamageValue) {
        StartCoroutine("IE_CallDamageValue", arrCallDamageValue);
    }

    private IEnumerator IE_CallDamageValue (ArrayList arrCallDamageValue)
    {
        string Type = (string)arrCallDamageValue[0];        
        // Unboxing needs an actual float, so a boxed int or double throws. Rounding and then
        // storing as float makes ToString print no fraction: 12.6 shows as 13.
        float Damage = Mathf.RoundToInt((float)arrCallDamageValue[1]);
        Vector3 Position = (Vector3)arrCallDamageValue[2];
        // Size stays 0 when no fourth entry is given, and each branch below turns that into font
        // size 15.
        int Size = 0;
        if (arrCallDamageValue.Count > 3)
            Size = (int)arrCallDamageValue[3];
        

        ArrayList arrUnCallDamageValue = new ArrayList();


        GameObject DamageValue;
        switch (Type)
        {
            case "normal":
                // A new object is loaded only when the pool is empty. A reused object keeps its
                // old text and size until they are overwritten below.
                if (StackDamageValue_Normal.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Normal_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Normal.Pop();

                DamageValue.transform.SetParent(World_Canvas_Transform);
                DamageValue.GetComponent<Text>().text = Damage.ToString();
                DamageValue.transform.position = Position + new Vector3(0f, 0f, 0f);

                if (Size != 0)
                    DamageValue.GetComponent<Text>().fontSize = Size;
                else
                    DamageValue.GetComponent<Text>().fontSize = 15;

                // Setting the index before activation keeps newer numbers later in the canvas
                // hierarchy, so they draw over older ones.
                DamageValue.transform.SetSiblingIndex(SiblingIndex);
                SiblingIndex++;

                DamageValue.SetActive(true);

                // The tween and the wait both last 0.5 seconds, so the object returns to the pool
                // just as the move ends.
                DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0f), 0.5f).SetEase(Ease.OutExpo);

                yield return new WaitForSeconds(0.5f);

                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);

                // The list is local to this coroutine, so parallel calls do not overwrite each
                // other's entries.
                UncallBullet(arrUnCallDamageValue);

                break;

            case "slime":
                
                if (StackDamageValue_Slime.Count < 1)
                    DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Slime_Damage_Value")) as GameObject;
                else
                    DamageValue = StackDamageValue_Slime.Pop();

                DamageValue.transform.SetParent(World_Canvas_Transform);
                DamageValue.GetComponent<Text>().text = Damage.ToString();
                DamageValue.transform.position = Position + new Vector3(0f, 0f, 0f);

                if (Size != 0)
                    DamageValue.GetComponent<Text>().fontSize = Size;
                else
                    DamageValue.GetComponent<Text>().fontSize = 15;

                DamageValue.transform.SetSiblingIndex(SiblingIndex);
                SiblingIndex++;

                DamageValue.SetActive(true);

                DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0f), 0.5f).SetEase(Ease.OutExpo);

                yield return new WaitForSeconds(0.5f);

                arrUnCallDamageValue.Clear();
                arrUnCallDamageValue.Add(Type);
                arrUnCallDamageValue.Add(DamageValue);

                UncallBullet(arrUnCallDamageValue);

                break;
            case "bot":

                // When "EffectDown" is 1 or more, bot and skill numbers are skipped entirely and
                // no object is taken from the pool.
                if (ObscuredPrefs.GetInt("EffectDown") < 1)
                {
                    if (StackDamageValue_Bot.Count < 1)
                        DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Bot_Damage_Value")) as GameObject;
                    else
                        DamageValue = StackDamageValue_Bot.Pop();

                    

                    DamageValue.transform.SetParent(World_Canvas_Transform);
                    DamageValue.GetComponent<Text>().text = (Damage).ToString();
                    DamageValue.transform.position = Position;

                    if (Size != 0)
                        DamageValue.GetComponent<Text>().fontSize = Size;
                    else
                        DamageValue.GetComponent<Text>().fontSize = 15;

                    DamageValue.transform.SetSiblingIndex(SiblingIndex);
                    SiblingIndex++;

                    DamageValue.SetActive(true);

                    DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0f), 0.5f).SetEase(Ease.OutExpo);

                    yield return new WaitForSeconds(0.5f);

                    arrUnCallDamageValue.Clear();
                    arrUnCallDamageValue.Add(Type);
                    arrUnCallDamageValue.Add(DamageValue);

                    UncallBullet(arrUnCallDamageValue);
                }
                break;
            case "skill":

                if (ObscuredPrefs.GetInt("EffectDown") < 1)
                {
                    if (StackDamageValue_Skill.Count < 1)
                        DamageValue = Instantiate(Resources.Load("Prefab/UI/Damage_Value/Skill_Damage_Value")) as GameObject;
                    else
                        DamageValue = StackDamageValue_Skill.Pop();

                    DamageValue.transform.SetParent(World_Canvas_Transform);
                    DamageValue.GetComponent<Text>().text = (Damage).ToString();
                    DamageValue.transform.position = Position;
                    if (Size != 0)
                        DamageValue.GetComponent<Text>().fontSize = Size;
                    else
                        DamageValue.GetComponent<Text>().fontSize = 15;

                    DamageValue.transform.SetSiblingIndex(SiblingIndex);
                    SiblingIndex++;

                    DamageValue.SetActive(true);

                    DamageValue.transform.DOMove(Position + new Vector3(0f, 2f, 0f), 0.5f).SetEase(Ease.OutExpo);

                    yield return new WaitForSeconds(0.5f);

                    arrUnCallDamageValue.Clear();
                    arrUnCallDamageValue.Add(Type);
                    arrUnCallDamageValue.Add(DamageValue);

                    UncallBullet(arrUnCallDamageValue);
                }
                break;
        }

        // Any other type string falls through the switch without showing anything.
        yield return new WaitForSeconds(0f);
    }

    /// <summary>
    /// Expects a list of [type, object], then hides the object and pushes it onto the stack for its
    /// type. An unknown type leaves the object active and outside every pool.
    /// </summary>
    public void UncallBullet(ArrayList arrUnCallDamageValue)
    {
        string Type = (string)arrUnCallDamageValue[0];
        GameObject DamageValue = (GameObject)arrUnCallDamageValue[1];

        

        switch (Type)
        {
            case "normal":

                DamageValue.SetActive(false);
                StackDamageValue_Normal.Push(DamageValue);
                break;

            case "slime":

                DamageValue.SetActive(false);
                StackDamageValue_Slime.Push(DamageValue);
                break;
            case "bot":
                DamageValue.SetActive(false);
                StackDamageValue_Bot.Push(DamageValue);
                break;
            case "skill":
                DamageValue.SetActive(false);
                StackDamageValue_Skill.Push(DamageValue);
                break;
        }
    }
}
