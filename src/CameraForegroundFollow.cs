/*
 * Smoothly moves a foreground layer after a target in each LateUpdate, with fixed height and depth
 * offsets; the trava and cvijece settings differ only in height. The target must be assigned in
 * advance, and thisTransform is only cached in Start.
 */
using UnityEngine;

[System.Serializable]
public class CameraForegroundFollow : MonoBehaviour {
  public Transform target;
  private float smoothTimeX = 0.1f;
  private float smoothTimeY = 0.4f;
  private float smoothTimeZ = 0.2f;
  private Transform thisTransform;
  private Vector3 velocity = Vector3.zero;
  public bool trava=false;
  public bool cvijece=false;




  public virtual void  Start (){
  thisTransform = transform;
  }

  public virtual void  LateUpdate (){
    if (trava)
    {
      float newX = Mathf.SmoothDamp(thisTransform.position.x + 0.01f, target.position.x, ref velocity.x, smoothTimeX);
      Vector3 positionX = thisTransform.position;
      positionX.x = newX;
      thisTransform.position = positionX;
      float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y+36.4f, ref velocity.y, smoothTimeY);
      Vector3 positionY = thisTransform.position;
      positionY.y = newY;
      thisTransform.position = positionY;
      float newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z + 160, ref velocity.z, smoothTimeZ);
      Vector3 positionZ = thisTransform.position;
      positionZ.z = newZ;
      thisTransform.position = positionZ;
    }
    
    // If both flags are on, both blocks run in the same frame and share one velocity, with the
    // second block pulling y toward target y + 36.
    if (cvijece)
        {
      float newX = Mathf.SmoothDamp(thisTransform.position.x + 0.01f, target.position.x, ref velocity.x, smoothTimeX);
      Vector3 positionX = thisTransform.position;
      positionX.x = newX;
      thisTransform.position = positionX;
      float newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y+36, ref velocity.y, smoothTimeY);
      Vector3 positionY = thisTransform.position;
      positionY.y = newY;
      thisTransform.position = positionY;
      float newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z + 160, ref velocity.z, smoothTimeZ);
      Vector3 positionZ = thisTransform.position;
      positionZ.z = newZ;
      thisTransform.position = positionZ;
      }
    }
  }
