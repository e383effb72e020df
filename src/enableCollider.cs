using UnityEngine;

/// <summary>
/// Same as enableCollide1: the collider stays off until startTrap is called.
/// </summary>
public class enableCollider : MonoBehaviour {
    private BoxCollider2D box2d;

	// Use this for initialization
	void Start () {
        box2d = gameObject.GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Switching the box collider on makes the object solid from then on.
    /// </summary>
    public void startTrap()
    {
        Debug.Log("start");
        box2d.enabled = true;
    }
}
