/*
 * Plays a scale animation on this object as soon as it wakes, then destroys the object and this
 * component two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class LifeGained : MonoBehaviour
{
    private  Transform lifeGained; 

     public virtual void Awake()
    { 
        lifeGained = transform;
        StartCoroutine(PlayAnim());

    }


     public virtual IEnumerator PlayAnim()
     {
         lifeGained.animation.Play("ObjectScaleAnim");
         yield return new WaitForSeconds(2);
         // This check skips destruction if the object was already destroyed in the meantime.
         if ((lifeGained))
         {
             UnityEngine.Object.Destroy(lifeGained.gameObject);
             UnityEngine.Object.Destroy(this);                       
         }
     }
}
