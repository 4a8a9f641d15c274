/*
 * Labels itself on Start; a click asks the ads manager to remove the banner.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class ButtonDestroyBanner : ButtonBase {

	// Use this for initialization
	void Start () {
		SetText("Destroy Banner");
	}
	
	public override void OnClicked() {
		AdsManager.instance.DestroyBanner();
	}
}
