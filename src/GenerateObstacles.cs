/*
 * Starting after 1 s and then every 2.5 s, spawns a rock-pair prefab, but only while isActivated
 * is true.
 */
using UnityEngine;

public class GenerateObstacles : MonoBehaviour {

	public GameObject[] rockPairPrefabs;
	public bool isActivated;
	// Use this for initialization
	void Start () {

		isActivated = false;
		InvokeRepeating("CreateObstacle", 1.0f, 2.5f);
	}

	void CreateObstacle()
	{
		// The index is fixed at 0, so only the first prefab in the array is ever spawned.
		int whichRock = 0;
		if (isActivated == true) {
			Object.Instantiate (rockPairPrefabs [whichRock]);
		}
	}
}
