/*
 * Holds the player's inventory and light state. In Start, each collectible flag is restored from
 * PlayerPrefs when the stored value is 1; this class never writes those keys back. OnTriggerStay
 * sets a flag when the player picks up an object with a matching name. Every frame,
 * DestroySomething applies the flags by removing world objects and pushing state into CodeBox,
 * story2o3 and the two scene2 objects. Update also drives the lantern objects, the flashlight
 * toggle and walking speed, calling Eleclight, Flashlight and Darklight in that order. Use presses
 * open the code-box and note panels and take control away from player2.
 */
using UnityEngine;

public class playeritem2 : MonoBehaviour
{
    public AudioSource outvoice;
    public scene2 FirstScene;
    public scene2 SecondScene;
    public bool celltrue=true;
    public remind TalkReminder;
    public player2 player;
    Animator animator;
    public GameObject AudioButtonON;
    public GameObject AudioButtonOFF;
    public GameObject get;
    public GameObject scare;
    public GameObject righflashlight;
    public GameObject leftflashlight;
    public GameObject elecligrig;
    public GameObject elecliglef;
    public GameObject elecligrigopen;
    public GameObject elecliglefopen;

    /// <summary>
    /// Darkness mode, toggled with F1 in Darklight; while it is on, the lantern objects follow the
    /// facing direction.
    /// </summary>
    public bool dark;
    /// <summary>
    /// Flipped by Flashlight. When true, Eleclight hides the facing side's ...open object and
    /// Darklight keeps full speed; when false, that object is shown.
    /// </summary>
    public bool eleclight;
    public GameObject lightUI;
    public bool flashlight;
    public bool havecell;
    public int cellnumb;
    public float time;

    public GameObject CodeBoxObject;

