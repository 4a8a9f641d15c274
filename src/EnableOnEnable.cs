/*
 * Each time this object becomes enabled, activates every listed GameObject.
 */
using UnityEngine;

public class EnableOnEnable : MonoBehaviour {
	public GameObject[] objectsToBeEnabled;
	void OnEnable () {
		foreach(GameObject gameObj in objectsToBeEnabled)
			gameObj.SetActive(true);
	}

}
