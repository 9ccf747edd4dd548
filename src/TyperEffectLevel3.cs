/*
 * Appends message to the Text one character at a time from a coroutine started in Start, waiting
 * letterPause seconds after each character.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TyperEffectLevel3 : MonoBehaviour
{
    public Text AllText;
    public string message;
    public float letterPause;

    void Start()
    {
        StartCoroutine(TypeText());
    }

    IEnumerator TypeText()
    {
        foreach (char alphabet in message.ToCharArray())
        {
            AllText.text += alphabet;
            yield return new WaitForSeconds(letterPause);
        }
    }
}
