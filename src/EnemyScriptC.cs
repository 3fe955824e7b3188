/*
 * Drives one side-scrolling enemy as a MonoBehaviour. Each frame Update measures the offset to the
 * player and, while enemyCAlive is set, picks movement, facing, bomb launches and melee hits from
 * distance bands that shift by a per-frame random 0 or 1. Hits arrive through the EnemyOver
 * coroutine, which adds damage, suspends the AI by clearing enemyCAlive, and plays a hit or death
 * animation. On death it hands off to ReanimateEnemy, which reports the kill to the
 * SideScrollControl2D script, restores defaults and deactivates or destroys the object. Awake must
 * run first because it caches the player, the "Enemy C" child, animation states and timings that
 * every other method reads.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class EnemyScriptC : MonoBehaviour{
	public Transform player;
	public GameObject playerGameObject;
	public Transform enemyTransform;
	public GameObject enemyGameObject;
	/// <summary>
	/// Movement direction, rebuilt and normalized before each Translate.
	/// </summary>
	private Vector3 pravac = Vector3.zero;
	public float speed;
	public float speedMultiplier;
	public bool isBoss;
	public bool isMegaBoss;
	public bool isMiddleBoss;
	public HealthBarMegaBoss healtnBarMegaBossScript;
	public bool observed;
	public int sightDistance;
	/// <summary>
	/// Player position minus enemy position; the knockback block overwrites it with an x-only
	/// offset, and DistancaCheck reads its x.
	/// </summary>
	private Vector3 distancaEnemyPlayer = Vector3.zero;
	public int enemyHealt;
	public int enemyMaxHealt;
	public bool enemyCAlive = true;
	public bool enemyDeadC;
	/// <summary>
	/// Counts ReanimateEnemy calls; its comparison with reincarnateMax picks the EnemiesKilled
	/// arguments.
	/// </summary>
	private int reincarnate;
	public int reincarnateMax;
	private int distanca = 10;
	private Vector3 direkcijaE = Vector3.zero;
	private Vector3 origin1 = Vector3.zero;
	private Vector3 origin2 = Vector3.zero;
	/// <summary>
	/// 2048 is 1 &lt;&lt; 11, so EnemyShootRay's raycasts only hit colliders on layer 11.
	/// </summary>
	private int layerMaskPlayer = 2048;
	/// <summary>
	/// Time.time after which the next melee may start; both attack variants share it.
	/// </summary>
	private float enemyCanAttack;
	private float enemyAttackRate1;
	private float enemyAttackRate2;
	private float enemyIdleWait;
	/// <summary>
	/// True while that attack variant may start; cleared when it starts and set back by a
	/// coroutine.
	/// </summary>
	private bool enemyAttackRate1Timer = true;
	private bool enemyAttackRate2Timer = true;
	/// <summary>
	/// Set when a melee starts and cleared when a bomb is fired.
	/// </summary>
	private bool closeAttack;
	private float enemyCanShoot;
	private float enemyShootRate; 
	public int enemyShootAttackStrenght; 
	public int enemyMacAttackStrenght;
	/// <summary>
	/// Defaults captured in Start and restored in ReanimateEnemy, because each landed melee hit
	/// raises enemyMacAttackStrenght by one.
	/// </summary>
	private int enemyShootAttackStrenghtDef; 
	private int enemyMacAttackStrenghtDef;
	private int randomAttack;
	/// <summary>
	/// Static, so all instances share it, and every living enemy's Update rewrites it.
	/// </summary>
	[System.NonSerialized] public static int randomNumber;
	public SideScrollControl2D SideScrollControl2DSkript;
	public MuzzleAnimationScript muzzleSkripta;
	public Transform enemySpecialWeapon;   
	public Transform enemySpecialWeaponInstantiatePozicija;
	public AudioClip enemyShootClip;
	public AudioClip enemyAttackClip;
	public AudioClip enemyDeadClip;
	public AudioClip enemyCHitedClip1;
	public AudioClip enemyCHitedClip2;
	public AudioClip enemyCHitedClip3;
	public HitEffectPlayer hitSkripta;
	public int prefabKrhotinaSpecialNmb;
	public bool prefabLifeKeaper;
	public Transform prefabGold;
	public Texture teksturaEB1;
	public Texture teksturaEB2;
	public Texture enemyCHitedTex; 
	public AnimationState eCidleEdit;
	public AnimationState eCwalkEdit;
	public AnimationState eCshoot;
	public AnimationState eCshooted1;
	public AnimationState eCshooted2;	
	public AnimationState eCshooted3;
	public AnimationState eCattack;
	public AnimationState eCattack2;
	public AnimationClip animationDead;
	private float eCshooted1Time;
	private float eCshooted2Time;
	private float eCshooted3Time;
	private float eCdeadTime;
	private float eCdead2Time;
	public bool cuvarLedjaC;
	public bool enemyCclever;
	/// <summary>
	/// 0 to 4 (the int overload of Random.Range excludes the upper bound); it shifts the x at which
	/// a fleeing enemy is repositioned.
	/// </summary>
	private int utekaDistancaC;
	/// <summary>
	/// Z band from -15 to 0; a clever enemy outside it stops flanking.
	/// </summary>
	private int maxZplus = 0;
	private int maxZminus = -15;
	public bool meleeAtack;
	public bool bombingAtack;
	/// <summary>
	/// World x that knockback pushes away from when the hit was a bomb.
	/// </summary>
	public float explosionPosition;
	/// <summary>
	/// X threshold; an enemy placed below it is destroyed instead of reused.
	/// </summary>
	public int maxInstantiateDistancaEnemyC;
	/// <summary>
	/// Index of this enemy's slot in SideScrollControl2DSkript.enemyArray, freed whenever the
	/// object is deactivated.
	/// </summary>
	public int enemySpawnID;
	private ParticlePoolScript particleScript;
	public int knockForceC;
	public float knockMultiplier;
		
	public virtual void Awake() {
		
		// Particle pool looked up by object name; PlayHitParticles uses it.
		particleScript = GameObject.Find("ParticlePool").GetComponent(typeof(ParticlePoolScript)) as ParticlePoolScript;
		
		if(isMegaBoss)healtnBarMegaBossScript = GetComponentInChildren(typeof(HealthBarMegaBoss)) as HealthBarMegaBoss;
		playerGameObject = GameObject.FindWithTag("Player"); 
		player=playerGameObject.GetComponent(typeof(Transform)) as Transform;
		enemyTransform = transform;
		// The child holds the renderer whose main texture is swapped for normal, shooting and hit
		// looks.
		Transform child = enemyTransform.Find("Enemy C");
		enemyGameObject = child.gameObject;
		enemyGameObject.renderer.material.mainTexture = teksturaEB1;
		eCidleEdit = animation["eCidleEdit"];
		eCwalkEdit = animation["eCwalkEdit"];
		eCshoot = animation["eCshoot"];
		eCshooted1 = animation["eCshooted1"];
		eCshooted2 = animation["eCshooted2"];
		eCshooted3 = animation["eCshooted3"];
		eCattack = animation["eCattack"];
		eCattack2 = animation["eCattack2"];
		
		// 0.83 is about 1/1.2, so the cooldown matches the attack clip played at speed 1.2; a 1.2
		// s clip gives a 0.996 s rate and plays in 1 s.
		enemyAttackRate1 =animation["eCattack"].length * 0.83f;
		enemyAttackRate2 =animation["eCattack2"].length * 0.83f;
		animation["eCattack"].speed = 1.2f;
		animation["eCattack2"].speed = 1.2f;
		enemyIdleWait = animation["eCidleEdit"].length;
		// EnemyOver waits this long before giving control back after a hit.
		eCshooted1Time = animation["eCshooted1"].length * 1.5f;
		eCshooted2Time = animation["eCshooted2"].length * 1.5f;
		eCshooted3Time = animation["eCshooted3"].length * 1.5f;
		
		// Likewise 0.71 is about 1/1.4, so the wait ends when the dead clip finishes at speed 1.4.
		eCdeadTime = animation["eCdead"].length * 0.71f;
		eCdead2Time = animation["eCdead2"].length * 0.71f;
		animation["eCdead"].speed = 1.4f;
		animation["eCdead2"].speed = 1.4f;
		enemyShootRate = animation["eCshoot"].length;
		
		animation["eCidleEdit"].wrapMode = WrapMode.Loop;
		animation["eCwalkEdit"].wrapMode = WrapMode.Loop;
		animation["eCshoot"].wrapMode = WrapMode.Clamp;
		animation["eCshooted1"].wrapMode = WrapMode.Clamp;
		animation["eCshooted2"].wrapMode = WrapMode.Clamp;
		animation["eCshooted3"].wrapMode = WrapMode.Clamp;
		animation["eCdead"].wrapMode = WrapMode.Clamp;
		animation["eCdead2"].wrapMode = WrapMode.Clamp;
		animation["eCattack"].wrapMode = WrapMode.Clamp;
		animation["eCattack2"].wrapMode = WrapMode.Clamp;
		
		animation["EnemyCPromjenaboje"].wrapMode = WrapMode.Clamp;
		animation["EnemyCDeadFadeAnim"].wrapMode = WrapMode.Clamp;
		
		// In the legacy Animation system higher layers override lower ones, so idle and walk at -3
		// sit under attacks, hits, the colour flash at 3 and the death fade at 5.
		animation["eCidleEdit"].layer = -3;
		animation["eCwalkEdit"].layer = -3;
		animation["eCshoot"].layer = -1;
		animation["eCshooted2"].layer = 1;
		animation["eCshooted3"].layer = 1;
		animation["eCshooted1"].layer = 2;
		animation["eCattack"].layer = -2;
		animation["eCattack2"].layer = -2;
		animation["eCdead"].layer = -1;
		animation["eCdead2"].layer = -1;
		animation["EnemyCPromjenaboje"].layer = 3;
	   	animation["EnemyCDeadFadeAnim"].layer = 5;
		// The shoot state is fetched again and moved from layer -1 to layer 1 with Blend, so
		// firing layers over the walk cycle instead of replacing it.
		eCshoot = animation["eCshoot"];
		eCshoot.layer = 1;
		eCshoot.blendMode = AnimationBlendMode.Blend;
		animation["eCshooted2"].blendMode = AnimationBlendMode.Blend;		
		animation["eCshooted1"].blendMode = AnimationBlendMode.Blend;
		hitSkripta = GetComponentInChildren(typeof(HitEffectPlayer)) as HitEffectPlayer;
		SideScrollControl2DSkript = GameObject.Find("GlavniCharacter").GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
		animation.Rewind();
		animation.Stop();
		enemyCAlive = true;
		enemyDeadC = false;
		// Rolled once per instance; it is not rerolled on respawn.
		utekaDistancaC = Random.Range(0,5);
	}
	/// <summary>
	/// Start runs after Awake, so the defaults here are the inspector values. knockMultiplier is
	/// the full speedMultiplier for normal enemies, half for middle bosses and a fifth for other
	/// mega bosses; with speedMultiplier 2 that is 2, 1 and 0.4.
	/// </summary>
	public virtual void Start(){
		enemyShootAttackStrenghtDef = enemyShootAttackStrenght;
		enemyMacAttackStrenghtDef = enemyMacAttackStrenght;
		if(!isMegaBoss)knockMultiplier = speedMultiplier;
		else if(isMiddleBoss)knockMultiplier =0.5f*speedMultiplier;else knockMultiplier =0.2f*speedMultiplier ;
	}
	
	public virtual void Update (){
		// Knockback set by EnemyOver. It runs even while enemyCAlive is false, which is the case
		// during a hit reaction. pravac is the negated offset, so the push is along x away from
		// the player or the explosion, at knockForceC * knockMultiplier units per second.
		if(meleeAtack){
			if(bombingAtack)distancaEnemyPlayer = new Vector3(explosionPosition-enemyTransform.position.x,0,0);
			else distancaEnemyPlayer = new Vector3(player.position.x-enemyTransform.position.x,0,0); 
			speed = knockForceC * knockMultiplier;
			pravac = new Vector3(-distancaEnemyPlayer.x,0,0);
			pravac = pravac.normalized;
			enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
		}
		
		if(EnemyCAlive()){
			float playerX = player.position.x;
			float playerY = player.position.y;
			float playerZ = player.position.z;
			float enemyX = enemyTransform.position.x;
			float enemyY = enemyTransform.position.y;
			float enemyZ = enemyTransform.position.z;
			distancaEnemyPlayer = new Vector3(playerX - enemyX,playerY - enemyY,playerZ - enemyZ);
			float distanX = distancaEnemyPlayer.x;
			float distanZ = distancaEnemyPlayer.z;
			// Random.Range(0,2) on ints yields 0 or 1, so most thresholds below jitter by one unit
			// from frame to frame.
			randomNumber = Mathf.Abs(Random.Range(0,2));
			// A clever enemy flanks. Once the player is about 3.8 units to its left, it drops to
			// the plain chase logic until ReanimateEnemy rerolls the flag.
			if(enemyCclever){
				if(distanX<-3.8f+randomNumber){
					observed = true;
					enemyCclever = false;
				}else if(distanX<sightDistance){// VIDIM GA
					observed = false;
					enemyTransform.localScale = new Vector3(1,1,1);
					// Holding band 5 to 9 units behind the player. The heavy z weight makes it
					// line up in depth first: with distanX 7 and distanZ -3 the direction is
					// (3.5,0,-18) normalized, almost pure z.
					if(!observed && distanX>5+randomNumber && distanX<9+randomNumber){//DA SE ZAUZME POZICIJA
						if(distanZ<0+randomNumber){//A
							speed = 1 * speedMultiplier;
							pravac = new Vector3(distanX * 0.5f,0,distanZ*6);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							if(Mathf.Abs(distanZ)<=2+randomNumber && Time.time > enemyCanShoot){
								// Bomb cooldown of five shoot-clip lengths here and six in branch
								// B.
								enemyCanShoot = Time.time+enemyShootRate*5;
								animation.CrossFade("eCshoot",0.2f);
								StartCoroutine(EnemyBombShoot());
								closeAttack=false;
							}
						}else if(distanZ>=0+randomNumber){//B
							speed = 1.5f * speedMultiplier;
							pravac = new Vector3(distanX * 0.5f,0,distanZ*6);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							if(Mathf.Abs(distanZ)<=2+randomNumber && Time.time > enemyCanShoot){
								enemyCanShoot = Time.time+enemyShootRate*6;
								animation.CrossFade("eCshoot",0.2f);
								StartCoroutine(EnemyBombShoot());
								closeAttack=false;
							}
						}
						// Walk is restarted under the shoot state, which sits on a higher blend
						// layer.
						animation.Play("eCwalkEdit");
					}else if(!observed && distanX>3+randomNumber && Mathf.Abs(distanZ)<=2+randomNumber){//HODA ZA TIRANA DO LIJEVOG TRECINA
						speed = 4 * speedMultiplier;						
						pravac = new Vector3(distanX,0,0);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						animation.CrossFade("eCwalkEdit",0.2f);					
					}
					else if(!observed && distanX<3+randomNumber && distanX>0+randomNumber ){//en je malo dalje nego tiranov jel je u trecini prostora
						// Off the playable z band it gives up flanking and becomes a plain chaser.
						if(enemyTransform.position.z > maxZplus || enemyTransform.position.z < maxZminus ){//kad je van ekrana hoda na postavljenog igraca
							observed = true;
							enemyCclever = false;
						}
						else if(Mathf.Abs(distanZ)<4+randomNumber ){
							speed = 4 * speedMultiplier;						
							// X moves toward the player while z moves away from the player's
							// depth, three times as strongly.
							pravac = new Vector3(distanX,0,-(distanZ*3));
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							animation.CrossFade("eCwalkEdit",0.2f);
						}
						else{
							speed = 4 * speedMultiplier;						
							pravac = new Vector3(distanX,0,-(distanZ*0.5f));
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							animation.CrossFade("eCwalkEdit",0.2f);
						}
					}
					else if(!observed && distanX>-4+randomNumber ){// HODA DO LJEVOG TRECINA
						// With the player ahead it closes in; otherwise the negated direction
						// moves it along x away from the player.
						if(distanX>0){
							speed = 3 * speedMultiplier;						
							pravac = new Vector3(distanX,0,0);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							animation.CrossFade("eCwalkEdit",0.2f);
						}else{
							speed = 3 * speedMultiplier;						
							pravac = new Vector3(distanX,0,0);
							pravac=pravac.normalized;
							enemyTransform.Translate(-pravac * speed * Time.deltaTime,Space.World);
							animation.CrossFade("eCwalkEdit",0.2f);
						}						
					}
				}
				else animation.CrossFade("eCidleEdit",0.2f);
			}
			else if(!enemyCclever){
				// Plain chase within sight range on either side.
				if(Mathf.Abs(distanX)<sightDistance){
					observed = false;
					// Between -1 and 1 the current facing is kept, so the enemy does not flicker
					// when level with the player.
					if(distanX<-1)enemyTransform.localScale = new Vector3(-1,1,1);
					if(distanX>1)enemyTransform.localScale = new Vector3(1,1,1);
					// DistancaCheck returns the same |distanX| here, so this is a 5 to 9 band on
					// either side; the enemy walks along x and fires bombs every seven shoot-clip
					// lengths.
					if(!observed && Mathf.Abs(distanX)>5+randomNumber && DistancaCheck()<9+randomNumber){// HODA ZA TIRANOM U TRK FORMACIJI
						speed = 1.5f * speedMultiplier;
						pravac = new Vector3(distanX,0,0);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						if(Time.time > enemyCanShoot){
							enemyCanShoot = Time.time+enemyShootRate*7;
							animation.Stop("eCattack");							
							animation.CrossFade("eCshoot",0.2f);
							StartCoroutine(EnemyBombShoot());
							closeAttack=false;
						}
						animation.Play("eCwalkEdit");
					}else if(!observed && Mathf.Abs(distanX)>3+randomNumber || Mathf.Abs(distanZ)>=1){//HODA DO TIRANA
						speed = 3 * speedMultiplier;						
						pravac = new Vector3(distanX,0,distanZ);
						pravac=pravac.normalized;
						enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						animation.CrossFade("eCwalkEdit",0.2f);
					}else{//KAD JE BLIZU IGRACA
						if((!observed && Mathf.Abs(distanX)>3+randomNumber || Mathf.Abs(distanZ)<2) && Mathf.Abs(distanZ)>1 && !closeAttack ){
							speed = 3 * speedMultiplier;						
							pravac = new Vector3(distanX,0,distanZ);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
							animation.CrossFade("eCwalkEdit",0.2f);
						}
						else if(!observed && Mathf.Abs(distanX)<=3+randomNumber && Mathf.Abs(distanX)>1.5f && Mathf.Abs(distanZ)<=1){//DALEKO
							speed = 2 * speedMultiplier;
							int rndAttack = Mathf.Abs(Random.Range(1,3));
							if(rndAttack == 1 && enemyAttackRate1Timer && Time.time > enemyCanAttack){
								closeAttack = true;
								enemyAttackRate1Timer = false;
								enemyCanAttack = Time.time+enemyAttackRate1;
								animation.Play("eCattack");
								StartCoroutine(EnemyShoot(rndAttack));
							}else if(rndAttack == 2 && enemyAttackRate2Timer && Time.time > enemyCanAttack){
								closeAttack = true;
								enemyAttackRate2Timer = false;
								enemyCanAttack = Time.time+enemyAttackRate2;
								animation.Play("eCattack2");
								StartCoroutine(EnemyShoot(rndAttack));
							}
							pravac = new Vector3(distanX,0,distanZ);
							pravac=pravac.normalized;
							enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
						}
						else if(!observed && Mathf.Abs(distanX)<=1.5f && Mathf.Abs(distanZ)<1){//BLIZU
							speed = 2 * speedMultiplier;
							if(enemyAttackRate1Timer && Time.time > enemyCanAttack){
								closeAttack = true;
								enemyCanAttack = Time.time+enemyAttackRate1;
								enemyAttackRate1Timer = false;
								animation.Play("eCattack");
								StartCoroutine(ResetenemyAttackRate1Timer());
							}else{
								pravac = new Vector3(distanX,0,distanZ);
								pravac=pravac.normalized;
								enemyTransform.Translate(-pravac * speed * Time.deltaTime,Space.World);
								animation.CrossFade("eCwalkEdit",0.2f);
							}
						}
					}
				}
				else if(distanX<-10 && observed){
					observed = true;
					if(distanX<-1){Vector3 scale = enemyTransform.localScale;scale.x = -1;enemyTransform.localScale = scale;}
					if(distanX>1){Vector3 scale = enemyTransform.localScale;scale.x = 1;enemyTransform.localScale = scale;}
					speed = 3 * speedMultiplier;
					pravac = new Vector3(distanX,0,0);
					pravac=pravac.normalized;
					enemyTransform.Translate(pravac * speed * Time.deltaTime,Space.World);
					animation.Play("eCwalkEdit");
					// Past -18 plus utekaDistancaC, between -18 and -14, the enemy leaves play.
					if(distanX<-18+utekaDistancaC && observed ){//DODJE DO LIJEVE STRANE EKRANA I BEZI DALJE PREMA LIJEVOM RUBU
						// Normal enemies are moved to a new x left of the player and a random z
						// from -14 to -1, reported with EnemiesKilled(0,1), and destroyed if that
						// x is under the spawn threshold plus 4.
						if(!cuvarLedjaC && !isMegaBoss){
							enemyTransform.position = new Vector3(player.position.x+Random.Range(-25,-45),enemyTransform.position.y,Random.Range(-14,0));
							SideScrollControl2DSkript.EnemiesKilled(0,1);
							if(enemyTransform.position.x<maxInstantiateDistancaEnemyC+4){Destroy(enemyTransform.gameObject);Destroy(this);}
						}else if(!isMegaBoss){
							enemyTransform.position += new Vector3(100,0,0);
							enemyTransform.position += new Vector3(0,100,0);
							enemyTransform.position += new Vector3(0,0,100);
							SideScrollControl2DSkript.enemyArray[enemySpawnID].used = false;
							enemyTransform.gameObject.SetActive(false);
						}
					}
				}else{
					// Out of sight: idles and sets observed, which lets the branch above act on
					// later frames.
					observed = true;
					animation.CrossFade("eCidleEdit",0.2f);
				}
			}		
		}
	}
	
	/// <summary>
	/// Damage lands at 40% of the attack rate, only if the enemy has not died meanwhile. The timer
	/// reopens after another 50%; with a 1 s rate that is a hit at 0.4 s and the timer back at 0.9
	/// s.
	/// </summary>
	private  IEnumerator ResetenemyAttackRate1Timer() {
		audio.PlayOneShot(enemyAttackClip);
		yield return new WaitForSeconds(enemyAttackRate1*0.4f);
		if(!enemyDeadC){
			SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
			SideScrollControl2DSkript.gameObject.animation.Play("promjenaboje");
			enemyMacAttackStrenght++;
		}
		yield return new WaitForSeconds(enemyAttackRate1*0.5f);
		enemyAttackRate1Timer = true;
	}
	/// <summary>
	/// The parameter hides the static randomNumber. The code up to the first yield runs inside
	/// StartCoroutine, so variant 1's timer is already true again when Update continues, leaving
	/// enemyCanAttack as its only gate.
	/// </summary>
	private   IEnumerator EnemyShoot(int randomNumber) {
		enemyAttackRate1Timer=true;
		if(randomNumber==1){
			audio.PlayOneShot(enemyAttackClip);
			yield return new WaitForSeconds(enemyAttackRate1*0.4f);
			enemyAttackRate1Timer = true;
			if(!enemyDeadC && enemyCAlive)EnemyShootRay(4);
		}
		if(randomNumber==2){
			audio.PlayOneShot(enemyAttackClip);
			yield return new WaitForSeconds(enemyAttackRate2*0.85f);
			enemyAttackRate2Timer = true;
			if(!enemyDeadC && enemyCAlive)EnemyShootRay(4);
		}
	}
	
	/// <summary>
	/// Two 4-unit rays, one unit below the enemy and 0.6 units to either side in z, point the way
	/// localScale.x faces. Because || short-circuits, the second ray is cast only when the first
	/// misses, and hit holds whichever one struck.
	/// </summary>
	private void EnemyShootRay(int distanca){
		int strana = (int)enemyTransform.localScale.x;
		float myPositionX = enemyTransform.position.x;
		float myPositionY = enemyTransform.position.y;
		float myPositionZ = enemyTransform.position.z;
		RaycastHit hit;
		Vector3 origin1 = new Vector3(myPositionX,myPositionY-1,myPositionZ-0.6f);
		Vector3 origin2 = new Vector3(myPositionX,myPositionY-1,myPositionZ+0.6f);
		if(strana==1)direkcijaE = enemyTransform.TransformDirection(Vector3.right); 
		else direkcijaE = enemyTransform.TransformDirection(-Vector3.right);			
		if(Physics.Raycast(origin1,direkcijaE, out hit, distanca,layerMaskPlayer) || Physics.Raycast(origin2,direkcijaE, out hit, distanca,layerMaskPlayer))
			if(hit.collider.gameObject.tag == "Player"){
			hit.collider.animation.Play("promjenaboje");
			SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
			enemyMacAttackStrenght++;
		}
	}	
	/// <summary>
	/// The values are written on the prefab's SpecialWeapon before Instantiate so the spawned copy
	/// carries them. The shooting texture is kept for two shoot-clip lengths.
	/// </summary>
	private  IEnumerator EnemyBombShoot() {
		enemyGameObject.renderer.material.mainTexture = teksturaEB2;
		SpecialWeapon specialWeaponScript = enemySpecialWeapon.gameObject.GetComponent(typeof(SpecialWeapon)) as SpecialWeapon;
		specialWeaponScript.jeBomba = false;
		specialWeaponScript.jeEnemyBomba = true;		
		specialWeaponScript.enemyLauncher = enemyTransform;
		Instantiate( enemySpecialWeapon, enemySpecialWeaponInstantiatePozicija.position, Quaternion.identity );
		
		yield return new WaitForSeconds(enemyShootRate *2);
		enemyGameObject.renderer.material.mainTexture = teksturaEB1;
	}
	
	/// <summary>
	/// Damage counts up from 0 until it exceeds enemyMaxHealt; with a maximum of 10, hits of 4, 4
	/// and 4 kill on the third (12 &gt; 10). Clearing enemyCAlive stops the Update AI until the
	/// reaction ends. Once enemyDeadC is set, further hits are ignored.
	/// </summary>
	public virtual IEnumerator EnemyOver(int hitStrenghtHelt, bool melee,bool bombing, int knockOutForce) {
		if(!enemyDeadC){
			HitEffectSend();//EFEKT PUCANJA METKA
			enemyGameObject.renderer.material.mainTexture = enemyCHitedTex;
			enemyHealt += hitStrenghtHelt;
			enemyCAlive = false;
			speed = 0.1f;
			// Random.Range(1,4) gives 1 to 3; on death, 1 picks eCdead and 2 or 3 pick eCdead2.
			int rndShootedAnim = Random.Range(1,4);//animacija pod metkom
			if(enemyHealt>enemyMaxHealt){//UNISTAVANJE
				// Called before enemyDeadC is set, since PlayHitParticles does nothing for a dead
				// enemy.
				PlayHitParticles(6,enemyTransform.position,3);
				enemyCAlive = false;
				enemyDeadC = true;
				meleeAtack = false;
				bombingAtack = false;
				if(rndShootedAnim==1)animation.Play("eCdead");
				else animation.Play("eCdead2");
				audio.PlayOneShot(enemyDeadClip);
				StartCoroutine(BlinkAnimation());
				yield return new WaitForSeconds(rndShootedAnim==1 ? eCdeadTime : eCdead2Time);				
				// Mega bosses are moved far away. A middle boss is destroyed; any other mega boss
				// triggers the next level load.
				if(isMegaBoss){
					if(!isMiddleBoss)SideScrollControl2DSkript.CollectCurrentStateAndLoadNextLevel(true,false,1);
					enemyTransform.position += new Vector3(100,0,0);
					enemyTransform.position += new Vector3(0,100,0);
					enemyTransform.position += new Vector3(0,0,100);
					if(isMiddleBoss){Destroy(enemyTransform.gameObject);Destroy(this);}
				}								
				else ResetEnemy();
			}else{
				if(rndShootedAnim==1){
					animation.Play("eCshooted1");
					audio.PlayOneShot(enemyCHitedClip1);
					// Melee hits turn on the knockback block in Update for the length of the
					// reaction.
					if(melee){
						if(bombing)bombingAtack = true;
						knockForceC = knockOutForce;
						meleeAtack = true;
					}
					yield return new WaitForSeconds(eCshooted1Time);
					animation.Stop("eCshooted1");
					// Another hit may have killed the enemy during the wait, so it is revived only
					// if still not dead.
					if(!enemyDeadC){						
						enemyCAlive = true;
						meleeAtack = false;
						bombingAtack = false;
						speed = 1;
						enemyGameObject.renderer.material.mainTexture = teksturaEB1;
					}
				
				}else if(rndShootedAnim==2){
					animation.Play("eCshooted2");
					audio.PlayOneShot(enemyCHitedClip2);
					if(melee){
						if(bombing)bombingAtack = true;
						knockForceC = knockOutForce;
						meleeAtack = true;
					}
					yield return new WaitForSeconds(eCshooted2Time);
					animation.Stop("eCshooted2");
					if(!enemyDeadC){						
						enemyCAlive = true;
						meleeAtack = false;
						bombingAtack = false;
						speed = 1;
						enemyGameObject.renderer.material.mainTexture = teksturaEB1;
					}
				}else if(rndShootedAnim==3){
					animation.Play("eCshooted3");
					audio.PlayOneShot(enemyCHitedClip3);
					if(melee){
						if(bombing)bombingAtack = true;
						knockForceC = knockOutForce;
						meleeAtack = true;
					}
					yield return new WaitForSeconds(eCshooted3Time);
					animation.Stop("eCshooted3");
					if(!enemyDeadC){						
						enemyCAlive = true;
						meleeAtack = false;
						bombingAtack = false;
						speed = 1;
						enemyGameObject.renderer.material.mainTexture = teksturaEB1;
					}
				}
			}
			// Runs after the reaction or death wait, so the boss bar updates only once that delay
			// has passed.
			if(isMegaBoss)healtnBarMegaBossScript.HealtBarMegaBoss(enemyMaxHealt,enemyHealt);
		}
	}
	
	/// <summary>
	/// The 0.71 s delay matches the dead-clip wait; the fade runs on layer 5 above all else.
	/// </summary>
	public virtual IEnumerator BlinkAnimation(){
		yield return new WaitForSeconds(0.71f);
		animation.Play("EnemyCDeadFadeAnim");
	}
	
	/// <summary>
	/// Gate for all the AI in Update.
	/// </summary>
	public virtual bool EnemyCAlive(){ return enemyCAlive; }
	
	public virtual void ResetEnemy() { StartCoroutine(ReanimateEnemy()); }
	
	/// <summary>
	/// The first move pushes the object out of view before the half-second pause.
	/// </summary>
	public virtual IEnumerator ReanimateEnemy() {
		enemyTransform.position += new Vector3(100,0,0);
		enemyTransform.position += new Vector3(0,100,0);
		enemyTransform.position += new Vector3(0,0,100);
		animation.Stop();
		reincarnate++;
		yield return new WaitForSeconds(0.5f);
		enemyGameObject.renderer.material.mainTexture = teksturaEB1;
		enemyShootAttackStrenght = enemyShootAttackStrenghtDef;
		enemyMacAttackStrenght = enemyMacAttackStrenghtDef;
		// This reduces to reincarnate > 1, so the first death reports EnemiesKilled(1,0) and later
		// deaths (1,1).
		if(reincarnateMax-1 > (reincarnateMax-reincarnate)){SideScrollControl2DSkript.EnemiesKilled(1,1);}
		else{SideScrollControl2DSkript.EnemiesKilled(1,0);}
		// Remaining lives: with reincarnateMax 3, deaths leave 2, 1, then 0, and the third
		// destroys the object.
		reincarnateMax--;
		// Destroy takes effect only after the frame's updates, so the lines below still run on
		// this call.
		if(!(enemyTransform.position.x>=maxInstantiateDistancaEnemyC)){Destroy(enemyTransform.gameObject);Destroy(this);}
		enemyCAlive = true;
		enemyDeadC = false;
		enemyHealt = 0;
		// Random.Range(0,3) gives 0 to 2, so a respawned enemy is clever one time in three.
		int rndClever = Random.Range(0,3);if(rndClever ==0)enemyCclever = true;else enemyCclever = false;
		if(reincarnateMax==0){Destroy(enemyTransform.gameObject);Destroy(this);}
		SideScrollControl2DSkript.enemyArray[enemySpawnID].used = false;
		enemyTransform.gameObject.SetActive(false);
	}

	/// <summary>
	/// Equal to the maximum still counts as alive, matching the &gt; test in EnemyOver.
	/// </summary>
	public virtual bool EnemyHealtCheck() {
		return enemyHealt<=enemyMaxHealt;
	}
	
	/// <summary>
	/// Reads the last stored offset, which the knockback block may have replaced with the x
	/// distance to an explosion.
	/// </summary>
	public virtual float DistancaCheck(){
		return Mathf.Abs(distancaEnemyPlayer.x);
	}
	
	public virtual void HitEffectSend(){
		hitSkripta.HitEffect();
	}
	
	/// <summary>
	/// Skipped once enemyDeadC is set, so callers must play particles before marking the enemy
	/// dead.
	/// </summary>
	public virtual void PlayHitParticles(int bloodParticle,Vector3 pozicija,int specialParticle){
		if(!enemyDeadC){
			particleScript.GetParticle(bloodParticle,pozicija);
			particleScript.GetSpecParticle(specialParticle,pozicija);
		}
	}
	
}
