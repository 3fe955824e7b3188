/*
 * Handles the player's melee and ray attacks, score and pickup bookkeeping, damage reactions and
 * the end-of-level outcome for a side-scrolling player controller. MacActionYield either runs a
 * spread check or casts rays through ShootRay. ShootRay routes a hit by enemy tag to that enemy's
 * script and records score and hits or misses through Accuracy. Pickups, kills and damage change
 * shared counters (ammo, health, gold, lives, courage) and then refresh the on-screen text through
 * GuiScore. Death, a timeout or finishing the level start FinishGame, where the samoJednomMeZovi
 * counter lets only the call that brings it to exactly 1 decide lives, saved values and the fade
 * screen's next level and text.
 */
using UnityEngine;
using System.Collections;

public partial class SideScrollControl2D : MonoBehaviour
{
	/// <summary>
	/// Performs one melee swing. With meleeknock set it uses ShootgunCheckDistance; otherwise it
	/// casts rays with melee strength. It then locks shooting and actions until canAttackTime,
	/// shows the melee texture for macAttackTime seconds and restores the shooting texture
	/// afterwards.
	/// </summary>
	private System.Collections.IEnumerator MacActionYield()
	{
		if (meleeknock)
		{
			if (!isFart)
			{
				// The ray transform's x scale, truncated to int, is the facing sign passed as the
				// attack direction.
				var direkcijaShoot = (int)myRayTransform.localScale.x;
				ShootgunCheckDistance(direkcijaShoot, meleeWeaponDistance, meleeWeaponDistanceZ, meleeStrenght, meleeStrenght, meleeBum, true, meleeKnock);
			}
			else
			{
				var direkcijaFart = default(int);
				if (!isBurp)
				{
					// The fart attack points opposite to the facing, and the effect's scale is
					// flipped to match: facing 1 gives direction -1 and a scale of (1,1,1). The
					// burp attack keeps the facing direction and leaves the effect's scale alone.
					direkcijaFart = -((int)myRayTransform.localScale.x);
					if (direkcijaFart == -1)
					{
						fart.localScale = new Vector3(1, 1, 1);
					}
					else
					{
						fart.localScale = new Vector3(-1, 1, 1);
					}
				}
				else
				{
					direkcijaFart = (int)myRayTransform.localScale.x;
				}
				ShootgunCheckDistance(direkcijaFart, meleeWeaponDistance, meleeWeaponDistanceZ, meleeStrenght, meleeStrenght, meleeBum, true, meleeKnock);
				fart.gameObject.SetActive(true);
				fart.position = fartInstantiatePosition.position;
				if (!isBurp)
				{
					fart.gameObject.GetComponent<Animation>().Play("fartAnimEdit");
				}
				else
				{
					fart.gameObject.GetComponent<Animation>().Play("burpEdit");
				}
			}
		}
		else
		{
			// The last argument shifts the ray origins 2 units back from the facing direction.
			ShootRay(meleeWeaponDistance, true, 2);
		}
		GetComponent<AudioSource>().PlayOneShot(playerAttackClip);
		canShoot = false;
		canAction = false;
		// Other code can compare Time.time against this value to tell when the swing is over.
		canAttackTime = (Time.time + macAttackTime);
		igrac.GetComponent<Renderer>().material.mainTexture = tekstureMelee;
		if (!isFart)
		{
			macSkripta.MacTrail();
		}
		// An idle crossbow arrow is moved 100 units up so it is out of view during the swing.
		if (crossbow && !arrowSkripta.arrowActive)
		{
			var arrowPosition = arrow.position;
			arrowPosition.y = arrow.position.y + 100;
			arrow.position = arrowPosition;
		}
		yield return new WaitForSeconds(macAttackTime);
		igrac.GetComponent<Renderer>().material.mainTexture = tekstureShoot;
		isMacAttacking = false;
		if (isFart)
		{
			// The effect is moved 100 units up and deactivated, so the next swing has to
			// reposition and reactivate it.
			var fartPosition = fart.position;
			fartPosition.y = fart.position.y + 100;
			fart.position = fartPosition;
			fart.gameObject.SetActive(false);
		}
		// The arrow is reattached and put back at its spawn point only when it isn't flying and no
		// special attack is running.
		if (crossbow && !arrowSkripta.arrowActive && !isMacAttacking && !isSpecialAttacking)
		{
			arrow.gameObject.transform.parent = parentArrowObject.gameObject.transform;
			arrow.position = arrowInstantiatePozicija.position;
		}
		yield break;
	}

