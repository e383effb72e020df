/*
 * Gives this box a leftward velocity of 10 units when crashLandingKaboom is called, either by
 * finalTrap or by a collision with an object tagged "jack".
 */
using UnityEngine;

public class level1_boxTrap1 : MonoBehaviour {
    private Rigidbody2D rigid2d;
    

	// Use this for initialization
	void Start () {
        rigid2d = GetComponent<Rigidbody2D>();
        
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.tag == "jack")
        {
            crashLandingKaboom();
        }
    }

    public void crashLandingKaboom()
    {
        // Only the x velocity is replaced; vertical motion such as falling is kept.
        rigid2d.velocity = new Vector2(-10, rigid2d.velocity.y);
    }

}
