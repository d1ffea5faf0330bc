/*
 * Mirrors the player's collected items on an item display. Start hides all eight icons, and Update
 * shows the icon for each flag set on the Playeritemeffect. Icons are only ever switched on here,
 * so an icon stays visible even if its flag is cleared later.
 */
using UnityEngine;

public class itembox : MonoBehaviour {
    public Playeritemeffect player;
    public GameObject disc;
    public GameObject crowbar;
    public GameObject leling;
    public GameObject key1;
    public GameObject card302;
    public GameObject cardgate;
    public GameObject oil;
    public GameObject carkey;
    // Use this for initialization
    void Start () {
        key1.SetActive(false);
        crowbar.SetActive(false);
        disc.SetActive(false);
        leling.SetActive(false);
        card302.SetActive(false);
        cardgate.SetActive(false);
        carkey.SetActive(false);
        oil.SetActive(false);




    }
	
	// Update is called once per frame
	void Update () {
        if (player.hasKey1)
        {
            key1.SetActive(true);



        }
        if (player.hasCrowbar)
        {
            crowbar.SetActive(true);

        }
        if (player.disc)
        {
            disc.SetActive(true);
        }
        if(player.fuzhoutrue)
        {
            leling.SetActive(true);
        }
        if(player.card302)
        {
            card302.SetActive(true);
        }
        // The cardgate icon follows the card101 flag.
        if(player.card101)
        {
            cardgate.SetActive(true);
        }
        if (player.hasOil)
        {
            oil.SetActive(true);
        }
        if(player.carkey)
        {
            carkey.SetActive(true);
        }




	}
}
