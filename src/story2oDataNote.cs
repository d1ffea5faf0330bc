using UnityEngine;

/// <summary>
/// The diary. playeritem2 toggles ThisActive on use, after taking the player's control. The note
/// shows while ThisActive; closing it gives control back. ready0_0 clears on reading and ready0_1
/// on closing; odn saved skips both.
/// </summary>
public class story2oDataNote : MonoBehaviour
{
    public bool ThisActive;
    public bool ready0_0;
    public bool ready0_1;
    public GameObject note;
    player2 player;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("odn") == 1)
        {
            ready0_0 = false;
            ready0_1 = false;
        }
        player = GameObject.FindWithTag("Player").GetComponent<player2>();
        note.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (ThisActive == true)
        {
            note.SetActive(true);
            ready0_0 = false;
        }
        else if (note.activeSelf == true)
        {
            note.SetActive(false);
            ready0_1 = false;
            player.control = true;
        }
    }
}
