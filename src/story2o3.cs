/*
 * Runs a guard checkpoint dialogue on a countdown. When the Player enters while ready, start runs
 * the current story stage. Stage 0 plays the long exchange and stage 1 a short warning. Each stage
 * freezes the player, shows timed lines on three Texts, and pushes the player left in its last
 * second. When stage 0 runs out, it removes npc1.1, saves "de" and moves to stage 1 with 5
 * seconds. playeritem2 sets story to 2 once Key is held, which kills guard 0 and removes the other
 * guards.
 */
using UnityEngine;
using UnityEngine.UI;

public class story2o3 : MonoBehaviour
{
    story2o2 story2o2;
    public bool ready;
    private bool start;
    player2 player;
    public int story;
    public Text CPC_0Talk;
    public Text CPC_1Talk;
    public Text CPC_2Talk;
    public float time;
    public GameObject Guard0;
    public GameObject Guard1;
    public Animator Guard0Animator;
    public Animator Guard1Animator;
    public Animator Guard2Animator;
    public GameObject qiang;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("o3") == 1)
        {
            ready = false;
        }
        if (GameObject.Find("npc1.1") != null)
        {
            story2o2 = GameObject.Find("npc1.1").GetComponent<story2o2>();
            if (PlayerPrefs.GetInt("de") == 1)
            {
                Destroy(story2o2.gameObject);
            }
        }
        player = GameObject.FindWithTag("Player").GetComponent<player2>();
        CPC_0Talk.text = string.Empty;
    }

    // Update is called once per frame
    void Update()
    {
        // Stage 2 is applied every frame, whether or not start is set. The null check on both
        // guard animators stops the destroy being repeated, because destroyed objects compare
        // equal to null.
        if (story == 2)
        {
            Guard0Animator.SetBool("dead",true);
            if (Guard1Animator!=null&&Guard2Animator != null)
            {
                Destroy(Guard1Animator.gameObject);
                Destroy(Guard2Animator.gameObject);
            }
            Destroy(qiang);
        }
        if (start == true)
        {
            // The countdown ticks only while start is true. OnTriggerEnter sets start, and it is
            // cleared when a stage ends.
            time = time - Time.deltaTime;
            if (story == 0)
            {
                if (time > 0)
                {
                    Guard0Animator.SetBool("stop", true);
                    CPC_0Talk.text = "站住!\n" + "   \\";
                    // Control is removed and the walk animation stopped on every frame of the
                    // stage.
                    player.animator.SetInteger("action", 0);
                    player.animator.SetBool("walk", false);
                    player.control = false;
                    // Lines change as time drops below 11, 8.5, 7, 6, 5, 3 and 1, and later blocks
                    // overwrite earlier ones in the same frame. At time 4, the <11 to <5 blocks
                    // all run: CPC_0 keeps the <6 line and CPC_1 and CPC_2 keep the <5 lines.
                    if (time < 11f)
                    {
                        Guard0Animator.SetBool("stop", false);
                        CPC_0Talk.text = "这不是你该来的地方，快离开"+ "\n" + "   \\";
                    }
                    if (time < 8.5)
                    {
                        CPC_0Talk.text = string.Empty;
                        CPC_1Talk.text = "刚刚跑掉的实验体怎么还没找到" + "\n" + "   \\";
                    }
                    if (time < 7f)
                    {
                        CPC_1Talk.text = string.Empty;
                        CPC_2Talk.text = "不清楚，不会被车撞死了吧"+ "\n" + "   /";
                    }
                    if (time < 6f)
                    {
                        CPC_2Talk.text = string.Empty;
                        Guard0.transform.localScale = new Vector3(-1,1,1);
                        CPC_0Talk.text = "闭嘴！！" + "\n" + "   \\";
                    }
                    if (time < 5f)
                    {
                        Guard1Animator.SetBool("Idle",true);
                        Guard2Animator.SetBool("Idle", true);
                        Guard1.transform.localScale = new Vector3(1, 1, 1);
                        CPC_1Talk.text = "            是！！" + "\n" + "   /";
                        CPC_2Talk.text = "\n" + "\\";
                    }
                    if (time < 3f)
                    {
                        CPC_1Talk.text = string.Empty;
                        CPC_2Talk.text = string.Empty;
                        Guard0.transform.localScale = new Vector3(1,1,1);
                        CPC_0Talk.text = "你赶紧离开!"+"\n" + "   \\";
                    }
                    if (time < 1f)
                    {
                        CPC_1Talk.text = string.Empty;
                        CPC_2Talk.text = string.Empty;
                        CPC_0Talk.text = string.Empty;
                        Guard1Animator.SetBool("Idle", false);
                        Guard2Animator.SetBool("Idle", false);
                        // In the last second the player faces left (direction false, x scale -1),
                        // and a leftward force of 15 is added every frame.
                        player.direction = false;
                        player.transform.localScale = new Vector3(-1, 1, 1);
                        player.animator.SetInteger("action", 1);
                        player.animator.SetBool("walk", true);
                        Guard1.transform.localScale = new Vector3(-1, 1, 1);
                        player.Body.AddForce(Vector3.left * 15);
                    }
                }
                else
                {
                    // Saving "de" makes story2o3 and story2o4 destroy npc1.1 in Start on later
                    // loads.
                    if (GameObject.Find("npc1.1") != null)
                    {
                        if (story2o2 != null)
                        {
                            Destroy(story2o2.gameObject);
                        }
                        PlayerPrefs.SetInt("de",1);
                    }
                    player.animator.SetInteger("action", 0);
                    player.animator.SetBool("walk", false);
                    CPC_0Talk.text = string.Empty;
                    player.control = true;
                    start = false;
                    // Stage 1 is prepared with 5 seconds, but it does not begin until the next
                    // trigger entry, because start is now false.
                    story = 1;
                    time = 5;
                }
            }
                            else if (story == 1)
                {
                if (time > 0)
                {
                    Guard0Animator.SetBool("stop", true);
                    CPC_0Talk.text = "嘿!\n" + "   \\";
                    player.animator.SetInteger("action", 0);
                    player.animator.SetBool("walk", false);
                    player.control = false;
                    if (time < 3f)
                    {
                        Guard0Animator.SetBool("stop", false);
                        CPC_0Talk.text = "离开！我不想说第三遍"+ "\n" + "   \\";
                    }
                    if (time < 1f)
                    {
                        CPC_0Talk.text = "。。。。。。";
                        player.direction = false;
                        player.transform.localScale = new Vector3(-1, 1, 1);
                        player.Body.AddForce(Vector3.left * 15);
                        player.animator.SetInteger("action", 1);
                        player.animator.SetBool("walk", true);
                    }
                }
                else
                {
                    player.animator.SetInteger("action", 0);
                    player.animator.SetBool("walk", false);
                    CPC_0Talk.text = string.Empty;
                    player.control = true;
                    // Stage 1 leaves story at 1 and time at or below 0. Any later entry goes
                    // straight to this branch, so the player is released at once with no dialogue.
                    start = false;
                }
            }
        }
    }
    /// <summary>
    /// ready is only cleared by a saved o3 in Start, so each entry sets start again.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if (ready == true)
            {
                start = true;
            }
        }
    }
}
