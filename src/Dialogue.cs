/*
 * Holds the dialogue lines, the text component that shows them and a typing speed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Dialogue : MonoBehaviour
{
    public TextMeshProUGUI textComponent;
    public string[] lines;
    public float textSpeed;

    IEnumerator TypeLine()
    {
        yield break;
    }

}
