/*
 * Serializable pool entry pairing a particle prefab transform with its Krhotina script and a used
 * flag.
 */
using UnityEngine;
using System;

[Serializable]
public 
class ParticlePool
	{
		public Transform prefabParticle;
		public Krhotina  particleScript;
		public bool      used;
	}
