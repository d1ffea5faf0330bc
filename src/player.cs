/*
 * Reads keyboard keys and on-screen touch buttons each frame, moves and flips the player, opens or
 * closes the item panel, applies the clothing choice and handles using the bed. FakeButton turns
 * touches into the leftPressed, rightPressed, upPressed, usePressed, pickPressed and packPressed
 * flags, which Walk and playerchangeway read and clear. Walk runs before FakeButton in Update, so
 * touch flags take effect one frame after they are set.
 */
using UnityEngine;

public class player : MonoBehaviour
{
	public story story;
	public float speed;
	private Animator animator;

	public Animator itemUi;
	public bool itemUiactive;

	public ClothesToggleOne clothing1;
	public ClothesToggleOne clothing2;
	public ClothesToggleOne clothing3;
	public ClothesToggleOne clothing4;
	public ClothesToggleOne clothing5;
	bool cone;
	bool ctwo;
	bool cthree;
	bool cfour;
	bool cfive;

	public int clothingIndex;
	public bool direction = true;
	public bool control=true;
	public GameObject bedout;
	public GameObject bedside;

	public Camera Camera1;
	bool leftm;
	public float timeb;

	public bool leftPressed;
	public bool rightPressed;
	public bool upPressed;
	public bool usePressed;
	public bool pickPressed;
	public bool packPressed;

	public GameObject adpic;
	// Use this for initialization
	void Start ()
	{
		animator = GetComponent<Animator> ();	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Walk ();
		FakeButton ();
		Clothes ();
		itemui ();
		// timeb is set to exactly 0 only on the frame after it goes negative, and the == 0 checks
		// in FakeButton rely on that; e.g. 0.01 minus a 0.016 step leaves -0.006 for one frame,
		// and no button fires until the next frame writes 0.
		if (timeb > 0f) {
			timeb -= Time.deltaTime;
		} else {
			timeb = 0f;
		}
	}

	void Walk ()
	{
		if (control) {
		if (Input.GetKey (KeyCode.A) || leftPressed) {
			if (animator) {
				animator.SetInteger ("walk", 1);
			}
			transform.Translate (Vector3.left * Time.deltaTime * speed);
			if (direction == true) {
				Flip ();
			}
		} else if (Input.GetKeyUp (KeyCode.A) || !leftPressed) {
			if (animator) {
				animator.SetInteger ("walk", 0);
			}
		}

		// The right branch runs after the left one, whose else sets walk to 0 whenever left is not
		// held, so with right held the frame still ends with walk at 1.
		if (Input.GetKey (KeyCode.D) || rightPressed) {
			if (animator) {
				animator.SetInteger ("walk", 1);
			}
			transform.Translate (Vector3.right * Time.deltaTime * speed);
			if (direction == false) {
				Flip ();
			}
		} else if (Input.GetKeyUp (KeyCode.D) || rightPressed) {
			if (animator) {
				animator.SetInteger ("walk", 0);
			}
		}

		// && binds tighter than ||, so this reads as P down or packPressed while the panel is
		// closed; packPressed is cleared so one tap toggles only once.
		if (Input.GetKeyDown (KeyCode.P) && itemUiactive == false|| packPressed && itemUiactive == false) {
			packPressed=false ;
			itemUiactive = true;
		} else if (Input.GetKeyDown (KeyCode.P) && itemUiactive || packPressed && itemUiactive) {
			packPressed=false ;
			itemUiactive = false;
		}
		}else {
			// Taking control away also forces the item panel shut.
			itemUiactive = false;
		}
	}

	void Flip ()
	{
		direction = !direction;//방향반전
		Vector3 v = transform.localScale;
		v.x *= -1f;//이미지 반전
		transform.localScale = v;
	}

	void OnTriggerStay (Collider other)
	{

		// Holding U or a use tap at bedcollider1 turns the player, moves them to bedside, removes
		// the music1(Clone) object and sets the story step to 1; bedcollider11 moves them to
		// bedout without touching the story.
		if (other.name == "bedcollider1") {
			if (Input.GetKey (KeyCode.U) || usePressed ) {
				
				Flip ();
				transform.position = bedside.transform.position;
				Destroy (GameObject.Find ("music1(Clone)"));
				story.storynumb = 1;
				usePressed = false ;
			}
		} 
		if (other.name == "bedcollider11") {
			if (Input.GetKey (KeyCode.U) || usePressed) {
				Flip ();
				transform.position = bedout.transform.position;
				Destroy (GameObject.Find ("music2(Clone)"));
				usePressed = false ;
			}
		}
	}

