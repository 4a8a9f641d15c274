/*
 * When this object is disabled, deactivates each listed object.
 */
using UnityEngine;

public class DisbaleOnDisable : MonoBehaviour 
{

	public GameObject[] objectsToBeDisabled;

	void OnDisable()
	{
		foreach(GameObject G in objectsToBeDisabled)
		{
			G.SetActive(false);
		
		}
	}
}
