using UnityEngine;

public class ClothesToggleThree : MonoBehaviour {
    private Renderer re;

    // Use this for initialization
    void Start()
    {
        re = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Shows or hides this clothing mesh; the renderer is fetched in Start, so a call before Start
    /// throws.
    /// </summary>
    public void ChooseClothes(bool cthree)
    {
        re.enabled = cthree;
    }
}
