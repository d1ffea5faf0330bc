/*
 * Lets the player board a car once the car key and oil are both held, starts the car with a use
 * press, and moves to level 2 when the car reaches the finish trigger. Boarding hides the player,
 * withdraws player control and shows the rider object. The use press then sets move, and Update
 * translates the car every frame after that.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class CarMover2 : MonoBehaviour {
    public GameObject carman;
    public player player;
    public Playeritemeffect playeritem;
    public bool move;
    public float speed;
    private Rigidbody rig;
    // Use this for initialization
    void Start () {
        rig = GetComponent<Rigidbody>();
        carman.SetActive(false);
        move = false;
		
	}
	
	// Update is called once per frame
	void Update () {

        Movecar();
       condition();

        
	}
    void OnTriggerStay(Collider other)
    {
        if (playeritem.carkey && playeritem.hasOil)
        {
            if (other.tag == "Player")
            {
                // Holding S boards at any time, but an up press only boards while the rider is
                // still hidden.
                if ((Input.GetKey(KeyCode.S)) || ((!carman.activeSelf) && (player.upPressed)))
                {
                    player.upPressed = false;
                    player.control = false;
                    // Squashing the x scale to almost zero hides the player without deactivating
                    // it.
                    player.transform.localScale = new Vector3(0.000001f, 1f, 1f);
                    carman.SetActive(true);


                }
            }



        }
        if (other.name == "gamefinish") {
            // Clears all saved prefs, then stores "2" both as GameLevel and in Globe.loadName
            // before opening the loading scene.
            PlayerPrefs.DeleteAll ();
            PlayerPrefs.SetString ("GameLevel", "2");
            Globe.loadName = "2";
            SceneManager.LoadScene ("loading");

        }
            
    }
    void condition()
    {
        if (carman.activeSelf&&playeritem.hasOil)
        {
            // Nothing in this class sets move back to false, so once started the car keeps
            // driving.
            if ((Input.GetKeyDown(KeyCode.U)) || (player.usePressed))

            {
                move = true;

            }

        }

    }
    void Movecar()
    {
        if (move)
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }

    }
}
