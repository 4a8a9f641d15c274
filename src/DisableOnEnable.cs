/*
 * Each time this object becomes enabled, deactivates every listed GameObject.
 */
using UnityEngine;

public class DisableOnEnable : MonoBehaviour {
	public GameObject[] objectsToBeDisabled;
	void OnEnable () {
		foreach(GameObject gameObj in objectsToBeDisabled)
			gameObj.SetActive(false);
	}
}
