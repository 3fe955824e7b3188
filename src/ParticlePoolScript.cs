/*
 * Builds two pools of reusable fragments at Awake and hands them out on request. Each entry of
 * particlePool and particleSpecPool is instantiated once under this object, moved 100 units up,
 * deactivated and stamped with its index. The entry's prefab reference is then replaced by that
 * instance. GetParticle and GetSpecParticle walk each array round-robin and activate free entries,
 * and Krhotina clears used and deactivates its entry when it lands. A special entry also owns a
 * pickup instance, which GetPickup shows at a given position when a gold fragment finishes.
 */
using System;
using UnityEngine;

/// <summary>
/// One slot of the special pool: a fragment instance and its Krhotina, a pickup instance and its
/// PickupTrigger, and whether the slot is taken.
/// </summary>
[Serializable]
public class ParticleSpecPool
{
	public Transform prefabSpecParticle;
	public Krhotina particleSpecScript;
	public Transform prefabSpecParticlePick;
	public PickupTrigger particleSpecPickScript;
	public bool used;
}

[Serializable]
public class ParticlePoolScript : MonoBehaviour
{
	public ParticlePool[] particlePool;
	public ParticlePool[] particlePoolReserve;
	public int lastSpawnParticle;
	public int totalParticlesPool;
	public ParticleSpecPool[] particleSpecPool;
	public int lastSpawnSpecParticle;
	public int totalSpecParticlesPool;
	public Transform poolTransform;

	public ParticlePoolScript()
	{
		lastSpawnParticle = -1;
		lastSpawnSpecParticle = -1;
	}

	public virtual void Awake()
	{
		poolTransform = transform;
		// The totals are read here, before any spawn call, because GetParticle and GetSpecParticle
		// use them to wrap their cursors.
		totalParticlesPool = particlePool.Length;
		totalSpecParticlesPool = particleSpecPool.Length;
		InstantiateKrhotinePool(poolTransform.position);
		InstantiateSpecKrhotinePool(poolTransform.position);
	}

	public virtual void Start()
	{
		poolTransform.position = new Vector3(0f, 0f, 0f);
		// Moving the pool object also carries every pooled instance, since they are all its
		// children.
		poolTransform.position = new Vector3(100f, 100f, 100f);
	}

	public virtual void InstantiateSpecKrhotinePool(Vector3 pozicija)
	{
		GameObject poolObject = gameObject;
		for (int i = 0; i < particleSpecPool.Length; i++)
		{
			Transform particle = Instantiate(particleSpecPool[i].prefabSpecParticle, pozicija, Quaternion.identity) as Transform;
			particle.name = particleSpecPool[i].prefabSpecParticle.name;
			Krhotina krhotina = particle.gameObject.GetComponent(typeof(Krhotina)) as Krhotina;
			particle.parent = poolObject.transform;
			particle.position = new Vector3(particle.position.x, particle.position.y + 100, particle.position.z);
			particleSpecPool[i].particleSpecScript = krhotina;
			particleSpecPool[i].particleSpecScript.isSpecParticle = true;
			particleSpecPool[i].particleSpecScript.particleID = i;
			particleSpecPool[i].used = false;
			// From here on prefabSpecParticle points at the instance, which is what Krhotina
			// deactivates and GetSpecParticle reactivates.
			particleSpecPool[i].prefabSpecParticle = particle.gameObject.GetComponent(typeof(Transform)) as Transform;
			particleSpecPool[i].prefabSpecParticle.gameObject.SetActive(false);
			Transform pickup = Instantiate(particleSpecPool[i].prefabSpecParticlePick, pozicija, Quaternion.identity) as Transform;
			pickup.name = particleSpecPool[i].prefabSpecParticlePick.name;
			PickupTrigger pickupTrigger = pickup.gameObject.GetComponent(typeof(PickupTrigger)) as PickupTrigger;
			pickup.parent = poolObject.transform;
			pickup.position = new Vector3(pickup.position.x, pickup.position.y + 100, pickup.position.z);
			particleSpecPool[i].particleSpecPickScript = pickupTrigger;
			// The pickup gets the same index as its fragment, which is the particleID Krhotina
			// passes to GetPickup.
			particleSpecPool[i].particleSpecPickScript.pickupID = i;
			particleSpecPool[i].prefabSpecParticlePick = pickup.gameObject.GetComponent(typeof(Transform)) as Transform;
			particleSpecPool[i].prefabSpecParticlePick.gameObject.SetActive(false);
		}
	}

	public virtual void InstantiateKrhotinePool(Vector3 pozicija)
	{
		for (int i = 0; i < particlePool.Length; i++)
		{
			Transform particle = Instantiate(particlePool[i].prefabParticle, pozicija, Quaternion.identity) as Transform;
			particle.name = particlePool[i].prefabParticle.name;
			Krhotina krhotina = particle.gameObject.GetComponent(typeof(Krhotina)) as Krhotina;
			GameObject poolObject = gameObject;
			particle.parent = poolObject.transform;
			particle.position = new Vector3(particle.position.x, particle.position.y + 100, particle.position.z);
			particlePool[i].particleScript = krhotina;
			particlePool[i].particleScript.particleID = i;
			particlePool[i].used = false;
			particlePool[i].prefabParticle = particle.gameObject.GetComponent(typeof(Transform)) as Transform;
			particlePool[i].prefabParticle.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The cursor starts at -1, so the first request uses slot 0. A used slot is skipped without a
	/// retry, so fewer than particleNmb fragments may appear. With 3 slots, the cursor at 0 and
	/// slot 2 used, a request for 2 activates only slot 1. A count of zero or less does nothing.
	/// </summary>
	public virtual void GetParticle(int particleNmb, Vector3 position)
	{
		for (int i = 0; i < particleNmb; i++)
		{
			lastSpawnParticle += 1;
			if (lastSpawnParticle >= totalParticlesPool)
			{
				lastSpawnParticle = 0;
			}
			if (!particlePool[lastSpawnParticle].used)
			{
				particlePool[lastSpawnParticle].prefabParticle.gameObject.SetActive(true);
				particlePool[lastSpawnParticle].prefabParticle.position = position;
				particlePool[lastSpawnParticle].particleScript.enabled = true;
				particlePool[lastSpawnParticle].used = true;
			}
		}
	}

	public virtual void GetPickup(int pickupID, Vector3 position)
	{
		// The slot is marked used again, so GetSpecParticle skips it while the pickup is out.
		particleSpecPool[pickupID].prefabSpecParticlePick.gameObject.SetActive(true);
		particleSpecPool[pickupID].prefabSpecParticlePick.position = position;
		particleSpecPool[pickupID].particleSpecPickScript.enabled = true;
		particleSpecPool[pickupID].used = true;
	}

	public virtual void GetSpecParticle(int particleNmb, Vector3 position)
	{
		for (int i = 0; i < particleNmb; i++)
		{
			lastSpawnSpecParticle += 1;
			if (lastSpawnSpecParticle >= totalSpecParticlesPool)
			{
				lastSpawnSpecParticle = 0;
			}
			if (!particleSpecPool[lastSpawnSpecParticle].used)
			{
				particleSpecPool[lastSpawnSpecParticle].prefabSpecParticle.gameObject.SetActive(true);
				particleSpecPool[lastSpawnSpecParticle].prefabSpecParticle.position = position;
				particleSpecPool[lastSpawnSpecParticle].particleSpecScript.enabled = true;
				particleSpecPool[lastSpawnSpecParticle].used = true;
			}
		}
	}
}
