/*
 * Plays a short picture sequence: time counts only while pictureOne shows and onetime holds, then
 * keeps counting once past point. With point 2, point2 4 and point3 6, picture two replaces one
 * after about 2 s; after 4 s one and three show and onetime ends; after 6 s three hides and time
 * returns to 0, where it stays.
 */
using UnityEngine;

public class scearpic : MonoBehaviour {
    public GameObject pictureOne;
    public GameObject pictureTwo;
    public GameObject pictureThree;
    public float time;
    public float point;
    public float point2;
    public float point3;
    public bool onetime = true;
    // Use this for initialization
    void Start () {
        pictureTwo.SetActive(false);
        pictureThree.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update () {
        if(pictureOne.activeSelf&&onetime==true)
        {
            time = Time.deltaTime + time;
        }
	    if(time>point)
        {
            time += Time.deltaTime;
            pictureOne.SetActive(false);
            pictureTwo.SetActive(true);
        }

        if(time>point2)
        {
            pictureOne.SetActive(true);
            pictureTwo.SetActive(false);
            pictureThree.SetActive(true);
            onetime = false;
        }

        if(time>point3)
        {
            pictureThree.SetActive(false);
            time = 0;
        }
	}
}
