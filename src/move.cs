/*
 * Pushes the Rigidbody right or left with force speed every frame, not scaled by deltaTime, and
 * destroys the object when it enters a trigger named finish.
 */
using UnityEngine;

public class move : MonoBehaviour {
    public float speed;
    public bool right;
    private Rigidbody rig;
    // Use this for initialization
    void Start () {
        rig = GetComponent<Rigidbody> ();
		
	}
	
	// Update is called once per frame
	void Update () {
        if (right)
        {
            rig.AddForce(Vector3.right * speed);
            
        }
        else if (!right)
        {
            rig.AddForce(Vector3.left * speed);
           
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "finish")

            Destroy(gameObject);

    }
}
