/*
 * Makes the object blink by fading its alpha in a loop on each enable, and restores full opacity
 * when Stop is called. Image, SpriteRenderer and Text are each handled if present.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Twinkle_Cntr : MonoBehaviour
{
    public float Twinkle_Delay;

    void OnEnable()
    {
        // Started by name so that Stop can end it by the same name.
        StartCoroutine("IE_Hand_Ani");
    }

    public void Stop()
    {
        StopCoroutine("IE_Hand_Ani");
        if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
        {
            // A duration of 0 sets the alpha to 1 at once.
            this.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, 0);
        }
        if (this.gameObject.GetComponent<SpriteRenderer>() != null)
        {
            this.gameObject.GetComponent<SpriteRenderer>().DOFade(1, 0);
        }
        if (this.gameObject.GetComponent<UnityEngine.UI.Text>() != null)
        {
            this.gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(1, 0);
        }
    }
    IEnumerator IE_Hand_Ani()
    {
        while (true)
        {
            // Image일 경우
            if (this.gameObject.GetComponent<UnityEngine.UI.Image>() != null)
            {
                // Each component that is present fades out and then in, taking twice
                // Twinkle_Delay. With delay 0.5 and both Image and Text present, one loop lasts 2
                // seconds.
                this.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(0, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
                this.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            if (this.gameObject.GetComponent<SpriteRenderer>() != null)
            {
                this.gameObject.GetComponent<SpriteRenderer>().DOFade(0, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
                this.gameObject.GetComponent<SpriteRenderer>().DOFade(1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            if (this.gameObject.GetComponent<UnityEngine.UI.Text>() != null)
            {
                this.gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(0, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
                this.gameObject.GetComponent<UnityEngine.UI.Text>().DOFade(1, Twinkle_Delay);
                yield return new WaitForSeconds(Twinkle_Delay);
            }

            // Yields at least one frame, so the loop does not hang when none of the three
            // components exist.
            yield return new WaitForSeconds(0f);
        }
    }
}
