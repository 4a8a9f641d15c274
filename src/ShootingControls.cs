/*
 * Sniper firing is driven by a flag that ShootStart and ShootEnd set. Each physics step casts a
 * 10-unit ray from the camera object to tint the crosshair. While the flag is on and the timer
 * exceeds fireRate, it plays the fire animation, spawns a spark and damages any Enemy the ray
 * hits.
 */
using UnityEngine;

public class ShootingControls : MonoBehaviour
{

    public bool isFiring;
    public GameObject MainCameraRayCast;

    public float fireRate;
    public float timer;

	public Animation SniperAnims;
    public GameObject CrossHair;
	private RaycastHit hit;
	private Vector3 fwd;
    public GameObject FirePoint;
    public GameObject FireSpark;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
       


    }

    void FixedUpdate()
    {
       
        
        fwd = MainCameraRayCast.transform.TransformDirection(Vector3.forward);
       
        // The crosshair turns red on an Enemy-tagged hit and white on any other hit; with nothing
        // within 10 units it keeps its last color.
        if (Physics.Raycast(MainCameraRayCast.transform.position, fwd, out hit, 10))
        {
            if (hit.collider.tag == "Enemy")
            {
				CrossHair.GetComponent<UnityEngine.UI.Image>().color = Color.red;
			}
            else
            {
				CrossHair.GetComponent<UnityEngine.UI.Image> ().color = Color.white;
			}
        }

        // The timer keeps growing while not firing, so the first shot after ShootStart comes on
        // the next physics step.
        timer += Time.deltaTime;

        if (isFiring && timer > fireRate)
        {
			SniperAnims.Play("Fire1");
            GameObject spark = Instantiate(FireSpark, FirePoint.transform.position, FirePoint.transform.rotation) as GameObject;
            Destroy(spark, 2);
            timer = 0;


            if (Physics.Raycast(MainCameraRayCast.transform.position, fwd, out hit, 10) && hit.collider.tag == "Enemy")
            {
                hit.collider.gameObject.GetComponent<EnemyHealth>().TakeDamage();
                Debug.Log("Here");
            }
           


      
        }


    }

    //Raycast Firing Controls
    public void ShootStart()
    {
        isFiring = true;
	    
    }

	public void ShootEnd()
	{
        isFiring = false;
        SniperAnims.Play("Idle");
	}

    public void Zoom()
    {
    }
}
