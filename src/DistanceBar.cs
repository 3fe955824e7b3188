/*
 * Scales this bar along x to show progress as a share of a maximum distance.
 */
using System;
using UnityEngine;

[Serializable]
public class DistanceBar : MonoBehaviour
{
    public Transform distancaBar; 
    public int maxDistancaBar; 

    public DistanceBar()
    {
        maxDistancaBar = 1;
    }

    public virtual void Awake()
    {
        distancaBar = transform;
    }

    public virtual void DistancaBar(int maxDistanca, float currentDistanca)
    { 
        // Once the maximum is reached, the bar keeps its last scale. Example: max 200, current 50
        // and maxDistancaBar 1 give an x scale of 0.25.
        if ( currentDistanca >= (maxDistanca))
        {
           return;
        }

        float tm = maxDistancaBar * (currentDistanca / maxDistanca);
        transform.localScale = new Vector3(tm, transform.localScale.y, transform.localScale.z);
    }
}