    public bool AllTheKey;
    public bool YelloCube;
    public bool BlueCube;
    public bool RedCube;
    public bool GreenCube;
    public bool match;
    public bool Key;
    // Start is called before the first frame update
    void Start()
    {
        player = GetComponent<player2>();
        AudioButtonOFF.SetActive(false);
        AudioButtonON.SetActive(false);
        animator = GetComponent<Animator>();
        elecligrig.SetActive(false);
        elecliglef.SetActive(false);
        lightUI.SetActive(false);
        // Only a stored 1 turns a flag on. A missing key reads 0 and leaves the inspector value
        // unchanged.
        if (PlayerPrefs.GetInt("flashlight") == 1)
        {
            flashlight = true;
        }
        if (PlayerPrefs.GetInt("AllTheKey") == 1)
        {
            AllTheKey = true;
        }
        if (PlayerPrefs.GetInt("YelloCube") == 1)
        {
            YelloCube = true;
        }
        if (PlayerPrefs.GetInt("BlueCube") == 1)
        {
            BlueCube = true;
        }
        if (PlayerPrefs.GetInt("RedCube") == 1)
        {
            RedCube = true;
        }
        if (PlayerPrefs.GetInt("GreenCube") == 1)
        {
            GreenCube = true;
        }
        if (PlayerPrefs.GetInt("match") == 1)
        {
            match = true;
        }
        if (PlayerPrefs.GetInt("Key") == 1)
        {
            Key = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F2))
        {
            // F2 wipes every saved key, including the story o-keys and "de". Flags already in
            // memory stay set.
            PlayerPrefs.DeleteAll();
        }
        if (Key == true)
        {
            Destroy(GameObject.Find("门_0"));
        }
        // Order matters: Flashlight may flip eleclight before Darklight reads it to choose the
        // walking speed in the same frame.
        Eleclight();
        Flashlight();
        Darklight();
        DestroySomething();
    }
    /// <summary>
    /// Runs every frame, so each owned item's world object is removed whenever it appears. Each
    /// find-then-destroy does nothing when the object is absent.
    /// </summary>
    void DestroySomething()
    {
        if (flashlight == true)
        {
            // Holding the flashlight sets dark on both scene2 references and stops outvoice on
            // every frame.
            FirstScene.dark = true;
            SecondScene.dark = true;
            outvoice.Stop();
            if (GameObject.Find("手电筒"))
            {
                Destroy(GameObject.Find("手电筒"));
            }
            lightUI.SetActive(true);
        }

        if (AllTheKey == true)
        {
            if(GameObject.Find("一串钥匙"))
            {
                Destroy(GameObject.Find("一串钥匙"));
            }
            // Owning the key ring unlocks the box without the code. This needs a Box_0 with a
            // CodeBox in the scene whenever AllTheKey is set.
            GameObject.Find("Box_0").GetComponent<CodeBox>().LockBox = false;
        }
        if (YelloCube == true)
        {
            if (GameObject.Find("黄色晶体"))
            {
                Destroy(GameObject.Find("黄色晶体"));
            }
        }
        if (BlueCube == true)
        {
            if (GameObject.Find("蓝色晶体"))
            {
                Destroy(GameObject.Find("蓝色晶体"));
            }
        }
        if (RedCube == true)
        {
            if (GameObject.Find("红色晶体"))
            {
                Destroy(GameObject.Find("红色晶体"));
            }
        }
        if (GreenCube == true)
        {
            if (GameObject.Find("绿色晶体"))
            {
                Destroy(GameObject.Find("绿色晶体"));
            }
        }
        if (Key == true)
        {
            if (GameObject.Find("钥匙"))
            {
                Destroy(GameObject.Find("钥匙"));
            }
            if (GameObject.Find("门_0") != null)
            {
                Destroy(GameObject.Find("门_0"));
            }
            // Owning Key sets story2o3.story to 2 every frame. That makes story2o3 kill guard 0
            // and remove the other guards and qiang.
            GameObject.Find("storyCPC_0").GetComponent<story2o3>().story = 2;
        }
        if (match==true)
        {
            if (GameObject.Find("火柴盒"))
            {
                Destroy(GameObject.Find("火柴盒"));
            }
        }
    }
    /// <summary>
    /// direction true shows elecliglef and hides elecligrig; false does the reverse. The ...open
    /// objects are only touched while dark, so turning dark off leaves them as they were last set.
    /// </summary>
    void Eleclight()
    {
        if (dark == true)
        {
            if (player.direction == true)
            {
                elecligrig.SetActive(false);
                elecliglef.SetActive(true);
            }
            else if (player.direction == false)
            {
                elecliglef.SetActive(false);
                elecligrig.SetActive(true);
            }


            if (eleclight == true)
            {
                if (player.direction == true)
                {
                    elecliglefopen.SetActive(false);

                }
                else if (player.direction == false)
                {
                    elecligrigopen.SetActive(false);

                }
            }
            else
            {
                if (player.direction == true)
                {
                    elecliglefopen.SetActive(true);
                }
                else if (player.direction == false)
                {
                    elecligrigopen.SetActive(true);
                }
            }

        }
        else
        {
            elecligrig.SetActive(false);
            elecliglef.SetActive(false);
        }
    }
    /// <summary>
    /// Shows righflashlight for direction true and leftflashlight for false. The O key and
    /// player.LightPressed are alternative inputs, and the else-if means one press flips eleclight
    /// once. LightPressed is cleared so it counts only once.
    /// </summary>
    void Flashlight()
    {
        if (flashlight == true)
        {
            if (player.direction == true)
            {
                righflashlight.SetActive(true);
                leftflashlight.SetActive(false);
            }
            else if (player.direction == false)
            {
                righflashlight.SetActive(false);
                leftflashlight.SetActive(true);
            }
            if ((Input.GetKeyDown(KeyCode.O) && eleclight == false)||(player.LightPressed==true&&eleclight== false))
            {
                AudioButtonON.SetActive(true);
                AudioButtonOFF.SetActive(false);
                eleclight = true;
                player.LightPressed = false;
            }
            else if ((Input.GetKeyDown(KeyCode.O) && eleclight == true)||(player.LightPressed == true && eleclight == true))
            {
                AudioButtonOFF.SetActive(true);
                AudioButtonON.SetActive(false);
                eleclight = false;
                player.LightPressed = false;
            }
        }
        else if (flashlight == false)
        {
            righflashlight.SetActive(false);
            leftflashlight.SetActive(false);
        }
    }
    /// <summary>
    /// F1 toggles dark, and switching it on also grants the flashlight. Speed is 2.5 while dark
    /// with eleclight off, otherwise 4.5. It is written every frame, which is why Eleclight and
    /// Flashlight run first.
    /// </summary>
    void Darklight()
    {
        if (Input.GetKeyDown(KeyCode.F1) && dark == false)
        {
            dark = true;
            flashlight = true;
        }
        else if (Input.GetKeyDown(KeyCode.F1) && dark == true)
        {
            dark = false;
        }

        if (dark == true && eleclight == false)
        {
            player.speed = 2.5f;
        }
        else
        {
            player.speed = 4.5f;
        }
    }
    /// <summary>
    /// Pickups match on the other collider's exact name. Each one spawns get, clears the reminder
    /// text, sets its flag and destroys the object. PickPressed is only cleared when something is
    /// picked up, so it stays set while the player touches nothing that matches.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (Input.GetKeyDown(KeyCode.I)|| player.PickPressed==true)
        {
            if (other.name == "手电筒")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                flashlight = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "一串钥匙")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                AllTheKey = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "黄色晶体")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                YelloCube = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "蓝色晶体")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                BlueCube = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "绿色晶体")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                GreenCube = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "红色晶体")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                RedCube = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "火柴盒")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                match = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
            if (other.name == "钥匙")
            {
                Instantiate(get, transform.position, Quaternion.identity);
                TalkReminder.talk.text = string.Empty;
                Key = true;
                Destroy(other.gameObject);
                player.PickPressed = false;
            }
        }
        if (Input.GetKeyDown(KeyCode.U) || player.UsePressed == true)
        {
            // The box panel toggles only while the box is still locked. Control is taken away on
            // both opening and closing, and CodeBox gives it back through the back button or the
            // unlock.
            if (other.name == "Box_0"&& GameObject.Find("Box_0").GetComponent<CodeBox>().LockBox==true)
            {
                player.control = false;
                player.animator.SetBool("walk", false);
                player.animator.SetInteger("action",0);
                CodeBox codeBox = GameObject.Find("Box_0").GetComponent<CodeBox>();
                codeBox.ThisActive = !codeBox.ThisActive;
                player.UsePressed = false;
            }
            // The note panel follows the same pattern: control is removed and the note's
            // ThisActive flag is toggled.
            if (other.name == "日记本？")
            {
                player.control = false;
                player.animator.SetBool("walk", false);
                player.animator.SetInteger("action", 0);
                story2oDataNote story2oDataNote = GameObject.Find("日记本？").GetComponent<story2oDataNote>();
                story2oDataNote.ThisActive = !story2oDataNote.ThisActive;
                player.UsePressed = false;
            }
        }
    }
    /// <summary>
    /// Leaving either trigger forces its panel's ThisActive flag to false.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.name == "Box_0")
        {
            GameObject.Find("Box_0").GetComponent<CodeBox>().ThisActive = false;
        }
        if (other.name == "日记本？")
        {
            GameObject.Find("日记本？").GetComponent<story2oDataNote>().ThisActive = false;
        }
    }
}
