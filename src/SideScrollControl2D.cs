/*
 * Holds the state of a Unity side-scrolling player controller. It covers enemy spawn and wave
 * timers, the touch pads for moving, jumping, shooting, actions and the pause menu, plus movement
 * speeds, weapon strength and reach, audio clips, score and health counters, and the prefabs and
 * helper scripts it works with. The RequireComponent attribute makes Unity add a
 * CharacterController to any GameObject this component is placed on. Almost everything here is a
 * field declaration, and most fields are public, so their values can be set in the Inspector.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using System;

// REQUIRED COMPONENTS
[System.Serializable]
[RequireComponent(typeof(CharacterController))]

// class starts here
public partial class SideScrollControl2D : MonoBehaviour
{
    /// <summary>
    /// The array and its separate length count are independent fields, so nothing here keeps
    /// enemyArrayLength equal to enemyArray.Length.
    /// </summary>
    public Enemy[] enemyArray;
	public int enemyArrayLength;
	private float spawnTime;
    private float canSpawnTime;
    /// <summary>
    /// The spawn interval bounds default to 3 and 4, a window one unit wide. Because they are
    /// private, the Inspector cannot change them.
    /// </summary>
    private float minSpawnTime = 3f;
    private float maxSpawnTime = 4f;

    private float waveSpawnTime;
    /// <summary>
    /// The wave timer threshold starts at 10. That is well above the single-spawn bounds of 3 to 4.
    /// </summary>
    private float canWaveSpawnTime = 10;
    private float waveSpawnTimeMultuplier;
	public int totalNmbOfSpawnEnemies;
	private int canSpawnCounter;
	private int totalSpawnEnemiesPool;
	/// <summary>
	/// This starts at -1, which is never a valid array index, so before any assignment it cannot
	/// match an index of enemyArray.
	/// </summary>
	private int lastSpawnEnemy = -1;	
	
    public Transform moveTouchPad;
    public GameObject jumpPad;
    public Joystick3Djs jumptouchPad;
    public GameObject shootPad;
    public Joystick3Djs shoottouchPad;
    /// <summary>
    /// Shooting starts enabled, like canAction, canJump and canPause below.
    /// </summary>
    bool canShoot = true;
    public GameObject actionPad;
    public Joystick3Djs actiontouchPad;
    bool canAction = true;

    /// <summary>
    /// For public serialized fields, values saved in the Inspector replace these initializers. So
    /// 3, 3, 8, 16 and 0.25 only apply until a scene stores its own values.
    /// </summary>
    public float forwardSpeed = 3;
    public float backwardSpeed = 3;
    public float goredoleSpeed = 8;
    public float jumpSpeed = 16;
    public float inAirMultiplier = 0.25f;

	public bool isMacAttacking, isSpecialAttacking, isJumping;
	
    /// <summary>
    /// The attribute guarantees a CharacterController exists on the same GameObject, but this field
    /// is not assigned here.
    /// </summary>
    CharacterController character;
    Vector3 velocity = Vector3.zero;
    bool canJump = true;
    
	public GameObject[] arEnemyGameObject;
	public int arEnemyGameObjectLength;
	public GameScript gameScript;
	public NaturalOrientation naturalOrientation;
    AnimationState shot;
    public GameObject muzzlePrefab;
    public Transform muzzleInstantiatePozicija;
    public MuzzleAnimationScript muzzleSkripta;
    public MacTrailEffect macSkripta;
    public HealthBar healtSkripta;
    public DistanceBar distancaSkripta;
    public HitEffectPlayer hitEffectSkripta;
    public Transform prefabSpecialWeapon;
    public Transform prefabSpecialWeaponInstantiatePozicija;
    public CameraDump cameraSkripta;
    public AudioSource guiCameraPlayerAudioSource;
    
    public GameObject igrac;
    
    public Texture tekstureShoot, tekstureMelee, tekstureSpecial;
    
    int shootStrenght;
    int meleeStrenght;
    int specialStrenght;
    
    int shootBum;
    int meleeBum;
    int specialBum;
    
    int shootLongBum;
    int shootShortDistanceStrenght;
    
    int meleeWeaponDistance;
    float meleeWeaponDistanceZ;
    int shootWeaponDistance;
    float shootWeaponDistanceZ;
    
	public AudioClip playerShootClip;
	public AudioClip playerAttackClip;
	public AudioClip playerDeadClip;
	public AudioClip playerSpecialClip;
	public AudioClip enemyHitClip1, enemyHitClip2, enemyHitClip3;
	public AudioClip playerHitedClip1, playerHitedClip2, playerHitedClip3;
	public AudioClip playerPickUpCoin, playerPickUpAmmo, playerPickUpLife, playerPickUpCourage, playerPickUpHealt;
	public AudioClip wolfIntro;
    public AudioClip wimpAudio, congratulationAudio, deadAudio;
	
    public Transform myRayTransform;
	int distanca = 10;
	Vector3 direkcija;
	/// <summary>
	/// Read as a Unity layer mask, 1024 is 1 &lt;&lt; 10, so only layer 10 is selected.
	/// </summary>
	int layerMaskEnemy = 1024;
	/// <summary>
	/// Both origins start at Vector3.zero. Being public, they are serialized and can be overridden
	/// per scene.
	/// </summary>
	public Vector3 origin1 = Vector3.zero;
	public Vector3 origin2 = Vector3.zero;
	
	float macAttackTime;
	float shootAttackTime;
	float specialTime;

	float canAttackTime;
	float canShootTime;
	float canSpecialTime;
	
	float shooted1Time;
	float shooted2Time;
	float shooted3Time;

	public GameObject textScore;
	public TextMesh textScoreMesh;
    public Transform textScoreRightPrefab;
    public GameObject textScoreRight;
    public TextMesh textScoreRightMesh;
    public bool textBoolean;

    /// <summary>
    /// These private ints have no initializers, so they start at 0.
    /// </summary>
    int score, gold, ammoNumber, specialAmmoNumber;
	public int playerHealt;
	int playerHealtMAX;
	int enemiesTotal, enemiesKilled;
	int brojPogodaka, brojPromasaja;
	float accuracy;
	
	public float courage;
	public int extraKrhotinaCourage;
	
	public CourageScript courageScript;
	
	int samoJednomMeZovi;
	
	public Transform fadePrefab;
	public FadeInFadeOut fadePrefabScript;
	
	public bool iPhoneControle;
	
	public Transform lifeGainedPrefab;
	
	//pauza
	bool pausMenu;
	GameObject pauseMenuObject;
	GameObject pausePad;
	Joystick3Djs pausetouchPad;
	/// <summary>
	/// Pausing starts enabled, while canMainMenu and canContinue below default to false.
	/// </summary>
	bool canPause = true;
	
	float canPauseTime;
	
	GameObject mainMenuPad;
	Joystick3Djs mainMenutouchPad;
	bool canMainMenu;
	
	float padMainMenuTime;
	
	GameObject continuePad;
	Joystick3Djs continuetouchPad;
	bool canContinue;
	
	float padContinueTime;
	
	FilmStripScript filmStrip;
	
	public MeshRenderer playerShadow;
	
	public EnemiesSpecialKrhotine[] enemiesSpecialKrhotineArray;
	
	public int currentLevel;
	
    public Timer timerScript;
    bool shootgun, autoShoot, meleeknock;
    public int currentStage;
    /// <summary>
    /// The spawn distance range is public and can be set in the Inspector.
    /// </summary>
    public int minInstantiateDist;
    public int maxInstantiateDist;
    /// <summary>
    /// The end-of-level distance is private, so unlike the range above it stays at 25 unless the
    /// code changes it.
    /// </summary>
    int endLevelInstantiateDist = 25;
    
    public Transform shineExpPrefab;
    public Transform shineExpPrefabLarge;
    public bool shineLarge;
    public Transform eaglePrefab;
    
    public Transform arrowPrefab, arrow, arrowInstantiatePozicija;
    public ArrowScript arrowSkripta;
    public Transform parentArrowObject;
    bool crossbow;
    
    public bool specialFlakes;
    public bool specialFlakesMagic2;
    int specialFlakesWeaponDistanceX;
    float specialFlakesWeaponDistanceZ;
    
    
    /// <summary>
    /// The three knock values, like the strength and bum ints above, have no initializers and so
    /// start at 0.
    /// </summary>
    int meleeKnock, shootKnock, specialKnock;
    
    public Transform fart, fartInstantiatePosition;
    public bool isFart, isBurp;
    
    public void OnLevelWasLoaded()
    {
    }
    
    
}
