/*
 * Runs the player in a side-scrolling level. Start looks up the on-screen touch pads and the
 * pause-menu objects, sets spawn delays by level, and schedules one eagle spawn. Each frame,
 * Update either handles the pause menu or, while play controls are on, reads the move, jump,
 * action, shoot and pause pads and moves the CharacterController. Every button uses the same
 * pattern: a can* flag is re-armed when no finger is down and used up on the first frame a finger
 * is down, so a held finger fires once. Attacks share cooldown timestamps checked against
 * Time.time, scan enemyArray up to enemyArrayLength, dispatch by tag to one of three enemy script
 * kinds, and report hits through Accuracy.
 */
using UnityEngine;
using System.Collections;

public partial class SideScrollControl2D : MonoBehaviour{
	
	public virtual void  Start (){
		// The eagle arrives at a random time between 30 seconds and pocetnoVrijeme minus 90; with
		// pocetnoVrijeme at 200 that is somewhere from 30 to 110 seconds into the level.
		StartCoroutine(Eagle(Random.Range(30f, timerScript.pocetnoVrijeme-90)));
		
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		// Update reads this transform's local x and y as the stick offset, and a local x of
		// exactly 0 counts as standing still.
		moveTouchPad = GameObject.Find("Joystick3D/NulaJoysticka/joystick").GetComponent(typeof(Transform)) as Transform;
		
		// These scene paths must exist. GameObject.Find returns null when nothing matches, and the
		// next line would then call GetComponent on null.
		shootPad = GameObject.Find("Joystick3D/ShootNull/Shoot");
		shoottouchPad = shootPad.GetComponent<Joystick3Djs>();
		jumpPad = GameObject.Find("Joystick3D/JumpNull/Jump");
		jumptouchPad = jumpPad.GetComponent<Joystick3Djs>();
		actionPad = GameObject.Find("Joystick3D/ActionNull/Action");
		actiontouchPad = actionPad.GetComponent<Joystick3Djs>();
		pausePad = GameObject.Find("Joystick3D/ScorePodloga");
		pausetouchPad = pausePad.GetComponent<Joystick3Djs>();
		
		pauseMenuObject = GameObject.Find("3DPause");
		mainMenuPad = GameObject.Find("3DPause/3DtextMainMenu");
		mainMenutouchPad = mainMenuPad.GetComponent<Joystick3Djs>();
		continuePad = GameObject.Find("3DPause/3DtextContinue");
		continuetouchPad = continuePad.GetComponent<Joystick3Djs>();
		
		// Level 3 plays its own cutscene and holds the first single spawn until 10 s and the first
		// wave until 30 s. Every other level runs the filmStrip introduction with 5 s and 20 s.
		// Update compares these values with Time.timeSinceLevelLoad.
		if (currentLevel == 3){
			StartCoroutine(UvodnaCutScena());
			canSpawnTime = 10;
			canWaveSpawnTime = 30;
		}else{
			StartCoroutine(filmStrip.Introduction());
			canSpawnTime = 5;
			canWaveSpawnTime = 20;
		}
		
		// Only level 82 does this, and it needs the named object to exist in that scene.
		if (currentLevel == 82){
			GameObject hajducica = GameObject.Find("GlavniCharacterHajducica");
			hajducica.animation["idleEdit"].wrapMode = WrapMode.Loop;
			hajducica.animation.Play("idleEdit");
		}
		
		// GuiScore runs here once and again after every change to ammoNumber or specialAmmoNumber
		// in this file.
		GuiScore();
		StartRecording();
	}
	
	private void StartRecording(){
	}
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so a pause with timeScale 0 also holds back the eagle. The
	/// eagle spawns 20 units ahead in x and 3 units up from myRayTransform, with the prefab's own
	/// rotation.
	/// </summary>
	public virtual IEnumerator  Eagle ( float waitTime  ){
		yield return new WaitForSeconds (waitTime);
		Object.Instantiate(eaglePrefab,new Vector3(myRayTransform.position.x+20,myRayTransform.position.y+3,myRayTransform.position.z),eaglePrefab.rotation);
		StopCoroutine("Eagle");
	}
	
	public virtual void OnEndGame (){
		// Disabling the component stops Update, but coroutines that are already running, such as a
		// pending SpecialSleepEnemy, still finish.
		enabled = false;
	}
	
