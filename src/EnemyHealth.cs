/*
 * Tracks an enemy's health and shrinks its health bar on each hit. Once health is zero or below,
 * the first frame plays the death sound and animation and counts the kill; later frames stop
 * audio, disable the collider and schedule destruction.
 */
using UnityEngine;

public class EnemyHealth : MonoBehaviour 
{
    public GameObject EnemyHealthBar;
    public float health;
    public float damageFactor;
    public AudioClip deathClip;

    public bool enemyDead;

    void Awake()
    {
       
    }


	// Update is called once per frame
	void Update () 
	{
        if (health <= 0)
        {
            if (enemyDead == false)
            {
                EnemyDying();
            }
            else
            {
                EnemyDead();
            }
        }
	}



    void EnemyDying()
    {
            enemyDead = true;
            AudioSource.PlayClipAtPoint(deathClip, transform.position);
            gameObject.GetComponent<Animation>().Play("run");
            // LevelComplete compares this shared count with its target.
            Constants.enemyDeadCount++;
    }

    void EnemyDead()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<BoxCollider>().enabled = false;
        Destroy(gameObject, 2);
    }

    public void  TakeDamage()
    {
        health -= damageFactor;
        EnemyHealthBar.GetComponent<Transform>().localScale -= new Vector3(damageFactor, 0.0f, 0.0f);
    }

    public void  RaggDollOff()
    {

    }
}
