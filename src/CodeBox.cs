/*
 * Runs a four-digit combination lock on a box. Each frame it writes digits A to D into four UI
 * Texts. While the panel is open (ThisActive, toggled by playeritem2 when the player uses Box_0),
 * left clicks are raycast from the object named "Camera" and matched by collider name to the digit
 * buttons or the back button. Dialling 9-2-9-8 clears LockBox, spawns OpenVoice and gives player
 * control back. playeritem2 can also clear LockBox once AllTheKey is held. While unlocked, the box
 * shows its open sprite and reveals alltheKey until the player owns it.
 */
using UnityEngine;

public class CodeBox : MonoBehaviour
{
    player2 player;
    playeritem2 playeritem;
    public bool OpenIt;
    public Sprite closeBox;
    public Sprite openBox;
    public GameObject BigBox_close;
    public SpriteRenderer BoxPic;
    public GameObject alltheKey;
    public bool ThisActive;
    /// <summary>
    /// Current digits, each kept in 0 to 9 by the wrap-around in Update; they start at 0, so the
    /// display reads 0000.
    /// </summary>
    int A;
    int B;
    int C;
    int D;
    public UnityEngine.UI.Text FirstDigitText;
    public UnityEngine.UI.Text SecondDigitText;
    public UnityEngine.UI.Text ThirdDigitText;
    public UnityEngine.UI.Text FourthDigitText;

    RaycastHit hit;

    public bool LockBox = true;

    public GameObject OpenVoice;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindWithTag("Player").GetComponent<player2>();
        playeritem = GameObject.FindWithTag("Player").GetComponent<playeritem2>();
    }

    // Update is called once per frame
    void Update()
    {
        // The Texts are refreshed every frame, even while the panel is hidden, so they always show
        // the last dialled value.
        FirstDigitText.text = A.ToString();
        SecondDigitText.text = B.ToString();
        ThirdDigitText.text = C.ToString();
        FourthDigitText.text = D.ToString();

        if (LockBox == true)
        {
            // While the object named 一串钥匙 still exists in the scene, alltheKey stays hidden.
            if (GameObject.Find("一串钥匙") != null)
            {
                alltheKey.SetActive(false);
            }
            BoxPic.sprite = closeBox;
            if (ThisActive == true)
            {
                // The code is checked before this frame's click is handled, so a click that
                // completes it is picked up on the next frame. After that LockBox is false and the
                // open-box branch runs instead.
                if (A == 9 && B == 2 && C == 9 && D == 8)
                {
                    LockBox = false;
                    Instantiate(OpenVoice, transform.position, Quaternion.identity);
                    // playeritem2 set control to false when it opened the panel, so it is restored
                    // here.
                    player.control = true;
                }
                // Closing this panel takes two steps: ThisActive is cleared by the back button or
                // by playeritem2.OnTriggerExit, and the panel is hidden on the following frame.
                BigBox_close.SetActive(true);
                if (Input.GetMouseButtonDown(0))
                {
                    // The camera is looked up by name on each click, and a 3D raycast is used, so
                    // the buttons need 3D colliders to be hit.
                    Ray ray = GameObject.Find("Camera").GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(ray, out hit))
                    {
                        Debug.DrawLine(ray.origin, hit.point);
                        Debug.Log(hit.collider.name);
                        // Buttons are matched by exact collider name; a single hit can match only
                        // one of these names.
                        if (hit.collider.name == "back")
                        {
                            ThisActive = false;
                            player.control = true;
                        }
                        if (hit.collider.name == "Aup")
                        {
                            print("go");
                            // Up wraps 9 to 0 (A=9 becomes 10, then 0), and down wraps 0 to 9.
                            A = A + 1;
                            if (A > 9)
                            {
                                A = 0;
                            }
                        }
                        if (hit.collider.name == "Adown")
                        {
                            A = A - 1;
                            if (A < 0)
                            {
                                A = 9;
                            }
                        }
                        if (hit.collider.name == "Bup")
                        {
                            B = B + 1;
                            if (B > 9)
                            {
                                B = 0;
                            }
                        }
                        if (hit.collider.name == "Bdown")
                        {
                            B = B - 1;
                            if (B < 0)
                            {
                                B = 9;
                            }
                        }
                        if (hit.collider.name == "Cup")
                        {
                            C = C + 1;
                            if (C > 9)
                            {
                                C = 0;
                            }
                        }
                        if (hit.collider.name == "Cdown")
                        {
                            C = C - 1;
                            if (C < 0)
                            {
                                C = 9;
                            }
                        }
                        if (hit.collider.name == "Dup")
                        {
                            D = D + 1;
                            if (D > 9)
                            {
                                D = 0;
                            }
                        }
                        if (hit.collider.name == "Ddown")
                        {
                            D = D - 1;
                            if (D < 0)
                            {
                                D = 9;
                            }
                        }
                    }

                }
            }
            else
            {
                BigBox_close.SetActive(false);
            }
        }
        else
        {
            // alltheKey is only switched on here, while the player lacks AllTheKey; this branch
            // never hides it again.
            if (playeritem.AllTheKey == false)
            {
                alltheKey.SetActive(true);
            }
            BigBox_close.SetActive(false);
            BoxPic.sprite = openBox;
        }
    }
}
