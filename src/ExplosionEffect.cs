/*
 * Fades out an explosion's tint and then destroys it: fading starts 0.5 s after Start and, at 0.5
 * per second, alpha reaches 0 two seconds later, just as the 2.5 s lifetime ends.
 */
using UnityEngine;

[System.Serializable]
public class ExplosionEffect : MonoBehaviour {
	public Color colorLerp;
	public float timerLerp = 0.0f;
  public Transform thisTransform;
  public Material thisMaterial;
  public AudioClip explosionAudio;
  public bool largeExplosion = false;
	private float zavrsetak;
	private float vrijemeTrajanja = 2.5f;

	public virtual void  Start (){
		zavrsetak = Time.time + vrijemeTrajanja;
	}

	public virtual void  Update (){
		if (Time.time > (zavrsetak-2))
		{
		timerLerp += Time.deltaTime*0.5f;
    
    	colorLerp = new Color(1.0f,1.0f,1.0f, Mathf.Lerp(1,0,timerLerp));
		thisMaterial.SetColor("_TintColor", colorLerp);

		if (Time.time > zavrsetak) 
		{
		Destroy(thisTransform.gameObject);
		Destroy(this);
		}
		}
	}
}
