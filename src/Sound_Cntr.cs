/*
 * Destroys its own GameObject once a given delay, such as a clip's length, has passed.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class Sound_Cntr : MonoBehaviour
{

  public void PlayAndDestroy(float Clip_Length)
  {
    StartCoroutine("IE_PlayAndDestroy", Clip_Length);
  }

  private IEnumerator IE_PlayAndDestroy(float Clip_Length)
  {
    yield return new WaitForSeconds(Clip_Length);

    Destroy(gameObject);
  }
}
