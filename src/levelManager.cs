/*
 * Restarts the current level 6 seconds after respawnPlayer is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelManager : MonoBehaviour {
    public GameObject currentCheckpoint;
    private jackControl jackCtrl;
    public Image bgImage;

	// Use this for initialization
	public void Start () {
        jackCtrl = FindObjectOfType<jackControl>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void respawnPlayer()
    {
        StartCoroutine(respawnDelay());
    }

    IEnumerator respawnDelay()
    {
        yield return new WaitForSeconds(6);
        // Reloading the active scene's own build index resets every object in the level.
        Application.LoadLevel(SceneManager.GetActiveScene().buildIndex);
    }
}
