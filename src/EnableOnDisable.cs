/*
 * When this object is disabled, activates each object in the listed array.
 */
using UnityEngine;

public class EnableOnDisable : MonoBehaviour 
{

    public GameObject[] objectsToBeEnabled;

	void OnDisable()
    {
        foreach (GameObject G in objectsToBeEnabled)
        {
            if (objectsToBeEnabled != null)
            {
                G.SetActive(true);
            }
	
        }
    }
}
