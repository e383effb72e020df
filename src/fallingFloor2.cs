/*
 * Same delayed drop as fallingFloor: dropFloor waits 0.3 seconds, then makes the body dynamic, and
 * landing on "ground" destroys the tile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class fallingFloor2 : MonoBehaviour {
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
        // Gravity takes over here. Rotation stays frozen so the tile falls without turning.
        rigid2d.isKinematic = false;
        rigid2d.constraints = RigidbodyConstraints2D.FreezeRotation;

    }

}
