using UnityEngine;

/// <summary>
/// Chapter two's player: walks and turns with A/D or the touch buttons while control is on, and
/// holds the touch flags that playeritem2 and the story scripts read and clear.
/// </summary>
public class player2 : MonoBehaviour
{
    public float speed;
    public bool direction = true;
    public bool control = true;
    public Animator animator;
    public Rigidbody Body;
    public Camera Camera1;
    public float timeb;
    public bool LeftPressed;
    public bool RightPressed;
    public bool UsePressed;
    public bool PickPressed;
    public bool LightPressed;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        Body = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        Walk();
        FakeButton();
        // Action buttons fire only when timeb is exactly 0, so a held touch repeats at most every
        // 0.3 s.
        if (timeb > 0f)
        {
            timeb -= Time.deltaTime;
        }
        else
        {
            timeb = 0f;
        }
    }
    void Walk()
    {
        if (control == true)
        {
            if (Input.GetKey(KeyCode.A) || LeftPressed == true)
            {
                animator.SetBool("walk", true);
                animator.SetInteger("action", 1);
                transform.Translate(Vector3.left * Time.deltaTime * speed);
                if (direction == true)
                {
                    Flip();
                }
            }
            else if (Input.GetKey(KeyCode.D) || RightPressed == true)
            {
                animator.SetBool("walk", true);
                animator.SetInteger("action", 1);
                transform.Translate(Vector3.right * Time.deltaTime * speed);
                if (direction == false)
                {
                    Flip();
                }
            }
            else
            {
                animator.SetBool("walk", false);
                animator.SetInteger("action", 0);
            }
        }
    }
    /// <summary>
    /// Mirrors the sprite by negating its x scale; direction records which way it faces.
    /// </summary>
    public void Flip()
    {
        direction = !direction;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }
    /// <summary>
    /// Casts a ray from the first touch against the on-screen button colliders to set the touch
    /// flags; a touch that misses, or no touch, clears them.
    /// </summary>
    void FakeButton()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary
                || Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Ray ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider.name == "Left_B")
                    {
                        LeftPressed = true;
                        RightPressed = false;
                    }
                    else if (hit.collider.name == "Right_B")
                    {
                        RightPressed = true;
                        LeftPressed = false;
                    }
                    if (hit.collider.name == "Use_B" && timeb == 0)
                    {
                        UsePressed = true;
                        timeb = 0.3f;
                    }
                    if (hit.collider.name == "Pick_B" && timeb == 0)
                    {
                        PickPressed = true;
                        timeb = 0.3f;
                    }
                    if (hit.collider.name == "Light_B" && timeb == 0)
                    {
                        LightPressed = true;
                        timeb = 0.3f;
                    }
                }
                else
                {
                    ReleaseButtons();
                }
            }
        }
        else
        {
            ReleaseButtons();
        }
    }
    void ReleaseButtons()
    {
        UsePressed = false;
        PickPressed = false;
        LightPressed = false;
        LeftPressed = false;
        RightPressed = false;
    }
}
