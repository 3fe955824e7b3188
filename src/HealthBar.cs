/*
 * Scales this bar on x to show health against a maximum and flashes an overlay on each update.
 * Awake parks the overlay at y 15. HealtBar starts HealtBarOver, which moves the overlay to the
 * bar's height for 0.1 seconds and then back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class HealthBar : MonoBehaviour
{
    public Transform healthBar; 
    public Transform healtBarOver; 
    public int maxBar; 

    public HealthBar()
    {
        maxBar = 1;
    }

    public virtual void Awake()
    {
        healthBar = transform;
        healtBarOver = GameObject.Find("Joystick3D/HealtBar/healBarOver").GetComponent(typeof(Transform)) as Transform;
        healtBarOver.position = new Vector3(healtBarOver.position.x, 15, healtBarOver.position.z);

    }
    
    public virtual void HealtBar(int maxHealt, float currentHealt)
    {
        // Values above the maximum are ignored, while zero or negative health empties the bar.
        if ((currentHealt) > (maxHealt))
        {
            return;
        }       	
		
        // Example: maxHealt 100, currentHealt 40 and maxBar 1 give an x scale of 0.4; a value of
        // -20 is clamped to 0 first.
        float t = maxBar * (Mathf.Max(currentHealt, 0) / maxHealt);       
        transform.localScale = new Vector3(t, transform.localScale.y, transform.localScale.z);
        StartCoroutine(HealtBarOver());
    }

    public virtual IEnumerator HealtBarOver()
    {
        float tmp=healthBar.position.y;
        healtBarOver.position = new Vector3(healtBarOver.position.x, tmp, healtBarOver.position.z);
        yield return new WaitForSeconds(0.1f);
        healtBarOver.position = new Vector3(healtBarOver.position.x, 15, healtBarOver.position.z);

    }
}
