/// <summary>
/// Persistent game-state holder that survives scene loads. It mirrors progress, score, lives,
/// difficulty, audio settings and every weapon-shop slot into PlayerPrefs, decides weapon unlocks,
/// and paces full-screen Chartboost ads by launch count. The gameWeaponShopClass array must hold at
/// least 22 entries, because slots up to 21 are indexed directly. currentStageNumber must hold at
/// least 20.
/// </summary>
[System.Serializable]
public class GameScript : UnityEngine.MonoBehaviour {
    public SideScrollControl2D playerScript;
    public GameWeaponShopClass[] gameWeaponShopClass;
    public bool gameResume;
    public int gamePlayerHealt;
    public int gamePlayerHealtMAX;
    public int gameScore;
    public bool gamePlayerDead;
    public int gameBestScore;
    public int gameGold;
    public int gameAmmoNumber;
    public int gameAmmoNumberMAX;
    public UnityEngine.Texture gameShootTeksture;
    public int gameShootStrenght;
    public int gameShootShortDistanceStrenght;
    public UnityEngine.GameObject gameMuzzlePrefab;
    public UnityEngine.GameObject gameArrowPrefab;
    public int gameShootWeaponDistance;
    public float gameShootWeaponDistanceZ;
    public int gameShootBumStrenght;
    public int gameShootBumLongDistanceStrenght;
    public UnityEngine.AudioClip gameShootAudioClip;
    public int gameShootKnock;
    public UnityEngine.Texture gameSpecialTeksture;
    public UnityEngine.Transform gameSpecialPrefab;
    public int gameSpecialStrenght;
    public int gameSpecialBumStrenght;
    public UnityEngine.AudioClip gameSpecialAudioClip;
    public int gameSpecialWeaponDistance;
    public float gameSpecialWeaponDistanceZ;
    public int gameSpecialAmmoNumber;
    public int gameSpecialAmmoNumberMAX;
    public int gameSpecialWeaponID;
    public int gameSpecialKnock;
    public UnityEngine.Texture gameMeleeTeksture;
    public int gameMeleeStrenght;
    public int gameMeleeWeaponDistance;
    public float gameMeleeWeaponDistanceZ;
    public int gameMeleeBumStrenght;
    public UnityEngine.AudioClip gameMeleeAudioClip;
    public int gameMeleeKnock;
    public int gameLevelScore;
    public int gameLevelEnemiesKilled;
    public int gameTotalEnemiesKilled;
    public int gameAccuracy;
    public float gameLevelTimeBonus;
    public string gameLevelTime;
    public int gameCourage;
    public int gameFinishedLevel;
    public string gamePlayedLevelName;
    public int gameLife;
    public int gameDifficulty;
    public bool gameSound;
    public bool gameMusic;
    public int gamePrvoPokretanje20;
    public float gameSpeed;
    public bool canContiniueGame;
    public int[] currentStageNumber;
    public int currentStage;
    public int gameFinishedStage;
    public int gameCharacter;
    public bool gameNewGame;
    public bool showChartBoost;
    public int numberOfGameStarts;
    public int numberOfGameStartsWhenLastChartboost;
    public int numberOfGamePlayedInSession;
    public int numberOfGamePlayedInSessionWhenLastChartboost;
    public int totalNumberOfGamePlayedInSession;