	public virtual void Update (){
		if (pausMenu){ //kontrole na pauza
			// The negated test passes only once Time.time is strictly past padContinueTime, so
			// taps before that moment are ignored.
			if (!(Time.time <= padContinueTime)){
				bool continueTouch = false;
				// The flag is re-armed only while no finger is on the pad, so a finger still held
				// from the pause tap cannot resume the game in the same gesture.
				if (!continuetouchPad.IsFingerDown()) canContinue = true;
				if (canContinue && continuetouchPad.IsFingerDown()){
					continueTouch = true;
					canContinue = false;
				}
				
				// Resuming moves the pause menu to x 100, the reverse of the pause branch below
				// that puts it at x 0. It also unpauses audio and restores timeScale to 1.
				if (continueTouch){
					pausMenu = false;
					iPhoneControle = true;
					
					int pauseMenuNewXPosition = 100;
					Vector3 positionPause = pauseMenuObject.transform.position;
					pauseMenuObject.transform.position = positionPause = new Vector3(pauseMenuNewXPosition, positionPause.y, positionPause.z);
					
					AudioListener.pause = false;
					PauseAll(true, false);
					Time.timeScale = 1;	
				}
			}
			
			if(!(Time.time <= padMainMenuTime)){
				bool mainTouch = false;
				if (!mainMenutouchPad.IsFingerDown()) canMainMenu = true;
				if (canMainMenu && mainMenutouchPad.IsFingerDown()){
					mainTouch = true;
					canMainMenu = false;
				}
				
				// The press is ignored while a fade prefab clone already exists, so repeated taps
				// cannot start a second fade and level load.
				if (mainTouch && !GameObject.Find("FadeLevelPrefab(Clone)")){
					Time.timeScale = 1;	
					pausMenu = false;
					iPhoneControle = false;
					
					PauseAll(false, true);
					
					DisableAllEnemiesComponents(); 
					// The fadePrefabScript fields are set before the fade prefab is instantiated
					// at z 126, rotated 90 degrees about x.
					fadePrefabScript.levelZaLoad = 1;
					fadePrefabScript.textPrvi ="";
					fadePrefabScript.textDrugi = "Don't give Up";  
					fadePrefabScript.textLoadingText = "";				
					
					Object.Instantiate(fadePrefab, new Vector3 (0f,0f,126f), Quaternion.Euler (90f, 0f, 0f)); 

				}	
			}	
		}else{
			// When iPhoneControle is false, neither movement nor buttons are read. The spawn
			// timers at the end of Update still run either way.
			if (iPhoneControle){  //kontrole na game
				Vector3 movingDirectionX = Vector3.zero;
				Vector3 movingDirectionZ = Vector3.zero;
				
				// The sign of x sets facing: right gives localScale x of 1 and left gives -1.
				// Shoot and the special later reuse that sign as the attack direction. Speed
				// scales with the offset, so x of 0.5 with forwardSpeed 10 moves 5 units per
				// second to the right. Going left uses backwardSpeed, and the negative x makes the
				// vector point left.
				if (moveTouchPad.localPosition.x == 0){ //stoji
					GetComponent<Animation>().CrossFade("idleEdit", 0.2f);			
				}else if ((moveTouchPad.localPosition.x > 0)){ //desno
					movingDirectionX =  Vector3.right * forwardSpeed * moveTouchPad.localPosition.x; 
					myRayTransform.localScale = new Vector3(1, 1, 1);
					GetComponent<Animation>().CrossFade("walkEdit", 0.2f);
				}else if ((moveTouchPad.localPosition.x < 0)){ //lijevo
					movingDirectionX =   Vector3.right * backwardSpeed * moveTouchPad.localPosition.x;
					myRayTransform.localScale = new Vector3(-1, 1, 1);	
					GetComponent<Animation>().CrossFade("walkEdit", 0.2f);
				}
				
				// The stick's y is mapped to negative z, so pushing up moves the player along -z.
				if ((moveTouchPad.localPosition.y > 0)) //gore
					movingDirectionZ =  - Vector3.forward * goredoleSpeed * moveTouchPad.localPosition.y;
				else //dole
					movingDirectionZ =  - Vector3.forward * goredoleSpeed * moveTouchPad.localPosition.y;
				
				
				// The jump pad fires the special weapon. It needs the player to be grounded,
				// canSpecialTime to have passed and at least one special ammo left.
				if(character.isGrounded && (!(Time.time <= canSpecialTime)) && specialAmmoNumber > 0){
					bool jumpTouch = false;
					if (!jumptouchPad.IsFingerDown()) canJump = true;
					if (canJump && jumptouchPad.IsFingerDown()){
						jumpTouch = true;
						canJump = false;
					}
					
					if (jumpTouch){
						// velocity.y becomes the vertical part of the Move call below, which is
						// what lifts the player. The shadow is hidden here, and EnableShadow,
						// started from SpecialWeaponLaunch, turns it back on 0.2 s later.
						velocity = character.velocity;
						velocity.y = jumpSpeed;
						
						GetComponent<Animation>().CrossFade("jump", 0.1f);
						isSpecialAttacking = true;
						StartCoroutine(SpecialWeaponLaunch());
						
						playerShadow.enabled = false;
					}
				}
				
				// A special in progress blocks melee, and melee has its own cooldown in
				// canAttackTime.
				if (character.isGrounded && (!(Time.time <= canAttackTime) && !isSpecialAttacking)){
					bool actionTouch = false;
					if (!actiontouchPad.IsFingerDown()) canAction = true;
					if (canAction && actiontouchPad.IsFingerDown()){
						actionTouch = true;
						canAction = false;
					}
					
					if(actionTouch){
						// Standing still picks the "mac" clip and moving picks "mac2". Rewind
						// restarts the clip, so back-to-back swings replay from the first frame.
						if(character.velocity==Vector3.zero){	
							GetComponent<Animation>().Rewind("mac");
							GetComponent<Animation>().CrossFade("mac" , 0.03f);
						}else{
							GetComponent<Animation>().Rewind("mac2");
							GetComponent<Animation>().CrossFade("mac2" , 0.03f);
						}
						
						isMacAttacking = true;
						MacAction();
					}
				}
				
				// Shooting also needs ammo and waits until no melee or special is active.
				if (character.isGrounded && (!(Time.time <= canShootTime) &&  ammoNumber > 0 && !isMacAttacking && !isSpecialAttacking)){					
					bool shootTouch = false;
					// With autoShoot on, canShoot is re-armed every frame, so a held finger fires
					// each time canShootTime passes. Without it, the finger must lift between
					// shots.
					if (!autoShoot){
						if (!shoottouchPad.IsFingerDown()) canShoot = true;
					}else{
						canShoot = true;
					}
					
					if (canShoot && shoottouchPad.IsFingerDown()){
						shootTouch = true;
						canShoot = false;
					}
					
					if(shootTouch){
						if(character.velocity == Vector3.zero){
							GetComponent<Animation>().Rewind("shot");
							GetComponent<Animation>().CrossFade("shot" , 0.05f);
						}else{
							GetComponent<Animation>().Rewind("shot2");
							GetComponent<Animation>().CrossFade("shot2" , 0.05f);
						}		
						
						Shoot();
					}
				}
				
				
				// This else branch runs whenever the pause condition fails, which includes every
				// frame in the air. Gravity builds up in velocity.y at nine times Physics.gravity:
				// with -9.81 and a 0.02 s frame, that takes about 1.77 off per frame.
				if (character.isGrounded && (!(Time.time <= canPauseTime))){
					bool pauseTouch = false;
					
					if (!pausetouchPad.IsFingerDown()) canPause = true;
					if (canPause && pausetouchPad.IsFingerDown()){
						pauseTouch = true;
						canPause = false;
					}
					
					if (pauseTouch){
						iPhoneControle = false;
						AudioListener.pause = true;
						pausMenu = true;
						
						int setPauseMenuXPosition = 0;
						Vector3 positionPause = pauseMenuObject.transform.position;
						pauseMenuObject.transform.position = positionPause = new Vector3(setPauseMenuXPosition, positionPause.y, positionPause.z);
						
						// A timeScale of 0 freezes scaled time, so WaitForSeconds coroutines and
						// timers based on Time.time stay put until Continue sets it back to 1.
						Time.timeScale = 0;
						PauseAll(false, false);
					}
				}else{
					velocity.y += Physics.gravity.y * Time.deltaTime * 9;
				}
				
				movingDirectionX += new Vector3(velocity.x,0,0);
				movingDirectionX += Physics.gravity;
				
				movingDirectionZ += new Vector3(0,0,velocity.z);
				movingDirectionZ += Physics.gravity;
				
				// Only x and z come from the direction vectors. Vertical motion comes entirely
				// from velocity.y, so the jump and gravity steps above govern rising and falling.
				Vector3 movingDirection = new Vector3 (movingDirectionX.x, velocity.y, movingDirectionZ.z);
				character.Move (movingDirection * Time.deltaTime);
				
				// Clearing velocity on landing keeps a finished jump from carrying over, and the
				// next fall starts from zero.
				if (character.isGrounded){
					velocity = Vector3.zero;
				}
			}
		}
		
		// Each time the timer runs out, a new delay is rolled: with min 2 and max 4, a roll of 3
		// at t = 12 schedules the next single spawn at 15. The wave check is nested inside, so a
		// wave can only start on a frame that also spawns a single.
		if (!(Time.timeSinceLevelLoad <= canSpawnTime)){
			spawnTime = Random.Range(minSpawnTime, maxSpawnTime);
			canSpawnTime = Time.timeSinceLevelLoad + spawnTime;
			
			SpawnEnemies(1);
			
			if (!(Time.timeSinceLevelLoad <= canWaveSpawnTime)){
				// The wave delay scales from this frame's roll. With a multiplier of 4 and a roll
				// of 3, the next wave cannot come before t + 12.
				waveSpawnTime = waveSpawnTimeMultuplier * spawnTime;
				canWaveSpawnTime = Time.timeSinceLevelLoad + waveSpawnTime;
				
				SpawnEnemies(2);
			}
		}
	}
	
