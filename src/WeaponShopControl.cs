/*
 * Runs the screen shown between levels: Awake copies saved weapon, score and gold state from
 * GameScript into the 22-slot weaponShopClass array, scores the level, reports leaderboards and
 * achievements, and re-applies upgrades. Update then sends each frame's input to one mode, chosen
 * by the statistics, inAppShopMenu and weaponUpgradeMenu flags. Slots 0-3 and 16-17 are melee, 4-7
 * and 18-19 shooting, 8-11 and 20-21 special, and 12 to 15 are health, ammo, special ammo and
 * speed. WeaponShopActivate hands a slot's stats to GameScript and WeaponShopDeactivate idles the
 * rest of its group. ShopLoadNextLevel and GoBack write the array back, save and leave.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WeaponShopControl : MonoBehaviour {
	
	/// <summary>
	/// Awake replaces this reference with the GameScript on the GameManager object. Every saved
	/// value this screen reads or writes goes through it, so it has to be set before anything else
	/// in Awake runs.
	/// </summary>
	public GameScript gameScript;
	/// <summary>
	/// Working gold balance for this screen. Purchases subtract from it. It reaches
	/// gameScript.gameGold in WeaponShopActivate, UpgradeWeapon and BuyWeapon.
	/// </summary>
	int gold;
	/// <summary>
	/// Still zero when Awake's score formula reads it, because Awake runs once per scene load. The
	/// formula's result is then stored here and in gameScript.gameLevelScore.
	/// </summary>
	int levelScore;
	/// <summary>
	/// Running total for the results text. It is gameScore plus this level's score, or the
	/// unchanged gameScore when resuming or after a death.
	/// </summary>
	int totalScore;
	int levelEnemiesKilled;
	int totalEnemiesKilled;
	int accuracy;
	/// <summary>
	/// Whole seconds, floored from gameLevelTimeBonus. It feeds the score formula, the time
	/// achievements and the results panel.
	/// </summary>
	int timeBonus;
	string timeLevel;
	/// <summary>
	/// Pad textures by index as the code uses them: 0 for a locked slot, 2 and 4 for the slot in
	/// use (slots up to 15 and above 15), and 1 and 3 for an unlocked slot not in use. Several
	/// loops find the slot in use by comparing against 2 and 4, so a pad's texture and its
	/// weaponUsed flag have to change together.
	/// </summary>
	public Texture[] weaponShopTexture;
	/// <summary>
	/// Holds 22 entries, one per shop slot. Loops run from 0 to 21, and the slot index alone
	/// decides the group: melee, shooting, special, or one of the consumables 12 to 15.
	/// </summary>
	public WeaponShopClass[] weaponShopClass;
	
	//weapon pads
	//health
	public Joystick3Djs healtPad13;
	public bool canhealtPad13=false;
	public float canhealtPad13Time;
	public int healtPad13Price=250;
	bool healtPad13Locked;
	bool healtPad13Used;
	bool healtPad13Buyed;
	public Joystick3Djs healtPad14;
	//ammo
	public Joystick3Djs ammoPad15;
	public bool canammoPad15=false;
	public int ammoPad15Price=250;
	bool ammoPad15Locked;
	bool ammoPad15Used;
	bool ammoPad15Buyed;
	public Joystick3Djs ammoPad16;
	//forward backward
	public Joystick3Djs forwardPad;
	public bool canforwardPad=false;
	public Joystick3Djs backwardPad;
	public bool canbackwardPad=false;
	public Joystick3Djs touchToContinuePad;
	public bool cantouchToContinuePad=false;
	/// <summary>
	/// True while the results panel is up; Update then handles only its buttons and the get-cash
	/// pad. MovelevelScoreObject and InAppShopLoad clear it, and InAppShopClose can set it again.
	/// </summary>
	public bool statistics=false;

	//score Mesh
	GameObject weapontextScore;
	TextMesh weapontextScoreMesh;
	GameObject totalTextScore;
	TextMesh totalTextScoreMesh;
	GameObject levelTimeScore;
	TextMesh levelTimeScoreMesh;
	GameObject playedLevelName;
	TextMesh playedLevelNameMesh;
	//healt skripta
	HealthBar healtSkripta;
	//fade out prefab
	public Transform fadePrefab;
	
	public AudioSource guiCameraAudioSource;
	public AudioSource weaponShopAudioSource;
	
	//courage
	CourageScript courageScript;
	//level score
	GameObject levelScoreObject;
	public AudioClip optButtonsClip;
	public AudioClip mainButtonsClip;
	public AudioClip buyedAudioClip;
	public AudioClip healthAudioClip;
	public AudioClip ammoAudioClip;
	
	public AudioClip warningAudioClip;
	
	/// <summary>
	/// Pushed to z 90 in Awake and Start whenever the shop is shown, which is from finished level 3
	/// on or after a death.
	/// </summary>
	public GameObject liteBlack;
	/// <summary>
	/// Used as the index into each slot's weaponTekstureArray, so every slot's array needs an entry
	/// at this index.
	/// </summary>
	public int characterID;
	
	
	
	
	public UnityGameCenter unityGameCenter;
	public CallGoogleServices callGooglePlayServices;
	
	

	
	public GameObject weaponUpgrade;
	/// <summary>
	/// With statistics and inAppShopMenu, this picks Update's handler. The order is statistics
	/// first, then the in-app panel, then the upgrade panel, and otherwise the main weapon menu.
	/// </summary>
	public bool weaponUpgradeMenu=false;
	public Joystick3Djs cancelPad;
	/// <summary>
	/// Each pad has an arm flag and a next-poll time. The handlers poll at most every 0.05 s,
	/// re-arm the flag while no finger is on the pad, and fire once when an armed pad is touched,
	/// disarming it. Holding a finger down therefore fires only once.
	/// </summary>
	public bool cancancelPad=false;
	
	public float cancancelPadTime;
	public Joystick3Djs selectPad;
	public bool canselectPad=false;
	
	
	public float canselectPadTime;
	public Joystick3Djs buyPad;
	public bool canbuyPad=false;
	public float canbuyPadTime;
	public Joystick3Djs upgradePad;
	public bool canupgradePad=false;
	public float canupgradePadTime;
	
	public Joystick3Djs getCashPad;
	public bool cangetCashPad=false;
	public float cangetCashPadTime;
	
	/// <summary>
	/// Get-cash pad on the results panel. It opens the coin panel with statistics recorded as the
	/// screen to return to.
	/// </summary>
	public Joystick3Djs getCashStatiscticsPad;
	public bool cangetCashStatiscticsPad=false;
	public float cangetCashStatiscticsPadTime;
	
	TextMesh weaponPriceTextMesh;
	public TextMesh weaponStrenghtTextMesh;
	public TextMesh weaponAmmoTextMesh;
	public TextMesh weaponMAXAmmoTextMesh;
	public TextMesh weaponKnockForceTextMesh;
	public TextMesh weaponNameTextMesh;
	public TextMesh weaoponAmmoPackTextMesh;
	public TextMesh weaoponCoinPowerTextMesh;
	/// <summary>
	/// Slot whose upgrade panel is open. WeaponMenu sets it and every pad in WeaponUpgradeMenu
	/// reads it.
	/// </summary>
	int weaponSelected;
	/// <summary>
	/// Length of the WeaponUpgradeScale clip, read in Awake. Cancel and MovelevelScoreObject wait
	/// this long after starting the rewind clip before moving their panels away.
	/// </summary>
	public float waitUpgradeAnimTime;
	public int weaponUpglevel;
	/// <summary>
	/// Five stars, one for each upgrade level from 0 to 4. The star whose index equals the selected
	/// slot's upgrade level is raised to local y 3.16.
	/// </summary>
	public Transform[] weaponLevelStars;
	/// <summary>
	/// Indexed by slot number. ResetWeaponLevelStars walks 22 entries and skips empty ones, while
	/// CheckWeaponStarLevel uses the selected slot's entry directly.
	/// </summary>
	public Transform[] weaponUpgradePict;
	
	
	public GameObject podlogaTabla;
	
	
	//in app
	public GameObject inApp;
	/// <summary>
	/// Set by InAppShopLoad and cleared at the end of InAppShopClose. While it is set and
	/// statistics is false, Update sends input to InAppShopMenu.
	/// </summary>
	public bool inAppShopMenu=false;
	public TextMesh inAppMassagesTextMesh;
	public Camera guiCam;
	Ray ray;
	RaycastHit rayCastHit;
	
	public string[] listProducts=new string[4];
	public bool statisticsContinue;
	/// <summary>
	/// InAppShopLoad sets both flags so InAppShopClose knows where to return: to statistics, to the
	/// main-menu caller, or to the upgrade panel when neither flag is set.
	/// </summary>
	public bool isCalledFromStatistics;
	/// <summary>
	/// Gates the Back button in InAppShopMenu.
	/// </summary>
	public bool canBackInApp;
	public bool purchasing;
	public bool isCalledFromMainMenu;

    public bool kamcordViewDidAppear;
    public bool kamcordViewDidDisappear;
    public bool moviePlayerDidAppear;
    public bool moviePlayerDidDisappear;

    public bool kamcordWatchViewDidAppear;
    public bool kamcordWatchViewDidDisappear;

    public GameObject shareWithFriendsGO;

	
	
	/// <summary>
	/// Starts with results-panel clicks and the in-app Back button enabled.
	/// </summary>
	public WeaponShopControl():base(){
		statisticsContinue=true;
		canBackInApp=true;
	}
	
	/// <summary>
	/// Builds the screen state in one pass: finds scene objects by name, applies sound settings,
	/// updates score totals, reports leaderboards and achievements, loads each slot from
	/// GameScript, replays upgrade bonuses and re-activates the slots in use. Order matters:
	/// CalculateWeaponStrenght needs the upgrade levels copied first, and the activation loop
	/// compares textures set just before it.
	/// </summary>
	public virtual void Awake (){
		//in app
		inApp=GameObject.Find("InApp");
		// Each name looked up here has to exist in the scene; otherwise Find returns null and the
		// following GetComponent call fails.
		guiCam=((Camera)GameObject.Find("GUICamera").GetComponent(typeof(Camera)));
		inAppMassagesTextMesh=((TextMesh)GameObject.Find("InApp/InApp massages").GetComponent(typeof(TextMesh)));
		inAppMassagesTextMesh.gameObject.animation["TextAnimacija"].wrapMode=WrapMode.Loop;
		//weapon upgrade control
		weaponUpgrade=GameObject.Find("WeaponUpgrade");
		weaponPriceTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponPrice").GetComponent(typeof(TextMesh)));
		weaponStrenghtTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponStrengtDynTXT").GetComponent(typeof(TextMesh)));
		weaponAmmoTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponAmmoDynTXT").GetComponent(typeof(TextMesh)));
		weaponMAXAmmoTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponMaxAmmoDynTXT").GetComponent(typeof(TextMesh)));
		weaponKnockForceTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponKnockDynTXT").GetComponent(typeof(TextMesh)));
		weaoponAmmoPackTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponAmmoPackDynTXT").GetComponent(typeof(TextMesh)));
		weaoponCoinPowerTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponCoinDynTXT").GetComponent(typeof(TextMesh)));
		weaponNameTextMesh=((TextMesh)GameObject.Find("WeaponUpgrade/WeaponNameTXT").GetComponent(typeof(TextMesh)));
		weaponUpgradeMenu=false;
		// Cached once and used as the wait after a rewind clip starts, so a panel is moved away
		// only after its animation has had the length of the forward clip.
		waitUpgradeAnimTime=weaponUpgrade.gameObject.animation["WeaponUpgradeScale"].length;
		
		gameScript=((GameScript)GameObject.Find("GameManager").GetComponent(typeof(GameScript)));
		// Captured once. A later change to gameScript.gameCharacter does not change which texture
		// the slots hand over on this screen.
		characterID=gameScript.gameCharacter;
		callGooglePlayServices=((CallGoogleServices)GameObject.Find("GameManager").GetComponent(typeof(CallGoogleServices)));
		
		
		Camera guiCamera=((Camera)GameObject.Find("GUICamera").GetComponent(typeof(Camera)));
		// The aspect is rounded to two decimals. For 1024x768, 1.3333 times 100 is 133.33, which
		// rounds to 133, giving 1.33. That matches the 4:3 test below along with the two explicit
		// resolutions.
		float aspect=(Screen.width*1f)/(Screen.height*1f);
		float roundAspect=Mathf.Round(aspect*(100))/(100);
				
		if ((Screen.width==1024 && Screen.height==768) || (Screen.width==2048 && Screen.height==1536) || roundAspect==(1.33f)){
			if (gameScript.gameFinishedLevel>=3){
				Vector3 liteBlackPosition=liteBlack.transform.position;
				liteBlackPosition.z=90;
				liteBlack.transform.position=liteBlackPosition;
			}
			guiCamera.orthographicSize=11.7f;
		}
		// From finished level 3 on, or after a death, the shop is shown, and the dark backdrop is
		// moved to z 90 the same way Start does.
		if (gameScript.gameFinishedLevel>=3 || gameScript.gamePlayerDead){
			Vector3 liteBlackPosition=liteBlack.transform.position;
			liteBlackPosition.z=90;
			liteBlack.transform.position=liteBlackPosition;
		}

		canforwardPad=false;
		canbackwardPad=false;
		// Refreshes GameScript from the saved prefs before any of its values are read below.
		gameScript.GetPlayerPrefs();
		//get courage script
		courageScript=((CourageScript)GameObject.Find("Courage").GetComponent(typeof(CourageScript)));
		//get audio source
		guiCameraAudioSource=((AudioSource)GameObject.Find("GUICamera").GetComponent(typeof(AudioSource)));
		weaponShopAudioSource=((AudioSource)GameObject.Find("Weapon selector BAKE").GetComponent(typeof(AudioSource)));
		// The gameSound pref only sets this screen's effect volume to full or silent. Music uses
		// the GUI camera source and plays only from finished level 3, the same threshold at which
		// Start shows the shop instead of skipping it.
		if (PlayerPrefsX.GetBool("gameSound")==true)
			weaponShopAudioSource.volume=(1f);
		else
			weaponShopAudioSource.volume=(0f);	
		
		if (PlayerPrefsX.GetBool("gameMusic")==true){
			guiCameraAudioSource.enabled=true;
			if (gameScript.gameFinishedLevel>=3){
				guiCameraAudioSource.audio.Play();
			}
		}
		else
			guiCameraAudioSource.enabled=false;
		
		
		//get coins score
		gold=gameScript.gameGold;
		levelEnemiesKilled=gameScript.gameLevelEnemiesKilled;
		accuracy=gameScript.gameAccuracy;
		timeBonus=	Mathf.FloorToInt(gameScript.gameLevelTimeBonus);
		timeLevel=gameScript.gameLevelTime;
		// Totals are added only on a fresh arrival after a level. Resuming, or arriving dead, just
		// shows the stored gameScore.
		if (!gameScript.gameResume && !gameScript.gamePlayerDead){
		// Slot 15's activation sets gameSpeed to 5.9, and a fresh arrival sets it back to 5.2. The
		// loop below clears slot 15's bought and used flags when the slot is unlocked, so the
		// speed item has to be bought again for each level.
		if (gameScript.gameSpeed==(5.9f))
			gameScript.gameSpeed=(5.2f);
		for (int i=12;i<16;i++){
			if (i==15 && gameScript.gameWeaponShopClass[i].gameWeaponLocked==false){
				gameScript.gameWeaponShopClass[i].gameWeaponBuyed=false;
				gameScript.gameWeaponShopClass[i].gameWeaponUsed=false;
			}
				
		}
			if (!gameScript.gamePlayerDead){
				
				// This level's kills are added to the lifetime total, which the enemy-count
				// achievements below also read.
				totalEnemiesKilled=levelEnemiesKilled+gameScript.gameTotalEnemiesKilled;				
				gameScript.gameTotalEnemiesKilled=totalEnemiesKilled;
				
				  // Courage picks the score multiplier: below 50 gives 1, below 80 gives 3, below
				  // 90 gives 5, below 100 gives 8, and 100 or more gives 12.
				  int levelScoreMul;
				  if (gameScript.gameCourage<50)
					levelScoreMul=1;
				else if (gameScript.gameCourage<80)
					levelScoreMul=3;
				else if (gameScript.gameCourage<90)
					levelScoreMul=5;
				else if (gameScript.gameCourage<100)
					levelScoreMul=8;
				else
					levelScoreMul=12;
				
				// Example: accuracy 80, courage 85 (multiplier 5), timeBonus 20 and
				// totalEnemiesKilled 100, with levelScore still 0 and a stored gameLevelScore of
				// 0. That gives 0.8 * (5 * (0 + 10 + 100)) = 440, so levelScore and gameLevelScore
				// become 440. The formula uses the lifetime kill total, not this level's kills.
				levelScore=(int)(Mathf.Abs(accuracy*0.01f*(levelScoreMul*(levelScore+timeBonus*0.5f+totalEnemiesKilled)))+gameScript.gameLevelScore);
				gameScript.gameLevelScore=levelScore;
				// The level score is added to the running game score once per fresh arrival.
				totalScore=gameScript.gameScore+levelScore;
				gameScript.gameScore=totalScore;
			}
			else{
				totalScore=gameScript.gameScore;
			}
		}
		else{
			totalScore=gameScript.gameScore;
			
		}
		
		
	
		//best score
		if (gameScript.gameScore>gameScript.gameBestScore)
			gameScript.gameBestScore=gameScript.gameScore;
	
		//leaderboards
		long highScore=gameScript.gameBestScore;
		// gameBestScore has just been raised to gameScore if it was lower. It is reported to the
		// general board, and also to the board for difficulty 0, 1 or 2; any other difficulty
		// value reports only the general board.
		callGooglePlayServices.ReportLeaderboards(highScore,"LEADERBOARD_ID_BEST_SCORE");
		if (gameScript.gameDifficulty==0)
			callGooglePlayServices.ReportLeaderboards(highScore,"LEADERBOARD_ID_BEST_SCORE_ADVENTURE");
		else if (gameScript.gameDifficulty==1)
			callGooglePlayServices.ReportLeaderboards(highScore,"LEADERBOARD_ID_BEST_SCORE_STORY");
		else
			if (gameScript.gameDifficulty==2)
				callGooglePlayServices.ReportLeaderboards(highScore,"LEADERBOARD_ID_BEST_SCORE_HERO");
		//achievements
		if (gameScript.gameFinishedLevel==3)
			callGooglePlayServices. ReportAchievements("ACHIEVEMENT_ID_WORLD1");
		// Achievements are re-reported on every arrival whose condition holds. Level-based ones
		// need an exact finished-level match, while threshold ones fire on every visit past their
		// threshold.
		if (gameScript.gameFinishedLevel==4)
			callGooglePlayServices. ReportAchievements("ACHIEVEMENT_ID_WORLD2");
		if (gameScript.gameFinishedLevel==6)
			callGooglePlayServices. ReportAchievements("ACHIEVEMENT_ID_WORLD3");
		if (gameScript.gameTotalEnemiesKilled>=(100))
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_ENEMIES_100");
		if (gameScript.gameTotalEnemiesKilled>=(500))
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_ENEMIES_500");
		// The time-bonus achievements are withheld on the listed finished levels: the 30 s one
		// after levels 3 and 4, and the 60 s one after levels 3 to 6.
		if (timeBonus>=(30) && gameScript.gameFinishedLevel!=3 && gameScript.gameFinishedLevel!=4)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_TIME_30");
		if (timeBonus>=(60) && gameScript.gameFinishedLevel!=3 && gameScript.gameFinishedLevel!=4 && gameScript.gameFinishedLevel!=5 && gameScript.gameFinishedLevel!=6)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_TIME_60");
		// These gold checks read gameScript.gameGold, which at this point equals the working gold
		// copied above.
		if (gameScript.gameGold>=1000)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_COINS_1000");
		if (gameScript.gameGold>=2000)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_COINS_2000");
		if (gameScript.gameAccuracy>=85)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_ACCURACY_85");
		if (gameScript.gameAccuracy>=95)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_ACCURACY_95");
		
		
		if (gameScript.gameFinishedLevel==14)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_LEVEL_14");
		if (gameScript.gameFinishedLevel==22)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_LEVEL_22");
		if (gameScript.gameFinishedLevel==30)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_LEVEL_30");
		if (gameScript.gameFinishedLevel==38)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_LEVEL_38");
		if (gameScript.gameFinishedLevel==82)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_BEAT_ALL");
		if (gameScript.gameFinishedLevel==17)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_BOSS1");
		if (gameScript.gameFinishedLevel==33)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_BOSS2");
		if (gameScript.gameFinishedLevel==62)
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_BOSS3");
		if (gameScript.gameTotalEnemiesKilled>=(10000))
			callGooglePlayServices.ReportAchievements("ACHIEVEMENT_ID_ENEMIES_10000");
	
		
		
		//score Mesh
		weapontextScore=GameObject.Find("3DtextScore");
		weapontextScoreMesh=((TextMesh)weapontextScore.GetComponent(typeof(TextMesh)) );
		
		totalTextScore=GameObject.Find("3DlevelScore/3DtextTotal");
		totalTextScoreMesh=((TextMesh)totalTextScore.GetComponent(typeof(TextMesh)) );
		
		levelTimeScore=GameObject.Find("3DtextLevelTimer");
		levelTimeScoreMesh=((TextMesh)levelTimeScore.GetComponent(typeof(TextMesh)) );
		
		playedLevelName=GameObject.Find("3DtextPlayedLevelName");
		playedLevelNameMesh=((TextMesh)playedLevelName.GetComponent(typeof(TextMesh)) );
		if (!gameScript.gameNewGame){
			GameObject levelToPlayName=GameObject.Find("3DtextLevelToPlaylName");
			TextMesh levelToPlayNameTextMesh=((TextMesh)levelToPlayName.GetComponent(typeof(TextMesh)) );
			levelToPlayNameTextMesh.text=gameScript.gamePlayedLevelName;
		}
		//healt skripta
		healtSkripta=((HealthBar)GameObject.Find("Joystick3D/HealtBar").GetComponentInChildren(typeof(HealthBar)));
		
		// Draws the health bar from the saved health and maximum. WeaponShopActivate redraws it
		// after a health purchase.
		healtSkripta.HealtBar(gameScript.gamePlayerHealtMAX, gameScript.gamePlayerHealt);
		
		levelScoreObject=GameObject.Find("3DlevelScore");
		
		// Only a fresh arrival from a level that can continue shows the statistics panel. With
		// statistics set, Update handles only the panel's buttons until the player continues.
		if (gameScript.canContiniueGame && !gameScript.gameResume){
			//show courage level
			courageScript.CourageShowGUI(gameScript.gameCourage);
		
			statistics=true;
			AnimatelevelScoreObject();
			//change level name
			playedLevelNameMesh.text=gameScript.gamePlayedLevelName;
		}

		//kills weapon available to load
		for (int j=0;j<22;j++){
			// First pass: copies the saved per-slot flags into the inspector array and picks each
			// pad's texture as locked, in use or not in use. A new game resets every slot's
			// current and saved ammo to its default.
			weaponShopClass[j].weaponBuyed=gameScript.gameWeaponShopClass[j].gameWeaponBuyed;
			weaponShopClass[j].weaponLocked=gameScript.gameWeaponShopClass[j].gameWeaponLocked;
			weaponShopClass[j].weaponUsed=gameScript.gameWeaponShopClass[j].gameWeaponUsed;
			//new game or continue
			if (gameScript.gameNewGame){
				weaponShopClass[j].weaponCurrentAmmo=weaponShopClass[j].weaponDefaultAmmo;
				gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=weaponShopClass[j].weaponDefaultAmmo;	
			}
			// Upgrade levels have to be in place before CalculateWeaponStrenght runs below.
			weaponShopClass[j].weaponUpgradeLevel=gameScript.gameWeaponShopClass[j].gameWeaponUpgrades;
			//load weapons texture
			if (weaponShopClass[j].weaponLocked)
				weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[0];
			else if (weaponShopClass[j].weaponUsed){
				//load weapon used texture
				if (j>15)
					weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[4];
				else
					weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[2];
				//load weapons ammo
				if (j>3 && j<=7 || j>17 && j<=19)
					if (gameScript.gameResume)
						if (!gameScript.gameNewGame){//load from prefs
							// An in-use shooting weapon takes its ammo from gameAmmoNumber only
							// when resuming a saved game. When resuming a new game, the default
							// ammo is written to all three places instead. Without resume, nothing
							// changes here.
							weaponShopClass[j].weaponCurrentAmmo=gameScript.gameAmmoNumber;//current gun
							gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=	weaponShopClass[j].weaponCurrentAmmo;
						}
						else{ //ammo to pref
							gameScript.gameAmmoNumber=weaponShopClass[j].weaponDefaultAmmo;
							weaponShopClass[j].weaponCurrentAmmo=weaponShopClass[j].weaponDefaultAmmo;// current gun
							gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=	weaponShopClass[j].weaponDefaultAmmo;
						}
						
				// The in-use special weapon follows the same rule, using gameSpecialAmmoNumber.
				if (j>7 && j<=11 || j>19 && j<=21)
					if (gameScript.gameResume)				
						if (!gameScript.gameNewGame){//load from prefs
							weaponShopClass[j].weaponCurrentAmmo=gameScript.gameSpecialAmmoNumber;//current gun
							gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=	weaponShopClass[j].weaponCurrentAmmo;
						}
						else{//ammo to pref
							gameScript.gameSpecialAmmoNumber=weaponShopClass[j].weaponDefaultAmmo;
							weaponShopClass[j].weaponCurrentAmmo=weaponShopClass[j].weaponDefaultAmmo;// current gun
							gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=	weaponShopClass[j].weaponDefaultAmmo;
						}
				
			}
			else{ //weapon left
				// Slots not in use keep their own saved ammo between visits. On a new game, the
				// saved value is reset to the slot's default instead.
				if (j>15)
					weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[3];
				else
					weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[1];
				
				if (!gameScript.gameNewGame)
					weaponShopClass[j].weaponCurrentAmmo=	gameScript.gameWeaponShopClass[j].gameWeaponsAmmo;
				else
					gameScript.gameWeaponShopClass[j].gameWeaponsAmmo=weaponShopClass[j].weaponDefaultAmmo;
			}
		}
		// Applies the stored upgrade levels to the inspector base stats. It must run exactly once,
		// after the upgrade levels are loaded and before any stats are handed to GameScript below.
		CalculateWeaponStrenght();
		// Second pass: for each slot outside 12 to 15 whose pad shows an in-use texture, this
		// copies the slot's stats into GameScript's melee, shooting or special fields. It then
		// re-runs activation so only one pad per group stays in use.
		for (int j=0;j<22;j++){
			if (!(j>=12 && j<=15)){
				if (weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
					weaponShopClass[j].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4]){
					//melee
					if (j<=3 || j>15 && j<=17){
						gameScript.gameMeleeTeksture=weaponShopClass[j].weaponTekstureArray[characterID];
						gameScript.gameMeleeStrenght=weaponShopClass[j].weaponStrenght;
						gameScript.gameMeleeWeaponDistance=weaponShopClass[j].weaponDistance;
						gameScript.gameMeleeWeaponDistanceZ=weaponShopClass[j].weaponDistanceZ;
						gameScript.gameMeleeBumStrenght=weaponShopClass[j].weaponBumStrenght;
						gameScript.gameMeleeAudioClip=weaponShopClass[j].weaponAudioClip;
						gameScript.gameMeleeKnock=weaponShopClass[j].weaponKnockoutForce;
						gameScript.gameWeaponShopClass[j].gameWeaponUpgrades=weaponShopClass[j].weaponUpgradeLevel;
					}
					//weapons
					else if (j>3 && j<=7 || j>17 && j<=19){
						// On a new game, the shooting ammo count is set to this slot's default;
						// otherwise the slot takes the saved count. The special branch below
						// follows the same rule with the special counts.
						gameScript.gameShootTeksture=weaponShopClass[j].weaponTekstureArray[characterID];
						gameScript.gameMuzzlePrefab=weaponShopClass[j].weaponMuzzlePrefab;
						
						//arrow prefab
						if (j>17 && j<=19)
							gameScript.gameArrowPrefab=weaponShopClass[j].weaponArrowPrefab;
						gameScript.gameShootStrenght=weaponShopClass[j].weaponStrenght;
						gameScript.gameShootShortDistanceStrenght=weaponShopClass[j].weaponShortDistanceStrenght;
						gameScript.gameShootWeaponDistance=weaponShopClass[j].weaponDistance;
						gameScript.gameShootWeaponDistanceZ=weaponShopClass[j].weaponDistanceZ;
						//current ammo max ammo data
						if (gameScript.gameNewGame)
							gameScript.gameAmmoNumber=weaponShopClass[j].weaponDefaultAmmo;
						else
							weaponShopClass[j].weaponCurrentAmmo=gameScript.gameAmmoNumber;
						
						gameScript.gameAmmoNumberMAX=weaponShopClass[j].weaponMaxAmmo;
						gameScript.gameShootBumStrenght=weaponShopClass[j].weaponBumStrenght;
						gameScript.gameShootBumLongDistanceStrenght=weaponShopClass[j].weaponBumLongDistanceStrenght;
						gameScript.gameShootAudioClip=weaponShopClass[j].weaponAudioClip;
						gameScript.gameShootKnock=weaponShopClass[j].weaponKnockoutForce;
						gameScript.gameWeaponShopClass[j].gameWeaponUpgrades=weaponShopClass[j].weaponUpgradeLevel;
					}
					//specials
					else if (j>7 && j<=11 || j>19 && j<=21){
						gameScript.gameSpecialTeksture=weaponShopClass[j].weaponTekstureArray[characterID];
						gameScript.gameSpecialPrefab=weaponShopClass[j].weaponSpecialPrefab;
						
						gameScript.gameSpecialStrenght=weaponShopClass[j].weaponStrenght;
						gameScript.gameSpecialBumStrenght=weaponShopClass[j].weaponBumStrenght;
						gameScript.gameSpecialAudioClip=weaponShopClass[j].weaponAudioClip;
						gameScript.gameSpecialWeaponDistance=weaponShopClass[j].weaponDistance;
						gameScript.gameSpecialWeaponDistanceZ=weaponShopClass[j].weaponDistanceZ;
						
						//current ammo max ammo data
						if (gameScript.gameNewGame)
							gameScript.gameSpecialAmmoNumber=weaponShopClass[j].weaponDefaultAmmo;
						else
							weaponShopClass[j].weaponCurrentAmmo=gameScript.gameSpecialAmmoNumber;
						
						gameScript.gameSpecialAmmoNumberMAX=weaponShopClass[j].weaponMaxAmmo;
						gameScript.gameSpecialKnock=weaponShopClass[j].weaponKnockoutForce;
						// Records which special slot is equipped by storing the slot number
						// itself.
						gameScript.gameSpecialWeaponID=j;
						gameScript.gameWeaponShopClass[j].gameWeaponUpgrades=weaponShopClass[j].weaponUpgradeLevel;
						
					}
					// WeaponShopActivate repeats most of the assignments above, copies the gold
					// and redraws the score text. WeaponShopDeactivate then returns any other
					// in-use pad of the same group to its idle texture.
					WeaponShopActivate(j);
					WeaponShopDeactivate(j);
					
				}
				
			}
		}
		
		// For a new game, the level timer text is chosen from the world number of the next level.
		if (gameScript.gameNewGame){
			//get current level time
			int weaponWorld=0;
			int gameLevel=gameScript.gameFinishedLevel;
			// weaponWorld counts the n from 0 to 19 for which gameLevel + 1 > 4n + 2. Example:
			// gameLevel 25 gives 26, which exceeds 2, 6, ..., 22 but not 26, so weaponWorld is 6
			// and the time becomes 2:00.
			for (int n=0;n<20;n++)
				if ((gameLevel+1)>(4*n+2))
					weaponWorld=n+1;
			// Next levels 3 to 10 get 1:30 in both inner branches. After that, worlds below 6 get
			// 1:30, below 11 get 2:00, below 16 get 2:30, and below 21 get 3:00.
			if ((gameLevel+1)>=3 && (gameLevel+1)<11)
				if ((gameLevel+1)==3)
					gameScript.gameLevelTime="1:30";
				else
					gameScript.gameLevelTime="1:30";
			else
				if (weaponWorld<6)
					gameScript.gameLevelTime="1:30";
				else if (weaponWorld<11)
					gameScript.gameLevelTime="2:00";
				else if (weaponWorld<16)
					gameScript.gameLevelTime="2:30";
				else if (weaponWorld<21)
					gameScript.gameLevelTime="3:00";
		}
		
		
		
		// Fills the score texts once all state above has been settled.
		WeaponShopGuiScore();
		
		shareWithFriendsGO.animation.Play("TitleScreenAnimacija1");
	}
	
	/// <summary>
	/// Before finished level 3, while the player is alive, the shop is skipped. The first melee,
	/// shooting and special slots (0, 4 and 8) are equipped and the next level loads at once.
	/// </summary>
	public virtual void  Start (){
		if (gameScript.gameFinishedLevel<3 && !gameScript.gamePlayerDead)  {
			WeaponShopActivate(0);
			WeaponShopDeactivate(0);
			WeaponShopActivate(4);
			WeaponShopDeactivate(4);
			WeaponShopActivate(8);
			WeaponShopDeactivate(8);
			ShopLoadNextLevel();
		}
		else{
			// Otherwise the shop stays up. This finds the backdrop by name rather than through the
			// liteBlack field.
			GameObject liteBlack=GameObject.Find("LiteBlack");
			Vector3 liteBlackPosition=liteBlack.transform.position;
			liteBlackPosition.z=90;
			liteBlack.transform.position=liteBlackPosition;
			
			
			// Ads run only when GameScript allows them, and each shop visit counts one game. Once
			// the total passes 4, the more-apps screen shows and the counter resets; otherwise an
			// interstitial shows. Resumed games still count but show nothing, so the fifth visit
			// triggers the reset whether or not it shows anything.
			if (gameScript.showChartBoost){
				gameScript.totalNumberOfGamePlayedInSession+=1;
				gameScript.numberOfGamePlayedInSession+=1;
				//chartBoost
				if (gameScript.totalNumberOfGamePlayedInSession>4){
					if (!gameScript.gameResume)
						Chartboost.CBBinding.showMoreApps();
					gameScript.totalNumberOfGamePlayedInSession=0;
				}	
				else
				if (!gameScript.gameResume)
					Chartboost.CBBinding.showInterstitial(null);
			}
		}
	}
	
	
	
	/// <summary>
	/// Plays the results panel's scale-in clip and moves the panel to x 0. MovelevelScoreObject
	/// reverses both, moving it back to x 100.
	/// </summary>
	public virtual  void  AnimatelevelScoreObject (){
		levelScoreObject.gameObject.animation.Play("WeaponUpgradeScale");
		Vector3 levelScorePosition=levelScoreObject.gameObject.transform.position;
		levelScorePosition.x=0;
		levelScoreObject.gameObject.transform.position=levelScorePosition;
	}
	
	public virtual  IEnumerator  MovelevelScoreObject (){
		levelScoreObject.gameObject.animation.Play("WeaponUpgradeScaleRewind");
		// statistics stays true during this wait, so Update keeps polling the panel's buttons
		// until it is cleared below.
		yield return new WaitForSeconds(waitUpgradeAnimTime);
		Vector3 levelScorePosition=levelScoreObject.gameObject.transform.position;
		levelScorePosition.x=100;
		levelScoreObject.gameObject.transform.position=levelScorePosition;
		statistics=false;
	}

	
	/// <summary>
	/// Ignores all input while a fade prefab clone exists or an ad impression is visible. Otherwise
	/// it dispatches to exactly one mode in priority order: statistics panel, in-app panel, upgrade
	/// panel, then the weapon menu.
	/// </summary>
	public virtual  void  Update (){
	if (GameObject.Find("FadeLevelPrefab(Clone)") || Chartboost.CBBinding.isImpressionVisible() ){
		}
		else{
			if (statistics){
				// Results-panel buttons are found by casting the click through the GUI camera and
				// matching the hit object's name. statisticsContinue also has to be true;
				// InAppShopLoad clears it and InAppShopClose sets it again.
				if (statisticsContinue && Input.GetMouseButtonDown(0)) {
					ray=guiCam.ScreenPointToRay(Input.mousePosition);
					if (Physics.Raycast (ray,out rayCastHit)) {
						if (rayCastHit.transform.name=="achievements"){
							rayCastHit.collider.gameObject.animation.Play("TitleScreenAnimacija1");
							audio.PlayOneShot(optButtonsClip);
							Achievements();
						}
						else if (rayCastHit.transform.name=="leaderboard"){
							rayCastHit.collider.gameObject.animation.Play("TitleScreenAnimacija1");
							audio.PlayOneShot(optButtonsClip);
							Leaderboard();
						}
						else if (rayCastHit.transform.name=="touch to continue")
							StartCoroutine(MovelevelScoreObject());
						else if (rayCastHit.transform.name=="ShareWithFriends"){
							rayCastHit.transform.gameObject.animation.Play("TitleScreenAnimacija1");
							Application.OpenURL("market://details?id=com.example.rebelhero");
						}
					}
				}
				
				// Same once-per-press polling as the weapon pads. This pad opens the in-app
				// panel.
				if (!(Time.time <= cangetCashStatiscticsPadTime)){
					bool padPressed=false;
					cangetCashStatiscticsPadTime=Time.time+.05f;
					if (!getCashStatiscticsPad.IsFingerDown())
						cangetCashStatiscticsPad=true;
					if (cangetCashStatiscticsPad && (getCashStatiscticsPad.IsFingerDown())){
						padPressed=true;
						cangetCashStatiscticsPad=false;
					}
					if (padPressed){
						getCashStatiscticsPad.joystick.animation.Play("TitleScreenAnimacija1");
						InAppShopLoad(true,false);
					}
				}
			}
			else if (inAppShopMenu)
				InAppShopMenu();
			else if (weaponUpgradeMenu)
				WeaponUpgradeMenu();
			else{
				WeaponMenu();
			}
		}
	}

	/// <summary>
	/// Both of these only forward to CallGoogleServices on the GameManager object.
	/// </summary>
	public virtual  void  Leaderboard (){
		callGooglePlayServices.ShowLeaderboards();
	}
	
	public virtual  void  Achievements (){
		//achievements
		callGooglePlayServices.ShowAchievements();
	}

	/// <summary>
	/// Opens the coin panel from any screen. It records the caller, leaves statistics and upgrade
	/// modes, slides the panel to x -40 and plays its opening clip. Setting inAppShopMenu makes
	/// Update send input to InAppShopMenu from the next frame.
	/// </summary>
	public virtual  void  InAppShopLoad (bool isCalledFromStatisticsBol,bool isCalledFromMainMenuBol){
		isCalledFromStatistics=isCalledFromStatisticsBol;
		isCalledFromMainMenu=isCalledFromMainMenuBol;
		
		statistics=false;
		statisticsContinue=false;
		Vector3 inAppPosition=inApp.gameObject.transform.position;
		inAppPosition.x=-40;
		inApp.gameObject.transform.position=inAppPosition;
				
		inApp.animation.Play("TitleScreen1Optionsz130");
		inAppShopMenu=true;
		weaponUpgradeMenu=false;
		audio.PlayOneShot(mainButtonsClip);
		purchasing=false;

	}
	
	/// <summary>
	/// Plays the closing clip and returns to the calling screen. From the upgrade panel it reopens
	/// at once. From the main-menu or statistics caller it waits 0.05 s first, and the main-menu
	/// case waits a further 0.5 s before clearing inAppShopMenu. Until then, Update keeps routing
	/// to InAppShopMenu unless statistics has already been restored.
	/// </summary>
	public virtual  IEnumerator  InAppShopClose (){
		inApp.animation.Play("TitleScreen2Optionsz130");
		if (!isCalledFromStatistics && !isCalledFromMainMenu){	
			weaponUpgradeMenu=true;
		}
		else if (!isCalledFromStatistics && isCalledFromMainMenu){
			yield return new WaitForSeconds(.05f);
			weaponUpgradeMenu=false;
		}
		
		else{
			yield return new WaitForSeconds(.05f);
			statistics=true;
			statisticsContinue=true;
			weaponUpgradeMenu=false;
			
		}
		audio.PlayOneShot(mainButtonsClip);
		// Blanks the message line and stops the looping animation set up in Awake.
		inAppMassagesTextMesh.text=""+" ";
		inAppMassagesTextMesh.gameObject.animation.Stop("TextAnimacija");
		if (isCalledFromMainMenu)
			yield return new WaitForSeconds(0.5f);
		inAppShopMenu=false;
	}
	
	/// <summary>
	/// Clicks are matched by the name of the object hit through the GUI camera. Only the Back
	/// button starts an action here, and only while canBackInApp is set.
	/// </summary>
	public virtual  void  InAppShopMenu (){
		if (Input.GetMouseButtonDown(0)) {
		  ray=guiCam.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast (ray,out rayCastHit)) {
				if (rayCastHit.transform.name=="InApp BUTTONS1000"){
					return;
				}
				else if (rayCastHit.transform.name=="InApp BUTTONS5000"){
					return;
				}
				else if (rayCastHit.transform.name=="InApp BUTTONS10000"){
					return;
				}
				else if (rayCastHit.transform.name=="InApp BUTTONS30000"){
					return;
				}
				else if (rayCastHit.transform.name=="Back BUTTON" && canBackInApp){
					rayCastHit.collider.gameObject.animation.Play("TitleScreenAnimacija1");
					StartCoroutine(InAppShopClose());
				}
			}
		}
	}
	
	/// <summary>
	/// Leaves for scene index 1 without advancing. It clears gameResume, copies every slot's flags,
	/// ammo and upgrade level back to GameScript, and saves prefs before the load, because the
	/// array is lost when the scene changes.
	/// </summary>
	public virtual  void  GoBack (){
		gameScript.gameResume=false;
		for(int i=0;i<22;i++){
			gameScript.gameWeaponShopClass[i].gameWeaponBuyed=weaponShopClass[i].weaponBuyed;
			gameScript.gameWeaponShopClass[i].gameWeaponLocked=weaponShopClass[i].weaponLocked;
			gameScript.gameWeaponShopClass[i].gameWeaponUsed=weaponShopClass[i].weaponUsed;
			gameScript.gameWeaponShopClass[i].gameWeaponsAmmo=weaponShopClass[i].weaponCurrentAmmo;
			gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
		}
		gameScript.SetPlayerPref();
		Application.LoadLevel(1);
		
	}
	
	/// <summary>
	/// Prepares the next level. It clears the resume, new-game and death flags, writes slot state
	/// back to GameScript and saves, then instantiates the fade prefab after giving it the level to
	/// load and its caption.
	/// </summary>
	public virtual  void  ShopLoadNextLevel (){
		gameScript.gameResume=false;
		gameScript.gameNewGame=false;
		gameScript.gamePlayerDead=false;
		int level=gameScript.gameFinishedLevel;
		FadeInFadeOut fInFOut=((FadeInFadeOut)fadePrefab.gameObject.GetComponent(typeof(FadeInFadeOut)));
		fInFOut.levelZaLoad=level+1;
				
		int currentWeaponWorld=0;
		// Uses the same world count as Awake, applied to the level to load; a level equal to 4 *
		// world + 2 is a boss level. Level 10 gives world 2 (10 exceeds 2 and 6), and 4 * 2 + 2 =
		// 10, so the caption is "boss waiting". Level 11 gives world 3 and 14, so it is "ready".
		// Boss levels are thus 6, 10, 14 and so on.
		for (int n=0;n<20;n++)
			if (fInFOut.levelZaLoad>(4*n+2))
				currentWeaponWorld=n+1;
		
		if (fInFOut.levelZaLoad==(4*currentWeaponWorld+2)){
			fInFOut.textPrvi=" ";
			fInFOut.textDrugi="boss waiting";
			fInFOut.textLoadingText="loading";
		}
		else{
			fInFOut.textPrvi=" ";
			fInFOut.textDrugi="ready";
			fInFOut.textLoadingText="loading";
			}
		
		for(int i=0;i<22;i++){
			gameScript.gameWeaponShopClass[i].gameWeaponBuyed=weaponShopClass[i].weaponBuyed;
			gameScript.gameWeaponShopClass[i].gameWeaponLocked=weaponShopClass[i].weaponLocked;
			gameScript.gameWeaponShopClass[i].gameWeaponUsed=weaponShopClass[i].weaponUsed;
			gameScript.gameWeaponShopClass[i].gameWeaponsAmmo=weaponShopClass[i].weaponCurrentAmmo;
			gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
		}
		// Health, ammo and special-ammo slots are saved as not in use, so the next visit loads
		// their pads with the idle texture.
		for (int i=12;i<15;i++)
			gameScript.gameWeaponShopClass[i].gameWeaponUsed=false;
		gameScript.SetPlayerPref();
		// The prefab asset was configured before this call, so the clone starts with the level and
		// caption set above.
		Instantiate(fadePrefab, new Vector3(0, 0, 123), Quaternion.Euler(90, 0, 0));
	}
	
	/// <summary>
	/// Given the slot just chosen, this returns every other slot of its group that shows an in-use
	/// texture to its idle texture and clears its weaponUsed flag. The chosen slot is skipped, so
	/// calling this before or after WeaponShopActivate gives the same result. Slots 12 to 15 match
	/// no group, and the call changes nothing for them.
	/// </summary>
	public virtual  void  WeaponShopDeactivate ( int sadJeUkoristenju){
		for (int i=0;i<22;i++){
			
			if (sadJeUkoristenju<=3 || sadJeUkoristenju>15 && sadJeUkoristenju<=17){
				if (i<=3 || i>15 && i<=17){

				// Only pads showing texture 2 or 4 count as in use here; the weaponUsed flag by
				// itself is not checked.
				if (weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
					weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4]){
						if (i!=sadJeUkoristenju){
							if (i<=3)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[1];
							else if (i>15 && i<=17)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[3];
							weaponShopClass[i].weaponUsed=false;
						}
					}
				}
			}
			else if (sadJeUkoristenju>3 && sadJeUkoristenju<=7 || sadJeUkoristenju>17 && sadJeUkoristenju<=19){
				if (i>3 && i<=7 || i>17 && i<=19){
					
					if (weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
						weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4]){
						
						if (i!=sadJeUkoristenju){
							if (i>3 && i<=7)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[1];
							else if (i>17 && i<=19)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[3];
							weaponShopClass[i].weaponUsed=false;
						}
					}
				}
			}
			else if (sadJeUkoristenju>7 && sadJeUkoristenju<=11 || sadJeUkoristenju>19 && sadJeUkoristenju<=21){
				if (i>7 && i<=11 || i>19 && i<=21){
					if (weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
						weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4]){
						
						if (i!=sadJeUkoristenju){
							
							if (i>7 && i<=11)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[1];
							else if (i>19 && i<=21)
								weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[3];
							weaponShopClass[i].weaponUsed=false;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Marks the given slot in use with texture 2 (slots up to 15) or 4 (above 15) and copies its
	/// stats into GameScript's fields for its group. Slot 12 adds its health pack and slot 15
	/// raises gameSpeed to 5.9. Slots 13 and 14 get only the texture and flag, because WeaponMenu
	/// adds their ammo. Every call, whatever the slot, ends with the gold copy and a redraw.
	/// </summary>
	public virtual  void  WeaponShopActivate ( int ponovnoOdabran){
		for (int i=0;i<22;i++){
			if (i==ponovnoOdabran){
				
				if (i<=15)
					weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[2];
				else
					weaponShopClass[i].weaponPad.joystick.renderer.material.mainTexture=weaponShopTexture[4];
				
				weaponShopClass[i].weaponUsed=true;
				
				//melee
				if (i<=3 || i>15 && i<=17){
					
					gameScript.gameMeleeTeksture=weaponShopClass[i].weaponTekstureArray[characterID];
					gameScript.gameMeleeStrenght=weaponShopClass[i].weaponStrenght;
					gameScript.gameMeleeWeaponDistance=weaponShopClass[i].weaponDistance;
					gameScript.gameMeleeWeaponDistanceZ=weaponShopClass[i].weaponDistanceZ;
					gameScript.gameMeleeBumStrenght=weaponShopClass[i].weaponBumStrenght;
					gameScript.gameMeleeAudioClip=weaponShopClass[i].weaponAudioClip;
					gameScript.gameMeleeKnock=weaponShopClass[i].weaponKnockoutForce;
					gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
					}
					//weapons
					else if (i>3 && i<=7 || i>17 && i<=19){
						gameScript.gameShootTeksture=weaponShopClass[i].weaponTekstureArray[characterID];
						gameScript.gameMuzzlePrefab=weaponShopClass[i].weaponMuzzlePrefab;
						
						//arrow prefab
						if (i>17 && i<=19)
							gameScript.gameArrowPrefab=weaponShopClass[i].weaponArrowPrefab;
						gameScript.gameShootStrenght=weaponShopClass[i].weaponStrenght;
						gameScript.gameShootShortDistanceStrenght=weaponShopClass[i].weaponShortDistanceStrenght;
						gameScript.gameShootWeaponDistance=weaponShopClass[i].weaponDistance;
						gameScript.gameShootWeaponDistanceZ=weaponShopClass[i].weaponDistanceZ;
						// Ammo comes from the slot's own current count, so switching between
						// shooting weapons swaps the count held in GameScript.
						gameScript.gameAmmoNumber=weaponShopClass[i].weaponCurrentAmmo;
						gameScript.gameAmmoNumberMAX=weaponShopClass[i].weaponMaxAmmo;
						gameScript.gameShootBumStrenght=weaponShopClass[i].weaponBumStrenght;
						gameScript.gameShootBumLongDistanceStrenght=weaponShopClass[i].weaponBumLongDistanceStrenght;
						gameScript.gameShootAudioClip=weaponShopClass[i].weaponAudioClip;
						gameScript.gameShootKnock=weaponShopClass[i].weaponKnockoutForce;
						gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
						
					}
					//specials
					else if (i>7 && i<=11 || i>19 && i<=21){
						gameScript.gameSpecialTeksture=weaponShopClass[i].weaponTekstureArray[characterID];
						gameScript.gameSpecialPrefab=weaponShopClass[i].weaponSpecialPrefab;
						
						
						
						
						gameScript.gameSpecialAmmoNumber=weaponShopClass[i].weaponCurrentAmmo;
						gameScript.gameSpecialAmmoNumberMAX=weaponShopClass[i].weaponMaxAmmo;
						gameScript.gameSpecialStrenght=weaponShopClass[i].weaponStrenght;
						gameScript.gameSpecialBumStrenght=weaponShopClass[i].weaponBumStrenght;
						gameScript.gameSpecialAudioClip=weaponShopClass[i].weaponAudioClip;
						gameScript.gameSpecialWeaponDistance=weaponShopClass[i].weaponDistance;
						gameScript.gameSpecialWeaponDistanceZ=weaponShopClass[i].weaponDistanceZ;
						gameScript.gameSpecialKnock=weaponShopClass[i].weaponKnockoutForce;
						gameScript.gameSpecialWeaponID=i;
						gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
						
					}
					else if (i==12){
						//pick up health pack add
						int pickUp=gameScript.gamePlayerHealt+weaponShopClass[i].weaponHealtPack;
						// Health is capped at the maximum. Health 70, a pack of 50 and a maximum
						// of 100 give 120, so health becomes 100; health 40 gives 90, and the pack
						// is added in full.
						if (pickUp>gameScript.gamePlayerHealtMAX){
							gameScript.gamePlayerHealt=gameScript.gamePlayerHealtMAX;
						}
						else{
							gameScript.gamePlayerHealt+=weaponShopClass[i].weaponHealtPack;
						}
						healtSkripta.HealtBar(gameScript.gamePlayerHealtMAX,gameScript.gamePlayerHealt);
							
					}
					else if (i==15){
						gameScript.gameSpeed=(5.9f);
					}
				}
			}
		gameScript.gameGold=gold;
		WeaponShopGuiScore();
		
	}
	
	/// <summary>
	/// Redraws the three score texts. The first shows gameScript.gameGold while the second shows
	/// the working gold, so the two can differ between a local spend and the next copy to
	/// GameScript.
	/// </summary>
	public virtual  void  WeaponShopGuiScore (){
		//score fall
		totalTextScoreMesh.text=""+	gameScript.gameGold+"\n"+
									gameScript.gameTotalEnemiesKilled+"\n"+
									gameScript.gameAccuracy+" %"+"\n"+
									timeBonus+"\n"+
									gameScript.gameLevelScore+"\n"+
									gameScript.gameScore;
		weapontextScoreMesh.text=""+"  "+
									gameScript.gameLife+"\t"+"\t"+"\t"+"\t"+"\t"+
									"\t"+"\t"+"\t"+
									"     "+levelEnemiesKilled+"\t"+
									"    "+gold+"\t"+
									"\n"+
									"\t"+
									string.Empty+
									gameScript.gameAmmoNumber+"\t"+
									"       "+gameScript.gameSpecialAmmoNumber;
		levelTimeScoreMesh.text=gameScript.gameLevelTime;
	}
	
	/// <summary>
	/// Only waits half a second and changes nothing.
	/// </summary>
	public virtual  IEnumerator  EnablePad (){
		yield return new WaitForSeconds(0.5f);
	}

	/// <summary>
	/// Main shop input, polled on every frame when no other mode is active. Weapon pads open the
	/// upgrade panel, pads 12 to 15 buy consumables directly, and the forward and back pads leave
	/// the scene. Each pad uses the same 0.05 s arm-and-fire polling.
	/// </summary>
	public virtual  void  WeaponMenu (){
		//if user choose to load weapon
		for(int i=0;i<22;i++){
			// Slots 12 to 15 are skipped here and handled by their own blocks below.
			if (i<12 || i>15){
				if (!(Time.time <= weaponShopClass[i].canWeaponPadTime)){
					bool padPressed=false;
					weaponShopClass[i].canWeaponPadTime=Time.time+.05f;
					if (!weaponShopClass[i].weaponPad.IsFingerDown()){
						weaponShopClass[i].canWeaponPad=true;
					}
					if (weaponShopClass[i].canWeaponPad && (weaponShopClass[i].weaponPad.IsFingerDown())){
						padPressed=true;
						weaponShopClass[i].canWeaponPad=false;
					}
					// A press on a locked slot still disarms the pad but opens nothing.
					if (padPressed && !weaponShopClass[i].weaponLocked){
						weaponShopClass[i].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
						
						//move above statistics
						Vector3 upgradePosition=weaponUpgrade.transform.position;
						upgradePosition.x=0;
						weaponUpgrade.transform.position=upgradePosition;
						weaponUpgrade.gameObject.animation.Play("WeaponUpgradeScale");
						weaponSelected=i;
						weaponUpgradeMenu=true;
						audio.PlayOneShot(mainButtonsClip);
						CheckWeaponStarLevel(weaponSelected);
						WeaponShopGuiScore();
					}
				}
			}
		
		}
		//health
		if (!(Time.time <= weaponShopClass[12].canWeaponPadTime)){
			bool padPressed=false;
			weaponShopClass[12].canWeaponPadTime=Time.time+.05f;
			if (!weaponShopClass[12].weaponPad.IsFingerDown() || Input.GetKeyDown("a")){
				weaponShopClass[12].canWeaponPad=true;
			}
			if (weaponShopClass[12].canWeaponPad && (weaponShopClass[12].weaponPad.IsFingerDown())
					|| weaponShopClass[12].canWeaponPad && Input.GetKeyDown("a") ){
				padPressed=true;
				weaponShopClass[12].canWeaponPad=false;
			}
			if (padPressed){
				if (!weaponShopClass[12].weaponLocked){
						weaponShopClass[12].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
					if (weaponShopClass[12].weaponBuyed){
						WeaponShopDeactivate(12);
						WeaponShopActivate(12);
					}
					else if (gold>=weaponShopClass[12].weaponPrice)
						if (gameScript.gamePlayerHealt<gameScript.gamePlayerHealtMAX){
							audio.PlayOneShot(buyedAudioClip);
							audio.PlayOneShot(healthAudioClip);
							gold-=weaponShopClass[12].weaponPrice;
						WeaponShopDeactivate(12);
						WeaponShopActivate(12);
						audio.PlayOneShot(mainButtonsClip);
					}
					else
						audio.PlayOneShot(optButtonsClip);
					else{
						audio.PlayOneShot(warningAudioClip);
					}

				}
				WeaponShopGuiScore();
			}
		}
		
		//ammo
		if (!(Time.time <= weaponShopClass[13].canWeaponPadTime)){
			bool padPressed=false;
			weaponShopClass[13].canWeaponPadTime=Time.time+.05f;
			if (!weaponShopClass[13].weaponPad.IsFingerDown() || Input.GetKeyDown("d")){
				weaponShopClass[13].canWeaponPad=true;
			}
			if (weaponShopClass[13].canWeaponPad && (weaponShopClass[13].weaponPad.IsFingerDown())
					|| weaponShopClass[13].canWeaponPad && Input.GetKeyDown("d") ){
				padPressed=true;
				weaponShopClass[13].canWeaponPad=false;
			}
			if (padPressed){
				if (!weaponShopClass[13].weaponLocked){
						weaponShopClass[13].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
					int i=0;
					for (int k=4;k<8;k++)
						if (weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
					weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4])
					i=k;
					for (int k=18;k<20;k++)
						if (weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
							weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4])
							i=k;
					// Charging needs enough gold and ammo below maximum, and the result is capped.
					// Example: 20 ammo, a pack of 15 and a maximum of 30 give 35, so ammo becomes
					// 30. The new count is also written to the slot so it survives weapon
					// switches.
					if (gold>=weaponShopClass[13].weaponPrice)
							if (gameScript.gameAmmoNumber<gameScript.gameAmmoNumberMAX){
							audio.PlayOneShot(buyedAudioClip);
							audio.PlayOneShot(ammoAudioClip);
							gold-=weaponShopClass[13].weaponPrice;
							int updateAmmo=gameScript.gameAmmoNumber+weaponShopClass[i].weaponAmmoPack;
							if (updateAmmo>gameScript.gameAmmoNumberMAX)
								gameScript.gameAmmoNumber=gameScript.gameAmmoNumberMAX;
							else
								gameScript.gameAmmoNumber+=weaponShopClass[i].weaponAmmoPack;
							weaponShopClass[i].weaponCurrentAmmo=gameScript.gameAmmoNumber;
							WeaponShopDeactivate(13);
							WeaponShopActivate(13);
							audio.PlayOneShot(mainButtonsClip);
						}
						else
							audio.PlayOneShot(optButtonsClip);
					else{
						audio.PlayOneShot(warningAudioClip);
					}
						
				}
				WeaponShopGuiScore();
			}
		}
		//special ammo
		
		if (!(Time.time <= weaponShopClass[14].canWeaponPadTime)){
			// Special ammo pad, following the same rules as the ammo pad but with the special
			// slots and counts. Here the s key fires even while the pad is disarmed.
			bool padPressed=false;
			weaponShopClass[14].canWeaponPadTime=Time.time+.05f;
			if (!weaponShopClass[14].weaponPad.IsFingerDown() || Input.GetKeyDown("s") ){
				weaponShopClass[14].canWeaponPad=true;
			}
			if (weaponShopClass[14].canWeaponPad && (weaponShopClass[14].weaponPad.IsFingerDown())
					|| Input.GetKeyDown("s") ){
				padPressed=true;
				weaponShopClass[14].canWeaponPad=false;
			}
			if (padPressed){
				if (!weaponShopClass[14].weaponLocked){
						weaponShopClass[14].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
					
					int i=0;
					for (int k=8;k<12;k++)
						if (weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
									weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4])
						i=k;
						
					for (int k=20;k<22;k++)
						if (weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[2] ||
									weaponShopClass[k].weaponPad.joystick.renderer.material.mainTexture==weaponShopTexture[4])
						i=k;
					
					if (gold>=weaponShopClass[14].weaponPrice)
							if (gameScript.gameSpecialAmmoNumber<gameScript.gameSpecialAmmoNumberMAX){
							audio.PlayOneShot(buyedAudioClip);
							audio.PlayOneShot(ammoAudioClip);
							gold-=weaponShopClass[14].weaponPrice;
							int updateAmmo=gameScript.gameSpecialAmmoNumber+weaponShopClass[i].weaponAmmoPack;
							if (updateAmmo>gameScript.gameSpecialAmmoNumberMAX)
								gameScript.gameSpecialAmmoNumber=gameScript.gameSpecialAmmoNumberMAX;
							else
								gameScript.gameSpecialAmmoNumber+=weaponShopClass[i].weaponAmmoPack;
							weaponShopClass[i].weaponCurrentAmmo=gameScript.gameSpecialAmmoNumber;
							WeaponShopDeactivate(14);
							WeaponShopActivate(14);
							audio.PlayOneShot(mainButtonsClip);
						}
						else
							audio.PlayOneShot(optButtonsClip);
					else{
						audio.PlayOneShot(warningAudioClip);
					}
				}
				WeaponShopGuiScore();
			}
		}
		//speed
		if (!(Time.time <= weaponShopClass[15].canWeaponPadTime)){
			bool padPressed=false;
			weaponShopClass[15].canWeaponPadTime=Time.time+.05f;
			if (!weaponShopClass[15].weaponPad.IsFingerDown()){
				weaponShopClass[15].canWeaponPad=true;
			}
			if (weaponShopClass[15].canWeaponPad && (weaponShopClass[15].weaponPad.IsFingerDown())){
				padPressed=true;
				weaponShopClass[15].canWeaponPad=false;
			}
			if (padPressed){
				if (weaponShopClass[15].weaponUsed){
					weaponShopClass[15].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
					WeaponShopActivate(15);
					WeaponShopDeactivate(15);
				}
				if (!weaponShopClass[15].weaponLocked){
						weaponShopClass[15].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
					if (weaponShopClass[15].weaponBuyed){
						WeaponShopDeactivate(15);
						WeaponShopActivate(15);
					}
					else if (gold>=weaponShopClass[15].weaponPrice){
						if (!(gameScript.gameSpeed>=(5.9f))){
							gold-=weaponShopClass[15].weaponPrice;
							audio.PlayOneShot(buyedAudioClip);
							WeaponShopDeactivate(15);
							WeaponShopActivate(15);
							audio.PlayOneShot(mainButtonsClip);
						}
					}
					else{
						audio.PlayOneShot(warningAudioClip);
						}
				}
				WeaponShopGuiScore();
			}
		}
		
		//forward and backward loadings
		if (canforwardPad==false && forwardPad.IsFingerDown() && gameScript.gameFinishedLevel<82 || Input.GetKeyDown("n")) {
			canforwardPad=true;
			if ((canforwardPad) && forwardPad.IsFingerDown() || Input.GetKeyDown("n")){
					forwardPad.joystick.animation.Play("TitleScreenAnimacija1");
					ShopLoadNextLevel();
					audio.PlayOneShot(mainButtonsClip);
			}
		}
		else if (canbackwardPad==false && backwardPad.IsFingerDown() || Input.GetKeyDown("k")) {
			
				// The back pad, or the k key, follows the same one-shot rule and calls GoBack.
				canbackwardPad=true;
			if ((canbackwardPad) && backwardPad.IsFingerDown() || Input.GetKeyDown("k")){
					backwardPad.joystick.animation.Play("TitleScreenAnimacija1");
					GoBack();
					audio.PlayOneShot(mainButtonsClip);
			}
		}
	}
	
	
	/// <summary>
	/// Input for the open upgrade panel, acting on weaponSelected. Cancel closes the panel, and
	/// select equips a bought or in-use slot and closes it. Buy and upgrade spend gold, and
	/// get-cash opens the coin panel with the upgrade panel as the screen to return to.
	/// </summary>
	public virtual  void  WeaponUpgradeMenu (){
		if (!(Time.time <= cancancelPadTime)){
			bool padPressed=false;
			cancancelPadTime=Time.time+.05f;
			if (!cancelPad.IsFingerDown()){
				cancancelPad=true;
			}
			if (cancancelPad && (cancelPad.IsFingerDown())){
				padPressed=true;
				cancancelPad=false;
			}
			if (padPressed){

						cancelPad.joystick.animation.Play("TitleScreenAnimacija1");
						audio.PlayOneShot(mainButtonsClip);
						if (weaponShopClass[weaponSelected].weaponBuyed)
							weaponShopClass[weaponSelected].weaponBuyed=true;
						// Saves the slot's upgrade level to GameScript before the panel closes.
						gameScript.gameWeaponShopClass[weaponSelected].gameWeaponUpgrades=weaponShopClass[weaponSelected].weaponUpgradeLevel;
						StartCoroutine(Cancel());
			}
		}
		//select
		if (!(Time.time <= canselectPadTime)){
			bool padPressed=false;
			canselectPadTime=Time.time+.05f;
			if (!selectPad.IsFingerDown()){
				canselectPad=true;
			}
			if (canselectPad && (selectPad.IsFingerDown())){
				padPressed=true;
				canselectPad=false;
			}
			if (padPressed){

					// A slot that is neither bought nor in use cannot be equipped; the warning
					// plays instead.
					if (weaponShopClass[weaponSelected].weaponBuyed || weaponShopClass[weaponSelected].weaponUsed){
						selectPad.joystick.animation.Play("TitleScreenAnimacija1");
						WeaponShopActivate(weaponSelected);
						WeaponShopDeactivate(weaponSelected);
						audio.PlayOneShot(mainButtonsClip);
						StartCoroutine(Cancel());
					}
					else
						audio.PlayOneShot(warningAudioClip);

			}
		}
		//buy
		if (!(Time.time <= canbuyPadTime)){
			bool padPressed=false;
			canbuyPadTime=Time.time+.05f;
			if (!buyPad.IsFingerDown()){
				canbuyPad=true;
			}
			if (canbuyPad && (buyPad.IsFingerDown())){
				padPressed=true;
				canbuyPad=false;
			}
			if (padPressed){
					buyPad.joystick.animation.Play("TitleScreenAnimacija1");
					// Started as a coroutine because BuyWeapon waits before refreshing the panel.
					StartCoroutine(BuyWeapon(weaponSelected));
			}
		}
		//update
		if (!(Time.time <= canupgradePadTime)){
			bool padPressed=false;
			canupgradePadTime=Time.time+.05f;
			if (!upgradePad.IsFingerDown()){
				canupgradePad=true;
			}
			if (canupgradePad && (upgradePad.IsFingerDown())){
				padPressed=true;
				canupgradePad=false;
			}
			if (padPressed){
					upgradePad.joystick.animation.Play("TitleScreenAnimacija1");
					UpgradeWeapon(weaponSelected);
			}
		}
		//getcoins
		if (!(Time.time <= cangetCashPadTime)){
			bool padPressed=false;
			cangetCashPadTime=Time.time+.05f;
			if (!getCashPad.IsFingerDown()){
				cangetCashPad=true;
			}
			if (cangetCashPad && (getCashPad.IsFingerDown())){
				padPressed=true;
				cangetCashPad=false;
			}
			if (padPressed){
					getCashPad.joystick.animation.Play("TitleScreenAnimacija1");
					InAppShopLoad(false,false);
			}
		}
	}
	
	/// <summary>
	/// Raises slot i by one upgrade level when gold covers weaponUpgradePrice and the level is
	/// below 4. It applies the same per-level bonus that CalculateWeaponStrenght replays on load,
	/// takes the next price from weaponUpgradePriceArray, and refreshes the panel. Otherwise it
	/// plays the warning.
	/// </summary>
	public virtual  void  UpgradeWeapon ( int i){

		if (gold>=weaponShopClass[i].weaponUpgradePrice && weaponShopClass[i].weaponUpgradeLevel<4){
			print ("weaponShopClass[i].weaponMaxAmmo "+weaponShopClass[i].weaponMaxAmmo);
			audio.PlayOneShot(buyedAudioClip);
			gold-=weaponShopClass[i].weaponUpgradePrice;
			gameScript.gameGold=gold;
			weaponShopClass[i].weaponUpgradeLevel+=1;
			gameScript.gameWeaponShopClass[i].gameWeaponUpgrades=weaponShopClass[i].weaponUpgradeLevel;
			// Slots 5, 16, 20 and 21 gain 1 strength per level; all others gain 2.
			if (i==5 || i==16 || i==20 || i==21){
				weaponShopClass[i].weaponStrenght+=1;
				weaponShopClass[i].weaponShortDistanceStrenght+=1;
			}
			else{
				weaponShopClass[i].weaponStrenght+=2;
				weaponShopClass[i].weaponShortDistanceStrenght+=2;
			}
			// Max ammo grows by a rounded fifth: 30 becomes 36, then 36 + round(7.2) = 43.
			weaponShopClass[i].weaponMaxAmmo=(int)(weaponShopClass[i].weaponMaxAmmo+Mathf.Round(weaponShopClass[i].weaponMaxAmmo*0.2f));
			
			// Indexed by the new level, so the array needs entries up to index 4. At level 4,
			// CheckWeaponStarLevel hides the price.
			weaponShopClass[i].weaponUpgradePrice=weaponShopClass[i].weaponUpgradePriceArray[weaponShopClass[i].weaponUpgradeLevel];
			print ("weaponShopClass[i].weaponMaxAmmo "+weaponShopClass[i].weaponMaxAmmo);
			// Only the stats of a shooting or special weapon in use go to gameScript here. A melee
			// upgrade reaches gameScript the next time WeaponShopActivate runs for that slot.
			if ((i>3 && i<=7 || i>17 && i<=19) && weaponShopClass[i].weaponUsed){
				gameScript.gameAmmoNumberMAX=weaponShopClass[i].weaponMaxAmmo;
				gameScript.gameShootStrenght=weaponShopClass[i].weaponStrenght;
				gameScript.gameShootShortDistanceStrenght=weaponShopClass[i].weaponShortDistanceStrenght;
			}
			if ((i>7 && i<=11 || i>19 && i<=21) && weaponShopClass[i].weaponUsed){
				gameScript.gameSpecialAmmoNumberMAX=weaponShopClass[i].weaponMaxAmmo;
				gameScript.gameSpecialStrenght=weaponShopClass[i].weaponStrenght;
			}
			
			CheckWeaponStarLevel(i);
			// CheckWeaponStarLevel only raises the star for the current level, so this loop parks
			// the others, including the previous level's star.
			for (int j=0;j<5;j++){
				Vector3 starPosition=weaponLevelStars[j].transform.localPosition;
				if (j==weaponShopClass[i].weaponUpgradeLevel)
					starPosition.y=(3.16f);
				else starPosition.y=100;
				weaponLevelStars[j].transform.localPosition=starPosition;
			}
		}
		else
			audio.PlayOneShot(warningAudioClip);
		WeaponShopGuiScore();
	}
	
	/// <summary>
	/// Replays each slot's stored upgrades onto the inspector base values. For every level from 1
	/// to weaponUpgradeLevel, it adds the same strength and max-ammo increase as UpgradeWeapon. A
	/// slot at level 2 with 30 max ammo ends with 43 and 4 more strength, or 2 more for slots 5,
	/// 16, 20 and 21. A second call would stack the bonuses again.
	/// </summary>
	public virtual  void  CalculateWeaponStrenght (){
		for (int i=0;i<22;i++){
			for (int j=1;j<5;j++)
				if (j<=weaponShopClass[i].weaponUpgradeLevel){
					if (i==5 || i==16 || i==20 || i==21){
						weaponShopClass[i].weaponStrenght+=1;
						weaponShopClass[i].weaponShortDistanceStrenght+=1;
					}
					else{
						weaponShopClass[i].weaponStrenght+=2;
						weaponShopClass[i].weaponShortDistanceStrenght+=2;
					}
					weaponShopClass[i].weaponMaxAmmo=(int)(weaponShopClass[i].weaponMaxAmmo+Mathf.Round(weaponShopClass[i].weaponMaxAmmo*0.2f));
				}
				
		}
		// The next upgrade price comes from the array at the current level. At level 0 no index
		// matches, so the inspector weaponUpgradePrice stays.
		for (int i=0;i<22;i++){
			for (int j=1;j<5;j++)
				if (j==weaponShopClass[i].weaponUpgradeLevel){
					weaponShopClass[i].weaponUpgradePrice=weaponShopClass[i].weaponUpgradePriceArray[j];
				}
		}
	}
	
	/// <summary>
	/// Buys slot i for weaponPrice when it is unlocked, not bought and not in use. It marks the
	/// slot bought but does not equip it; select does that. After a purchase it waits 0.5 s, then
	/// refreshes the panel. With weaponBuyed now set, CheckWeaponStarLevel shows the upgrade pad
	/// and parks the buy pad. A locked slot gets no action.
	/// </summary>
	public virtual  IEnumerator  BuyWeapon ( int i){
		if (weaponShopClass[i].weaponUsed)
				weaponShopClass[i].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
		else if (!weaponShopClass[i].weaponLocked){//not locked
			if (weaponShopClass[i].weaponBuyed){
					weaponShopClass[i].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
			}
			else if (gold>=weaponShopClass[i].weaponPrice) {
				audio.PlayOneShot(buyedAudioClip);
				gold-=weaponShopClass[i].weaponPrice;
				gameScript.gameGold=gold;
				weaponShopClass[i].weaponPad.joystick.animation.Play("TitleScreenAnimacija1");
				weaponShopClass[i].weaponBuyed=true;
				yield return new WaitForSeconds(.5f);
				CheckWeaponStarLevel(i);
			}
			else{
				audio.PlayOneShot(warningAudioClip);
			}
		}
		// On the purchase path this runs after the wait, so the score text updates half a second
		// after the gold is spent.
		WeaponShopGuiScore();
	}
	
	/// <summary>
	/// Plays the rewind clip and waits the forward clip's length, then parks the panel at x 100 and
	/// leaves upgrade mode. weaponUpgradeMenu stays true during the wait, so the panel's pads keep
	/// being polled until then.
	/// </summary>
	public virtual  IEnumerator  Cancel (){
		weaponUpgrade.gameObject.animation.Play("WeaponUpgradeScaleRewind");
		yield return new WaitForSeconds(waitUpgradeAnimTime);
		Vector3 upgradePosition=weaponUpgrade.transform.position;
		upgradePosition.x=100;
		weaponUpgrade.transform.position=upgradePosition;
		weaponUpgradeMenu=false;
		ResetWeaponLevelStars();
		WeaponShopGuiScore();
	}
	
	/// <summary>
	/// Hides everything CheckWeaponStarLevel raised: all five stars, every slot picture, and both
	/// the buy and upgrade pads go to y 100. Stars and pads are moved in world space here, while
	/// the raising code moves stars and pictures in local space.
	/// </summary>
	public virtual  void  ResetWeaponLevelStars (){
		for (int i=0;i<5;i++){
			Vector3 starPosition=weaponLevelStars[i].transform.position;
			starPosition.y=(100);
			weaponLevelStars[i].transform.position=starPosition;
		}
		// Empty picture entries are skipped.
		for (int i=0;i<22;i++)
			if (weaponUpgradePict[i]){
				Vector3 pictPosition=weaponUpgradePict[i].transform.localPosition;
				pictPosition.y=(100);
				weaponUpgradePict[i].transform.localPosition=pictPosition;
			}
		Vector3 buyPadPosition=buyPad.joystick.gameObject.transform.position;
		buyPadPosition.y=(100);
		buyPad.joystick.gameObject.transform.position=buyPadPosition;
		Vector3 upgradePadPosition=upgradePad.joystick.gameObject.transform.position;
		upgradePadPosition.y=(100);
		upgradePad.joystick.gameObject.transform.position=upgradePadPosition;
	}
	
	//check stars
	public virtual  void  CheckWeaponStarLevel ( int weaponSelected){
		// Fills the upgrade panel for the given slot; the parameter shadows the weaponSelected
		// field. It raises the star for the slot's level, shows the buy pad for an unbought
		// level-0 slot or the upgrade pad below level 4, and hides the price at level 4. It then
		// places the slot's picture and writes the stat texts.
		int i;
		for (i=0;i<5;i++)
			if (i==weaponShopClass[weaponSelected].weaponUpgradeLevel){
				Vector3 starPosition=weaponLevelStars[i].transform.localPosition;
				starPosition.y=(3.16f);
				weaponLevelStars[i].transform.localPosition=starPosition;
				// An unbought level-0 slot gets the buy pad raised, and the upgrade pad is left
				// where it was.
				if (i==0 && !weaponShopClass[weaponSelected].weaponBuyed){
					Vector3 buyPadPosition=buyPad.joystick.gameObject.transform.localPosition;
					buyPadPosition.y=(-3.084208f);
					buyPad.joystick.gameObject.transform.localPosition=buyPadPosition;
				}
				else if (weaponShopClass[weaponSelected].weaponUpgradeLevel<4){
					Vector3 upgradePadPosition=upgradePad.joystick.gameObject.transform.localPosition;
					upgradePadPosition.y=(-3.084208f);
					upgradePad.joystick.gameObject.transform.localPosition=upgradePadPosition;
					Vector3 buyPadPosition=buyPad.joystick.gameObject.transform.position;
					buyPadPosition.y=(100);
					buyPad.joystick.gameObject.transform.position=buyPadPosition;
				}
				if (i==4){
					Vector3 pricePosition=weaponPriceTextMesh.transform.localPosition;
					pricePosition.y=(100);
					weaponPriceTextMesh.transform.localPosition=pricePosition;
				}
				else{
					Vector3 pricePosition=weaponPriceTextMesh.transform.localPosition;
					pricePosition.y=(9.473579f);
					weaponPriceTextMesh.transform.localPosition=pricePosition;
				}
			}
		Vector3 pictPosition=weaponUpgradePict[weaponSelected].transform.localPosition;
		pictPosition.y=(-68.57f);
		weaponUpgradePict[weaponSelected].transform.localPosition=pictPosition;
		pictPosition=weaponUpgradePict[weaponSelected].transform.localPosition;
		pictPosition.x=(4.84f);
		weaponUpgradePict[weaponSelected].transform.localPosition=pictPosition;
		// The price shown is the purchase price until the slot is bought, then the upgrade price.
		if (!weaponShopClass[weaponSelected].weaponBuyed)
			weaponPriceTextMesh.text=""+weaponShopClass[weaponSelected].weaponPrice+"\n";
		else
			weaponPriceTextMesh.text=""+weaponShopClass[weaponSelected].weaponUpgradePrice+"\n";//upgrade
		weaponStrenghtTextMesh.text=""+weaponShopClass[weaponSelected].weaponStrenght+"\n";
		int weaponID=weaponSelected;
		// Ammo texts are written only for shooting and special slots; for melee slots they keep
		// whatever they last showed.
		if (weaponID>3 && weaponID<=7 || weaponID>17 && weaponID<=19 || weaponID>7 && weaponID<=11 || weaponID>19 && weaponID<=21){ //gun
			weaponAmmoTextMesh.text=  ""+weaponShopClass[weaponSelected].weaponCurrentAmmo+"\n";
			weaponMAXAmmoTextMesh.text=""+weaponShopClass[weaponSelected].weaponMaxAmmo+"\n";
		}
		weaponKnockForceTextMesh.text=""+weaponShopClass[weaponSelected].weaponKnockoutForce+"\n";
		weaoponAmmoPackTextMesh.text=""+weaponShopClass[weaponSelected].weaponAmmoPack+"\n";
		weaoponCoinPowerTextMesh.text=""+weaponShopClass[weaponSelected].weaponBumStrenght+"\n";
		weaponNameTextMesh.text=""+weaponShopClass[weaponSelected].weaponName+"\n";
	}
}
