/*
 * Moves an arrow along x for a set time after it is enabled, then parks it and disables itself
 * until it is enabled again. Its direction follows the sign of the player's x scale. As a fire
 * arrow that outside code has armed through arrowActive, touching an object tagged Enemy, EnemyB
 * or EnemyC spawns an explosion and asks the player script for an area action and an accuracy
 * update.
 */
using UnityEngine;

[System.Serializable]
public class ArrowScript : MonoBehaviour {
  public Transform thisTransform;

  /// <summary>
  /// Used as the speed in units per second; OnEnable multiplies it by the player's facing, giving
  /// 40 or -40.
  /// </summary>
  private float minBrzinaX = 40;
  private float maxBrzinaX = 35;
  public Transform prefabExplosion;
  public bool isFireArrow = false;
  public GameObject parentObject;
  public GameObject playerGameObject;
  public SideScrollControl2D playerScript;
  public bool arrowActive = false;
  public Transform enemyLauncher;

  private float brzinaX;

  private float brzinaY;

  private float rotacija;
  private float endTime;
  public float maxTrajanje = 0.5f;
  private float startPositionX;
  public Transform defaultPosition;

  public float daljinaDejstvaBombe = 4f;
  public GameObject enemy;
  public float firebowExpDistance = 4f;
  private bool enemyHited;




  public virtual void  OnTriggerEnter ( Collider enemy  ){

    // Nothing in this class sets arrowActive to true, so a hit only counts once other code arms
    // the arrow; clearing it below stops a second explosion from the same flight, including the
    // one OnTriggerExit would fire.
    if (isFireArrow && arrowActive) 
    if(enemy.collider.gameObject.tag == "Enemy"||enemy.collider.gameObject.tag == "EnemyB"||enemy.collider.gameObject.tag == "EnemyC"){
    enemyHited = true;
    Instantiate(prefabExplosion, new Vector3(thisTransform.position.x, thisTransform.position.y-1.5f, thisTransform.position.z), Quaternion.identity);

    playerScript.SpecialAction(thisTransform, (int)firebowExpDistance, true);
    arrowActive = false;
    playerScript.Accuracy(10, 1);
    }
  }

  public virtual void  OnTriggerExit ( Collider enemy  ){
    if (isFireArrow && arrowActive) 
    if(enemy.collider.gameObject.tag == "Enemy"||enemy.collider.gameObject.tag == "EnemyB"||enemy.collider.gameObject.tag == "EnemyC"){
    enemyHited = true;
    Instantiate(prefabExplosion, new Vector3(thisTransform.position.x, thisTransform.position.y-1.5f, thisTransform.position.z), Quaternion.identity);
    playerScript.SpecialAction(thisTransform, (int)firebowExpDistance, true);
    arrowActive = false;
    }
  }
  
  public virtual void  Awake (){
    thisTransform = transform;
    startPositionX = thisTransform.localPosition.x;
    thisTransform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
    enemyHited = false;
    playerGameObject = GameObject.FindWithTag("Player");
    playerScript = playerGameObject.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
    thisTransform.gameObject.animation["firebow"].wrapMode = WrapMode.Loop;
    thisTransform.gameObject.animation["firebow"].speed = 5;
    thisTransform.gameObject.animation.Play("firebow");

    arrowActive = false; 
  }

  public virtual void  OnEnable (){
    thisTransform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
    int scale;
    enemyHited = false;
    // The cast truncates the player's x scale, so 1 gives speed 40 and -1 gives -40, while any
    // scale strictly between -1 and 1 gives 0.
    scale = ((int)(playerGameObject.transform.localScale.x));
    brzinaX = minBrzinaX*scale;
    startPositionX = thisTransform.localPosition.x;
    endTime = Time.time + maxTrajanje;
  }

  public virtual void  Start (){
    int scale = ((int)(playerGameObject.transform.localScale.x));
    brzinaX = minBrzinaX*scale;
    endTime = Time.time + maxTrajanje;
  }

  public virtual void  Update (){
    thisTransform.position = thisTransform.position + new Vector3(Time.deltaTime*brzinaX, 0, 0);

    if(Time.time >= endTime)
    {
      int scale;
      // Only when the player is in both attack states at once does the arrow stay where it is,
      // raised to y 100, instead of returning to its holder.
      if (!(playerScript.isMacAttacking&&playerScript.isSpecialAttacking))
      {
      scale = ((int)(playerGameObject.transform.localScale.x));
      if (scale == 1)	thisTransform.localScale = new Vector3(1, 1, 1);
      else 	thisTransform.localScale = new Vector3(-1, 1, 1);
      thisTransform.position = defaultPosition.position;
      thisTransform.gameObject.transform.parent = parentObject.gameObject.transform;
      }else
      {
      int yPoz = 100;
      Vector3 hiddenPosition = thisTransform.position;
      hiddenPosition.y = yPoz;
      thisTransform.position = hiddenPosition;
      }

      // A fire arrow that times out without a hit reports Accuracy(0, 0), against Accuracy(10, 1)
      // on a hit.
      if(!enemyHited&&isFireArrow)
      playerScript.Accuracy(0, 0);
      arrowActive = false;
      // Disabling stops Update; re-enabling runs OnEnable, which resets the speed, start x and end
      // time.
      enabled = false;
    }
  }
}