	/// <summary>
	/// Casts four parallel rays toward the facing direction, up to distanca units, against
	/// layerMaskEnemy. Their origins sit at z offsets +1.2, +0.6, -0.6 and -1.2 from the ray
	/// transform. vrsta true means a melee hit and false means a gunshot.
	/// </summary>
	public virtual void ShootRay(int distanca, bool vrsta, int macX)
	{
		var scaleX = (int)myRayTransform.localScale.x;
		var hit = new RaycastHit();
		if (scaleX == 1)
		{
			direkcija = myRayTransform.TransformDirection(Vector3.right);
		}
		else
		{
			direkcija = myRayTransform.TransformDirection(-(Vector3.right));
			// Negating macX keeps the origin behind the player on either side: with macX 2, facing
			// right gives origin x minus 2 and facing left gives origin x plus 2.
			macX = -macX;
		}
		var rayUp = new Vector3((myRayTransform.position.x - macX), myRayTransform.position.y, (myRayTransform.position.z + 1.2f));
		var rayUpMiddle = new Vector3((myRayTransform.position.x - macX), myRayTransform.position.y, (myRayTransform.position.z + 0.6f));
		var rayDown = new Vector3((myRayTransform.position.x - macX), myRayTransform.position.y, (myRayTransform.position.z - 0.6f));
		var rayDownMiddle = new Vector3((myRayTransform.position.x - macX), myRayTransform.position.y, (myRayTransform.position.z - 1.2f));
		// The || stops at the first ray that hits, so hit holds the result of the earliest ray in
		// the order written.
		if (Physics.Raycast(rayUp, direkcija, out hit, distanca, layerMaskEnemy) || Physics.Raycast(rayUpMiddle, direkcija, out hit, distanca, layerMaskEnemy) || Physics.Raycast(rayDown, direkcija, out hit, distanca, layerMaskEnemy) || Physics.Raycast(rayDownMiddle, direkcija, out hit, distanca, layerMaskEnemy))
		{
			// Each tag maps to its own enemy script. A gunshot compares that enemy's DistancaCheck
			// with a per-type threshold (6, 5 or 4) to choose between short-range strength with
			// shootBum and long-range strength with shootLongBum. A melee hit plays a per-type
			// clip and passes true as EnemyOver's second argument.
			if (hit.collider.gameObject.tag == "Enemy")
			{
				var enemyScript = hit.collider.GetComponent(typeof(EnemyScript)) as EnemyScript;
				if (!vrsta)
				{
					if (enemyScript.DistancaCheck() < 6)
					{
						hit.collider.GetComponent<Animation>().Play("EnemyPromjenaboje");
						Accuracy(shootShortDistanceStrenght, 1);
						StartCoroutine(enemyScript.EnemyOver(shootShortDistanceStrenght, false, false, shootKnock));
						enemyScript.SpawnParticles(shootBum, hit.collider.transform.position, 1);
					}
					else
					{
						Accuracy(shootStrenght, 1);
						hit.collider.GetComponent<Animation>().Play("EnemyPromjenaboje");
						StartCoroutine(enemyScript.EnemyOver(shootStrenght, false, false, shootKnock));
						enemyScript.SpawnParticles(shootLongBum, hit.collider.transform.position, 1);
					}
				}
				else
				{
					GetComponent<AudioSource>().PlayOneShot(enemyHitClip1);
					hit.collider.GetComponent<Animation>().Play("EnemyPromjenaboje");
					Accuracy(meleeStrenght, 1);
					enemyScript.SpawnParticles(meleeBum, hit.collider.transform.position, 2);
					StartCoroutine(enemyScript.EnemyOver(meleeStrenght, true, false, meleeKnock));
				}
			}
			else
			{
				if (hit.collider.gameObject.tag == "EnemyB")
				{
					var enemyScriptB = hit.collider.GetComponent(typeof(EnemyScriptB)) as EnemyScriptB;
					if (!vrsta)
					{
						if (enemyScriptB.DistancaCheck() < 5)
						{
							hit.collider.GetComponent<Animation>().Play("EnemyBPromjenaboje");
							enemyScriptB.Bum(shootBum, hit.collider.transform.position, 1);
							StartCoroutine(enemyScriptB.EnemyOver(shootShortDistanceStrenght, false, false, shootKnock));
							Accuracy(shootShortDistanceStrenght, 1);
						}
						else
						{
							Accuracy(shootStrenght, 1);
							hit.collider.GetComponent<Animation>().Play("EnemyBPromjenaboje");
							enemyScriptB.Bum(shootLongBum, hit.collider.transform.position, 1);
							StartCoroutine(enemyScriptB.EnemyOver(shootStrenght, false, false, shootKnock));
						}
					}
					else
					{
						GetComponent<AudioSource>().PlayOneShot(enemyHitClip2);
						hit.collider.GetComponent<Animation>().Play("EnemyBPromjenaboje");
						enemyScriptB.Bum(meleeBum, hit.collider.transform.position, 2);
						Accuracy(meleeStrenght, 1);
						StartCoroutine(enemyScriptB.EnemyOver(meleeStrenght, true, false, meleeKnock));
					}
				}
				else if (hit.collider.gameObject.tag == "EnemyC")
				{
					var enemyScriptC = hit.collider.GetComponent(typeof(EnemyScriptC)) as EnemyScriptC;
					if (!vrsta)
					{
						if (enemyScriptC.DistancaCheck() < 4)
						{
							hit.collider.GetComponent<Animation>().Play("EnemyCPromjenaboje");
							enemyScriptC.PlayHitParticles(shootBum, hit.collider.transform.position, 1);
							StartCoroutine(enemyScriptC.EnemyOver(shootShortDistanceStrenght, false, false, shootKnock));
							Accuracy(shootShortDistanceStrenght, 1);
						}
						else
						{
							Accuracy(shootStrenght, 1);
							hit.collider.GetComponent<Animation>().Play("EnemyCPromjenaboje");
							enemyScriptC.PlayHitParticles(shootLongBum, hit.collider.transform.position, 1);
							StartCoroutine(enemyScriptC.EnemyOver(shootStrenght, false, false, shootKnock));
						}
					}
					else
					{
						GetComponent<AudioSource>().PlayOneShot(enemyHitClip3);
						hit.collider.GetComponent<Animation>().Play("EnemyCPromjenaboje");
						enemyScriptC.PlayHitParticles(meleeBum, hit.collider.transform.position, 2);
						StartCoroutine(enemyScriptC.EnemyOver(meleeStrenght, true, false, meleeKnock));
						Accuracy(meleeStrenght, 1);
					}
				}
			}
		}
		else
		{
			// A miss adds no score and counts one miss. A hit on a collider with any other tag
			// counts as neither a hit nor a miss.
			Accuracy(0, 0);
		}
	}

