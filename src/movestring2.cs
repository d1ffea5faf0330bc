using UnityEngine;

/// <summary>
/// Slides down until it touches the finish trigger, then stops.
/// </summary>
public class movestring2 : MonoBehaviour {
    public float speed;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Moves a fixed amount per frame, so speed depends on frame rate.
        transform.Translate(Vector3.down * speed);



	}
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "finish")
            speed = 0;

    }
}
