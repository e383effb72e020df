using UnityEngine;

/// <summary>
/// Sprite shown when the player dies; the renderer is expected to start disabled in the scene.
/// </summary>
public class deathHaha : MonoBehaviour {
    SpriteRenderer rend;

	// Use this for initialization
	void Start () {
        rend = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Only ever turns the sprite on; nothing here hides it again, which relies on the scene
    /// reloading after death.
    /// </summary>
    public void startDeath()
    {
        rend.enabled = true;
    }

}