	public virtual IEnumerator CheckSpecialTime (){
		yield return new WaitForSeconds (0.8f);
		// Sets the special cooldown measured from 0.8 s after the coroutine starts, not from the
		// moment it is called.
		canSpecialTime = Time.time + specialTime;
	}
	
	/// <summary>
	/// Spawns the special weapon, swaps the player texture, spends one special ammo and starts the
	/// cooldown straight away. isSpecialAttacking stays true until the final wait ends. With
	/// specialTime 2 and flakes on, the flakes hit at 0.6 s and the flag clears at 2.6 s, after the
	/// 2 s cooldown has already run out.
	/// </summary>
	public virtual IEnumerator  SpecialWeaponLaunch (){
		Instantiate(prefabSpecialWeapon, prefabSpecialWeaponInstantiatePozicija.position,Quaternion.identity);
		
		GetComponent<AudioSource>().PlayOneShot(playerSpecialClip);
		igrac.GetComponent<Renderer>().material.mainTexture=tekstureSpecial;	
		specialAmmoNumber--;
		GuiScore();
		
		canSpecialTime = Time.time + specialTime;
		StartCoroutine (EnableShadow());
		
		if (specialFlakes){
			yield return new WaitForSeconds (specialTime * 0.3f);
			// Casting the facing scale gives -1 for left, and the flakes scan treats any other
			// value as right.
			int direkcijaFlakes = (int)myRayTransform.localScale.x;
			float specialFlakesTime = specialStrenght * 0.6f;
			SpecialFlakesAction(direkcijaFlakes, specialFlakesWeaponDistanceX, specialFlakesWeaponDistanceZ, shootShortDistanceStrenght, specialFlakesTime);
		}
		
		if (crossbow){
			// While the arrow is not in flight, it is moved up 100 units for the duration of the
			// special. Afterwards it is re-parented and put back at its launch position, provided
			// no melee is running by then.
			if (!arrowSkripta.arrowActive){
				Vector3 position = arrow.position;
				position.y = arrow.position.y + 100;
				arrow.position = position;
			}
		}
		
		yield return new WaitForSeconds (specialTime);
		isSpecialAttacking = false;
		
		igrac.GetComponent<Renderer>().material.mainTexture=tekstureShoot;
		
		if (crossbow){
			if (!arrowSkripta.arrowActive){	
				if (!isMacAttacking && !isSpecialAttacking){
					arrow.gameObject.transform.parent = parentArrowObject.gameObject.transform;
					arrow.position = arrowInstantiatePozicija.position;
				}
			}
		}
	}
	
