/*
 * Counts the timer down each frame, shows it as MM:SS in a UI text and calls the level-fail
 * handler once when it reaches one second or less.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDown : MonoBehaviour 
{
    private bool isZeroTimer;
    public Text textObj;
    public float timer;

    bool loopingStopCheck = false;


	// Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        isZeroTimer = false;
    }
	
	// Update is called once per frame
    void Update()
    {
        if (isZeroTimer == false)
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
                // Example: a timer of 125.4 gives "02" and "05"; these are strings, so the 00
                // specifiers in the format below have no effect on them.
                string minutes = Mathf.Floor(timer / 60).ToString("00");
                string seconds = Mathf.Floor(timer % 60).ToString("00");
                string timerText = string.Format("{0:00}:{1:00}", minutes, seconds);
                textObj.text = timerText;
            }


            if (timer <= 1 && loopingStopCheck == false)
            {
                isZeroTimer = true;
                    UIHelper.Instance.levelFailFunction();
                    loopingStopCheck = true;

            }
        }

        
    }
}
