using UnityEngine;

public class CarMover : MonoBehaviour {
    private Rigidbody rig;
    public float speed;
    public bool right=true;
    private GameObject carPoint;
	// Use this for initialization
	void Start () {
        rig = GetComponent<Rigidbody>();
        carPoint = GameObject.Find("carpoint");
        // Cars are parented under the carpoint object, so Start fails if it is absent.
        transform.parent = carPoint.transform;
    }
	
	// Update is called once per frame
	void Update () {
        if(right==true)
        {
            // speed is in units a second, so the car moves as fast at any frame rate.
            transform.Translate(transform.right*speed*Time.deltaTime);
        }
        if(right==false)
        {
            transform.Translate(transform.right * -speed * Time.deltaTime);
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if(other.name=="xiaxing")
        {
            right = true;
        }
        if(other.name=="shangxing")
        {
            right = false;
        }
        // A trigger tagged Finish removes the car.
        if(other.tag=="Finish")
        {
            Destroy(gameObject);
        }
    }
}
