/*
 * Floor selector for the elevator. W or the player's up press raises level and S lowers it, with
 * wrapping between 0 and 4. LevelChoose then shows one of five indicators for the current value.
 * The elevator panel reads level when a ride is confirmed, and nowlevel stations write to it
 * directly.
 */
using UnityEngine;
using UnityEngine.UI;
public class elevatotbigbutton : MonoBehaviour {
    public int level;

    public GameObject b1;
    public GameObject a1;
    public GameObject a2;
    public GameObject a3;
    public GameObject a4;
    
    private player player;
	// Use this for initialization
	void Start () {
        player = GameObject.Find("player").GetComponent<player>();

        b1.SetActive(false);
        a1.SetActive(false);
        a2.SetActive(false);
        a3.SetActive(false);
        a4.SetActive(false);


    }
	
	// Update is called once per frame
	void Update () {
        // The wrap is checked before the key handling, so a press can leave level at 5 or -1 for
        // one frame. For example, W at 4 gives 5, which matches no branch in LevelChoose, so a4
        // stays lit; level wraps to 0 on the next frame.
        if (level>4)
        {
            level = 0;
        }
        if (level<0)
        {
            level = 4;
        }
        if ((Input.GetKeyDown(KeyCode.W)) || (player.upPressed))
        {
            level = level + 1;
            player.upPressed = false;
        }
        else if (Input.GetKeyDown (KeyCode.S))
        {
            level = level - 1;
        }
        LevelChoose();
        


    }
    void LevelChoose()
    {
        if (level == 0)
        {
            b1.SetActive(true);
            a1.SetActive(false);
            a2.SetActive(false);
            a3.SetActive(false);
            a4.SetActive(false);

        }
        else if (level == 1)
        {
            b1.SetActive(false);
            a1.SetActive(true);
            a2.SetActive(false);
            a3.SetActive(false);
            a4.SetActive(false);

        }
        else if (level == 2)
        {
            b1.SetActive(false);
            a1.SetActive(false);
            a2.SetActive(true);
            a3.SetActive(false);
            a4.SetActive(false);

        }
        else if (level == 3)
        {
            b1.SetActive(false);
            a1.SetActive(false);
            a2.SetActive(false);
            a3.SetActive(true);
            a4.SetActive(false);

        }
        else if (level == 4)
        {
            b1.SetActive(false);
            a1.SetActive(false);
            a2.SetActive(false);
            a3.SetActive(false);
            a4.SetActive(true);

        }


    }
}
