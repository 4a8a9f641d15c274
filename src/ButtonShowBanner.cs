/*
 * Labels itself on Start; a click asks the ads manager to show the banner.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class ButtonShowBanner : ButtonBase {

	// Use this for initialization
	void Start () {
		SetText("Show Banner");
	}

	public override void OnClicked() {
		AdsManager.instance.ShowBanner();	
	}
}
