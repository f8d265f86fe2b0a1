/*
 * Waits 0.9 seconds, loads the Start scene if scene index 0 is running, then destroys its own
 * object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fade : MonoBehaviour {
	
	IEnumerator Start () {
		yield return new WaitForSeconds(0.9f);
		if (Application.loadedLevel == 0)
			Application.LoadLevel("Start");

		Destroy(this.gameObject);
	}
	
	void Update () {
	
	}
}
