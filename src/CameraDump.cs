/*
 * Keeps the camera trailing the Player-tagged object with smoothed motion, 2 units ahead in the
 * direction the player faces. It can also zoom both this camera and a background camera by
 * narrowing their field of view. Awake finds both objects by tag and name, places and angles the
 * camera, and decides whether the screen counts as 4:3 for zooming. Following runs in LateUpdate,
 * after every Update of the frame.
 */
using UnityEngine;

[System.Serializable]
public class CameraDump : MonoBehaviour {
  private Transform target;
  private GameObject targetGameObject;
  private int targetScale;
  private float smoothTimeX = 0.4f;
  private float smoothTimeY = 0.4f;
  private float smoothTimeZ = 0.1f;
  public bool cameraVisa = false;
  public bool cameraShake = false;
  public Camera backGroundCamera;
  public float cZoomVrijeme = 0;
  private Transform thisTransform;
  private Vector3 velocity = Vector3.zero;
  public bool iPadZoom = false;
  public float shakeTime=0.08f;
  public float canShakeTime;
  public int cameraXmin = 0;
  public int cameraXmax = 0;

  public virtual void Awake() {
    shakeTime = 0.08f;
    targetGameObject = GameObject.FindWithTag("Player");
    backGroundCamera = (Camera)GameObject.Find("Main Camera/BackGround Camera").GetComponent(typeof(Camera));
    target = (Transform)targetGameObject.GetComponent(typeof(Transform));
    targetScale = ((int)(target.localScale.x));
    thisTransform = transform;
    thisTransform.position = new Vector3(- 2, 97.11788f, 294.1112f);
    ResetCameraAngle();
    float ratio = ((float)(Screen.width)) / (((float)(Screen.height)));
    // Rounds the ratio to one decimal: 1024x768 gives 1.333, which becomes 1.3 and sets iPadZoom,
    // while 1920x1080 gives 1.8 and does not.
    float prviDecimal = Mathf.Round(ratio * 10) / 10;
    if ((Screen.width == 1024 && Screen.height == 768) || (Screen.width == 2048 && Screen.height == 1536) || prviDecimal == 1.3f) iPadZoom = true;
  }



  public virtual void  Start (){


  }

  public virtual void  LateUpdate (){
	
    float x = target.position.x;
    // Following runs only while cameraVisa is on and x is below cameraXmin and above cameraXmax at
    // once, so cameraXmin must be set above cameraXmax; with min 10 and max -10, x 3 is followed.
    if (cameraVisa && !(x >= cameraXmin) && !(x <= cameraXmax))
    {
      // A player x scale of exactly 1 aims 2 units toward +x; any other scale aims 2 units toward
      // -x.
      if (target.localScale.x == 1)
      {
        float newX = Mathf.SmoothDamp(thisTransform.position.x, x + 2, ref velocity.x, smoothTimeX);
        Vector3 positionX = thisTransform.position;
        positionX.x = newX;
        thisTransform.position = positionX;
        float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y + 95.5f, ref velocity.y, smoothTimeY);
        Vector3 positionY = thisTransform.position;
        positionY.y = newY;
        thisTransform.position = positionY;
        float newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z + 303, ref velocity.z, smoothTimeZ);
        Vector3 positionZ = thisTransform.position;
        positionZ.z = newZ;
        thisTransform.position = positionZ;
      }
      else
      {
        float newX = Mathf.SmoothDamp(thisTransform.position.x, x - 2, ref velocity.x, smoothTimeX);
        Vector3 positionX = thisTransform.position;
        positionX.x = newX;
        thisTransform.position = positionX;
        float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y + 95.5f, ref velocity.y, smoothTimeY);
        Vector3 positionY = thisTransform.position;
        positionY.y = newY;
        thisTransform.position = positionY;
        float newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z + 303, ref velocity.z, smoothTimeZ);
        Vector3 positionZ = thisTransform.position;
        positionZ.z = newZ;
        thisTransform.position = positionZ;
      }
      if (cameraShake)
      {
        // Shake starts the damp 0.4 above the current height and shares velocity.y with the normal
        // follow, so each frame pushes the camera up while the damp pulls it back toward the
        // follow height.
        float shakeY = Mathf.SmoothDamp(thisTransform.position.y + 0.4f, target.position.y + 95.5f, ref velocity.y, shakeTime);
        Vector3 shakePosition = thisTransform.position;
        shakePosition.y = shakeY;
        thisTransform.position = shakePosition;

      }

    }
  }// late update

  public virtual void  ResetCameraAngle (){
    thisTransform.eulerAngles = new Vector3(17.55f, 180, 0);
  }

  public virtual void  CameraZoom (){
    InvokeRepeating("CameraZoomLerp", 0.5f, 0.016f)
    ;
  }

  public virtual void  CameraZoomLerp (){
    // Lerp clamps its factor to 0..1, so the view starts at 1.8 (2 on 4:3 screens) and holds at
    // 1.3 (1.5) once cZoomVrijeme reaches 1.
    cZoomVrijeme += Time.deltaTime * 0.5f;
    if (!iPadZoom)
    {
      camera.fieldOfView = Mathf.Lerp(1.8f, 1.3f, cZoomVrijeme);
      backGroundCamera.fieldOfView = Mathf.Lerp(1.8f, 1.3f, cZoomVrijeme);
    }
    else
    {
      camera.fieldOfView = Mathf.Lerp(2, 1.5f, cZoomVrijeme);
      backGroundCamera.fieldOfView = Mathf.Lerp(2, 1.5f, cZoomVrijeme);
    }
  }
}
