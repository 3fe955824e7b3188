/*
 * When the living player enters this trigger outside a mega boss level, asks the player's
 * SideScrollControl2D to collect state and load the next level.
 */
using System;
using UnityEngine;

[Serializable]
public class NextLevelTriger : MonoBehaviour
{
    public GameObject other;		
    public  bool isMegaBossLevel;
	
     public virtual void Awake()
    {
        other = GameObject.FindWithTag("Player");		
    }
	
	
    public  virtual void OnTriggerEnter(Collider other)
    {

        // The parameter hides the field; this.other is the player found in Awake.
        if ((other.gameObject == this.other) && !isMegaBossLevel)
        {
            SideScrollControl2D playerScript = other.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
            if (playerScript.playerHealt > 0)
            {
                playerScript.CollectCurrentStateAndLoadNextLevel(true,false,1);                
            }
        }
    }	
	
	

}
