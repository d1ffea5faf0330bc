/*
 * Moves a side-view character with A and D or with on-screen touch buttons, and offers exit and
 * replay spots that react to W or the up button. FakeButton turns touches into the LeftPressed,
 * RightPressed, UpPressed and UsePressed flags by raycasting from Camera1 onto button colliders,
 * and Walk and OnTriggerStay read those flags alongside the keys. Update runs Walk before
 * FakeButton, so a touch change moves the character from the next frame.
 */
using UnityEngine;

public class playerdead : MonoBehaviour {
    public float speed;
    public bool direction=true;
    private Animator animator;
    public Camera Camera1;
    public bool LeftPressed;
    public bool RightPressed;
    public bool UpPressed;
    public bool UsePressed;
    public bool ItemPressed;
    public bool PausePressed;
    public GameObject adpic;
	// Use this for initialization
	void Start () {
        animator = GetComponent<Animator>();
        // GameLevel is set to "1" when the stored value is empty or absent, so replay has a level
        // name to pass on.
        if (PlayerPrefs.GetString("GameLevel") == string.Empty)
        {
            PlayerPrefs.SetString("GameLevel", "1");
        }
    }
	
	// Update is called once per frame
	void Update () {
        Walk();
        FakeButton();
	}
    void Walk()
    {
        // Speed is in units a second through deltaTime. Moving left while direction is true flips
        // the model, so direction ends true after moving right and false after moving left. The
        // right check runs after this one, so with D held its walk value of 1 overwrites the 0 set
        // by this branch's else.
        if(Input.GetKey("a")||LeftPressed==true)
        {
            if (animator != null)
            {
                animator.SetInteger("walk",1);
            }
            transform.Translate(Vector3.left * Time.deltaTime * speed);
            if(direction==true)
            {
                Flip();
            }
        }
        else if(Input.GetKeyUp("a")||LeftPressed==false)
        {
            if (animator != null)
                animator.SetInteger("walk", 0);
        }
        if (Input.GetKey("d")||RightPressed==true)
        {
            if (animator != null)
            {
                animator.SetInteger("walk", 1);
            }
            transform.Translate(Vector3.right * Time.deltaTime * speed);
            if (direction == false)
            {
                Flip();
            }
        }
        else if (Input.GetKeyUp("d")|| RightPressed==true)
        {
            if (animator != null)
                animator.SetInteger("walk", 0);
        }
    }
    void Flip()
    {
        // Negating the x scale mirrors the model and all its children; direction records which way
        // it now faces.
        direction = !direction;
        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;
    }
    void OnTriggerStay(Collider other)
    {
        if (other.name == "exit")
        {
            // OnTriggerStay runs each physics step, so holding W or the up button quits in the
            // exit area; in the replay area it stores the saved level in Globe.loadName and loads
            // the loading scene.
            if (Input.GetKey("w")||UpPressed==true)
            {
                Application.Quit();
            }
        }
        if (other.name == "replay")
        {
            if (Input.GetKey("w")||UpPressed==true)
            {
                Globe.loadName = PlayerPrefs.GetString("GameLevel");
                UnityEngine.SceneManagement.SceneManager.LoadScene("loading");
            }
        }
    }
    void FakeButton()
    {
        if (Input.touchCount > 0)
        {
            Debug.Log(Input.touchCount);

            // Only touch 0 sets the left and right state: hitting Left_B or Right_B sets that
            // flag, clears the other and tilts adpic 10 degrees about y one way or the other,
            // while any other hit levels adpic and leaves the flags as they were. The single |
            // tests both phases with the same result as ||; a touch in another phase, such as
            // Moved, changes nothing.
            if (Input.GetTouch(0).phase == TouchPhase.Began |
                Input.GetTouch(0).phase == TouchPhase.Stationary)
            {

                Ray ray = Camera1.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))

                {
                    Debug.Log("碰撞对象: " + hit.collider.name);

                    if (hit.collider.name == "Left_B")
                    {
                        LeftPressed = true;
                        RightPressed = false;
                        adpic.transform.rotation = Quaternion.Euler(0, 10, 0);
                    }
                    else if (hit.collider.name == "Right_B")
                    {
                        RightPressed = true;
                        LeftPressed = false;
                        adpic.transform.rotation = Quaternion.Euler(0, -10, 0);
                    }
                    else
                    {
                        adpic.transform.rotation = Quaternion.identity;
                    }
                    if (hit.collider.name == "Up_B")
                    {
                         UpPressed= true;
                    }
                    if (hit.collider.name == "Use_B")
                    {
                        UsePressed = true;
                    }
                    Debug.DrawLine(ray.origin, hit.point, Color.red);
                }
                else
                {
                    // A first touch that hits no collider clears every flag and stops the walk
                    // animation, the same reset as having no touch.
                    adpic.transform.rotation = Quaternion.identity;
                    UsePressed = false;
                    UpPressed = false;
                    ItemPressed = false;
                    LeftPressed = false;
                    RightPressed = false;
                    if (animator != null)
                    {
                        animator.SetInteger("walk",0);
                    }
                }
                // A second touch only adds flags, so one finger on Left_B and another on Use_B
                // keeps both set; it never clears any.
                if (Input.touchCount > 1)
                {
                    if (Input.GetTouch(1).phase == TouchPhase.Began |
                    Input.GetTouch(1).phase == TouchPhase.Stationary)
                    {

                        Ray ray2 = Camera1.ScreenPointToRay(Input.GetTouch(1).position);
                        RaycastHit hit2;
                        if (Physics.Raycast(ray2, out hit2))

                        {
                            Debug.Log("碰撞对象: " + hit2.collider.name);

                            if (hit2.collider.name == "Left_B")
                            {
                                LeftPressed = true;
                            }
                            if (hit2.collider.name == "Right_B")
                            {
                                 RightPressed = true;
                            }
                            if (hit2.collider.name == "Up_B")
                            {
                                  UpPressed = true;
                            }
                            if (hit2.collider.name == "Use_B")
                            {
                                UsePressed = true;
                            }
                            
                            Debug.DrawLine(ray2.origin, hit2.point, Color.red);
                        }
                    }
                }
            }
        }
        else
        {
            // With no touches every flag is cleared, so lifting all fingers releases every button.
            adpic.transform.rotation = Quaternion.identity;
            UsePressed = false;
            UpPressed = false;
            ItemPressed = false;
            LeftPressed = false;
            RightPressed = false;
            if (animator != null)
            {
                animator.SetInteger("walk", 0);
            }
        }
    }
}