	void Clothes ()
	{

		// The flags are read before the index is applied, so a change shows one frame late.
		clothing1.ChooseClothes (cone);
		clothing2.ChooseClothes (ctwo);
		clothing3.ChooseClothes (cthree);
		clothing4.ChooseClothes (cfour);
		clothing5.ChooseClothes (cfive);

		// Index 0 clears all flags and 1 to 3 each pick one outfit; any other index leaves the
		// flags as they were.
		if (clothingIndex == 0) {
			cone=false ;
			ctwo=false ;
			cthree=false ;
			cfour=false ;
			cfive=false ;
		} if (clothingIndex == 1) {
			cone=true ;
			ctwo=false ;
			cthree=false ;
			cfour=false ;
			cfive=false ;
		} if (clothingIndex == 2) {
			cone=false ;
			ctwo=true ;
			cthree=false ;
			cfour=false ;
			cfive=false ;
		} if (clothingIndex == 3) {
			cone=false ;
			ctwo=false ;
			cthree=true ;
			cfour=false ;
			cfive=false ;
		}
	}

	void itemui ()
	{
		if (itemUiactive) {
			itemUi.SetBool ("open", true);	
		} else if (itemUiactive == false) {
			itemUi.SetBool ("open", false);
		}
	}

	public void MoveRight ()
	{
		leftm = true;
	}

	void	FakeButton ()
	{
		// Touch 0 is raycast from Camera1 and the hit collider's name picks a virtual button;
		// Left_B and Right_B exclude each other and tilt adpic 10 degrees one way or the other.
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began || Input.GetTouch (0).phase == TouchPhase.Stationary
			    || Input.GetTouch (0).phase == TouchPhase.Moved) {
				Ray ray = Camera1.ScreenPointToRay (Input.GetTouch (0).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.name == "Left_B") {
						
						leftPressed = true;
						rightPressed = false;
						adpic.transform.rotation = Quaternion.Euler (0, 10f, 0);
					} else if (hit.collider.name == "Right_B") {
						rightPressed = true;
						leftPressed = false;
						adpic.transform.rotation = Quaternion.Euler (0, -10f, 0);
					}

					// Up, use, pick and pack share timeb, so once any of them fires, none can fire
					// again from either touch until timeb is back at 0 about 0.3 s later.
					if (hit.collider.name == "Up_B" && timeb == 0) {
						upPressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name == "Use_B" && timeb == 0) {
						usePressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name == "Pick_B" && timeb == 0) {
						pickPressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name =="Pack_B"&& timeb ==0f){
						packPressed =true ;
						timeb = 0.3f;
					}
				} else {
					// Touching empty space releases every flag but packPressed, which only Walk
					// clears, and stops the walk animation.
					adpic.transform.rotation = Quaternion.identity;
					usePressed = false;
					upPressed = false;
					pickPressed = false;
					leftPressed = false;
					rightPressed = false;
					
					// 좌우키를 떼면 멈추기
					if (animator) {
						animator.SetInteger ("walk", 0);
					}
				}

			}
		} else {
			// With no touch at all the same release happens; a touch 0 in Ended or Canceled phase
			// clears nothing.
			adpic.transform.rotation = Quaternion.identity;
			usePressed = false;
			upPressed = false;
			pickPressed = false;
			leftPressed = false;
			rightPressed = false;
			
			// 좌우키를 떼면 멈추기
			if (animator) {
				animator.SetInteger ("walk", 0);
			}
		}
		
		// A second finger lets walking and a button tap combine; its Left_B or Right_B hit
		// overrides touch 0's choice, and hitting anything else straightens adpic.
		if (Input.touchCount > 1) {
			if (Input.GetTouch (1).phase == TouchPhase.Moved || Input.GetTouch (1).phase == TouchPhase.Began
			    || Input.GetTouch (1).phase == TouchPhase.Stationary) {
				Ray ray = Camera1.ScreenPointToRay (Input.GetTouch (1).position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (hit.collider.name == "Up_B" && timeb == 0) {
						upPressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name == "Use_B" && timeb == 0) {
						usePressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name == "Pick_B" && timeb == 0) {
						pickPressed = true;
						timeb = 0.3f;
					}
					if (hit.collider.name =="Pack_B"&& timeb ==0f){
						packPressed =true ;
						timeb = 0.3f;
					}
					if (hit.collider.name == "Left_B") {
						
						leftPressed = true;
						rightPressed = false;
						adpic.transform.rotation = Quaternion.Euler (0, 10f, 0);
					} else if (hit.collider.name == "Right_B") {
						rightPressed = true;
						leftPressed = false;
						adpic.transform.rotation = Quaternion.Euler (0, -10f, 0);
					} else {
						adpic.transform.rotation = Quaternion.identity;
					}
					Debug.DrawLine (ray.origin, hit.point, Color.red);
					
				}
				
				
			}
		}
	}
}
