/*
 * Loads the next scene: the fixed last level when the flag is set, otherwise the level scene built
 * from the level number.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using TMPro;

public class NextLevelMover : MonoBehaviour
{
    public int levelNum;
    public bool finalLevelReached;

    public void UpdateCheckpoint()
    {
        // For example, levelNum 3 loads "Level_3".
        SceneManager.LoadScene("Level_" + levelNum);
    }

    public void FinalLevelCheck()
    {
        if (finalLevelReached)
        {
            SceneManager.LoadScene("Last_Level");
        }
        else
        {
            UpdateCheckpoint();
        }
    }
}
