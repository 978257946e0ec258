/*
 * Replaces the text of the Text component on the same GameObject with the given string.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class TextToDisplayOnTheScreenshot : MonoBehaviour
    {
        public void SetTextToDisplayOnTheScreenshot(string text)
        {
            GetComponent<Text>().text = text;
        }
    }
}
