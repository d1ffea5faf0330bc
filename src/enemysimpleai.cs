/*
 * Patrols an enemy back and forth. Each entry into a trigger named flipenemy toggles right and
 * flips the enemy. Update then writes the direction to enemy.move2 every frame, as 1 for right and
 * 2 for left.
 */
using UnityEngine;

public class enemysimpleai : MonoBehaviour {
    public enemy enemy;
    public bool right = true;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        flip();

	}
    void OnTriggerEnter(Collider other)
    {

        if (other.name == "flipenemy" && (right))
        {
            right = false;
            enemy.flip();

        }
        else if (other.name == "flipenemy" && (!right))
        {
            right = true;
            enemy.flip();

        }
    }

    void flip()
    {
        if (right)
        {
            enemy.move2 = 1;
        }
        else if(!right)
        {
            enemy.move2 = 2;
        }
    }


    }
