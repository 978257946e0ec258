/*
 * Acts as the goal wall: while the stage status is "Doing" or "Boss", each enemy collider entering
 * the trigger is handed back to Enemy_Manager and costs one heart, shown on the Heart counter.
 * Losing the last heart, or the boss reaching the wall, sends MissionFail and sets the status to
 * "Failed", which stops further handling.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Wall_Goal_Cntr : MonoBehaviour {

    //반복문 리스트 처리용
    private System.Collections.ArrayList arr = new System.Collections.ArrayList(); 

    private GameObject Stage_Manager, Enemy_Manager, Wave_Manager;
    private Stage_Cntr STM;

    [HideInInspector]
    public int Max_Heart;
    [HideInInspector]
    public int Current_Heart;

    private Text Text_Heart;

	void Awake () {

        Stage_Manager = GameObject.Find("Stage_Manager");
        STM = Stage_Manager.GetComponent<Stage_Cntr>();

        Enemy_Manager = GameObject.Find("Enemy_Manager");
        Wave_Manager = GameObject.Find("Wave_Manager");

        Max_Heart = ObscuredPrefs.GetInt("Max_Heart");
        Text_Heart = GameObject.Find("Heart").transform.FindChild("Text_Count").GetComponent<Text>();
    }

	void Start () {

        // An unset or zero stored maximum falls back to 10 hearts.
        if (Max_Heart == 0) {

            Max_Heart = 10;
        }

        Current_Heart = Max_Heart;

        Text_Heart.text = Current_Heart.ToString();
    }


    //벽 Collide Enter
    private void OnTriggerEnter2D(Collider2D Other) {

        if (STM.StageStatus == "Doing" || STM.StageStatus == "Boss") {

            if (Other.tag == "Enemy") {

                //충돌한 에너미는 부대의 탈당 처리
                arr.Clear();
                // Both values go in one ArrayList because SendMessage takes a single argument; a
                // parent named "Enemy_3" sends "3" plus the parent object.
                arr.Add(Other.transform.parent.name.Replace("Enemy_", string.Empty));
                arr.Add(Other.transform.parent.gameObject);
                Enemy_Manager.SendMessage("UncallEnemy", arr);

                //인명 차감
                Current_Heart -= 1;

                //인명 갱신
                Text_Heart.text = Current_Heart.ToString();

                //0 보다 작으면 Mission fail 처리
                if (Current_Heart < 1) {

                    if (STM.StageStatus == "Doing" || STM.StageStatus == "Boss") {

                        Stage_Manager.SendMessage("MissionFail");
                        STM.StageStatus = "Failed";
                    }
                }
            }

            if (Other != null) {

                if (Other.transform.parent.name == "Enemy_Boss") {

                    // Rechecking the status stops a second MissionFail when the boss's collision
                    // already used up the last heart above.
                    if (STM.StageStatus == "Doing" || STM.StageStatus == "Boss") {

                        Stage_Manager.SendMessage("MissionFail");
                        STM.StageStatus = "Failed";
                    }
                }
            }
        }
    }
}
