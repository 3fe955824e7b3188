/*
 * When the player enters this trigger, it calls the player's Courage method with checkPointTime as
 * the third argument. Checkpoint triggers also play the animation on the 3DtimerText object, so
 * Awake must find both the Player tag and that object first.
 */
using System;
using UnityEngine;

[Serializable]
public class CourageTriger : MonoBehaviour
{
    public GameObject couragePlayer; 
    private SideScrollControl2D couragePlayerScript;
    public  bool checkPointTime;
    private GameObject timerGameObject; 

    public virtual void Awake()
    {
        couragePlayer = GameObject.FindWithTag("Player");
        couragePlayerScript = couragePlayer.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
        timerGameObject = GameObject.Find("3DtimerText");
    }

    public virtual void OnTriggerEnter(Collider couragePlayer)
    {
        // The parameter shadows the field, so this.couragePlayer is the player cached in Awake.
        if (couragePlayer.gameObject == this.couragePlayer)
        {

            if (checkPointTime)
            {
                couragePlayerScript.Courage(true, 0, true);
                timerGameObject.animation.Play("TextAnimacija");
            }
            else
            {
               couragePlayerScript.Courage(true, 0, false);
            }
        }
    }
}
