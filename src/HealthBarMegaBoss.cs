/*
 * Shows a boss health bar by setting its object's x scale from two health values, and flashes an
 * overlay transform. Start finds the overlay by scene path for the set boss flag and parks it 100
 * units up. Each bar update snaps the overlay onto the bar for 0.1 seconds, then lifts it again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HealthBarMegaBoss : MonoBehaviour
{
    public Transform healthBar;
    public Transform healtBarOver;
    public int maxBar;
    public bool megaBossA;
    public bool megaBossB;
    public bool megaBossC;
    /// <summary>
    /// maxBar of 1 lets the fraction below span the full 0 to 1 width.
    /// </summary>
    public HealthBarMegaBoss()
    {
        maxBar = 1;
    }
    public virtual void Start()
    {
        healthBar = transform;
        // Flags are checked in order A, B, C, and the first set one picks the path; with none set,
        // the inspector value stays.
        if(megaBossA)
        {
            healtBarOver = (Transform)(GameObject.Find("EnemyAprefabMegaBOSS/HealtBarGrupa/HealthBarMegaBoss/MegaBossHealthSkinned/healthOver").GetComponent(typeof(Transform)));
        }
        else
        {
        if(megaBossB)
        {
            healtBarOver = (Transform)(GameObject.Find("EnemyBprefabMegaBOSS/HealtBarGrupa/HealthBarMegaBoss/MegaBossHealthSkinned/healthOver").GetComponent(typeof(Transform)));
        }
        else
        {
        if(megaBossC)
        {
            healtBarOver = (Transform)(GameObject.Find("EnemyCprefabMegaBOSS/HealtBarGrupa/HealthBarMegaBoss/MegaBossHealthSkinned/healthOver").GetComponent(typeof(Transform)));
        }
        }	
    }
    
        // Parking the overlay 100 units up keeps it away from the bar until a flash.
        float upppp = healtBarOver.position.y +100;
        Vector3 overPosition = healtBarOver.position;
        overPosition.y = upppp;
        healtBarOver.position = overPosition;
        
    }

    public virtual void HealtBarMegaBoss (int maxHealt, float currentHealt)
{


            float heal;

      if (currentHealt<=maxHealt)
      {

        // Example: maxHealt 200, currentHealt 50, maxBar 1 gives 1 - 0.25 = 0.75 width, and
        // currentHealt 200 gives 0.
        heal=1-maxBar*(currentHealt/maxHealt);

        Vector3 scale = transform.localScale;
        scale.x=heal;
        transform.localScale = scale;
        StartCoroutine(HealtBarOver());
      }
      else
      {
        // When currentHealt exceeds maxHealt the bar is zero width and no flash runs.
        heal=0;
        Vector3 scale = transform.localScale;
        scale.x=heal;
        transform.localScale = scale;
      }
    }
    
    
    public virtual IEnumerator HealtBarOver ()
{
                  // Moves the overlay to the bar's height so it shows over the bar.
                  float startY = healthBar.position.y;
        Vector3 startPosition = healtBarOver.position;
        startPosition.y = startY;
        healtBarOver.position = startPosition;

        yield return new WaitForSeconds (0.1f);

        // Adds back the same 100-unit offset that Start applied.
        float nowY = healtBarOver.position.y+100;
        Vector3 nowPosition = healtBarOver.position;
        nowPosition.y = nowY;
        healtBarOver.position = nowPosition;
    }
    
    

}
