/*
 * Drives the title screen as a small state machine. Awake lays out the title and best-score
 * objects for the screen's aspect ratio, finds the menu objects by scene path, and restores the
 * saved sound, music and difficulty into their labels. Each frame, Update polls the touch pads of
 * whichever menu flag is set (main, options, warning or how-to-play). On a press it starts the
 * matching handler, which mostly plays a button animation, switches the flags and animates the
 * next panel in. The can* flags and per-pad poll times keep one held finger from firing a pad
 * repeatedly. Settings change on the shared GameScript and reach PlayerPrefs only when the options
 * menu is left, while new or resumed games leave through LoadNewGame or a scene load.
 */
using System.Collections;
using UnityEngine;

public class TitleScreenControl : MonoBehaviour
{
	/// <summary>
	/// Played for presses on the options, warning and how-to-play pads; mainButtonsClip below is
	/// used for the main-menu pads.
	/// </summary>
	public AudioClip optButtonsClip;
	public AudioClip mainButtonsClip;
	public GameObject newgamePad;
	public Joystick3Djs newgametouchPad;
	/// <summary>
	/// Each can* flag guards one pad. On the main menu it is set when the pad fires and cleared by
	/// that pad's handler, so the pad cannot start its action again until then. On the other menus
	/// it is set only after the pad is seen released, so a held finger acts once.
	/// </summary>
	public bool canNewgame;
	public AnimationClip newgamePadAnimation;
	public GameObject playPad;
	public Joystick3Djs playtouchPad;
	public bool canPlay;
	public GameObject optionsPad;
	public Joystick3Djs optionstouchPad;
	public bool canOptions;
	public GameObject optionsMenu;
	public AnimationClip optionsMenuAnimation1;
	public AnimationClip optionsMenuAnimation2;
	public GameObject howToPlayPad;
	public Joystick3Djs howToPlaytouchPad;
	public bool canhowToPlay;
	public GameObject howToPlayMenu;
	public GameObject touchToContinue;
	public Joystick3Djs touchToContinuetouchPad;
	public bool canTouchToContinue;
	/// <summary>
	/// Starts at -1 and is incremented before each ListNext call, so the first tap on the
	/// how-to-play screen passes 0 and the fourth passes 3, which closes the screen and resets this
	/// to -1.
	/// </summary>
	public int touchToContinueCount;
	/// <summary>
	/// Must hold at least four entries: ListNext animates indexes 0 to 2 and resets indexes 0 to 3.
	/// </summary>
	public Transform[] touchMenuPhoto;
	/// <summary>
	/// Like facebookgamePad, twittergamePad, leaderboardgamePad, achievementsgamePad, backPad,
	/// their touch pads and podloga, this is never looked up in Awake and has to be assigned in the
	/// Inspector. Awake plays an animation on it, so leaving it empty throws there.
	/// </summary>
	public GameObject appStoregamePad;
	public Joystick3Djs appStoregametouchPad;
	public bool canAppStore;
	public GameObject facebookgamePad;
	public Joystick3Djs facebookgametouchPad;
	public bool canFaceBook;
	public GameObject twittergamePad;
	public Joystick3Djs twittergametouchPad;
	public bool canTwitter;
	public GameObject leaderboardgamePad;
	public Joystick3Djs leaderboardgametouchPad;
	public bool canLeaderboard;
	public GameObject achievementsgamePad;
	public Joystick3Djs achievementsgametouchPad;
	public bool canAchievements;
	public GameObject backPad;
	public Joystick3Djs backtouchPad;
	public bool canBack;
	public GameObject musicPad;
	public TextMesh musicPadTextMesh;
	public Joystick3Djs musictouchPad;
	public bool canMusic;
	public GameObject soundPad;
	public TextMesh soundPadTextMesh;
	public Joystick3Djs soundtouchPad;
	public bool canSound;
	public GameObject difficultyPad;
	public TextMesh difficultyPadTextMesh;
	public Joystick3Djs difficultytouchPad;
	public bool canDifficulty;
	public GameObject warningMenu;
	public GameObject mainMenuPad;
	public Joystick3Djs mainMenutouchPad;
	public bool canMainMenu;
	/// <summary>
	/// Next Time.time at which the warning menu's main-menu pad may be polled; padContinueTime does
	/// the same for the continue pad.
	/// </summary>
	float padMainMenuTime;
	public GameObject continuePad;
	public Joystick3Djs continuetouchPad;
	public bool canContinue;
	float padContinueTime;
	public GameObject podloga;
	public AnimationClip podlogaAnimation;
	/// <summary>
	/// Update handles only the first of these flags that is true, checked in the order mainMenu,
	/// optMenu, warnMenu, howMenu. While all are false, as after Continue on the warning menu, no
	/// pad responds.
	/// </summary>
	bool mainMenu;
	bool optMenu;
	bool warnMenu;
	bool howMenu;
	public GameScript gameScript;
	/// <summary>
	/// Found on the GameManager object in Awake and used by Leaderboard and Achievements.
	/// </summary>
	CallGoogleServices callGooglePlayServices;
	UnityGameCenter unityGameCenter;
	public AudioSource guiCameraAudioSource;
	public AudioListener guiCameraAudioListener;
	public AudioSource staraTablaAudioSource;
	/// <summary>
	/// Each options-pad time holds the next Time.time at which that pad is polled. Update pushes it
	/// 0.05 s ahead on every poll, so each pad is read at most about twenty times a second.
	/// </summary>
	float padTime;
	float padMusicTime;
	float padSoundTime;
	float padDifficultyTime;
	/// <summary>
	/// Advanced by 0.1 s instead, so the how-to-play pad is polled about ten times a second.
	/// </summary>
	float padTouchToContinueTime;
	public GameObject bestScoreObject;
	public GameObject bestScore;
	public TextMesh bestScoreTextMesh;

