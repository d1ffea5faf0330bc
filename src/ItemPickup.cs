using UnityEngine;

public class ItemPickup : MonoBehaviour {
    public int itemnumb;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        // Only items with itemnumb 1 vanish on touch; other values do nothing here.
        if(other.tag=="Player"&&itemnumb==1)
        {
            Destroy(gameObject);
        }
    }
}
