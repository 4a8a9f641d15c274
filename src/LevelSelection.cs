/*
 * Reads the saved count of unlocked levels, seeding it to 1 on first run, and hides the first
 * child of each unlocked entry under levels. LevelNumberAssignment sets the level number that
 * UIHelper compares with this count when a level completes.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	public GameObject levels;
	public int levelsUnlocked;

    /// <summary>
    /// Shared PlayerPrefs key for the unlocked count; UIHelper reads and raises the same key.
    /// </summary>
    public static string PlayerPrefsLevelsUnLocked = " ";
	// Use this for initialization
	void Start () {

        if (!PlayerPrefs.HasKey( PlayerPrefsLevelsUnLocked))
		{
			PlayerPrefs.SetInt(PlayerPrefsLevelsUnLocked,1);
			print("UnlockPrefernce" +  PlayerPrefs.GetInt(PlayerPrefsLevelsUnLocked));
		}
		levelsUnlocked = PlayerPrefs.GetInt(PlayerPrefsLevelsUnLocked);
		
		// Children with an index below the count are unlocked: with 3 unlocked, entries 0, 1 and 2
		// get their first child deactivated.
		for(int i=0; i <  levels.transform.GetChildCount() ;i++)
		{
			if(i < levelsUnlocked)
				levels.transform.GetChild(i).transform.GetChild(0).gameObject.SetActive(false);
		}
	}

	
	void Update () 
	{
	}


    /// <summary>
    /// Scene indices 2 to 11 map to levels 1 to 10; any other index leaves Constants.levelNumber
    /// unchanged.
    /// </summary>
    public void LevelNumberAssignment()
    {

    if (Application.loadedLevel == 2)
        {
            Constants.levelNumber = 1;
        }

        if (Application.loadedLevel == 3)
        {
            Constants.levelNumber = 2;
        }

        if (Application.loadedLevel == 4)
        {
            Constants.levelNumber = 3;
        }


        if (Application.loadedLevel == 5)
        {
            Constants.levelNumber = 4;
        }

        if (Application.loadedLevel == 6)
        {
            Constants.levelNumber = 5;
        }


        if (Application.loadedLevel == 7)
        {
            Constants.levelNumber = 6;
        }


        if (Application.loadedLevel == 8)
        {
            Constants.levelNumber = 7;
        }

        if (Application.loadedLevel == 9)
        {
            Constants.levelNumber = 8;
        }

        if (Application.loadedLevel == 10)
        {
            Constants.levelNumber = 9;
        }

        if (Application.loadedLevel == 11)
        {
            Constants.levelNumber = 10;
        }
    }
}
