using UnityEngine;

/// <summary>
/// Holds no state or behaviour; attaching it only marks an object in the scene.
/// </summary>
public class checkpoints : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
