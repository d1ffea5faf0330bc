using UnityEngine;

public class someactive2 : MonoBehaviour
{
	public player player;
	public GameObject thething;
	public bool loop;
	public bool itactive;
	public bool autoclose;

	public float autoclosetime;

	private float time;
	private bool ready =true ;

	public bool work = true;
	// Use this for initialization
	void Start ()
	{
		player = GameObject.FindWithTag ("Player").GetComponent<player> ();
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		Changeit ();
		AutoClose ();
		
	}

	void OnTriggerStay (Collider other)
	{

		if (work == false) {
		} else {
			if (other.tag == "Player") {
				if (Input.GetKeyDown (KeyCode.I) && itactive && loop || player .usePressed && itactive && loop) {
					itactive = false;
				} else if (Input.GetKeyDown (KeyCode.I) && !itactive && loop || player .usePressed && !itactive && loop) {
					itactive = true;
				}

				if (Input.GetKeyDown (KeyCode.I) && itactive && !loop && ready || player .usePressed && itactive && !loop && ready) {
					ready = false ;
					itactive = false;
				} else if (Input.GetKeyDown (KeyCode.I) && !itactive && !loop && ready || player .usePressed && !itactive && !loop && ready) {
					ready = false;
					itactive = true;
				}
			}
		}
	}

	void Changeit ()
	{
		if (itactive)
			thething.SetActive (true);

		else if (!itactive)
			thething.SetActive (false);

	}

	void AutoClose ()
	{
		if (autoclose && itactive) {
			time += Time.deltaTime;
			if (time > autoclosetime) {
				itactive = false;
				time = 0;
			}
		} else {
			// The timer restarts whenever thething is off, so each opening gets the full delay.
			time = 0;
		}
	}
}
