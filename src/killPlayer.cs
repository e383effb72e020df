using UnityEngine;

/// <summary>
/// Any collision with "jack" starts the delayed level reload.
/// </summary>
public class killPlayer : MonoBehaviour {
    public levelManager levelManage;
	// Use this for initialization
	void Start () {
        levelManage = FindObjectOfType<levelManager>();
	}
	
	// Update is called once per frame
	void Update () {

    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if(other.gameObject.name == "jack")
        {
            // Repeated hits each start another coroutine; the first one to finish reloads the
            // scene.
            levelManage.respawnPlayer();
        }
    }
}
