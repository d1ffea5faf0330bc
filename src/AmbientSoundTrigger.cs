using UnityEngine;

public class AmbientSoundTrigger : MonoBehaviour {
    public AudioSource ac;
	// Use this for initialization
	void Start () {
        // The source is stopped at start so the sound plays only after the player enters the
        // trigger.
        ac = GetComponent<AudioSource>();
        ac.Stop();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            ac.Play();
        }
    }
}
