/*
 * When the object named "jack" enters this trigger, the first level1_boxTrap1 found in the scene
 * is pushed left.
 */
using UnityEngine;

public class finalTrap : MonoBehaviour {
    public level1_boxTrap1 levi;

	void Start () {
        levi = FindObjectOfType<level1_boxTrap1>();
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "jack")
        {
            levi.crashLandingKaboom();
        }
    }
}
