/*
 * Shows or hides a room sprite and all its child renderers depending on whether the Player-tagged
 * collider is inside its trigger. For rooms marked dark, it also sets the player's dark flag while
 * the player is inside.
 */
using UnityEngine;
public class scene2 : MonoBehaviour
{
    private SpriteRenderer self;
    public bool roomtrue;
    public bool dark;
    public playeritem2 player;
    private void Start()
    {
        player = GameObject.FindWithTag("Player").GetComponent<playeritem2>();
        self = GetComponent<SpriteRenderer>();
        // Starts fully transparent until the player is detected inside.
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
        if (dark == true && other.gameObject.tag == "Player")
        {
            player.dark = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = false;
        }
        if (dark == true && other.gameObject.tag == "Player")
        {
            player.dark = false;
        }
    }
    /// <summary>
    /// Repeating the Enter logic on every physics step keeps roomtrue and player.dark true for as
    /// long as the player overlaps the trigger.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            roomtrue = true;
        }
        if (dark == true && other.gameObject.tag == "Player")
        {
            player.dark = true;
        }
    }
    void UpdateRoomAlpha()
    {
        if (roomtrue == true)
        {
            // Passing true includes inactive children. Every renderer found, this object's own
            // included, is tinted white with alpha 1 to show it, or with alpha 0 in the branch
            // below to hide it.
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
