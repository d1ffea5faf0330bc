/*
 * Shows or hides a room sprite: while a Player-tagged collider is inside the trigger, this sprite
 * and every child renderer are drawn opaque, otherwise fully transparent.
 */
using UnityEngine;
public class sence : MonoBehaviour
{
    private SpriteRenderer self;
    public bool roomtrue;
    void Start()
    {
        self = GetComponent<SpriteRenderer>();
        // Hidden until the player is first detected.
        self.material.color = new Color(1f, 1f, 1f, 0f);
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
    /// <summary>
    /// Keeps roomtrue set on each physics step while the player remains inside, not just on entry.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
    }
    /// <summary>
    /// Runs every frame from Update, so alpha is rewritten even when roomtrue hasn't changed.
    /// </summary>
    void UpdateRoomAlpha()
    {
        if (roomtrue == true)
        {
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer child in renderers)
            {
                child.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 1f);
            }
            self.material.color = new Color(1f, 1f, 1f, 1f);
        }
        if (roomtrue == false)
        {
            Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
            foreach (Renderer child in renderers)
            {
                child.GetComponent<SpriteRenderer>().material.color = new Color(1f, 1f, 1f, 0f);
            }
            self.material.color = new Color(1f, 1f, 1f, 0f);
        }
    }
}
