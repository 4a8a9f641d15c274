using UnityEngine;

public class Constants : MonoBehaviour 
{

    /// <summary>
    /// Static counters persist across scene loads, so Start sets them back to zero.
    /// </summary>
    public static int enemyDeadCount = 0;
    public static int levelNumber = 0;

	// Use this for initialization
	void Start () 
    {
        enemyDeadCount = 0;
        levelNumber = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
