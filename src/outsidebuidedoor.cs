/*
 * Opens a door while the player is inside its trigger. Entering plays the open sound at vois and
 * sets open, staying keeps it set, and leaving clears it. Update passes open to the animator as
 * close 1 or 0.
 */
using UnityEngine;

public class outsidebuidedoor : MonoBehaviour {
   private  Animator animator;
    public bool open;
    public AudioClip openSound;
    public GameObject vois;
    // Use this for initialization
    void Start () {
        animator = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {
       if (open)
        {
            animator.SetInteger("close", 1);
        }

      else  if (!open)
        {
            animator.SetInteger("close", 0);
        }

	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            // The sound plays only on entry, not on each stay.
            AudioSource.PlayClipAtPoint(openSound, vois.transform.position);
            open = true;
        }

    }
    void OnTriggerStay(Collider other)
    {

        if (other.tag == "Player")
        {
            open = true;

        }
    }
    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            open = false;

        }

    }

}
