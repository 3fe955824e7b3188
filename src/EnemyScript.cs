/*
 * Drives one enemy in a side-scrolling level that walks, shoots and melees toward the tagged
 * Player and reacts to hits. Awake caches scene references and sets clip wrap modes and layers.
 * Update then moves the enemy each frame from its X/Z offset to the player, in one of two modes
 * picked by enemyAclever, unless a knockback (meleeAtack) is sliding it away. Attacks cast rays or
 * use timed coroutines that lower player health through SideScrollControl2D. EnemyOver applies
 * damage and plays hit or death reactions. Dead regular enemies go to ReanimateEnemy, which frees
 * their spawn slot and deactivates them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnemyScript : MonoBehaviour {
	
	public Transform player;
	public GameObject playerGameObject;
	
	public Transform enemyTransform;
	public GameObject enemyAGameObject;
	
	/// <summary>
	/// Movement direction, rebuilt and normalized before every Translate so speed alone sets
	/// distance per second.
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
	/// Player position minus enemy position; during knockback only X is filled, measured from the
	/// player or from explosionPosition.
	/// </summary>
	private Vector3	distancaEnemyPlayer = Vector3.zero;
	public Texture enemyMainTex;
	public Texture enemyHitedTex;
	
	public int enemyHealt;
	public int enemyMaxHealt;
	public bool enemyAlive = true;
	public bool enemyDead;
	
	private int reincarnate;
	public int reincarnateMax;
	
	private int distanca = 10;
	
	private Vector3 direkcijaE;
	public Vector3 origin1 = Vector3.zero;
	public Vector3 origin2 = Vector3.zero;
	
	/// <summary>
	/// As a bitmask 2048 is 1 &lt;&lt; 11, so the ray casts only see colliders on layer 11.
	/// </summary>
	private int layerMaskPlayer = 2048;
	
	/// <summary>
	/// Time.time after which the next melee attack may start; enemyCanShoot plays the same role for
	/// gun shots.
	/// </summary>
	private float enemyCanAttack;
	private float enemyAttackRate1;
	private float enemyAttackRate2;
	private float enemyIdleWait;
	
	/// <summary>
	/// Starts false, so attack 1 in the standard melee branch waits until EnemyShoot or
	/// ResetenemyAttackRate1Timer has set it.
	/// </summary>
	private bool enemyAttackRate1Timer;
	private bool enemyAttackRate2Timer = true;
	
	private float enemyCanShoot;
	private float enemyShootRate;
	
	public int enemyShootAttackStrenght;
	public int enemyMacAttackStrenght;
	
	/// <summary>
	/// Base strengths taken in Start; every landed hit adds 1 to the live values, and
	/// ReanimateEnemy restores these.
	/// </summary>
	private int enemyShootAttackStrenghtDef;
	private int enemyMacAttackStrenghtDef;
	
	private int randomAttack;
	
	/// <summary>
	/// Set once in Awake to 0 or 1 and added to nearly every distance threshold, so enemies differ
	/// by one unit in their ranges.
	/// </summary>
	private int randomNumber;
	public bool previseBlizu;
	
	public SideScrollControl2D SideScrollControl2DSkript;
	public MuzzleAnimationScript muzzleSkripta;
	public HitEffectPlayer hitSkripta;
	
	public int prefabKrhotinaSpecialNmb;
	
	public AudioClip enemyShootClip;
	public AudioClip enemyAttackClip;
	public AudioClip enemyDeadClip;
	
	public AudioClip enemyHitedClip;
	public AudioClip enemyHitedClip2;
	
	public AnimationState eAidle;
	public AnimationState eAwalk;
	public AnimationState eAshoot;
	public AnimationState eAshooted1;
	public AnimationState eAshooted2;
	public AnimationState eAattack;
	public AnimationState eAattack2;
	
	private float eAshooted1Time;
	private float eAshooted2Time;
	private float eAdeadTime;
	private float eAdead2Time;
	
	public bool cuvarLedja;
	public bool enemyAclever;
	/// <summary>
	/// 0 to 4, added to -18 in Update to pick how far the player may get behind before the enemy is
	/// relocated.
	/// </summary>
	private int utekaDistancaA;
	private int maxZplus;
	/// <summary>
	/// With maxZplus left at 0, close approach in clever mode is allowed only while the enemy's Z
	/// stays within -15 to 0.
	/// </summary>
	private int maxZminus = -15;
	
	public bool meleeAtack = false;
	public bool bombingAtack = false;
	
	public float explosionPosition;
	
	/// <summary>
	/// X position below which a relocated or reanimated enemy is destroyed instead of reused.
	/// </summary>
	public int maxInstantiateDistancaEnemyA;
	/// <summary>
	/// Index of this enemy's slot in SideScrollControl2DSkript.enemyArray; the slot is marked
	/// unused when the enemy is parked.
	/// </summary>
	public int enemySpawnID;
	
	private ParticlePoolScript particleScript;
	
	public int knockForce;
	public float knockMultiplier;
	
public void  Awake (){
	// Needs objects named ParticlePool and GlavniCharacter and one tagged Player in the scene;
	// Awake fails on a missing one.
	particleScript = GameObject.Find("ParticlePool").GetComponent(typeof(ParticlePoolScript)) as ParticlePoolScript;
	
	if(isMegaBoss){
	healtnBarMegaBossScript = GetComponentInChildren(typeof(HealthBarMegaBoss)) as HealthBarMegaBoss;
	}
		
	playerGameObject = GameObject.FindWithTag("Player");
	player = playerGameObject.GetComponent(typeof(Transform)) as Transform;	
	
	enemyTransform = transform;
	
	
	// The hit texture swap in EnemyOver and ReanimateEnemy is applied to this child's renderer.
	Transform child = enemyTransform.Find("desna ruka.1");
	enemyAGameObject = child.gameObject;
	
	enemyAlive = true;
	enemyDead = false;
	
	// Clip lengths are reused as timers: attack cooldowns, the shoot cooldown and the hit-reaction
	// waits.
	enemyAttackRate1 = animation["eAattack"].length;
	enemyAttackRate2 = animation["eAattack2"].length;
	enemyIdleWait = animation["eAidleEdit"].length;
	// Hit reactions wait 1.5 times their clip, e.g. a 0.4 s clip keeps the enemy stunned 0.6 s.
	eAshooted1Time = animation["eAshooted1"].length * 1.5f;
	eAshooted2Time = animation["eAshooted2"].length * 1.5f;
	// eAdead and eAdead2 play at speed 1.4 (set below). A clip therefore ends at 1/1.4 ≈ 0.714 of
	// its length, so 0.71 waits about until it finishes. With a 2 s clip: 2 × 0.71 = 1.42 s wait.
	eAdeadTime = animation["eAdead"].length * 0.71f;
	eAdead2Time = animation["eAdead2"].length * 0.71f;
	
	animation["eAdead"].speed = 1.4f;
	animation["eAdead2"].speed = 1.4f;
	enemyShootRate = animation["eAshoot"].length;
	
	animation["eAidleEdit"].wrapMode = WrapMode.Loop;
	animation["eAwalkEdit"].wrapMode = WrapMode.Loop;	
	animation["eAshoot"].wrapMode = WrapMode.Once;
	animation["eAshooted1"].wrapMode = WrapMode.Once;
	animation["eAshooted2"].wrapMode = WrapMode.Once;
	animation["eAdead"].wrapMode = WrapMode.Once;
	animation["eAdead2"].wrapMode = WrapMode.Once;
	
	animation["eAattack"].wrapMode = WrapMode.Loop;
	animation["eAattack2"].wrapMode = WrapMode.Loop;
	
	animation["EnemyPromjenaboje"].wrapMode = WrapMode.Once;
	animation["EnemyDeadFadeAnim"].wrapMode = WrapMode.Once;
	
	// Higher layers override lower ones, so idle and walk (-3) sit under attacks (-2), shots and
	// deaths (-1), hit reactions (1, 2), the colour flash (3) and the fade (5).
	animation["eAidleEdit"].layer = -3;
	animation["eAwalkEdit"].layer = -3;
	
	// Keeps idle and walk at the same normalized time so cross-fading between them does not jump.
	animation.SyncLayer(-3);
	
	animation["eAshoot"].layer = -1;
	
	animation["eAshooted2"].layer = 1;
	animation["eAshooted1"].layer = 2;
	animation["eAattack"].layer = -2;
	animation["eAattack2"].layer = -2;
	animation["eAdead"].layer = -1;
	animation["eAdead2"].layer = -1;
	animation["EnemyPromjenaboje"].layer = 3;
	animation["EnemyDeadFadeAnim"].layer = 5;
	
	eAshoot = animation["eAshoot"];
	// Overrides the -1 set above, so the shot plays over walking on layer 1.
	eAshoot.layer = 1;
	
	eAshoot.blendMode = AnimationBlendMode.Blend;
	
	animation["eAshooted2"].blendMode = AnimationBlendMode.Blend;
	animation["eAshooted1"].blendMode = AnimationBlendMode.Blend;
	
	muzzleSkripta = GetComponentInChildren(typeof(MuzzleAnimationScript)) as MuzzleAnimationScript;
	hitSkripta = GetComponentInChildren(typeof(HitEffectPlayer)) as HitEffectPlayer;
	
	SideScrollControl2DSkript = GameObject.Find("GlavniCharacter").GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;

	// Stops any automatically playing clip; Update chooses the first animation.
	animation.Stop();
	
	randomNumber = Random.Range(0, 2);
	utekaDistancaA = Random.Range(0, 5);
	

}

public void  Start (){
	enemyShootAttackStrenghtDef = enemyShootAttackStrenght;
	enemyMacAttackStrenghtDef = enemyMacAttackStrenght;
	
		if(isMegaBoss == false)
		{
		// Knockback speed scales with speedMultiplier: full for regular enemies, half for a middle
		// boss, 0.3 for a mega boss. E.g. knockForce 5 with multiplier 2 gives 10, 5 or 3 units
		// per second.
		knockMultiplier = speedMultiplier;
		}
		if(isMegaBoss == true)
		{
			if(isMiddleBoss == true)
			{
			knockMultiplier = speedMultiplier * 0.5f;
			}else{
			knockMultiplier = speedMultiplier * 0.3f;
			}
		}

}

public void  Update (){
	
	// Knockback takes priority and runs even while enemyAlive is false during a hit reaction.
	if(meleeAtack == true)
	{	
		if(bombingAtack == true)
		{		
		distancaEnemyPlayer = new Vector3((explosionPosition - enemyTransform.position.x),0,0);
		}
		if(bombingAtack == false)
		{	
		distancaEnemyPlayer = new Vector3((player.position.x - enemyTransform.position.x),0,0);	
		}
		
		speed  = knockForce * knockMultiplier;
		// Negating the X offset pushes the enemy away along X only. E.g. player at x 10, enemy at
		// x 7: offset 3, direction -1, so the enemy slides left.
		pravac = new Vector3(-distancaEnemyPlayer.x,0,0);
		pravac = pravac.normalized;
		enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);	
	}
	
	else if(EnemyAlive ())
	{
	var playerDistancaX = player.position.x;
	var playerDistancaY = player.position.y;
	var playerDistancaZ = player.position.z;
	
	var enemyDistancaX = enemyTransform.position.x;
	var enemyDistancaY = enemyTransform.position.y;
	var enemyDistancaZ = enemyTransform.position.z;
	
	distancaEnemyPlayer = new Vector3(playerDistancaX - enemyDistancaX, playerDistancaY - enemyDistancaY, playerDistancaZ - enemyDistancaZ);
	
	var UDistancaX = distancaEnemyPlayer.x;
	var UDistancaZ = distancaEnemyPlayer.z;
	
	// Clever mode keeps the enemy facing right and works the player from the side. Once the player
	// is more than 5.3 - randomNumber to its left, it drops to the plain mode.
	if(enemyAclever == true)
	{
	if(UDistancaX < -5.3f + randomNumber)
	{
	observed = true;
	enemyAclever = false;	
	}else{
	if(UDistancaX < sightDistance)
	{
	observed = false;

	enemyTransform.localScale = new Vector3(1,1,1);
	
	// Player 4 to 9 units ahead (plus randomNumber): approach with damped Z and fire once Z is
	// within 2 + randomNumber and the cooldown has passed.
	if(observed == false && UDistancaX > 4 + randomNumber && UDistancaX < 9 + randomNumber){		

			if(UDistancaZ > 0 + randomNumber)
			{	
		
			speed = 2 * speedMultiplier;
			pravac = new Vector3 (UDistancaX,0,UDistancaZ * 0.4f);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
		
			if(Mathf.Abs(UDistancaZ) <= 2 + randomNumber && enemyCanShoot < Time.time) {
			// The cooldown is two shoot-clip lengths, e.g. a 0.5 s clip allows one shot per
			// second.
			enemyCanShoot = Time.time + enemyShootRate * 2;
			animation.Stop("eAattack");
			animation.CrossFade("eAshoot", 0.1f);
			EnemyGunShoot ();
			}
		
			}
		
			if(UDistancaZ <= 0 + randomNumber)
			{
			speed = 2 * speedMultiplier;
			// Halving X makes the approach lean more toward lining up on Z.
			pravac = new Vector3(UDistancaX * 0.5f,0,UDistancaZ * 0.4f);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
			
			if(Mathf.Abs(UDistancaZ) <= 2 + randomNumber && enemyCanShoot < Time.time) {
			enemyCanShoot = Time.time + enemyShootRate * 2;
			animation.Stop("eAattack");
			animation.CrossFade("eAshoot", 0.1f);
			EnemyGunShoot ();
		
			}
			}
		
			// Walk is cross-faded after the shot; walk is on layer -3 and the shot on layer 1, so
			// the shot still shows over it.
			animation.CrossFade("eAwalkEdit", 0.1f);
	}else if(observed == false && UDistancaX > 3 + randomNumber && Mathf.Abs(UDistancaZ) <= 3 + randomNumber && Mathf.Abs(UDistancaZ) > 0 + randomNumber){
			
			speed = 3 * speedMultiplier;
			pravac = new Vector3(UDistancaX,0,UDistancaZ);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
			animation.CrossFade("eAwalkEdit", 0.1f);
	
	}else if(observed == false && UDistancaX <= 3 + randomNumber && UDistancaX > 0 + randomNumber){
		// Leaving the allowed Z band ends clever mode for good until EnemyOver or ReanimateEnemy
		// sets it again.
		if(enemyTransform.position.z > maxZplus || enemyTransform.position.z < maxZminus)
		{	
		observed = true;
		enemyAclever = false;
		}
		else
		{
		if(Mathf.Abs(UDistancaZ) <= 1 + randomNumber)
		{
		
		speed = 4 * speedMultiplier;
		// The Z part is the negated, tripled Z offset, so near the player's line the enemy veers
		// away on Z while it keeps closing on X.
		pravac = new Vector3(UDistancaX,0,-(UDistancaZ * 3));
		pravac = pravac.normalized;
		enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
		animation.CrossFade("eAwalkEdit", 0.1f);
	
		}else if(Mathf.Abs(UDistancaZ) > 1 + randomNumber && UDistancaZ <3 + randomNumber){
			
			speed = 4 * speedMultiplier;
			pravac = new Vector3(UDistancaX,0,-UDistancaZ * 0.3f);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
			animation.CrossFade("eAwalkEdit", 0.1f);
			
		}else{
			speed = 4 * speedMultiplier;
			pravac = new Vector3(UDistancaX,0,0);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
			animation.CrossFade("eAwalkEdit", 0.1f);	
			}
	}		
	
	}else if(observed == false && UDistancaX > -5.5f + randomNumber)
	{		
		// Both branches move toward +X: for a negative offset the direction is -1, and Translate
		// gets its negation.
		if(UDistancaX > 0)
		{
			speed = 4 * speedMultiplier;
			pravac = new Vector3(UDistancaX,0,0);
			pravac = pravac.normalized;
			enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
			animation.CrossFade("eAwalkEdit", 0.1f);	
		}
		else{
		speed = 4 * speedMultiplier;
		pravac = new Vector3(UDistancaX,0,0);
		pravac = pravac.normalized;
		enemyTransform.Translate( -pravac * speed * Time.deltaTime, Space.World);
		
		animation.CrossFade("eAwalkEdit", 0.1f);	
	}
	}
	}else{
	// Player beyond sightDistance ahead: the enemy stands idle.
	animation.CrossFade("eAidleEdit", 0.1f);
	}
	}}else{ //ENEMYCLEVER=FALSE
	
	if(Mathf.Abs(UDistancaX) < sightDistance)
	{
	observed = false;
	
	// The ±1 dead zone keeps the sprite from flipping back and forth when the player is nearly
	// level on X.
	if(UDistancaX < -1)
	enemyTransform.localScale = new Vector3(-1,1,1);
	
	if(UDistancaX > 1)
	enemyTransform.localScale = new Vector3(1,1,1);
	
	// 5 to 8 units away (plus randomNumber): slow approach with gun fire on cooldown.
	if(observed == false && Mathf.Abs(UDistancaX) > 5 + randomNumber && Mathf.Abs(UDistancaX) < 8 + randomNumber )
	{
			
		speed = 1.5f * speedMultiplier;
		pravac = new Vector3(UDistancaX,0,0);
		pravac = pravac.normalized;
		enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);	
		
		if(enemyCanShoot < Time.time) {
		enemyCanShoot = Time.time + enemyShootRate * 2;
		animation.CrossFade("eAshoot", 0.1f);
		EnemyGunShoot ();
	
		}
		animation.Play("eAwalkEdit");
			
	}else if(observed == false && Mathf.Abs(UDistancaX) > 2.4f + randomNumber || Mathf.Abs(UDistancaZ) > 1 + randomNumber)
	{
	
		// Blocks the random-attack branch below; only a ray hit on the player in EnemyShootRay
		// clears it again.
		previseBlizu = true;
		speed = 3 * speedMultiplier;
		pravac = new Vector3(UDistancaX,0,UDistancaZ);
		pravac = pravac.normalized;
		enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
		animation.CrossFade("eAwalkEdit", 0.2f);
	
	}else if(observed == false && Mathf.Abs(UDistancaX) <= 2.4f + randomNumber && Mathf.Abs(UDistancaX) > 1.5f + randomNumber && Mathf.Abs(UDistancaZ) <= 1 + randomNumber && enemyCanAttack < Time.time && previseBlizu == false)
	{		
		speed = 5 * speedMultiplier;
		// Random.Range with ints excludes the maximum, so this is 1 or 2.
		randomAttack = Mathf.Abs(Random.Range(1,3));
		
		if(randomAttack == 1 && enemyAttackRate1Timer == true)
		{		
		enemyCanAttack = Time.time + enemyAttackRate1;
		animation.CrossFade("eAattack", 0.1f);
		StartCoroutine(EnemyShoot(1)); 
		}else if(randomAttack == 2 && enemyAttackRate2Timer == true){
		enemyCanAttack = Time.time + enemyAttackRate2;
		animation.CrossFade("eAattack2", 0.1f);
		StartCoroutine(EnemyShoot(2)); 
		}
		
		// Idle is cross-faded after the attack; the attack's higher layer keeps it visible.
		animation.CrossFade("eAidleEdit", 0.1f);
	
	}else if(observed == false && Mathf.Abs(UDistancaX) <= 2.4f + randomNumber && Mathf.Abs(UDistancaX) > 1.5f + randomNumber && Mathf.Abs(UDistancaZ) <= 1 + randomNumber && enemyCanAttack < Time.time && previseBlizu == true)
	{
			
		if(Mathf.Abs(UDistancaZ) > 0.5f){
		pravac = new Vector3(0,0,UDistancaZ);
		pravac = pravac.normalized;
		// No speed is set in this branch, so the speed assigned in an earlier frame is used to
		// line up on Z.
		enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
		animation.CrossFade("eAwalkEdit", 0.1f);
		}
				
		// Gated on the attack-2 flag but starts attack 1 once Z is within 0.5.
		if(enemyAttackRate2Timer == true && Mathf.Abs(UDistancaZ) < 0.5f)
		{
	
		enemyCanAttack = Time.time + enemyAttackRate1;
		animation.CrossFade("eAattack", 0.1f);
		StartCoroutine(EnemyShoot(1)); 
		}

	// ENDOF ATTACK IF
	}else if(observed == false && UDistancaX <= 1.5f + randomNumber && Mathf.Abs(UDistancaZ) <= 1f + randomNumber)
	{

			speed = 3.5f * speedMultiplier;
		
			if(Mathf.Abs(UDistancaZ) > 0.5f + randomNumber){
		
			if(enemyCanAttack < Time.time) {
			// A melee started this close goes through ResetenemyAttackRate1Timer, which damages
			// the player directly without a ray, on a doubled cooldown.
			previseBlizu = true;
			enemyCanAttack = Time.time + enemyAttackRate1 * 2;
			animation.CrossFade("eAattack", 0.1f);
			StartCoroutine(ResetenemyAttackRate1Timer()); 
			}
			
			// Translate receives the offset itself, so the enemy moves toward the player. With
			// randomNumber 0 the vector is zero, its normalized form is zero and it stays put.
			pravac = new Vector3(-UDistancaX * randomNumber,0,-UDistancaZ * randomNumber);
			pravac = pravac.normalized;
			enemyTransform.Translate( -pravac * speed * Time.deltaTime, Space.World);
				
			animation.CrossFade("eAwalkEdit", 0.1f);
			
			}else{		
			if(Mathf.Abs(UDistancaX) > 1.1f + randomNumber){				
		
			if(enemyCanAttack < Time.time) {
			previseBlizu = true;
			enemyCanAttack = Time.time + enemyAttackRate1 * 2;
			animation.CrossFade("eAattack", 0.1f);
			StartCoroutine(ResetenemyAttackRate1Timer()); 
			}
			
			}else{

			// Here Translate receives the negated offset, so the enemy backs away; again with no
			// movement when randomNumber is 0.
			pravac = new Vector3(UDistancaX * randomNumber,0,UDistancaZ * randomNumber);
			pravac = pravac.normalized;
			enemyTransform.Translate( -pravac * speed * Time.deltaTime, Space.World);
				
			animation.CrossFade("eAwalkEdit", 0.1f);
			}
		}			
	}	
}else if(UDistancaX < -10 + randomNumber && observed == true){
	
	observed = true;
	
	if(UDistancaX < -1)
	{
	Vector3 scaleLeft = enemyTransform.localScale;
	scaleLeft.x = -1;
	enemyTransform.localScale = scaleLeft;
	}
	
	if(UDistancaX > 1)
	{
	Vector3 scaleRight = enemyTransform.localScale;
	scaleRight.x = 1;
	enemyTransform.localScale = scaleRight;
	}
	
	// Player far behind: follow left at 1× or 2× speedMultiplier depending on randomNumber.
	speed = (1 + randomNumber) * speedMultiplier;
	pravac = new Vector3(UDistancaX,0,0);
	pravac = pravac.normalized;
	enemyTransform.Translate( pravac * speed * Time.deltaTime, Space.World);
	animation.CrossFade("eAwalkEdit", 0.1f);

	// The player is between 14 and 18 units past (by utekaDistancaA). Regular enemies are moved to
	// a new spot, rear guards are parked, and mega bosses keep following.
	if(UDistancaX < -18 + utekaDistancaA && observed == true)
	{
	if(cuvarLedja == false && isMegaBoss == false)
	{
	// Random.Range(-14, 0) with ints gives a Z from -14 to -1.
	enemyTransform.position = new Vector3((player.position.x + Random.Range(-18, -38)), enemyTransform.position.y, Random.Range(-14,0));
	SideScrollControl2DSkript.EnemiesKilled(0, 1);
		
		if(enemyTransform.position.x < maxInstantiateDistancaEnemyA + 4){
	
		// Destroy runs at the end of the frame, so the rest of Update still executes on this
		// enemy.
		Destroy(enemyTransform.gameObject);	
		Destroy(this);
		
		}
	
	}
	
	else if(isMegaBoss == false)
	{
	// Parking 100 units away on every axis takes it out of the scene before the slot is freed for
	// reuse.
	enemyTransform.position += new Vector3(100, 100, 100);
		
	SideScrollControl2DSkript.enemyArray[enemySpawnID].used = false;
	enemyTransform.gameObject.SetActive(false);

	}

	}
	}else{
	// Reached when the player is out of sight and not far enough behind. The speed set here
	// carries into branches that move without setting speed.
	observed = true;
	animation.CrossFade("eAidleEdit", 0.1f);

	speed = 4.5f * speedMultiplier;
	
	}
  }
 }
}
// END OF UPDATE

IEnumerator  ResetenemyAttackRate1Timer (){
	// Damage lands 40% into the attack clip and the attack is re-enabled after the remaining 60%.
	// E.g. a 1 s clip deals damage at 0.4 s and re-enables at 1.0 s.
	yield return new WaitForSeconds(enemyAttackRate1 * 0.4f);
	// Skips damage if the enemy was hit or killed during the wind-up.
	if(enemyDead == false && enemyAlive == true){
	SideScrollControl2DSkript.gameObject.animation.Play("promjenaboje");
	SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
	// Each landed melee hit is one stronger than the last until ReanimateEnemy resets it.
	enemyMacAttackStrenght+=1;
	}
	yield return new WaitForSeconds(enemyAttackRate1 * 0.6f);
	enemyAttackRate1Timer = true;
}

/// <summary>
/// The parameter hides the randomNumber field. 1 strikes at 40% of eAattack and 2 at 85% of
/// eAattack2, both as a 4.5-unit melee ray.
/// </summary>
IEnumerator  EnemyShoot ( int randomNumber  ){	
	enemyAttackRate1Timer = true;
	
	if( randomNumber == 1 ){		
		yield return new WaitForSeconds(enemyAttackRate1 * 0.4f);
		
		enemyAttackRate1Timer = true;
		
		if(enemyDead == false && enemyAlive == true){	
		EnemyShootRay (4.5f, 1);
		audio.PlayOneShot(enemyAttackClip);
		}

		}
		
		if(randomNumber == 2){		
		yield return new WaitForSeconds(enemyAttackRate2 * 0.85f);
		
		if(enemyDead == false && enemyAlive == true){
		EnemyShootRay (4.5f, 1);
		audio.PlayOneShot(enemyAttackClip);
	
		}
	}
}

/// <summary>
/// Casts two rays 1.2 units apart in Z in the facing direction, taken from the sign of
/// localScale.x. macX 0 means a gun shot and uses shoot strength; any other value uses melee
/// strength.
/// </summary>
void EnemyShootRay ( float distanca , int macX  ){

	var directionXplus = (int)enemyTransform.localScale.x;
	var enemyDistancaX = enemyTransform.position.x;
	var enemyDistancaY = enemyTransform.position.y;
	var enemyDistancaZ = enemyTransform.position.z;
	RaycastHit hit = new RaycastHit ();

	if(directionXplus == 1){
	direkcijaE = enemyTransform.TransformDirection(Vector3.right);
	}else{
	direkcijaE = enemyTransform.TransformDirection(-Vector3.right);
	// Negating macX keeps the ray origin on the enemy's back side when it faces left; a gun shot's
	// 0 stays 0.
	macX = -macX;
	}
	
	// For a melee facing right, the origin is 1 unit behind the enemy, so a 4.5 ray reaches 3.5
	// units in front.
	var origin1 = new Vector3(enemyDistancaX - macX, enemyDistancaY, enemyDistancaZ - 0.6f);
	var origin2 = new Vector3(enemyDistancaX - macX, enemyDistancaY, enemyDistancaZ + 0.6f);
	
	// The second ray is cast only if the first misses, so hit always describes the ray that
	// struck.
	if(Physics.Raycast(origin1,direkcijaE, out hit, distanca, layerMaskPlayer) || Physics.Raycast (origin2,direkcijaE, out hit, distanca, layerMaskPlayer))
	{
	if(hit.collider.gameObject.tag == "Player")
	{
	hit.collider.animation.Play("promjenaboje");	
	
	if(macX == 0){	
	SideScrollControl2DSkript.YieldPlayerHealth(enemyShootAttackStrenght);
	enemyShootAttackStrenght +=1;
		
	}else{
	SideScrollControl2DSkript.YieldPlayerHealth(enemyMacAttackStrenght);
	enemyMacAttackStrenght +=1;
	}
	

	// A landed hit clears the too-close flag, re-enabling the random-attack branch in Update.
	previseBlizu = false;
	}else if(distanca == 3)
	{
	previseBlizu = true;
	}
	}
}

public void EnemyGunShoot (){

	// Range 10 with macX 0 casts from the enemy's own X.
	EnemyShootRay (10, 0);
	audio.PlayOneShot(enemyShootClip);
	// The muzzle object is activated before MuzzleSingle runs on it.
	muzzleSkripta.gameObject.SetActive(true);
	muzzleSkripta.MuzzleSingle();

}

/// <summary>
/// Health counts damage upward from 0; death is when it exceeds enemyMaxHealt. E.g. max 10, health
/// 8, hit 3 gives 11 and the enemy dies. Hits on an already dead enemy only refresh the boss bar.
/// </summary>
public IEnumerator  EnemyOver ( int hitStrenghtHelt , bool melee , bool bombing , int knockOutForce  ){

if(enemyDead == false)
{
HitEffectSend();	
enemyAGameObject.renderer.material.mainTexture = enemyHitedTex;
enemyHealt += hitStrenghtHelt;

// Clearing enemyAlive stops Update's AI, so the enemy only moves if knockback is set below.
enemyAlive = false;
speed = 0.1f;

// Picks 1 or 2, choosing both the death clip and the hit-reaction variant.
var rndShootedAnim = UnityEngine.Random.Range(1,3);

	if(enemyHealt > enemyMaxHealt){
	
	// Particles are spawned before enemyDead is set, because SpawnParticles does nothing once it
	// is true.
	SpawnParticles(5, enemyTransform.position, 2);		

	enemyAlive = false;
	enemyDead = true;
	
	// Ends any knockback so the dying body stays put.
	meleeAtack = false;
	bombingAtack = false;
				
	if(rndShootedAnim == 1){
	animation.Play("eAdead");
	}else{
	animation.Play("eAdead2");
	}
	audio.PlayOneShot(enemyDeadClip);
	StartCoroutine(BlinkAnimation());			
		
	yield return new WaitForSeconds(rndShootedAnim == 1 ? eAdeadTime : eAdead2Time);
				
			// A final mega boss triggers the next level; a middle boss is destroyed; regular
			// enemies go back through ReanimateEnemy.
			if(isMegaBoss == true){
			
			if(isMiddleBoss == false){
			SideScrollControl2DSkript.CollectCurrentStateAndLoadNextLevel(true, false, 1);
			}
			
			enemyTransform.position += new Vector3(100, 100, 100);
			
			if(isMiddleBoss == true){
			Destroy(enemyTransform.gameObject);	
			Destroy(this);
			}
			}else{
				
			ResetEnemy ();
			}
	
	}else{
	if(rndShootedAnim == 2)
	{
	animation.Play("eAshooted2");
	audio.PlayOneShot(enemyHitedClip);
		
	// A melee hit starts knockback in Update with this force; a bombing hit pushes away from
	// explosionPosition instead of the player.
	if(melee == true){
	
	if(bombing == true){
	bombingAtack = true;	
	}
	
	knockForce = knockOutForce;
	meleeAtack = true;
	
	}	
		
		
	yield return new WaitForSeconds(eAshooted2Time);
	
	// Another hit may have killed the enemy during the wait, so recovery runs only if it is still
	// not dead.
	if(enemyDead == false){
	// Values 1 to 3, so a third of the recoveries toggle between clever and plain behaviour.
	var rndChangeBehaviour = UnityEngine.Random.Range(1,4);
	enemyAlive = true;
	meleeAtack = false;
	bombingAtack = false;
	speed = 1;
	
	if(rndChangeBehaviour == 2)
	{
		if(enemyAclever == false)
		{	
		enemyAclever = true;
		}else{
		enemyAclever = false;
		}	
	}
	enemyAGameObject.renderer.material.mainTexture = enemyMainTex;
	}

	}else
	{
	if(rndShootedAnim == 1){
	animation.Play("eAshooted1");
	audio.PlayOneShot(enemyHitedClip2);
		
	if(melee == true){
	
	if(bombing == true){
	bombingAtack = true;	
	}
	
	knockForce = knockOutForce;
	meleeAtack = true;
	
	}	
	yield return new WaitForSeconds(eAshooted1Time);
	animation.Stop("eAshooted1");
	
	if(enemyDead == false){
	enemyAlive = true;
	meleeAtack = false;
	bombingAtack = false;
	speed = 1;
	
	enemyAGameObject.renderer.material.mainTexture = enemyMainTex;
	}
	}
	}
	}

// Runs after any waits, so the boss bar shows the health after this hit.
if(isMegaBoss == true){
healtnBarMegaBossScript.HealtBarMegaBoss(enemyMaxHealt, enemyHealt);
}

}
}

public IEnumerator  BlinkAnimation (){

	// Matches the death wait of about 0.71 of a clip length, then fades on the top layer.
	yield return new WaitForSeconds(0.71f);
	animation.Play("EnemyDeadFadeAnim");
}

public bool EnemyAlive (){
	return enemyAlive;
}	

public void ResetEnemy (){
	ReanimateEnemy ();
}

/// <summary>
/// Recycles a dead enemy. It restores texture and strengths, reports the kill, and destroys the
/// enemy when its lives run out or it lies below maxInstantiateDistancaEnemyA. Otherwise it picks a
/// new mode and frees its slot.
/// </summary>
public void ReanimateEnemy (){

	enemyTransform.position += new Vector3(100, 100, 100);
	
	animation.Stop();

	reincarnate +=1;
	
	enemyAGameObject.renderer.material.mainTexture = enemyMainTex;
	
	
	enemyShootAttackStrenght = enemyShootAttackStrenghtDef;
	enemyMacAttackStrenght = enemyMacAttackStrenghtDef;
	
	// Reduces algebraically to reincarnate > 1, so the first reanimation reports (1, 0) and later
	// ones (1, 1).
	if(reincarnateMax - 1 > reincarnateMax  - reincarnate){
	
	SideScrollControl2DSkript.EnemiesKilled(1, 1);	
	}else{
	
	SideScrollControl2DSkript.EnemiesKilled(1, 0);	
	}
	
	// Counts down the remaining lives; e.g. starting at 3, the third death reaches 0 and destroys
	// the enemy below.
	reincarnateMax -=1;
	
	if(enemyTransform.position.x < maxInstantiateDistancaEnemyA){
	
	Destroy(enemyTransform.gameObject);	
	Destroy(this);
	
	}

	enemyAlive = true;
	enemyDead = false;
	enemyHealt = 0;
	

	var rndBehaviour = UnityEngine.Random.Range(0, 2);
	if(rndBehaviour == 0)
	{
	enemyAclever = true;
	}else{
	enemyAclever = false;
	}
	
	if(reincarnateMax == 0){
		Destroy(enemyTransform.gameObject);	
		Destroy(this);
	}

	// Marking the slot unused and deactivating lets the spawner reuse this object; deactivation
	// also halts its Update.
	SideScrollControl2DSkript.enemyArray[enemySpawnID].used = false;
	enemyTransform.gameObject.SetActive(false);

}

/// <summary>
/// True while accumulated damage has not passed the maximum, matching the death test in EnemyOver.
/// </summary>
public bool EnemyHealtCheck (){
	
	return enemyHealt <= enemyMaxHealt;
}

/// <summary>
/// Returns the X gap from the last frame Update or knockback computed it.
/// </summary>
public float DistancaCheck (){
	
	return Mathf.Abs(distancaEnemyPlayer.x);

}

public void HitEffectSend (){
	
	hitSkripta.HitEffect();

}

public void SpawnParticles ( int bloodParticle , Vector3 pozicija , int specialParticle  ){
	// Dead enemies spawn no further particles.
	if(enemyDead == false){
	particleScript.GetParticle(bloodParticle, pozicija);
	particleScript.GetSpecParticle(specialParticle, pozicija);
	
	}
}

}
