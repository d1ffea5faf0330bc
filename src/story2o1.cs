/*
 * Plays an opening car cutscene. If ready is true at Start, camera1 is used, the music is muted
 * and control is removed; otherwise the car is hidden and camera0 is used. When CARa enters this
 * trigger, the car stops, black is shown and a timer starts. Once the timer passes totime,
 * camera0, music at 0.06 and control return.
 */
using UnityEngine;

public class story2o1 : MonoBehaviour
{
    GameObject car;
    public bool ready;
    public player2 player;
    public GameObject black;
    public CarMover CarMover;
    public AudioSource CarVoice;
    public bool timetrue;
    public float totime;
    public float time;
    public GameObject camera0;
    public GameObject camera1;
    public AudioSource BackgroundMusic;
    // Start is called before the first frame update
    void Start()
    {
        // A stored o1 of 1 skips the cutscene; this class never writes o1.
        if (PlayerPrefs.GetInt("o1") == 1)
        {
            ready = false;
        }
        car = GameObject.Find("CARa");
        if (ready==true)
        {
            BackgroundMusic.volume = 0;
            camera1.SetActive(true);
            camera0.SetActive(false);
            player.control = false;
        }
        else
        {
            BackgroundMusic.volume = 0.06f;
            car.SetActive(false);
            camera1.SetActive(false);
            camera0.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (timetrue == true)
        {
            // Counts up by frame time, so a totime of 3 ends the cutscene about three seconds
            // after the car arrives.
            time = time + Time.deltaTime;
            if (time > totime)
            {
                camera0.SetActive(true);
                camera1.SetActive(false);
                player.control = true;
                BackgroundMusic.volume = 0.06f;
                timetrue = false;

                ready = false;
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "CARa")
        {
            CarMover.speed = 0;
            black.SetActive(true);
            CarVoice.mute = true;
            timetrue = true;
        }
    }
}
