using UnityEngine;
using AppAdvisory.Ads;

public class LevelSelectionAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A video ad is requested every time this object starts.
        AdsManager.instance.ShowVideoAds();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
