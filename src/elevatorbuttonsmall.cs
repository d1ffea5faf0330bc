using UnityEngine;
using UnityEngine.UI;
public class elevatorbuttonsmall : MonoBehaviour {

    public nowlevel basementSwitch;
    public nowlevel floor1Switch;
    public nowlevel floor2Switch;
    public nowlevel floor3Switch;
    public nowlevel floor4Switch;
    public Animator doorAnimator;

    public GameObject bigbutton;
    public bool bigbuttontrue;
    public player player;
    public GameObject basementLight;
    public GameObject floor1Light;
    public GameObject floor2Light;
    public GameObject floor3Light;
    public GameObject floor4Light;
  
    public elevatotbigbutton bigButtonScript;
 
    /// <summary>
    /// Target floor copied from the selector, 0 for the basement up to 4.
    /// </summary>
    public int level;
    /// <summary>
    /// Floor the car is at; updated only when a ride ends in golevel.
    /// </summary>
    public int nowlevel;
    public float time;
    /// <summary>
    /// True from a confirm press here or a call from a nowlevel station until golevel reports
    /// arrival.
    /// </summary>
    public bool inputbutton;
  

    public GameObject basementWayLight;
    public GameObject floor1WayLight;
    public GameObject floor2WayLight;
    public GameObject floor3WayLight;
    public GameObject floor4WayLight;


    public GameObject basementButtonLight;
    public GameObject floor1ButtonLight;
    public GameObject floor2ButtonLight;
    public GameObject floor3ButtonLight;
    public GameObject floor4ButtonLight;

    public bool doortrue=true;
    public bool b1true = true;
    public bool a1true = true;
    public bool a2true = true;
    public bool a3true = true;
    public bool a4true = true;
    public deskdrawer handle;

    public Sprite doorpic;
    public Sprite jiantoupic;
    public Image upArrow;
    // Set while the player is in the trigger; the keys are read in Update.
    private bool playerin;

     // Use this for initialization
    void Start () {
        // The arrow is looked up by name so its sprite can be swapped as the selector opens and
        // closes.
        upArrow = GameObject.Find("Up_B").GetComponent<Image>();
        bigbutton.SetActive(false);                                      
        basementLight.SetActive(false);
        floor1Light.SetActive(false);
        floor2Light.SetActive(false);
        floor3Light.SetActive(false);
        floor4Light.SetActive(false);
        doorAnimator.SetInteger("change", 1);

        basementButtonLight.SetActive(false);
        floor1ButtonLight.SetActive(false);
        floor2ButtonLight.SetActive(false);
        floor3ButtonLight.SetActive(false);
        floor4ButtonLight.SetActive(false);


    }
	
	// Update is called once per frame
	void Update () {
        if (playerin)
        {
            // First press opens the floor selector; a press while it is open confirms the floor
            // and starts the ride. Read once a frame, so one press is never taken twice.
            if (((Input.GetKeyDown(KeyCode.U)) && (!bigbuttontrue)&&(!inputbutton))||((player.usePressed) && (!bigbuttontrue) && (!inputbutton)))
            {
                upArrow.sprite = jiantoupic;
                player.usePressed = false;
                bigbuttontrue = true;
            }

            else if ((Input.GetKeyDown(KeyCode.U)) || (player.usePressed))
            {
                upArrow.sprite = doorpic;
                player.usePressed = false;
                inputbutton = true;
                bigbuttontrue = false;
            }
            else if ((Input.GetKeyDown(KeyCode.I)) && (bigbuttontrue)||(player.pickPressed)&&(bigbuttontrue))
            {
                upArrow.sprite = doorpic;
                player.pickPressed = false;
                bigbuttontrue = false;
            }
            if (bigbuttontrue)
            {
                player.control = false;
                bigbutton.SetActive(true);
            }
            else if ((!bigbuttontrue) && (GameObject.Find("room3anemi") == null))
            {
                player.control = true;
                bigbutton.SetActive(false);

            }
        }
        if (handle.button)
        {
            buttonlight();
            golevel();
            // time grows only during a ride, and golevel compares it with the floor distance.
            if (inputbutton)
            {
                time = time + Time.deltaTime;
            }




        }

    }
    void OnTriggerStay(Collider other)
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
    /// Copies the selector's level into level and lights only that floor while a ride is requested,
    /// and turns every light off otherwise. Because the copy runs every frame, moving the selector
    /// mid-ride changes the target. A selector value outside 0–4 matches no branch and leaves the
    /// lights as they were.
    /// </summary>
    void buttonlight()
    {
        if (bigButtonScript.level == 0&&inputbutton)
        {
            level = 0;
            basementLight.SetActive(true);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
           

        }
        else if (bigButtonScript.level == 1 && inputbutton)
        {
            level = 1;
            basementLight.SetActive(false);
            floor1Light.SetActive(true);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
          
        }
        else if (bigButtonScript.level == 2 && inputbutton)
        {
            level = 2;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(true);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);

          

        }
        else if (bigButtonScript.level == 3 && inputbutton)
        {
            level = 3;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(true);
            floor4Light.SetActive(false);

        }
        else if (bigButtonScript.level == 4 && inputbutton)
        {
            level = 4;
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(true);

        }
        else if(!inputbutton)
        {
            basementLight.SetActive(false);
            floor1Light.SetActive(false);
            floor2Light.SetActive(false);
            floor3Light.SetActive(false);
            floor4Light.SetActive(false);
        }
    }
    /// <summary>
    /// Ride takes one second per floor of distance: from floor 1 to 4, floors = 3, so the door
    /// opens after 3 seconds.
    /// </summary>
    public void golevel()
    {
        // A ride to the floor the car is already on gives 0, so it ends on the first frame where
        // time is above 0.
        int floors = Mathf.Abs(nowlevel - level);

        if (inputbutton)
        {
            // Each frame of a ride sets door state 0 and lights every call button; the arrival
            // branch below undoes both.
            doorAnimator.SetInteger("change", 0);
            basementButtonLight.SetActive(true);
            floor1ButtonLight.SetActive(true);
            floor2ButtonLight.SetActive(true);
            floor3ButtonLight.SetActive(true);
            floor4ButtonLight.SetActive(true);
            doortrue = false;

            // The comparison is strict and time grows by deltaTime, so arrival lands on the first
            // frame after the floor count in seconds has passed.
            if (time >floors)
            {
                doorAnimator.SetInteger("change", 1);

                basementButtonLight.SetActive(false);
                floor1ButtonLight.SetActive(false);
                floor2ButtonLight.SetActive(false);
                floor3ButtonLight.SetActive(false);
                floor4ButtonLight.SetActive(false);

                // Clearing inputbutton ends the ride, and on the next frame buttonlight switches
                // the floor lights off.
                nowlevel = level;
                inputbutton = false;
                time = 0;
                doortrue = true;

            }

        }

    }

    

    
}
