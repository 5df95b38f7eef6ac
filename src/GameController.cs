/*
 * Fades the shared music source's volume linearly to silence over a given time, one step per
 * frame, and then stops it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using TMPro;

public class GameController : MonoBehaviour
{
    public IEnumerator stopMusic(float duration)
    {
        float time = 0;
        while (time < duration)
        {
            // Volume falls from 1 toward 0, so with a duration of 2 it is 0.5 at time 1.
            AudioManager.Instance.musicSource.volume = Mathf.Lerp(1, 0, time/duration);
            time += Time.deltaTime;
            yield return null;
        }

        AudioManager.Instance.musicSource.Stop();

    }

    public void ScoreIncrease()
    {

    }
}
