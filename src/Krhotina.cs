/*
 * Animates one pooled fragment handed out by ParticlePoolScript: each frame it moves under a
 * random launch velocity and gravity, spins, and checks whether its flight has ended. A plain
 * fragment ends at FloorY or after maxTrajanje seconds. It then hides 100 units up, deactivates
 * and frees its slot in the pool array chosen by isSpecParticle. A gold fragment bounces instead,
 * and on its third landing asks the pool for a pickup at its own slot index before hiding. The
 * pool sets particleID and isSpecParticle when it builds the instance, and OnEnable rerolls the
 * motion each time the pool reactivates it.
 */
using System;
using UnityEngine;

[Serializable]
public class Krhotina : MonoBehaviour
{
	public Transform thisTransform;
	public float FloorY;
	private int podZmin;
	private int podZmax;
	public float gravitacija;
	public float maxTrajanje;
	public float minBrzinaX;
	public float maxBrzinaX;
	public float minBrzinaY;
	public float maxBrzinaY;
	public float minRotacija;
	public float maxRotacija;
	private int bouceCounter;
	public Transform prefabGold;
	public bool IsGold;
	private float brzinaX;
	private float brzinaY;
	private float brzinaY2;
	private float rotacija;
	private float zavrsetak;
	private Vector3 instantiatePosition;
	private Vector3 instantiatePosition1;
	private Vector3 instantiatePosition2;
	public bool particleActive;
	private ParticlePoolScript particleScript;
	public int particleID;
	public bool isSpecParticle;

	public Krhotina()
	{
		podZmin = -14;
		gravitacija = 10f;
		maxTrajanje = 5f;
		minBrzinaX = -2f;
		maxBrzinaX = 2f;
		minBrzinaY = 5f;
		maxBrzinaY = 10f;
		minRotacija = -2f;
		maxRotacija = 2f;
	}

	public virtual void Awake()
	{
		// The pool is looked up by the name ParticlePool, so that object must exist and be active
		// whenever a fragment is instantiated.
		particleScript = GameObject.Find("ParticlePool").GetComponent(typeof(ParticlePoolScript)) as ParticlePoolScript;
		thisTransform = transform;
		thisTransform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
		instantiatePosition = Vector3.zero;
		instantiatePosition1 = Vector3.zero;
		instantiatePosition2 = Vector3.zero;
	}

	public virtual void OnEnable()
	{
		thisTransform.rotation = Quaternion.Euler(new Vector3(90, 0, 0));
		brzinaX = UnityEngine.Random.Range(minBrzinaX, maxBrzinaX);
		brzinaY = UnityEngine.Random.Range(minBrzinaY, maxBrzinaY);
		// Every bounce restarts upward motion at this same 62% of the launch speed; a launch speed
		// of 8 gives 4.96 each time.
		brzinaY2 = brzinaY * 0.62f;
		rotacija = UnityEngine.Random.Range(minRotacija, maxRotacija);
		zavrsetak = Time.time + maxTrajanje;
		bouceCounter = 0;
	}

	public virtual void Start()
	{
		brzinaX = UnityEngine.Random.Range(minBrzinaX, maxBrzinaX);
		brzinaY = UnityEngine.Random.Range(minBrzinaY, maxBrzinaY);
		brzinaY2 = brzinaY * 0.62f;
		rotacija = UnityEngine.Random.Range(minRotacija, maxRotacija);
		zavrsetak = Time.time + maxTrajanje;
		particleActive = true;
	}

	public virtual void Update()
	{
		// Speeds are scaled by 1.4 on top of deltaTime, while rotacija is applied as degrees per
		// frame.
		thisTransform.position = thisTransform.position + new Vector3(Time.deltaTime * 1.4f * brzinaX, Time.deltaTime * 1.4f * brzinaY, 0);
		thisTransform.RotateAround(thisTransform.position, Vector3.forward, rotacija);
		brzinaY -= Time.deltaTime * 1.4f * gravitacija;
		// The fragment is still flying while time remains and it is above FloorY; reaching either
		// limit counts as landing. For a gold fragment, a timeout counts as a bounce on every
		// frame after it.
		if (Time.time < zavrsetak && thisTransform.position.y > FloorY)
		{
			return;
		}
		if (!IsGold)
		{
			thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y + 100, thisTransform.position.z);
			if (!isSpecParticle)
			{
				particleScript.particlePool[particleID].used = false;
				particleScript.particlePool[particleID].prefabParticle.gameObject.SetActive(false);
			}
			else
			{
				particleScript.particleSpecPool[particleID].used = false;
				particleScript.particleSpecPool[particleID].prefabSpecParticle.gameObject.SetActive(false);
			}
			particleActive = false;
		}
		else
		{
			bouceCounter += 1;
			brzinaY = brzinaY2;
		}
		// Only gold fragments raise the counter, so this runs on their third landing. Random.Range
		// with ints excludes its upper bound, so z shifts by -2 or -1 above podZmax, by 0 or 1
		// below podZmin, and by -1, 0 or 1 in between.
		if (bouceCounter > 2)
		{
			if (IsGold)
			{
				if (thisTransform.position.z > podZmax)
				{
					instantiatePosition1 = new Vector3(thisTransform.position.x, thisTransform.position.y, thisTransform.position.z + UnityEngine.Random.Range(-2, 0));
					particleScript.GetPickup(particleID, instantiatePosition1);
				}
				else
				{
					if (thisTransform.position.z < podZmin)
					{
						instantiatePosition2 = new Vector3(thisTransform.position.x, thisTransform.position.y, thisTransform.position.z + UnityEngine.Random.Range(0, 2));
						particleScript.GetPickup(particleID, instantiatePosition2);
					}
					else
					{
						instantiatePosition = new Vector3(thisTransform.position.x, thisTransform.position.y, thisTransform.position.z + UnityEngine.Random.Range(-1, 2));
						particleScript.GetPickup(particleID, instantiatePosition);
					}
				}
			}
			thisTransform.position = new Vector3(thisTransform.position.x, thisTransform.position.y + 100, thisTransform.position.z);
			if (!isSpecParticle)
			{
				particleScript.particlePool[particleID].used = false;
				particleScript.particlePool[particleID].prefabParticle.gameObject.SetActive(false);
			}
			else
			{
				// A gold fragment's slot stays used while its pickup is out; the pickup frees it.
				if (!IsGold) particleScript.particleSpecPool[particleID].used = false;
				particleScript.particleSpecPool[particleID].prefabSpecParticle.gameObject.SetActive(false);
			}
			particleActive = false;
		}
	}
}
