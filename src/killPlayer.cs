using UnityEngine;

public class killPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player")
        {
            // Any touch by the player loads the game-over scene.
            Application.LoadLevel("end");
        }
    }
}
