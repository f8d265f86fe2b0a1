/*
 * Spawns eight prefab copies at x 6.83, one per integer y from -2 to 5.
 */
using UnityEngine;

[System.Serializable]
public class create : MonoBehaviour {
	public int SpawnRow;
	public GameObject prefab;
	void Start () {
		for (SpawnRow=-2;SpawnRow<=5;SpawnRow++)
			Instantiate (prefab, new Vector3(6.83f,SpawnRow,0), Quaternion.identity);
	}
}
