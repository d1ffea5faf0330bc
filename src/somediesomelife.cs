/*
 * Spawns somelife at the last seen position of the object named diename once it disappears, and
 * destroys the lifename object after more than 2 s of it being present while a spawn is pending;
 * holding F8 wipes all PlayerPrefs.
 */
using UnityEngine;

public class somediesomelife : MonoBehaviour
{

	public string diename;
	public string lifename;
	public GameObject somelife;
	public Vector3 somedie;
	public bool ready;
	public bool ready2;
	public float time;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKey (KeyCode.F8)) {
			PlayerPrefs.DeleteAll();
		}
		if (GameObject.Find (diename) != null) {
			ready = true;
			somedie = GameObject.Find (diename).transform.position;
		} else if (GameObject.Find (diename) == null && ready == true) {
			ready2 = true;
			ready = false;
			Instantiate (somelife, somedie, Quaternion.identity);
		}


		if (GameObject.Find (lifename) != null) {
			time += Time.deltaTime;
			if (time > 2f && ready2 == true) {
				ready2 = false;
				time = 0f;
				DestroyImmediate (GameObject.Find (lifename), true);
			}
		}
	}
}
