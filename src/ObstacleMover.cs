/*
 * After 0.9 seconds, moves the object left in 4 to 39 steps of 0.125 units, one step every 0.01
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObstacleMover : MonoBehaviour {
	public int Step;
	public int StepCount;
	IEnumerator Start () {
		StepCount = Random.Range (4,40);
		yield return new WaitForSeconds (0.9f);
		for (Step = 0;Step < StepCount; Step++){
			transform.Translate(-0.125f,0,0);
			yield return new WaitForSeconds (0.01f);
		}
	}
}
