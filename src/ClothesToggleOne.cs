using UnityEngine;

public class ClothesToggleOne : MonoBehaviour {
    
    private Renderer re;

	// Use this for initialization
	void Start () {
        re = GetComponent<Renderer>();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Shows or hides this clothing mesh; the renderer is fetched in Start, so calling this earlier
    /// throws.
    /// </summary>
    public void ChooseClothes(bool cone)
    {
        re.enabled = cone;
    }
}
