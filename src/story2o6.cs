/*
 * A lighting spot that produces the red cube. While the player holds match but not RedCube, a use
 * press inside the trigger sets ready. Update then shows fire, counts time up to 2 seconds, and
 * sets the animator's active flag once time passes 0.6. At 2 seconds it spawns RedCube at point,
 * named 红色晶体 so playeritem2 can pick it up, unless that object already exists.
 */
using UnityEngine;

public class story2o6 : MonoBehaviour
{
    public bool ready;
    public GameObject fire;
    public GameObject RedCube;
    public GameObject point;
    public Animator animator;
    public float time;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o6") == 1)
        {
            ready = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ready == true)
        {
            fire.SetActive(true);
            // time is never reset. A second activation therefore goes straight to the spawn branch
            // in the same frame.
            if (time < 2)
            {
                time = time + Time.deltaTime;
            }
            else
            {
                if (GameObject.Find("红色晶体")==null)
                {
                    GameObject rc=Instantiate(RedCube, point.transform.position, Quaternion.identity);
                    rc.name = "红色晶体";
                }

                ready = false;
            }
            if (time > 0.6)
            {
                animator.SetBool("active", true);
            }
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            playeritem2 playerItem = other.GetComponent<playeritem2>();
            // This check stops working once RedCube is owned. It expects the Player-tagged
            // collider to carry a playeritem2.
            if (playerItem.match == true && playerItem.RedCube==false)
            {
                if (Input.GetKeyDown(KeyCode.U) || GameObject.FindWithTag("Player").GetComponent<player2>().UsePressed == true)
                {
                    ready = true;
                    GameObject.FindWithTag("Player").GetComponent<player2>().UsePressed = false;
                }
                
            }
        }
    }



}
