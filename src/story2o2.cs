/*
 * Scripted NPC encounter. While ready, a Player entering the trigger loses control, is flipped
 * once, and starts the timer. Past timeto, breathe is swapped for scream and head. Past timeto2,
 * the NPC walks off at speed 6.9 and control returns. Past timeto3, everything resets and ready is
 * cleared. The NPC moves each frame by translating downward at speed.
 */
using UnityEngine;

public class story2o2 : MonoBehaviour
{
    public bool ready;
    public float time;
    public float timeto;
    public float timeto2;
    public float timeto3;
    public player2 player;
    Animator animator;
    public Animator plaan;
    public bool timewalk;
    public GameObject head;
    public GameObject breathe;
    public GameObject scream;

    public float speed;
    public bool flip=true;
    public GameObject TriggerObject;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o2") == 1)
        {
            ready = false;
        }
        animator = GetComponent<Animator>();
        breathe.SetActive(false);
        scream.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate((speed) * Time.deltaTime * Vector3.down);
        if (timewalk == true)
        {
            breathe.SetActive(true);
            animator.SetBool("trans", true);
            time = time + Time.deltaTime;
        }
        // These checks depend only on time, which grows only while timewalk is on. The steps play
        // in sequence only when timeto < timeto2 < timeto3.
        if (time > timeto)
        {
            breathe.SetActive(false);
            scream.SetActive(true);
            head.SetActive(true);
        }
        if (time > timeto2)
        {
            animator.SetInteger("walk",1);
            speed = 6.9f;
            player.control = true;
        }
        // Resetting time to 0 stops the earlier thresholds from firing again. The walk state 2 and
        // zero speed remain.
        if (time>timeto3)
        {
            
            speed = 0;
            head.SetActive(false);
            breathe.SetActive(false);
            scream.SetActive(false);
            timewalk = false;
            time = 0;
            animator.SetInteger("walk",2);
            ready = false;

        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (ready == true)
        {
            if (other.tag == "Player")
            {
                player.control = false;
                timewalk = true;
                if (flip == true)
                {
                    player.Flip();
                    flip = false;
                }
                plaan.SetBool("walk", false);
                plaan.SetInteger("action", 0);
                // flip makes sure player.Flip runs at most once per instance, and destroying
                // TriggerObject removes that object.
                Destroy(TriggerObject.gameObject);
            }
        }
    }

}
