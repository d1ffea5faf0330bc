using UnityEngine;

/// <summary>
/// Drawer or music box with an open and a closed model; button holds the open state and Update
/// syncs the models to it.
/// </summary>
public class deskdrawer : MonoBehaviour {
    public AudioClip openvoid;
    public GameObject deskon;
    public GameObject deskoff;
    public bool button;
    private player player;
    // Set while the player is in the trigger; the key is read in Update.
    private bool playerin;
	// Use this for initialization
	void Start () {
        player = GameObject.Find("player").GetComponent<player>();
        deskoff.SetActive(true);
        deskon.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
        // GetKeyDown is true for a single frame and Update runs once a frame, so one key press
        // toggles only once, however many physics steps the frame has; the touch flag is reset
        // for the same reason.
        if (playerin && (Input.GetKeyDown("u")|| player.usePressed == true))
        {
            AudioSource.PlayClipAtPoint(openvoid, transform.position);
            button = !button;
            player.usePressed = false;
        }
        deskbutton();
	}

    void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player")
        {
            playerin = true;
        }
    }
    /// <summary>
    /// Also set on entry, so a press in the frame the player arrives is not missed.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            playerin = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            playerin = false;
        }
    }



    /// <summary>
    /// Applied every frame, so other scripts can open or close the drawer just by setting button.
    /// </summary>
    void deskbutton()
    {
        if(button==true)
        {
            deskoff.SetActive(false);
            deskon.SetActive(true);
        }
       if(button==false)
        {
            deskoff.SetActive(true);
            deskon.SetActive(false);
        }
    }
}
