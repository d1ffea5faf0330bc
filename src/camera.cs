using UnityEngine;
using UnityEngine.UI;

public class camera : MonoBehaviour {
    public GameObject player;
    private Vector3 offset; //这个vector3的值是playeir和camera之间的偏移值

    // Use this for initialization
    void Start() {
        // The offset is captured once at start, so the camera keeps whatever distance to the
        // player it had in the scene.
        offset=transform.position - player.transform.position;
    }

    // Update is called once per frame
    void Update () {
	
	}

    void FixedUpdate()
    {

    }

    /// <summary>
    /// Runs after every Update, so the player has already moved this frame and the camera does not
    /// lag by one frame.
    /// </summary>
    void LateUpdate()   //当前脚本保证时所有脚布已经执行完毕
    {
        transform.position = offset + player.transform.position;  //跟随player位置移动；
    }
}
