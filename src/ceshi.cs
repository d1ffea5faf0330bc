/*
 * Sets this animator's walk value at start, then does what its setup enables: with name_ "explain"
 * the object removes itself after five seconds, with touchEnabled a touch on a collider named
 * "0.e" quits the app, and the player holding key1 can use it to play a sound and remove it.
 */
using UnityEngine;

public class ceshi : MonoBehaviour {
    public Playeritemeffect player;
    public Animator playeraniame;
    public int walk=1;
    public string name_;
    public AudioClip pickupSound;
    private player playerb;
    public bool touchEnabled;
    public Camera Camera1;
    // Use this for initialization
    void Start () {
        playeraniame.SetInteger("walk",walk);
        playerb=GameObject.Find("player").GetComponent<player>();
    }
	
	// Update is called once per frame
	void Update () {
	    if(name_=="explain")
        {
            Destroy(gameObject,5);
        }
        if (touchEnabled&&Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Began |
            Input.GetTouch(0).phase == TouchPhase.Stationary))
        {
            Ray ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
            RaycastHit hit;

            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.name == "0.e")
                {
                    Application.Quit();
                }
            }
        }
    }
    void OnTriggerStay(Collider other)
    {
        if(other.tag=="Player")
        {
            // && binds tighter than ||, so both the key and the touch path need hasKey1; clearing
            // usePressed consumes the touch press.
            if(player.hasKey1&&Input.GetKey("u")|| player.hasKey1 &&playerb.usePressed==true)
            {
                AudioSource.PlayClipAtPoint(pickupSound, transform.position);
                Destroy(gameObject);
                playerb.usePressed = false;
            }
        }
    }
}
