/*
 * Spawns one copy of disc1 at this object's position the first time the player, standing in its
 * trigger, holds U or has the player's use flag set. onetime then stays false, so later presses do
 * nothing.
 */
using UnityEngine;

public class DiscDropper : MonoBehaviour {
    public bool onetime = true;
    public GameObject disc1;
    public deskdrawer desk;
    private player player;
    // Use this for initialization
    void Start () {
        player = GameObject.Find("player").GetComponent<player>();
    }
	
	// Update is called once per frame
	void Update () {
	}
    void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player"&&onetime==true)
        {
            if (Input.GetKey("u")|| player.usePressed == true)
            {
                Instantiate(disc1, transform.position, Quaternion.identity);
                onetime = false;
            }
        }
    }
}
