using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour
{

    public GameObject Player;

  public GameObject PlayerHealthBar;
    public float health;

    public AudioClip deathClip;

    public bool playerDead = false;

    bool loopingStopCheck = false;



    // Use this for initialization
    void Awake()
    {
        // Starting health is whatever the slider holds, so set it in the inspector.
        health = PlayerHealthBar.GetComponent<Slider>().value;


    }

    // Update is called once per frame
    void Update()
    {


        // The first frame at zero plays the death clip; the next frame runs PlayerDead once,
        // guarded by `loopingStopCheck`.
        if (health <= 0)
        {
            if (!playerDead)
            {
                PlayerDying();
            }
            else if (loopingStopCheck == false)
                PlayerDead();
        }
    }

    void PlayerDying()
    {
        playerDead = true;
        AudioSource.PlayClipAtPoint(deathClip, Player.transform.position);

    }

    void PlayerDead()
    {
        Player.GetComponent<AudioSource>().Stop();
        UIHelper.Instance.levelFailFunction();
        loopingStopCheck = true;
    }

    public void TakeDamage(float amount)
    {

        // Health may drop below zero; the slider clamps only its displayed value.
        health -= amount;


        PlayerHealthBar.GetComponent<Slider>().value = health;
    }
}
