/*
 * Reads the saved language index, 0 when none is stored, and at start removes scene copies of
 * items the linked Playeritemeffect already reports as held. Only card101, card302, carkey,
 * crowbar and leling are checked, and each Find removes only the first object with that name.
 */
using UnityEngine;

public class dontdestroy : MonoBehaviour {
    public Playeritemeffect player;
    public int language;
    // Use this for initialization
    void Start () {
        language = PlayerPrefs.GetInt("language", 0);
        if(player.card101==true&&GameObject.Find("card101")!=null)
        {
            Destroy(GameObject.Find("card101"));
        }
        if (player.card302 == true && GameObject.Find("card302") != null)
        {
            Destroy(GameObject.Find("card302"));
        }
        if (player.carkey == true && GameObject.Find("carkey") != null)
        {
            Destroy(GameObject.Find("carkey"));
        }
        if (player.hasCrowbar == true && GameObject.Find("crowbar") != null)
        {
            Destroy(GameObject.Find("crowbar"));
        }
        if (player.fuzhoutrue == true && GameObject.Find("leling") != null)
        {
            Destroy(GameObject.Find("leling"));
        }
    }
	
	// Update is called once per frame
	void Update () {
	}
}
