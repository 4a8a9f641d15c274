using System;
using System.IO;
using AppAdvisory.Ads;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Each test starts from an empty scene, cleared prefs and ads, and reads the console of its own run.
    public abstract class Scene
    {
        protected StringWriter log = new StringWriter();
        protected AdsManager ads = AdsManager.instance;

        protected Scene()
        {
            Application.LoadLevel(0);
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1;
            Constants.enemyDeadCount = Constants.levelNumber = 0;
            ads.banner = null;
            ads.interstitials = ads.videos = 0;
            Console.SetOut(log);
        }

        protected static T Make<T>(string tag = "Untagged") where T : Component, new()
        {
            return new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();
        }
    }
}
