/*
 * Flies a thrown bomb: it arcs under strong gravity, bounces twice on the floor at y = 0.2, then
 * rolls and slows until it explodes. Awake takes the horizontal direction from the x scale of the
 * player for a player bomb, or of enemyLauncher for an enemy bomb. On explosion it spawns
 * prefabExplosion. A player bomb then reports the blast to the player's SideScrollControl2D as a
 * special action, while an enemy bomb damages the player by distance. Finally the bomb destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class SpecialWeapon : MonoBehaviour
{
	public Transform thisTransform;
	public Transform rotateTransform;
	public GameObject shadowGameObject;
	private float podY;
	private float gravitacija;
	private float minBrzinaX;
	private float maxBrzinaX;
	private float minBrzinaY;
	private float maxBrzinaY;
	private float minRotacija;
	private float maxRotacija;
	public int bounceCounter;
	public Transform prefabExplosion;
	public bool jeBomba;
	public bool isSpeedBomb;
	public bool jeEnemyBomba;
	public bool largeShineExp;
	private GameObject parentObject;
	private SideScrollControl2D parentObjectScript;
	public Transform enemyLauncher;
	private float brzinaX;
	private float brzinaY;
	private float rotacija;
	private float zavrsetak;
	private float maxTrajanje;
	private float startPositionX;
	public int jacinaEnemyBombe;
	public float daljinaDejstvaBombe;

	public SpecialWeapon()
	{
		podY = 0.2f;
		gravitacija = 59f;
		minBrzinaX = 6.8f;
		maxBrzinaX = 7.2f;
		minBrzinaY = 15.6f;
		maxBrzinaY = 16.4f;
		minRotacija = 2;
		maxRotacija = 3;
		maxTrajanje = 2.8f;
		daljinaDejstvaBombe = 4f;
	}

	public virtual void Awake()
	{
		thisTransform = transform;
		startPositionX = transform.localPosition.x;
		thisTransform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
		parentObject = GameObject.FindWithTag("Player");
		parentObjectScript = parentObject.GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
		// With neither jeBomba nor jeEnemyBomba set, direction stays 0 and the bomb has no
		// horizontal motion; the int cast also truncates a scale such as 0.5 to 0.
		int direction = 0;
		if (jeBomba)
		{
			direction = (int)parentObject.transform.localScale.x;
		}
		if (jeEnemyBomba)
		{
			direction = (int)enemyLauncher.localScale.x;
			maxTrajanje = 3.9f;
		}
		if (isSpeedBomb)
		{
			minBrzinaX = 8.5f;
			minBrzinaY = 17.6f;
			maxBrzinaY = 18.4f;
		}
		// The launch uses minBrzinaX alone, so horizontal speed is 6.8, or 8.5 for a speed bomb,
		// times direction.
		brzinaX = minBrzinaX * direction;
		(shadowGameObject.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = false;
	}

	public virtual void Start()
	{
		brzinaY = UnityEngine.Random.Range(minBrzinaY, maxBrzinaY);
		rotacija = minRotacija;
		zavrsetak = Time.time + maxTrajanje;
	}

	public virtual void Update()
	{
		if (bounceCounter < 2)
		{
			thisTransform.position = thisTransform.position + new Vector3(Time.deltaTime * brzinaX, Time.deltaTime * brzinaY, 0);
			rotateTransform.RotateAround(rotateTransform.position, Vector3.forward, rotacija);
			brzinaY -= Time.deltaTime * gravitacija;
			if (thisTransform.position.y <= podY)
			{
				bounceCounter += 1;
				// Each bounce resets upward speed to 60% of minBrzinaY, so 15.6 gives 9.36. It
				// also keeps 70% of horizontal speed, so 6.8 becomes 4.76 and then 3.332.
				brzinaY = minBrzinaY * 0.6f;
				brzinaX *= 0.7f;
				(shadowGameObject.GetComponent(typeof(MeshRenderer)) as MeshRenderer).enabled = true;
			}
		}
		else
		{
			if (bounceCounter >= 2)
			{
				// After the second bounce y is no longer updated, so the bomb rolls at the height
				// where it last touched down.
				thisTransform.position = thisTransform.position + new Vector3(Time.deltaTime * brzinaX, 0, 0);
				rotateTransform.RotateAround(thisTransform.position, Vector3.forward, rotacija);
				// Speed drops by 1 per second, so a roll starting at 3.332 would stop after about
				// 3.3 s. The timeout, however, counts from Start, not from the start of the roll.
				brzinaX = Mathf.MoveTowards(brzinaX, 0, Time.deltaTime * 1);
				rotacija -= Time.deltaTime * 0.5f;
				// Explode on timeout, after rolling more than 8 units from the start x, or once
				// the roll stops, in either direction.
				if (Time.time >= zavrsetak || Mathf.Abs(thisTransform.position.x - startPositionX) > 8 || brzinaX == 0)
				{
					InstantiateExplosion();
				}
			}
		}
	}

	private void InstantiateExplosion()
	{
		if (jeBomba)
		{
			Vector3 explosionPosition = new Vector3(thisTransform.position.x, thisTransform.position.y - 0.5f, thisTransform.position.z);
			Instantiate(prefabExplosion, explosionPosition, Quaternion.identity);
			parentObjectScript.SpecialAction(thisTransform, (int)daljinaDejstvaBombe, false);
		}
		else
		{
			if (jeEnemyBomba)
			{
				Vector3 explosionPosition = new Vector3(thisTransform.position.x, thisTransform.position.y - 0.5f, thisTransform.position.z);
				Instantiate(prefabExplosion, explosionPosition, Quaternion.identity);
				float distanceX = thisTransform.position.x - parentObject.transform.position.x;
				float distanceZ = thisTransform.position.z - parentObject.transform.position.z;
				// With the default range of 4, the inner zone is |dx| < 1 and |dz| < 2 for double
				// damage. The outer zone is |dx| < 4 and |dz| < 6 for single damage.
				if (Mathf.Abs(distanceX) < Mathf.Floor(daljinaDejstvaBombe * 0.4f) && Mathf.Abs(distanceZ) < Mathf.Floor(daljinaDejstvaBombe * 0.6f))
				{
					parentObjectScript.YieldPlayerHealth(jacinaEnemyBombe * 2);
				}
				else
				{
					if (Mathf.Abs(distanceX) < daljinaDejstvaBombe && Mathf.Abs(distanceZ) < Mathf.Floor(daljinaDejstvaBombe * 1.5f))
					{
						parentObjectScript.YieldPlayerHealth(jacinaEnemyBombe);
					}
				}
				parentObjectScript.YieldCamera(thisTransform, largeShineExp);
			}
		}
		Destroy(thisTransform.gameObject);
		Destroy(this);
	}
}
