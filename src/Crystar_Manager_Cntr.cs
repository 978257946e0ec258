/*
 * Activates the first children of Crystal_Group in order: one crystal plus one more for every ten
 * stages of "Selected_Stage", capped at twelve.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Crystar_Manager_Cntr : MonoBehaviour {

    private GameObject Crystal_Group;




    void Awake()
    {
        Crystal_Group = GameObject.Find("Crystal_Group");
    }

    // Use this for initialization
    void Start () {

        // Integer division truncates before FloorToInt runs. Stage 35 gives 1 + 3 = 4 crystals;
        // stage 200 gives 21, which is capped to 12.
        int Crystal_Num = 1 + Mathf.FloorToInt(ObscuredPrefs.GetInt("Selected_Stage") / 10);
        if (Crystal_Num > 12)
            Crystal_Num = 12;

        // Crystal_Group needs at least Crystal_Num children, otherwise GetChild throws.
        for (int i = 0; i < Crystal_Num; i++) {
            Crystal_Group.transform.GetChild(i).gameObject.SetActive(true);
        }
    }
}
