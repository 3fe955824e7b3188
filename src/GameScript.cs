/// <summary>
/// Keeps the game's persistent state in one object that survives scene loads. That state covers
/// player stats, score, ammo, settings, stage progress and a weapon array, all mirrored to
/// PlayerPrefs under fixed keys. When the "gamePrvoPokretanje20" key is absent, Awake seeds values
/// through GameDefaultValues, which hands off to FirstRunPlayerPrefs or SetDefaultPlayerPref;
/// otherwise it loads everything with GetPlayerPrefs. SetPlayerPref is the save path: it recomputes
/// the finished stage, unlocks weapons from progress and performance, then writes every value back
/// and flushes. The same key names recur in the load, the save and both default writers, so a
/// renamed key must change in all four places. A launch counter kept in PlayerPrefs decides when
/// Start and OnApplicationPause show a CBBinding interstitial.
/// </summary>
[System.Serializable]
public class GameScript : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Assigned in Awake only when the loaded scene index is neither 0 nor 1; in those two scenes
    /// it keeps whatever reference it already held.
    /// </summary>
    public SideScrollControl2D playerScript;
    /// <summary>
    /// Indexed directly from 0 to 21 by the load, save and unlock code, so it needs at least 22
    /// entries or those methods throw IndexOutOfRangeException. Entries 0–3, 16 and 17 persist
    /// locked, used, bought and upgrade values; 4–11 and 18–21 also persist ammo; 12–15 persist
    /// only the three flags.
    /// </summary>
    public GameWeaponShopClass[] gameWeaponShopClass;
    public bool gameResume;
    /// <summary>
    /// Saved under the key "PlayerHealt"; GameDefaultValues sets it equal to gamePlayerHealtMAX,
    /// both chosen by gameDifficulty.
    /// </summary>
    public int gamePlayerHealt;
    public int gamePlayerHealtMAX;
    public int gameScore;
    public bool gamePlayerDead;
    public int gameBestScore;
    /// <summary>
    /// Persisted under the key "Gold" rather than the field name, and left untouched by
    /// GameDefaultValues, so a reset keeps the player's gold.
    /// </summary>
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
    /// <summary>
    /// Cleared to 0 by GameDefaultValues, while gameScore is cleared alongside it and gameBestScore
    /// is kept.
    /// </summary>
    public int gameLevelScore;
    public int gameLevelEnemiesKilled;
    /// <summary>
    /// Unlike gameLevelEnemiesKilled, this running total is not reset by GameDefaultValues and
    /// carries across resets.
    /// </summary>
    public int gameTotalEnemiesKilled;
    /// <summary>
    /// Part of the faster weapon-unlock branch in SetPlayerPref, which requires it to be above a
    /// per-weapon threshold between 78 and 88; reset to 0 by GameDefaultValues.
    /// </summary>
    public int gameAccuracy;
    public float gameLevelTimeBonus;
    /// <summary>
    /// Stored as text; both default writers store "1:30" under its key instead of this field's
    /// value.
    /// </summary>
    public string gameLevelTime;
    /// <summary>
    /// Paired with gameAccuracy in the SetPlayerPref unlock rules, which require at least 90 or 95
    /// depending on the weapon; reset to 0 by GameDefaultValues.
    /// </summary>
    public int gameCourage;
    /// <summary>
    /// Drives both stage progress in SetStage and every progress-based weapon unlock.
    /// GameDefaultValues raises any value below 3 to 2, so a reset save starts at 2.
    /// </summary>
    public int gameFinishedLevel;
    /// <summary>
    /// Reset to an empty string by GameDefaultValues and saved as text with the rest of the state.
    /// </summary>
    public string gamePlayedLevelName;
    public int gameLife;
    /// <summary>
    /// Selects lives and health in GameDefaultValues: 0 gives 3 lives and 550 health, 1 gives 5 and
    /// 650, 2 gives 1 and 400. Any other value leaves lives and health unchanged.
    /// </summary>
    public int gameDifficulty;
    public bool gameSound;
    public bool gameMusic;
    /// <summary>
    /// Acts as the first-run marker. While it is 0, GameDefaultValues calls FirstRunPlayerPrefs,
    /// which sets it to 1. Awake checks whether its PlayerPrefs key exists to choose between
    /// loading and seeding defaults.
    /// </summary>
    public int gamePrvoPokretanje20;
    /// <summary>
    /// GameDefaultValues sets this to 5.2, and it is persisted as a float.
    /// </summary>
    public float gameSpeed;
    /// <summary>
    /// Cleared by GameDefaultValues and set to true by every SetPlayerPref call before being
    /// written under "canContiniueGame".
    /// </summary>
    public bool canContiniueGame;
    /// <summary>
    /// Awake writes indexes 0 to 19 with the values 1 to 20, so the serialized array needs at least
    /// 20 elements.
    /// </summary>
    public int[] currentStageNumber;
    public int currentStage;
    /// <summary>
    /// Highest stage reached. Only SetStage raises it, from gameFinishedLevel, and nothing in this
    /// class lowers it. GetPlayerPrefs loads it only when its key exists.
    /// </summary>
    public int gameFinishedStage;
    public int gameCharacter;
    public bool gameNewGame;
    /// <summary>
    /// Set to true on every Awake, regardless of saved state.
    /// </summary>
    public bool showChartBoost;
    /// <summary>
    /// Launch count persisted under the same key name. It goes up once per Awake and once per
    /// resume from pause.
    /// </summary>
    public int numberOfGameStarts;
    /// <summary>
    /// The value numberOfGameStarts had when the last interstitial was shown; the gap between the
    /// two decides when the next one appears.
    /// </summary>
    public int numberOfGameStartsWhenLastChartboost;
    public int numberOfGamePlayedInSession;
    public int numberOfGamePlayedInSessionWhenLastChartboost;
    public int totalNumberOfGamePlayedInSession;

    /// <summary>
    /// Runs before Start on each instance. It keeps the object across scene loads and resets
    /// Time.timeScale to 1, clearing any slowed or paused time scale. It then loads or seeds the
    /// save, caps the frame rate at 60, numbers the stages and updates the stored launch counters.
    /// The counters must be ready here because Start compares them.
    /// </summary>
    public virtual void Awake() {
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
        UnityEngine.Time.timeScale = (float)1;
        // A missing first-run key means no save has been written yet. Best score and difficulty
        // are zeroed and sound and music turned on before GameDefaultValues runs, because
        // GameDefaultValues reads gameDifficulty to pick lives and health and then writes these
        // values out.
        if (!UnityEngine.PlayerPrefs.HasKey("gamePrvoPokretanje20")) {
            this.gameBestScore = 0;
            this.gameDifficulty = 0;
            this.gameSound = true;
            this.gameMusic = true;
            this.GameDefaultValues();
        } else {
            this.GetPlayerPrefs();
        }
        this.showChartBoost = true;
        // Scenes 0 and 1 are skipped. Any other scene must contain an object tagged "Player" with
        // a SideScrollControl2D, otherwise FindWithTag returns null and the GetComponent call
        // throws NullReferenceException.
        if (UnityEngine.Application.loadedLevel != 0 && UnityEngine.Application.loadedLevel != 1) {
            this.playerScript = (UnityEngine.GameObject.FindWithTag("Player")).GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
        }
        // With useGUILayout off, Unity skips the layout pass for this behaviour's OnGUI; that is
        // only valid while no GUILayout calls are made from it.
        this.useGUILayout = false;
        UnityEngine.Application.targetFrameRate = 60;
        // After this loop currentStageNumber[0] is 1 and currentStageNumber[19] is 20.
        for (int i = 0; i < 20; ++i) {
            this.currentStageNumber[i] = i + 1;
        }
        // Both branches add one and save the result. When the key is absent, the increment starts
        // from the field's serialized value instead of a stored count.
        if (UnityEngine.PlayerPrefs.HasKey("numberOfGameStarts")) {
            this.numberOfGameStarts = UnityEngine.PlayerPrefs.GetInt("numberOfGameStarts");
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", this.numberOfGameStarts);
        } else {
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", this.numberOfGameStarts);
        }
        // Loads the last-interstitial marker, or stores 0 when it is absent, so the gap Start
        // computes is defined from the very first launch.
        if (UnityEngine.PlayerPrefs.HasKey("numberOfGameStartsWhenLastChartboost")) {
            this.numberOfGameStartsWhenLastChartboost = UnityEngine.PlayerPrefs.GetInt("numberOfGameStartsWhenLastChartboost");
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", this.numberOfGameStartsWhenLastChartboost);
        } else {
            this.numberOfGameStartsWhenLastChartboost = 0;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", this.numberOfGameStartsWhenLastChartboost);
        }
    }

    /// <summary>
    /// Initializes CBBinding and caches an interstitial and the more-apps page. It then shows an
    /// interstitial when more than 3 launches have passed since the last one. For example, with
    /// numberOfGameStarts at 5 and the marker at 1, the gap 4 exceeds 3, so the ad shows and the
    /// marker becomes 5. With 6 and 5 the gap is 1 and nothing shows.
    /// </summary>
    public virtual void Start() {
        Chartboost.CBBinding.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");
        Chartboost.CBBinding.cacheInterstitial("default");
        Chartboost.CBBinding.cacheMoreApps();
        if (this.numberOfGameStarts - this.numberOfGameStartsWhenLastChartboost > 3) {
            // The marker is moved up to the current count and saved before the call, so the next
            // comparison measures from this launch.
            this.numberOfGameStartsWhenLastChartboost = this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", this.numberOfGameStartsWhenLastChartboost);
            Chartboost.CBBinding.showInterstitial((string)null);
        }
    }

    /// <summary>
    /// Acts only on Android, when the Escape key (the back button) is released.
    /// CBBinding.onBackPressed gets the first chance to handle it; if it returns true the app keeps
    /// running, otherwise Application.Quit ends it.
    /// </summary>
    public virtual void Update() {
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) {
            if (Chartboost.CBBinding.onBackPressed()) {
                return;
            }
            UnityEngine.Application.Quit();
        }
    }

    public virtual void OnApplicationQuit() {
    }

    /// <summary>
    /// Forwards the pause state to CBBinding. Each resume (pauseStatus false) counts as another
    /// start and is saved at once. Here the interstitial needs a gap above 5, stricter than the 3
    /// used in Start. For example, starts at 10 and marker at 4 give 6 &gt; 5, so the ad shows and
    /// the marker becomes 10.
    /// </summary>
    public virtual void OnApplicationPause(bool pauseStatus) {
        Chartboost.CBBinding.pause(pauseStatus);
        if (!pauseStatus) {
            ++this.numberOfGameStarts;
            UnityEngine.PlayerPrefs.SetInt("numberOfGameStarts", this.numberOfGameStarts);
            if (this.numberOfGameStarts - this.numberOfGameStartsWhenLastChartboost > 5) {
                this.numberOfGameStartsWhenLastChartboost = this.numberOfGameStarts;
                UnityEngine.PlayerPrefs.SetInt("numberOfGameStartsWhenLastChartboost", this.numberOfGameStartsWhenLastChartboost);
                Chartboost.CBBinding.showInterstitial((string)null);
            }
        }
    }

    /// <summary>
    /// Releases CBBinding when this component is disabled or destroyed. Because Awake marks the
    /// object DontDestroyOnLoad, ordinary scene changes do not trigger this.
    /// </summary>
    public virtual void OnDisable() {
        Chartboost.CBBinding.destroy();
    }

    /// <summary>
    /// Copies every saved value into the fields and weapon entries. Keys never written come back as
    /// 0, 0f or an empty string from PlayerPrefs. The exceptions are gameCharacter and
    /// gameFinishedStage, which keep their current values when their key is missing. The key names
    /// must match those written by SetPlayerPref, SetDefaultPlayerPref and FirstRunPlayerPrefs.
    /// </summary>
    public virtual void GetPlayerPrefs() {
        if (UnityEngine.PlayerPrefs.HasKey("gameCharacter")) {
            this.gameCharacter = UnityEngine.PlayerPrefs.GetInt("gameCharacter");
        }
        // Boolean values go through PlayerPrefsX both here and in every writer, so reads and
        // writes stay in the same encoding.
        this.gamePlayerDead = PlayerPrefsX.GetBool("gamePlayerDead");
        this.gamePrvoPokretanje20 = UnityEngine.PlayerPrefs.GetInt("gamePrvoPokretanje20");
        // The stored keys here are "Gold" and, on the next line, "PlayerHealt", which differ from
        // the field names.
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
        // Weapon state follows entry by entry. Entries 0–3, 16 and 17 read the three flags and
        // upgrades; 4–11 and 18–21 also read ammo into gameWeaponsAmmo; 12–15 read only the flags.
        // The reads are independent, so their order does not change the result.
        this.gameMusic = PlayerPrefsX.GetBool("gameMusic");
        (gameWeaponShopClass[0]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon0Locked");
        (gameWeaponShopClass[0]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon0Used");
        (gameWeaponShopClass[0]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon0Buyed");
        (gameWeaponShopClass[0]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon0Upgrades");
        (gameWeaponShopClass[1]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon1Locked");
        (gameWeaponShopClass[1]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon1Used");
        (gameWeaponShopClass[1]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon1Buyed");
        (gameWeaponShopClass[1]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon1Upgrades");
        (gameWeaponShopClass[2]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon2Locked");
        (gameWeaponShopClass[2]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon2Used");
        (gameWeaponShopClass[2]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon2Buyed");
        (gameWeaponShopClass[2]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon2Upgrades");
        (gameWeaponShopClass[3]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon3Locked");
        (gameWeaponShopClass[3]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon3Used");
        (gameWeaponShopClass[3]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon3Buyed");
        (gameWeaponShopClass[3]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon3Upgrades");
        (gameWeaponShopClass[16]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon16Locked");
        (gameWeaponShopClass[16]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon16Used");
        (gameWeaponShopClass[16]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon16Buyed");
        (gameWeaponShopClass[16]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon16Upgrades");
        (gameWeaponShopClass[17]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon17Locked");
        (gameWeaponShopClass[17]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon17Used");
        (gameWeaponShopClass[17]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon17Buyed");
        (gameWeaponShopClass[17]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon17Upgrades");
        (gameWeaponShopClass[4]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon4Locked");
        (gameWeaponShopClass[4]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon4Used");
        (gameWeaponShopClass[4]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon4Buyed");
        (gameWeaponShopClass[4]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon4Ammo");
        (gameWeaponShopClass[4]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon4Upgrades");
        (gameWeaponShopClass[5]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon5Locked");
        (gameWeaponShopClass[5]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon5Used");
        (gameWeaponShopClass[5]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon5Buyed");
        (gameWeaponShopClass[5]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon5Ammo");
        (gameWeaponShopClass[5]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon5Upgrades");
        (gameWeaponShopClass[6]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon6Locked");
        (gameWeaponShopClass[6]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon6Used");
        (gameWeaponShopClass[6]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon6Buyed");
        (gameWeaponShopClass[6]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon6Ammo");
        (gameWeaponShopClass[6]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon6Upgrades");
        (gameWeaponShopClass[7]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon7Locked");
        (gameWeaponShopClass[7]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon7Used");
        (gameWeaponShopClass[7]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon7Buyed");
        (gameWeaponShopClass[7]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon7Ammo");
        (gameWeaponShopClass[7]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon7Upgrades");
        (gameWeaponShopClass[18]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon18Locked");
        (gameWeaponShopClass[18]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon18Used");
        (gameWeaponShopClass[18]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon18Buyed");
        (gameWeaponShopClass[18]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon18Ammo");
        (gameWeaponShopClass[18]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon18Upgrades");
        (gameWeaponShopClass[19]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon19Locked");
        (gameWeaponShopClass[19]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon19Used");
        (gameWeaponShopClass[19]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon19Buyed");
        (gameWeaponShopClass[19]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon19Ammo");
        (gameWeaponShopClass[19]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon19Upgrades");
        (gameWeaponShopClass[8]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon8Locked");
        (gameWeaponShopClass[8]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon8Used");
        (gameWeaponShopClass[8]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon8Buyed");
        (gameWeaponShopClass[8]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon8Ammo");
        (gameWeaponShopClass[8]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon8Upgrades");
        (gameWeaponShopClass[9]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon9Locked");
        (gameWeaponShopClass[9]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon9Used");
        (gameWeaponShopClass[9]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon9Buyed");
        (gameWeaponShopClass[9]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon9Ammo");
        (gameWeaponShopClass[9]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon9Upgrades");
        (gameWeaponShopClass[10]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon10Locked");
        (gameWeaponShopClass[10]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon10Used");
        (gameWeaponShopClass[10]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon10Buyed");
        (gameWeaponShopClass[10]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon10Ammo");
        (gameWeaponShopClass[10]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon10Upgrades");
        (gameWeaponShopClass[11]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon11Locked");
        (gameWeaponShopClass[11]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon11Used");
        (gameWeaponShopClass[11]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon11Buyed");
        (gameWeaponShopClass[11]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon11Ammo");
        (gameWeaponShopClass[11]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon11Upgrades");
        (gameWeaponShopClass[20]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon20Locked");
        (gameWeaponShopClass[20]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon20Used");
        (gameWeaponShopClass[20]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon20Buyed");
        (gameWeaponShopClass[20]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon20Ammo");
        (gameWeaponShopClass[20]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon20Upgrades");
        (gameWeaponShopClass[21]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon21Locked");
        (gameWeaponShopClass[21]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon21Used");
        (gameWeaponShopClass[21]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon21Buyed");
        (gameWeaponShopClass[21]).gameWeaponsAmmo = UnityEngine.PlayerPrefs.GetInt("weapon21Ammo");
        (gameWeaponShopClass[21]).gameWeaponUpgrades = UnityEngine.PlayerPrefs.GetInt("weapon21Upgrades");
        (gameWeaponShopClass[12]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon12Locked");
        (gameWeaponShopClass[12]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon12Used");
        (gameWeaponShopClass[12]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon12Buyed");
        (gameWeaponShopClass[13]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon13Locked");
        (gameWeaponShopClass[13]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon13Used");
        (gameWeaponShopClass[13]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon13Buyed");
        (gameWeaponShopClass[14]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon14Locked");
        (gameWeaponShopClass[14]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon14Used");
        (gameWeaponShopClass[14]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon14Buyed");
        (gameWeaponShopClass[15]).gameWeaponLocked = PlayerPrefsX.GetBool("weapon15Locked");
        (gameWeaponShopClass[15]).gameWeaponUsed = PlayerPrefsX.GetBool("weapon15Used");
        (gameWeaponShopClass[15]).gameWeaponBuyed = PlayerPrefsX.GetBool("weapon15Buyed");
    }

    /// <summary>
    /// Save path. It first updates gameFinishedStage through SetStage so the recomputed stage is
    /// what gets written. It then marks the game continuable, re-evaluates weapon unlocks, writes
    /// every field and weapon entry, and flushes with PlayerPrefs.Save. Unlock rules only ever set
    /// gameWeaponLocked to false, so an unlocked weapon stays unlocked even if accuracy or courage
    /// later drop.
    /// </summary>
    public virtual void SetPlayerPref() {
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", this.gameCharacter);
        this.SetStage();
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", this.gamePrvoPokretanje20);
        this.canContiniueGame = true;
        (gameWeaponShopClass[0]).gameWeaponLocked = false;
        // In each rule && binds tighter than ||, which gives two ways in. One is a strong run
        // (accuracy above 78 and courage at least 95) once gameFinishedLevel reaches the weapon's
        // gameWeaponsLevel. The other is finishing one level beyond it. For example, with
        // gameWeaponsLevel 6, finished level 6 needs the strong run, while 7 unlocks regardless.
        // Weapons 0, 4 and 8 are unlocked unconditionally on every save.
        if (this.gameAccuracy > 78 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[1]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[1]).gameWeaponsLevel + 1) {
            (gameWeaponShopClass[1]).gameWeaponLocked = false;
        }
        // A chained weapon: both branches also require weapon 1 to be bought, and the fallback
        // needs two levels beyond gameWeaponsLevel instead of one. The same pattern gates 3 on 2,
        // 17 on 16, 7 on 6 and 19 on 18, each with its own accuracy and courage bars.
        if (this.gameAccuracy > 80 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[2]).gameWeaponsLevel && (gameWeaponShopClass[1]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[2]).gameWeaponsLevel + 2 && (gameWeaponShopClass[1]).gameWeaponBuyed) {
            (gameWeaponShopClass[2]).gameWeaponLocked = false;
        }
        if (this.gameAccuracy > 83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[3]).gameWeaponsLevel && (gameWeaponShopClass[2]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[3]).gameWeaponsLevel + 2 && (gameWeaponShopClass[2]).gameWeaponBuyed) {
            (gameWeaponShopClass[3]).gameWeaponLocked = false;
        }
        // No purchase prerequisite, but accuracy must exceed 88, and the fallback needs
        // gameWeaponsLevel + 2.
        if (this.gameAccuracy > 88 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[16]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[16]).gameWeaponsLevel + 2) {
            (gameWeaponShopClass[16]).gameWeaponLocked = false;
        }
        if (this.gameAccuracy > 88 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[17]).gameWeaponsLevel && (gameWeaponShopClass[16]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[17]).gameWeaponsLevel + 2 && (gameWeaponShopClass[16]).gameWeaponBuyed) {
            (gameWeaponShopClass[17]).gameWeaponLocked = false;
        }
        (gameWeaponShopClass[4]).gameWeaponLocked = false;
        // Same shape as weapon 1, with the courage bar lowered to 90.
        if (this.gameAccuracy > 78 && this.gameCourage >= 90 && this.gameFinishedLevel >= (gameWeaponShopClass[5]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[5]).gameWeaponsLevel + 1) {
            (gameWeaponShopClass[5]).gameWeaponLocked = false;
        }
        // No prerequisite weapon; accuracy above 80 with courage 95, or gameWeaponsLevel + 2
        // without them.
        if (this.gameAccuracy > 80 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[6]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[6]).gameWeaponsLevel + 2) {
            (gameWeaponShopClass[6]).gameWeaponLocked = false;
        }
        if (this.gameAccuracy > 83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[7]).gameWeaponsLevel && (gameWeaponShopClass[6]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[7]).gameWeaponsLevel + 2 && (gameWeaponShopClass[6]).gameWeaponBuyed) {
            (gameWeaponShopClass[7]).gameWeaponLocked = false;
        }
        // No prerequisite weapon; accuracy above 83 with courage 90, or gameWeaponsLevel + 2.
        if (this.gameAccuracy > 83 && this.gameCourage >= 90 && this.gameFinishedLevel >= (gameWeaponShopClass[18]).gameWeaponsLevel || this.gameFinishedLevel >= (gameWeaponShopClass[18]).gameWeaponsLevel + 2) {
            (gameWeaponShopClass[18]).gameWeaponLocked = false;
        }
        if (this.gameAccuracy > 83 && this.gameCourage >= 95 && this.gameFinishedLevel >= (gameWeaponShopClass[19]).gameWeaponsLevel && (gameWeaponShopClass[18]).gameWeaponBuyed || this.gameFinishedLevel >= (gameWeaponShopClass[19]).gameWeaponsLevel + 2 && (gameWeaponShopClass[18]).gameWeaponBuyed) {
            (gameWeaponShopClass[19]).gameWeaponLocked = false;
        }
        (gameWeaponShopClass[8]).gameWeaponLocked = false;
        // Weapons 9, 10, 11, 20, 21 and 15 ignore accuracy and courage. Each unlocks once
        // gameFinishedLevel reaches its gameWeaponsLevel, with 10 also needing 9 bought, 11
        // needing 10, and 21 needing 20.
        if (this.gameFinishedLevel >= (gameWeaponShopClass[9]).gameWeaponsLevel) {
            (gameWeaponShopClass[9]).gameWeaponLocked = false;
        }
        if (this.gameFinishedLevel >= (gameWeaponShopClass[10]).gameWeaponsLevel && (gameWeaponShopClass[9]).gameWeaponBuyed) {
            (gameWeaponShopClass[10]).gameWeaponLocked = false;
        }
        if (this.gameFinishedLevel >= (gameWeaponShopClass[11]).gameWeaponsLevel && (gameWeaponShopClass[10]).gameWeaponBuyed) {
            (gameWeaponShopClass[11]).gameWeaponLocked = false;
        }
        if (this.gameFinishedLevel >= (gameWeaponShopClass[20]).gameWeaponsLevel) {
            (gameWeaponShopClass[20]).gameWeaponLocked = false;
        }
        if (this.gameFinishedLevel >= (gameWeaponShopClass[21]).gameWeaponsLevel && (gameWeaponShopClass[20]).gameWeaponBuyed) {
            (gameWeaponShopClass[21]).gameWeaponLocked = false;
        }
        if (this.gameFinishedLevel >= (gameWeaponShopClass[15]).gameWeaponsLevel) {
            (gameWeaponShopClass[15]).gameWeaponLocked = false;
        }
        // From here the values are written under the same keys GetPlayerPrefs reads, including
        // "Gold" and "PlayerHealt".
        PlayerPrefsX.SetBool("gamePlayerDead", this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("Gold", this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", this.gameFinishedLevel);
        // This writes the stage SetStage produced at the top of this method, not the value loaded
        // at startup.
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", this.gameLevelTime);
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", this.canContiniueGame);
        // Weapon entries use the key pattern "weapon" + index + suffix, in the same order as the
        // load. Entries 12–15 get no ammo or upgrade keys.
        PlayerPrefsX.SetBool("weapon0Locked", (gameWeaponShopClass[0]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon0Used", (gameWeaponShopClass[0]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon0Buyed", (gameWeaponShopClass[0]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (gameWeaponShopClass[0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", (gameWeaponShopClass[1]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon1Used", (gameWeaponShopClass[1]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon1Buyed", (gameWeaponShopClass[1]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (gameWeaponShopClass[1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", (gameWeaponShopClass[2]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon2Used", (gameWeaponShopClass[2]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon2Buyed", (gameWeaponShopClass[2]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (gameWeaponShopClass[2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", (gameWeaponShopClass[3]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon3Used", (gameWeaponShopClass[3]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon3Buyed", (gameWeaponShopClass[3]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (gameWeaponShopClass[3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", (gameWeaponShopClass[16]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon16Used", (gameWeaponShopClass[16]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon16Buyed", (gameWeaponShopClass[16]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (gameWeaponShopClass[16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", (gameWeaponShopClass[17]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon17Used", (gameWeaponShopClass[17]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon17Buyed", (gameWeaponShopClass[17]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (gameWeaponShopClass[17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", (gameWeaponShopClass[4]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon4Used", (gameWeaponShopClass[4]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon4Buyed", (gameWeaponShopClass[4]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", (gameWeaponShopClass[4]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (gameWeaponShopClass[4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", (gameWeaponShopClass[5]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon5Used", (gameWeaponShopClass[5]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon5Buyed", (gameWeaponShopClass[5]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", (gameWeaponShopClass[5]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (gameWeaponShopClass[5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", (gameWeaponShopClass[6]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon6Used", (gameWeaponShopClass[6]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon6Buyed", (gameWeaponShopClass[6]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", (gameWeaponShopClass[6]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (gameWeaponShopClass[6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", (gameWeaponShopClass[7]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon7Used", (gameWeaponShopClass[7]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon7Buyed", (gameWeaponShopClass[7]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", (gameWeaponShopClass[7]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (gameWeaponShopClass[7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", (gameWeaponShopClass[18]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon18Used", (gameWeaponShopClass[18]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon18Buyed", (gameWeaponShopClass[18]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", (gameWeaponShopClass[18]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (gameWeaponShopClass[18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", (gameWeaponShopClass[19]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon19Used", (gameWeaponShopClass[19]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon19Buyed", (gameWeaponShopClass[19]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", (gameWeaponShopClass[19]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (gameWeaponShopClass[19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", (gameWeaponShopClass[8]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon8Used", (gameWeaponShopClass[8]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon8Buyed", (gameWeaponShopClass[8]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", (gameWeaponShopClass[8]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (gameWeaponShopClass[8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", (gameWeaponShopClass[9]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon9Used", (gameWeaponShopClass[9]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon9Buyed", (gameWeaponShopClass[9]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", (gameWeaponShopClass[9]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (gameWeaponShopClass[9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", (gameWeaponShopClass[10]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon10Used", (gameWeaponShopClass[10]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon10Buyed", (gameWeaponShopClass[10]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", (gameWeaponShopClass[10]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (gameWeaponShopClass[10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", (gameWeaponShopClass[11]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon11Used", (gameWeaponShopClass[11]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon11Buyed", (gameWeaponShopClass[11]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", (gameWeaponShopClass[11]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (gameWeaponShopClass[11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", (gameWeaponShopClass[20]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon20Used", (gameWeaponShopClass[20]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon20Buyed", (gameWeaponShopClass[20]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", (gameWeaponShopClass[20]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (gameWeaponShopClass[20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", (gameWeaponShopClass[21]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon21Used", (gameWeaponShopClass[21]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon21Buyed", (gameWeaponShopClass[21]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", (gameWeaponShopClass[21]).gameWeaponsAmmo);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (gameWeaponShopClass[21]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon12Locked", (gameWeaponShopClass[12]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon12Used", (gameWeaponShopClass[12]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon12Buyed", (gameWeaponShopClass[12]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon13Locked", (gameWeaponShopClass[13]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon13Used", (gameWeaponShopClass[13]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon13Buyed", (gameWeaponShopClass[13]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon14Locked", (gameWeaponShopClass[14]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon14Used", (gameWeaponShopClass[14]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon14Buyed", (gameWeaponShopClass[14]).gameWeaponBuyed);
        PlayerPrefsX.SetBool("weapon15Locked", (gameWeaponShopClass[15]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon15Used", (gameWeaponShopClass[15]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon15Buyed", (gameWeaponShopClass[15]).gameWeaponBuyed);
        // Flushes the stored values to disk now instead of relying on Unity's save at a normal
        // quit.
        UnityEngine.PlayerPrefs.Save();
    }

    /// <summary>
    /// Derives the highest stage reached from gameFinishedLevel. Stage i+1, for i from 0 to 19,
    /// counts as reached once gameFinishedLevel is at least 4i+2, and the largest such stage is
    /// kept. For example, level 9 passes thresholds 2 and 6 but not 10, giving stage 2; level 2
    /// gives stage 1; 78 or more gives 20. The result only grows: a lower level never lowers
    /// gameFinishedStage, and below 2 nothing changes.
    /// </summary>
    public virtual void SetStage() {
        for (int i = 0; i < 20; ++i) {
            if (this.gameFinishedLevel < 4 * i + 2) {
                continue;
            }
            int stageNumber = i + 1;
            if (stageNumber > this.gameFinishedStage) {
                this.gameFinishedStage = stageNumber;
            }
        }
    }

    /// <summary>
    /// Grants or removes weapon 15 for the chosen stage, in memory only; nothing is saved here. The
    /// threshold 4*(stageSelected+1)+2-4 simplifies to 4*stageSelected+2. For example,
    /// stageSelected 2 gives 10: a gameWeaponsLevel of 8 makes weapon 15 unlocked, bought and in
    /// use, while 10 or more locks it and clears the other two flags. For stage 0 the threshold is
    /// 2.
    /// </summary>
    public virtual void SetStageWeapons(int stageSelected) {
        if ((gameWeaponShopClass[15]).gameWeaponsLevel < 4 * (stageSelected + 1) + 2 - 4) {
            (gameWeaponShopClass[15]).gameWeaponLocked = false;
            (gameWeaponShopClass[15]).gameWeaponBuyed = true;
            (gameWeaponShopClass[15]).gameWeaponUsed = true;
        } else {
            (gameWeaponShopClass[15]).gameWeaponLocked = true;
            (gameWeaponShopClass[15]).gameWeaponBuyed = false;
            (gameWeaponShopClass[15]).gameWeaponUsed = false;
        }
    }

    /// <summary>
    /// Resets a run. It raises gameFinishedLevel to 2 if it is below 3, derives the stage, and
    /// clears score, level stats, accuracy, courage, time bonus, the continue flag and the played
    /// level name. It also sets gameSpeed to 5.2 and picks lives and health from gameDifficulty.
    /// Gold, best score, total kills, ammo counts and in-memory weapon entries are left as they
    /// are. Everything is then written by one of two writers, chosen by gamePrvoPokretanje20.
    /// </summary>
    public virtual void GameDefaultValues() {
        if (this.gameFinishedLevel < 3) {
            this.gameFinishedLevel = 2;
        }
        // With gameFinishedLevel now at least 2, SetStage always yields at least stage 1.
        this.SetStage();
        this.gamePlayerDead = false;
        this.gameSpeed = 5.2f;
        this.gameScore = 0;
        this.gameLevelScore = 0;
        this.gameLevelEnemiesKilled = 0;
        this.gameAccuracy = 0;
        this.gameCourage = 0;
        this.gameLevelTimeBonus = 0;
        this.canContiniueGame = false;
        this.gamePlayedLevelName = string.Empty;
        // An unrecognised difficulty leaves gameLife and both health fields at their current
        // values.
        if (this.gameDifficulty == 0) {
            this.gameLife = 3;
            this.gamePlayerHealt = 550;
            this.gamePlayerHealtMAX = 550;
        } else {
            if (this.gameDifficulty == 1) {
                this.gameLife = 5;
                this.gamePlayerHealt = 650;
                this.gamePlayerHealtMAX = 650;
            } else {
                if (this.gameDifficulty == 2) {
                    this.gameLife = 1;
                    this.gamePlayerHealt = 400;
                    this.gamePlayerHealtMAX = 400;
                }
            }
        }
        // Only one of the two writers runs. At 0, FirstRunPlayerPrefs stores the starter loadout
        // and sets the marker to 1, so later resets of the same save go through
        // SetDefaultPlayerPref.
        if (this.gamePrvoPokretanje20 == 0) {
            this.FirstRunPlayerPrefs();
        } else {
            this.SetDefaultPlayerPref();
        }
    }

    /// <summary>
    /// Writes the reset state for a save that already exists. For weapons 0–11 and 16–21, the
    /// locked, used, bought and upgrade values come from memory. Ammo for 4–11 and 18–21 is
    /// overwritten with fixed per-weapon amounts, and weapons 12–15 get fixed flags. gameLevelTime
    /// is stored as "1:30" rather than the field value.
    /// </summary>
    public virtual void SetDefaultPlayerPref() {
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", this.gameCharacter);
        PlayerPrefsX.SetBool("gamePlayerDead", this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", this.gamePrvoPokretanje20);
        UnityEngine.PlayerPrefs.SetInt("Gold", this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", this.gameFinishedLevel);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", "1:30");
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", this.canContiniueGame);
        PlayerPrefsX.SetBool("weapon0Locked", (gameWeaponShopClass[0]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon0Used", (gameWeaponShopClass[0]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon0Buyed", (gameWeaponShopClass[0]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (gameWeaponShopClass[0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", (gameWeaponShopClass[1]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon1Used", (gameWeaponShopClass[1]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon1Buyed", (gameWeaponShopClass[1]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (gameWeaponShopClass[1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", (gameWeaponShopClass[2]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon2Used", (gameWeaponShopClass[2]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon2Buyed", (gameWeaponShopClass[2]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (gameWeaponShopClass[2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", (gameWeaponShopClass[3]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon3Used", (gameWeaponShopClass[3]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon3Buyed", (gameWeaponShopClass[3]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (gameWeaponShopClass[3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", (gameWeaponShopClass[16]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon16Used", (gameWeaponShopClass[16]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon16Buyed", (gameWeaponShopClass[16]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (gameWeaponShopClass[16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", (gameWeaponShopClass[17]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon17Used", (gameWeaponShopClass[17]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon17Buyed", (gameWeaponShopClass[17]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (gameWeaponShopClass[17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", (gameWeaponShopClass[4]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon4Used", (gameWeaponShopClass[4]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon4Buyed", (gameWeaponShopClass[4]).gameWeaponBuyed);
        // Stored ammo gets constants while the in-memory gameWeaponsAmmo values stay as they were,
        // so the two differ until the next GetPlayerPrefs.
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", 100);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (gameWeaponShopClass[4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", (gameWeaponShopClass[5]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon5Used", (gameWeaponShopClass[5]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon5Buyed", (gameWeaponShopClass[5]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", 200);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (gameWeaponShopClass[5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", (gameWeaponShopClass[6]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon6Used", (gameWeaponShopClass[6]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon6Buyed", (gameWeaponShopClass[6]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", 60);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (gameWeaponShopClass[6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", (gameWeaponShopClass[7]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon7Used", (gameWeaponShopClass[7]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon7Buyed", (gameWeaponShopClass[7]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", 80);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (gameWeaponShopClass[7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", (gameWeaponShopClass[18]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon18Used", (gameWeaponShopClass[18]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon18Buyed", (gameWeaponShopClass[18]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", 45);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (gameWeaponShopClass[18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", (gameWeaponShopClass[19]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon19Used", (gameWeaponShopClass[19]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon19Buyed", (gameWeaponShopClass[19]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", 65);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (gameWeaponShopClass[19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", (gameWeaponShopClass[8]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon8Used", (gameWeaponShopClass[8]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon8Buyed", (gameWeaponShopClass[8]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", 12);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (gameWeaponShopClass[8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", (gameWeaponShopClass[9]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon9Used", (gameWeaponShopClass[9]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon9Buyed", (gameWeaponShopClass[9]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", 10);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (gameWeaponShopClass[9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", (gameWeaponShopClass[10]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon10Used", (gameWeaponShopClass[10]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon10Buyed", (gameWeaponShopClass[10]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", 6);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (gameWeaponShopClass[10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", (gameWeaponShopClass[11]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon11Used", (gameWeaponShopClass[11]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon11Buyed", (gameWeaponShopClass[11]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", 8);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (gameWeaponShopClass[11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", (gameWeaponShopClass[20]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon20Used", (gameWeaponShopClass[20]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon20Buyed", (gameWeaponShopClass[20]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", 75);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (gameWeaponShopClass[20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", (gameWeaponShopClass[21]).gameWeaponLocked);
        PlayerPrefsX.SetBool("weapon21Used", (gameWeaponShopClass[21]).gameWeaponUsed);
        PlayerPrefsX.SetBool("weapon21Buyed", (gameWeaponShopClass[21]).gameWeaponBuyed);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", 95);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (gameWeaponShopClass[21]).gameWeaponUpgrades);
        // Weapons 12–14 are stored unlocked but unused and unbought, and 15 locked, regardless of
        // their in-memory flags.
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
    /// Sets gamePrvoPokretanje20 to 1 and writes the full save with a starter loadout. Weapons 0, 4
    /// and 8 are unlocked, bought and in use; every other weapon in 1–11 and 16–21 is locked and
    /// unbought; 12–14 are unlocked but unbought; 15 is locked. Upgrade counts come from the
    /// in-memory entries, and ammo uses the same fixed amounts as SetDefaultPlayerPref. Only the
    /// stored flags change here, so in-memory weapon flags match them only after a GetPlayerPrefs.
    /// </summary>
    public virtual void FirstRunPlayerPrefs() {
        // Setting the marker first means the write below stores 1, so a later GetPlayerPrefs
        // restores 1 and GameDefaultValues no longer routes here.
        this.gamePrvoPokretanje20 = 1;
        UnityEngine.PlayerPrefs.SetInt("gameCharacter", this.gameCharacter);
        PlayerPrefsX.SetBool("gamePlayerDead", this.gamePlayerDead);
        UnityEngine.PlayerPrefs.SetInt("gamePrvoPokretanje20", this.gamePrvoPokretanje20);
        UnityEngine.PlayerPrefs.SetInt("Gold", this.gameGold);
        UnityEngine.PlayerPrefs.SetInt("PlayerHealt", this.gamePlayerHealt);
        UnityEngine.PlayerPrefs.SetInt("gamePlayerHealtMAX", this.gamePlayerHealtMAX);
        UnityEngine.PlayerPrefs.SetInt("gameScore", this.gameScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelScore", this.gameLevelScore);
        UnityEngine.PlayerPrefs.SetInt("gameBestScore", this.gameBestScore);
        UnityEngine.PlayerPrefs.SetInt("gameLevelEnemiesKilled", this.gameLevelEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameTotalEnemiesKilled", this.gameTotalEnemiesKilled);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumber", this.gameAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameAmmoNumberMAX", this.gameAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumber", this.gameSpecialAmmoNumber);
        UnityEngine.PlayerPrefs.SetInt("gameSpecialAmmoNumberMAX", this.gameSpecialAmmoNumberMAX);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedLevel", this.gameFinishedLevel);
        UnityEngine.PlayerPrefs.SetInt("gameFinishedStage", this.gameFinishedStage);
        UnityEngine.PlayerPrefs.SetString("gameLevelTime", "1:30");
        UnityEngine.PlayerPrefs.SetString("gamePlayedLevelName", this.gamePlayedLevelName);
        UnityEngine.PlayerPrefs.SetInt("gameLife", this.gameLife);
        UnityEngine.PlayerPrefs.SetInt("gameDifficulty", this.gameDifficulty);
        UnityEngine.PlayerPrefs.SetInt("gameAccuracy", this.gameAccuracy);
        UnityEngine.PlayerPrefs.SetInt("gameCourage", this.gameCourage);
        UnityEngine.PlayerPrefs.SetFloat("gameLevelTimeBonus", this.gameLevelTimeBonus);
        UnityEngine.PlayerPrefs.SetFloat("gameSpeed", this.gameSpeed);
        PlayerPrefsX.SetBool("gameSound", this.gameSound);
        PlayerPrefsX.SetBool("gameMusic", this.gameMusic);
        PlayerPrefsX.SetBool("canContiniueGame", this.canContiniueGame);
        // Starter weapon 0 is stored unlocked, bought and in use; 4 and 8 get the same treatment
        // below.
        PlayerPrefsX.SetBool("weapon0Locked", false);
        PlayerPrefsX.SetBool("weapon0Used", true);
        PlayerPrefsX.SetBool("weapon0Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon0Upgrades", (gameWeaponShopClass[0]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon1Locked", true);
        PlayerPrefsX.SetBool("weapon1Used", false);
        PlayerPrefsX.SetBool("weapon1Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon1Upgrades", (gameWeaponShopClass[1]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon2Locked", true);
        PlayerPrefsX.SetBool("weapon2Used", false);
        PlayerPrefsX.SetBool("weapon2Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon2Upgrades", (gameWeaponShopClass[2]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon3Locked", true);
        PlayerPrefsX.SetBool("weapon3Used", false);
        PlayerPrefsX.SetBool("weapon3Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon3Upgrades", (gameWeaponShopClass[3]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon16Locked", true);
        PlayerPrefsX.SetBool("weapon16Used", false);
        PlayerPrefsX.SetBool("weapon16Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon16Upgrades", (gameWeaponShopClass[16]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon17Locked", true);
        PlayerPrefsX.SetBool("weapon17Used", false);
        PlayerPrefsX.SetBool("weapon17Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon17Upgrades", (gameWeaponShopClass[17]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon4Locked", false);
        PlayerPrefsX.SetBool("weapon4Used", true);
        PlayerPrefsX.SetBool("weapon4Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon4Ammo", 100);
        UnityEngine.PlayerPrefs.SetInt("weapon4Upgrades", (gameWeaponShopClass[4]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon5Locked", true);
        PlayerPrefsX.SetBool("weapon5Used", false);
        PlayerPrefsX.SetBool("weapon5Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon5Ammo", 200);
        UnityEngine.PlayerPrefs.SetInt("weapon5Upgrades", (gameWeaponShopClass[5]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon6Locked", true);
        PlayerPrefsX.SetBool("weapon6Used", false);
        PlayerPrefsX.SetBool("weapon6Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon6Ammo", 60);
        UnityEngine.PlayerPrefs.SetInt("weapon6Upgrades", (gameWeaponShopClass[6]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon7Locked", true);
        PlayerPrefsX.SetBool("weapon7Used", false);
        PlayerPrefsX.SetBool("weapon7Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon7Ammo", 80);
        UnityEngine.PlayerPrefs.SetInt("weapon7Upgrades", (gameWeaponShopClass[7]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon18Locked", true);
        PlayerPrefsX.SetBool("weapon18Used", false);
        PlayerPrefsX.SetBool("weapon18Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon18Ammo", 45);
        UnityEngine.PlayerPrefs.SetInt("weapon18Upgrades", (gameWeaponShopClass[18]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon19Locked", true);
        PlayerPrefsX.SetBool("weapon19Used", false);
        PlayerPrefsX.SetBool("weapon19Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon19Ammo", 65);
        UnityEngine.PlayerPrefs.SetInt("weapon19Upgrades", (gameWeaponShopClass[19]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon8Locked", false);
        PlayerPrefsX.SetBool("weapon8Used", true);
        PlayerPrefsX.SetBool("weapon8Buyed", true);
        UnityEngine.PlayerPrefs.SetInt("weapon8Ammo", 12);
        UnityEngine.PlayerPrefs.SetInt("weapon8Upgrades", (gameWeaponShopClass[8]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon9Locked", true);
        PlayerPrefsX.SetBool("weapon9Used", false);
        PlayerPrefsX.SetBool("weapon9Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon9Ammo", 10);
        UnityEngine.PlayerPrefs.SetInt("weapon9Upgrades", (gameWeaponShopClass[9]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon10Locked", true);
        PlayerPrefsX.SetBool("weapon10Used", false);
        PlayerPrefsX.SetBool("weapon10Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon10Ammo", 6);
        UnityEngine.PlayerPrefs.SetInt("weapon10Upgrades", (gameWeaponShopClass[10]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon11Locked", true);
        PlayerPrefsX.SetBool("weapon11Used", false);
        PlayerPrefsX.SetBool("weapon11Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon11Ammo", 8);
        UnityEngine.PlayerPrefs.SetInt("weapon11Upgrades", (gameWeaponShopClass[11]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon20Locked", true);
        PlayerPrefsX.SetBool("weapon20Used", false);
        PlayerPrefsX.SetBool("weapon20Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon20Ammo", 75);
        UnityEngine.PlayerPrefs.SetInt("weapon20Upgrades", (gameWeaponShopClass[20]).gameWeaponUpgrades);
        PlayerPrefsX.SetBool("weapon21Locked", true);
        PlayerPrefsX.SetBool("weapon21Used", false);
        PlayerPrefsX.SetBool("weapon21Buyed", false);
        UnityEngine.PlayerPrefs.SetInt("weapon21Ammo", 95);
        UnityEngine.PlayerPrefs.SetInt("weapon21Upgrades", (gameWeaponShopClass[21]).gameWeaponUpgrades);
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
    /// Unity creates MonoBehaviour instances itself, so setup is done in Awake and Start rather
    /// than here.
    /// </summary>
    public GameScript() {
    }

}
