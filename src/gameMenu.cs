using UnityEngine;

/// <summary>
/// paused mirrors Time.timeScale: true means 0, false means 1.
/// </summary>
public class gameMenu : MonoBehaviour {
    public bool paused;

    // Use this for initialization
    void Start () {
        paused = false;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Toggle for the pause button; a timeScale of 0 stops physics and WaitForSeconds coroutines.
    /// </summary>
    public void pauseGame()
    {
        paused = !paused;

        if (paused)
        {
            Time.timeScale = 0;
        }
        else if(paused == false)
        {
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void quitGame()
    {
        Application.Quit();
    }


}
