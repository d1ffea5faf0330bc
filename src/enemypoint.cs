/*
 * One-shot trigger: when the player enters after taking key1, it turns the music box off, destroys
 * its music1 clone, spawns enemy at enemygo's position, then destroys itself so it cannot fire
 * again.
 */
using UnityEngine;

public class enemypoint : MonoBehaviour {
    public Playeritemeffect player;
    public GameObject enemy;
    public GameObject enemygo;
    public deskdrawer musicbox;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if(other.tag=="Player"&&player.hasKey1==true)
        {
            musicbox.button = false;
            Destroy(GameObject.Find("music1(Clone)"));
            Instantiate(enemy, enemygo.transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