	/// <summary>
	/// Measures from a point 4 units in front of the player on the facing side, and only looks at
	/// enemies strictly on that side. Example: player at x 10 facing right, enemy at x 20,
	/// shootDistance 12: the gap is |14 - 20| = 6, which is under 12, so the enemy is put to sleep
	/// as long as its z gap is under zRange.
	/// </summary>
	public virtual void SpecialFlakesAction (int direction, int shootDistance, float zRange, int shortDistanceStrenght, float flakesTime){
		int skill = 0;
		
		for (int i = 0; i < enemyArrayLength; i++){
			if (enemyArray[i].enemyTransform){
				if (direction == -1){
					if (enemyArray[i].enemyTransform.position.x < myRayTransform.position.x){//check distance left
						float rayDistanceX = myRayTransform.position.x-4 - enemyArray[i].enemyTransform.position.x;
						float rayDistanceZ = myRayTransform.position.z - enemyArray[i].enemyTransform.position.z;
						if (!(Mathf.Abs(rayDistanceX) >= shootDistance) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							StartCoroutine(SpecialSleepEnemy(i, flakesTime));
							skill = skill + 1;

							if (specialFlakesMagic2){
								// Flips the enemy: a scale x of 1 becomes -1, and any other value
								// becomes 1.
								int smjer = (int)enemyArray[i].enemyTransform.localScale.x;
								if (smjer == 1)
									enemyArray[i].enemyTransform.localScale = new Vector3 (-1, 1, 1);
								else
									enemyArray[i].enemyTransform.localScale = new Vector3(1, 1, 1);
							}
						}
					}	
				}else{
					if (enemyArray[i].enemyTransform.position.x > myRayTransform.position.x){//check distance right	
						float rayDistanceX = myRayTransform.position.x+4 - enemyArray[i].enemyTransform.position.x;
						float rayDistanceZ = myRayTransform.position.z - enemyArray[i].enemyTransform.position.z;
						if (!(Mathf.Abs(rayDistanceX) >= shootDistance) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							StartCoroutine(SpecialSleepEnemy(i, flakesTime));
							skill = skill + 1;
							
							if (specialFlakesMagic2){
								int smjer = (int)enemyArray[i].enemyTransform.localScale.x;
								if (smjer == 1)
									enemyArray[i].enemyTransform.localScale = new Vector3 (-1, 1, 1);
								else
									enemyArray[i].enemyTransform.localScale = new Vector3(1, 1, 1);
							}
						}
					}	
				}				
			}
		}
		
		// skill counts the enemies reached, and Accuracy(0, 0) is reported once when none were.
		if (skill == 0) Accuracy(0, 0);
	}
	
