/*
 * Keeps one tagged music object across scene loads; a duplicate found on Awake is destroyed.
 */
using UnityEngine;

public class gogopowerranger : MonoBehaviour {

    void Awake()
    {
        GameObject[] musicHandler = GameObject.FindGameObjectsWithTag("BIG BRO SAM");

        if (musicHandler.Length > 1)
        {
            // Destroy takes effect at the end of the frame, so the next line still runs for the
            // duplicate.
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }
}
