/*
 * Moves the player between linked spots when they stand in a named trigger and press W or the
 * on-screen up button, playing a door or stairs sound and consuming upPressed. Start places the
 * player at a saved entry point from PlayerPrefs. Update recomputes lockdoor and lockdoor2 from
 * the items in Playeritemeffect and from whether certain scene objects still exist. OnTriggerStay
 * then reads lockdoor, the item cards, the elevator panel and the per-floor nowlevel doors to
 * decide whether a passage opens, moving this transform to the position of an anchor GameObject.
 */
using UnityEngine;

public class playerchangeway : MonoBehaviour
{

	private Playeritemeffect playeritem;
	public somethingactive some;
	public somethingactive some2;
	public elevatorbuttonsmall elevatorPanel;
	public bool lockdoor;
	public bool lockdoor2 = true;
	public AudioClip acstairs;
	public AudioClip acdoor;
	public AudioClip peng;
	public GameObject doorside1;
	public GameObject doorout1;
	public GameObject doorside2;

	public GameObject doorout2;
	public GameObject doorside3;

	public GameObject doorout3;
	public GameObject doorside4;
	public GameObject doorout4;
	public GameObject outsideway1;
	public GameObject outsideway2;
	public GameObject toilet1out;
	public GameObject toilet1side;
	public GameObject toilet2out;
	public GameObject toilet2side;
	public GameObject buideout1;
	public GameObject buideside1;
	public GameObject buideout2;
	public GameObject buideside2;
	public GameObject buideout3;
	public GameObject buideside3;

	/// <summary>
	/// way is the saved entry point read in Start: 1 to 3 name a way1 to way3 object, and 0, which
	/// GetInt also returns when the key is missing, leaves the player where the scene placed them.
	/// </summary>
	public int way;
	public nowlevel elevatorLevel1;
	public GameObject elevator;
	public nowlevel elevatorLevel2;
	public nowlevel elevatorLevel3;
	public nowlevel elevatorLevel4;
	public nowlevel elevatorLevel0;
	private player player;

	

	void Start ()
	{
		playeritem = GetComponent<Playeritemeffect> ();
		way = PlayerPrefs.GetInt ("way");
		startway ();
		// OnTriggerStay reads and clears this component's upPressed and usePressed, so an object
		// named player must exist when Start runs.
		player = GameObject.Find ("player").GetComponent<player> ();
	}

	
	// Update is called once per frame
	void Update ()
	{
		checklockdoor ();
		checklockdoor2 ();
	}


	void OnTriggerStay (Collider other)
	
