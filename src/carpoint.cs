/*
 * Spawns carPrefab at this point on start and again after each random delay. The int overload of
 * Range excludes its maximum, so the first delay is 2 or 3 seconds and later ones 3 to 6; time
 * resets on each spawn.
 */
using UnityEngine;
using System;

public class carpoint : MonoBehaviour {
    public GameObject carPrefab;
    public int nextSpawnDelay;
    public float time;
	// Use this for initialization
	void Start () {
        Instantiate(carPrefab, transform.position, Quaternion.identity);
        UnityEngine.Random.InitState(Guid.NewGuid().GetHashCode());
        nextSpawnDelay = UnityEngine.Random.Range(2, 4);
    }

    // Update is called once per frame
    void Update () {
        time += Time.deltaTime;
        if(time>nextSpawnDelay)
        {
            nextSpawnDelay = UnityEngine.Random.Range(3, 7);
            time = 0;
            Instantiate(carPrefab, transform.position, Quaternion.identity);
        }
	}
}
