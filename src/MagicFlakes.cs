/*
 * Plays a one-shot flakes animation on the child MagicFlakes1, facing opposite to the player's x
 * scale, and destroys its object once the clip's playback time has passed.
 */
using System;
using UnityEngine;

[Serializable]
public class MagicFlakes : MonoBehaviour
{
	private GameObject playerObject;
	private Transform thisTransform;
	private Transform flakesTransform;
	private float animTime;
	private float finalTime;
	public bool magic2;

	public MagicFlakes()
	{
	}

	public virtual void Awake()
	{
		thisTransform = transform;
		flakesTransform = transform.Find("MagicFlakes1");
		// animTime is the clip's playback time at the chosen speed: length × 0.33 is about length
		// / 3, and length × 0.4 equals length / 2.5.
		if (!magic2)
		{
			flakesTransform.gameObject.animation["magicEdit"].wrapMode = WrapMode.Once;
			flakesTransform.gameObject.animation["magicEdit"].speed = 3;
			animTime = flakesTransform.gameObject.animation["magicEdit"].length * 0.33f;
		}
		else
		{
			flakesTransform.gameObject.animation["magicEdit2"].wrapMode = WrapMode.Once;
			flakesTransform.gameObject.animation["magicEdit2"].speed = 2.5f;
			animTime = flakesTransform.gameObject.animation["magicEdit2"].length * 0.4f;
		}
		playerObject = GameObject.FindWithTag("Player");
		// Only an x scale of exactly 1 counts here; any other value gives the flakes an x scale of
		// 1.
		if (playerObject.gameObject.transform.localScale.x == 1)
		{
			Vector3 scale = thisTransform.localScale;
			scale.x = -1;
			thisTransform.localScale = scale;
		}
		else
		{
			Vector3 scale = thisTransform.localScale;
			scale.x = 1;
			thisTransform.localScale = scale;
		}
	}

	public virtual void Start()
	{
		finalTime = Time.time + animTime;
	}

	public virtual void Update()
	{
		if (Time.time > finalTime)
		{
			Destroy(thisTransform.gameObject);
			Destroy(this);
		}
	}
}