    public virtual void Awake() {
        // This object must outlive scene changes, because other scenes read and write progress
        // through it.
        UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)(((UnityEngine.Component)(((UnityEngine.Component)this)).transform)).gameObject);
        // Resets the time scale in case the previous scene was left paused with timeScale at 0.
        UnityEngine.Time.timeScale = (float)1;
        // The presence of this key separates an install that has saved before from a fresh one.
        // The key name must stay identical across builds, or every player falls back to defaults.
        if (!UnityEngine.PlayerPrefs.HasKey("gamePrvoPokretanje20")) {
            // Best score, difficulty and audio are set only on a fresh install. A reset done later
            // through GameDefaultValues keeps their current values.
            this.gameBestScore = 0;
            this.gameDifficulty = 0;
            this.gameSound = true;
            this.gameMusic = true;
            this.GameDefaultValues();
        } else {
            this.GetPlayerPrefs();
        }
        this.showChartBoost = true;
        // Scenes 0 and 1 have no player. Every other scene must contain an object tagged Player
        // that carries SideScrollControl2D, or the GetComponent call throws.
        if (UnityEngine.Application.loadedLevel != 0 && UnityEngine.Application.loadedLevel != 1) {
            this.playerScript = (UnityEngine.GameObject.FindWithTag("Player")).GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
        }
        // Turns off Unity's OnGUI layout pass for this component. Any OnGUI code on it must
        // therefore avoid GUILayout calls.
        this.useGUILayout = false;
        UnityEngine.Application.targetFrameRate = (int)60;
        // Fills the stage labels 1..20 by index. Writing index 19 needs an array of at least 20
        // elements.
        for (int i = (int)0; i < (int)20; ++i) {
            this.currentStageNumber[i] = i + 1;
        }
        // Every cold launch adds one to the persisted launch counter. Resuming from background
        // adds one too, in OnApplicationPause.
        if (UnityEngine.PlayerPrefs.HasKey("numberOfGameStarts")) {
            this.numberOfGameStarts = UnityEngine.PlayerPrefs.GetInt("numberOfGameStarts");
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", (int)this.numberOfGameStarts);
        } else {
            // With no stored key, the counter starts from the field's current value, normally 0,
            // so the first launch records 1.
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", (int)this.numberOfGameStarts);
        }
        // The ad marker is written back even when unchanged, so the key always exists after the
        // first launch.
        if (UnityEngine.PlayerPrefs.HasKey("numberOfGameStartsWhenLastChartboost")) {
            this.numberOfGameStartsWhenLastChartboost = UnityEngine.PlayerPrefs.GetInt("numberOfGameStartsWhenLastChartboost");
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", (int)this.numberOfGameStartsWhenLastChartboost);
        } else {
            this.numberOfGameStartsWhenLastChartboost = (int)0;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", (int)this.numberOfGameStartsWhenLastChartboost);
        }
    }

    public virtual void Start() {
        Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
        // The interstitial is requested in advance so that showInterstitial below can display it
        // without a fetch delay.
        Chartboost.CBBinding.cacheInterstitial("default");
        Chartboost.CBBinding.cacheMoreApps();
        // Shows an ad on a cold launch only when more than 3 launches have passed since the last
        // ad. For example, 5 launches after a marker of 1 gives a gap of 4, which shows an ad. A
        // gap of 3 does not.
        if (this.numberOfGameStarts - this.numberOfGameStartsWhenLastChartboost > (int)3) {
            // The marker moves to the current count before the ad is shown, so the gap restarts
            // from zero.
            this.numberOfGameStartsWhenLastChartboost = this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", (int)this.numberOfGameStartsWhenLastChartboost);
            Chartboost.CBBinding.showInterstitial((string)null);
        }
    }

    public virtual void Update() {
        // GetKeyUp fires once per release, so a single back press quits only once.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) {
            // If Chartboost consumes the back press, for example to close an open ad, the app must
            // not quit as well.
            if (Chartboost.CBBinding.onBackPressed()) {
                return;
            }
            UnityEngine.Application.Quit();
        }
    }

    public virtual void OnApplicationQuit() {
    }

    /// <summary>
    /// Chartboost is told about every pause and resume so its own state follows the app.
    /// </summary>
    public virtual void OnApplicationPause(bool pauseStatus) {
        Chartboost.CBBinding.pause(pauseStatus);
        // Returning from background counts as a launch. Resumes need a gap above 5 since the last
        // ad, while cold starts in Start need a gap above 3.
        if (!pauseStatus) {
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", (int)this.numberOfGameStarts);
            if (this.numberOfGameStarts - this.numberOfGameStartsWhenLastChartboost > (int)5) {
                this.numberOfGameStartsWhenLastChartboost = this.numberOfGameStarts;
                UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", (int)this.numberOfGameStartsWhenLastChartboost);
                Chartboost.CBBinding.showInterstitial((string)null);
            }
        }
    }

    /// <summary>
    /// Releases Chartboost whenever this object is disabled or destroyed. Since the object persists
    /// across scenes, this normally happens only at shutdown.
    /// </summary>
    public virtual void OnDisable() {
        Chartboost.CBBinding.destroy();
    }

    /// <summary>
    /// Loads all saved state into fields. PlayerPrefs returns 0, 0f or an empty string for a
    /// missing key. gameCharacter and gameFinishedStage are read only when their key exists, so
    /// otherwise their inspector or current values survive.
    /// </summary>
    public virtual void GetPlayerPrefs() {
        if (UnityEngine.PlayerPrefs.HasKey("gameCharacter")) {
            this.gameCharacter = UnityEngine.PlayerPrefs.GetInt("gameCharacter");
        }
        this.gamePlayerDead = PlayerPrefsX.GetBool("gamePlayerDead");
        this.gamePrvoPokretanje20 = UnityEngine.PlayerPrefs.GetInt("gamePrvoPokretanje20");
        this.gameGold = UnityEngine.PlayerPrefs.GetInt("Gold");
        this.gamePlayerHealt = UnityEngine.PlayerPrefs.GetInt("PlayerHealt");
        this.gamePlayerHealtMAX = UnityEngine.PlayerPrefs.GetInt("gamePlayerHealtMAX");
        this.gameScore = UnityEngine.PlayerPrefs.GetInt("gameScore");
        this.gameLevelScore = UnityEngine.PlayerPrefs.GetInt("gameLevelScore");
        this.gameBestScore = UnityEngine.PlayerPrefs.GetInt("gameBestScore");
        this.gameLevelEnemiesKilled = UnityEngine.PlayerPrefs.GetInt("gameLevelEnemiesKilled");
        this.gameTotalEnemiesKilled = UnityEngine.PlayerPrefs.GetInt("gameTotalEnemiesKilled");
        this.gameAmmoNumber = UnityEngine.PlayerPrefs.GetInt("gameAmmoNumber");
        this.gameAmmoNumberMAX = UnityEngine.PlayerPrefs.GetInt("gameAmmoNumberMAX");
        this.gameSpecialAmmoNumber = UnityEngine.PlayerPrefs.GetInt("gameSpecialAmmoNumber");
        this.gameSpecialAmmoNumberMAX = UnityEngine.PlayerPrefs.GetInt("gameSpecialAmmoNumberMAX");
        this.gameFinishedLevel = UnityEngine.PlayerPrefs.GetInt("gameFinishedLevel");
        if (UnityEngine.PlayerPrefs.HasKey("gameFinishedStage")) {
            this.gameFinishedStage = UnityEngine.PlayerPrefs.GetInt("gameFinishedStage");
        }
        this.gameLevelTime = UnityEngine.PlayerPrefs.GetString("gameLevelTime");
        this.gamePlayedLevelName = UnityEngine.PlayerPrefs.GetString("gamePlayedLevelName");
        this.gameLife = UnityEngine.PlayerPrefs.GetInt("gameLife");
        this.gameDifficulty = UnityEngine.PlayerPrefs.GetInt("gameDifficulty");
        this.gameAccuracy = UnityEngine.PlayerPrefs.GetInt("gameAccuracy");
        this.gameCourage = UnityEngine.PlayerPrefs.GetInt("gameCourage");
        this.gameLevelTimeBonus = UnityEngine.PlayerPrefs.GetFloat("gameLevelTimeBonus");
        this.gameSpeed = UnityEngine.PlayerPrefs.GetFloat("gameSpeed");
        this.gameSound = PlayerPrefsX.GetBool("gameSound");
        this.gameMusic = PlayerPrefsX.GetBool("gameMusic");
        (gameWeaponShopClass[(int)0]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon0Locked");
        (gameWeaponShopClass[(int)0]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon0Used");
        (gameWeaponShopClass[(int)0]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon0Buyed");
        (gameWeaponShopClass[(int)0]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon0Upgrades");
        (gameWeaponShopClass[(int)1]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon1Locked");
        (gameWeaponShopClass[(int)1]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon1Used");
        (gameWeaponShopClass[(int)1]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon1Buyed");
        (gameWeaponShopClass[(int)1]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon1Upgrades");
        (gameWeaponShopClass[(int)2]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon2Locked");
        (gameWeaponShopClass[(int)2]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon2Used");
        (gameWeaponShopClass[(int)2]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon2Buyed");
        (gameWeaponShopClass[(int)2]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon2Upgrades");
        (gameWeaponShopClass[(int)3]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon3Locked");
        (gameWeaponShopClass[(int)3]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon3Used");
        (gameWeaponShopClass[(int)3]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon3Buyed");
        (gameWeaponShopClass[(int)3]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon3Upgrades");
        (gameWeaponShopClass[(int)16]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon16Locked");
        (gameWeaponShopClass[(int)16]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon16Used");
        (gameWeaponShopClass[(int)16]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon16Buyed");
        (gameWeaponShopClass[(int)16]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon16Upgrades");
        (gameWeaponShopClass[(int)17]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon17Locked");
        (gameWeaponShopClass[(int)17]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon17Used");
        (gameWeaponShopClass[(int)17]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon17Buyed");
        (gameWeaponShopClass[(int)17]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon17Upgrades");
        (gameWeaponShopClass[(int)4]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon4Locked");
        (gameWeaponShopClass[(int)4]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon4Used");
        (gameWeaponShopClass[(int)4]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon4Buyed");
        (gameWeaponShopClass[(int)4]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon4Ammo");
        (gameWeaponShopClass[(int)4]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon4Upgrades");
        (gameWeaponShopClass[(int)5]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon5Locked");
        (gameWeaponShopClass[(int)5]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon5Used");
        (gameWeaponShopClass[(int)5]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon5Buyed");
        (gameWeaponShopClass[(int)5]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon5Ammo");
        (gameWeaponShopClass[(int)5]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon5Upgrades");
        (gameWeaponShopClass[(int)6]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon6Locked");
        (gameWeaponShopClass[(int)6]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon6Used");
        (gameWeaponShopClass[(int)6]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon6Buyed");
        (gameWeaponShopClass[(int)6]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon6Ammo");
        (gameWeaponShopClass[(int)6]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon6Upgrades");
        (gameWeaponShopClass[(int)7]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon7Locked");
        (gameWeaponShopClass[(int)7]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon7Used");
        (gameWeaponShopClass[(int)7]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon7Buyed");
        (gameWeaponShopClass[(int)7]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon7Ammo");
        (gameWeaponShopClass[(int)7]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon7Upgrades");
        (gameWeaponShopClass[(int)18]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon18Locked");
        (gameWeaponShopClass[(int)18]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon18Used");
        (gameWeaponShopClass[(int)18]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon18Buyed");
        (gameWeaponShopClass[(int)18]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon18Ammo");
        (gameWeaponShopClass[(int)18]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon18Upgrades");
        (gameWeaponShopClass[(int)19]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon19Locked");
        (gameWeaponShopClass[(int)19]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon19Used");
        (gameWeaponShopClass[(int)19]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon19Buyed");
        (gameWeaponShopClass[(int)19]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon19Ammo");
        (gameWeaponShopClass[(int)19]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon19Upgrades");
        (gameWeaponShopClass[(int)8]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon8Locked");
        (gameWeaponShopClass[(int)8]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon8Used");
        (gameWeaponShopClass[(int)8]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon8Buyed");
        (gameWeaponShopClass[(int)8]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon8Ammo");
        (gameWeaponShopClass[(int)8]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon8Upgrades");
        (gameWeaponShopClass[(int)9]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon9Locked");
        (gameWeaponShopClass[(int)9]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon9Used");
        (gameWeaponShopClass[(int)9]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon9Buyed");
        (gameWeaponShopClass[(int)9]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon9Ammo");
        (gameWeaponShopClass[(int)9]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon9Upgrades");
        (gameWeaponShopClass[(int)10]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon10Locked");
        (gameWeaponShopClass[(int)10]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon10Used");
        (gameWeaponShopClass[(int)10]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon10Buyed");
        (gameWeaponShopClass[(int)10]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon10Ammo");
        (gameWeaponShopClass[(int)10]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon10Upgrades");
        (gameWeaponShopClass[(int)11]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon11Locked");
        (gameWeaponShopClass[(int)11]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon11Used");
        (gameWeaponShopClass[(int)11]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon11Buyed");
        (gameWeaponShopClass[(int)11]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon11Ammo");
        (gameWeaponShopClass[(int)11]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon11Upgrades");
        (gameWeaponShopClass[(int)20]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon20Locked");
        (gameWeaponShopClass[(int)20]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon20Used");
        (gameWeaponShopClass[(int)20]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon20Buyed");
        (gameWeaponShopClass[(int)20]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon20Ammo");
        (gameWeaponShopClass[(int)20]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon20Upgrades");
        (gameWeaponShopClass[(int)21]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon21Locked");
        (gameWeaponShopClass[(int)21]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon21Used");
        (gameWeaponShopClass[(int)21]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon21Buyed");
        (gameWeaponShopClass[(int)21]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon21Ammo");
        (gameWeaponShopClass[(int)21]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon21Upgrades");
        (gameWeaponShopClass[(int)12]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon12Locked");
        (gameWeaponShopClass[(int)12]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon12Used");
        (gameWeaponShopClass[(int)12]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon12Buyed");
        (gameWeaponShopClass[(int)13]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon13Locked");
        (gameWeaponShopClass[(int)13]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon13Used");
        (gameWeaponShopClass[(int)13]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon13Buyed");
        (gameWeaponShopClass[(int)14]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon14Locked");
        (gameWeaponShopClass[(int)14]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon14Used");
        (gameWeaponShopClass[(int)14]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon14Buyed");
        (gameWeaponShopClass[(int)15]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon15Locked");
        (gameWeaponShopClass[(int)15]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon15Used");
        (gameWeaponShopClass[(int)15]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon15Buyed");
    }

    /// <summary>
    /// Saves the whole in-memory state and applies unlock rules first, so the saved Locked flags
    /// already include this session's progress. This method only ever clears Locked flags. A weapon
    /// unlocked once stays unlocked through later saves. Slots 0, 4 and 8 are forced open every
    /// time.
    /// </summary>
    public virtual void SetPlayerPref() {
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", (int)this.gameCharacter);
        this.SetStage();
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", (int)this.gamePrvoPokretanje20);
        // Any full save marks a run as resumable. Only GameDefaultValues sets this flag back to
        // false.
        this.canContiniueGame = true;
        (gameWeaponShopClass[(int)0]).gameWeaponLocked = false;
        // In C#, && binds tighter than ||, so each test reads as (accuracy AND courage AND level
        // reached) OR (a later level reached). For slot 1, accuracy 79 with courage 95 unlocks it
        // at its own level. Without those stats, one more finished level is needed.
        if (this.gameAccuracy > (int)78 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)1]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[(int)1]).gameWeaponsLevel + (int)1) {
            (gameWeaponShopClass[(int)1]).gameWeaponLocked = false;
        }
        // Both branches also require slot 1 to be bought, so the shop unlocks in a chain. Slot 2
        // can never open before slot 1 is purchased, whatever the stats are.
        if (this.gameAccuracy > (int)80 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)2]).gameWeaponsLevel && (gameWeaponShopClass[(int)1]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[(int)2]).gameWeaponsLevel + (int)2 && (gameWeaponShopClass[(int)1]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)2]).gameWeaponLocked = false;
        }
        if (this.gameAccuracy > (int)83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)3]).gameWeaponsLevel && (gameWeaponShopClass[(int)2]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[(int)3]).gameWeaponsLevel + (int)2 && (gameWeaponShopClass[(int)2]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)3]).gameWeaponLocked = false;
        }
        // Slot 16 starts its own chain and has no purchase prerequisite. The fallback here needs
        // two extra levels, not one.
        if (this.gameAccuracy > (int)88 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)16]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[(int)16]).gameWeaponsLevel + (int)2) {
            (gameWeaponShopClass[(int)16]).gameWeaponLocked = false;
        }
        // Slot 17 depends on slot 16 being bought in both branches.
        if (this.gameAccuracy > (int)88 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)17]).gameWeaponsLevel && (gameWeaponShopClass[(int)16]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[(int)17]).gameWeaponsLevel + (int)2 && (gameWeaponShopClass[(int)16]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)17]).gameWeaponLocked = false;
        }
        (gameWeaponShopClass[(int)4]).gameWeaponLocked = false;
        // This slot asks for courage 90, not 95. The fallback needs only one extra finished level.
        if (this.gameAccuracy > (int)78 && this.gameCourage >= 90 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)5]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[(int)5]).gameWeaponsLevel + (int)1) {
            (gameWeaponShopClass[(int)5]).gameWeaponLocked = false;
        }
        // Slot 6 has no purchase prerequisite, although slot 5 precedes it in the array.
        if (this.gameAccuracy > (int)80 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)6]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[(int)6]).gameWeaponsLevel + (int)2) {
            (gameWeaponShopClass[(int)6]).gameWeaponLocked = false;
        }
        // Slot 7 requires slot 6 to be bought in both branches.
        if (this.gameAccuracy > (int)83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)7]).gameWeaponsLevel && (gameWeaponShopClass[(int)6]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[(int)7]).gameWeaponsLevel + (int)2 && (gameWeaponShopClass[(int)6]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)7]).gameWeaponLocked = false;
        }
        // Slot 18 opens a second chain in this group. It asks for courage 90 and has no purchase
        // prerequisite.
        if (this.gameAccuracy > (int)83 && this.gameCourage >= 90 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)18]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[(int)18]).gameWeaponsLevel + (int)2) {
            (gameWeaponShopClass[(int)18]).gameWeaponLocked = false;
        }
        // Slot 19 requires slot 18 to be bought in both branches.
        if (this.gameAccuracy > (int)83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[(int)19]).gameWeaponsLevel && (gameWeaponShopClass[(int)18]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[(int)19]).gameWeaponsLevel + (int)2 && (gameWeaponShopClass[(int)18]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)19]).gameWeaponLocked = false;
        }
        (gameWeaponShopClass[(int)8]).gameWeaponLocked = false;
        // From slot 9 on, unlocking depends only on finished levels and purchases. Accuracy and
        // courage play no part.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)9]).gameWeaponsLevel) {
            (gameWeaponShopClass[(int)9]).gameWeaponLocked = false;
        }
        // Slot 10 requires slot 9 to be bought.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)10]).gameWeaponsLevel && (gameWeaponShopClass[(int)9]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)10]).gameWeaponLocked = false;
        }
        // Slot 11 requires slot 10 to be bought.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)11]).gameWeaponsLevel && (gameWeaponShopClass[(int)10]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)11]).gameWeaponLocked = false;
        }
        // Slot 20 starts a separate chain that depends on level only.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)20]).gameWeaponsLevel) {
            (gameWeaponShopClass[(int)20]).gameWeaponLocked = false;
        }
        // Slot 21 requires slot 20 to be bought.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)21]).gameWeaponsLevel && (gameWeaponShopClass[(int)20]).gameWeaponBuyed) {
            (gameWeaponShopClass[(int)21]).gameWeaponLocked = false;
        }
        // Slot 15 unlocks here permanently by level. SetStageWeapons can still relock it for an
        // earlier stage.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[(int)15]).gameWeaponsLevel) {
            (gameWeaponShopClass[(int)15]).gameWeaponLocked = false;
        }
        PlayerPrefsX.SetBool("gamePlayerDead", (bool)this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("Gold", (int)this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", (int)this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", (int)this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", (int)this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", (int)this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", (int)this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", (int)this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", (int)this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", (int)this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", (int)this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", (int)this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", (int)this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", (int)this.gameFinishedLevel);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", (int)this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", (string)this.gameLevelTime);
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", (string)this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", (int)this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", (int)this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", (int)this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", (int)this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", (float)this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", (float)this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", (bool)this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", (bool)this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", (bool)this.canContiniueGame);
        // Slots 0–3, 16 and 17 store no Ammo key. Slots 12–15 store neither Ammo nor Upgrades. The
        // keys here must stay in step with the ones GetPlayerPrefs reads.
        PlayerPrefsX.SetBool("weapon0Locked", (bool)(gameWeaponShopClass[(int)0]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon0Used", (bool)(gameWeaponShopClass[(int)0]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon0Buyed", (bool)(gameWeaponShopClass[(int)0]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (int)(gameWeaponShopClass[(int)0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", (bool)(gameWeaponShopClass[(int)1]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon1Used", (bool)(gameWeaponShopClass[(int)1]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon1Buyed", (bool)(gameWeaponShopClass[(int)1]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (int)(gameWeaponShopClass[(int)1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", (bool)(gameWeaponShopClass[(int)2]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon2Used", (bool)(gameWeaponShopClass[(int)2]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon2Buyed", (bool)(gameWeaponShopClass[(int)2]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (int)(gameWeaponShopClass[(int)2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", (bool)(gameWeaponShopClass[(int)3]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon3Used", (bool)(gameWeaponShopClass[(int)3]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon3Buyed", (bool)(gameWeaponShopClass[(int)3]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (int)(gameWeaponShopClass[(int)3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", (bool)(gameWeaponShopClass[(int)16]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon16Used", (bool)(gameWeaponShopClass[(int)16]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon16Buyed", (bool)(gameWeaponShopClass[(int)16]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (int)(gameWeaponShopClass[(int)16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", (bool)(gameWeaponShopClass[(int)17]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon17Used", (bool)(gameWeaponShopClass[(int)17]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon17Buyed", (bool)(gameWeaponShopClass[(int)17]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (int)(gameWeaponShopClass[(int)17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", (bool)(gameWeaponShopClass[(int)4]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon4Used", (bool)(gameWeaponShopClass[(int)4]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon4Buyed", (bool)(gameWeaponShopClass[(int)4]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", (int)(gameWeaponShopClass[(int)4]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (int)(gameWeaponShopClass[(int)4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", (bool)(gameWeaponShopClass[(int)5]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon5Used", (bool)(gameWeaponShopClass[(int)5]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon5Buyed", (bool)(gameWeaponShopClass[(int)5]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", (int)(gameWeaponShopClass[(int)5]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (int)(gameWeaponShopClass[(int)5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", (bool)(gameWeaponShopClass[(int)6]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon6Used", (bool)(gameWeaponShopClass[(int)6]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon6Buyed", (bool)(gameWeaponShopClass[(int)6]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", (int)(gameWeaponShopClass[(int)6]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (int)(gameWeaponShopClass[(int)6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", (bool)(gameWeaponShopClass[(int)7]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon7Used", (bool)(gameWeaponShopClass[(int)7]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon7Buyed", (bool)(gameWeaponShopClass[(int)7]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", (int)(gameWeaponShopClass[(int)7]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (int)(gameWeaponShopClass[(int)7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", (bool)(gameWeaponShopClass[(int)18]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon18Used", (bool)(gameWeaponShopClass[(int)18]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon18Buyed", (bool)(gameWeaponShopClass[(int)18]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", (int)(gameWeaponShopClass[(int)18]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (int)(gameWeaponShopClass[(int)18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", (bool)(gameWeaponShopClass[(int)19]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon19Used", (bool)(gameWeaponShopClass[(int)19]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon19Buyed", (bool)(gameWeaponShopClass[(int)19]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", (int)(gameWeaponShopClass[(int)19]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (int)(gameWeaponShopClass[(int)19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", (bool)(gameWeaponShopClass[(int)8]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon8Used", (bool)(gameWeaponShopClass[(int)8]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon8Buyed", (bool)(gameWeaponShopClass[(int)8]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", (int)(gameWeaponShopClass[(int)8]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (int)(gameWeaponShopClass[(int)8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", (bool)(gameWeaponShopClass[(int)9]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon9Used", (bool)(gameWeaponShopClass[(int)9]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon9Buyed", (bool)(gameWeaponShopClass[(int)9]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", (int)(gameWeaponShopClass[(int)9]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (int)(gameWeaponShopClass[(int)9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", (bool)(gameWeaponShopClass[(int)10]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon10Used", (bool)(gameWeaponShopClass[(int)10]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon10Buyed", (bool)(gameWeaponShopClass[(int)10]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", (int)(gameWeaponShopClass[(int)10]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (int)(gameWeaponShopClass[(int)10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", (bool)(gameWeaponShopClass[(int)11]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon11Used", (bool)(gameWeaponShopClass[(int)11]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon11Buyed", (bool)(gameWeaponShopClass[(int)11]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", (int)(gameWeaponShopClass[(int)11]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (int)(gameWeaponShopClass[(int)11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", (bool)(gameWeaponShopClass[(int)20]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon20Used", (bool)(gameWeaponShopClass[(int)20]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon20Buyed", (bool)(gameWeaponShopClass[(int)20]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", (int)(gameWeaponShopClass[(int)20]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (int)(gameWeaponShopClass[(int)20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", (bool)(gameWeaponShopClass[(int)21]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon21Used", (bool)(gameWeaponShopClass[(int)21]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon21Buyed", (bool)(gameWeaponShopClass[(int)21]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", (int)(gameWeaponShopClass[(int)21]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (int)(gameWeaponShopClass[(int)21]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon12Locked", (bool)(gameWeaponShopClass[(int)12]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon12Used", (bool)(gameWeaponShopClass[(int)12]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon12Buyed", (bool)(gameWeaponShopClass[(int)12]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon13Locked", (bool)(gameWeaponShopClass[(int)13]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon13Used", (bool)(gameWeaponShopClass[(int)13]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon13Buyed", (bool)(gameWeaponShopClass[(int)13]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon14Locked", (bool)(gameWeaponShopClass[(int)14]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon14Used", (bool)(gameWeaponShopClass[(int)14]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon14Buyed", (bool)(gameWeaponShopClass[(int)14]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon15Locked", (bool)(gameWeaponShopClass[(int)15]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon15Used", (bool)(gameWeaponShopClass[(int)15]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon15Buyed", (bool)(gameWeaponShopClass[(int)15]).gameWeaponBuyed);
        // Flushes to disk, so the state survives a crash or a forced kill before normal quit.
        UnityEngine.PlayerPrefs.Save();
    }

    /// <summary>
    /// Derives gameFinishedStage from gameFinishedLevel and scans all 20 stages. Callers run it
    /// before gameFinishedStage is written, so the saved stage matches the saved level.
    /// </summary>
    public virtual void SetStage() {
        for (int i = (int)0; i < (int)20; ++i) {
            // Stage i+1 counts as finished once gameFinishedLevel reaches 4*i+2. Level 2 finishes
            // stage 1, level 6 finishes stage 2 and level 10 finishes stage 3. With level 9,
            // stages 1 and 2 are finished but stage 3 is not.
            if (this.gameFinishedLevel < (int)4 * i + 2) {
                continue;
            }
            int n = default(int);
            n = i + 1;
            // The stage only ever moves up here. A lower gameFinishedLevel never reduces a stage
            // that was already recorded, so a value loaded from PlayerPrefs is kept if it is
            // higher.
            if (n > this.gameFinishedStage) {
                this.gameFinishedStage = n;
            }
        }
    }

    /// <summary>
    /// Sets weapon slot 15 for the chosen stage, counted from 0. Only the in-memory slot changes.
    /// Nothing is written to PlayerPrefs here.
    /// </summary>
    public virtual void SetStageWeapons(int stageSelected) {
        // The threshold simplifies to 4*stageSelected+2, which is the first level of that stage in
        // SetStage's numbering. For example, stageSelected 0 gives 2 and stageSelected 2 gives 10.
        // Slot 15 is granted outright (unlocked, bought, in use) only when its required level lies
        // strictly below that stage's first level. Otherwise it is fully revoked, so moving to an
        // earlier stage takes it away again.
        if ((gameWeaponShopClass[(int)15]).gameWeaponsLevel < (int)4 * (stageSelected + (int)1) + (int)2 - (int)4) {
            (gameWeaponShopClass[(int)15]).gameWeaponLocked = false;
            (gameWeaponShopClass[(int)15]).gameWeaponBuyed = true;
            (gameWeaponShopClass[(int)15]).gameWeaponUsed = true;
        } else {
            (gameWeaponShopClass[(int)15]).gameWeaponLocked = true;
            (gameWeaponShopClass[(int)15]).gameWeaponBuyed = false;
            (gameWeaponShopClass[(int)15]).gameWeaponUsed = false;
        }
    }

    /// <summary>
    /// Resets a run to its starting values and persists them. Gold, best score, total kills, ammo
    /// fields and weapon upgrades are not cleared here.
    /// </summary>
    public virtual void GameDefaultValues() {
        // Raises progress to at least level 2, so SetStage always counts stage 1 as finished. A
        // level of 3 or above is kept as it is.
        if (this.gameFinishedLevel < (int)3) {
            this.gameFinishedLevel = (int)2;
        }
        this.SetStage();
        this.gamePlayerDead = false;
        this.gameSpeed = 5.2f;
        this.gameScore = (int)0;
        this.gameLevelScore = (int)0;
        this.gameLevelEnemiesKilled = (int)0;
        this.gameAccuracy = (int)0;
        this.gameCourage = (int)0;
        this.gameLevelTimeBonus = 0;
        this.canContiniueGame = false;
        this.gamePlayedLevelName = string.Empty;
        // Difficulty 0 gives 3 lives with 550 health, 1 gives 5 with 650, and 2 gives 1 with 400.
        // Any other value leaves lives and health as they were.
        if (this.gameDifficulty == (int)0) {
            this.gameLife = (int)3;
            this.gamePlayerHealt = (int)550;
            this.gamePlayerHealtMAX = (int)550;
        } else {
            if (this.gameDifficulty == (int)1) {
                this.gameLife = (int)5;
                this.gamePlayerHealt = (int)650;
                this.gamePlayerHealtMAX = (int)650;
            } else {
                if (this.gameDifficulty == (int)2) {
                    this.gameLife = (int)1;
                    this.gamePlayerHealt = (int)400;
                    this.gamePlayerHealtMAX = (int)400;
                }
            }
        }
        // A first-run flag of 0 means nothing has been saved yet. That path also writes the
        // starting weapon loadout. Otherwise the existing weapon flags are kept.
        if (this.gamePrvoPokretanje20 == (int)0) {
            this.FirstRunPlayerPrefs();
        } else {
            this.SetDefaultPlayerPref();
        }
    }

    /// <summary>
    /// Writes the reset run state while keeping the current weapon Locked, Used, Bought and
    /// Upgrades flags. The level time is fixed at "1:30" instead of the field. Per-weapon ammo is
    /// reset to fixed amounts rather than read from the array.
    /// </summary>
    public virtual void SetDefaultPlayerPref() {
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", (int)this.gameCharacter);
        PlayerPrefsX.SetBool("gamePlayerDead", (bool)this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", (int)this.gamePrvoPokretanje20);
        UnityEngine.PlayerPrefs.SetInt("Gold", (int)this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", (int)this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", (int)this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", (int)this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", (int)this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", (int)this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", (int)this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", (int)this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", (int)this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", (int)this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", (int)this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", (int)this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", (int)this.gameFinishedLevel);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", (int)this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", "1:30");
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", (string)this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", (int)this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", (int)this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", (int)this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", (int)this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", (float)this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", (float)this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", (bool)this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", (bool)this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", (bool)this.canContiniueGame);
        PlayerPrefsX.SetBool("weapon0Locked", (bool)(gameWeaponShopClass[(int)0]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon0Used", (bool)(gameWeaponShopClass[(int)0]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon0Buyed", (bool)(gameWeaponShopClass[(int)0]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (int)(gameWeaponShopClass[(int)0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", (bool)(gameWeaponShopClass[(int)1]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon1Used", (bool)(gameWeaponShopClass[(int)1]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon1Buyed", (bool)(gameWeaponShopClass[(int)1]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (int)(gameWeaponShopClass[(int)1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", (bool)(gameWeaponShopClass[(int)2]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon2Used", (bool)(gameWeaponShopClass[(int)2]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon2Buyed", (bool)(gameWeaponShopClass[(int)2]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (int)(gameWeaponShopClass[(int)2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", (bool)(gameWeaponShopClass[(int)3]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon3Used", (bool)(gameWeaponShopClass[(int)3]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon3Buyed", (bool)(gameWeaponShopClass[(int)3]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (int)(gameWeaponShopClass[(int)3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", (bool)(gameWeaponShopClass[(int)16]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon16Used", (bool)(gameWeaponShopClass[(int)16]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon16Buyed", (bool)(gameWeaponShopClass[(int)16]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (int)(gameWeaponShopClass[(int)16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", (bool)(gameWeaponShopClass[(int)17]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon17Used", (bool)(gameWeaponShopClass[(int)17]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon17Buyed", (bool)(gameWeaponShopClass[(int)17]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (int)(gameWeaponShopClass[(int)17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", (bool)(gameWeaponShopClass[(int)4]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon4Used", (bool)(gameWeaponShopClass[(int)4]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon4Buyed", (bool)(gameWeaponShopClass[(int)4]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", (int)100);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (int)(gameWeaponShopClass[(int)4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", (bool)(gameWeaponShopClass[(int)5]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon5Used", (bool)(gameWeaponShopClass[(int)5]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon5Buyed", (bool)(gameWeaponShopClass[(int)5]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", (int)200);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (int)(gameWeaponShopClass[(int)5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", (bool)(gameWeaponShopClass[(int)6]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon6Used", (bool)(gameWeaponShopClass[(int)6]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon6Buyed", (bool)(gameWeaponShopClass[(int)6]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", (int)60);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (int)(gameWeaponShopClass[(int)6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", (bool)(gameWeaponShopClass[(int)7]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon7Used", (bool)(gameWeaponShopClass[(int)7]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon7Buyed", (bool)(gameWeaponShopClass[(int)7]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", (int)80);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (int)(gameWeaponShopClass[(int)7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", (bool)(gameWeaponShopClass[(int)18]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon18Used", (bool)(gameWeaponShopClass[(int)18]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon18Buyed", (bool)(gameWeaponShopClass[(int)18]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", (int)45);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (int)(gameWeaponShopClass[(int)18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", (bool)(gameWeaponShopClass[(int)19]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon19Used", (bool)(gameWeaponShopClass[(int)19]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon19Buyed", (bool)(gameWeaponShopClass[(int)19]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", (int)65);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (int)(gameWeaponShopClass[(int)19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", (bool)(gameWeaponShopClass[(int)8]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon8Used", (bool)(gameWeaponShopClass[(int)8]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon8Buyed", (bool)(gameWeaponShopClass[(int)8]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", (int)12);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (int)(gameWeaponShopClass[(int)8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", (bool)(gameWeaponShopClass[(int)9]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon9Used", (bool)(gameWeaponShopClass[(int)9]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon9Buyed", (bool)(gameWeaponShopClass[(int)9]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", (int)10);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (int)(gameWeaponShopClass[(int)9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", (bool)(gameWeaponShopClass[(int)10]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon10Used", (bool)(gameWeaponShopClass[(int)10]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon10Buyed", (bool)(gameWeaponShopClass[(int)10]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", (int)6);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (int)(gameWeaponShopClass[(int)10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", (bool)(gameWeaponShopClass[(int)11]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon11Used", (bool)(gameWeaponShopClass[(int)11]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon11Buyed", (bool)(gameWeaponShopClass[(int)11]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", (int)8);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (int)(gameWeaponShopClass[(int)11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", (bool)(gameWeaponShopClass[(int)20]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon20Used", (bool)(gameWeaponShopClass[(int)20]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon20Buyed", (bool)(gameWeaponShopClass[(int)20]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", (int)75);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (int)(gameWeaponShopClass[(int)20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", (bool)(gameWeaponShopClass[(int)21]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon21Used", (bool)(gameWeaponShopClass[(int)21]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon21Buyed", (bool)(gameWeaponShopClass[(int)21]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", (int)95);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (int)(gameWeaponShopClass[(int)21]).gameWeaponUpgrades);
        // Slots 12–14 are stored unlocked and unowned, and slot 15 locked, on every reset. This
        // overrides whatever those slots held before.
        PlayerPrefsX.SetBool("weapon12Locked", false);
        PlayerPrefsX.SetBool("weapon12Used", false);
        PlayerPrefsX.SetBool("weapon12Buyed", false);
        PlayerPrefsX.SetBool("weapon13Locked", false);
        PlayerPrefsX.SetBool("weapon13Used", false);
        PlayerPrefsX.SetBool("weapon13Buyed", false);
        PlayerPrefsX.SetBool("weapon14Locked", false);
        PlayerPrefsX.SetBool("weapon14Used", false);
        PlayerPrefsX.SetBool("weapon14Buyed", false);
        PlayerPrefsX.SetBool("weapon15Locked", true);
        PlayerPrefsX.SetBool("weapon15Used", false);
        PlayerPrefsX.SetBool("weapon15Buyed", false);
        UnityEngine.PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes a complete fresh save and sets the first-run flag to 1 first, so later resets take
    /// the SetDefaultPlayerPref path.
    /// </summary>
    public virtual void FirstRunPlayerPrefs() {
        this.gamePrvoPokretanje20 = (int)1;
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", (int)this.gameCharacter);
        PlayerPrefsX.SetBool("gamePlayerDead", (bool)this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", (int)this.gamePrvoPokretanje20);
        UnityEngine.PlayerPrefs.SetInt("Gold", (int)this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", (int)this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", (int)this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", (int)this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", (int)this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", (int)this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", (int)this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", (int)this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", (int)this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", (int)this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", (int)this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", (int)this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", (int)this.gameFinishedLevel);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", (int)this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", "1:30");
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", (string)this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", (int)this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", (int)this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", (int)this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", (int)this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", (float)this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", (float)this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", (bool)this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", (bool)this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", (bool)this.canContiniueGame);
        // The starting loadout is slots 0, 4 and 8, each unlocked, bought and in use. Every other
        // purchasable slot starts locked.
        PlayerPrefsX.SetBool("weapon0Locked", false);
        PlayerPrefsX.SetBool("weapon0Used", true);
        PlayerPrefsX.SetBool("weapon0Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (int)(gameWeaponShopClass[(int)0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", true);
        PlayerPrefsX.SetBool("weapon1Used", false);
        PlayerPrefsX.SetBool("weapon1Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (int)(gameWeaponShopClass[(int)1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", true);
        PlayerPrefsX.SetBool("weapon2Used", false);
        PlayerPrefsX.SetBool("weapon2Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (int)(gameWeaponShopClass[(int)2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", true);
        PlayerPrefsX.SetBool("weapon3Used", false);
        PlayerPrefsX.SetBool("weapon3Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (int)(gameWeaponShopClass[(int)3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", true);
        PlayerPrefsX.SetBool("weapon16Used", false);
        PlayerPrefsX.SetBool("weapon16Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (int)(gameWeaponShopClass[(int)16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", true);
        PlayerPrefsX.SetBool("weapon17Used", false);
        PlayerPrefsX.SetBool("weapon17Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (int)(gameWeaponShopClass[(int)17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", false);
        PlayerPrefsX.SetBool("weapon4Used", true);
        PlayerPrefsX.SetBool("weapon4Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", (int)100);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (int)(gameWeaponShopClass[(int)4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", true);
        PlayerPrefsX.SetBool("weapon5Used", false);
        PlayerPrefsX.SetBool("weapon5Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", (int)200);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (int)(gameWeaponShopClass[(int)5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", true);
        PlayerPrefsX.SetBool("weapon6Used", false);
        PlayerPrefsX.SetBool("weapon6Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", (int)60);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (int)(gameWeaponShopClass[(int)6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", true);
        PlayerPrefsX.SetBool("weapon7Used", false);
        PlayerPrefsX.SetBool("weapon7Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", (int)80);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (int)(gameWeaponShopClass[(int)7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", true);
        PlayerPrefsX.SetBool("weapon18Used", false);
        PlayerPrefsX.SetBool("weapon18Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", (int)45);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (int)(gameWeaponShopClass[(int)18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", true);
        PlayerPrefsX.SetBool("weapon19Used", false);
        PlayerPrefsX.SetBool("weapon19Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", (int)65);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (int)(gameWeaponShopClass[(int)19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", false);
        PlayerPrefsX.SetBool("weapon8Used", true);
        PlayerPrefsX.SetBool("weapon8Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", (int)12);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (int)(gameWeaponShopClass[(int)8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", true);
        PlayerPrefsX.SetBool("weapon9Used", false);
        PlayerPrefsX.SetBool("weapon9Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", (int)10);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (int)(gameWeaponShopClass[(int)9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", true);
        PlayerPrefsX.SetBool("weapon10Used", false);
        PlayerPrefsX.SetBool("weapon10Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", (int)6);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (int)(gameWeaponShopClass[(int)10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", true);
        PlayerPrefsX.SetBool("weapon11Used", false);
        PlayerPrefsX.SetBool("weapon11Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", (int)8);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (int)(gameWeaponShopClass[(int)11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", true);
        PlayerPrefsX.SetBool("weapon20Used", false);
        PlayerPrefsX.SetBool("weapon20Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", (int)75);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (int)(gameWeaponShopClass[(int)20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", true);
        PlayerPrefsX.SetBool("weapon21Used", false);
        PlayerPrefsX.SetBool("weapon21Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", (int)95);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (int)(gameWeaponShopClass[(int)21]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon12Locked", false);
        PlayerPrefsX.SetBool("weapon12Used", false);
        PlayerPrefsX.SetBool("weapon12Buyed", false);
        PlayerPrefsX.SetBool("weapon13Locked", false);
        PlayerPrefsX.SetBool("weapon13Used", false);
        PlayerPrefsX.SetBool("weapon13Buyed", false);
        PlayerPrefsX.SetBool("weapon14Locked", false);
        PlayerPrefsX.SetBool("weapon14Used", false);
        PlayerPrefsX.SetBool("weapon14Buyed", false);
        PlayerPrefsX.SetBool("weapon15Locked", true);
        PlayerPrefsX.SetBool("weapon15Used", false);
        PlayerPrefsX.SetBool("weapon15Buyed", false);
        UnityEngine.PlayerPrefs.Save();
    }

    public GameScript() {
    }

}
