using UnityEngine;

public class triggervoid : MonoBehaviour
{
	public GameObject somevoid;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Any collider entering spawns a copy of somevoid here, once per entry.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other) {
			Instantiate (somevoid, transform.position, Quaternion.identity);
		}
	}
}
