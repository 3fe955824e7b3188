/*
 * Drives a pooled pickup that pulses in size and pays its score fields to the player. Awake caches
 * the particle pool and the player; OnEnable resets rotation, speed and lifetime so each reuse
 * starts fresh. Touching the player, or outliving five seconds, frees entry pickupID of
 * particleSpecPool, deactivates its particle and disables this component.
 */
using System;
using UnityEngine;

[Serializable]
public class PickupTrigger : MonoBehaviour
{
    public GameObject player; 
	public Transform thisTransform; 
	public Material thisMaterial; 
	public  float fadeValue;
    public float fadeSpeed=5f; 
	public Color colorStart; 
	public Color colorEnd; 
	public Color colorLerp; 
	public float vrijemeLerpa; 
	public float timerLerp; 
	public Transform rotateTransform; 
	private float minRotacija = -10.0f;
	private float maxRotacija = 10.0f;
	private float rotacija;
	public float ScaleFactor=1; 
	private float maxSpeed; 
	private float minSpeed; 
	private float speed;
    public SideScrollControl2D SideScrollControl2DSkript; 
	

    public  int coinScorePoints;
    public int ammoScorePoints;
    public int specialAmmoScorePoints;
    public int healtScorePoints;
    public int lifeScorePoints;
    public int courageScorePoints;
    

    private float zavrsetakPick;
    private float maxTrajanjePick=5f;

    /// <summary>
    /// Must be a valid index into particleSpecPool, since both release paths write to that entry.
    /// </summary>
    public int pickupID;
    private ParticlePoolScript particleScript;



     public virtual void Awake()
    {
        particleScript = GameObject.Find("ParticlePool").GetComponent(typeof(ParticlePoolScript)) as ParticlePoolScript;
        thisTransform = transform;
        thisTransform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        colorStart = new Color(1, 1, 1, 0);

        colorEnd = new Color(1,1,1,1);
        vrijemeLerpa = UnityEngine.Random.Range(0.5f, 0.8f);
        minSpeed = 0.001f;
        maxSpeed = 0.002f;
        speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
        player = GameObject.FindWithTag("Player");
        SideScrollControl2DSkript = player.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;

        zavrsetakPick = Time.time + maxTrajanjePick;
       

    }



     /// <summary>
     /// On first activation, Awake and OnEnable both run, so the reset happens twice. After a reuse
     /// only OnEnable runs, which restarts the five-second lifetime.
     /// </summary>
     public virtual void OnEnable()
    {
        thisTransform = transform;
        thisTransform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
        colorStart = new Color(1, 1, 1, 0);

        colorEnd = new Color(1, 1, 1, 1);
        vrijemeLerpa = UnityEngine.Random.Range(0.5f, 0.8f);
        minSpeed = 0.001f;
        maxSpeed = 0.002f;
        speed = UnityEngine.Random.Range(minSpeed, maxSpeed);

        zavrsetakPick = Time.time + maxTrajanjePick;
    }

     
    /// <summary>
    /// Only the player entering the trigger counts as a pickup.
    /// </summary>
    public virtual void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject != player) return;
        player.animation.Play ("promjenaboje2");
       
        SideScrollControl2DSkript.PickUpGold(coinScorePoints, ammoScorePoints, specialAmmoScorePoints, healtScorePoints,lifeScorePoints, courageScorePoints);
        // Unity still delivers trigger messages to disabled scripts, so lifting the pickup 100
        // units keeps a second contact from paying out again.
        thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y+ 100, thisTransform.position.z);
        particleScript.particleSpecPool[pickupID].used=false;
        particleScript.particleSpecPool[pickupID].prefabSpecParticlePick.gameObject.SetActive(false);
    this.enabled = false;
     }


    
    public virtual void Update()
    {
        // Each frame multiplies the scale by 1 + speed. With speed 0.0015, it passes 1.3 after
        // about 175 frames and snaps back to 1.
        ScaleFactor += ScaleFactor * speed;
        thisTransform.localScale = new Vector3(ScaleFactor, ScaleFactor, ScaleFactor-0.001f);
        if (ScaleFactor > 1.3f)
        {
           ScaleFactor = 1;
        }

         // The deadline is set on enable, so the lifetime is measured from the last activation.
         if (Time.time > zavrsetakPick)
            {
                  particleScript.particleSpecPool[pickupID].used=false;
                  particleScript.particleSpecPool[pickupID].prefabSpecParticlePick.gameObject.SetActive(false);
     this.enabled = false;
             }

    }
}
