using UnityEngine;

/// <summary>
/// Keeps the camera's own z so it stays in front of the 2D scene while tracking the player on x and
/// y.
/// </summary>
public class cameraControl : MonoBehaviour {
    public Transform playerJack;
    public float yOffset;
    private jackControl jackCtrl;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // yOffset is not applied here, so the camera centres exactly on the player's position each
        // frame.
        transform.position = new Vector3(playerJack.position.x, playerJack.position.y, transform.position.z);

    }
}
