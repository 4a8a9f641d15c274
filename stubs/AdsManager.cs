// Stand-in for the AppAdvisory ads plug-in's AdsManager, an ad service: each request is written on the console and kept; nothing is fetched.
using UnityEngine;

namespace AppAdvisory.Ads
{
    public class AdsManager
    {
        static AdsManager made;
        public static AdsManager instance => made ??= new AdsManager();

        public string banner;
        public int interstitials, videos;

        public void ShowBanner() => Banner("shown");
        public void HideBanner() => Banner("hidden");
        public void DestroyBanner() => Banner("destroyed");

        public void ShowInterstitial()
        {
            interstitials++;
            Debug.Log("Ads: interstitial shown");
        }

        public void ShowVideoAds()
        {
            videos++;
            Debug.Log("Ads: video shown");
        }

        void Banner(string state)
        {
            banner = state;
            Debug.Log("Ads: banner " + state);
        }
    }
}
