using UnityEngine;
using UnityEngine.UI;

// Does the engine's and the scenes' part: builds each scene's objects with the scripts and their
// inspector fields, then steps frames.
public static class Program
{
    public static GameObject Hidden(string name)
    {
        GameObject g = new GameObject(name);
        g.SetActive(false);
        return g;
    }

    // The scene's UIHelper, with its click and popup sounds and its popups hidden.
    public static UIHelper MakeUI()
    {
        UIHelper ui = new GameObject("UI").AddComponent<UIHelper>();
        ui.audioSource = ui.gameObject.AddComponent<AudioSource>();
        ui.btnClick = new AudioClip { name = "button click" };
        ui.popUp = new AudioClip { name = "popup" };
        ui.exitPopUp = Hidden("exit popup");
        ui.successPopUp = Hidden("success popup");
        ui.failPopUp = Hidden("fail popup");
        return ui;
    }

    public static ShootingControls MakeSniper()
    {
        ShootingControls sniper = new GameObject("Sniper Camera").AddComponent<ShootingControls>();
        sniper.MainCameraRayCast = sniper.gameObject;
        sniper.CrossHair = new GameObject("Cross Hair");
        sniper.CrossHair.AddComponent<Image>();
        sniper.SniperAnims = sniper.gameObject.AddComponent<Animation>();
        sniper.FirePoint = new GameObject("Fire Point");
        sniper.FirePoint.transform.position = new Vector3(0, 0, 1);
        sniper.FireSpark = new GameObject("Fire Spark");
        sniper.fireRate = 0.5f;
        return sniper;
    }

    public static EnemyHealth MakeEnemy(float distance)
    {
        GameObject enemy = new GameObject("Enemy") { tag = "Enemy" };
        enemy.transform.position = new Vector3(0, 0, distance);
        enemy.AddComponent<BoxCollider>();
        enemy.AddComponent<AudioSource>();
        enemy.AddComponent<Animation>();
        EnemyHealth enemyHealth = enemy.AddComponent<EnemyHealth>();
        enemyHealth.health = 1;
        enemyHealth.damageFactor = 0.25f;
        enemyHealth.deathClip = new AudioClip { name = "enemy death" };
        enemyHealth.EnemyHealthBar = new GameObject("Enemy Health Bar");
        return enemyHealth;
    }

    public static void Main()
    {
        // Scene 1, the main menu with the level selection.
        Application.LoadLevel(1);
        UIHelper menu = MakeUI();
        new GameObject("Ads").AddComponent<MainMenuAds>();
        LevelSelection selection = new GameObject("Level Selection").AddComponent<LevelSelection>();
        selection.gameObject.AddComponent<LevelSelectionAds>();
        selection.levels = new GameObject("Levels");
        for (int i = 1; i <= 3; i++)
        {
            GameObject entry = new GameObject("Level " + i);
            entry.transform.parent = selection.levels.transform;
            new GameObject("Lock").transform.parent = entry.transform;
        }
        Engine.Frame(0.02f);
        Debug.Log("Levels unlocked: " + PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked) + ", level 1 locked: " + selection.levels.transform.GetChild(0).GetChild(0).gameObject.activeSelf);

        // A press on level 1 loads scene 2, the first sniper level.
        menu.loadLevel(2);
        new GameObject("Constants").AddComponent<Constants>();
        UIHelper ui = MakeUI();
        new GameObject("Level Complete").AddComponent<LevelComplete>().EnemiesToBeDead = 1;
        CountDown countDown = new GameObject("Timer").AddComponent<CountDown>();
        countDown.textObj = countDown.gameObject.AddComponent<Text>();
        countDown.timer = 120;

        ShootingControls sniper = MakeSniper();
        MakeEnemy(5);

        Engine.Frame(0.02f);
        selection.LevelNumberAssignment();

        sniper.ShootStart();
        while (!ui.successPopUp.activeSelf)
            Engine.Frame(0.1f);
        Debug.Log("Time left " + countDown.textObj.text + ", levels unlocked: " + PlayerPrefs.GetInt(LevelSelection.PlayerPrefsLevelsUnLocked));
    }
}
