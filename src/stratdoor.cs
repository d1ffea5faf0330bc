/*
 * Toggles a door between its close and open objects when the player in the trigger presses use,
 * through a playerdead or player component found by name, or presses U. A half-second cooldown in
 * Timeb must pass between toggles. With the door open, an up press or W loads the loading scene:
 * door1 clears saved prefs and sets Globe.loadName to "1", and door2 sets it to the saved
 * GameLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class stratdoor : MonoBehaviour {
    public GameObject close;
    public GameObject open;

    public AudioClip onoffvoid;
    private playerdead playerd;
    /// <summary>
    /// Cooldown in seconds; every toggle and up-press entry requires it to equal 0 exactly.
    /// </summary>
    private float Timeb;
    private player player;
    // Use this for initialization
    void Start () {

        open.SetActive (false);
        close.SetActive (true);

        if (GameObject.Find ("playerother") != null) {

            playerd = GameObject.Find ("playerother").GetComponent<playerdead> ();
        }


        if (GameObject.Find ("player") != null) {

            player = GameObject.Find ("player").GetComponent<player> ();
        }

        // With no GameLevel saved, "1" is stored so door2 has a level to load.
        if (PlayerPrefs.GetString ("GameLevel") == string.Empty) {
            PlayerPrefs.SetString ("GameLevel", "1");
            
        }


      

      
    }
    void Update()
    {

        if (Timeb > 0) {
            Timeb = Timeb - Time.deltaTime;
        } else {
            // Clamping to 0 matters because the checks test Timeb == 0 exactly, and the countdown
            // alone would stop slightly below zero.
            Timeb = 0;
        }



    }
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player") {
            // Each toggle sets Timeb to 0.5, so the later checks in this call fail. One press
            // therefore opens or closes the door once rather than opening and then closing it
            // again.
            if (GameObject.Find ("playerother") != null && playerd.UsePressed && close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                playerd.UsePressed = false;
                close.SetActive (false);
                open.SetActive (true);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);
            }

            if (GameObject.Find ("player") != null && player.usePressed && close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                player.usePressed = false;
                close.SetActive (false);
                open.SetActive (true);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);
            }

            // U is read directly, so no component flag is consumed.
            if (Input.GetKeyDown (KeyCode.U) && close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                close.SetActive (false);
                open.SetActive (true);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);




            }
            



            if (GameObject.Find ("playerother") != null && playerd.UsePressed && !close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                playerd.UsePressed = false;
                close.SetActive (true);
                open.SetActive (false);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);
            }

            if (GameObject.Find ("player") != null && player.usePressed && !close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                player.usePressed = false;
                close.SetActive (true);
                open.SetActive (false);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);
            }

            if (Input.GetKeyDown (KeyCode.U) && !close.activeSelf&&Timeb==0) {
                Timeb = 0.5f;
                close.SetActive (true);
                open.SetActive (false);
                AudioSource.PlayClipAtPoint (onoffvoid, transform.position);




            }
          

        }



        // Entering a door needs the player in the trigger and the door open.
        if (other.tag == "Player" && GameObject.Find ("playerother") != null && playerd.UpPressed && !close.activeSelf&&Timeb==0) {
            // door1 clears every saved pref, GameLevel included, before loading level 1.
            if (open.activeSelf && name == "door1") {
                PlayerPrefs.DeleteAll ();
                Globe.loadName = "1";
                SceneManager.LoadScene ("loading");
              

            }


            if (open.activeSelf && name == "door2") {
                // door2 resumes at the saved level, for example "2" after the car reaches the
                // gamefinish trigger.
                Globe.loadName = PlayerPrefs.GetString ("GameLevel");
                SceneManager.LoadScene ("loading");

            }
            // The up flag is consumed even when the door name matches neither branch.
            playerd.UpPressed = false;

        }


        if (other.tag == "Player" && GameObject.Find ("player") != null && player.upPressed && !close.activeSelf&&Timeb==0) {
            if (open.activeSelf && name == "door1") {
                PlayerPrefs.DeleteAll ();
                Globe.loadName = "1";
                SceneManager.LoadScene ("loading");


            }


            if (open.activeSelf && name == "door2") {
                Globe.loadName = PlayerPrefs.GetString ("GameLevel");
                SceneManager.LoadScene ("loading");

            }
            player.upPressed = false;

        }




        // Holding W needs no cooldown or close check; only open.activeSelf is tested.
        if (other.tag == "Player" && Input.GetKey (KeyCode.W)) {
            if (open.activeSelf && name == "door1") {
                PlayerPrefs.DeleteAll ();
                Globe.loadName = "1";
                SceneManager.LoadScene ("loading");


            }


            if (open.activeSelf && name == "door2") {
                Globe.loadName = PlayerPrefs.GetString ("GameLevel");
                SceneManager.LoadScene ("loading");

            }


        }


        

    }

    }
