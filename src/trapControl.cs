/*
 * Drops a trap when the object named "jack" touches it, and removes the trap when it hits the
 * object named "horizontal boundary".
 */
using UnityEngine;

public class trapControl : MonoBehaviour {
    private Rigidbody2D rigid2d;
    private BoxCollider2D boxCollider;

	void Start () {
        rigid2d = GetComponent<Rigidbody2D>();
	}
	
	void OnCollisionEnter2D(Collision2D other) {
		if (other.gameObject.name == "jack") {
            rigid2d.isKinematic = false;
            // A gravity scale of 5 makes the trap fall five times faster than normal gravity.
            rigid2d.gravityScale = 5;
        }
        if(other.gameObject.name == "horizontal boundary") {
            Destroy(this.gameObject);
        }
	}
}
