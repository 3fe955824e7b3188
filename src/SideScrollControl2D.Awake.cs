/*
 * Sets up the player controller when the scene loads. It clones effect and score-text objects,
 * then finds HUD objects by name and shifts them for the screen's aspect ratio and the device's
 * natural orientation. It copies the player's stats and weapon loadout from the GameManager's
 * GameScript and picks animation timings and effects for each weapon. The stage is derived from
 * the loaded level index, and it drives spawn timings, the mega-boss choice and the music. Enemies
 * tagged Enemy, EnemyB and EnemyC are packed into enemyArray in that order, three setup methods
 * run, and each non-boss enemy in the pool is disabled and parked out of view.
 */
using UnityEngine;
using System.Linq;

public partial class SideScrollControl2D : MonoBehaviour
{
	/// <summary>
	/// Unity calls Awake once when the component is created and before any Start, so each field set
	/// here is ready when other scripts start. It is virtual so a subclass can replace or extend
	/// this setup.
	/// </summary>
	public virtual void Awake ()
	{
		myRayTransform = transform;
		// The clone is not stored. It is looked up further down by Unity's default clone name
		// "3DtextScoreRight(Clone)", so this call has to come before that lookup.
		Instantiate(textScoreRightPrefab, textScoreRightPrefab.position, textScoreRightPrefab.rotation);
		
		canSpawnCounter = 0;
		// Replaces the prefab field with a scene copy and gives the copy the prefab's name, so it
		// carries no "(Clone)" suffix. From here on, shineExpPrefab refers to this copy and no
		// longer to the asset.
		var kopija = Instantiate(shineExpPrefab, shineExpPrefab.position, shineExpPrefab.rotation) as Transform;
		kopija.gameObject.name = shineExpPrefab.gameObject.name;
		shineExpPrefab = kopija;
		var kopija2 = Instantiate(shineExpPrefabLarge, shineExpPrefabLarge.position, shineExpPrefabLarge.rotation) as Transform;
		kopija2.gameObject.name = shineExpPrefabLarge.gameObject.name;
		shineExpPrefabLarge = kopija2;
		// The copy is parked at x = 1000 and deactivated, which keeps it out of view until
		// something re-enables it. The large shine copy gets the same treatment just below.
		int x = 1000;
		Vector3 temp = shineExpPrefab.position;
		temp.x = (float)x;
		shineExpPrefab.position = temp;
		shineExpPrefab.gameObject.SetActive(false);
		x =	1000;
		temp = shineExpPrefabLarge.position;
		temp.x = (float)x;
		shineExpPrefabLarge.position = temp;
		shineExpPrefabLarge.gameObject.SetActive(false);
		// Turning useGUILayout off makes Unity skip the layout pass for this behaviour's OnGUI.
		useGUILayout = false;
		
		// GameObject.Find returns null for a missing name, and the GetComponent call on that null
		// throws. Each HUD object named in this run of lookups therefore has to exist in the
		// scene.
		textScore = GameObject.Find("3DtextScore");
		textScoreMesh = textScore.GetComponent(typeof(TextMesh)) as TextMesh;
		textScoreRight = GameObject.Find("3DtextScoreRight(Clone)");
		textScoreRightMesh = textScoreRight.GetComponent(typeof(TextMesh)) as TextMesh;
		GameObject timerText = GameObject.Find("3DtimerText");
		// A name containing "/" is a path: Find starts at a root object called Joystick3D and
		// walks down to the named child.
		GameObject distancaBar = GameObject.Find("Joystick3D/DistancaBar");
		GameObject healtBar = GameObject.Find("Joystick3D/HealtBar");
		GameObject healtPodloga = GameObject.Find("Joystick3D/healtPodloga");
		GameObject levelLocked = GameObject.Find("Joystick3D/levelLocked");
		GameObject reserve = GameObject.Find("Joystick3D/reserve");
		GameObject reserveOver = GameObject.Find("Joystick3D/reserveOver");
		GameObject ScorePodloga = GameObject.Find("Joystick3D/ScorePodloga");
		GameObject Courage = GameObject.Find("Courage");
		GameObject Background = GameObject.Find("Joystick3D/background");
		GameObject NulaJoysticka = GameObject.Find("Joystick3D/NulaJoysticka");
		GameObject ShootNull = GameObject.Find("Joystick3D/ShootNull");
		GameObject JumpNull = GameObject.Find("Joystick3D/JumpNull");
		GameObject ActionNull = GameObject.Find("Joystick3D/ActionNull");
		
		// Only the 4:3 branch below changes these cameras. On every other aspect they keep the
		// values set in the scene.
		Camera guiCamera = GameObject.Find("GUICamera").GetComponent(typeof(Camera)) as Camera;
		Camera guiMainCamera = GameObject.Find("Main Camera").GetComponent(typeof(Camera)) as Camera;
		Camera guiBackGroundCamera = GameObject.Find("Main Camera/BackGround Camera").GetComponent(typeof(Camera)) as Camera;
		
		// promjena is true only when the device's natural orientation is landscape. In each aspect
		// block it selects the branch that shrinks the on-screen controls.
		bool promjena = false;
		naturalOrientation = GameObject.Find("GameManager").GetComponent(typeof(NaturalOrientation)) as NaturalOrientation;
		if (naturalOrientation.GetDeviceDefaultOrientation() == NaturalOrientation.DeviceOrientation.LandscapeLeft ||naturalOrientation.GetDeviceDefaultOrientation() == NaturalOrientation.DeviceOrientation.LandscapeRight)
			promjena = true;
		
		// The multiplications by 1.0f force float division. The result is rounded to two decimals
		// so it can be compared with literals: 1024x768 gives 1.3333 and rounds to 1.33, and
		// 1280x800 gives exactly 1.6.
		float currentAspect = Screen.width * 1.0f / (Screen.height * 1.0f);
		float aspect = Mathf.Round(currentAspect * 100) / 100;
		
		// The aspect blocks are separate if statements, not an else-if chain. Each one also lists
		// exact resolutions as a second test, so 320x240 matches here even if rounding were off. A
		// screen whose rounded aspect appears in no block, such as 960x640 at 1.5, gets none of
		// these shifts and keeps the scene layout.
		if (aspect == 1.33f || ((Screen.width == 320 && Screen.height == 240) || (Screen.width == 640 && Screen.height == 480) || (Screen.width == 1024 && Screen.height == 768) || (Screen.width == 1536 && Screen.height == 1152) || (Screen.width == 2048 && Screen.height == 1536)))
		{//4:3
			// On 4:3 the GUI camera gets a fixed orthographic size and the two perspective cameras
			// a fixed field of view. Every HUD item in the list below then moves up by 1.4.
			guiCamera.orthographicSize = 11.7f;
			guiBackGroundCamera.fieldOfView = 2.0f;
			guiMainCamera.fieldOfView = 2.0f;
			temp = distancaBar.transform.position;
			temp.y = distancaBar.transform.position.y + 1.4f;
			distancaBar.transform.position = temp;
			temp = healtBar.transform.position;
			temp.y = healtBar.transform.position.y + 1.4f;
			healtBar.transform.position = temp;
			temp = healtPodloga.transform.position;
			temp.y = healtPodloga.transform.position.y + 1.4f;
			healtPodloga.transform.position = temp;
			temp = levelLocked.transform.position;
			temp.y = levelLocked.transform.position.y + 1.4f;
			levelLocked.transform.position = temp;
			temp = reserve.transform.position;
			temp.y = reserve.transform.position.y + 1.4f;
			reserve.transform.position = temp;
			temp = reserveOver.transform.position;
			temp.y = reserveOver.transform.position.y + 1.4f;
			reserveOver.transform.position = temp;
			temp = ScorePodloga.transform.position;
			temp.y = ScorePodloga.transform.position.y + 1.4f;
			ScorePodloga.transform.position = temp;
			temp = Courage.transform.position;
			temp.y = Courage.transform.position.y + 1.4f;
			Courage.transform.position = temp;
			temp = textScoreRight.transform.position;
			temp.y = textScoreRight.transform.position.y + 1.4f;
			textScoreRight.transform.position = temp;
			temp = textScore.transform.position;
			temp.y = textScore.transform.position.y + 1.4f;
			textScore.transform.position = temp;
			temp = timerText.transform.position;
			temp.y = timerText.transform.position.y + 1.4f;
			timerText.transform.position = temp;
			// With a landscape natural orientation, the pad background and its three button
			// anchors shrink by 0.2 on every axis, so a scale of 1 becomes 0.8. They also drop by
			// 1.8 to 2.5, and each moves sideways by its own amount.
			if (promjena == true)
			{
				Background.transform.localScale = Background.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				NulaJoysticka.transform.localScale = NulaJoysticka.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ShootNull.transform.localScale = ShootNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				JumpNull.transform.localScale = JumpNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ActionNull.transform.localScale = ActionNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 2.2f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 2.2f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 1.8f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 2.5f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 1.8f;
				ActionNull.transform.position = temp;
				
				// The pad background and NulaJoysticka move right, while the three button anchors
				// move left by different amounts. This spreads the shrunken controls apart.
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 1.35f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 1.35f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 1.8f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 0.9f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 3.0f;
				ActionNull.transform.position = temp;
			}
			else
			{
				// With a portrait natural orientation, the controls keep their scale. They all
				// drop by 1.4, the pad moves right by 0.6 or 0.65, and the buttons move left by
				// 0.6.
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 1.4f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 1.4f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 1.4f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 1.4f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 1.4f;
				ActionNull.transform.position = temp;
				
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 0.6f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 0.65f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 0.6f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 0.6f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 0.6f;
				ActionNull.transform.position = temp;
			}
		}
		
		// On 5:3 (400x240 rounds to 1.67), each HUD item slides 1.7 along x. healtBar,
		// healtPodloga and textScore move right, and all the others move left.
		if (aspect == 1.67f || ((Screen.width == 400 && Screen.height == 240) || (Screen.width == 800 && Screen.height == 480) || (Screen.width == 1280 && Screen.height == 768) || (Screen.width == 1920 && Screen.height == 1152) || (Screen.width == 2560 && Screen.height == 1536)))
		{//5:3
			temp = distancaBar.transform.position;
			temp.x = distancaBar.transform.position.x - 1.7f;
			distancaBar.transform.position = temp;
			temp = healtBar.transform.position;
			temp.x = healtBar.transform.position.x + 1.7f;
			healtBar.transform.position = temp;
			temp = healtPodloga.transform.position;
			temp.x = healtPodloga.transform.position.x + 1.7f;
			healtPodloga.transform.position = temp;
			temp = levelLocked.transform.position;
			temp.x = levelLocked.transform.position.x - 1.7f;
			levelLocked.transform.position = temp;
			temp = reserve.transform.position;
			temp.x = reserve.transform.position.x - 1.7f;
			reserve.transform.position = temp;
			temp = reserveOver.transform.position;
			temp.x = reserveOver.transform.position.x - 1.7f;
			reserveOver.transform.position = temp;
			temp = ScorePodloga.transform.position;
			temp.x = ScorePodloga.transform.position.x - 1.7f;
			ScorePodloga.transform.position = temp;
			temp = Courage.transform.position;
			temp.x = Courage.transform.position.x - 1.7f;
			Courage.transform.position = temp;
			temp = textScoreRight.transform.position;
			temp.x = textScoreRight.transform.position.x - 1.7f;
			textScoreRight.transform.position = temp;
			temp = textScore.transform.position;
			temp.x = textScore.transform.position.x + 1.7f;
			textScore.transform.position = temp;
			temp = timerText.transform.position;
			temp.x = timerText.transform.position.x - 1.7f;
			timerText.transform.position = temp;
			// The landscape branch repeats the 0.2 shrink, then makes larger sideways moves. Every
			// control then drops 0.4, except JumpNull, which drops 1.
			if (promjena == true)
			{
				Background.transform.localScale = Background.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				NulaJoysticka.transform.localScale = NulaJoysticka.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ShootNull.transform.localScale = ShootNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				JumpNull.transform.localScale = JumpNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ActionNull.transform.localScale = ActionNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 1.85f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 1.9f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 2.95f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 2.05f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 3.95f;
				ActionNull.transform.position = temp;
				
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 0.4f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 0.4f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 0.4f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 1f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 0.4f;
				ActionNull.transform.position = temp;
			}
			else
			{
				// The portrait branch only moves the controls sideways: the pad moves right by
				// 1.65 to 1.7, and the buttons move left by 1.65.
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 1.65f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 1.7f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 1.65f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 1.65f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 1.65f;
				ActionNull.transform.position = temp;
			}
		}
		
		// The 16:9 block applies the same pattern with a 2.5 offset. 432x240 rounds to 1.8, not
		// 1.78, which is why that resolution is listed explicitly.
		if (aspect == 1.78f || ((Screen.width == 432 && Screen.height == 240) || (Screen.width == 854 && Screen.height == 480) || (Screen.width == 1920 && Screen.height == 1080)))//16:9
		{
			temp = distancaBar.transform.position;
			temp.x = distancaBar.transform.position.x - 2.5f;
			distancaBar.transform.position = temp;
			temp = healtBar.transform.position;
			temp.x = healtBar.transform.position.x + 2.5f;
			healtBar.transform.position = temp;
			temp = healtPodloga.transform.position;
			temp.x = healtPodloga.transform.position.x + 2.5f;
			healtPodloga.transform.position = temp;
			temp = levelLocked.transform.position;
			temp.x = levelLocked.transform.position.x - 2.5f;
			levelLocked.transform.position = temp;
			temp = reserve.transform.position;
			temp.x = reserve.transform.position.x - 2.5f;
			reserve.transform.position = temp;
			temp = reserveOver.transform.position;
			temp.x = reserveOver.transform.position.x - 2.5f;
			reserveOver.transform.position = temp;
			temp = ScorePodloga.transform.position;
			temp.x = ScorePodloga.transform.position.x - 2.5f;
			ScorePodloga.transform.position = temp;
			temp = Courage.transform.position;
			temp.x = Courage.transform.position.x - 2.5f;
			Courage.transform.position = temp;
			temp = textScoreRight.transform.position;
			temp.x = textScoreRight.transform.position.x - 2.5f;
			textScoreRight.transform.position = temp;
			temp = textScore.transform.position;
			temp.x = textScore.transform.position.x + 2.5f;
			textScore.transform.position = temp;
			temp = timerText.transform.position;
			temp.x = timerText.transform.position.x - 2.5f;
			timerText.transform.position = temp;
			// On 16:9 the landscape branch moves the controls furthest sideways of any block, up
			// to 4.75 for ActionNull.
			if (promjena == true)
			{
				Background.transform.localScale = Background.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				NulaJoysticka.transform.localScale = NulaJoysticka.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ShootNull.transform.localScale = ShootNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				JumpNull.transform.localScale = JumpNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ActionNull.transform.localScale = ActionNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 3.15f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 3.2f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 3.95f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 3.25f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 4.75f;
				ActionNull.transform.position = temp;
				
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 0.4f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 0.4f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 0.4f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 1f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 0.4f;
				ActionNull.transform.position = temp;
			}
			else
			{
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 2.5f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 2.55f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 2.5f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 2.5f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 2.5f;
				ActionNull.transform.position = temp;
			}
		}
		
		// This block covers a rounded aspect of 1.6, which includes 1280x800, 1920x1200 and
		// 2560x1600. HUD items move 1.05 sideways, in the same directions as the other aspect
		// blocks.
		if (aspect == 1.6f || aspect == 1.6f || ((Screen.width == 1280 && Screen.height == 800) || (Screen.width == 1920 && Screen.height == 1200) ||(Screen.width == 2560 && Screen.height == 1600)))
		{
			temp = distancaBar.transform.position;
			temp.x = distancaBar.transform.position.x - 1.05f;
			distancaBar.transform.position = temp;
			temp = healtBar.transform.position;
			temp.x = healtBar.transform.position.x + 1.05f;
			healtBar.transform.position = temp;
			temp = healtPodloga.transform.position;
			temp.x = healtPodloga.transform.position.x + 1.05f;
			healtPodloga.transform.position = temp;
			temp = levelLocked.transform.position;
			temp.x = levelLocked.transform.position.x - 1.05f;
			levelLocked.transform.position = temp;
			temp = reserve.transform.position;
			temp.x = reserve.transform.position.x - 1.05f;
			reserve.transform.position = temp;
			temp = reserveOver.transform.position;
			temp.x = reserveOver.transform.position.x - 1.05f;
			reserveOver.transform.position = temp;
			temp = ScorePodloga.transform.position;
			temp.x = ScorePodloga.transform.position.x - 1.05f;
			ScorePodloga.transform.position = temp;
			temp = Courage.transform.position;
			temp.x = Courage.transform.position.x - 1.05f;
			Courage.transform.position = temp;
			temp = textScoreRight.transform.position;
			temp.x = textScoreRight.transform.position.x - 1.05f;
			textScoreRight.transform.position = temp;
			temp = textScore.transform.position;
			temp.x = textScore.transform.position.x + 1.05f;
			textScore.transform.position = temp;
			temp = timerText.transform.position;
			temp.x = timerText.transform.position.x - 1.05f;
			timerText.transform.position = temp;
			if (promjena == true)
			{
				Background.transform.localScale = Background.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				NulaJoysticka.transform.localScale = NulaJoysticka.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ShootNull.transform.localScale = ShootNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				JumpNull.transform.localScale = JumpNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ActionNull.transform.localScale = ActionNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 1.65f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 1.7f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 2.85f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 1.65f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 3.75f;
				ActionNull.transform.position = temp;
				
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 0.4f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 0.4f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 0.4f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 1f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 0.4f;
				ActionNull.transform.position = temp;
			}
			else
			{
				// The portrait branch here uses the smallest sideways moves: 0.90 and 0.93 for the
				// pad and 1.0 for each button.
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 0.90f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 0.93f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 1.0f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 1.0f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 1.0f;
				ActionNull.transform.position = temp;
			}
		}
		
		// 1024x600 gives 1.7067, which rounds to 1.71, so the aspect test already covers that
		// resolution. Rounded aspects of 1.7 also land here, and HUD items move 2.1 sideways.
		if (Screen.width == 1024 && Screen.height == 600 || aspect == 1.71f || aspect == 1.7f)
		{
			temp = distancaBar.transform.position;
			temp.x = distancaBar.transform.position.x - 2.1f;
			distancaBar.transform.position = temp;
			temp = healtBar.transform.position;
			temp.x = healtBar.transform.position.x + 2.1f;
			healtBar.transform.position = temp;
			temp = healtPodloga.transform.position;
			temp.x = healtPodloga.transform.position.x + 2.1f;
			healtPodloga.transform.position = temp;
			temp = levelLocked.transform.position;
			temp.x = levelLocked.transform.position.x - 2.1f;
			levelLocked.transform.position = temp;
			temp = reserve.transform.position;
			temp.x = reserve.transform.position.x - 2.1f;
			reserve.transform.position = temp;
			temp = reserveOver.transform.position;
			temp.x = reserveOver.transform.position.x - 2.1f;
			reserveOver.transform.position = temp;
			temp = ScorePodloga.transform.position;
			temp.x = ScorePodloga.transform.position.x - 2.1f;
			ScorePodloga.transform.position = temp;
			temp = Courage.transform.position;
			temp.x = Courage.transform.position.x - 2.1f;
			Courage.transform.position = temp;
			temp = textScoreRight.transform.position;
			temp.x = textScoreRight.transform.position.x - 2.1f;
			textScoreRight.transform.position = temp;
			temp = textScore.transform.position;
			temp.x = textScore.transform.position.x + 2.1f;
			textScore.transform.position = temp;
			temp = timerText.transform.position;
			temp.x = timerText.transform.position.x - 2.1f;
			timerText.transform.position = temp;
			// In this block the landscape drop is 0.5, and JumpNull drops 1.3.
			if (promjena == true)
			{
				Background.transform.localScale = Background.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				NulaJoysticka.transform.localScale = NulaJoysticka.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ShootNull.transform.localScale = ShootNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				JumpNull.transform.localScale = JumpNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				ActionNull.transform.localScale = ActionNull.transform.localScale - new Vector3 (0.2f,0.2f,0.2f);
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 2.65f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 2.7f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 3.65f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 2.85f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 4.75f;
				ActionNull.transform.position = temp;
				
				temp = Background.transform.position;
				temp.y = Background.transform.position.y - 0.5f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.y = NulaJoysticka.transform.position.y - 0.5f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.y = ShootNull.transform.position.y - 0.5f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.y = JumpNull.transform.position.y - 1.3f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.y = ActionNull.transform.position.y - 0.5f;
				ActionNull.transform.position = temp;
			}
			else
			{
				temp = Background.transform.position;
				temp.x = Background.transform.position.x + 2.05f;
				Background.transform.position = temp;
				temp = NulaJoysticka.transform.position;
				temp.x = NulaJoysticka.transform.position.x + 2.1f;
				NulaJoysticka.transform.position = temp;
				temp = ShootNull.transform.position;
				temp.x = ShootNull.transform.position.x - 2.1f;
				ShootNull.transform.position = temp;
				temp = JumpNull.transform.position;
				temp.x = JumpNull.transform.position.x - 2.1f;
				JumpNull.transform.position = temp;
				temp = ActionNull.transform.position;
				temp.x = ActionNull.transform.position.x - 2.1f;
				ActionNull.transform.position = temp;
			}
		}
		
		// GameScript on the GameManager holds the persistent loadout and stats. Most of the fields
		// set below are copied from it.
		gameScript = GameObject.Find("GameManager").GetComponent(typeof(GameScript)) as GameScript;
		timerScript = GameObject.Find("3DtimerText").GetComponent(typeof(Timer)) as Timer;
		
		// Application.loadedLevel is the build index of the current scene. Stage, mega boss, music
		// and spawn timing are all derived from it.
		currentLevel = Application.loadedLevel;
		extraKrhotinaCourage = 0;
		
		hitEffectSkripta = GameObject.Find("GlavniCharacter/hitGlavniEffect").GetComponent(typeof(HitEffectPlayer)) as HitEffectPlayer;
		GameObject playerShadowGameObject = GameObject.Find("GlavniCharacter/blobShadow");
		playerShadow = playerShadowGameObject.GetComponent(typeof(MeshRenderer)) as MeshRenderer;
		// The player's blob shadow is switched on at the start of each level.
		playerShadow.enabled = true;
		
		// Pause and menu flags are reset so the level starts in play mode, with touch controls
		// active.
		pausMenu = false;
		iPhoneControle = true;
		canContinue = false;
		canMainMenu = false;
		fadePrefabScript = fadePrefab.gameObject.GetComponent(typeof(FadeInFadeOut)) as FadeInFadeOut;
		// Forces normal game speed, so a timeScale left at another value by an earlier scene does
		// not carry into this level.
		Time.timeScale = 1;
		
		enemiesKilled = 0;
		brojPogodaka = 0;
		
		isMacAttacking = false;
		isSpecialAttacking = false;
		
		courageScript = GameObject.Find("Courage").GetComponent(typeof(CourageScript)) as CourageScript;
		filmStrip = GameObject.Find("3DFilmStrip").GetComponent(typeof(FilmStripScript)) as FilmStripScript;
			
		// The stage is one more than the largest i for which the level exceeds 4i + 2. For level
		// 7: 7 > 2 gives stage 1, 7 > 6 gives stage 2, and 7 > 10 fails, so the stage is 2. Levels
		// 3 to 6 are stage 1, 7 to 10 are stage 2, and the stage stops at 20. For level 2 or below
		// the loop breaks at once, and currentStage keeps its earlier value.
		for(int i = 0;i < 20;i++)
		{
			if(currentLevel > (4*i + 2))
				currentStage = i + 1;
			 else  
				break;
		}
		
		// Each stage shortens the spawn windows by 0.11. At stage 2 the window is 3.38 to 4.38 and
		// the wave multiplier is 5.58. At stage 20 the minimum is 3.6 - 2.2 = 1.4.
		minSpawnTime = 3.6f - currentStage * 0.11f;
		maxSpawnTime = 4.6f - currentStage * 0.11f;
		waveSpawnTimeMultuplier = 5.8f - currentStage * 0.11f;

		// score starts at zero for each level, while health, ammo and gold carry over from
		// GameScript.
		playerHealt = gameScript.gamePlayerHealt;
		playerHealtMAX = gameScript.gamePlayerHealtMAX;
		score = 0;
		ammoNumber = gameScript.gameAmmoNumber;
		specialAmmoNumber = gameScript.gameSpecialAmmoNumber;
		gold = gameScript.gameGold;

		// Forward and backward movement share the stored speed. Vertical movement is 1.65 times
		// faster, so a speed of 5 gives 8.25.
		forwardSpeed = gameScript.gameSpeed;
		backwardSpeed = gameScript.gameSpeed;
		goredoleSpeed = gameScript.gameSpeed * 1.65f;
		
		// The shoot settings, melee settings and muzzle prefab are copied as a group, so the
		// weapon checks below can read them from fields.
		tekstureShoot = gameScript.gameShootTeksture;
		shootStrenght = gameScript.gameShootStrenght;
		shootWeaponDistance = gameScript.gameShootWeaponDistance;
		shootWeaponDistanceZ = gameScript.gameShootWeaponDistanceZ;
		shootShortDistanceStrenght = gameScript.gameShootShortDistanceStrenght;
		shootBum = gameScript.gameShootBumStrenght;
		shootLongBum = gameScript.gameShootBumLongDistanceStrenght;
		shootKnock = gameScript.gameShootKnock;
		playerShootClip= gameScript.gameShootAudioClip;
		
		tekstureMelee = gameScript.gameMeleeTeksture;
		meleeStrenght = gameScript.gameMeleeStrenght;
		meleeWeaponDistance = gameScript.gameMeleeWeaponDistance;
		meleeWeaponDistanceZ = gameScript.gameMeleeWeaponDistanceZ;
		meleeKnock = gameScript.gameMeleeKnock;
		meleeBum = gameScript.gameMeleeBumStrenght;
		playerAttackClip = gameScript.gameMeleeAudioClip;
		muzzlePrefab = gameScript.gameMuzzlePrefab;
		
		tekstureSpecial = gameScript.gameSpecialTeksture;
		prefabSpecialWeapon = gameScript.gameSpecialPrefab;
		specialStrenght = gameScript.gameSpecialStrenght;
		specialBum = gameScript.gameSpecialBumStrenght;
		specialKnock = gameScript.gameSpecialKnock;
		playerSpecialClip = gameScript.gameSpecialAudioClip;
		
		// Both flake prefabs set specialFlakes and take the special weapon's X and Z reach. Only
		// "MagicFlakes2" also sets specialFlakesMagic2.
		if (prefabSpecialWeapon.name == "MagicFlakes" || prefabSpecialWeapon.name == "MagicFlakes2")
		{
			specialFlakes = true;
			specialFlakesWeaponDistanceX = gameScript.gameSpecialWeaponDistance;
			specialFlakesWeaponDistanceZ = gameScript.gameSpecialWeaponDistanceZ;
			
			if (prefabSpecialWeapon.name == "MagicFlakes2")
			{
				specialFlakesMagic2 = true;
			}	
				
		}
		
		// Special weapon IDs 10 and 11 use the large shine copy prepared earlier.
		if (gameScript.gameSpecialWeaponID == 10 || gameScript.gameSpecialWeaponID == 11)
		{
			shineLarge = true;
		}
		
		// The weapon type is recognised by the shoot texture's name. Shoot3 and shoot4, for either
		// character texture set, count as the shotgun family, and this family also turns on melee
		// knockback.
		if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot3" || gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot4" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot3" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot4")
		{
			shootgun = true;
			meleeknock = true;
			// The muzzle flash for this family is created at the left hand's shoot point and
			// parented to the hand bone, so it follows the arm's animation.
			muzzleInstantiatePozicija = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3/GlavniPucanjePozicija2").GetComponent(typeof(Transform)) as Transform;
			var muzzleInstanceObject = Instantiate (muzzlePrefab, muzzleInstantiatePozicija.position, muzzleInstantiatePozicija.rotation) as GameObject;
			var parentObjectMuzzle = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3");
			// The script is taken from whatever object FindWithTag returns for "Muzzle". That is
			// the instance just created only if it is the sole object with that tag.
			muzzleSkripta = GameObject.FindWithTag ("Muzzle").GetComponent(typeof(MuzzleAnimationScript)) as MuzzleAnimationScript;
			muzzleSkripta.pucanjePozicija = muzzleInstantiatePozicija;
			muzzleInstanceObject.transform.parent = parentObjectMuzzle.transform;
			// This family plays its shooting clips at 1.05 and melee clips at 1.1.
			animation["shot"].speed = 1.05f;
			animation["shot2"].speed = 1.05f;
			animation["mac"].speed = 1.1f;
			animation["mac2"].speed = 1.1f;
				
			// The cooldown is a multiple of the shot2 clip length. With a length of 0.8, shoot3
			// gets 1.6 and shoot4 gets 1.2.
			if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot3" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot3")
				shootAttackTime = animation["shot2"].length*2;
			else
			if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot4" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot4")
				shootAttackTime = animation["shot2"].length*1.5f;
		}
		else if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot5" || gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot6" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot5" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot6")
		{//strijela
			// The arrow spawn point moves 1.5 along x. This moves the shared
			// GlavniPucanjePozicija2 transform itself, so the muzzle found at the same path
			// further down also sits at the moved position.
			crossbow = true;
			arrowPrefab = gameScript.gameArrowPrefab.GetComponent(typeof(Transform)) as Transform;
			arrowInstantiatePozicija = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3/GlavniPucanjePozicija2").GetComponent(typeof(Transform)) as Transform;
			temp = arrowInstantiatePozicija.position;
			temp.x = arrowInstantiatePozicija.position.x + 1.5f;
			arrowInstantiatePozicija.position = temp;
			
			// The arrow copy is given the prefab's name, so the Find calls below can locate it as
			// "ArrowPrefab" or "ArrowFirePrefab".
			var arrowKopija = Instantiate (arrowPrefab, arrowInstantiatePozicija.position, arrowInstantiatePozicija.rotation) as Transform;
			arrowKopija.gameObject.name = arrowPrefab.gameObject.name;
			arrow = arrowKopija;
			parentArrowObject = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3").GetComponent(typeof(Transform)) as Transform;
			// The plain arrow name is checked before the fire arrow name. If neither exists,
			// arrowSkripta is left at its previous value.
			if(GameObject.Find("ArrowPrefab"))
				arrowSkripta = GameObject.Find("ArrowPrefab").GetComponent(typeof(ArrowScript)) as ArrowScript;
			else
				if(GameObject.Find("ArrowFirePrefab"))
					arrowSkripta = GameObject.Find("ArrowFirePrefab").GetComponent(typeof(ArrowScript)) as ArrowScript;
			// The arrow script receives its spawn point and parent bone, and it starts disabled.
			arrowSkripta.defaultPosition = arrowInstantiatePozicija;
			arrowSkripta.parentObject = parentArrowObject.gameObject;
			arrow.gameObject.transform.parent = parentArrowObject.gameObject.transform;
			arrowSkripta.enabled = false;
			// The cast truncates toward zero. A facing scale of 1 gives 1 and flips the arrow to x
			// scale -1. Any other value, such as -1 or 0.5 (which truncates to 0), keeps the x
			// scale at 1.
			int smjer = 0;
			smjer = (int)transform.localScale.x;
			if (smjer == 1)
				arrow.localScale = new Vector3(-1f,1f,1f);
			else 
				arrow.localScale = new Vector3(1f,1f,1f);
			
			// The crossbow cooldown is one shot2 length. The arrow's maxTrajanje receives the same
			// value, so both use one timing.
			shootAttackTime = animation["shot2"].length*1;
			arrowSkripta.maxTrajanje = shootAttackTime;
			
			//muzzle sa strijelom
			muzzleInstantiatePozicija = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3/GlavniPucanjePozicija2").GetComponent(typeof(Transform)) as Transform;
			var muzzleInstance = Instantiate (muzzlePrefab, muzzleInstantiatePozicija.position, muzzleInstantiatePozicija.rotation) as GameObject;
			var parentMuzzle = GameObject.Find("GlavniCharacter/lijevaruka/lijevaruka.1/lijevaruka.2/lijevaruka.3");
			muzzleSkripta = GameObject.FindWithTag ("Muzzle").GetComponent(typeof(MuzzleAnimationScript)) as MuzzleAnimationScript;
			muzzleSkripta.pucanjePozicija = muzzleInstantiatePozicija;
			muzzleInstance.transform.parent = parentMuzzle.transform;
		}
		else
		{
			// Every other shoot texture fires from the right hand, with an automatic muzzle and
			// the default clip speeds.
			muzzleInstantiatePozicija = GameObject.Find("GlavniCharacter/desnaruka/desnaruka.1/GlavniPucanjePozicija").GetComponent(typeof(Transform)) as Transform;
			var muzzleInstanceObject = Instantiate (muzzlePrefab, muzzleInstantiatePozicija.position, muzzleInstantiatePozicija.rotation) as GameObject;
			var parentObjectMuzzle = GameObject.Find("GlavniCharacter/desnaruka/desnaruka.1");
			muzzleSkripta = GameObject.FindWithTag ("Muzzle").GetComponent(typeof(MuzzleAnimationScript)) as MuzzleAnimationScript;
			muzzleSkripta.pucanjePozicija = muzzleInstantiatePozicija;
			muzzleSkripta.isAutoMuzzle = true;
			muzzleInstanceObject.transform.parent = parentObjectMuzzle.transform;
			animation["shot"].speed = 1.10f;
			animation["shot2"].speed = 1.10f;
			animation["mac"].speed = 1.0f;
			animation["mac2"].speed = 1.0f;
			// Shoot1 uses 0.4 of the shot2 length, and shoot2 uses 0.3 and also turns on
			// autoShoot. A texture that matches neither name leaves shootAttackTime unchanged
			// here.
			if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot1" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot1")
				shootAttackTime = animation["shot2"].length*0.4f;
			else
			if (gameScript.gameShootTeksture.name == "GlavniCharacter2012shoot2" || gameScript.gameShootTeksture.name == "GlavniCharacter2012Hajducicashoot2")
			{
				shootAttackTime = animation["shot2"].length*0.3f;
				autoShoot = true;
			}	
		}
		
		// The special melee texture spawns a smoke effect. It is loaded from Resources, and
		// Instantiate throws if the load returns null.
		if (gameScript.gameMeleeTeksture.name == "GlavniCharacter2012special" || gameScript.gameMeleeTeksture.name == "GlavniCharacter2012Hajducicaspecial")
		{//farts
			var kopijaFart = Instantiate(Resources.Load("EffectPrefab/FartSmoke",  typeof(GameObject))) as GameObject;
			fart = kopijaFart.GetComponent(typeof(Transform)) as Transform;
			// The smoke copy starts 100 units above its spawn point and is deactivated a few lines
			// below, so it stays hidden until it is used.
			temp = fart.position;
			temp.y = fart.position.y + 100;
			fart.position = temp;
			var bodyPozicija = GameObject.Find("GlavniCharacter/body").GetComponent(typeof(Transform)) as Transform;
			// fartInstantiatePosition refers to the body transform itself, not a copy. Setting its
			// position here moves the body object 2 to the left and 0.5 up.
			fartInstantiatePosition = bodyPozicija;
			fartInstantiatePosition.position = new Vector3(fartInstantiatePosition.position.x - 2.0f, fartInstantiatePosition.position.y+.5f, fartInstantiatePosition.position.z);
			isFart = true;
			meleeknock = true;
			fart.gameObject.animation["fartAnimEdit"].speed = 4.5f;
			fart.gameObject.SetActive(false);
			// Melee clips are slowed to 0.7. macAttackTime is computed from this speed further
			// down, so this must run first.
			animation["mac"].speed = 0.7f;
			animation["mac2"].speed = 0.7f;	
		}
		
		// The burp variant uses the head as its anchor, moved 3.6 left, 1.6 up and 1 forward. The
		// smoke is parented to the head so it follows it, and isBurp is set in addition to isFart.
		if (gameScript.gameMeleeTeksture.name == "GlavniCharacter2012melee6" || gameScript.gameMeleeTeksture.name == "GlavniCharacter2012Hajducicamelee6")
		{//burps
			var kopijaBurp = Instantiate(Resources.Load("EffectPrefab/BurpSmoke",  typeof(GameObject))) as GameObject;
			fart = kopijaBurp.GetComponent(typeof(Transform)) as Transform;
			temp = fart.position;
			temp.y = fart.position.y + 100;
			fart.position = temp;
			var head = GameObject.Find("GlavniCharacter/glava").GetComponent(typeof(Transform)) as Transform;
			fartInstantiatePosition = head;
			fartInstantiatePosition.position = new Vector3(head.position.x-3.60f, head.position.y+1.60f, head.position.z+1);
			isFart = true;
			meleeknock = true;
			isBurp = true;
			fart.gameObject.animation["burpEdit"].speed = 5.0f;
			fart.gameObject.SetActive(false);
			fart.parent = head;
			animation["mac"].speed = 0.9f;
			animation["mac2"].speed = 0.9f;	
		}
		
		// Melee3 and melee4 add knockback without any extra effect.
		if (gameScript.gameMeleeTeksture.name == "GlavniCharacter2012melee3" || gameScript.gameMeleeTeksture.name == "GlavniCharacter2012melee4" || gameScript.gameMeleeTeksture.name == "GlavniCharacter2012Hajducicamelee3" || gameScript.gameMeleeTeksture.name == "GlavniCharacter2012Hajducicamelee4")
			meleeknock = true;
		
		// Special weapons spawn from a fixed point on the right hand, whatever the other weapons
		// are.
		prefabSpecialWeaponInstantiatePozicija = GameObject.Find("GlavniCharacter/desnaruka/desnaruka.1/GlavniSpecialPozicija").GetComponent(typeof(Transform)) as Transform;
		
		macSkripta = GetComponentInChildren(typeof(MacTrailEffect)) as MacTrailEffect;
		
		healtSkripta = GameObject.Find("Joystick3D/HealtBar").GetComponentInChildren(typeof(HealthBar)) as HealthBar;
		// The health bar is drawn once from the maximum and current health copied above.
		healtSkripta.HealtBar(playerHealtMAX,(float)playerHealt);
		distancaSkripta = GameObject.Find("Joystick3D/DistancaBar").GetComponentInChildren(typeof(DistanceBar)) as DistanceBar;
		
		// The camera script is found by the MainCamera tag, not by name.
		cameraSkripta = GameObject.FindWithTag ("MainCamera").GetComponent(typeof(CameraDump)) as CameraDump;
		
		igrac = GameObject.Find("GlavniCharacter/GlavniCharacter2012.2");
		// The body mesh starts with the shoot texture copied from GameScript.
		igrac.renderer.material.mainTexture = tekstureShoot;
		
		// Idle and walk loop. Every action clip plays once and then stops.
		animation["idleEdit"].wrapMode = WrapMode.Loop;
		animation["walkEdit"].wrapMode = WrapMode.Loop;
		animation["jump"].wrapMode = WrapMode.Once;
		animation["shot"].wrapMode = WrapMode.Once;
		animation["shot2"].wrapMode = WrapMode.Once;
		animation["mac"].wrapMode = WrapMode.Once;
		animation["mac2"].wrapMode = WrapMode.Once;
		animation["dead"].wrapMode = WrapMode.Once;
		animation["shooted1"].wrapMode = WrapMode.Once;
		animation["shooted2"].wrapMode = WrapMode.Once;
		animation["shooted3"].wrapMode = WrapMode.Once;
		animation["promjenaboje"].wrapMode = WrapMode.Once;
		animation["promjenaboje2"].wrapMode = WrapMode.Once;
		animation["GlavniUvodAnim1"].wrapMode = WrapMode.Once;
		// Layer 5 is the highest layer set here. Unity lets a higher layer override lower ones, so
		// the intro animation plays over everything else.
		animation["GlavniUvodAnim1"].layer = 5;
		
		// At a game speed of 5.4 or more, walk and idle play at 1.75. Below that they play at
		// 1.55.
		if (gameScript.gameSpeed >= 5.4f)
		{
			animation["walkEdit"].speed = 1.75f;
			animation["idleEdit"].speed = 1.75f;
		}
		else
		{
			animation["walkEdit"].speed = 1.55f;
			animation["idleEdit"].speed = 1.55f;
		}
		
		// Idle and walk form the base layer -1. Hit reactions, shooting and promjenaboje2 are on
		// layer 1, melee on layer 2, and death on layer 3. The Blend mode lets hit reactions and
		// shooting mix with the walk cycle.
		animation["idleEdit"].layer = -1;
		animation["walkEdit"].layer = -1;
		animation["walkEdit"].blendMode = AnimationBlendMode.Blend;
		animation["shooted1"].layer = 1;
		animation["shooted2"].layer = 1;
		animation["shooted3"].layer = 1;
		animation["dead"].layer = 3;
		// Each hit reaction lasts 1.5 times its clip length. A 0.4 clip therefore gives 0.6.
		shooted1Time = animation["shooted1"].length*1.5f;
		shooted2Time = animation["shooted2"].length*1.5f;
		shooted3Time = animation["shooted3"].length*1.5f;
		animation["shooted1"].blendMode = AnimationBlendMode.Blend;
		animation["shooted2"].blendMode = AnimationBlendMode.Blend;
		animation["shooted3"].blendMode = AnimationBlendMode.Blend;
		animation["promjenaboje"].layer = 0;
		animation["promjenaboje2"].layer = 1;
		// SyncLayer keeps idle and walk in step within layer -1, so blending between them does not
		// jump.
		animation.SyncLayer(-1);
		
		animation["mac"].layer = 2;
		animation["mac2"].layer = 2;
		animation["shot2"].layer = 1;
		shot = animation["shot"];
    	shot.layer = 1;
    	shot.blendMode = AnimationBlendMode.Blend;
		
		// The melee duration divides the clip length by its play speed. A 0.7 clip at speed 0.7
		// gives 1.0, and the same clip at 1.1 gives about 0.64.
		macAttackTime = animation["mac"].length * (1 / animation["mac"].speed);
		// The special attack lasts as long as the jump clip.
		specialTime = animation["jump"].length;
		
		float HajducicaOrGlup;
		// A mega boss appears when the level is exactly four times the stage. Level 4 at stage 1
		// or level 8 at stage 2 qualifies, while level 7 at stage 2 gives 3.5 and does not. Stages
		// 1 to 6 get the A boss, 7 to 13 the B boss, and 14 and up the C boss.
		HajducicaOrGlup = ((currentLevel * 1.0f) / (currentStage *1.0f));
		if (HajducicaOrGlup == 4.0f)
		{
			if (currentStage >= 1 && currentStage < 7)
			{
				GameObject enemyMegaBossInstance1 = Instantiate (Resources.Load("EnemyAprefabMegaBOSSmiddle",  typeof(GameObject))) as GameObject;
				// The instance is renamed without the "middle" part, so lookups by the shorter
				// name find it.
				enemyMegaBossInstance1.gameObject.name = "EnemyAprefabMegaBOSS";
			}
	
			if (currentStage >= 7 && currentStage < 14)
			{
				GameObject enemyMegaBossInstance2 = Instantiate (Resources.Load("EnemyBprefabMegaBOSSmiddle",  typeof(GameObject))) as GameObject;
				enemyMegaBossInstance2.gameObject.name = "EnemyBprefabMegaBOSS";
			}

			if (currentStage >= 14)
			{
				GameObject enemyMegaBossInstance3 = Instantiate (Resources.Load("EnemyCprefabMegaBOSSmiddle",  typeof(GameObject))) as GameObject;
				enemyMegaBossInstance3.gameObject.name = "EnemyCprefabMegaBOSS";
			}
		}
			
		// Entries in enemyArray share indices with arEnemyGameObject. The "Enemy" tag fills slots
		// 0 to A-1. enemyArray needs at least as many slots as there are tagged objects across all
		// three tags.
		arEnemyGameObject = GameObject.FindGameObjectsWithTag("Enemy");
		arEnemyGameObjectLength = arEnemyGameObject.Length;		
		
		for(var i=0;i<arEnemyGameObjectLength;i++)
		{
			Transform enemyTransform =	arEnemyGameObject[i].GetComponent(typeof(Transform)) as Transform;
			EnemyScript enemyScript = arEnemyGameObject[i].GetComponent(typeof(EnemyScript)) as EnemyScript;
			// Slots for this tag get only the transform and EnemyScript, and the B and C script
			// fields are left untouched.
			enemyArray[i].enemyTransform = enemyTransform;
			enemyArray[i].enemyScript = enemyScript;
		}
		
		// The B objects are appended after the A objects. With 3 A and 2 B objects, the B loop
		// writes slots 3 and 4. enemyBGameObjectLength is therefore an end index, not a count of B
		// objects.
		var holdarEnemyGameObjectLength = arEnemyGameObjectLength;
		var enemyBGameObject = GameObject.FindGameObjectsWithTag("EnemyB");
		var enemyBGameObjectLength = enemyBGameObject.Length + arEnemyGameObject.Length;
		arEnemyGameObject = arEnemyGameObject.Concat(enemyBGameObject).ToArray();
		
		for(int i=holdarEnemyGameObjectLength;i<enemyBGameObjectLength;i++)
		{
			Transform enemyTransformB =	arEnemyGameObject[i].GetComponent(typeof(Transform)) as Transform;
			EnemyScriptB enemyScriptB = arEnemyGameObject[i].GetComponent(typeof(EnemyScriptB)) as EnemyScriptB;
			enemyArray[i].enemyTransform = enemyTransformB;
			enemyArray[i].enemyScriptB = enemyScriptB;
		}
		
		var enemyCGameObject = GameObject.FindGameObjectsWithTag("EnemyC");
		arEnemyGameObject = arEnemyGameObject.Concat(enemyCGameObject).ToArray();
		
		// C objects start after both earlier groups. With 3 A, 2 B and 1 C, the loop writes slot 5
		// only.
		var holdarEnemyGameObjectLength2 = arEnemyGameObjectLength + enemyBGameObject.Length;
		var enemyCGameObjectLength = arEnemyGameObject.Length;
		for(int i=holdarEnemyGameObjectLength2;i<enemyCGameObjectLength;i++)
		{
			Transform enemyTransformC =	arEnemyGameObject[i].GetComponent(typeof(Transform)) as Transform;
			EnemyScriptC enemyScriptC = arEnemyGameObject[i].GetComponent(typeof(EnemyScriptC)) as EnemyScriptC;
			enemyArray[i].enemyTransform = enemyTransformC;
			enemyArray[i].enemyScriptC = enemyScriptC;
		}
		
		// enemyArrayLength is the total count of tagged objects, 6 in the example above.
		enemyArrayLength = arEnemyGameObject.Length;
		
		guiCameraPlayerAudioSource = GameObject.Find("GUICamera").GetComponent(typeof(AudioSource)) as AudioSource;
		
		// The last level of each stage (level 6 for stage 1, level 10 for stage 2) gets the
		// megamix track and a wolf howl intro, and the end-level object spawns at distance 18.
		// Other levels get the looped track and distance 26.
		if (currentLevel == ((4*currentStage) + 2))
		{
			var megamixMusic = Resources.Load("Music/megamix MASTERmp3",  typeof(AudioClip)) as AudioClip;
			guiCameraPlayerAudioSource.audio.clip = megamixMusic;
			var wolfIntroKopija = Resources.Load("Music/172652__sampleuser__large-wolf-howl",  typeof(AudioClip)) as AudioClip;
			wolfIntro = wolfIntroKopija;
			endLevelInstantiateDist = 18;
		}
		else
		{
			var randomMusic = Resources.Load("Music/AK47 for Unity loop",  typeof(AudioClip)) as AudioClip;
			guiCameraPlayerAudioSource.audio.clip = randomMusic;	
			endLevelInstantiateDist = 26;
		}	 

		if (gameScript.gameSound == true)
		{
			AudioListener.pause = false;
			// wolfIntro is assigned only in the last-level branch above. On other levels this
			// plays whatever value the field already holds.
			audio.PlayOneShot(wolfIntro);
			SetPrefabAudioVolume(false);
		}
		else
		{
			AudioListener.pause = false;
			AudioSource[] allMusic;
			// With sound off, every AudioSource in the scene is set to zero volume, and prefab
			// volumes are handled through SetPrefabAudioVolume(true).
			allMusic = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource loopMusicAll in allMusic)
				loopMusicAll.volume = 0;
			SetPrefabAudioVolume(true);
		}
		
		// The music source is enabled and started only when music is on. Otherwise it is disabled,
		// and the clip chosen above never plays.
		if (gameScript.gameMusic == true)
		{
			guiCameraPlayerAudioSource.enabled = true; 
			guiCameraPlayerAudioSource.volume = 1; 
			guiCameraPlayerAudioSource.audio.Play ();  
		}	
		else
			guiCameraPlayerAudioSource.enabled = false; 
		
		// These three run after enemyArray is filled, and the loop below processes whatever the
		// array holds once they return.
		StageSetup();
		InstantiateEnemies();
		PopulateEnemiesWithSpecialKrhotine();
		// The loop spans the whole array and skips empty slots. totalSpawnEnemiesPool counts the
		// filled ones.
		for(int i=0;i<enemyArray.Length;i++)
		if(enemyArray[i].enemyTransform)
		{
			totalSpawnEnemiesPool++;
			if(enemyArray[i].enemyScript)
			{
				// A normal enemy has its script disabled, moves 100 units along z and 100 up, and
				// is marked unused, which places it in the idle pool. A mega boss stays active and
				// is marked used.
				if(enemyArray[i].enemyScript.isMegaBoss == false)
				{
					enemyArray[i].enemyScript.enabled = false;
				
					temp = enemyArray[i].enemyTransform.position;
					temp.z = enemyArray[i].enemyTransform.position.z + 100;
					enemyArray[i].enemyTransform.position = temp;
					temp = enemyArray[i].enemyTransform.position;
					temp.y = enemyArray[i].enemyTransform.position.y + 100;
					enemyArray[i].enemyTransform.position = temp;
					enemyArray[i].used = false;
				}
				else
				{
					enemyArray[i].used = true;
				}
			}	
			else if(enemyArray[i].enemyScriptB)
			{
				// B enemies are parked the same way: disabled, raised and pushed back by 100, and
				// marked unused unless they are a mega boss.
				if(enemyArray[i].enemyScriptB.isMegaBoss == false)
				{
					enemyArray[i].enemyScriptB.enabled = false;
				
					temp = enemyArray[i].enemyTransform.position;
					temp.z = enemyArray[i].enemyTransform.position.z + 100;
					enemyArray[i].enemyTransform.position = temp;
					temp = enemyArray[i].enemyTransform.position;
					temp.y = enemyArray[i].enemyTransform.position.y + 100;
					enemyArray[i].enemyTransform.position = temp;
					enemyArray[i].used = false;
				}
				else
				{
					enemyArray[i].used = true;
				}
			}
			else if(enemyArray[i].enemyScriptC)
			{
				// C enemies get the same treatment as the other two kinds.
				if(enemyArray[i].enemyScriptC.isMegaBoss == false)
				{
					enemyArray[i].enemyScriptC.enabled = false;
				
					temp = enemyArray[i].enemyTransform.position;
					temp.z = enemyArray[i].enemyTransform.position.z + 100;
					enemyArray[i].enemyTransform.position = temp;
					temp = enemyArray[i].enemyTransform.position;
					temp.y = enemyArray[i].enemyTransform.position.y + 100;
					enemyArray[i].enemyTransform.position = temp;
					enemyArray[i].used = false;
				}
				else
				{
					enemyArray[i].used = true;
				}
			}
		}
	}
}
