using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class SideScrollControl2D : MonoBehaviour
{
	public virtual void SpawnEnemies(int numberOfSpawns)
	{
		// Spawning runs only while the counter is 1 or 2; the third call resets it to 0 and spawns
		// nothing, so two of every three calls do work.
		canSpawnCounter++;
		if(canSpawnCounter<3)//ogranicava broj pozivanja "for" funkcije svako 3 poziva 1
		{
			// Each iteration tries one pool slot; an occupied slot or a slot with no transform
			// still uses up the iteration without spawning.
			for (int i = 0; i < numberOfSpawns; i++)
			{			
				lastSpawnEnemy++;//povecava se dohvat zadnjeg spawna
				// The cursor wraps round the pool, so repeated calls cycle through every slot in
				// turn.
				if (lastSpawnEnemy >= totalSpawnEnemiesPool) lastSpawnEnemy = 0;//ukoliko je dohvat veci od spawn liste on se vraca na nulu
				int totalEnemy = 0;// na svako pozivanje kvantitet neprijatelja se resetira
				// The cap grows with the stage. For example, stage 4 gives 3 + 1.2 = 4.2,
				// truncated to 4, and stage 10 gives 6.
				int maxNumberOfEnemy = (int) (3+Mathf.Abs(currentStage*0.3f));//odredjuje se sway stagea max broj neprijatelja koje ce biti u igri
				// The recount runs on every iteration, so enemies activated earlier in this same
				// call are included.
				for (int eC = 0; eC < enemyArray.Length; eC++) if (enemyArray[eC].enemyTransform && enemyArray[eC].used) totalEnemy++;//ukupan broj neprijatelja u igri	
				if ((!enemyArray[lastSpawnEnemy].used) && (enemyArray[lastSpawnEnemy].enemyTransform))//ukoliko dohvaceni spawn nije posjednut i ako se nalazi u listi	           
				{
					// Nothing spawns once the player is within maxInstantiateDist of the level end
					// (after subtracting endLevelInstantiateDist), or once the live count has
					// reached the cap.
					if ((myRayTransform.position.x - endLevelInstantiateDist <= maxInstantiateDist) || totalEnemy >= maxNumberOfEnemy) continue;//ukoliko igrac dode do max dohvacenog mjesta vise se neprijatelji ne instanciraju
				// This counts every activation, including a mega boss that is never repositioned
				// below.
				totalNmbOfSpawnEnemies++;
				// The horizontal offset from the player is 15 to 20 units, and the depth is 0 to
				// -15 units.
				float randRadius = Random.Range(15f, 20f);
				float randZ = Random.Range(0f, -15f);                                    
					// Activation and marking the slot used happen before the script checks, so a
					// mega boss slot is also taken, but it keeps its current position.
					enemyArray[lastSpawnEnemy].enemyTransform.gameObject.SetActive(true);//instancira neprijatelja
					enemyArray[lastSpawnEnemy].used = true;//posjeduje se neprijatelj
					// Only the first script present on the slot is handled, in the order A, B, C.
					if (enemyArray[lastSpawnEnemy].enemyScript)//ukoliko je prvi tip skripte presutna 
					{
						if (!enemyArray[lastSpawnEnemy].enemyScript.isMegaBoss)//ukoliko je neprijatelj regularan 
						{						
							// The enemy stores its slot index so the slot can be released when it
							// dies.
							enemyArray[lastSpawnEnemy].enemyScript.enemySpawnID = lastSpawnEnemy;//dohvati se ID spawna kako bisa se u slucaju smrti spremio u prasnu listu 
							enemyArray[lastSpawnEnemy].enemyScript.enabled = true;//omoguci se skripta neprijatelja
							if(!enemyArray[lastSpawnEnemy].enemyScript.cuvarLedja)//ukoliko dane ide desno
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x-randRadius),enemyArray[lastSpawnEnemy].enemyTransform.position.y,enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga desno
							else enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x+randRadius), enemyArray[lastSpawnEnemy].enemyTransform.position.y, enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga lijevo
							// The enemy starts 100 units lower than its stored height.
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, (enemyArray[lastSpawnEnemy].enemyTransform.position.y-100), enemyArray[lastSpawnEnemy].enemyTransform.position.z);//ogranici skok neprijatelja
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, enemyArray[lastSpawnEnemy].enemyTransform.position.y, randZ);//random z os neprijatelja pole 
						}

					}
					else if (enemyArray[lastSpawnEnemy].enemyScriptB)//ukoliko je druga skripta presutna 
					{
						if (!enemyArray[lastSpawnEnemy].enemyScriptB.isMegaBoss)//ukoliko je neprijatelj regularan 
						{
							enemyArray[lastSpawnEnemy].enemyScriptB.enemySpawnID = lastSpawnEnemy;//dohvati se ID spawna kako bisa se u slucaju smrti spremio u prasnu listu 
							enemyArray[lastSpawnEnemy].enemyScriptB.enabled = true;//omoguci se skripta neprijatelja
							if (!enemyArray[lastSpawnEnemy].enemyScriptB.cuvarLedjaB)//ukoliko dane ide desno
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x - randRadius), enemyArray[lastSpawnEnemy].enemyTransform.position.y, enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga desno
							else enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x + randRadius), enemyArray[lastSpawnEnemy].enemyTransform.position.y, enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga lijevo
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, (enemyArray[lastSpawnEnemy].enemyTransform.position.y - 100), enemyArray[lastSpawnEnemy].enemyTransform.position.z);//ogranici skok neprijatelja
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, enemyArray[lastSpawnEnemy].enemyTransform.position.y, randZ);//random z os neprijatelja pole 
						}
					}
					else if (enemyArray[lastSpawnEnemy].enemyScriptC)//ukoliko je treca skripta presutna 
					{
						if (!enemyArray[lastSpawnEnemy].enemyScriptC.isMegaBoss)//ukoliko je neprijatelj regularan 
						{						
							enemyArray[lastSpawnEnemy].enemyScriptC.enemySpawnID = lastSpawnEnemy;//dohvati se ID spawna kako bisa se u slucaju smrti spremio u prasnu listu 
							enemyArray[lastSpawnEnemy].enemyScriptC.enabled = true;//omoguci se skripta neprijatelja
							if (!enemyArray[lastSpawnEnemy].enemyScriptC.cuvarLedjaC) //ukoliko dane ide desno
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x - randRadius), enemyArray[lastSpawnEnemy].enemyTransform.position.y, enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga desno
							else enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3((myRayTransform.position.x + randRadius), enemyArray[lastSpawnEnemy].enemyTransform.position.y, enemyArray[lastSpawnEnemy].enemyTransform.position.z);//spawnaj ga lijevo
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, (enemyArray[lastSpawnEnemy].enemyTransform.position.y - 100), enemyArray[lastSpawnEnemy].enemyTransform.position.z);//ogranici skok neprijatelja
							enemyArray[lastSpawnEnemy].enemyTransform.position = new Vector3(enemyArray[lastSpawnEnemy].enemyTransform.position.x, enemyArray[lastSpawnEnemy].enemyTransform.position.y, randZ);//random z os neprijatelja pole 
						}
					}

				}
			}
		}
		else canSpawnCounter = 0;
	}

	#region Enumerators

	#region Startup

	IEnumerator UvodnaCutScena()//u eng utvarno cut scena
	{
		return new UvodnaCutScenaGenerator(this).GetEnumerator();
	}
	#endregion

	#region Specials

	[System.Serializable]
	internal sealed class SpecialAttackCoroutine : Boo.Lang.GenericGenerator<WaitForSeconds>//coroutine za specijalni napadaj
	{
		internal SideScrollControl2D controller;

		public SpecialAttackCoroutine(SideScrollControl2D self_)
		{
			controller = self_;
		}

		/// <summary>
		/// With flakes enabled, the whole special lasts 1.3 × specialTime. For example, a
		/// specialTime of 2 gives 0.6 s before the flakes fire plus another 2 s.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			//visualni prikaz celnikovog specijalnog napadaja
			UnityEngine.Object.Instantiate(controller.prefabSpecialWeapon, controller.prefabSpecialWeaponInstantiatePozicija.position, Quaternion.identity);
			controller.audio.PlayOneShot(controller.playerSpecialClip);//zvuk celnikovog specijalnog napadaja
			controller.igrac.renderer.material.mainTexture = controller.tekstureSpecial;//prebacuje teksturu na specijalnu
			// One use of the special is spent every time this coroutine runs.
			controller.specialAmmoNumber -= 1;//smanjuje sansu za iskoristavati specijalni napadaj (medjaj u rudnicima)
			controller.GuiScore();//azuriranje rezultata u hud-u
			// Another special is not allowed until this time.
			controller.canSpecialTime = Time.time + controller.specialTime;//poziva vrijeme 
			controller.StartCoroutine(controller.EnableShadow());
			//kompletni specijalni poteg celnika
			if (controller.specialFlakes)// ukoliko se ga omogucen
			{
				// The flakes hit part way through the animation instead of at its end.
				yield return new WaitForSeconds(controller.specialTime*0.3f);//omogucava se da se napad desava i prije nego animacija zavrsi
				// The facing is read from the sign of the x scale. Casting to int assumes a scale
				// of ±1, because fractional values truncate toward 0.
				int direkcijaFlakes = (int)controller.myRayTransform.localScale.x;//dohvaca se smjer lika
				// For example, a specialStrenght of 10 gives flakes lasting 6 s.
				float flakesTime= controller.specialStrenght*0.6f;//vrijeme trajanja specijalnog poteza
				controller.SpecialFlakesAction(direkcijaFlakes, controller.specialFlakesWeaponDistanceX, controller.specialFlakesWeaponDistanceZ, controller.shootShortDistanceStrenght, flakesTime);//dohvati se akcija iz druge metode
			}
			// An idle arrow is moved 100 units up during the attack so it can't be fired. It is
			// put back only at the end.
			if (controller.crossbow&&(!controller.arrowSkripta.arrowActive)) controller.arrow.position = new Vector3(controller.arrow.position.x, controller.arrow.position.y + 100, controller.arrow.position.z);//iskljucenje prazne strijele kako bi se ograacilo pucanje
			yield return new WaitForSeconds(controller.specialTime);//aktivno cekanje dok traje specijalni napad	
			// The flag is cleared before the arrow check below, so that check passes unless a
			// melee attack is running.
			controller.isSpecialAttacking = false;
			controller.igrac.renderer.material.mainTexture = controller.tekstureShoot;//vracanje tekstureu u normalu		
			if ((controller.crossbow) && (!controller.arrowSkripta.arrowActive) && (!controller.isMacAttacking) && (!controller.isSpecialAttacking))
			{//aktiviranje strijele
				controller.arrow.gameObject.transform.parent = controller.parentArrowObject.gameObject.transform;
				controller.arrow.position = controller.arrowInstantiatePozicija.position;
			}
		}
	}
	#endregion

	#region Flakes

	[System.Serializable]
	internal sealed class FlakesDamageCoroutine : Boo.Lang.GenericGenerator<WaitForSeconds>//corotine za specijalni flakes napadaj
	{
		/// <summary>
		/// The same index is used for arEnemyGameObject and enemyArray, so both arrays must line up
		/// slot for slot.
		/// </summary>
		internal int enemyIndex;
		internal float flakesTime;
		internal SideScrollControl2D controller;

		public FlakesDamageCoroutine(int i, float flakesTime, SideScrollControl2D self_)
		{
			enemyIndex = i;
			this.flakesTime = flakesTime;
			controller = self_;
		}

		/// <summary>
		/// The branch is picked by tag. Any other tag does nothing, and an enemy that is already
		/// dead is skipped.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			if (controller.arEnemyGameObject[enemyIndex].tag == "Enemy")//standardni neprijatelj
			{
				if (!controller.enemyArray[enemyIndex].enemyScript.enemyDead)//ukoliko je neprijatelj ziv
				{
					// The enemy is held out of its normal behaviour while the effect lasts.
					controller.enemyArray[enemyIndex].enemyScript.enemyAlive = false;//iskljuci se prijasnji gameObject animacije
					// specialStrenght is added to enemyHealt, not subtracted.
					controller.enemyArray[enemyIndex].enemyScript.enemyHealt += controller.specialStrenght;
					controller.enemyArray[enemyIndex].enemyScript.gameObject.animation.Stop();					
					if (!controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScript.gameObject.animation.CrossFade("eAidleEdit", 0.2f);//smirivanje animacije udatanja
					else
					{
						controller.enemyArray[enemyIndex].enemyScript.gameObject.animation.CrossFade("eAwalkEdit", 0.2f);//smirivanje animacije udatanja, implementirajuci micanje nakon vracanja u normalu
						controller.enemyArray[enemyIndex].enemyScript.meleeAtack = true;
						controller.enemyArray[enemyIndex].enemyScript.knockForce = controller.specialKnock;
					}
					controller.enemyArray[enemyIndex].enemyScript.gameObject.animation.Play("EnemyPromjenaboje");//animacija bojanja
					controller.Accuracy(controller.specialStrenght, 1);//dodavanje gameplay-ya
					controller.enemyArray[enemyIndex].enemyScript.enemyAGameObject.renderer.material.mainTexture = controller.enemyArray[enemyIndex].enemyScript.enemyHitedTex;//specijalni tekstura
					// How long the effect lasts depends on the enemy type: 0.8 × flakesTime for A,
					// 0.6 × for B and 1.2 × for C. For example, a flakesTime of 6 gives 4.8 s, 3.6
					// s and 7.2 s.
					yield return new WaitForSeconds(flakesTime*0.8f);//cekanje dok traje efekt vremena
					if (controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScript.meleeAtack = false;//vraca se u normalu
					// Death is checked again after the wait, so an enemy killed during the effect
					// is not brought back to life.
					if (!controller.enemyArray[enemyIndex].enemyScript.enemyDead) controller.enemyArray[enemyIndex].enemyScript.enemyAlive = true;
					// The texture is restored only if the transform still exists after the wait.
					if (controller.enemyArray[enemyIndex].enemyTransform) controller.enemyArray[enemyIndex].enemyScript.enemyAGameObject.renderer.material.mainTexture = controller.enemyArray[enemyIndex].enemyScript.enemyMainTex;
				}
			}
			else if (controller.arEnemyGameObject[enemyIndex].tag == "EnemyB")//neprijatelj druge skripte uz moguce promjene redom 					
			{
				if (!controller.enemyArray[enemyIndex].enemyScriptB.enemyDeadB)
				{
					controller.enemyArray[enemyIndex].enemyScriptB.enemyAliveB = false;
					controller.enemyArray[enemyIndex].enemyScriptB.enemyHealt += controller.specialStrenght;
					controller.enemyArray[enemyIndex].enemyScriptB.gameObject.animation.Stop();
					if (!controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScriptB.gameObject.animation.CrossFade("eBidleEdit", 0.2f);
					else
					{
						controller.enemyArray[enemyIndex].enemyScriptB.gameObject.animation.CrossFade("eBwalkEdit", 0.2f);//smirivanje animacije udatanja, implementirajuci micanje nakon vracanja u normalu					
						controller.enemyArray[enemyIndex].enemyScriptB.meleeAtack = true;
						controller.enemyArray[enemyIndex].enemyScriptB.knockForceB = controller.specialKnock;
					}
					controller.enemyArray[enemyIndex].enemyScriptB.gameObject.animation.Play("EnemyBPromjenaboje");//animacija bojanja
					controller.Accuracy(controller.specialStrenght, 1);//dodavanje gameplay-ya
					controller.enemyArray[enemyIndex].enemyScriptB.enemyGameObject.renderer.material.mainTexture = controller.enemyArray[enemyIndex].enemyScriptB.enemyBHitedTex;//specijalni tekstura
					yield return new WaitForSeconds(flakesTime*0.6f);//cekanje dok traje efekt vremena
					if (controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScriptB.meleeAtack = false;//vraca se u normalu
					if (!controller.enemyArray[enemyIndex].enemyScriptB.enemyDeadB) controller.enemyArray[enemyIndex].enemyScriptB.enemyAliveB = true;
					if (controller.enemyArray[enemyIndex].enemyTransform) controller.enemyArray[enemyIndex].enemyScriptB.enemyGameObject.renderer.material.mainTexture =controller.enemyArray[enemyIndex].enemyScriptB.teksturaEB2;
				}							
			}
			else if (controller.arEnemyGameObject[enemyIndex].tag == "EnemyC")//neprijatelj trece skripte uz moguce promjene redom 					
			{
				if (!controller.enemyArray[enemyIndex].enemyScriptC.enemyDeadC)
				{
					controller.enemyArray[enemyIndex].enemyScriptC.enemyCAlive = false;
					controller.enemyArray[enemyIndex].enemyScriptC.enemyHealt += controller.specialStrenght;
					controller.enemyArray[enemyIndex].enemyScriptC.gameObject.animation.Stop();
					if (!controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScriptC.gameObject.animation.CrossFade("eCidleEdit", 0.2f);
					else
					{
						controller.enemyArray[enemyIndex].enemyScriptC.gameObject.animation.CrossFade("eCwalkEdit", 0.2f);//smirivanje animacije udatanja, implementirajuci micanje nakon vracanja u normalu					
						controller.enemyArray[enemyIndex].enemyScriptC.meleeAtack = true;
						controller.enemyArray[enemyIndex].enemyScriptC.knockForceC = controller.specialKnock;
					}
					controller.enemyArray[enemyIndex].enemyScriptC.gameObject.animation.Play("EnemyCPromjenaboje");//animacija bojanja
					controller.Accuracy(controller.specialStrenght, 1);//dodavanje gameplay-ya
					controller.enemyArray[enemyIndex].enemyScriptC.enemyGameObject.renderer.material.mainTexture = controller.enemyArray[enemyIndex].enemyScriptC.enemyCHitedTex;//specijalni tekstura
					yield return new WaitForSeconds(flakesTime*1.2f);//cekanje dok traje efekt vremena
					if (controller.specialFlakesMagic2) controller.enemyArray[enemyIndex].enemyScriptC.meleeAtack = false;//vraca se u normalu
					if (!controller.enemyArray[enemyIndex].enemyScriptC.enemyDeadC) controller.enemyArray[enemyIndex].enemyScriptC.enemyCAlive = true;
					if (controller.enemyArray[enemyIndex].enemyTransform) controller.enemyArray[enemyIndex].enemyScriptC.enemyGameObject.renderer.material.mainTexture =controller.enemyArray[enemyIndex].enemyScriptC.teksturaEB1;
				}
			}
		}
	}
	#endregion

	#region Meelee

	[System.Serializable]
	internal sealed class MeleeAttackCoroutine : Boo.Lang.GenericGenerator<WaitForSeconds>//u eng za izvrsavanje melee-a
	{
		internal SideScrollControl2D controller;

		public MeleeAttackCoroutine(SideScrollControl2D self_)
		{
			controller = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// The final else belongs to this if, because the inner if already has its own else. A
			// plain ShootRay happens only when meleeknock is off.
			if (controller.meleeknock)//u eng ukoliko je meleeknock ukljucen
			if (!controller.isFart)//ukoliko se tipka ne drzi
			{
				int direkcijaShoot = (int)controller.myRayTransform.localScale.x;//dohvati smjer u koji lik gleda 
				controller.ShootgunCheckDistance(direkcijaShoot, controller.meleeWeaponDistance, controller.meleeWeaponDistanceZ, controller.meleeStrenght, controller.meleeStrenght, controller.meleeBum, true, controller.meleeKnock);//u eng pucaj u smjeru gledanja
			}	
			else//u eng ukoliko se gumb za upozadje "fart" drzi
			{
				int direkcijaFart = 0;
				if (!controller.isBurp)//u eng pokretni
				{
					// The moving variant hits behind the player, and the effect is mirrored to
					// face that way.
					direkcijaFart = ((int)-controller.myRayTransform.localScale.x);//u eng ce bit suprotno od smjera gleda lik
				
					if (direkcijaFart == -1) controller.fart.localScale = new Vector3(1, 1, 1); 
					else controller.fart.localScale = new Vector3(-1, 1, 1);//u eng rotiraj mu odgovaraje	
				}
				else direkcijaFart = ((int)controller.myRayTransform.localScale.x);//nepokretni
				controller.ShootgunCheckDistance(direkcijaFart, controller.meleeWeaponDistance, controller.meleeWeaponDistanceZ, controller.meleeStrenght, controller.meleeStrenght, controller.meleeBum, true, controller.meleeKnock);//u eng pucaj kao napad upozada
				controller.fart.gameObject.SetActive(true);//aktivira se fart gameObject
				controller.fart.position = controller.fartInstantiatePosition.position;//postavlja se na odredjenu poziciju
				if (!controller.isBurp) controller.fart.gameObject.animation.Play("fartAnimEdit");
				else controller.fart.gameObject.animation.Play("burpEdit");
			}		
			else controller.ShootRay(controller.meleeWeaponDistance, true, 2);//u eng u protivnom standardan udarac na jednu stranu

			controller.audio.PlayOneShot(controller.playerAttackClip);//siri se zvuk
			// Shooting and other actions stay blocked until canAttackTime. They are not re-enabled
			// here.
			controller.canShoot = false;
			controller.canAction = false;
			controller.canAttackTime = Time.time + controller.macAttackTime;//u eng specificira odredjeno vrjeme za kojie mora aktivno cekati
			controller.igrac.renderer.material.mainTexture = controller.tekstureMelee;
			// The weapon trail is skipped for the fart variant.
			if (!controller.isFart) controller.macSkripta.MacTrail();
			if ((controller.crossbow) && (!controller.arrowSkripta.arrowActive)) controller.arrow.position = new Vector3(controller.arrow.position.x, controller.arrow.position.y + 100, controller.arrow.position.z);//iskljucenje prazne strijele kako bi se ograacilo pucanje
			yield return new WaitForSeconds(controller.macAttackTime);//u eng aktivno ceka prije izvrsavanja	
			controller.igrac.renderer.material.mainTexture = controller.tekstureShoot;//vajracanje u normalu
			// The flag is cleared before the arrow check, so the arrow can be restored once no
			// special is running.
			controller.isMacAttacking = false;
			if (controller.isFart)
			{
				// The effect is moved away before being deactivated, which mirrors how it is
				// hidden elsewhere.
				controller.fart.position = new Vector3(controller.fart.position.x, controller.fart.position.y + 100, controller.fart.position.z);//iskljucenje gameObjecta
				controller.fart.gameObject.SetActive(false);

			}
			if ((controller.crossbow) && (!controller.arrowSkripta.arrowActive) && (!controller.isMacAttacking) && (!controller.isSpecialAttacking))
			{//aktiviranje strijele
				controller.arrow.gameObject.transform.parent = controller.parentArrowObject.gameObject.transform;
				controller.arrow.position = controller.arrowInstantiatePozicija.position;
			}						
		}
	}
	#endregion

	#region Ouch

	[System.Serializable]
	internal sealed class PlayerHitCoroutine : Boo.Lang.GenericGenerator<WaitForSeconds>//u eng coroutin za da ostvarimo osjecaj povrede
	{
		internal int hitStrength;
		internal SideScrollControl2D controller;

		public PlayerHitCoroutine(int playerHitStrenght, SideScrollControl2D self_)
		{
			hitStrength = playerHitStrenght;
			controller = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			// Nothing happens, not even damage, when the health check fails.
			if (controller.PlayerHealtCheck())//provjera dal igrac ima zivota
			{
				controller.HitEffectSkriptaSend();//u eng salje efekt udata(plavih trouglova) skripti od udata
				controller.playerHealt -= hitStrength;//u eng dohvata smanjivanje zivota prema povredi
				controller.healtSkripta.HealtBar(controller.playerHealtMAX,controller.playerHealt);//ispis zivota
				//ovo dolje je animacija udatanja igraca papira sve u granicama normale
				int rand = Random.Range(1, 4);//u eng generirasje random broj od 1 do 3 koji nasumicno bira animaciju
				// The player is slowed to 1 for the length of the reaction, then given
				// gameScript.gameSpeed again.
				controller.forwardSpeed = 1;//zaustavljavanje igraca
				controller.backwardSpeed = 1;//zaustavljavanje igraca
				if (rand == 1)//u eng ako je broj izvadjen 1
				{
					controller.animation.Play("shooted1");//u eng pokreni animaciju 1
					controller.audio.PlayOneShot(controller.playerHitedClip1);//u eng pusti taj zvuk
					yield return new WaitForSeconds(controller.shooted1Time);//u eng aktivno cekaj, u ovom slucaju vrijenme od animacije
					// Only the first reaction stops its animation explicitly. The other two let
					// theirs play out.
					controller.animation.Stop("shooted1");
					controller.forwardSpeed = controller.gameScript.gameSpeed;
					controller.backwardSpeed = controller.gameScript.gameSpeed;
				}
				else if (rand == 2)
				{
					controller.animation.Play("shooted2");//u eng pokretanje animacije 2
					controller.audio.PlayOneShot(controller.playerHitedClip2);
					yield return new WaitForSeconds(controller.shooted2Time);
					controller.forwardSpeed = controller.gameScript.gameSpeed;
					controller.backwardSpeed = controller.gameScript.gameSpeed;
				}
				else if (rand == 3)
				{
					controller.animation.Play("shooted3");
					controller.audio.PlayOneShot(controller.playerHitedClip3);
					yield return new WaitForSeconds(controller.shooted3Time);
					controller.forwardSpeed = controller.gameScript.gameSpeed;
					controller.backwardSpeed = controller.gameScript.gameSpeed;
				}
				// The score and health display is refreshed only after the reaction wait has
				// finished.
				controller.GuiScore();//poziva se iscrtavanje kolicine zivota
				// The death sequence needs health at or below 0 and samoJednomMeZovi below 1. This
				// coroutine never changes that counter.
				if (controller.playerHealt <= 0 && controller.samoJednomMeZovi < 1)
				{
					controller.audio.PlayOneShot(controller.playerDeadClip);//zvuk za smrt
					controller.textBoolean = true;//u eng text je true
					controller.cameraSkripta.CameraZoom();//poziva se skripta kamere za zoom
					controller.animation.Play("dead");//u eng pokrece se animacija
					// This wait runs at normal speed. Once timeScale is halved, later scaled waits
					// take twice as long in real time.
					yield return new WaitForSeconds(0.2f);//aktivno se ceka before se izvede navedeno
					Time.timeScale = 0.5f;//usporava se trajanje igre
					controller.filmStrip.Fine();//zapocinje mali cut scen izrezanog djela videa
					// The player's state is saved as a failed level.
					controller.CollectCurrentStateAndLoadNextLevel(false, true, 1);//da se sacuvaju informacije igraca prije zavrsetka		
				}
			}
		}
	}
	#endregion

	#region Pausado

	[System.Serializable]
	internal sealed partial class GameFlowGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>//corotine za pausu i meni
	{
		internal bool passedLevel;
		internal bool isDead;
		internal int onlyOneCall;
		internal SideScrollControl2D controller;

		public GameFlowGenerator(bool prosaoJeLevel, bool isDead, int onlyOneCall, SideScrollControl2D self_)
		{
			passedLevel = prosaoJeLevel;
			this.isDead = isDead;
			this.onlyOneCall = onlyOneCall;
			controller = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new GameFlowEnumerator(passedLevel, isDead, onlyOneCall, controller);
		}

		[System.Serializable]
		internal sealed partial class GameFlowEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Component[] childBehaviourComponents;
			internal Component component;
			internal MonoBehaviour behaviour;
			internal int componentIndex;
			internal Component[] cachedComponents;
			internal int cachedLength;
			internal bool passedLevel;
			internal bool isDead;
			internal int onlyOneCall;
			internal SideScrollControl2D controller;

			public GameFlowEnumerator(bool prosaoJeLevel, bool isDead, int onlyOneCall, SideScrollControl2D self_)
			{
				passedLevel = prosaoJeLevel;
				this.isDead = isDead;
				this.onlyOneCall = onlyOneCall;
				controller = self_;
			}
		}
	}
	#endregion

	#endregion

	#region OnApplicationQuit
	public virtual void OnApplicationQuit()
	{		
	}

	#endregion
}
