/*
 * Shows a trail effect at macPozicija on demand. MacTrail starts a coroutine that moves this
 * object there and plays the macTrail clip once at double speed. It then parks the object back at
 * x = 100, where Awake also leaves it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MacTrailEffect : MonoBehaviour
{
	public float fireRate;
	private float nextFire;
	public AnimationState macAnimation;
	public Transform macPozicija;
	public Transform macSingle;
	private float timeMac;

	public MacTrailEffect()
	{
		fireRate = 0.5f;
	}

	public virtual void Awake()
	{
		macAnimation = animation["macTrail"];
		macAnimation.wrapMode = WrapMode.Once;
		macAnimation.speed = 2;
		macSingle = transform;
		Vector3 position = macSingle.position;
		position.x = 100;
		macSingle.position = position;
	}

	public virtual void MacTrail()
	{
		StartCoroutine(MacTrialYield());
	}

	private IEnumerator MacTrialYield()
	{
		macSingle.position = macPozicija.position;
		nextFire = Time.time + fireRate;
		macAnimation = animation["macTrail"];
		macAnimation.wrapMode = WrapMode.Once;
		macAnimation.speed = 2;
		animation.Play("macTrail");
		timeMac = macAnimation.length;
		// At speed 2 the clip finishes in half its length, so a 1 s clip ends after 0.5 s; this
		// wait matches the end of playback.
		yield return new WaitForSeconds(timeMac * 0.5f);
		Vector3 position = macSingle.position;
		position.x = 100;
		macSingle.position = position;
	}
}
