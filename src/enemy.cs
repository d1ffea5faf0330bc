/*
 * Drives an enemy that, once an object tagged with its own name field stays in its trigger, keeps
 * sliding along x toward where the object named "player" stood at that moment, and turns to face
 * the intruder. OnTriggerStay picks the direction in move2 and sets move, and Update calls moveit
 * every frame to apply it. moveit also shows walkvoid only while havevoid is set and
 * elevatorButtons.nowlevel is 4.
 */
using UnityEngine;

public class enemy : MonoBehaviour
{

	public float speed;
	public Vector3 targetPosition;
	public string name;
	Animator animator;
	private bool move;
	public int move2;
	public bool haveanemi;
	public bool havevoid;
	public GameObject walkvoid;
	public elevatorbuttonsmall elevatorButtons;
	public bool right = true;
	public bool fliptrue;

	// Use this for initialization
	void Start ()
	{
		animator = GetComponent<Animator> ();

		walkvoid.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	


		moveit ();
	}

	public void flip ()
	{
		right = !right;// 방향반전
		Vector3 t = transform.localScale;
		t.x *= -1f;//이미지 반전
		transform.localScale = t;
	}

	void OnTriggerStay (Collider other)
	{
		// Example: enemy at x 3 and player at x 5 give -2, so move2 becomes 1 and moveit goes
		// right; equal x leaves move2 as it was.
		if (other.tag == name) {
			if (transform.position.x - GameObject.Find ("player").transform.position.x < 0) {
				move = true;
				move2 = 1;
			} else if (transform.position.x - GameObject.Find ("player").transform.position.x > 0) {
				move = true;
				move2 = 2;
			}
		}


		if (other.tag == name) {
			if (haveanemi) {
				animator.SetInteger ("change", 1);
			}

			// right records facing, so the enemy flips only when the intruder is on the side it is
			// not facing.
			if (transform.position.x - other.transform.position.x >0 && right == true) {
				flip ();
			} else if (transform.position.x - other.transform.position.x < 0 && right == false) {
				flip ();
			}

		} else if (this.gameObject.name == null) {
			if (haveanemi) {
				animator.SetInteger ("change", 0);
			}
		}
	}

	void OnTriggerExit (Collider other)
	{
		
	}

	void moveit ()
	{
		if (move) {
			if (havevoid && elevatorButtons.nowlevel == 4) {
				walkvoid.SetActive (true);

			} else {
				walkvoid.SetActive (false);

			}
			if (move2 == 1) {
				transform.Translate (Vector3.right * speed * Time.deltaTime);
			} else if (move2 == 2) {
				transform.Translate (Vector3.left * speed * Time.deltaTime);

			}
		}
	}
}
