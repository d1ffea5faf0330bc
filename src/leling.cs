using UnityEngine;

/// <summary>
/// Thrown charm: destroys the first enemy it touches and itself.
/// </summary>
public class leling : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "enemy")
        {
            Destroy(other.gameObject);
            Destroy(gameObject);
        }
    }
}
