/*
 * Holds a countdown's remaining seconds, a running flag and the text that displays it.
 */
using UnityEngine;
using TMPro;

public class Clock : MonoBehaviour
{
    public float timeRemaining = 4f;
    public bool timeIsRunning = true;
    public TMP_Text timeText;
}