	/// <summary>
	/// Dispatches on the enemy's tag; enemies that are already dead and untagged objects are
	/// skipped. The enemy is marked not alive, specialStrenght is added to its enemyHealt, and it
	/// gets the hit texture. With specialFlakesMagic2 it also walks with meleeAtack on and
	/// specialKnock applied.
	/// </summary>
	public virtual IEnumerator SpecialSleepEnemy(int i, float flakesTime){
		if (arEnemyGameObject[i].tag == "Enemy"){
			if (!enemyArray[i].enemyScript.enemyDead){
				enemyArray[i].enemyScript.enemyAlive = false;
				enemyArray[i].enemyScript.enemyHealt = enemyArray[i].enemyScript.enemyHealt + specialStrenght;
				
				enemyArray[i].enemyScript.gameObject.GetComponent<Animation>().Stop();                                     
				if (!specialFlakesMagic2){
					enemyArray[i].enemyScript.gameObject.GetComponent<Animation>().CrossFade("eAidleEdit",   0.2f);
				}else{	
					enemyArray[i].enemyScript.gameObject.GetComponent<Animation>().CrossFade("eAwalkEdit", 0.2f);
					enemyArray[i].enemyScript.meleeAtack = true;
					enemyArray[i].enemyScript.knockForce = specialKnock;	
				}
				enemyArray[i].enemyScript.gameObject.GetComponent<Animation>().Play("EnemyPromjenaboje"); 
			
				Accuracy(specialStrenght, 1);
				enemyArray[i].enemyScript.enemyAGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScript.enemyHitedTex;
				// Sleep length depends on the kind. With specialStrenght 5, flakesTime is 3, so
				// A-type enemies wait 2.4 s, B-type 1.8 s and C-type 3.6 s.
				yield return new WaitForSeconds (flakesTime * 0.8f);
				
				if (specialFlakesMagic2) enemyArray[i].enemyScript.meleeAtack = false;
				// Alive is restored only if the enemy did not die during the sleep, and the
				// texture only if its transform still exists. A destroyed object compares as null
				// in Unity.
				if (!enemyArray[i].enemyScript.enemyDead) enemyArray[i].enemyScript.enemyAlive = true;
				if (enemyArray[i].enemyTransform)
					enemyArray[i].enemyScript.enemyAGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScript.enemyMainTex;	
			}
		}else if (arEnemyGameObject[i].tag == "EnemyB"){
			if (!enemyArray[i].enemyScriptB.enemyDeadB){
				enemyArray[i].enemyScriptB.enemyAliveB = false;
				enemyArray[i].enemyScriptB.enemyHealt = enemyArray[i].enemyScriptB.enemyHealt + specialStrenght;
	
				enemyArray[i].enemyScriptB.gameObject.GetComponent<Animation>().Stop();                                     
				if (!specialFlakesMagic2){
					enemyArray[i].enemyScriptB.gameObject.GetComponent<Animation>().CrossFade("eBidleEdit",   0.2f);
				}else{	
					enemyArray[i].enemyScriptB.gameObject.GetComponent<Animation>().CrossFade("eBwalkEdit", 0.2f);
					enemyArray[i].enemyScriptB.meleeAtack = true;
					enemyArray[i].enemyScriptB.knockForceB = specialKnock;	
				}
				enemyArray[i].enemyScriptB.gameObject.GetComponent<Animation>().Play("EnemyBPromjenaboje"); 
				
				Accuracy(specialStrenght, 1);
				enemyArray[i].enemyScriptB.enemyGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScriptB.enemyBHitedTex;
				yield return new WaitForSeconds (flakesTime * 0.6f);
				
				if (specialFlakesMagic2) enemyArray[i].enemyScriptB.meleeAtack = false;
				if (!enemyArray[i].enemyScriptB.enemyDeadB) enemyArray[i].enemyScriptB.enemyAliveB = true;
				if (enemyArray[i].enemyTransform)
					enemyArray[i].enemyScriptB.enemyGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScriptB.teksturaEB2;	
			}
		}else if (arEnemyGameObject[i].tag == "EnemyC"){
			if (!enemyArray[i].enemyScriptC.enemyDeadC){
				enemyArray[i].enemyScriptC.enemyCAlive = false;
				enemyArray[i].enemyScriptC.enemyHealt = enemyArray[i].enemyScriptC.enemyHealt + specialStrenght;			
				
				enemyArray[i].enemyScriptC.gameObject.GetComponent<Animation>().Stop();                                     
				if (!specialFlakesMagic2){
					enemyArray[i].enemyScriptC.gameObject.GetComponent<Animation>().CrossFade("eCidleEdit",   0.2f);
				}else{	
					enemyArray[i].enemyScriptC.gameObject.GetComponent<Animation>().CrossFade("eCwalkEdit", 0.2f);
					enemyArray[i].enemyScriptC.meleeAtack = true;
					enemyArray[i].enemyScriptC.knockForceC = specialKnock;	
				}
				enemyArray[i].enemyScriptC.gameObject.GetComponent<Animation>().Play("EnemyCPromjenaboje");  
			
				Accuracy(specialStrenght, 1);
				enemyArray[i].enemyScriptC.enemyGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScriptC.enemyCHitedTex;
				yield return new WaitForSeconds (flakesTime * 1.2f);
				
				if (specialFlakesMagic2) enemyArray[i].enemyScriptC.meleeAtack = false;
				if (!enemyArray[i].enemyScriptC.enemyDeadC) enemyArray[i].enemyScriptC.enemyCAlive = true;
				if (enemyArray[i].enemyTransform)
					enemyArray[i].enemyScriptC.enemyGameObject.GetComponent<Renderer>().material.mainTexture = enemyArray[i].enemyScriptC.teksturaEB1;	
			}
		}
	}
	
