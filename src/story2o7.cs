using UnityEngine;

/// <summary>
/// Story point o7. startActive is shown whenever ready is false. Ready is cleared when the player
/// enters, or when o7 is saved.
/// </summary>
public class story2o7 : MonoBehaviour
{
    public bool ready;
    public GameObject startActive;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o7") == 1)
        {
            ready = false;
        }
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
            ready = false;
        }
    }
}
