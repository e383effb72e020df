/*
 * Button handlers for the menu scene: startGame loads the next scene in the build order and
 * quitGame exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene2 : MonoBehaviour {
    public Button button1;
    public Button button2;

    public void startGame()
    {
        Application.LoadLevel(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void quitGame()
    {
        Application.Quit();
    }

}
