using UnityEngine;
public class someinstantiate : MonoBehaviour
{
    public bool onetime;
    public bool ispress;
    public bool pressU;
    public bool pressI;
    public GameObject some;
    // Set once a copy is made for the collider staying inside, until it leaves.
    private bool made;
    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerStay(Collider other)
    {
        if (ispress == false && made == false)
        {
            made = true;
            Instantiate(some, transform.position, Quaternion.identity);
        }
        else if (ispress == true)
        {
            if (pressI == true && Input.GetKeyDown(KeyCode.I))
            {
                Instantiate(some, transform.position, Quaternion.identity);
            }
            if (pressU == true && Input.GetKeyDown(KeyCode.U))
            {
                Instantiate(some, transform.position, Quaternion.identity);
            }
        }

        // With onetime set, the spawner removes itself after its first trigger-stay call.
        if (onetime == true) { Destroy(gameObject); }
    }

    private void OnTriggerExit(Collider other)
    {
        made = false;
    }
}
