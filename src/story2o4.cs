/*
 * One-shot trigger. On the first Player entry while ready, it spawns LockVoice and
 * BackgroundMusicObject, enables ColliderObj, removes npc1.1, saves "de" and clears ready.
 * ColliderObj starts disabled, and Update keeps it enabled whenever ready is false, including
 * after a saved o4 of 1.
 */
using UnityEngine;

public class story2o4 : MonoBehaviour
{
    story2o2 story2o2;
    public bool ready;
    public GameObject BackgroundMusicObject;
    public GameObject LockVoice;
    public GameObject ColliderObj;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o4") == 1)
        {
            ready = false;
        }
        ColliderObj.SetActive(false);
        if (GameObject.Find("npc1.1") != null)
        {
            story2o2 = GameObject.Find("npc1.1").GetComponent<story2o2>();
            if (PlayerPrefs.GetInt("de") == 1)
            {
                Destroy(story2o2.gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ready == true)
        {
            
        }
        else
        {
            if (ColliderObj.gameObject != null)
            {
                
                ColliderObj.SetActive(true);
            }
        }

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (ready == true)
            {
                Instantiate(LockVoice, transform.position, Quaternion.identity);
                Instantiate(BackgroundMusicObject, transform.position, Quaternion.identity);
                ColliderObj.SetActive(true);
                if (GameObject.Find("npc1.1") != null)
                {
                    if (story2o2 != null)
                    {
                        Destroy(story2o2.gameObject);
                    }
                    PlayerPrefs.SetInt("de", 1);
                }
                // Clearing ready makes the spawn happen once per scene load; from then on, Update
                // keeps ColliderObj enabled.
                ready = false;
            }
        }
    }
}
