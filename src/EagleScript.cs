/*
 * Flies a bonus eagle that carries one random pickup, spawned in Awake with only that pickup's
 * score field set. Update moves the eagle left and watches the Joystick3Djs on the same object.
 * The first fresh press calls EagleScore, which pays the points through the player's
 * SideScrollControl2D, hands the camera to the eagle and speeds it up. The eagle destroys itself
 * once its lifetime has passed and it is more than 14 units from the player on x.
 */
using System;
using UnityEngine;

[Serializable]
public class EagleScript : MonoBehaviour
{
    public  Transform eagleTransform; 
	private Transform playerTransform; 
	private SideScrollControl2D playerScript;
    public GameObject eaglePad; 
    public Joystick3Djs eagleTouchPad; 
	public  bool canEagle; 
	public bool useEagleJoystick;
    public Transform pickupInstantiatePosition; 
	
    private int ammoScorePoints;
    private int courageScorePoints;
    private int coinScorePoints;
    private int healtScorePoints;
    private int specialAmmoScorePoints;
    private int lifeScorePoints;

    public Transform[] pickupItems;		
    public int selectedPickUp;
    private float brzinaX; 
	private float  endTime; 
	private float maxTrajanje;
    public AudioClip eagleClip;
    public GameObject touchTheEagleTXTgo; 

    /// <summary>
    /// brzinaX is in units per second along x, so the eagle flies left; maxTrajanje is the number
    /// of seconds before removal is checked.
    /// </summary>
    public EagleScript()
    { 
	    useEagleJoystick=true;			
	    brzinaX = -5.0f;
	    maxTrajanje = 10;
    }

      public virtual void Awake()
    {
        eagleTransform = transform;
        animation["eagleFlight"].speed = 3;
        playerTransform = GameObject.FindWithTag("Player").GetComponent(typeof(Transform)) as Transform;
        playerScript = playerTransform.gameObject.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
		audio.PlayOneShot (eagleClip);
        
        eaglePad = gameObject;
        eagleTouchPad = eaglePad.GetComponent<Joystick3Djs>();
		
        // The int overload of Range excludes 6, so the result is 0 to 5 and pickupItems needs at
        // least six entries. Example: 3 sets only healtScorePoints to 500, so PickUpGold gets zero
        // for the other five.
        int randomPickUp = UnityEngine.Random.Range(0, 6);
            selectedPickUp=randomPickUp;
                
            if (randomPickUp==0){ammoScorePoints=300;}
            else if (randomPickUp==1){courageScorePoints=200;}
            else if (randomPickUp==2){coinScorePoints=200;}
            else if (randomPickUp==3){healtScorePoints=500;}
            else if (randomPickUp==4){specialAmmoScorePoints=30;}
            else if (randomPickUp==5){lifeScorePoints=1;} 

            Transform forInstaniate =(Transform)UnityEngine.Object.Instantiate(pickupItems[randomPickUp], new Vector3(pickupInstantiatePosition.position.x+1, pickupInstantiatePosition.position.y-0.7f, pickupInstantiatePosition.position.z), pickupInstantiatePosition.rotation);  
            // The slot now holds the spawned instance, so EagleScore moves the instance rather
            // than the prefab.
            pickupItems[randomPickUp]=forInstaniate;                    
            pickupItems[randomPickUp].gameObject.transform.parent=pickupInstantiatePosition.gameObject.transform.parent;

            int currentLevel=Application.loadedLevel;
            if (currentLevel>5)
            {
                UnityEngine.Object.Destroy(touchTheEagleTXTgo); 
            }
    }

     public virtual void Start()
    {	        
        endTime = Time.time + maxTrajanje;
    }

      public virtual void Update()
    {		
         eagleTransform.position = eagleTransform.position+ new Vector3(Time.deltaTime * brzinaX,0, 0);

          // Removal needs both the lifetime and a gap above 14 units; for example, the player at x
          // 0 and the eagle at -15 gives 15, so it goes.
          if ((Time.time > endTime))
          {
              float tmp=playerTransform.position.x-eagleTransform.position.x;
             if (Mathf.Abs(tmp) > (14))
              {
              UnityEngine.Object.Destroy(eagleTransform.gameObject);
                  UnityEngine.Object.Destroy(this);
              }
          }


          if (useEagleJoystick)
          {
              bool canEagleFire = false;
              // canEagle only turns true while no finger is down, so a touch already held when the
              // eagle appears cannot fire. Clearing useEagleJoystick limits the award to one
              // press.
              if (!eagleTouchPad.IsFingerDown())
              {
                  canEagle = true;
              }

              if ((canEagle && eagleTouchPad.IsFingerDown()))
              {
                  canEagleFire = true;
                  canEagle = false; 
              }

              if (canEagleFire)
              {
                  EagleScore();
                  useEagleJoystick=false;
              }        
          }
    }



       private void EagleScore()
    {
        playerScript.PickUpGold(coinScorePoints, ammoScorePoints, specialAmmoScorePoints, healtScorePoints,lifeScorePoints, courageScorePoints);
        playerScript.YieldCamera(eagleTransform, true); 
		audio.PlayOneShot (eagleClip);
        
        // Doubling the speed sends the eagle off at -10 units per second, and the carried pickup
        // is lifted 500 units on y.
        brzinaX *= 2;
        animation["eagleFlight"].speed = 5; 
        Vector3 pickupPosition = pickupItems[selectedPickUp].position;
        pickupPosition.y = (pickupPosition.y +500);
        pickupItems[selectedPickUp].position = pickupPosition;
        
    }


}
