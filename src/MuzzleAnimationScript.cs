/*
 * Flashes a muzzle sprite at pucanjePozicija. MuzzleSingle rewinds the muzzleSingleShot clip and
 * plays it there. After a short wait it parks the object at x = 100 and deactivates it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MuzzleAnimationScript : MonoBehaviour
{
	public float fireRate;
	private float nextFire;
	public AnimationState muzleAnimation;
	public AnimationClip muzleAnimationClip;
	public Transform pucanjePozicija;
	public Transform muzzleSingle;
	private float timeMuzzle;
	public bool isAutoMuzzle;

	public MuzzleAnimationScript()
	{
		fireRate = 0.5f;
	}

	public virtual void Awake()
	{
		muzleAnimation = animation["muzzleSingleShot"];
		muzleAnimation.wrapMode = WrapMode.Once;
		if (isAutoMuzzle)
		{
			muzleAnimation.speed = 12;
		}
		else
		{
			muzleAnimation.speed = 10;
		}
		muzzleSingle = transform;
		Vector3 position = muzzleSingle.position;
		position.x = 100;
		muzzleSingle.position = position;
		timeMuzzle = muzleAnimation.length;
	}

	public virtual void MuzzleSingle()
	{
		// Unity does not start coroutines on an inactive object, so after each shot the caller
		// must reactivate this object before calling again.
		StartCoroutine(FireMuzzle());
	}

	private IEnumerator FireMuzzle()
	{
		animation.Rewind("muzzleSingleShot");
		muzzleSingle.position = pucanjePozicija.position;
		animation.Play("muzzleSingleShot");
		// For a 1 s clip, playback takes 0.1 s at speed 10 or about 0.083 s at speed 12, and this
		// waits 0.125 s.
		yield return new WaitForSeconds(timeMuzzle * 0.125f);
		Vector3 position = muzzleSingle.position;
		position.x = 100;
		muzzleSingle.position = position;
		muzzleSingle.gameObject.SetActive(false);
	}
}
