/*
 * Acts as a gate. While ready, startActive is hidden every frame. Once a Player enters holding all
 * four cubes, ready becomes false and startActive is shown. An "enemy" entering while startActive
 * is active gets Monster.HuntLevel set to 4.
 */
using UnityEngine;

public class story2o5 : MonoBehaviour
{
    public bool ready;
    playeritem2 playerItem;
    public GameObject startActive;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o5") == 1)
        {
            ready = false;
        }
        playerItem = GameObject.FindWithTag("Player").GetComponent<playeritem2>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ready == true)
        {
            startActive.SetActive(false);
        }
        else
        {
            startActive.SetActive(true);
        }
    }
    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            // All four cube flags are needed. Entering with fewer changes nothing, so the player
            // has to re-enter after collecting the last cube.
            if (playerItem.RedCube == true && playerItem.BlueCube == true && playerItem.GreenCube == true && playerItem.YelloCube == true)
            {
                ready = false;
            }
        }
        if (other.tag == "enemy")
        {
            if (startActive.activeSelf == true)
            {
                other.GetComponent<Monster>().HuntLevel = 4;
            }
        }
    }
}
