using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Moves toward a target point each frame and quits the application on Escape.
/// </summary>
public class stringfly : MonoBehaviour {
    public GameObject point;
    public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Local position is moved toward a world position, so the two only agree when the parent
        // has no offset.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, point.transform.position, speed * Time.deltaTime);

        if(Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
