/*
 * Shows the name of any "item"-tagged object that touches this trigger in the talk Text, and
 * clears it on exit. Whenever player.direction changes, it sets talk's x scale to this object's
 * own x scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class remind : MonoBehaviour
{
        public player2 player;
    public Text talk;
        public bool direction = true;
    private void OnDestroy()
    {}
    // Start is called before the first frame update
    void Start()
    {
        talk.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        KeepTextFacing();
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "item")
        {
            talk.text =  other.name + "\n /";
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "item")
        {
            talk.text = string.Empty;
        }
    }
        private void KeepTextFacing()
    {

        // direction caches the last player.direction seen, so the scale is written only on a
        // change; it starts as true.
        if (player.direction != direction)
        {
            talk.gameObject.transform.localScale = new Vector3(transform.localScale.x, 1, 1);
            direction = player.direction;
        }



    }
}
