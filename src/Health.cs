/*
 * Exposes itself through a static Instance and mirrors player health in a slider, capped at start
 * by FPSPlayer.myhitPoints, and an image scaled horizontally.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour 
{
    public GameObject healthSlider;
    public GameObject healthImage;
    public static Health Instance;

	// Use this for initialization
	void Start () 
    {
        Instance = this;
        healthSlider.GetComponent<Slider>().maxValue = FPSPlayer.myhitPoints;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ApplyDamage()
    {
        // Example: a myHealth of 150 gives an x scale of 0.5.
        healthImage.GetComponent<RectTransform>().localScale = new Vector3 (HealthText.myHealth/300.0f,1f,1f);
        healthSlider.GetComponent<Slider>().value = FPSPlayer.myhitPoints;

    }
}
