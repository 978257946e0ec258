/*
 * Bobs the object up and down by adding a vertical offset that swings between -0.1 and 0.1 while
 * the coroutine runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Weapon_Wave_Cntr : MonoBehaviour
{
    float WaveAmount;
    float WaveAmountPlus = 0.004f;
    float WaveAmountWidth = 0.1f;

    void OnEnable()
    {
        StartCoroutine("IE_WaveAmount");
    }

    IEnumerator IE_WaveAmount()
    {
        // A random 0 to 1 second start delay keeps several objects out of step.
        yield return new WaitForSeconds(Random.RandomRange(0f, 1f));
        while (true)
        {
            // At deltaTime 0.016 the step is 0.0064, so about 16 steps go from 0 to the 0.1 limit,
            // where the sign flips.
            WaveAmount = WaveAmount + WaveAmountPlus * Time.deltaTime * 100;
            if (WaveAmount > WaveAmountWidth)
            {
                WaveAmount = WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }
            else
            if (WaveAmount < -1 * WaveAmountWidth)
            {
                WaveAmount = -1 * WaveAmountWidth;
                WaveAmountPlus = WaveAmountPlus * -1;
            }

            // The offset builds up: each step moves the object by at most 0.002.
            transform.position += new Vector3(0, WaveAmount * .02f, 0);

            yield return new WaitForSeconds(.005f);
        }
    }
}
