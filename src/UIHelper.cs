/*
 * Scene-wide UI handler reached through the static Instance. Button callbacks play a click sound
 * before loading scenes, toggling objects, opening links or quitting. Game code calls
 * levelCompleteFunction or levelFailFunction, which pause time, show the result popup and show an
 * interstitial ad. Pausing works through Time.timeScale, so resumeFunction or retryFunction must
 * set it back to 1.
 */
using UnityEngine;
using AppAdvisory.Ads;

public class UIHelper : MonoBehaviour
{
    public static UIHelper Instance;
    public AudioSource audioSource;
    public AudioClip btnClick, popUp;
    public GameObject exitPopUp;
    public GameObject successPopUp, failPopUp,pausePopup;

    void Start()
    {
        // Instance is only set here, so it is unset until this object's Start has run.
        Instance = this;
    }
    void Update()
    {
        // The exit prompt on Escape is limited to scene index 1.
        if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevel == 1)
        {
            Debug.Log("Escape Key Pressed");
            playButtonSounds();
            playPopUpSounds();
            exitPopUp.SetActive(true);
            AdsManager.instance.ShowInterstitial();
        }
    }

    public void openUrl(string urlOpen)
    {
        playButtonSounds();
        Debug.Log("URL  " + urlOpen);
        Application.OpenURL(urlOpen);
    }

    public void setObjectActive(GameObject objA)
    {
        playButtonSounds();
        Debug.Log("Activating GameObject: " + objA.name);
        objA.SetActive(true);
    }

    public void setObjectDeactive(GameObject objDA)
    {
        playButtonSounds();
        Debug.Log("DeActivating GameObject: " + objDA.name);
        objDA.SetActive(false);
    }

    public void loadLevel(int levelNumber)
    {

        playButtonSounds();
        Application.LoadLevel(levelNumber);
    }

    public void loadLevel(string levelName)
    {

        playButtonSounds();
        Application.LoadLevel(levelName);
    }

    public void gameExit()
    {
        playButtonSounds();
        Application.Quit();
    }

    public void playButtonSounds()
    {
        audioSource.PlayOneShot(btnClick);
    }

    public void playPopUpSounds()
    {
        audioSource.PlayOneShot(popUp);
    }

    public void stopFunction()
    {
        // A zero time scale halts FixedUpdate and Time.deltaTime-driven logic, such as the firing
        // timer, until resumeFunction or a retry sets it back to 1.
        Time.timeScale = 0;
    }

    public void resumeFunction()
    {
        Time.timeScale = 1;
        AdsManager.instance.ShowInterstitial();
    }

    public void retryFunction()
    {
        Constants.enemyDeadCount = 0;
        Time.timeScale = 1;
        // The static enemy count and the time scale survive a scene reload, so they are reset first.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void fadein()
    {
        iTween.CameraFadeAdd();
        iTween.CameraFadeFrom(0.5f, 1);
        fadeout();
    }
    void fadeout()
    {
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(0, 1);
    }

    public void levelCompleteFunction()
    {
        Debug.Log("Level Complete");
        Time.timeScale = 0;
        successPopUp.SetActive(true);
        // Unlocks the next level only when the finished level is the highest unlocked one: with 3
        // stored, finishing level 3 stores 4, while replaying level 2 leaves it at 3.
        if (Constants.levelNumber == PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked))
        {
            PlayerPrefs.SetInt(LevelSelection.PlayerPrefsLevelsUnLocked, PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked) + 1);
        }
        AdsManager.instance.ShowInterstitial();
    }

    public void levelFailFunction()
    {
        Debug.Log("LevelFail");
        Time.timeScale = 0;
        failPopUp.SetActive(true);
        AdsManager.instance.ShowInterstitial();
    }
}
