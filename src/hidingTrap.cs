using UnityEngine;

/// <summary>
/// Hidden block whose sprite becomes visible the first time anything collides with it.
/// </summary>
public class hidingTrap : MonoBehaviour {

    SpriteRenderer rend;

	// Use this for initialization
	void Start () {
        rend = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        rend.enabled = true;
    }

}
