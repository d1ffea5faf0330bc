using UnityEngine;

public class Playeritemeffect : MonoBehaviour {
    public remind1 rem;
    public bool hasKey1 = false;
    public bool hasCrowbar;
    public GameObject body;
    public bool card101 = false;
    public bool card302 = false;
    public bool carkey = false;
    public bool hasOil = false;
    public GameObject get;
    private player player;
    public AudioClip discopen;
    public AudioSource music1;
    public AudioSource music2;
    private GameObject disc1;
    private GameObject disc2;
    public deskdrawer musicbox;
    public deskdrawer musicbox2;
    public bool twotime = false;
    public bool onetime = false;
    public bool disc = false;
    public GameObject musicpoint;
    public GameObject musicpoint2;
    private GameObject fuzhou1;
    private GameObject fuzhou2;
    public bool fuzhoutrue = false;
    public GameObject fuzhou;
    private string musicboxin;
    // Use this for initialization
    void Start () {
        // These objects are looked up by name and hidden before any frame runs, so Update and
        // fuzhouactive can toggle them later; each name must exist in the scene, since the result
        // is used at once.
        fuzhou1 = GameObject.Find("fuzhou1");
        fuzhou2 = GameObject.Find("fuzhou2");
        fuzhou1.SetActive(false);
        fuzhou2.SetActive(false);
        disc1 = GameObject.Find("disc");
        disc2 = GameObject.Find("disc2");
        player = GameObject.Find("player").GetComponent<player>();
        disc1.SetActive(false);
        disc2.SetActive(false);
    }
	// Update is called once per frame
	void Update () {
        // && binds tighter than ||, so this reads as fuzhoutrue with E pressed, or fuzhoutrue with
        // the pick flag set. Either way the held item is dropped as a fuzhou clone, and clearing
        // fuzhoutrue lets fuzhouactive hide both models later this same frame.
        if(fuzhoutrue==true&&Input.GetKeyDown("e")||fuzhoutrue==true&&player.pickPressed==true)
        {
            fuzhoutrue = false;
            player.pickPressed = false;
            Instantiate(fuzhou, transform.position, Quaternion.identity);
        }
        // The disc can be inserted only after disc3 is picked up; it shows both disc models and
        // closes both boxes. The key is read here, once a frame, so a press is not missed in a
        // frame with no physics step.
        if (musicboxin == "musicbox" && disc== true)
        {
            if (Input.GetKeyDown("i") || disc1.activeSelf ==false && musicboxin == "musicbox" && disc == true && player.pickPressed == true)
            {
                rem.itactive = false;
                musicbox.button = false;
                musicbox2.button = false;
                disc1.SetActive(true);
                disc2.SetActive(true);
                AudioSource.PlayClipAtPoint(discopen, transform.position);
                player.pickPressed = false;
            }
        }
        if (musicboxin == "musicbox2" && disc==true)
        {
            // Same as the branch above for the second box, except that the touch path checks
            // disc2; both disc models are shown whichever box takes the disc.
            if (Input.GetKeyDown("i") || disc2.activeSelf == false && musicboxin == "musicbox2" && disc == true && player.pickPressed == true)
            {
                rem.itactive = false;
                musicbox.button = false;
                musicbox2.button = false;
                disc1.SetActive(true);
                disc2.SetActive(true);
                AudioSource.PlayClipAtPoint(discopen, transform.position);
                player.pickPressed = false;
            }
        }
        fuzhouactive();
        destroysome();
	}
    void OnTriggerStay(Collider other)
    {//key1是photo1的钥匙用来开门
        if (other.name=="key1(Clone)")
        {
            if (Input.GetKey("i")||other.name == "key1(Clone)"&&player.pickPressed==true)
            {
                rem.itactive = false; 
                Instantiate(get,transform.position,Quaternion.identity);
                hasKey1 = true;
                Destroy(other.gameObject);
            }
        }
        if(other.name=="disc3(Clone)")
        {
            if (Input.GetKey("i")||other.name == "disc3(Clone)" && player.pickPressed == true)//disc3是第一片光盘用来放进photo2的抽屉里
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                disc = true;
                Destroy(other.gameObject);
                player.pickPressed = false;
            }
        }
        if(other.name=="crowbar")
        {
            if (Input.GetKey("i")||other.name== "crowbar" && player.pickPressed == true)
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                hasCrowbar = true;
                Destroy(other.gameObject);
            }
        }
        // The music box the player stands at, for the disc check in Update.
        if (other.name == "musicbox" || other.name == "musicbox2")
        {
            musicboxin = other.name;
        }
        // This block and the next run on every stay call with any collider, so music changes only
        // while this object overlaps some trigger. Example: button on, disc held, disc1 shown and
        // onetime false, so a music1 clone spawns at musicpoint, box two's button goes off and
        // onetime becomes true; when the button later goes off, the clone is found by its
        // "(Clone)" name and destroyed and onetime returns to false.
        if(musicbox.button==true&&disc==true&&onetime==false&&disc1.activeSelf==true)
        {
            musicbox2.button = false;
            onetime = true;
            Instantiate(music1, musicpoint.transform.position, Quaternion.identity);
        }
        else if (musicbox.button == false&&onetime==true)
        {
            Destroy(GameObject.Find("music1(Clone)"));
            onetime = false;
        }
        // Mirror of the block above for box two, using twotime, disc2, musicpoint2 and the music2
        // clone; starting it turns box one's button off.
        if (musicbox2.button == true && disc == true&&twotime==false && disc2.activeSelf == true)
        {
            musicbox.button = false;
            twotime = true;
            Instantiate(music2, musicpoint2.transform.position, Quaternion.identity);
        }
        else if (musicbox2.button == false && twotime==true)
        {
            twotime = false;
            Destroy(GameObject.Find("music2(Clone)"));
        }
        if(other.name=="card101")
        {
            // The cards, car key and oil use GetKeyDown, so only the press itself counts, not a
            // held key.
            if (Input.GetKeyDown("i")||other.name== "card101" && player.pickPressed == true)
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                card101 = true;
                Destroy(other.gameObject);
            }
        }
        if (other.name == "card302")
        {
            if (Input.GetKeyDown("i")||other.name== "card302" && player.pickPressed == true)
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                Destroy(other.gameObject);
                card302 = true;
            }
        }
        if (other.name == "carkey")
        {
            if (Input.GetKeyDown("i")||other.name=="carkey" && player.pickPressed == true)
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                Destroy(other.gameObject);
                carkey = true;
            }
        }
        if (other.name == "oil")
        {
            if (Input.GetKeyDown("i")||other.name=="oil" && player.pickPressed == true)
            {
                rem.itactive = false;
                Instantiate(get, transform.position, Quaternion.identity);
                Destroy(other.gameObject);
                hasOil = true;
            }
        }
        // The leling item may be the scene object or a spawned clone, so both names are matched;
        // it sets fuzhoutrue rather than an inventory flag, which Update and fuzhouactive then act
        // on.
        if (other.name=="leling"&&Input.GetKey("i") || other.name=="leling(Clone)" && Input.GetKey("i")|| other.name== "leling" && player.pickPressed == true || other.name== "leling(Clone)" && player.pickPressed == true)
        {
            Instantiate(get, transform.position, Quaternion.identity);
            player.pickPressed = false;
            rem.itactive = false;
            fuzhoutrue = true;
            Destroy(other.gameObject);
        }
    }
    void OnTriggerExit(Collider other)
    {
        // Only the recorded box is cleared, so leaving some other trigger keeps the music box in
        // range.
        if (other.name == musicboxin)
        {
            musicboxin = null;
        }
    }
    /// <summary>
    /// Shows fuzhou1 when the player's direction is true and fuzhou2 when it is false, so the held
    /// item follows the facing; with fuzhoutrue off both are hidden.
    /// </summary>
    public void fuzhouactive()
    {
        if(fuzhoutrue==true)
        {
            if (player.direction == true)
            {
                fuzhou1.SetActive(true);
                fuzhou2.SetActive(false);
            }
            else if(player.direction == false)
            {
                fuzhou1.SetActive(false);
                fuzhou2.SetActive(true);
            }
        }
        else if(fuzhoutrue==false)
        {
            fuzhou1.SetActive(false);
            fuzhou2.SetActive(false);
        }
    }

    /// <summary>
    /// Removes, each frame, any scene object still carrying the name of an item already held; each
    /// Find removes only the first match per name per frame.
    /// </summary>
    void destroysome()
    {
        if (hasKey1 == true&& GameObject.Find("key1(Clone)")!=null)
        {
            Destroy(GameObject.Find("key1(Clone)"));
        }
        if (disc == true && GameObject.Find("disc3(Clone)") != null)
        {
            Destroy(GameObject.Find("disc3(Clone)"));
        }
        if (card101 == true && GameObject.Find("card101") != null)
        {
            Destroy(GameObject.Find("card101"));
        }
        if (card302 == true && GameObject.Find("card302") != null)
        {
            Destroy(GameObject.Find("card302"));
        }
        if (hasOil == true && GameObject.Find("oil") != null)
        {
            Destroy(GameObject.Find("oil"));
        }
        if (carkey == true && GameObject.Find("carkey") != null)
        {
            Destroy(GameObject.Find("carkey"));
        }
        if (hasCrowbar == true && GameObject.Find("crowbar") != null)
        {
            Destroy(GameObject.Find("crowbar"));
        }
        if (fuzhoutrue == true && GameObject.Find("leling(Clone)") != null)
        {
            Destroy(GameObject.Find("leling(Clone)"));
        }
    }
}
