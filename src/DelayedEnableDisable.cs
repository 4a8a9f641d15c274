/*
 * Each time this object is enabled, waits delay seconds, then activates every object in one array
 * and deactivates every object in the other.
 */
using UnityEngine;
using System.Collections;

public class DelayedEnableDisable : MonoBehaviour 
{

	public GameObject[] objectsToEnable, objectToDisable;

	public float delay = 1f;

	void OnEnable() 
	{
		StartCoroutine(delayedEnableDisable(delay));
	}

	IEnumerator delayedEnableDisable(float delay_) 
	{
		yield return new WaitForSeconds(delay_);
		foreach (GameObject g in objectsToEnable) {
			g.SetActive(true);
		}
		foreach (GameObject g in objectToDisable) {
			g.SetActive(false);
		}
	}

    
    
}
