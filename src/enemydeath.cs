using UnityEngine;

public class enemydeath : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Removes any object tagged enemy that enters this trigger.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="enemy")
        {
            Destroy(other.gameObject);
        }
    }
}
