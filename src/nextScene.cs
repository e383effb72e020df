/*
 * Loads the next scene in the build order when the object named "jack" enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class nextScene : MonoBehaviour {

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "jack")
        {
            Application.LoadLevel(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
	
}