	{

		// The door3out object blocks toilet1out: holding U or tapping use with the crowbar hides
		// it, and because GameObject.Find returns only active objects, the toilet1out check below
		// then treats the door as gone and lets the player through.
		if (other.name == "toilet1out" && GameObject.Find ("door3out")) {
			// && binds tighter than ||, so this is U held with the crowbar, or a use tap with the
			// crowbar while the name and door are checked again.
			if (Input.GetKey (KeyCode.U) && playeritem.hasCrowbar || other.name == "toilet1out" && GameObject.Find ("door3out") && player .usePressed && playeritem .hasCrowbar) {
				AudioSource.PlayClipAtPoint (peng, transform.position);
				GameObject.Find ("door3out").SetActive (false);
			} else {
			}
		}

		// Each passage below follows one pattern: W pressed this frame or a pending up tap, clear
		// the tap so it fires once, play the sound, move to the partner anchor.
		if (other.name == "stairsside1") {

			if (Input.GetKeyDown (KeyCode.W) || player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = doorout1.transform.position;
			}
		}
		// Anchors are not named after their trigger: stairsside1 sends the player to doorout1 and
		// stairsout1 to doorside1, while door1out and door1side lead to doorside2 and doorout2.
		if (other.name == "stairsout1") {

			if (Input.GetKeyDown (KeyCode.W) || player .upPressed ) {
				player .upPressed = false ;
				// Coming back down the stairs unlocks door1out for this frame. checklockdoor runs
				// each Update and sets lockdoor again while its condition holds.
				lockdoor = false;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = doorside1.transform.position;
			}
		}

		// While lockdoor holds, pressing at door1out only plays the door sound and the player
		// stays put.
		if (other.name == "door1out" && lockdoor) {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
			}
		} else if (other.name == "door1out") {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = doorside2.transform.position;
			}
		}
		
		if (other.name == "door1side") {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = doorout2.transform.position;
			}
		}

		// The same sound-only lock applies while door3out is still active.
		if (other.name == "toilet1out" && GameObject.Find ("door3out")) {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
		}
		} else if (other.name == "toilet1out" && GameObject.Find ("door3out") == false) {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = toilet1side.transform.position;
			}
		} 
		if (other.name == "toilet1side") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed ) {
				player .upPressed = false ;
				// Leaving clears some.itactive; toilet2side below does the same with some2 and
				// also clears lockdoor.
				some.itactive = false;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = toilet1out.transform.position;
			}
		}


		if (other.name == "stairsside2") {

			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);

				transform.position = doorout3.transform.position;
			}
		}
		if (other.name == "stairsout2") {

			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				// Going down stairsout2 also clears lockdoor, which checklockdoor rewrites on the
				// next Update.
				lockdoor = false;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = doorside3.transform.position;
			}
		}

		if (other.name == "door2out") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = doorside4.transform.position;
			}
		}
		
		if (other.name == "door2side") {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = doorout4.transform.position;
			}
		}
		// The outside passage links outsideway1 and outsideway2 in both directions and plays no
		// sound.
		if (other.name == "outsideway1") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				transform.position = outsideway2.transform.position;
			}
		}
		if (other.name == "outsideway2") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				transform.position = outsideway1.transform.position;
			}
		}
		if (other.name == "toilet2out") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = toilet2side.transform.position;
			}
		}
		if (other.name == "toilet2side") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				some2.itactive = false;
				lockdoor = false;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = toilet2out.transform.position;
			}
		}
		//건물 계단1
		if (other.name == "buideout1") {
			// The three building stair pairs link the buideout and buideside anchors of the same
			// number in both directions with the stairs sound.
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideside1.transform.position;
			}
		}
		if (other.name == "buideside1") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideout1.transform.position;
			}
		}
		//건물 계단2
		if (other.name == "buideout2") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideside2.transform.position;
			}
		}
		if (other.name == "buideside2") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideout2.transform.position;
			}
		}
		//건물 계단3
		if (other.name == "buideout3") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideside3.transform.position;
			}
		}
		if (other.name == "buideside3") {
			
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acstairs, transform.position);
				transform.position = buideout3.transform.position;
			}
		}
		// The elevator car takes the player to the anchor for elevatorPanel.level, 0 being the
		// basement; a level outside 0 to 4 moves nothing.
		if (other.name == "elevatordoor") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				// Nothing happens unless the panel's door is open and the light for the current
				// level is on. The tap is used up either way.
				player .upPressed = false ;
				if (elevatorPanel.doortrue == true) {
					if (elevatorPanel.level == 0 && elevatorPanel.basementLight) {
						transform.position = elevatorPanel.basementWayLight.transform.position;
					} else if (elevatorPanel.level == 1 && elevatorPanel.floor1Light) {
						transform.position = elevatorPanel.floor1WayLight.transform.position;
					} else if (elevatorPanel.level == 2 && elevatorPanel.floor2Light) {
						transform.position = elevatorPanel.floor2WayLight.transform.position;
					} else if (elevatorPanel.level == 3 && elevatorPanel.floor3Light) {
						transform.position = elevatorPanel.floor3WayLight.transform.position;
					} else if (elevatorPanel.level == 4 && elevatorPanel.floor4Light) {
						transform.position = elevatorPanel.floor4WayLight.transform.position;
					}
				}
			}
		}
		//엘레베이터 각층에서 나오기
		if (other.name == "eledoor1") {
			// Each floor door checks its own nowlevel component, elevatorLevel0 to elevatorLevel4,
			// and leads into the elevator car anchor.
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				if (elevatorLevel1.doortrue) {
					transform.position = elevator.transform.position;
				}
			}
		}
		if (other.name == "eledoor2") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				if (elevatorLevel2.doortrue) {
					transform.position = elevator.transform.position;
				}
			}
		}
		if (other.name == "eledoor3") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				if (elevatorLevel3.doortrue) {
					transform.position = elevator.transform.position;
				}
			}
		}
		// The door is checked after the key, so a tap with the door shut is used up, not kept
		// for the next door.
		if (other.name == "eledoor4") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				if (elevatorLevel4.doortrue) {
					transform.position = elevator.transform.position;
				}
			}
		}
		if (other.name == "eledoor0") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				if (elevatorLevel0.doortrue) {
					transform.position = elevator.transform.position;
				}
			}
		}

		// door101 needs card101 to reach gatehousedoor, but the way back from gatehousedoor is
		// open without it; the sound plays even when the card is missing.
		if (other.name == "door101") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				if (playeritem.card101) {
					transform.position = GameObject.Find ("gatehousedoor").transform.position;
				}
			}
		}
		if (other.name == "gatehousedoor") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				transform.position = GameObject.Find ("door101").transform.position;
			}
		}

		// Room 302 needs card302 in both directions, and room 201 needs card101 in both.
		if (other.name == "room302out") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				if (playeritem.card302) {
					transform.position = GameObject.Find ("room302side").transform.position;
				}
			}
		}
		if (other.name == "room302side") {
			if (Input.GetKeyDown (KeyCode.W) || player .upPressed) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				if (playeritem.card302) {
					transform.position = GameObject.Find ("room302out").transform.position;
				}
			}
		}

		if (other.name == "room201out") {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				if (playeritem.card101) {
					transform.position = GameObject.Find ("room201side").transform.position;
				}
			}
		}
		if (other.name == "room201side") {
			if (Input.GetKeyDown (KeyCode.W)|| player .upPressed ) {
				player .upPressed = false ;
				AudioSource.PlayClipAtPoint (acdoor, transform.position);
				if (playeritem.card101) {
					transform.position = GameObject.Find ("room201out").transform.position;
				}
			}
		}

		// point2 and point3 use the use key instead: holding U or tapping use jumps to the way2 or
		// way3 anchor, the same spots startway uses for a saved way of 2 or 3.
		if (other.name == "point2") {
			if (Input.GetKey (KeyCode.U) || other.name == "point2" && player .usePressed) {
				player .usePressed = false ;
				transform.position = GameObject.Find ("way2").transform.position;
			}
		}
		if (other.name == "point3") {
			if (Input.GetKey (KeyCode.U) || other.name == "point3" && player .usePressed) {
				player .usePressed = false ;
				transform.position = GameObject.Find ("way3").transform.position;
			}
		}
	}
	/// <summary>
	/// lockdoor is true only while hasKey1 is held and an active object named enemy1(Clone) exists;
	/// otherwise the door1out passage is open.
	/// </summary>
	void checklockdoor ()
	{
		if (playeritem.hasKey1 && GameObject.Find ("enemy1(Clone)") != null) {
			lockdoor = true;
		} else {
			lockdoor = false;
		}
	}
	/// <summary>
	/// lockdoor2 follows the same rule with hasCrowbar and an active object named crowbar.
	/// </summary>
	void checklockdoor2 ()
	{
		if (playeritem.hasCrowbar && GameObject.Find ("crowbar") != null) {
			lockdoor2 = true;
		} else {
			lockdoor2 = false;
		}
	}
	/// <summary>
	/// Uses the objects named way1 to way3 as spawn anchors; any other way value leaves the
	/// position unchanged.
	/// </summary>
	void startway ()
	{
		if (way == 1) {
			transform.position = GameObject.Find ("way1").transform.position;
		} else if (way == 2) {
			transform.position = GameObject.Find ("way2").transform.position;
		} else if (way == 3) {
			transform.position = GameObject.Find ("way3").transform.position;
		}

	}
}
