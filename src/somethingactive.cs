/*
 * Toggles thething on and off when the player presses U or sets usePressed inside this trigger, or
 * when a non-player collider enters with othertrigger set. itactive holds the state: Update pushes
 * it into thething every frame and may switch it off after autoclosetime. With loop off, only the
 * first toggle is allowed, since ready is never set back to true.
 */
using UnityEngine;

public class somethingactive : MonoBehaviour
{
    public bool othertrigger;
    public GameObject thething;
    public bool loop;
    public bool itactive;
    public bool autoclose;
    public float autoclosetime;
    private float time;
    public bool work = true;
    private player player;
    private bool ready = true;
    // Set while a non-player object stays in the trigger, so it toggles once on arrival.
    private bool othertouch;
    void Start()
    {
        // Looks up an object named player, not by tag, to read its usePressed flag.
        player = GameObject.Find("player").GetComponent<player>();
    }
    void Update()
    {
        Changeit();
        AutoClose();
    }
    private void OnTriggerStay(Collider other)
    {
        // When work is false, only player input is ignored; the non-player branch below still
        // runs.
        if (work == false)
        {
        }
        else if (other.tag == "Player")
        {
            if (Input.GetKeyDown(KeyCode.U) == true && itactive == true && loop == true || player.usePressed==true && itactive == true && loop == true)
            {
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.U) == true && itactive == false && loop == true||player.usePressed == true  && itactive == false && loop == true)
            {
                itactive = true;
            }
            // One-shot mode: the first press flips itactive and clears ready, so later presses do
            // nothing.
            if (Input.GetKeyDown(KeyCode.U) == true && itactive == true && loop == false && ready == true ||player.usePressed==true && itactive == true && loop == false && ready == true)
            {
                ready = false;
                itactive = false;
            }
            else if (Input.GetKeyDown(KeyCode.U) == true && itactive == false && loop == false && ready == true|| player.usePressed==true && itactive == false && loop == false && ready == true)
            {
                ready = false;
                itactive = true;
            }
        }
        if (other.tag != "Player" && othertrigger == true && othertouch == false)
        {
            othertouch = true;
            if (itactive == true && loop == true)
            {
                itactive = false;
            }
            else if (itactive == false && loop == true)
            {
                itactive = true;
            }
            if (itactive == true && loop == false && ready == true)
            {
                ready = false;
                itactive = false;
            }
            else if (itactive == false && loop == false && ready == true)
            {
                ready = false;
                itactive = true;
            }
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag != "Player")
        {
            othertouch = false;
        }
    }
    void Changeit()
    {
        if (itactive == true)
        {
            thething.SetActive(true);
        }
        else if (itactive == false)
        {
            thething.SetActive(false);
        }
    }
    void AutoClose()
    {
        if (autoclose == true && itactive == true)
        {
            // Time builds up only while itactive is true. With autoclosetime 3, itactive turns
            // false on the first frame after about 3 seconds active, and the timer restarts from
            // 0.
            time += Time.deltaTime;
            if (time > autoclosetime)
            {
                itactive = false;
                time = 0;
            }
        }
        else
        {
            time = 0;
        }
    }
}
