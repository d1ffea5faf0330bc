using UnityEngine;

/// <summary>
/// Chapter one's story step; player sets it to 1 at the bed.
/// </summary>
public class story : MonoBehaviour {
	public int storynumb;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
