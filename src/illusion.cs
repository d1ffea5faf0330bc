using UnityEngine;
using UnityEngine.UI;

public class illusion : MonoBehaviour {

	public float time;
	// Use this for initialization
	private void Start () {
		// Lifetime in seconds; zero removes it after this frame.
		Destroy (gameObject, time);
	}
	
	// Update is called once per frame
	private void Update () {
		
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "illusion") {
			
			// Each tagged effect runs this, so both touching effects vanish.
			Destroy (gameObject);
		}
	}	

}
