/*
 * Drops a floor tile when dropFloor is called, and destroys it on landing on "ground".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fallingFloor3 : MonoBehaviour {
    public Rigidbody2D rigid2d;
    public bool isFloorKinematic;

	// Use this for initialization
	void Start () {
        rigid2d = GetComponent<Rigidbody2D>();		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void dropFloor()
    {
        // Unlike the other two floors, this body turns dynamic at once. The coroutine sets the
        // same flag again 0.3 seconds later and freezes rotation.
        rigid2d.isKinematic = false;
        StartCoroutine(dropDelay());
    }

    void OnCollisionEnter2D(Collision2D other)
    {
       
        if (other.gameObject.tag == "ground")
        {
            Destroy(this.gameObject);
        }
    }

    IEnumerator dropDelay() 
    {
        yield return new WaitForSeconds(0.3f);
        rigid2d.isKinematic = false;
        rigid2d.constraints = RigidbodyConstraints2D.FreezeRotation;

    }

}
