/*
 * Every 0.1 seconds, reports to the object two levels up (the parent's parent) whether an enemy
 * trigger or shield collider was inside this trigger. The flag is reset to "N" and then, during
 * the wait, any OnTriggerStay2D hit sets it back to "Y" before the result is sent as
 * Set_EnemyNear.
 */
using UnityEngine;
using System.Collections;

public class EnemyCheckTrigger_Cntr : MonoBehaviour
{
    GameObject Slime_Default;
    string CheckEnemyNearBy = "N";

    void Awake()
    {
        Slime_Default = transform.parent.gameObject;
    }

    void Start()
    {
        StartCoroutine("CheckEnemyNear");
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.tag.Equals("Enemy_Trigger") || col.tag.Equals("Enemy_Shield"))
        {
            CheckEnemyNearBy = "Y";
        }
    }

    IEnumerator CheckEnemyNear()
    {
        while (true)
        {
            CheckEnemyNearBy = "N";
            yield return new WaitForSeconds(0.1f);
            Slime_Default.transform.parent.gameObject.SendMessage("Set_EnemyNear", CheckEnemyNearBy);
        }
    }

}
