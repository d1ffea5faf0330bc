/*
 * Spawns one copy of item at this object's position when buttom reaches a chosen state. With
 * itactive true, the spawn waits until buttom is hidden; otherwise it waits until buttom is shown.
 * Start puts buttom in the state that does not trigger the spawn.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class dropsomething : MonoBehaviour {
    public GameObject buttom;

    public GameObject item;
   
    public bool itactive=true;
    public bool onetime = true;

    private int one=1;

	// Use this for initialization
	void Start () {
    
        
        if (itactive)
        {
            buttom.SetActive(true); 
        }
        else if (!itactive)
        {
            buttom.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
         
        if (itactive)
        {
            if (onetime && one == 1&&!buttom.activeSelf )
            {

                Instantiate(item, transform.position, Quaternion.identity);
                // Lowering one to 0 means each instance spawns at most once.
                one = one - 1;
            }
           
            
        }
        else if (!itactive)
        {
            if (onetime && one == 1 && buttom.activeSelf)
            {

                Instantiate(item, transform.position, Quaternion.identity);
                one = one - 1;
            }
           

        }


       
	}


   
        
    }
