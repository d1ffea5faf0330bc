/*
 * Acts as one elevator call station per floor. Each frame its door animator gets state 1 when the
 * panel's current floor equals thislevel and 0 otherwise, and doortrue follows that state. A U or
 * use press inside its trigger sets the selector to this floor and requests a ride on the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class nowlevel : MonoBehaviour {
    public int thislevel;
    public elevatorbuttonsmall elevatorPanel;
    public elevatotbigbutton elebig;
    public Animator animator;
    public bool doortrue;
    private player player;
	// Use this for initialization
	void Start () {
        player = GameObject.Find("player").GetComponent<player>();
       
       



	}
	
	// Update is called once per frame
	void Update () {
		if(thislevel==elevatorPanel.nowlevel)
        {
            animator.SetInteger("change", 1);



        }
       if(thislevel!=elevatorPanel.nowlevel)
        {
            animator.SetInteger("change", 0);
            
        }
         

        if (animator.GetInteger ("change") == 1) {
            doortrue = true;

        } else if (animator.GetInteger ("change") == 0) {
            doortrue = false;


        }
	}


    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            if ((Input.GetKeyDown(KeyCode.U))||(player.usePressed))
            {
                elebig.level = thislevel;
                elevatorPanel.inputbutton = true;
                player.usePressed = false;
            }


        }

        

    }
}