	/// <summary>
	/// Score always grows by scorePoints. pogodak 0 records one miss, and any other value is added
	/// to the hit count, so Accuracy(0, 0) is a plain miss.
	/// </summary>
	public virtual void Accuracy(int scorePoints, int pogodak)
	{
		score += scorePoints;
		if (pogodak == 0)
		{
			brojPromasaja++;
		}
		else
		{
			brojPogodaka += pogodak;
		}
	}

	/// <summary>
	/// Nothing changes while enemiesTotal is 0. Otherwise aditionalCourage is added to the running
	/// extra first, so repeated calls keep adding up.
	/// </summary>
	public virtual void Courage(bool showResult, int aditionalCourage, bool checkpoint)
	{
		if (enemiesTotal != 0)
		{
			extraKrhotinaCourage += aditionalCourage;
			if (checkpoint)
			{
				// The float multiplication avoids integer division: 6 kills out of 12 spawned with
				// 5 extra gives 50 + 5 = 55, where integer math would give 0 + 5.
				courage = (((enemiesKilled * 1F) / (totalNmbOfSpawnEnemies * 1F)) * 100 + extraKrhotinaCourage);
			}
			else
			{
				courage = (((enemiesKilled * 1F) / (totalNmbOfSpawnEnemies * 1F)) * 100 + extraKrhotinaCourage);
			}
			if (showResult)
			{
				StartCoroutine(courageScript.CourageShow(courage));
				// Below 50 counts as failing, the same threshold FinishGame uses to pass a level.
				if (courage < 50F)
				{
					GetComponent<AudioSource>().PlayOneShot(wimpAudio);
				}
			}
		}
	}

