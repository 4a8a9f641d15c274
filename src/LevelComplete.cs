/*
 * Hides the banner ad on start. Each frame, when the shared dead-enemy count exactly equals
 * EnemiesToBeDead, it resets the count and calls the level-complete handler once.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour
{

    public int EnemiesToBeDead = 0;

    bool loopingStopCheck = false;
    void Start()
    {
        AppAdvisory.Ads.AdsManager.instance.HideBanner();
    }


    void Update()
    {
        if (Constants.enemyDeadCount == EnemiesToBeDead && loopingStopCheck == false)
        {
            Constants.enemyDeadCount = 0;
            UIHelper.Instance.levelCompleteFunction();
            loopingStopCheck = true;
        }
    }
}