	public virtual IEnumerator EnableShadow(){
		yield return new WaitForSeconds (0.2f);
		// Runs 0.2 s after the special launches, in scaled time.
		playerShadow.enabled = true;
	}
	
	/// <summary>
	/// Besides the camera shake, each enemy is checked against two zones around the explosion, both
	/// scaled by daljinaDejstva. The inner zone uses double strength, the outer zone single. Only
	/// the fire-bow variant reports Accuracy, once for each enemy hit.
	/// </summary>
	public virtual void SpecialAction (Transform pozicijaEksplozije, int daljinaDejstva, bool isFireBow){
		YieldCamera(pozicijaEksplozije, shineLarge);	
		
		float pozX = pozicijaEksplozije.position.x; 
		for (int i = 0; i < enemyArrayLength; i++){
			if (enemyArray[i].enemyTransform){
				float pozEksX = daljinaDejstva*0.6f;	
				float distance = pozicijaEksplozije.position.x - enemyArray[i].enemyTransform.position.x;
				float distanceZ = pozicijaEksplozije.position.z - enemyArray[i].enemyTransform.position.z;

				// With daljinaDejstva 10, an enemy 5 away in x and 7 in z is inside the inner zone
				// (5 < 6 and 7 < 8) and takes multiplier 2. One 8 away in x and 2 in z misses the
				// inner zone but falls in the outer one (8 < 10 and 2 < 13).
				if (!(Mathf.Abs(distance) >= pozEksX) && !(Mathf.Abs(distanceZ) >= daljinaDejstva*0.8f)){
					if (!isFireBow){
						CheckEnemy(i, 2, specialKnock, pozX, specialStrenght);	
					}else{
						CheckEnemy(i, 2, shootKnock, pozX, shootStrenght);	
						Accuracy(shootStrenght, 1);
					}
				}else if (!(Mathf.Abs(distance) >= daljinaDejstva) && !(Mathf.Abs(distanceZ) >= daljinaDejstva*1.3f)){
					if (!isFireBow){
						CheckEnemy(i, 1, specialKnock, pozX, specialStrenght); 
					}else{				
						CheckEnemy(i, 1, shootKnock, pozX, shootStrenght); 
						Accuracy(shootStrenght, 1);
					}	
				}
			}
		}
	}
	
	public virtual void YieldCamera (Transform shineExpPosition, bool shineLargeExp){
		StartCoroutine(CameraShake(shineExpPosition, shineLargeExp));
	}
	