	/// <summary>
	/// Both counts accumulate, so an enemy can report a kill and its spawn count in separate calls.
	/// </summary>
	public virtual void EnemiesKilled(int enemyKill, int enemiesTotCount)
	{
		enemiesKilled += enemyKill;
		enemiesTotal += enemiesTotCount;
		GuiScore();
	}

	/// <summary>
	/// Only the first nonzero among gold, ammo, special ammo and health is applied, checked in that
	/// order. Courage and life are checked only when all four are zero, and both of them can apply
	/// in one call.
	/// </summary>
	public virtual void PickUpGold(int goldPoints, int ammoPoints, int specialAmmoPoints, int healtPoints, int lifePoints, int couragePoints)
	{
		if (goldPoints == 0)
		{
			if (ammoPoints != 0)
			{
				var playerCurrentAmmo = (ammoNumber + ammoPoints);
				// Ammo is capped at the game maximum, and the pickup sound plays only when the cap
				// is not hit: 28 plus 5 with a maximum of 30 gives 30 with no sound.
				if (playerCurrentAmmo > gameScript.gameAmmoNumberMAX)
				{
					ammoNumber = gameScript.gameAmmoNumberMAX;
				}
				else
				{
					ammoNumber = playerCurrentAmmo;
					GetComponent<AudioSource>().PlayOneShot(playerPickUpAmmo);
				}
			}
			else
			{
				if (specialAmmoPoints != 0)
				{
					var playerCurrentSpecialAmmo = (specialAmmoNumber + specialAmmoPoints);
					if (playerCurrentSpecialAmmo > gameScript.gameSpecialAmmoNumberMAX)
					{
						specialAmmoNumber = gameScript.gameSpecialAmmoNumberMAX;
					}
					else
					{
						specialAmmoNumber = playerCurrentSpecialAmmo;
						GetComponent<AudioSource>().PlayOneShot(playerPickUpAmmo);
					}
				}
				else
				{
					if (healtPoints != 0)
					{
						GetComponent<AudioSource>().PlayOneShot(playerPickUpHealt);
						var playerCurrentHealt = (playerHealt + healtPoints);
						// The value is capped with gameScript.gamePlayerHealtMAX, while the bar is
						// scaled by playerHealtMAX.
						if (playerCurrentHealt > gameScript.gamePlayerHealtMAX)
						{
							playerHealt = gameScript.gamePlayerHealtMAX;
						}
						else
						{
							playerHealt = playerCurrentHealt;
						}
						healtSkripta.HealtBar(playerHealtMAX, playerHealt);
					}
					else
					{
						if (couragePoints != 0)
						{
							GetComponent<AudioSource>().PlayOneShot(playerPickUpCourage);
							// The courage sound always plays, but courage is added and shown only
							// when the ray transform's x is below -120.
							if (myRayTransform.position.x < -120)
							{
								Courage(true, couragePoints, false);
							}
						}
						if (lifePoints != 0)
						{
							gameScript.gameLife = (gameScript.gameLife + lifePoints);
							GetComponent<AudioSource>().PlayOneShot(playerPickUpLife);
							// The life-gained marker appears 1.15 units to the right of the health
							// bar.
							Instantiate(lifeGainedPrefab, new Vector3((healtSkripta.gameObject.transform.position.x + 1.15F), healtSkripta.gameObject.transform.position.y, 125), Quaternion.identity);
						}
					}
				}
			}
		}
		else
		{
			gold += goldPoints;
			GetComponent<AudioSource>().PlayOneShot(playerPickUpCoin);
		}
		GuiScore();
	}

