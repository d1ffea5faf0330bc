using UnityEngine;

/// <summary>
/// Chapter two's enemy; story2o5 raises its HuntLevel to 4 at the crystal gate.
/// </summary>
public class Monster : MonoBehaviour
{
    public int HuntLevel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