	//---------------------------------Awake---------------------------------//
	public virtual void  Awake()
{
		// Compared against saved bools below; set is always true, so each check is a plain test
		// for true.
		bool  set = true;
		// These three objects are repositioned by the aspect-ratio branches; a missing one throws
		// a NullReferenceException when its branch runs.
		GameObject podlogaT = GameObject.Find("Stara Tabla/podloga");
		GameObject rebelHeroText = GameObject.Find("Rebel Hero LITE 3D title BAKE");
		GameObject bestScoreNull = GameObject.Find("BestScoreNull");
		callGooglePlayServices = GameObject.Find("GameManager").GetComponent(typeof(CallGoogleServices)) as CallGoogleServices;
		// The cast forces float division; with two ints a 1024x768 screen would give 1 instead of
		// about 1.333.
		float screenRatio = (float)Screen.width / Screen.height;
		// Rounds to two decimals so ratios can be matched against literals. For example, 1024x768
		// gives 1.3333, times 100 is 133.33, which rounds to 133 and divided by 100 gives 1.33;
		// 1920x1080 gives 1.78. The width and height pairs in each test still match those
		// resolutions directly.
		float roundedRatio = Mathf.Round(screenRatio * 100) / 100;
		// 4:3 layout: moves the board and title, shrinks the title and the how-to-play panel, and
		// moves the best-score anchor. Unmatched ratios and the 1.5 branch keep the positions from
		// the scene.
		if(roundedRatio == 1.33f || (Screen.width == 320 && Screen.height == 240) || (Screen.width == 640 && Screen.height == 480) || (Screen.width == 1024 && Screen.height == 768) || (Screen.width == 1536 && Screen.height == 1152) || (Screen.width == 2048 && Screen.height == 1536))
		{
			// Transform.position returns a struct copy, so each edit reads the vector, changes one
			// axis and writes it back.
			Vector3 podlogaPosition = podlogaT.transform.position;
			podlogaPosition.x = 2;
			podlogaT.transform.position = podlogaPosition;
			rebelHeroText.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
			Vector3 titlePosition = rebelHeroText.transform.position;
			titlePosition.x = -9;
			rebelHeroText.transform.position = titlePosition;
			titlePosition = rebelHeroText.transform.position;
			titlePosition.y = 5.3f;
			rebelHeroText.transform.position = titlePosition;
			Vector3 bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.x = 2.11f;
			bestScoreNull.transform.localPosition = bestScorePosition;
			bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.y = 0.5f;
			bestScoreNull.transform.localPosition = bestScorePosition;
			Transform HowToPlayObj = GameObject.Find("HowToPlay").GetComponent(typeof(Transform)) as Transform;
			HowToPlayObj.localScale = new Vector3(0.88f, 0.88f, 0.88f);
		}
		else if(roundedRatio == 1.67f || roundedRatio == 1.66f || roundedRatio == 1.65f || (Screen.width == 400 && Screen.height == 240) || (Screen.width == 800 && Screen.height == 480) || (Screen.width == 1280 && Screen.height == 768) || (Screen.width == 1920 && Screen.height == 1152) || (Screen.width == 2560 && Screen.height == 1536))
		{
			// Roughly 5:3 screens, e.g. 800x480 at 1.6667 rounding to 1.67, only shift the title
			// and the best-score anchor left.
			Vector3 titlePosition = rebelHeroText.transform.position;
			titlePosition.x = -11.654f;
			rebelHeroText.transform.position = titlePosition;
			Vector3 bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.x = -1.7f;
			bestScoreNull.transform.localPosition = bestScorePosition;
		}
		else if(roundedRatio == 1.78f || (Screen.width == 432 && Screen.height == 240) || (Screen.width == 854 && Screen.height == 480) || (Screen.width == 1920 && Screen.height == 1080))
		{
			// 16:9 screens, e.g. 1920x1080 rounding to 1.78, get the same offsets as the 1024x600
			// branch below.
			Vector3 titlePosition = rebelHeroText.transform.position;
			titlePosition.x = -12.33f;
			rebelHeroText.transform.position = titlePosition;
			Vector3 bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.x = -2;
			bestScoreNull.transform.localPosition = bestScorePosition;
		}
		else if(roundedRatio == 1.5f)
		{
		}
		else if(roundedRatio == 1.6f || roundedRatio == 1.6f || (Screen.width == 1280 && Screen.height == 800) || (Screen.width == 1920 && Screen.height == 1200) || (Screen.width == 2560 && Screen.height == 1600))
		{
			// 16:10 screens such as 1280x800, which gives exactly 1.6.
			Vector3 titlePosition = rebelHeroText.transform.position;
			titlePosition.x = -10.8f;
			rebelHeroText.transform.position = titlePosition;
			Vector3 bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.x = -1.15f;
			bestScoreNull.transform.localPosition = bestScorePosition;
		}
		else if((Screen.width == 1024 && Screen.height == 600) || roundedRatio == 1.71f || roundedRatio == 1.7f)
		{
			// 1024x600 gives 1.7067, which rounds to 1.71, so either test here catches it and it
			// shares the 16:9 offsets.
			Vector3 titlePosition = rebelHeroText.transform.position;
			titlePosition.x = -12.33f;
			rebelHeroText.transform.position = titlePosition;
			Vector3 bestScorePosition = bestScoreNull.transform.localPosition;
			bestScorePosition.x = -2;
			bestScoreNull.transform.localPosition = bestScorePosition;
		}
		// -1 so the first how-to-play tap advances the count to slide 0.
		touchToContinueCount = -1;
		padTime = 0;
		padMusicTime = 0;
		padSoundTime = 0;
		padDifficultyTime = 0;
		// Awake overwrites any Inspector values for gameScript and for every object found below,
		// so the scene must contain these exact names and paths. gameScript has to be resolved
		// here, before gameBestScore is read.
		gameScript = GameObject.Find("GameManager").GetComponent(typeof(GameScript)) as GameScript;
		guiCameraAudioSource = GameObject.Find("GUICamera").GetComponent(typeof(AudioSource)) as AudioSource;
		guiCameraAudioListener = GameObject.Find("GUICamera").GetComponent(typeof(AudioListener)) as AudioListener;
		staraTablaAudioSource = GameObject.Find("Stara Tabla").GetComponent(typeof(AudioSource)) as AudioSource;
		warningMenu = GameObject.Find("3DWarning");
		mainMenuPad = GameObject.Find("3DWarning/3DtextMainMenu");
		mainMenutouchPad = mainMenuPad.GetComponent<Joystick3Djs>();
		continuePad = GameObject.Find("3DWarning/3DtextContinue");
		continuetouchPad = continuePad.GetComponent<Joystick3Djs>();
		optionsMenu = GameObject.Find("3DOptions");
		newgamePad = GameObject.Find("Stara Tabla/StaraTablaGroup/newgame");
		newgametouchPad = newgamePad.GetComponent<Joystick3Djs>();
		playPad = GameObject.Find("Stara Tabla/StaraTablaGroup/play");
		playtouchPad = playPad.GetComponent<Joystick3Djs>();
		optionsPad = GameObject.Find("Stara Tabla/StaraTablaGroup/options");
		optionstouchPad = optionsPad.GetComponent<Joystick3Djs>();
		musicPad = GameObject.Find("3DOptions/3DtextMusic");
		musictouchPad = musicPad.GetComponent<Joystick3Djs>();
		musicPadTextMesh = musicPad.GetComponent(typeof(TextMesh)) as TextMesh;
		soundPad = GameObject.Find("3DOptions/3DtextSound");
		soundtouchPad = soundPad.GetComponent<Joystick3Djs>();
		soundPadTextMesh = soundPad.GetComponent(typeof(TextMesh)) as TextMesh;
		difficultyPad = GameObject.Find("3DOptions/3DtextDifficulty");
		difficultytouchPad = difficultyPad.GetComponent<Joystick3Djs>();
		difficultyPadTextMesh = difficultyPad.GetComponent(typeof(TextMesh)) as TextMesh;
		howToPlayPad = GameObject.Find("Stara Tabla/StaraTablaGroup/how to play");
		howToPlaytouchPad = howToPlayPad.GetComponent<Joystick3Djs>();
		howToPlayMenu = GameObject.Find("HowToPlay");
		touchToContinue = GameObject.Find("HowToPlay/3DtextTouchToContinue");
		touchToContinuetouchPad = touchToContinue.GetComponent<Joystick3Djs>();
		bestScore = GameObject.Find("BestScoreNull/BestScoreObject/3DtextBestScore");
		bestScoreObject = GameObject.Find("BestScoreNull/BestScoreObject");
		bestScoreTextMesh = bestScore.GetComponent(typeof(TextMesh)) as TextMesh;
		// The best-score label is filled and animated only for a score above zero; otherwise it
		// keeps the scene's text.
		if(gameScript.gameBestScore > 0)
		{
			bestScoreTextMesh.text = gameScript.gameBestScore + "\n";
			bestScoreObject.animation.Play("bestScore");
		}
		// The saved sound flag sets the board's AudioSource volume to 1 or 0 and the label;
		// SoundOptions later toggles both the same way.
		if(PlayerPrefsX.GetBool("gameSound") == set)
		{
			staraTablaAudioSource.volume = 1;
			soundPadTextMesh.text = "On";
		}
		else
		{
			staraTablaAudioSource.volume = 0;
			soundPadTextMesh.text = "Off";
		}
		// Music is switched by enabling or disabling the GUI camera's AudioSource, with Play
		// called after enabling so the track starts.
		if(PlayerPrefsX.GetBool("gameMusic")==set)
		{
			guiCameraAudioSource.enabled = true;
			guiCameraAudioSource.audio.Play();
			musicPadTextMesh.text = "On";
		}
		else
		{
			guiCameraAudioSource.enabled = false;
			musicPadTextMesh.text = "Off";
		}
		// Saved difficulty 0, 1 and 2 map to normal, easy and hard; any other value leaves the
		// label as set in the scene. GetInt returns 0 for a key never saved, so a first run shows
		// normal.
		if(PlayerPrefs.GetInt("gameDifficulty")==0)
		{
			difficultyPadTextMesh.text = "normal";
		}
		else if(PlayerPrefs.GetInt("gameDifficulty")==1)
		{
			difficultyPadTextMesh.text = "easy";
		}
		else if(PlayerPrefs.GetInt("gameDifficulty")==2)
		{
			difficultyPadTextMesh.text = "hard";
		}
		// All pads start disarmed and only the main menu is active.
		canNewgame = false;
		canPlay = false;
		canOptions = false;
		canBack = false;
		canMusic = false;
		canSound = false;
		canDifficulty = false;
		canContinue = false;
		canMainMenu = false;
		canhowToPlay = false;
		mainMenu = true;
		optMenu = false;
		warnMenu = false;
		howMenu = false;
		// PingPong makes the podloga animation, which Update plays while on the main menu, run
		// back and forth instead of stopping at its end; the other clips play once.
		newgamePadAnimation.wrapMode = WrapMode.Default;
		podlogaAnimation.wrapMode = WrapMode.PingPong;
		optionsMenuAnimation1.wrapMode = WrapMode.Default;
		optionsMenuAnimation2.wrapMode = WrapMode.Default;
		animation["TitleScreenAnimacijaIntro2"].wrapMode = WrapMode.Default;
		// appStoregamePad must already be assigned in the Inspector, since it is not looked up
		// above.
		appStoregamePad.animation.Play("TitleScreenButtonLoop");
	}
	//---------------------------------Awake---------------------------------//
	
