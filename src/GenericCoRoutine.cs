/*
 * After waitTime seconds, activates each object in one array and deactivates each in the other.
 * The wait starts once on Start and again whenever StartCoRoutine is called, so several waits can
 * run at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GenericCoRoutine : MonoBehaviour 
{
    public float waitTime;
    public GameObject[] ObjectToBeActivated;
    public GameObject[] ObjectToBeDeactivated;
    

    void Start()
    {
        StartCoroutine(Wait(waitTime));
    }

    void Update()
    {

    }

    IEnumerator Wait(float wait)
    {
        yield return new WaitForSeconds(wait);

       

       if(ObjectToBeActivated != null)
        {
            for (int i = 0; i < ObjectToBeActivated.Length; i++)
            {
                ObjectToBeActivated[i].SetActive(true);
            }
                
        }

       if(ObjectToBeDeactivated != null)
        {
            for (int i = 0; i < ObjectToBeDeactivated.Length; i++)
            {
                ObjectToBeDeactivated[i].SetActive(false);
            }

        }
    }

    /// <summary>
    /// Public, so other scripts or UI events can rerun the delayed switch.
    /// </summary>
    public void StartCoRoutine()
    {
        StartCoroutine(Wait(waitTime));
    }
}
