/*
 * Holds a player script reference, a static paused flag shared by all instances, and the pause
 * panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    public MonoBehaviour PlayerMovement;
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUi;
}
