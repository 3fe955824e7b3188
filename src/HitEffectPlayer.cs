/*
 * Plays a one-shot hit animation at a given position and keeps the object 100 units above its
 * place before and after. HitEffect moves it to hitPozicija, plays the clip, and a coroutine lifts
 * it away again after timeHit.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitEffectPlayer : MonoBehaviour {
	public AnimationState hitAnimation;
	public Transform hitPozicija;
	public Transform hitEffect;
	private float timeHit;


	public virtual void  Awake (){
		Transform thisTransform = transform;
		hitAnimation = animation["hitEffect"];
		hitAnimation.wrapMode = WrapMode.Once;
		hitAnimation.speed = 1.5f;
		hitEffect = transform;
		Vector3 hiddenPosition = hitEffect.position;
		hiddenPosition.y = hitEffect.position.y+100;
		hitEffect.position = hiddenPosition;
		// The object hides after 70% of the clip's length, for example 0.7 s for a 1 s clip.
		timeHit = hitAnimation.length*0.7f;

	}
	
	public virtual void  HitEffect (){
	StartCoroutine(HitEffectYield());


	}

  IEnumerator HitEffectYield (){
  	hitEffect.position = hitPozicija.position;
  	animation.Play("hitEffect");
  	yield return new WaitForSeconds(timeHit); 
  	Vector3 hiddenPosition = hitEffect.position;
  	hiddenPosition.y = hitEffect.position.y+100;
  	hitEffect.position = hiddenPosition;

  }

}
