/*
 * Drives one enemy in a Unity side-scroller. Each frame, Update measures the offset to the player
 * tagged "Player". While the enemy is not stunned, it chooses between walking, shooting, melee and
 * catch-up moves. While meleeAtack is set, it instead slides the enemy away from the player or
 * from an explosion x. Damage arrives through the EnemyOver coroutine, which adds to enemyHealt
 * and plays a hit or death clip, and clears enemyAliveB so Update stops steering; on death a boss
 * is handed to the level controller and other enemies are recycled through ReanimateEnemy. Attacks
 * land through EnemyShootRay, and each landed hit raises the next one's strength until a respawn
 * restores the defaults saved in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyScriptB : MonoBehaviour {

	public Transform player;
	public GameObject playerGameObject;
	public Transform enemyTransform;
	public GameObject enemyGameObject;
	/// <summary>
	/// Movement direction, rebuilt and normalized by each movement branch just before Translate.
	/// </summary>
	Vector3 pravac = Vector3.zero;

	public float speed;
	public bool speedyEnemyB=true;
	public float speedMultiplier;
	public bool isBoss;
	public bool isMegaBoss;
	public bool isMiddleBoss;
	public HealthBarMegaBoss healtnBarMegaBossScript;
	public bool observed;
	public int sightDistance;

	/// <summary>
	/// Player position minus enemy position, refreshed in Update; in knock mode only its x is set,
	/// measured from the player or from explosionPosition.
	/// </summary>
	Vector3 distancaEnemyPlayer = Vector3.zero;

	/// <summary>
	/// Damage taken counts up from 0 and is reset to 0 on respawn; the enemy dies once it exceeds
	/// enemyMaxHealt, so with a max of 10, hits of 4, 4 and 3 kill on the third (11 &gt; 10).
	/// </summary>
	public int enemyHealt;
	public int enemyMaxHealt;
	/// <summary>
	/// enemyAliveB is false during any hit stun and after death; enemyDeadB is true only from
	/// lethal damage until ReanimateEnemy restores the enemy.
	/// </summary>
	public bool enemyAliveB = true;
	public bool enemyDeadB = false;
	/// <summary>
	/// Counts deaths; ReanimateEnemy compares it with reincarnateMax to pick how the kill is
	/// reported.
	/// </summary>
	private int reincarnate;
	public int reincarnateMax;
	int distanca = 10;
	Vector3 direkcijaE;
	Vector3 origin1 = Vector3.zero;
	Vector3 origin2 = Vector3.zero;
	
	/// <summary>
	/// Restricts the attack raycasts to physics layer 11 only.
	/// </summary>
	int layerMaskPlayer = 1<<11;

	//EnemyAnimation
	float enemyCanAttack = 0.0f;
	/// <summary>
	/// Time.time after which the second close attack may start again; enemyCanAttack does the same
	/// for the first.
	/// </summary>
	float enemyCanAttack2 = 0.0f;
	float enemyAttackRate1 = 0.0f;
	float enemyAttackRate2 = 0.0f;
	float enemyIdleWait=0;
	/// <summary>
	/// Each flag goes false while its attack coroutine runs and back to true when that coroutine
	/// ends, so an attack can't restart mid-swing.
	/// </summary>
	bool enemyAttackRate1Timer=true;
	bool enemyAttackRate2Timer=true;
	/// <summary>
	/// Set when a close attack starts and cleared when the gun fires.
	/// </summary>
	bool closeAttack = false;
	float enemyCanShoot = 0.0f;
	float enemyShootRate = 0.0f;
	public int enemyShootAttackStrenght;
	public int enemyMacAttackStrenght;
	/// <summary>
	/// Copies of the inspector strengths taken in Start; hits increment the live values and
	/// ReanimateEnemy restores these.
	/// </summary>
	int enemyShootAttackStrenghtDef;
	int enemyMacAttackStrenghtDef;
	public SideScrollControl2D SideScrollControl2DSkript;
	public MuzzleAnimationScript muzzleSkripta;
	public AudioClip enemyShootClip;
	public AudioClip enemyAttackClip;
	public AudioClip enemyDeadClip;
	public AudioClip enemyBHitedClip;
	public AudioClip enemyBHitedClip2;

	public HitEffectPlayer hitSkripta;

	int randomAttack;
	/// <summary>
	/// Static, so it is shared by every instance; each enemy rerolls it to 0 or 1 on every Update,
	/// shifting most distance thresholds by one unit.
	/// </summary>
	[System.NonSerialized]
	public static int randomNumber;

	public int prefabKrhotinaSpecialNmb;
	public Transform prefabGold;

	public Texture teksturaEB1;
	public Texture teksturaEB2;
	public Texture tekstureEB3MacTrail;
	public Texture enemyBHitedTex;

	public AnimationState eBidleEdit;
	public AnimationState eBwalkEdit;
	public AnimationState eBshoot;
	public AnimationState eBshooted1;
	public AnimationState eBshooted2;
	public AnimationState eBattack;
	public AnimationState eBattack2;
	public AnimationClip animationDead;

	float eBshooted1Time = 0.0f;
	float eBshooted2Time = 0.0f;
	float eBdeadTime = 0.0f;
	float eBdead2Time = 0.0f;


	public bool cuvarLedjaB;
	/// <summary>
	/// Chooses which of the two AI regions in Update runs.
	/// </summary>
	public bool enemyBclever = false;
	/// <summary>
	/// Set to 0–4 in Awake; it shortens the 18-unit distance behind the player at which the enemy
	/// is removed.
	/// </summary>
	int utekaDistancaB;
	/// <summary>
	/// With maxZminus it bounds z in the clever branch; maxZplus is never assigned here, so the
	/// band is -15 to 0.
	/// </summary>
	int maxZplus;
	int maxZminus=-15;
	/// <summary>
	/// 0 or 1, added to the catch-up speed so enemies don't all run at one pace.
	/// </summary>
	int randomSpeedNumber = 0;

	/// <summary>
	/// Set by EnemyOver for the stun after a melee hit; while true, Update only pushes the enemy
	/// back.
	/// </summary>
	public bool meleeAtack = false;
	public bool bombingAtack = false;
	public float explosionPosition;
	#region 
	//Side Scroll Instantiate
	public int maxInstantiateDistancaEnemyB;
	/// <summary>
	/// Index of this enemy's slot in SideScrollControl2D.enemyArray; the slot's used flag is
	/// cleared whenever the enemy is deactivated.
	/// </summary>
	public int enemySpawnID;
	#endregion


	ParticlePoolScript particleScript;
	public int knockForceB;
	public float knockMultiplier;


/// <summary>
/// Caches the scene objects and animation states the rest of the class uses. It needs an object
/// named "ParticlePool", one named "GlavniCharacter", a "Player" tag and a child "Enemy B"; if a
/// lookup finds nothing, the chained call throws a NullReferenceException.
/// </summary>
void Awake (){
	particleScript= GameObject.Find("ParticlePool").GetComponent(typeof(ParticlePoolScript)) as ParticlePoolScript;
	if(isMegaBoss)healtnBarMegaBossScript=GetComponentInChildren(typeof(HealthBarMegaBoss)) as HealthBarMegaBoss;

			enemyAliveB = true;
			enemyDeadB = false;
			
			playerGameObject = GameObject.FindWithTag("Player");
			player = playerGameObject.GetComponent(typeof(Transform)) as Transform;
			

			enemyTransform = transform;
			Transform child = enemyTransform.Find("Enemy B");
			enemyGameObject=child.gameObject;
			//Animacija

			eBidleEdit = animation["eBidleEdit"];
			eBwalkEdit = animation["eBwalkEdit"];
			eBshoot = animation["eBshoot"];
			eBshooted1 = animation["eBshooted1"];
			eBshooted2 = animation["eBshooted2"];
			eBattack = animation["eBattack"];
			eBattack2 = animation["eBattack2"];
			
			// Attack clip lengths become the attack cooldowns and the coroutine waits, so attack
			// pacing follows the clips.
			enemyAttackRate1 = animation["eBattack"].length;
			enemyAttackRate2 = animation["eBattack2"].length;
			enemyIdleWait = animation["eBidleEdit"].length;
			// Hit stun lasts 1.5 times the hit-reaction clip, so a 0.8 s clip gives a 1.2 s stun.
			eBshooted1Time = (animation["eBshooted1"].length)*1.5f;
			eBshooted2Time = (animation["eBshooted2"].length)*1.5f;
			// eBdead and eBdead2 play at speed 1.4, so each ends after length/1.4, about 0.714 of its length.
			// Waiting 0.71 of the length puts the follow-up right at the end of the clip. If the
			// speed changes, this factor should change with it.
			eBdeadTime=(animation["eBdead"].length)*0.71f;
			eBdead2Time=(animation["eBdead2"].length)*0.71f;
			animation["eBdead"].speed=1.4f;
			animation["eBdead2"].speed=1.4f;
			enemyShootRate = animation["eBshoot"].length;


			animation["eBidleEdit"].wrapMode=WrapMode.Loop;
			animation["eBwalkEdit"].wrapMode=WrapMode.Loop;
			animation["eBshoot"].wrapMode=WrapMode.Once;
			animation["eBshooted1"].wrapMode=WrapMode.Once;
			animation["eBshooted2"].wrapMode=WrapMode.Once;
			animation["eBdead"].wrapMode=WrapMode.Once;
			animation["eBdead2"].wrapMode=WrapMode.Once;
			animation["eBattack"].wrapMode=WrapMode.Once;
			animation["eBattack2"].wrapMode=WrapMode.Once;
			animation["EnemyBPromjenaboje"].wrapMode=WrapMode.Once;
			animation["EnemyBDeadFadeAnim"].wrapMode=WrapMode.Once;

			// In Unity's Animation component, higher layers take precedence. Idle and walk sit
			// lowest, attacks above them, then hit reactions, the colour flash and the death fade.
			animation["eBidleEdit"].layer=-3;
			animation["eBwalkEdit"].layer=-3;
			// Keeps the idle and walk clips on layer -3 in step in normalized time while they
			// crossfade.
			animation.SyncLayer(-3);
			animation["eBshoot"].layer=-1;
			animation["eBshooted2"].layer=1;
			animation["eBshooted1"].layer=2;
			animation["eBattack"].layer=-2;
			animation["eBattack2"].layer=-2;
			animation["eBdead"].layer=-1;
			animation["eBdead2"].layer=-1;
			animation["EnemyBPromjenaboje"].layer=3;
			animation["EnemyBDeadFadeAnim"].layer=5;

			
			eBshoot = animation["eBshoot"];
			// Overrides the -1 set above, so the shot plays on layer 1 and blends over the walk.
			eBshoot.layer = 1;
			eBshoot.blendMode = AnimationBlendMode.Blend;
			animation["eBshooted2"].blendMode=AnimationBlendMode.Blend;
			animation["eBshooted1"].blendMode=AnimationBlendMode.Blend;
			// Plays both hit clips, then rewinds and stops everything, so every state starts
			// gameplay stopped at time zero.
			animation.Play("eBshooted1");
			animation.Play("eBshooted2");
			animation.Rewind();
			animation.Stop();
			muzzleSkripta=GetComponentInChildren(typeof(MuzzleAnimationScript)) as MuzzleAnimationScript;
			hitSkripta=GetComponentInChildren(typeof(HitEffectPlayer)) as HitEffectPlayer;
			SideScrollControl2DSkript =  GameObject.Find("GlavniCharacter").GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
			//Animacija

			utekaDistancaB = Random.Range(0, 5);	
			// 0 or 1.
			randomSpeedNumber = Mathf.Abs(Random.Range(0, 2));
}


/// <summary>
/// Saves the default strengths before any hit changes them, and sets the knock-back scale.
/// </summary>
void Start (){
	enemyShootAttackStrenghtDef = enemyShootAttackStrenght;
	enemyMacAttackStrenghtDef = enemyMacAttackStrenght;
	enemyGameObject.renderer.material.mainTexture = teksturaEB2;
	if(speedyEnemyB==true){
		animation["eBidleEdit"].speed = 1.5f;
		animation["eBwalkEdit"].speed = 1.5f;
		
	}

	// Ordinary enemies use speedMultiplier directly; a mega boss gets half of it if also a middle
	// boss, otherwise a quarter. With speedMultiplier 2 and knockForceB 6, the push is 12, 6 or 3
	// units per second; isMiddleBoss alone has no effect.
	if(!isMegaBoss)knockMultiplier=speedMultiplier;
	else if(isMiddleBoss)knockMultiplier=0.5f*speedMultiplier;
	else knockMultiplier=0.25f*speedMultiplier;
}


void Update () {
	// Knock mode runs instead of the AI for the length of a melee stun.
	if(meleeAtack){
		if(bombingAtack)distancaEnemyPlayer =  new Vector3 (explosionPosition - enemyTransform.position.x, 0, 0);
		else distancaEnemyPlayer =  new Vector3 (player.position.x - enemyTransform.position.x, 0, 0);
		speed=(knockForceB*(knockMultiplier));
		// Negating the offset pushes the enemy away along x; a zero offset normalizes to zero, so
		// the enemy stays put.
		pravac = new Vector3 (-distancaEnemyPlayer.x, 0, 0);
		pravac=pravac.normalized;
		enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
		
	}
	else if(EnemyBAlive()){
		// Reached only while EnemyBAlive is true, so a stunned or dead enemy neither moves nor
		// starts attacks here.
		float playerX=player.position.x;
		float playerY=player.position.y;
		float playerZ=player.position.z;
		float enemyX=enemyTransform.position.x;
		float enemyY=enemyTransform.position.y;
		float enemyZ=enemyTransform.position.z;

		distancaEnemyPlayer =  new Vector3 (playerX - enemyX, playerY - enemyY, playerZ - enemyZ);
		
		float distancesValX = distancaEnemyPlayer.x;
		float distancesValZ = distancaEnemyPlayer.z;

		#region ENEMY AI
		randomNumber = Mathf.Abs(Random.Range(0, 2));

		// The clever enemy turns into a chaser for good once the player is more than about 4.8
		// units to its left.
		if(enemyBclever==true){
			if(distancesValX < (-4.8f + randomNumber)){
				observed = true;
				enemyBclever=false;
			}
		
			else if(distancesValX < sightDistance){
			// The signed x test passes for any player to the left as well; this mode always faces
			// right.
			observed = false;
			enemyTransform.localScale = new Vector3(1,1,1);
		
				#region WalkingLeftRight Sequence
				// Applies only to enemies that aren't speedy, with the player 5–9 units to the
				// right. Movement weights z twelve times more than x, so offset (6,0,-1) becomes
				// (3,0,-6), about (0.45,0,-0.89).
				if(observed==false && distancesValX > (5+randomNumber) && distancesValX < (9+randomNumber) &&  speedyEnemyB==false){  // AK JE IGRAC NA SREDINI EKRANA,ALI  NIJE V BLIZINI!

					if(distancesValZ < (0 + randomNumber)){
						speed = (1.5f*speedMultiplier);
						pravac = new Vector3 (distancesValX*0.5f, 0, distancesValZ*6);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						if(Mathf.Abs(distancesValZ)<=(2+randomNumber) && Time.time > enemyCanShoot){
						
							// The next shot waits two shoot-clip lengths.
							enemyCanShoot = Time.time + enemyShootRate*2;
							animation.Stop("eBattack");
							animation.CrossFade("eBshoot",0.05f);
							EnemyGunShoot();
							closeAttack=false;
						
						}
					}
					else if(distancesValZ >= (0 + randomNumber)){
						speed = (1.5f*speedMultiplier);
						pravac = new Vector3 (distancesValX*0.5f, 0, distancesValZ*6);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						if(Mathf.Abs(distancesValZ) <= (2+randomNumber) && Time.time > enemyCanShoot){
							enemyCanShoot = Time.time + enemyShootRate*2;
							animation.Stop("eBattack");
							animation.CrossFade("eBshoot",0.05f);
							EnemyGunShoot();
							closeAttack=false;
						}
					}
					animation.Play("eBwalkEdit");

				}
				#endregion
				#region WalkingLeft
				else if(observed==false && distancesValX > (3+randomNumber) && Mathf.Abs(distancesValZ)<=(2+randomNumber)){
					// With the player more than 3 units right and close in z, the enemy walks
					// straight along x at 5 × speedMultiplier.
					speed = (5*speedMultiplier);
					pravac=new Vector3 (distancesValX, 0, 0);
					pravac=pravac.normalized;
					enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
					animation.CrossFade("eBwalkEdit",0.2f);
				}
				else if(observed==false && distancesValX < (3+randomNumber) && distancesValX > (0+randomNumber)){
					// Leaving the z band from -15 to 0 ends clever mode.
					if(enemyTransform.position.z > maxZplus || enemyTransform.position.z < maxZminus){
						observed=true;
						enemyBclever=false;
					}

					else if(Mathf.Abs(distancesValZ) < (4+randomNumber)){
						// Inside 4 units of z, the z component is -3 times the z offset, so the
						// enemy closes on x while sliding out of the player's lane: offset (2,0,1)
						// gives (2,0,-3).
						if(!speedyEnemyB)speed = (4*speedMultiplier);
						else speed = (2*speedMultiplier);
						pravac=new Vector3 (distancesValX, 0, -(distancesValZ*3));
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
						animation.CrossFade("eBwalkEdit",0.1f);
					}
					else{
						if(!speedyEnemyB)speed = (4*speedMultiplier);
						else speed = (2*speedMultiplier);
						// Farther off in z, the enemy drifts away from the player's lane more
						// gently (factor -0.5).
						pravac=new Vector3 (distancesValX, 0, -(distancesValZ*0.5f));
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
						animation.CrossFade("eBwalkEdit",0.1f);
					}

				}
				#endregion
				#region WalkingRight Sequence
				else if(observed==false && distancesValX > (-5+randomNumber) ){

					// If the player is to the right, the enemy walks toward them; otherwise
					// -pravac sends it right, away from a player on its left.
					if(distancesValX > 0){
						if(!speedyEnemyB)speed = (4*speedMultiplier);
						else speed = (3*speedMultiplier);
						pravac=new Vector3 (distancesValX, 0, 0);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
						animation.CrossFade("eBwalkEdit",0.1f);
					}
					else {
						if(!speedyEnemyB)speed = (4*speedMultiplier);
						else speed = (3*speedMultiplier);
						pravac=new Vector3 (distancesValX, 0, 0);
						pravac=pravac.normalized;
						enemyTransform.Translate(-pravac*speed * Time.deltaTime,Space.World);
						animation.CrossFade("eBwalkEdit",0.1f);
					}
				}
				#endregion
			}
			else animation.CrossFade("eBidleEdit",0.1f);
		}
		#endregion
		#region Attacking Complete Chase Sequence
		else if (enemyBclever==false) {
			// Uses |x|, so the player can be on either side. localScale.x flips to face the
			// player; the ±1 dead zone keeps the last facing, and EnemyShootRay aims by this sign.
			if(Mathf.Abs(distancesValX) < sightDistance){
				observed=false;
				if(distancesValX<-1){enemyTransform.localScale=new Vector3(-1,1,1);}
				if(distancesValX>1){enemyTransform.localScale=new Vector3(1,1,1);}
				
				

		//---------------- Walking Sequence---------------!!!
						
						
					if(observed==false && Mathf.Abs(distancesValX) > (5+randomNumber) && DistancaCheck () < (8+randomNumber) &&  speedyEnemyB==false){
						// An enemy that isn't speedy, 5–8 units away on x, walks slowly toward the
						// player and fires whenever the shot cooldown allows.
						speed = (1.5f*speedMultiplier);
						pravac = new Vector3 (distancesValX, 0, 0);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						if(Time.time > enemyCanShoot){
							enemyCanShoot = Time.time + enemyShootRate*2;
							animation.Stop("eBattack");
							animation.CrossFade("eBshoot",0.1f);
							EnemyGunShoot();
							closeAttack=false;
							
						}
						animation.CrossFade("eBwalkEdit",0.1f);
					}

					//----------------------------------------------------------!!!
					else if((observed==false && Mathf.Abs(distancesValX) > (3+randomNumber)) || Mathf.Abs(distancesValZ) >= (1+randomNumber)) { // Walks complete toward player
						// Taken when the player is more than 3 units away on x or 1 or more away
						// on z; the enemy heads straight at the player in the x-z plane.
						if(!speedyEnemyB)speed = (4*speedMultiplier);
						else speed = (3*speedMultiplier);
						pravac=new Vector3 (distancesValX, 0, distancesValZ);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
						animation.CrossFade("eBwalkEdit",0.1f);
						
					}
					else if((observed==false && Mathf.Abs(distancesValX) > (3+randomNumber)) || Mathf.Abs(distancesValZ) < (2+randomNumber)){
						if(Mathf.Abs(distancesValZ) > (1+randomNumber) && closeAttack == false){
							if(!speedyEnemyB)speed = (4*speedMultiplier);
							else speed = (3*speedMultiplier);
							pravac=new Vector3 (distancesValX, 0, distancesValZ);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
							animation.CrossFade("eBwalkEdit",0.1f);
						}
						//---------------- Close Distance Attacking Single--------------!!!
						else if(observed==false && Mathf.Abs(distancesValX) > (1.5f+randomNumber) && Mathf.Abs(distancesValZ) <= (1+randomNumber)){
							if(!speedyEnemyB)speed = (2*speedMultiplier);
							else speed = (1*speedMultiplier);
							int randomAttack = Mathf.Abs(Random.Range(1, 3));
							
							if(randomAttack == 1 && enemyAttackRate1Timer == true && Time.time > enemyCanAttack){
								closeAttack = true;
								enemyAttackRate1Timer = false;
								enemyCanAttack = Time.time + enemyAttackRate1;
								animation.Play("eBattack");
								StartCoroutine(EnemyShoot(randomAttack));
							}
							
							else if(randomAttack == 2 && enemyAttackRate2Timer == true && Time.time > enemyCanAttack2){   
								closeAttack = true;
								enemyAttackRate2Timer = false;
								enemyCanAttack2 = Time.time + enemyAttackRate2;
								animation.CrossFade("eBattack2",0.05f);
								StartCoroutine(EnemyShoot(randomAttack));
							}
							
							
							pravac=new Vector3 (distancesValX, 0, distancesValZ);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						}
						else if(observed==false && Mathf.Abs(distancesValX) <= (1.5f+randomNumber) && Mathf.Abs(distancesValZ) < (1+randomNumber)){
							if(!speedyEnemyB)speed = (3.5f*speedMultiplier);
							else speed = (2*speedMultiplier);
							if(enemyAttackRate1Timer == true && Time.time > enemyCanAttack){
								enemyCanAttack = Time.time + enemyAttackRate1;
								if(!animation.IsPlaying("eBattack")){
									animation.Play("eBattack");
									StartCoroutine (ResetenemyAttackRate1Timer());
								}
							}
							
							else{
								pravac=new Vector3 (distancesValX, 0, distancesValZ);
								pravac=pravac.normalized;
								enemyTransform.Translate(-pravac * speed * Time.deltaTime,Space.World);
								animation.CrossFade("eBidleEdit",0.3f);
							}
						}
						return;
						
					}
				}
			else if(distancesValX < (-10+randomNumber) && observed==true){
				observed=true;
				if(distancesValX<-1){enemyTransform.localScale=new Vector3(-1,enemyTransform.localScale.y,enemyTransform.localScale.z);}
				if(distancesValX>1){enemyTransform.localScale=new Vector3(1,enemyTransform.localScale.y,enemyTransform.localScale.z);}
				if(!speedyEnemyB)speed = ((8+randomSpeedNumber)*speedMultiplier);
				else speed = ((10+randomSpeedNumber)*speedMultiplier);
				pravac=new Vector3 (distancesValX, 0, 0);
				pravac=pravac.normalized;
				enemyTransform.Translate(pravac*speed * Time.deltaTime,Space.World);
				animation.Play("eBwalkEdit");

				// Once the gap reaches 18 - utekaDistancaB (14–18 units), the enemy stops chasing;
				// mega bosses skip both branches and keep running.
				if(distancesValX < -(18-utekaDistancaB) && observed==true){
					if(cuvarLedjaB==false && isMegaBoss==false){
						// The enemy is moved behind the player on x by Random.Range(-20,-40) and
						// to a random z, then reported through EnemiesKilled(0,1). It is destroyed
						// if it lands left of maxInstantiateDistancaEnemyB + 4.
						enemyTransform.position=new Vector3(player.position.x+Random.Range(-20,-40),enemyTransform.position.y,Random.Range(-14,0));
						SideScrollControl2DSkript.EnemiesKilled(0,1);
						print ("Ovdje je zajeb MMMMMM");
						if(enemyTransform.position.x < (maxInstantiateDistancaEnemyB+4)){
							Destroy(enemyTransform.gameObject);
							Destroy(this);
						}
					}
					else if(isMegaBoss==false){
						// Enemies with cuvarLedjaB set are moved 100 units on each axis, their
						// spawn slot is freed and they are deactivated instead.
						enemyTransform.position=new Vector3(enemyTransform.position.x+100,enemyTransform.position.y+100,enemyTransform.position.z+100);
						SideScrollControl2DSkript.enemyArray[enemySpawnID].used=false;
						enemyTransform.gameObject.SetActive(false);
						print ("utekaB");
					}
				
					return;
				}
			}
			else {
				animation.CrossFade("eBidleEdit",0.1f);
			}
		}
		#endregion
	}
}	
	


/// <summary>
/// Melee hit with no ray test. At 40 % of the clip it damages the player unless this enemy died or
/// was knocked. It re-arms attack 1 when the rest of the clip has passed; each landed hit adds 1 to
/// enemyMacAttackStrenght.
/// </summary>
public IEnumerator ResetenemyAttackRate1Timer (){
	enemyGameObject.renderer.material.mainTexture = tekstureEB3MacTrail;
	audio.PlayOneShot(enemyAttackClip);
	yield return new WaitForSeconds(enemyAttackRate1*0.4f);
	if(!meleeAtack)enemyGameObject.renderer.material.mainTexture = teksturaEB2;

	if(enemyDeadB==false && !meleeAtack){
		SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
		SideScrollControl2DSkript.gameObject.animation.Play("promjenaboje");
		enemyMacAttackStrenght++;

	}
	yield return new WaitForSeconds(enemyAttackRate1*0.6f);
	enemyAttackRate1Timer = true;	
}

/// <summary>
/// The parameter hides the static randomNumber. Attack 1 strikes at 40 % of its clip and attack 2
/// at 85 %, and both waits add up to the clip length, so each flag re-arms as its clip ends.
/// </summary>
IEnumerator EnemyShoot (int randomNumber){
	enemyGameObject.renderer.material.mainTexture = tekstureEB3MacTrail;
	if(randomNumber == 1){
		audio.PlayOneShot(enemyAttackClip);
		yield return new WaitForSeconds(enemyAttackRate1*0.4f);
		if(!enemyDeadB && enemyAliveB)EnemyShootRay(3,false);
		if(!meleeAtack)enemyGameObject.renderer.material.mainTexture = teksturaEB2;
		yield return new WaitForSeconds(enemyAttackRate1*0.6f);
		enemyAttackRate1Timer = true;
	}
	
	else if(randomNumber == 2){	
		audio.PlayOneShot(enemyAttackClip);
		yield return new WaitForSeconds(enemyAttackRate2*0.85f);
		if(!enemyDeadB && enemyAliveB)EnemyShootRay(3,false);
		if(!meleeAtack)enemyGameObject.renderer.material.mainTexture = teksturaEB2;
		yield return new WaitForSeconds(enemyAttackRate2*0.15f);
		enemyAttackRate2Timer = true;	
	}
}
/// <summary>
/// Casts two rays from 1 unit below the centre and 0.6 to either side in z, along the facing.
/// Because of the ||, the second ray is cast only if the first misses, and hit holds whichever one
/// struck. Strength grows by 1 per landed hit: 5, then 6, then 7.
/// </summary>
void EnemyShootRay(int distanca, bool shooting){
	int localScaleC = (int)enemyTransform.localScale.x;
	float myPositionX = enemyTransform.position.x;
	float myPositionY = enemyTransform.position.y;
	float myPositionZ = enemyTransform.position.z;
	RaycastHit hit = new RaycastHit();
	Vector3 origin1 = new Vector3(myPositionX,myPositionY-1,myPositionZ-0.6f);  
	Vector3 origin2 = new Vector3(myPositionX,myPositionY-1,myPositionZ+0.6f);
	// localScale.x is truncated to int; 1 aims right and anything else aims left.
	if(localScaleC == 1){
		direkcijaE = enemyTransform.TransformDirection(Vector3.right);
	}
	
	else {
		direkcijaE = enemyTransform.TransformDirection(-Vector3.right);
	}

	if(Physics.Raycast(origin1, direkcijaE, out hit,distanca,layerMaskPlayer)|| Physics.Raycast(origin2, direkcijaE, out hit,distanca,layerMaskPlayer)){
		if(hit.collider.gameObject.tag == "Player"){
			hit.collider.animation.Play("promjenaboje");
			if(shooting==false){
				SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
				enemyMacAttackStrenght++;
			}
			else {
				SideScrollControl2DSkript.YieldPlayerHealth(enemyShootAttackStrenght);
				enemyShootAttackStrenght++;
			}
		}
	}
}

/// <summary>
/// Ranged attack reaching 12 units; shooting is true, so it uses and raises
/// enemyShootAttackStrenght instead of the melee strength.
/// </summary>
void EnemyGunShoot(){
	enemyGameObject.renderer.material.mainTexture = teksturaEB1;
	EnemyShootRay(12,true);
	audio.PlayOneShot(enemyShootClip);
	muzzleSkripta.gameObject.SetActive(true);
	muzzleSkripta.MuzzleSingle();
}


//OVDJE SE DOGADJA HIT MECHANIC----- ZA DAMAGE ON ENEMY!!!
public IEnumerator EnemyOver(int hitStrenghtHelt, bool melee, bool bombing, int knockOutForce){
	if(!enemyDeadB){
	HitEffectSend();

	enemyGameObject.renderer.material.mainTexture = enemyBHitedTex;
	enemyHealt = enemyHealt + hitStrenghtHelt;

	// Clearing this before any wait halts the AI in Update for the whole stun or death.
	enemyAliveB = false;
	speed = 0.1f;
	int rndShootedAnim = Random.Range(1, 3);
	if(enemyHealt > enemyMaxHealt){
			// Runs before enemyDeadB is set, because Bum only spawns particles while the enemy
			// isn't dead.
			Bum(5,enemyTransform.position,2);
			enemyAliveB = false;
			enemyDeadB = true;
			meleeAtack=false;
			bombingAtack=false;

			if(rndShootedAnim == 1) {			animation.Play("eBdead");}
			else {animation.Play("eBdead2");}
			audio.PlayOneShot(enemyDeadClip);

			StartCoroutine(BlinkAnimation ());
			// After the death clip, a mega boss that isn't a middle boss triggers the level load.
			// Every mega boss is moved 100 units away, and a middle boss is destroyed; ordinary
			// enemies are recycled.
			yield return new WaitForSeconds(rndShootedAnim == 1 ? eBdeadTime : eBdead2Time);
			if(isMegaBoss){
				if(!isMiddleBoss){

				SideScrollControl2DSkript.CollectCurrentStateAndLoadNextLevel(true,false,1);}
				enemyTransform.position=new Vector3(enemyTransform.position.x+100,enemyTransform.position.y+100,enemyTransform.position.z+100);

				if(isMiddleBoss){
					Destroy(enemyTransform.gameObject);
					Destroy(this);
				}
			}
			else ResetEnemy();


	}

	

	else if(rndShootedAnim == 2){
		animation.Play("eBshooted2");
		audio.PlayOneShot(enemyBHitedClip2);
		// A melee hit turns on knock mode for the stun, using the attacker's force; bombing also
		// switches the push origin to explosionPosition.
		if(melee==true){
			if(bombing) bombingAtack=true;
			knockForceB=knockOutForce;
			meleeAtack=true;
			}
		yield return new WaitForSeconds(eBshooted2Time);
		// Random.Range(1,4) gives 1–3, so one stun in three toggles between clever and chase mode.
		if(enemyDeadB==false){int rndBChangeBehaviour = Random.Range(1, 4);
		
		enemyAliveB = true;
		meleeAtack=false;
		bombingAtack=false;
		speed = 1;
		// Restores the base texture only if the hit texture is still showing, so a texture set
		// meanwhile is kept.
		if(enemyGameObject.renderer.material.mainTexture==enemyBHitedTex)enemyGameObject.renderer.material.mainTexture = teksturaEB2;
			
		if(rndBChangeBehaviour == 2) {if(enemyBclever==false) enemyBclever=true;
			else enemyBclever=false;
		}
		}
	}
		
	else if(rndShootedAnim == 1){
		animation.Play("eBshooted1");
		audio.PlayOneShot(enemyBHitedClip);
		if(melee==true){
			if(bombing) bombingAtack=true;
			knockForceB=knockOutForce;
			meleeAtack=true;
			}
		yield return new WaitForSeconds(eBshooted1Time);
		animation.Stop("eBshooted1");
		if(enemyDeadB==false){enemyAliveB = true;
		meleeAtack=false;
		bombingAtack=false;
		speed = 1;
		if(enemyGameObject.renderer.material.mainTexture==enemyBHitedTex)enemyGameObject.renderer.material.mainTexture = teksturaEB2;
		}
	}
		// Runs after each branch's wait, so the boss bar updates only when the stun or death delay
		// ends.
		if(isMegaBoss)healtnBarMegaBossScript.HealtBarMegaBoss(enemyMaxHealt,enemyHealt);
	}
}


public IEnumerator BlinkAnimation (){
	// Fixed 0.71 s delay before the fade, whatever the death clip's length.
	yield return new WaitForSeconds(0.71f);
	animation.Play("EnemyBDeadFadeAnim");
}

public bool EnemyBAlive () {
	return enemyAliveB;
}

/// <summary>
/// Starts the respawn sequence; the caller doesn't wait for it.
/// </summary>
public void ResetEnemy () {
			
			StartCoroutine (ReanimateEnemy());
}

/// <summary>
/// Moves the body 100 units away and counts the death. After 0.5 s it restores texture and
/// strengths, reports the kill, then either destroys or resets and deactivates the enemy.
/// </summary>
public IEnumerator ReanimateEnemy (){
	enemyTransform.position=new Vector3(enemyTransform.position.x+100,enemyTransform.position.y+100,enemyTransform.position.z+100);
	animation.Stop();
	reincarnate++;
	yield return new WaitForSeconds(0.5f);
	enemyGameObject.renderer.material.mainTexture = teksturaEB2;
	enemyShootAttackStrenght=enemyShootAttackStrenghtDef;
	enemyMacAttackStrenght=enemyMacAttackStrenghtDef;
	// a - 1 > a - r reduces to reincarnate > 1: the first death reports EnemiesKilled(1,0) and
	// every later one EnemiesKilled(1,1).
	if(reincarnateMax-1 > reincarnateMax - reincarnate){SideScrollControl2DSkript.EnemiesKilled(1,1);}
	else {SideScrollControl2DSkript.EnemiesKilled(1,0);}
	// Counts down once per death, so an enemy starting at 3 is destroyed at its third death.
	reincarnateMax--;
	// Destroy takes effect at the end of the frame, so the lines below still run.
	if(enemyTransform.position.x < maxInstantiateDistancaEnemyB){
		Destroy(enemyTransform.gameObject);
		Destroy(this);
	}
	enemyAliveB = true;
	enemyDeadB = false;
	enemyHealt = 0;
	
	int rndClever=Random.Range(0,2);
	if(rndClever==0)enemyBclever = true;
	else enemyBclever = false;
	if(reincarnateMax==0){
		Destroy(enemyTransform.gameObject);
		Destroy(this);	
	}
	SideScrollControl2DSkript.enemyArray[enemySpawnID].used=false;
	enemyTransform.gameObject.SetActive(false);
}

/// <summary>
/// True while damage hasn't passed the maximum; damage exactly equal to enemyMaxHealt still counts
/// as alive.
/// </summary>
public bool EnemyHealtCheck () {
	return enemyHealt <= enemyMaxHealt;
}


/// <summary>
/// |x| of the last offset computed in Update; in knock mode, that offset is measured to the push
/// origin.
/// </summary>
public float DistancaCheck () {
	return Mathf.Abs(distancaEnemyPlayer.x);
}

public void HitEffectSend () {
	hitSkripta.HitEffect();
}
/// <summary>
/// Spawns pooled blood and special particles at the position, but only while the enemy isn't dead.
/// </summary>
public void Bum (int bloodParticle, Vector3 pozicija, int specialParticle) {
	if (!enemyDeadB){
		particleScript.GetParticle(bloodParticle,pozicija);
		particleScript.GetSpecParticle(specialParticle,pozicija);
	}

}


	
}