	public virtual void DistancaGui()
	{
		// Both values are absolute values, so the bar gets a positive total length and a positive
		// current distance from x positions that may be negative.
		distancaSkripta.DistancaBar((Mathf.Abs((maxInstantiateDist + 10))), (Mathf.Abs((myRayTransform.position.x + 1))));
	}

	/// <summary>
	/// Lets callers that are not coroutines apply damage by starting the PlayerHealt coroutine for
	/// them.
	/// </summary>
	public virtual void YieldPlayerHealth(int playerHitStrenght)
	{
		StartCoroutine(PlayerHealt(playerHitStrenght));
	}

	private System.Collections.IEnumerator PlayerHealt(int playerHitStrenght)
	{
		// Hits that arrive once health is already 0 or below are ignored.
		if (PlayerHealtCheck())
		{
			HitEffectSkriptaSend();
			playerHealt -= playerHitStrenght;
			healtSkripta.HealtBar(playerHealtMAX, playerHealt);
			// The integer Range excludes its upper bound, so one of the three reactions 1, 2 or 3
			// is picked.
			var rndShoot = UnityEngine.Random.Range(1, 4);
			// Movement slows to 1 during the hit reaction and goes back to gameSpeed once the
			// reaction's time has passed.
			forwardSpeed = 1;
			backwardSpeed = 1;
			if (rndShoot == 1)
			{
				GetComponent<Animation>().Play("shooted1");
				GetComponent<AudioSource>().PlayOneShot(playerHitedClip1);
				yield return new WaitForSeconds(shooted1Time);
				GetComponent<Animation>().Stop("shooted1");
				forwardSpeed = gameScript.gameSpeed;
				backwardSpeed = gameScript.gameSpeed;
			}
			else if (rndShoot == 2)
			{
				GetComponent<Animation>().Play("shooted2");
				GetComponent<AudioSource>().PlayOneShot(playerHitedClip2);
				yield return new WaitForSeconds(shooted2Time);
				forwardSpeed = gameScript.gameSpeed;
				backwardSpeed = gameScript.gameSpeed;
			}
			else if (rndShoot == 3)
			{
				GetComponent<Animation>().Play("shooted3");
				GetComponent<AudioSource>().PlayOneShot(playerHitedClip3);
				yield return new WaitForSeconds(shooted3Time);
				forwardSpeed = gameScript.gameSpeed;
				backwardSpeed = gameScript.gameSpeed;
			}
			GuiScore();
			// Death handling runs only while samoJednomMeZovi is still 0, that is, before
			// FinishGame has run.
			if (playerHealt <= 0 && samoJednomMeZovi < 1)
			{
				GetComponent<AudioSource>().PlayOneShot(playerDeadClip);
				textBoolean = true;
				cameraSkripta.CameraZoom();
				GetComponent<Animation>().Play("dead");
				yield return new WaitForSeconds(0.2F);
				// Half time scale also stretches the WaitForSeconds delays in FinishGame's death
				// path, which sets it back to 1 before the fade.
				Time.timeScale = 0.5F;
				filmStrip.Fine();
				CollectCurrentStateAndLoadNextLevel(false, true, 1);
			}
		}
		yield break;
	}

