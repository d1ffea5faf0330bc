using UnityEngine;
public class sence : MonoBehaviour
{
    private SpriteRenderer self;
    public bool roomtrue;
    void Start()
    {
        self = GetComponent<SpriteRenderer>();
        self.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
    }
    void Update()
    {
        UpdateRoomAlpha();
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = false;
        }
    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
    }
    void UpdateRoomAlpha()
    {
        if (roomtrue == true)
        {
            Renderer[] thing = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer R in thing)
            {
                R.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
            }
            self.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
        }
        if (roomtrue == false)
        {
            Renderer[] thing = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer R in thing)
            {
                R.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
            }
            self.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
        }
    }
}
