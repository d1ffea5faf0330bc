using UnityEngine;

public class picture : MonoBehaviour {
    public GameObject pictureObject;
    public bool youcansee;
    private player player;
    // Set while the player is in the trigger.
    private bool playerin;
    // Use this for initialization
    void Start () {
        pictureObject.SetActive(false);
        player = GameObject.FindWithTag("Player").GetComponent<player>();
    }
    
    // Update is called once per frame
    void Update () {
        // Read here, once a frame, so a press toggles once however many physics steps run.
        if(playerin)
        {
            // Both branches clear usePressed, so one touch causes only one toggle.
            if (Input.GetKeyDown("u") && youcansee==false || player.usePressed == true && youcansee == false)
            {
                youcansee = true;
                player.usePressed = false;
            }
            else if (Input.GetKeyDown("u") && youcansee == true || player.usePressed == true && youcansee == true)
            {
                youcansee = false;
                player.usePressed = false;
            }
        }
        if(youcansee==true)
        {
            pictureObject.SetActive(true);
        }
       else if(youcansee==false)
        {
            pictureObject.SetActive(false);
        }
	}

    /// <summary>
    /// A press toggles the picture in Update while the player stands in range; leaving the trigger
    /// always hides it.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player")
        {
            playerin = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if(other.tag=="Player")
        {
            youcansee = false;
            playerin = false;
        }
    }

}
