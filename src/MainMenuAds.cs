using UnityEngine;
using AppAdvisory.Ads;

public class MainMenuAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Awake runs before Start, so the banner and interstitial are requested as the menu loads.
    /// </summary>
    void Awake()
    {
        AdsManager.instance.ShowBanner();
        AdsManager.instance.ShowInterstitial();
    }
}
