/*
 * Menu button handlers that load the first level or the start screen by scene name, or quit the
 * application.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void startGame()
    {
        SceneManager.LoadScene("Level_1");
    }

    public void stopGame()
    {
        Debug.Log("QUIT");
        Application.Quit();
    }

    public void StartScreen()
    {
        SceneManager.LoadScene("StartScreen");
    }
}
