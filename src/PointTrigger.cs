using UnityEngine;

public class PointTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Hides this object when a Car- or Player-tagged collider enters; this needs a trigger
    /// collider.
    /// </summary>
    void OnTriggerEnter(Collider C)
    {
        if (C.gameObject.tag == "Car" || C.gameObject.tag == "Player")
        gameObject.SetActive(false);
    }
}