	//---------------------------------Start---------------------------------//
	public virtual void  Start()
{
		GameObject podlogaT = GameObject.Find("Stara Tabla/podloga");
	}
	//---------------------------------Start---------------------------------//
	
	//---------------------------------OnEndGame---------------------------------//
	public virtual void  OnEndGame()
{
		// Disabling the component stops Unity calling Update, so no pad on the title screen
		// responds after this.
		enabled = false;
	}
	//---------------------------------OnEndGame---------------------------------//
	
	//---------------------------------Update---------------------------------//
	public virtual void  Update()
{
		
		// Each main-menu branch is entered when its pad is pressed while its can* flag is clear,
		// or when its key goes down this frame (&& binds before ||). The flag is then set and the
		// same test repeats, so the action fires that frame. Only one pad is handled per frame, in
		// the order listed.
		if(mainMenu)
		{
			// Called every frame while the main menu is active.
			podloga.animation.Play("TitleScreenAnimacijaPodloga");
			if(!canNewgame && newgametouchPad.IsFingerDown() || Input.GetKeyDown("x"))
			{
				canNewgame = true;
				// canNewgame was just set, so this holds whenever the outer test held; NewGame
				// then clears canNewgame itself.
				if(canNewgame && newgametouchPad.IsFingerDown() || Input.GetKeyDown("x"))
				{
					audio.PlayOneShot(mainButtonsClip);
					NewGame();
				}
			}
			
			else if(!canPlay && playtouchPad.IsFingerDown() || Input.GetKeyDown("c"))
			{
				// PlayGame clears canPlay as soon as it starts.
				canPlay = true;
				if(canPlay && playtouchPad.IsFingerDown() || Input.GetKeyDown("c"))
				{
					StartCoroutine(PlayGame());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			
			else if(!canOptions && optionstouchPad.IsFingerDown() || Input.GetKeyDown("v"))
			{
				// canOptions stays set until BackToMainMenu clears it.
				canOptions = true;
				if(canOptions && optionstouchPad.IsFingerDown() || Input.GetKeyDown("v"))
				{
					OptionsGame();
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			
			else if(!canhowToPlay && howToPlaytouchPad.IsFingerDown())
			{
				// canhowToPlay stays set until ListNext closes the how-to-play screen.
				canhowToPlay = true;
				if(canhowToPlay && howToPlaytouchPad.IsFingerDown())
				{
					HowToPlay();
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			else if(!canAppStore && appStoregametouchPad.IsFingerDown())
			{
				// The link and service pads stay disarmed until their coroutine clears the flag
				// after its waits (0.2 to 0.3 s), so a held finger does not relaunch the action
				// every frame.
				canAppStore = true;
				if(canAppStore && appStoregametouchPad.IsFingerDown())
				{
					StartCoroutine(LoadAppStore());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			else if(!canFaceBook && facebookgametouchPad.IsFingerDown())
			{
				canFaceBook = true;
				if(canFaceBook && facebookgametouchPad.IsFingerDown())
				{
					StartCoroutine(LoadFaceBook());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			else if(!canTwitter && twittergametouchPad.IsFingerDown())
			{
				canTwitter = true;
				if(canTwitter && twittergametouchPad.IsFingerDown())
				{
					StartCoroutine(LoadTwitter());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			else if(!canLeaderboard && leaderboardgametouchPad.IsFingerDown())
			{
				canLeaderboard = true;
				if(canLeaderboard && leaderboardgametouchPad.IsFingerDown())
				{
					StartCoroutine(Leaderboard());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
			else if(!canAchievements && achievementsgametouchPad.IsFingerDown())
			{
				canAchievements = true;
				if(canAchievements && achievementsgametouchPad.IsFingerDown())
				{
					StartCoroutine(Achievements());
					audio.PlayOneShot(mainButtonsClip);
				}
			}
		}
		else if(optMenu)
		{
			
			// Each options pad runs on its own 0.05 s timer and fires only after a poll has seen
			// it released. With a held finger: poll 1 sees it up and sets canMusic; poll 2 sees it
			// down, fires and clears canMusic; poll 3, still down, neither rearms nor fires. The
			// letter keys fire on any poll frame where they go down.
			if(Time.time > padTime)
			{
				bool optMenuExitBooleanReady = false;
				padTime = Time.time + 0.05f;
				// canBack is not cleared here; BackToMainMenu clears it, and by then optMenu is
				// false so this block no longer runs.
				if(!backtouchPad.IsFingerDown() || Input.GetKeyDown("b"))canBack = true;
				if(canBack && backtouchPad.IsFingerDown() || Input.GetKeyDown("b"))
				{
					optMenuExitBooleanReady = true;
				}
				if(optMenuExitBooleanReady)
				{
					audio.PlayOneShot(optButtonsClip);
					StartCoroutine(BackToMainMenu());
				}
			}
			if(Time.time > padMusicTime)
			{
				bool musicCanSet = false;
				padMusicTime = Time.time + 0.05f;
				if(!musictouchPad.IsFingerDown() || Input.GetKeyDown("m"))canMusic = true;
				if(canMusic && musictouchPad.IsFingerDown() || Input.GetKeyDown("m"))
				{
					musicCanSet = true;
					canMusic = false;
				}
				if(musicCanSet)
				{
					audio.PlayOneShot(optButtonsClip);
					// MusicOptions, SoundOptions and DifficultyOptions only change gameScript and
					// the labels; nothing is saved until BackToMainMenu.
					StartCoroutine(MusicOptions());
				}
			}
			if(Time.time > padSoundTime)
			{
				bool soundCanSet = false;
				padSoundTime = Time.time + 0.05f;
				if(!soundtouchPad.IsFingerDown() || Input.GetKeyDown("s"))canSound = true;
				if(canSound && soundtouchPad.IsFingerDown() || Input.GetKeyDown("s"))
				{
					soundCanSet = true;
					canSound = false;
				}
				if(soundCanSet)
				{
					audio.PlayOneShot(optButtonsClip);
					StartCoroutine(SoundOptions());
				}
			}
			if(Time.time > padDifficultyTime)
			{
				bool difficultyCanSet = false;
				padDifficultyTime = Time.time + 0.05f;
				if(!difficultytouchPad.IsFingerDown() || Input.GetKeyDown("t"))canDifficulty = true;
				if(canDifficulty && difficultytouchPad.IsFingerDown() || Input.GetKeyDown("t"))
				{
					difficultyCanSet = true;
					canDifficulty = false;
				}
				if(difficultyCanSet)
				{
					audio.PlayOneShot(optButtonsClip);
					DifficultyOptions();
				}
			}
		}
		else if(warnMenu)
		{
			// The warning menu is shown by NewGame when a saved game exists: Continue starts a new
			// game and the other pad returns to the main menu. Both use the same
			// release-then-press check as the options pads.
			if(Time.time > padContinueTime)
			{
				bool warnMenuExitBooleanReady1 = false;
				padContinueTime = Time.time + 0.05f;
				if(!continuetouchPad.IsFingerDown() || Input.GetKeyDown("k"))canContinue = true;
				if(canContinue && continuetouchPad.IsFingerDown() || Input.GetKeyDown("k"))
				{
					warnMenuExitBooleanReady1 = true;
					canContinue = false;
				}
				if(warnMenuExitBooleanReady1)
				{
					audio.PlayOneShot(optButtonsClip);
					continuetouchPad.animation.Play("TitleScreenButton");
					warningMenu.animation.Play("TitleScreen2Options");
					// Clearing warnMenu with mainMenu still false leaves every menu block idle
					// while LoadNewGame brings in the character selector.
					warnMenu = false;
					StartCoroutine(LoadNewGame());
				}            
			}
			if(Time.time > padMainMenuTime)
			{
				bool warnMenuExitBooleanReady2 = false;
				padMainMenuTime = Time.time + 0.05f;
				if(!mainMenutouchPad.IsFingerDown() || Input.GetKeyDown("l"))canMainMenu = true;
				if(canMainMenu && mainMenutouchPad.IsFingerDown() || Input.GetKeyDown("l"))
				{
					warnMenuExitBooleanReady2 = true;
					canMainMenu = false;
				}
				if(warnMenuExitBooleanReady2)
				{
					audio.PlayOneShot(optButtonsClip);
					StartCoroutine(BackFromWarningMenu());
				}            
			}
		}
		else if(howMenu)
		{
			// Each release-then-press of the touch pad, polled every 0.1 s, advances one slide.
			if(Time.time > padTouchToContinueTime)
			{
				bool canListNextReady = false;
				padTouchToContinueTime = Time.time + 0.1f;
				if(!touchToContinuetouchPad.IsFingerDown()){
					canTouchToContinue = true;
				}
				if(canTouchToContinue && touchToContinuetouchPad.IsFingerDown())
				{
					canListNextReady = true;
					canTouchToContinue = false;
				}
				if(canListNextReady)
				{
					// Incremented before the call so ListNext gets the new value: -1 becomes 0 on
					// the first tap.
					touchToContinueCount++;
					audio.PlayOneShot(optButtonsClip);
					StartCoroutine(ListNext(touchToContinueCount));
				}
			}
		}
	}
	//---------------------------------Update---------------------------------//
	
	//---------------------------------Leaderboard---------------------------------//
	public virtual IEnumerator Leaderboard()
	{
		// Plays the button animation, waits briefly, opens the leaderboard through
		// CallGoogleServices, then rearms the pad after a further 0.2 s so Update accepts it
		// again.
		leaderboardgamePad.animation.Play("TitleScreenAnimacija1");
		yield return new WaitForSeconds(0.05f);
		callGooglePlayServices.ShowLeaderboards();
		yield return new WaitForSeconds(0.2f);
		canLeaderboard = false;
	}
	//---------------------------------Leaderboard---------------------------------//
	
	//---------------------------------Achievements---------------------------------//
	public virtual IEnumerator Achievements()
	{
		// Same sequence as Leaderboard, opening achievements instead.
		achievementsgamePad.animation.Play("TitleScreenAnimacija1");
		yield return new WaitForSeconds(0.05f);
		callGooglePlayServices.ShowAchievements();
		yield return new WaitForSeconds(0.2f);
		canAchievements = false;
	}
	//---------------------------------Achievements---------------------------------//
	
	//---------------------------------LoadAppStore---------------------------------//
	public virtual IEnumerator LoadAppStore()
	{
		// Same pattern with 0.1 s and 0.2 s waits, calling showMoreApps on Chartboost.CBBinding.
		appStoregamePad.animation.Play("TitleScreenAnimacija1");
		yield return new WaitForSeconds(0.1f);
		Chartboost.CBBinding.showMoreApps();
		yield return new WaitForSeconds(0.2f);
		canAppStore = false;
	}
	//---------------------------------LoadAppStore---------------------------------//
	
	//---------------------------------LoadFaceBook---------------------------------//
	public virtual IEnumerator LoadFaceBook()
	{
		// Opens a fixed URL with Application.OpenURL after the button animation, then clears
		// canFaceBook 0.1 s later.
		facebookgamePad.animation.Play("TitleScreenAnimacija1");
		yield return new WaitForSeconds(0.1f);
		Application.OpenURL("http://social.example/game-page");
		yield return new WaitForSeconds(0.1f);
		canFaceBook = false;
	}
	//---------------------------------LoadFaceBook---------------------------------//
	
	//---------------------------------LoadTwitter---------------------------------//
	public virtual IEnumerator LoadTwitter()
	{
		// Same as LoadFaceBook with its own URL, clearing canTwitter.
		twittergamePad.animation.Play("TitleScreenAnimacija1");
		yield return new WaitForSeconds(0.1f);
		Application.OpenURL("market://details?id=com.example.game");
		yield return new WaitForSeconds(0.1f);
		canTwitter = false;
	}
	//---------------------------------LoadTwitter---------------------------------//
	
	//---------------------------------ListNext---------------------------------//
	public virtual IEnumerator ListNext(int counter)
	{
		// Counters 0 to 2 animate the matching photo. Counter 3 resets the layout and returns to
		// the main menu, and values above 3 do nothing.
		if(counter < 3)
			touchMenuPhoto[counter].animation.Play("SlideshowAnim");
		else if(counter == 3)
		{
			// Resets the panel's x and each photo's x, then gives the four photos fixed z depths,
			// so the next visit starts from the same layout.
			Vector3 menuPosition = howToPlayMenu.transform.position;
			menuPosition.x = -36;
			howToPlayMenu.transform.position = menuPosition;
			Vector3 photoPosition;
			for(int i = 0; i < 4; i++)
			{
				photoPosition = touchMenuPhoto[i].localPosition;
				photoPosition.x = 0;
				touchMenuPhoto[i].localPosition = photoPosition;
			}
			photoPosition = touchMenuPhoto[0].localPosition;
			photoPosition.z = 0.3949966f;
			touchMenuPhoto[0].localPosition = photoPosition;
			photoPosition = touchMenuPhoto[1].localPosition;
			photoPosition.z = 0;
			touchMenuPhoto[1].localPosition = photoPosition;
			photoPosition = touchMenuPhoto[2].localPosition;
			photoPosition.z = -0.6050034f;
			touchMenuPhoto[2].localPosition = photoPosition;
			photoPosition = touchMenuPhoto[3].localPosition;
			photoPosition.z = -1;
			touchMenuPhoto[3].localPosition = photoPosition;
			Vector3 continuePosition = touchToContinue.transform.localPosition;
			continuePosition.x = 0;
			touchToContinue.transform.localPosition = continuePosition;
			// Cleared before the wait so taps during the 0.3 s delay are not counted; mainMenu and
			// the pad flags are restored only after it.
			howMenu = false;
			yield return new WaitForSeconds(0.3f);
			animation.Play("TitleScreenAnimacijaIntro");
			mainMenu = true;
			canTouchToContinue = false;
			canhowToPlay = false;
			// Reset for the next visit, so its first tap again passes 0.
			touchToContinueCount = -1;
		}
	}
	//---------------------------------ListNext---------------------------------//
	
	//---------------------------------HowToPlay---------------------------------//
	public virtual void  HowToPlay()
{
		// Opens the how-to-play panel; from the next frame Update polls touchToContinuetouchPad
		// instead of the main pads.
		howToPlayPad.animation.Play("TitleScreenAnimacija1");
		animation.Play("TitleScreenAnimacijaIntro2");
		howToPlayMenu.animation.Play("TitleScreen1Options");
		mainMenu = false;
		howMenu = true;
	}
	//---------------------------------HowToPlay---------------------------------//
	
	//---------------------------------SoundOptions First Time---------------------------------//
	public virtual IEnumerator SoundOptions()
	{
		bool set = true;
		soundPad.animation.Play("TitleScreenButton");
		// Toggles gameScript.gameSound, mirroring it in the label and the board volume; the
		// trailing wait only delays the end of the coroutine.
		if(gameScript.gameSound == set)
		{
			soundPadTextMesh.text = "Off";
			staraTablaAudioSource.volume = 0;
			gameScript.gameSound = false;
		}
		else
		{
			soundPadTextMesh.text = "On";
			staraTablaAudioSource.volume = 1;
			gameScript.gameSound = true;
		}
		yield return new WaitForSeconds(0.1f);
	}
	//---------------------------------SoundOptions First Time---------------------------------//
	
	//---------------------------------DifficultyOptions---------------------------------//
	public virtual void  DifficultyOptions()
{
		// Cycles normal (0), then hard (2), then easy (1), then normal again, updating the label.
		// Any other stored value is left as is and the label does not change.
		difficultyPad.animation.Play("TitleScreenButton");
		if(gameScript.gameDifficulty == 0)
		{
			difficultyPadTextMesh.text = "hard";
			gameScript.gameDifficulty = 2;
		}
		else if(gameScript.gameDifficulty == 1)
		{
			difficultyPadTextMesh.text = "normal";
			gameScript.gameDifficulty = 0;
		}
		else if(gameScript.gameDifficulty == 2)
		{
			difficultyPadTextMesh.text = "easy";
			gameScript.gameDifficulty = 1;
		}
	}
	//---------------------------------DifficultyOptions---------------------------------//
	
	//---------------------------------MusicOptions First Time---------------------------------//
	public virtual IEnumerator MusicOptions()
	{
		bool set = true;
		musicPad.animation.Play("TitleScreenButton");
		// Turning music off disables the GUI camera's AudioSource; turning it on re-enables it and
		// calls Play so the track starts again.
		if(gameScript.gameMusic == set)
		{
			guiCameraAudioSource.enabled = false;
			musicPadTextMesh.text = "Off";
			gameScript.gameMusic = false;
		}
		else
		{
			guiCameraAudioSource.enabled = true;
			guiCameraAudioSource.audio.Play();
			musicPadTextMesh.text = "On";
			gameScript.gameMusic = true;
		}
		yield return new WaitForSeconds(0.1f);
	}
	//---------------------------------MusicOptions First Time---------------------------------//
	
	//---------------------------------OptionsGame---------------------------------//
	public virtual void  OptionsGame()
{
		// Counterpart of HowToPlay for the options panel; canOptions stays set until
		// BackToMainMenu.
		optionsPad.animation.Play("TitleScreenAnimacija1");
		animation.Play("TitleScreenAnimacijaIntro2");
		optionsMenu.animation.Play("TitleScreen1Options");
		mainMenu = false;
		optMenu = true; 
	}
	//---------------------------------OptionsGame---------------------------------//
	
	//---------------------------------BackToMainMenu---------------------------------//
	public virtual IEnumerator BackToMainMenu()
	{
		backPad.animation.Play("TitleScreenButton");
		// Saves the three settings under the keys Awake reads at startup; PlayerPrefs.Save writes
		// them to storage at once.
		PlayerPrefsX.SetBool("gameSound", gameScript.gameSound);
		PlayerPrefsX.SetBool("gameMusic", gameScript.gameMusic);
		PlayerPrefs.SetInt("gameDifficulty", gameScript.gameDifficulty);
		PlayerPrefs.Save();
		// The menu flags change before the 0.2 s wait, so Update stops polling the options pads at
		// once while the back button animates. Clearing canOptions lets the options pad open the
		// panel again.
		mainMenu = true;
		optMenu = false;
		canOptions = false;
		canBack = false;
		yield return new WaitForSeconds(0.2f);
		optionsMenu.animation.Play("TitleScreen2Options");
		animation.Play("TitleScreenAnimacijaIntro");
	}
	//---------------------------------BackToMainMenu---------------------------------//
	
	//---------------------------------BackFromWarningMenu---------------------------------//
	public virtual IEnumerator BackFromWarningMenu()
	{
		// Counterpart of BackToMainMenu for the warning panel, without saving anything; canNewgame
		// was already cleared by NewGame.
		mainMenuPad.animation.Play("TitleScreenButton");
		yield return new WaitForSeconds(0.1f);
		warningMenu.animation.Play("TitleScreen2Options");
		animation.Play("TitleScreenAnimacijaIntro");
		mainMenu = true;
		optMenu = false;
		warnMenu = false;
	}
	//---------------------------------BackFromWarningMenu---------------------------------//
	
	//---------------------------------NewGame---------------------------------//
	public virtual void  NewGame()
{
		// mainMenu is cleared in both branches, so the main pads stop responding.
		newgamePad.animation.Play("TitleScreenAnimacija1");
		canNewgame = false;
		mainMenu = false;
		// A true canContiniueGame flag shows the warning panel first and switches Update to its
		// pads. Without it, the new game loads directly.
		if(PlayerPrefsX.GetBool("canContiniueGame"))
		{
			animation.Play("TitleScreenAnimacijaIntro2");
			warningMenu.animation.Play("TitleScreen1Options");
			mainMenu = false;
			optMenu = false;
			warnMenu = true;
		}
		else
		{
			animation.Play("TitleScreenAnimacijaIntro2");
			StartCoroutine(LoadNewGame());
		}
	}
	//---------------------------------NewGame---------------------------------//
	
	//---------------------------------LoadNewGame---------------------------------//
	public virtual IEnumerator LoadNewGame()
	{
		// Marks the run as new rather than resumed. After 0.1 s it finds CharacterSelectorNull by
		// name and plays its open animation, so that object must exist then.
		gameScript.gameResume = false;
		gameScript.gameNewGame = true;
		yield return new WaitForSeconds(0.1f);
		GameObject charSelector = GameObject.Find("CharacterSelectorNull");
		charSelector.animation.Play("TitleScreen1Options");
	}
	//---------------------------------LoadNewGame---------------------------------//
	
	//---------------------------------PlayGame---------------------------------//
	public virtual IEnumerator PlayGame()
	{
		// Resumes only when canContiniueGame is set and gameScript.gameLife is above 0. Otherwise
		// it takes the new-game path directly, without the warning panel.
		playPad.animation.Play("TitleScreenAnimacija1");
		canPlay = false;
		mainMenu = false;
		if(PlayerPrefsX.GetBool("canContiniueGame") && gameScript.gameLife > 0)
		{
			// When gameFinishedLevel equals 82, scene index 0 is loaded instead of resuming.
			if(gameScript.gameFinishedLevel == 82)
				Application.LoadLevel(0);
			else
			{
				// Reloads saved progress into gameScript, sets gameResume after the short wait and
				// then loads scene index 2.
				gameScript.GetPlayerPrefs();
				yield return new WaitForSeconds(0.1f);
				gameScript.gameResume = true;
				Application.LoadLevel(2);
			}
		}
		else
		{
			canNewgame = false;
			mainMenu = false;
			animation.Play("TitleScreenAnimacijaIntro2");
			StartCoroutine(LoadNewGame());
		}
	}
	//---------------------------------PlayGame---------------------------------//
	
}
