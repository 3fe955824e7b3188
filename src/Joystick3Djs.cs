/*
 * Turns touches on a background collider into a stick offset or a button press. Update latches the
 * finger whose touch begins on bg's collider and moves the knob after it within radius while it
 * stays down. The latch is released when that touch ends or no touches remain. IsFingerDown
 * reports the latch, which other scripts read as a press; position holds the knob offset divided
 * by radius.
 */
using System;
using UnityEngine;

[Serializable]
public class Joystick3Djs : MonoBehaviour
{
    static Joystick3Djs()
    {		
    }

    [NonSerialized]
    static Joystick3Djs[] joysticks;
    [NonSerialized]
    static bool enumeratedJoysticks;
	
	public GameObject joystick;	// Joystick object	
	public GameObject bg;		// Joystick Background object	
	public float deadzone;		// Control when position is output	
	public float radius;		// The distance that the joystick can travel	
	public Camera cam;       	// Cache your camera, or use Camera.main (slower)	
	
	public bool jeButton;       // If true joystick is button...
    public  bool isMainCamera; 
	protected Collider joyCol;	// The collider for our joystick background	
	protected int lastfingerid;	// Finger last used for this joystick	
	public Vector2 position;	// [-1, 1] in x,y.
	
	public Joystick3Djs ()
	{
radius=1;
lastfingerid=-1;
position=Vector2.zero;
	}
	
   public virtual void Awake()
	{
		 joyCol = bg.GetComponent(typeof(Collider)) as Collider;
            if(!isMainCamera)
		cam = GameObject.Find("GUICamera").GetComponent(typeof(Camera)) as Camera;
        else
        cam = GameObject.Find("Main Camera").GetComponent(typeof(Camera)) as Camera;
	}
	
	public virtual void Disable ()
	{
		gameObject.SetActive(false);
	}
	
	public virtual void ResetJoystick ()
	{
		lastfingerid=-1;
		if (!jeButton){joystick.transform.localPosition=Vector3.zero;}
		
	}
	
	public virtual bool IsFingerDown ()
	{
		return lastfingerid!=-1;
	}
	
	public virtual void LatchedFinger (int fingerId)
	{
		if (lastfingerid==fingerId)
		{
			ResetJoystick();
		}
		
	}
	
	   public virtual void Update()
	{
		// The first Update of any instance fills the shared static list of all pads.
		if ((!enumeratedJoysticks))
		{
			joysticks = FindObjectsOfType(typeof(Joystick3Djs)) as Joystick3Djs[];
			enumeratedJoysticks = true;
		}


		if (Input.touchCount==0)
		{
			ResetJoystick();
		}
		else {
			for (int i=0;i<Input.touchCount; i++)
			{
Ray ray;
				Touch t = Input.GetTouch(i);
				bool shouldLatchFinger = false;
				if (t.phase == TouchPhase.Began)
				{
					RaycastHit hit;
					if (joyCol.Raycast(cam.ScreenPointToRay(t.position), out  hit, Mathf.Infinity) && hit.collider==joyCol)
					{
						shouldLatchFinger = true;
					}
					
				}
				
				if ((shouldLatchFinger))
				{
					// A new touch that begins on the pad takes over from any finger already
					// latched.
					if ((lastfingerid==-1 || (lastfingerid!=t.fingerId)))
					{
						lastfingerid = t.fingerId;
					}
					
				}
				
				if (lastfingerid == t.fingerId)
				{			
					if (!jeButton){
					// Depth 1 puts the point one unit in front of the camera. Local z is then
					// zeroed and the offset clamped, so with radius 1 a distant finger moves the
					// knob to distance 1 in its direction.
					Vector3 tmpPos = cam.ScreenToWorldPoint(new Vector3(t.position.x,t.position.y,1));
					joystick.transform.position=tmpPos;
					
					joystick.transform.localPosition= new Vector3(joystick.transform.localPosition.x,joystick.transform.localPosition.y,0);
					
					joystick.transform.localPosition=Vector3.ClampMagnitude(joystick.transform.localPosition,radius);
					}
					if ((t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled))
					{
						ResetJoystick();
					}
					
				}
				ray = cam.ScreenPointToRay(t.position);
				Debug.DrawRay(ray.origin, ray.direction * 100, Color.yellow);
				
			}
			
		}
		
		if (!jeButton){
		position.x=joystick.transform.localPosition.x / radius;
		position.y=joystick.transform.localPosition.y / radius;
		}
		
		// Example: deadzone 0.2 and a knob offset of (0.1, 0.1), with magnitude about 0.14, gives
		// (0, 0). In button mode, position is never set from the knob.
		if (position.magnitude < deadzone)
		{
			position.x = 0;
			position.y = 0;
		}
		
	}

}
