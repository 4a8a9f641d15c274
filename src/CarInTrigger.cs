/*
 * Shows an enter/exit button while a Player-tagged collider is inside this trigger, and lets that
 * button toggle the player between on-foot and in-car modes by swapping controls, cameras, the
 * character's parent and its active state.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarInTrigger : MonoBehaviour 
{

	public GameObject carInOutButton;
	public GameObject carControls;
	public GameObject characterContorls;
	public GameObject Car;
	public GameObject Character;
	public GameObject CharacterCamera;
	public GameObject CarCamera;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider C)
	{ 
		if (C.gameObject.tag == "Player") 
		{

			carInOutButton.SetActive(true);
		}

	}

	void OnTriggerExit(Collider C)
	{
		if (C.gameObject.tag == "Player") 
		{
			carInOutButton.SetActive(false);
		}
	}


	public void carInOutFuntion(Button b)
	{
		// The button's tag records the next action and is flipped first, so each press takes the
		// other branch; any other tag does nothing.
		if (b.tag == "CarIn") 
		{
			b.tag = "CarOut";
			characterContorls.SetActive(false);
			carControls.SetActive(true);
			Character.transform.parent = Car.transform;
			CharacterCamera.SetActive (false);
			CarCamera.SetActive (true);
			Debug.Log ("Here");
			Character.SetActive (false);
		}
		else if (b.tag == "CarOut")
		{
			b.tag = "CarIn";
			characterContorls.SetActive(true);
			carControls.SetActive(false);
			Character.transform.parent = null;
			CarCamera.SetActive (false);
			CharacterCamera.SetActive (true);
			Debug.Log ("There");
			Character.SetActive (true);
		}






	}


}
