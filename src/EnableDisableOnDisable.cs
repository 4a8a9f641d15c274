/*
 * On disable, activates the first list then deactivates the second, so an object in both lists
 * ends inactive.
 */
using UnityEngine;

public class EnableDisableOnDisable : MonoBehaviour {
    public GameObject[] objectsToBeEnabled;
    public GameObject[] objectsToBeDisabled;
    void OnDisable()
    {
        foreach (GameObject gameObj in objectsToBeEnabled)
            gameObj.SetActive(true);
        foreach (GameObject gameObj in objectsToBeDisabled)
            gameObj.SetActive(false);
    }


}