	/// <summary>
	/// Turns on the camera script's shake and shows the small or large shine object 16 units up and
	/// 46 units further in z from the explosion. After 0.2 s it turns the shake off, moves the
	/// shine 100 units along x and deactivates it. Each size reuses one object, so overlapping
	/// explosions move the same shine, and the first to finish ends the shake for both.
	/// </summary>
	IEnumerator CameraShake (Transform shineExpPosition, bool shineLargeExp){
		if (!cameraSkripta.cameraShake) cameraSkripta.cameraShake = true;
		
		if (!shineLargeExp){
			shineExpPrefab.gameObject.SetActive(true);
			shineExpPrefab.position = new Vector3(shineExpPosition.position.x, shineExpPosition.position.y + 16, shineExpPosition.position.z +46); 
			
			yield return new WaitForSeconds (0.2f);
			
			if (cameraSkripta.cameraShake) cameraSkripta.cameraShake = false;
			
			float shineExpPrefabNewXPosition = shineExpPrefab.position.x + 100;
			Vector3 positionShine = shineExpPrefab.position;
			shineExpPrefab.position = positionShine = new Vector3(shineExpPrefabNewXPosition, positionShine.y, positionShine.z);
			
			shineExpPrefab.gameObject.SetActive(false);
		}else{	
			shineExpPrefabLarge.gameObject.SetActive(true);
			shineExpPrefabLarge.position = new Vector3(shineExpPosition.position.x, shineExpPosition.position.y + 16, shineExpPosition.position.z +46); 
			
			yield return new WaitForSeconds (0.2f);
			
			if (cameraSkripta.cameraShake) cameraSkripta.cameraShake = false;
			
			float shineExpPrefabNewXPosition = shineExpPrefabLarge.position.x + 100;
			Vector3 positionShine = shineExpPrefabLarge.position;
			shineExpPrefabLarge.position = positionShine = new Vector3(shineExpPrefabNewXPosition, positionShine.y, positionShine.z);
			
			shineExpPrefabLarge.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Callers must make sure enemyTransform exists, since its tag is read straight away. Each
	/// enemy kind has its own particle method, all called with specialBum and mode 1. EnemyOver
	/// gets the strength times the multiplier and true for both flags.
	/// </summary>
	public virtual void CheckEnemy ( int i, int strenghtMultiplier,  int explosionKnock, float pozicijaEksplozijeX, int explosionStrenght){		
		if(enemyArray[i].enemyTransform.gameObject.tag == "Enemy"){
			enemyArray[i].enemyScript.explosionPosition = pozicijaEksplozijeX;
			enemyArray[i].enemyScript.SpawnParticles(specialBum, enemyArray[i].enemyTransform.position, 1); 
			StartCoroutine(enemyArray[i].enemyScript.EnemyOver(explosionStrenght * strenghtMultiplier,  true, true, explosionKnock));	
		}else if(enemyArray[i].enemyTransform.gameObject.tag == "EnemyB"){
			enemyArray[i].enemyScriptB.explosionPosition = pozicijaEksplozijeX;
			enemyArray[i].enemyScriptB.Bum(specialBum, enemyArray[i].enemyTransform.position, 1);
			StartCoroutine(enemyArray[i].enemyScriptB.EnemyOver(explosionStrenght * strenghtMultiplier,  true, true, explosionKnock));	
		}else if(enemyArray[i].enemyTransform.gameObject.tag == "EnemyC"){
			enemyArray[i].enemyScriptC.explosionPosition = pozicijaEksplozijeX;
			enemyArray[i].enemyScriptC.PlayHitParticles(specialBum, enemyArray[i].enemyTransform.position, 1);
			StartCoroutine(enemyArray[i].enemyScriptC.EnemyOver(explosionStrenght * strenghtMultiplier,  true, true, explosionKnock));	
		}	
	}
	
	/// <summary>
	/// Like CheckEnemy, but uses mode 2 particles and passes false as EnemyOver's third flag. Each
	/// enemy hit is reported to Accuracy with the shot strength, and objects with none of the three
	/// tags are left alone.
	/// </summary>
	public virtual void ShootEnemy (int i, int shootStrenght, int boomStrenght, bool knockEnemy, int knockOutForce){	
		if(arEnemyGameObject[i].tag == "Enemy"){
			enemyArray[i].enemyScript.gameObject.GetComponent<Animation>().Play("EnemyPromjenaboje"); 
			enemyArray[i].enemyScript.SpawnParticles(boomStrenght, enemyArray[i].enemyTransform.position, 2);
			StartCoroutine(enemyArray[i].enemyScript.EnemyOver (shootStrenght, knockEnemy, false, knockOutForce));
			Accuracy(shootStrenght, 1);
		}else if(arEnemyGameObject[i].tag == "EnemyB"){
			enemyArray[i].enemyScriptB.gameObject.GetComponent<Animation>().Play("EnemyBPromjenaboje");
			enemyArray[i].enemyScriptB.Bum(boomStrenght, enemyArray[i].enemyTransform.position, 2);
			StartCoroutine(enemyArray[i].enemyScriptB.EnemyOver (shootStrenght, knockEnemy, false, knockOutForce));
			Accuracy(shootStrenght, 1);
		}else if(arEnemyGameObject[i].tag == "EnemyC"){
			enemyArray[i].enemyScriptC.gameObject.GetComponent<Animation>().Play("EnemyCPromjenaboje"); 
			enemyArray[i].enemyScriptC.PlayHitParticles(boomStrenght, enemyArray[i].enemyTransform.position, 2);
			StartCoroutine(enemyArray[i].enemyScriptC.EnemyOver (shootStrenght, knockEnemy, false, knockOutForce));
			Accuracy(shootStrenght, 1);
		}
	}
	
	public virtual void ShootgunCheckDistance (int direction, int shootDistance, float zRange, int shortDistanceStrenght, int distanceStrenght, int boomStrenght, bool knockEnemy, int knockOutForce){
		// Close range is 40% of shootDistance and uses shortDistanceStrenght with the full knock.
		// Beyond that, up to shootDistance, it uses distanceStrenght with 75% of the knock,
		// truncated. With shootDistance 20 and knock 10, an enemy 6 away gets knock 10, and one 15
		// away gets 7.
		float distanceShortMultiplier = shootDistance*0.4f;	
		int knockOutForceDrugi = (int)Mathf.Abs(knockOutForce*0.75f);
		int skill = 0;
		
		for (int i = 0; i < enemyArrayLength; i++){
			if (enemyArray[i].enemyTransform){
				if (direction == -1){
					// The side tests are strict, so an enemy at exactly the player's x is hit from
					// neither direction. A direction of -1 means left, and any other value means
					// right.
					if (enemyArray[i].enemyTransform.position.x < myRayTransform.position.x){//check distance left
						float rayDistanceX = myRayTransform.position.x - enemyArray[i].enemyTransform.position.x;
						float rayDistanceZ = myRayTransform.position.z - enemyArray[i].enemyTransform.position.z;
						
						if (!(Mathf.Abs(rayDistanceX) >= distanceShortMultiplier) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							ShootEnemy(i, shortDistanceStrenght, boomStrenght, knockEnemy, knockOutForce);	
							skill = skill + 1;					
						}else if(!(Mathf.Abs(rayDistanceX) >= shootDistance) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							ShootEnemy(i, distanceStrenght, boomStrenght, knockEnemy, knockOutForceDrugi);	
							skill = skill + 1;
						}		
					}	
				}else{
					if (enemyArray[i].enemyTransform.position.x > myRayTransform.position.x){//check distance right
						float rayDistanceX = myRayTransform.position.x - enemyArray[i].enemyTransform.position.x;
						float rayDistanceZ = myRayTransform.position.z - enemyArray[i].enemyTransform.position.z;
						
						if (!(Mathf.Abs(rayDistanceX) >= distanceShortMultiplier) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							ShootEnemy(i, shortDistanceStrenght, boomStrenght, knockEnemy, knockOutForce);	
							skill = skill + 1;					
						}else if(!(Mathf.Abs(rayDistanceX) >= shootDistance) && !(Mathf.Abs(rayDistanceZ) >= zRange)){
							ShootEnemy(i, distanceStrenght, boomStrenght, knockEnemy, knockOutForceDrugi);	
							skill = skill + 1;
						}					
					}	
				}
			}
		}
		if (skill == 0) Accuracy(0, 0);
	}
	
	/// <summary>
	/// The weapon type decides how hits are found: shotgun checks range, the crossbow launches the
	/// arrow, and anything else falls back to ShootRay. Update already checked ammoNumber &gt; 0
	/// before calling, so the decrement at the end cannot take it below zero.
	/// </summary>
	public virtual void Shoot (){
		if (shootgun){
			int direkcijaPuske = (int)myRayTransform.localScale.x;
			ShootgunCheckDistance(direkcijaPuske, shootWeaponDistance, shootWeaponDistanceZ, shootShortDistanceStrenght, shootStrenght, shootBum, true, shootKnock);	
		}else if (crossbow){
			int direkcijaPuske = (int)myRayTransform.localScale.x;
			
			// A fire arrow skips the immediate range check. Either way, the arrow is detached from
			// its parent and activated at its launch position.
			if (!arrowSkripta.isFireArrow)
				ShootgunCheckDistance(direkcijaPuske, shootWeaponDistance, shootWeaponDistanceZ, shootShortDistanceStrenght, shootStrenght, shootBum, true, shootKnock);	
			
			arrow.position = arrowInstantiatePozicija.position;
			arrow.gameObject.transform.parent = null;
			arrowSkripta.gameObject.SetActive(true);
			arrowSkripta.arrowActive = true;
			arrowSkripta.enabled = true;
		}else{
			ShootRay(shootWeaponDistance, false, 0);
		}
		
		GetComponent<AudioSource>().PlayOneShot(playerShootClip);	
		muzzleSkripta.gameObject.SetActive(true);
		muzzleSkripta.MuzzleSingle();
		// The next shot is allowed shootAttackTime seconds after this one.
		canShootTime = Time.time + shootAttackTime;
		ammoNumber--;
		GuiScore();
	}
	
	public virtual void MacAction (){
		// Update sets isMacAttacking before calling this, and the coroutine MacActionYield carries
		// out the swing.
		StartCoroutine(MacActionYield());
	}
}
