using UnityEngine;

/// <summary>
/// Chapter one's item prompt: thething shows while an object tagged item is in the trigger.
/// Playeritemeffect and fuzhoupick clear itactive on a pickup, as the item leaves no exit.
/// </summary>
public class remind1 : MonoBehaviour {
    public GameObject thething;
    public bool itactive;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (itactive)
        {
            thething.SetActive(true);
        }
        else
        {
            thething.SetActive(false);
        }
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "item")
        {
            itactive = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "item")
        {
            itactive = false;
        }
    }
}
