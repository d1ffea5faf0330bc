/*
 * Saves a checkpoint when the player enters this trigger. It writes the level marker, the player
 * and enemy positions, the items held and the story objects that are no longer ready into
 * PlayerPrefs. On Start the player is moved to the saved position, so loading a scene with this
 * object resumes from the last save. Item and story flags are only ever written as 1 here and
 * never cleared, so progress builds up from save to save.
 */
using UnityEngine;

public class save2 : MonoBehaviour
{
    /// <summary>
    /// Item state of the Player-tagged object, read when saving; each true flag becomes a
    /// PlayerPrefs key set to 1.
    /// </summary>
    private playeritem2 playeritem;
    public story2o1 o1;
    public story2o2 o2;
    public story2o3 o3;
    public story2o4 o4;
    public story2o5 o5;
    public story2o6 o6;
    public story2oDataNote odn;
    private GameObject player;
    public story2o7 o7;
    private void Start()
    {
        playeritem = GameObject.FindWithTag("Player").GetComponent<playeritem2>();
        player = GameObject.FindWithTag("Player");
        // PlayerPrefs.GetFloat returns 0 for a missing key, so with no earlier save the player is
        // placed at (0, 0, 0).
        player.transform.position = new Vector3(PlayerPrefs.GetFloat("x_"), PlayerPrefs.GetFloat("y_"), PlayerPrefs.GetFloat("z_"));
    }
    void Update()
    {

    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            PlayerPrefs.SetString("GameLevel", "2");
            // The enemy position is stored only when an object tagged enemy exists; otherwise the
            // earlier x_e, y_e and z_e values stay as they were.
            if (GameObject.FindWithTag("enemy") != null)
            {
                PlayerPrefs.SetFloat("x_e", GameObject.FindWithTag("enemy").transform.position.x);
                PlayerPrefs.SetFloat("y_e", GameObject.FindWithTag("enemy").transform.position.y);
                PlayerPrefs.SetFloat("z_e", GameObject.FindWithTag("enemy").transform.position.z);
            }
            PlayerPrefs.SetFloat("x_", player.transform.position.x);
            PlayerPrefs.SetFloat("y_", player.transform.position.y);
            PlayerPrefs.SetFloat("z_", player.transform.position.z);

            if (playeritem.flashlight == true)
            {
                PlayerPrefs.SetInt("flashlight", 1);
            }
            if (playeritem.AllTheKey == true)
            {
                PlayerPrefs.SetInt("AllTheKey", 1);
            }
            if (playeritem.YelloCube == true)
            {
                PlayerPrefs.SetInt("YelloCube", 1);
            }
            if (playeritem.BlueCube == true)
            {
                PlayerPrefs.SetInt("BlueCube", 1);
            }
            if (playeritem.RedCube == true)
            {
                PlayerPrefs.SetInt("RedCube", 1);
            }
            if (playeritem.GreenCube == true)
            {
                PlayerPrefs.SetInt("GreenCube", 1);
            }
            if (playeritem.match == true)
            {
                PlayerPrefs.SetInt("match", 1);
            }
            if (playeritem.Key == true)
            {
                PlayerPrefs.SetInt("Key", 1);
            }



            // A story object whose ready is false is recorded under its field name as the key; o2
            // is the only one checked for being unassigned.
            if (o1.ready == false)
            {
                PlayerPrefs.SetInt("o1", 1);
            }
            if (o2 != null && o2.ready == false)
            {
                PlayerPrefs.SetInt("o2", 1);
            }
            if (o3.ready == false)
            {
                PlayerPrefs.SetInt("o3", 1);
            }
            if (o4.ready == false)
            {
                PlayerPrefs.SetInt("o4", 1);
            }
            if (o5.ready == false)
            {
                PlayerPrefs.SetInt("o5", 1);
            }
            if (o6.ready == false)
            {
                PlayerPrefs.SetInt("o6", 1);
            }
            // odn counts as done only when both of its flags are false.
            if (odn.ready0_0 == false && odn.ready0_1 == false)
            {
                PlayerPrefs.SetInt("odn", 1);
            }
            if (o7.ready == false)
            {
                PlayerPrefs.SetInt("o7", 1);
            }

            // Unlike the other flags, enemy is written as 1 or 0 on every save, so it reflects
            // whether an enemy exists at save time.
            if (GameObject.FindWithTag("enemy") != null)
            {
                PlayerPrefs.SetInt("enemy", 1);
            }
            else { PlayerPrefs.SetInt("enemy", 0); }
        }
    }
}
