/*
 * Flies a debris piece on a random arc under gravity while spinning it and fading its material's
 * tint alpha, then destroys it. The transform and material are not looked up here, so both must be
 * assigned before Update runs.
 */
using UnityEngine;

[System.Serializable]
public class BombaEx : MonoBehaviour {

	public float podY;
	public float gravitacija = (10.0f);
	public float maxTrajanje = 5.0f;
	public float minBrzinaX = -5.0f;
	public float maxBrzinaX = 5.0f;
	public float minBrzinaY = 10.0f;
	public float maxBrzinaY = 20.0f;
	public float minRotacija = 30.0f;
	public float maxRotacija = 40.0f;

	private float brzinaX;

	private float brzinaY;

	private float rotacija;
	public AudioClip BombaClip;

	private float zavrsetak;
	public Color colorLerp;
	public float timerLerp = 0.0f;
  public Transform thisTransform;
  public Material thisMaterial;

public virtual void Start (){
	brzinaX = Random.Range(minBrzinaX, maxBrzinaX);
	brzinaY = Random.Range(minBrzinaY, maxBrzinaY);
	rotacija = Random.Range(minRotacija, maxRotacija);
	zavrsetak = Time.time + maxTrajanje;
}

public virtual void Update (){
	
	thisTransform.position = thisTransform.position + new Vector3(Time.deltaTime * brzinaX, Time.deltaTime * brzinaY, 0);

	// The spin is a fixed number of degrees per frame and is not scaled by deltaTime.
	thisTransform.RotateAround(thisTransform.position, Vector3.forward, rotacija);

	brzinaY -= Time.deltaTime * gravitacija;
	
	timerLerp += Time.deltaTime*0.3f;
    colorLerp = new Color(1.0f,1.0f,1.0f, Mathf.Lerp(1,0,timerLerp));
	thisMaterial.SetColor("_TintColor", colorLerp);

    // At 0.3 per second, alpha reaches 0 after about 3.3 s and the object is removed after about 5
    // s.
    if(timerLerp > 1.5f){
      Destroy(thisTransform.gameObject);
      Destroy(this);
    }
}
}
