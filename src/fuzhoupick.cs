using UnityEngine;

public class fuzhoupick : MonoBehaviour {
    public remind1 rem;
    public player player;

    /// <summary>
    /// Both are found by name in Start and hidden at once; they reappear only while fuzhoutrue is
    /// set.
    /// </summary>
    private GameObject fuzhou1;
    private GameObject fuzhou2;
    public bool fuzhoutrue;

    public GameObject fuzhou;
    public GameObject get;
   
    // Use this for initialization
    void Start () {
        fuzhou1 = GameObject.Find("fuzhou1");
        fuzhou2 = GameObject.Find("fuzhou2");
        fuzhou1.SetActive(false);
        fuzhou2.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        fuzhouactive();
        // && binds tighter than ||, so each half needs fuzhoutrue, and clearing it means one press
        // spawns only one fuzhou.
        if ((fuzhoutrue) &&(Input.GetKeyDown(KeyCode.E))||(fuzhoutrue)&&(player.pickPressed))
        {
            fuzhoutrue = false;
            player.pickPressed = false;
            Instantiate(fuzhou, transform.position, Quaternion.identity);
        }
        destroysome();
   

    }
 
    void OnTriggerStay(Collider other)
    {
        

        if ((other.name == "leling") && (Input.GetKey(KeyCode.I)) || ((other.name == "leling(Clone)") && (Input.GetKey(KeyCode.I)))|| ((other.name == "leling") && (player.pickPressed)) || ((other.name == "leling(Clone)") && (player.pickPressed)))
        {
            fuzhoutrue = true;
            Instantiate(get, transform.position, Quaternion.identity);
            player.pickPressed = false;
            rem.itactive = false;
            Destroy(other.gameObject);

        }


    }

    public void fuzhouactive()
    {
        if ((fuzhoutrue)&&(player.direction))
        {
            fuzhou1.SetActive(true);
            fuzhou2.SetActive(false);

        }
        else if ((fuzhoutrue) && (!player.direction))
        {
            fuzhou1.SetActive(false);
            fuzhou2.SetActive(true);

        }
        else if (!fuzhoutrue)
        {
            fuzhou1.SetActive(false);
            fuzhou2.SetActive(false);
        }

    }
    void destroysome()
    {
        // Destroys one clone per frame while fuzhoutrue is set, found by name each time.
        if (fuzhoutrue && (GameObject.Find("leling(Clone)") != null))
        {
            Destroy(GameObject.Find("leling(Clone)"));
           

        }

    }
}