	public virtual bool PlayerHealtCheck()
	{
		return playerHealt > 0;
	}

	public virtual void GuiScore()
	{
		if (!textBoolean)
		{
			// The left text shows lives on the first line, then ammo and special ammo separated by
			// a tab and spaces. The right text shows kills and gold.
			textScoreMesh.text = "  " + gameScript.gameLife + "\n" + "\t" + string.Empty + ammoNumber + "\t" + "       " + specialAmmoNumber;
			textScoreRightMesh.text = ((((enemiesKilled + "\t") + "     ") + gold));
		}
		else
		{
			textScoreMesh.text = "  " + gameScript.gameLife + "\n" + "\t" + string.Empty + ammoNumber + "\t" + "       " + specialAmmoNumber;
			textScoreRightMesh.text = ((((enemiesKilled + "\t") + "     ") + gold));
		}
	}

	/// <summary>
	/// Lets callers that are not coroutines start the end-of-level coroutine.
	/// </summary>
	public virtual void CollectCurrentStateAndLoadNextLevel(bool prosaoJeLevel, bool isDead, int onlyOneCall)
	{
		StartCoroutine(FinishGame(prosaoJeLevel, isDead, onlyOneCall));
	}

	private System.Collections.IEnumerator FinishGame(bool prosaoJeLevel, bool isDead, int onlyOneCall)
	{
		// The counter rises on every call, and gold is saved to PlayerPrefs every time. Only the
		// call that makes the counter exactly 1 runs the outcome below.
		samoJednomMeZovi += onlyOneCall;
		// Keeps shooting blocked for 10 seconds after the level ends.
		canShootTime = (Time.time + 10); // Used to disallow shuting after dead
		gameScript.gameGold = gold;
		PlayerPrefs.SetInt("Gold", gameScript.gameGold);
		if (samoJednomMeZovi == 1)
		{
			CancelInvoke();
			guiCameraPlayerAudioSource.volume = 0.1F;
			// Recomputes courage without showing it and without adding any extra.
			Courage(false, 0, false);
			if (prosaoJeLevel && !isDead) // If player is not dead and he has finished the level
			{
				PauseAll(false, true);
				filmStrip.Fine();
				if (enemiesTotal != 0)
				{
					courage = (((enemiesKilled * 1F) / (totalNmbOfSpawnEnemies * 1F)) * 100 + extraKrhotinaCourage);
				}
				// Reaching the end with courage under 50 still costs a life. At 0 lives the
				// defaults are restored and the fade loads level 1; otherwise the state is saved
				// and the fade loads level 2.
				if (!(courage >= 50))
				{
					GetComponent<AudioSource>().PlayOneShot(deadAudio);
					gameScript.gameLife = (gameScript.gameLife - 1);
					gameScript.gamePlayerDead = true;
					if (gameScript.gameLife <= 0)
					{
						gameScript.GameDefaultValues();
						fadePrefabScript.levelZaLoad = 1;
						fadePrefabScript.textPrvi = "Wimp";
						fadePrefabScript.textDrugi = "Game Over";
						fadePrefabScript.textLoadingText = ((((((("\n" + "'The brave may not live forever,") + "\n") + "but the cautious don't live at all'") + "\n") + "- Ashley L. -")));
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
					}
					else
					{
						gameScript.SetPlayerPref();
						fadePrefabScript.levelZaLoad = 2;
						fadePrefabScript.textPrvi = "lack of Courage";
						fadePrefabScript.textDrugi = "Try harder";
						fadePrefabScript.textLoadingText = ((((((("\n" + "'Life shrinks or expands in") + "\n") + "proportion to one's courage.'") + "\n") + "- Anais Nin -")));
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
					}
				}
				else
				{
					// For this level number the player and all enemies are stopped, and after 2
					// seconds the fade opens with "The end" text.
					if (currentLevel == 82)
					{
						GetComponent<AudioSource>().PlayOneShot(congratulationAudio);
						iPhoneControle = false;
						velocity = Vector3.zero;
						PauseAll(false, true);
						ProsaoLevel();
						DisableAllEnemiesComponents();
						Instantiate(lifeGainedPrefab, new Vector3(0, 0, 125), Quaternion.identity);
						GetComponent<Animation>().Play("idleEdit");
						yield return new WaitForSeconds(2);
						fadePrefabScript.levelZaLoad = 2;
						fadePrefabScript.textPrvi = "The end";
						fadePrefabScript.textDrugi = "Thank You";
						fadePrefabScript.textLoadingText = ((((((("\n" + "'He who is brave") + "\n") + "is free.'") + "\n") + "- Seneca -")));
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
					}
					else
					{
						GetComponent<AudioSource>().PlayOneShot(congratulationAudio);
						ProsaoLevel();
						EnemiesEndAnimation();
						yield return new WaitForSeconds(0.3F);
						fadePrefabScript.levelZaLoad = 2;
						fadePrefabScript.textPrvi = "Congratulations!";
						fadePrefabScript.textDrugi = string.Empty;
						fadePrefabScript.textLoadingText = ("You finished level " + Application.loadedLevelName);
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
						yield return new WaitForSeconds(0.3F);
					}
				}
			}
			else
			{
				if (!prosaoJeLevel && !isDead) // Player is not dead and he has not finished level in time
				{
					GetComponent<AudioSource>().PlayOneShot(deadAudio);
					gameScript.gameLife = (gameScript.gameLife - 1);
					gameScript.gamePlayerDead = true;
					// State is saved before the lives check, so a game over saves first and then
					// resets the defaults.
					gameScript.SetPlayerPref();
					if (gameScript.gameLife <= 0)
					{
						gameScript.GameDefaultValues();
						fadePrefabScript.levelZaLoad = 1;
						fadePrefabScript.textPrvi = "Time's up";
						fadePrefabScript.textDrugi = "Game Over";
						fadePrefabScript.textLoadingText = "You are dead";
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
					}
					else
					{
						fadePrefabScript.levelZaLoad = 2;
						fadePrefabScript.textPrvi = "Time's up";
						fadePrefabScript.textDrugi = "Try Again";
						fadePrefabScript.textLoadingText = "loading";
						Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
					}
				}
				else
				{
					// Stops the joystick, plays the enemies' end animation, then disables every
					// MonoBehaviour on the player and its children. In Unity, disabling a
					// behaviour does not stop its running coroutines, so this coroutine continues.
					if (isDead) // Player is dead
					{
						yield return new WaitForSeconds(0.5F);
						guiCameraPlayerAudioSource.volume = 0.2F;
						GetComponent<AudioSource>().PlayOneShot(deadAudio);
						velocity = Vector3.zero;
						PauseAll(false, true);
						yield return new WaitForSeconds(0.5F);
						EnemiesEndAnimation();
						var coms = GetComponentsInChildren(typeof(MonoBehaviour));
						var i = 0;
						while (i < coms.Length)
						{
							var c = coms[i] as MonoBehaviour;
							if (c)
							{
								c.enabled = false;
							}
							i++;
						}
						yield return new WaitForSeconds(0.6F);
						DisableAllEnemiesComponents();
						// Sets time back to normal speed after the 0.5 slowdown from PlayerHealt,
						// before the fade starts.
						Time.timeScale = 1;
						gameScript.gameLife = (gameScript.gameLife - 1);
						gameScript.gamePlayerDead = true;
						if (gameScript.gameLife <= 0)
						{
							gameScript.GameDefaultValues();
							fadePrefabScript.levelZaLoad = 1;
							fadePrefabScript.textPrvi = "Baaaad";
							fadePrefabScript.textDrugi = "Game Over";
							fadePrefabScript.textLoadingText = "You are dead";
							Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
						}
						else
						{
							// Health is refilled before saving so the retry begins at full health.
							gameScript.gamePlayerHealt = gameScript.gamePlayerHealtMAX;
							gameScript.SetPlayerPref();
							fadePrefabScript.levelZaLoad = 2;
							fadePrefabScript.textPrvi = "Defeat";
							fadePrefabScript.textDrugi = "Try Harder";
							fadePrefabScript.textLoadingText = "better luck next time";
							Instantiate(fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
						}
					}
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Walks the first enemyArrayLength entries, skips any whose transform is unset or destroyed
	/// (Unity's bool check), and disables every MonoBehaviour on each enemy and its children.
	/// </summary>
	public virtual void DisableAllEnemiesComponents()
	{
		var i = 0;
		for ( ; i < enemyArrayLength ; i++)
		{
			if (enemyArray[i].enemyTransform)
			{
				var enemyComponents = enemyArray[i].enemyTransform.gameObject.GetComponentsInChildren(typeof(MonoBehaviour));
				MonoBehaviour s;
				int j = 0;
				while (j < enemyComponents.Length)
				{
					s = enemyComponents[j] as MonoBehaviour;
					if (s)
					{
						s.enabled = false;
					}
					j++;
				}
			}
		}
	}

	/// <summary>
	/// unPause true enables the components and false disables them. With onlyJoystick true, only
	/// the Joystick3Djs components under the object named "Joystick3D" are affected; otherwise
	/// SpecialWeapon components and Krhotina components whose particleActive is set are toggled
	/// too. An object with that name must exist, because the Find result is used without a check.
	/// </summary>
	public virtual void PauseAll(bool unPause, bool onlyJoystick)
	{
		if (onlyJoystick == false)
		{
			var playerSpecial = FindObjectsOfType(typeof(SpecialWeapon)) as SpecialWeapon[];
			for (int i = 0; i < playerSpecial.Length; i++)
			{
				var pS = playerSpecial[i];
				if (unPause)
				{
					pS.enabled = true;
				}
				else
				{
					pS.enabled = false;
				}
			}
			var krhotina = FindObjectsOfType(typeof(Krhotina)) as Krhotina[];
			for (int i = 0; i < krhotina.Length; i++)
			{
				var k = krhotina[i];
				if (unPause)
				{
					if (k.particleActive)
					{
						k.enabled = true;
					}
				}
				else
				{
					if (k.particleActive)
					{
						k.enabled = false;
					}
				}
			}
		}
		var joystick = GameObject.Find("Joystick3D");
		var joystickComponents = joystick.GetComponentsInChildren<Joystick3Djs>();
		for (int i = 0; i < joystickComponents.Length; i++)
		{
			var jS = joystickComponents[i];
			if (unPause)
			{
				jS.enabled = true;
			}
			else
			{
				jS.enabled = false;
			}
		}
	}

	public virtual void SetPrefabAudioVolume(bool tisina)
	{
		var prefabs = null as GameObject[];
		// Loads every GameObject under the Resources folder "EffectPrefab" and copies them into a
		// typed array so their AudioSource can be read.
		var loadedPrefabs = Resources.LoadAll("EffectPrefab", typeof(GameObject)) as object[];
		prefabs = new GameObject[loadedPrefabs.Length];
		System.Array.Copy(loadedPrefabs, prefabs, prefabs.Length);
		for (var i = 0; i < prefabs.Length; i++)
		{
			var prefab = prefabs[i].GetComponent(typeof(AudioSource)) as AudioSource;
			if (prefab)
			{
				if (!tisina)
				{
					// The volume is set on the loaded prefabs themselves, so later instances of
					// them start with this volume: 0 when tisina is true and 1 otherwise.
					prefab.volume = 1;
				}
				else
				{
					prefab.volume = 0;
				}
			}
		}
	}
}
