/*
 * Lets the player pass through a platform while inside the platform's trigger area, and makes the
 * platform solid again when the player leaves it. Start finds the player's box and circle
 * colliders on the object named "jack". OnTriggerEnter2D and OnTriggerExit2D then switch
 * collisions between those colliders and the platform collider.
 */
using UnityEngine;

public class collisionTrigger : MonoBehaviour {
    private BoxCollider2D playerCollider;
    private CircleCollider2D playerCollider1;

    [SerializeField]
    private BoxCollider2D platformCollider;

    [SerializeField]
    private BoxCollider2D platformTrigger;

	// Use this for initialization
	void Start () {
        playerCollider = GameObject.Find("jack").GetComponent<BoxCollider2D>();
        playerCollider1 = GameObject.Find("jack").GetComponent<CircleCollider2D>();

        // Keeps the platform's own solid collider and trigger collider from interacting with each
        // other.
        Physics2D.IgnoreCollision(platformCollider, platformTrigger, true);
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "jack")
        {
            Physics2D.IgnoreCollision(platformCollider, playerCollider1, true);
            Physics2D.IgnoreCollision(platformCollider, playerCollider, true);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.name == "jack")
        {
            // By the end of this handler, both player colliders collide with the platform again.
            Physics2D.IgnoreCollision(platformCollider, playerCollider1, false);
            Physics2D.IgnoreCollision(platformCollider, playerCollider, true);
        }

        if (other.gameObject.name == "jack")
        {
            Physics2D.IgnoreCollision(platformCollider, playerCollider, false);
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.name == "jack")
        {
            Debug.Log("Hit");
        }
    }
}
