/*
 * Sets up a stage's enemies and its end boundary, stops enemies when a level ends, and stores the
 * level's results. StageSetup shifts the boundary objects by level or stage, sets the timer, and
 * derives the camera limits and the spawn distances maxInstantiateDist and minInstantiateDist from
 * the boundary's final x. InstantiateEnemies reads those distances, so its spawn bands depend on
 * them being set first. It shuffles enemyArray's transforms, scales and places each enemy by tag
 * and index, then writes the new order back with matching script references, which
 * EnemiesEndAnimation later reads. A mega boss on a level that is not the special one calls
 * PomakniZadnjuGranicu, which moves the boundary again, and ProsaoLevel copies the player's
 * results to gameScript and saves them.
 */
using UnityEngine;
using System;
using UnityScript.Lang;
using Array = System.Array;
using Random = UnityEngine.Random;

	public partial class SideScrollControl2D : MonoBehaviour
	{
		public virtual  void InstantiateEnemies (  )
		{
			// Sized to enemyArrayLength. Slots whose enemyTransform is empty stay null and are
			// shuffled along with the rest, and every later loop skips them.
			Transform[] enemies  = new Transform[ enemyArrayLength ];
			for (int i = 0; i < enemyArrayLength; i++)
				if(enemyArray[ i ].enemyTransform)
					enemies[ i ] = enemyArray[ i ].enemyTransform;
			// After this shuffle, index k no longer matches the slot in enemyArray it came from;
			// the write-back loop at the end writes the new order back.
			RandomizeBuiltinArray( enemies );
			Transform[] specialKrhotineTransform  = null;
			// The length is read once and used both to size this array and as the exclusive upper
			// bound of the per-enemy pick.
			int length = Extensions.get_length(enemiesSpecialKrhotineArray);
			specialKrhotineTransform = new Transform[ length ];
			for (int j = 0; j < length; j++)
				if(enemiesSpecialKrhotineArray[ j ].enemiesSpecialKrhotine)
					specialKrhotineTransform[ j ] = enemiesSpecialKrhotineArray[ j ].enemiesSpecialKrhotine;
			RandomizeBuiltinArray( specialKrhotineTransform );
			bool specialDrtSAdanzira  = false;
			// The "+ 2 - 2" cancels out, so this is true when the level is exactly four times the
			// stage. For example, stage 3 with level 12 sets the flag, and level 13 does not. The
			// flag switches every mega boss below to the far placement and a smaller health bonus.
			if(currentLevel == 4 * currentStage + 2 - 2)
				specialDrtSAdanzira = true;
			else
				specialDrtSAdanzira = false;
			for (int k = 0; k < enemyArrayLength; k++)
				if(enemies[ k ])
				{
					// The integer Random.Range excludes its upper bound, so this is 4 or 5.
					int specialKrhotine  = UnityEngine.Random.Range(4, 6);
					// Picks a slot index from 0 to length - 1 in enemiesSpecialKrhotineArray. The
					// same index is checked below and then marked taken at the end of this
					// iteration.
					int specialKrhotineArrayLength  = Random.Range(0, length);
					int instantiateDistanceMin  = 0;
					int instantiateDistanceMax  = 0;
					// Sight range for Enemy and EnemyB types is 21 to 32. The next line gives
					// EnemyC 18 to 23.
					int sightDistanceArray  = Random.Range(21, 33);
					int sightDistanceArrayB  = Random.Range(18, 24);
					// The band is chosen by shuffled index. Index 0 gets negative x values behind
					// the start, the first half of the remaining indexes get the near band, and
					// the rest get the far band.
					if(k == 0)
					{
						if(currentLevel == 3)
							instantiateDistanceMin = -34;
						else
							instantiateDistanceMin = -20;
						instantiateDistanceMax = -28;
					}
					else if(k > 0 && !(k > Mathf.Floor((float)enemyArrayLength * 0.5f)))
					{
						instantiateDistanceMin = minInstantiateDist;
						// With maxInstantiateDist 200 and minInstantiateDist -37, this band is x
						// from -37 up to but not including 66. The far band below starts at 65 and
						// ends before 110, so the two bands share one value.
						instantiateDistanceMax = (int)Mathf.Floor((float)maxInstantiateDist * 0.33f);
					}
					else
					{
						instantiateDistanceMin = (int)Mathf.Floor((float)maxInstantiateDist * 0.33f) - 1;
						instantiateDistanceMax = (int)Mathf.Floor((float)maxInstantiateDist * 0.55f);
					}
					// Each enemy gets a 0 or 1 here, and 0 makes it clever, so about half are
					// clever.
					int enemiesCleverArray  = Random.Range(0, 2);
					// A value from 0 to 2. For EnemyB only 0 leaves it not speedy, so about two in
					// three are speedy.
					int enemiesSpeedArray  = Random.Range(0, 3);
					// Counts every non-null enemy whatever its tag, including ones with none of
					// the three tags handled below.
					enemiesTotal += 1;
					// The three tag checks are separate ifs. A GameObject has one tag, so at most
					// one block runs per enemy.
					if(enemies[ k ].gameObject.tag == "Enemy")
					{
						// The as-cast gives null if the object has no EnemyScript, and the next
						// line would then throw.
						EnemyScript enemyRB  = enemies[ k ].gameObject.GetComponent(typeof(EnemyScript)) as EnemyScript;
						// Each type gets its own margin below the spawn limit: 3 for Enemy, 5 for
						// EnemyB and 2 for EnemyC.
						enemyRB.maxInstantiateDistancaEnemyA = maxInstantiateDist - 3;
						// From level 83 on, health, reincarnation, speed and animation scaling are
						// all skipped. Placement, sight and the clever flag still apply.
						if(currentLevel < 83)
							if(!enemyRB.isMegaBoss)
								if(enemyRB.isBoss)
								{
									// Worked example for stage 10: health gains Round(7.0), which
									// is 7, and reincarnateMax becomes 8 + Round(3.0), which is
									// 11.
									enemyRB.enemyMaxHealt = (int)(enemyRB.enemyMaxHealt + Mathf.Round((float)currentStage * 0.7f));
									enemyRB.reincarnateMax = (int)(8 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB.speedMultiplier = Random.Range(1.05f + currentStage * 0.02f, 1.08f + currentStage * 0.02f);
									enemies[ k ].gameObject.animation["eAidleEdit"].speed = 1.12f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eAwalkEdit"].speed = 1.12f + currentStage * 0.015f;
								}
								else
								{
									enemyRB.enemyMaxHealt = (int)(enemyRB.enemyMaxHealt + Mathf.Round((float)currentStage * 0.6f));
									enemyRB.reincarnateMax = (int)(12 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB.speedMultiplier = Random.Range(1.02f + currentStage * 0.02f, 1.05f + currentStage * 0.02f);
									enemies[ k ].gameObject.animation["eAidleEdit"].speed = 1.05f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eAwalkEdit"].speed = 1.05f + currentStage * 0.015f;
								}
							else
							{
								// Here the stage term is rounded before it is added. For stage 10,
								// Round(0.2) is 0, so the range stays 1.28 to 1.3.
								enemyRB.speedMultiplier = Random.Range(1.28f + Mathf.Round((float)currentStage * 0.02f), 1.3f + Mathf.Round((float)currentStage * 0.02f));
								enemies[ k ].gameObject.animation["eAidleEdit"].speed = 1.25f + currentStage * 0.015f;
								enemies[ k ].gameObject.animation["eAwalkEdit"].speed = 1.25f + currentStage * 0.015f;
								// The health bonus is added to the enemy's existing value, 14 per
								// stage or 10 per stage on the special level. At stage 10 that is
								// +140 or +100.
								if(!specialDrtSAdanzira)
									enemyRB.enemyMaxHealt = (int)(enemyRB.enemyMaxHealt + Mathf.Round((float)(currentStage * 14)));
								else
									enemyRB.enemyMaxHealt = (int)(enemyRB.enemyMaxHealt + Mathf.Round((float)(currentStage * 10)));
							}
						if(!enemyRB.cuvarLedja)
						{
							// The x value uses the integer overload, so it is an integer from the
							// band minimum up to but not including the band maximum. The y value
							// is kept, and z is an integer from -14 to -1.
							enemies[ k ].position = new Vector3(Random.Range(instantiateDistanceMin, instantiateDistanceMax), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB.sightDistance = sightDistanceArray;
						}
						else
						{
							// Enemies with cuvarLedja set ignore the index bands. They get a fixed
							// x from 22 to 25 and a longer sight range.
							enemies[ k ].position = new Vector3(Random.Range(22, 26), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB.sightDistance = 45;
						}
						if(enemiesCleverArray == 0)
							enemyRB.enemyAclever = true;
						else
							enemyRB.enemyAclever = false;
						// This checks the special slot's taken flag before it is set below. An
						// enemy whose slot is already taken gets 5 instead of a roll of 4 or 5.
						if(!enemiesSpecialKrhotineArray[ specialKrhotineArrayLength ].krhotinaUzeta)
							enemyRB.prefabKrhotinaSpecialNmb = specialKrhotine;
						else
							enemyRB.prefabKrhotinaSpecialNmb = 5;
						// Runs after the normal placement above, so a mega boss's position and
						// sight distance here replace those values.
						if(enemyRB.isMegaBoss)
							if(!specialDrtSAdanzira)
							{
								// Only on a level that is not the special one does the mega boss
								// stay near the spawn limit. Each such mega boss also moves the
								// level boundary and adds to the timer through
								// PomakniZadnjuGranicu.
								enemies[ k ].position = new Vector3(Random.Range(maxInstantiateDist + 1, maxInstantiateDist - 4), enemies[ k ].position.y, (float)Random.Range(-14, 0));
								enemyRB.sightDistance = 20;
								PomakniZadnjuGranicu(  );
							}
							else
							{
								// On the special level the mega boss is placed 20 to 39 units past
								// maxInstantiateDist, at a fixed height. The boundary is not
								// moved.
								enemies[ k ].position = new Vector3((float)Random.Range(maxInstantiateDist + 20, maxInstantiateDist + 40), 1.574625743F, (float)Random.Range(-14, 0));
								enemyRB.sightDistance = 25;
							}
					}
					if(enemies[ k ].gameObject.tag == "EnemyB")
					{
						EnemyScriptB enemyRB2  = enemies[ k ].gameObject.GetComponent(typeof(EnemyScriptB)) as EnemyScriptB;
						enemyRB2.maxInstantiateDistancaEnemyB = maxInstantiateDist - 5;
						if(enemiesCleverArray == 0)
							enemyRB2.enemyBclever = true;
						else
							enemyRB2.enemyBclever = false;
						// Only a roll of 0 gives false, so two of the three possible rolls make
						// EnemyB speedy.
						if(enemiesSpeedArray == 0)
							enemyRB2.speedyEnemyB = false;
						else
							enemyRB2.speedyEnemyB = true;
						if(currentLevel < 83)
							if(!enemyRB2.isMegaBoss)
							{
								if(enemyRB2.isBoss)
								{
									enemyRB2.enemyMaxHealt = (int)(enemyRB2.enemyMaxHealt + Mathf.Round((float)currentStage * 0.65f));
									enemyRB2.reincarnateMax = (int)(10 + Mathf.Round((float)currentStage * 0.3f));
									// Unlike the other ranges, the rounded stage term is added to
									// the lower bound and to the result, but not to the upper
									// bound.
									enemyRB2.speedMultiplier = Random.Range(1.25f + Mathf.Round((float)currentStage * 0.02f), 1.3f) + Mathf.Round((float)currentStage * 0.02f);
									enemies[ k ].gameObject.animation["eBidleEdit"].speed = 1.25f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eBwalkEdit"].speed = 1.25f + currentStage * 0.015f;
								}
								else
								{
									enemyRB2.enemyMaxHealt = (int)(enemyRB2.enemyMaxHealt + Mathf.Round((float)currentStage * 0.6f));
									if(currentLevel < 5)
										enemyRB2.reincarnateMax = (int)(6 + Mathf.Round((float)currentStage * 0.3f));
									else
										enemyRB2.reincarnateMax = (int)(8 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB2.speedMultiplier = Random.Range(1.12f + Mathf.Round((float)currentStage * 0.01f), 1.15f + Mathf.Round((float)currentStage * 0.01f));
									enemies[ k ].gameObject.animation["eBidleEdit"].speed = 1.23f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eBwalkEdit"].speed = 1.23f + currentStage * 0.015f;
								}
								// This runs after the boss or non-boss block. A speedy EnemyB gets
								// a second health bonus that is 2 lower, and its reincarnateMax,
								// speedMultiplier and animation speeds are replaced by this
								// block's values.
								if(enemyRB2.speedyEnemyB)
								{
									enemyRB2.enemyMaxHealt = (int)(enemyRB2.enemyMaxHealt + Mathf.Round((float)currentStage * 0.6f) - 2);
									if(currentLevel < 5)
										enemyRB2.reincarnateMax = (int)(6 + Mathf.Round((float)currentStage * 0.3f));
									else
										enemyRB2.reincarnateMax = (int)(8 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB2.speedMultiplier = Random.Range(1.77f + Mathf.Round((float)currentStage * 0.01f), 1.8f + Mathf.Round((float)currentStage * 0.01f));
									enemies[ k ].gameObject.animation["eBidleEdit"].speed = 1.42f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eBwalkEdit"].speed = 1.42f + currentStage * 0.015f;
								}
							}
							else
							{
								enemyRB2.speedMultiplier = Random.Range(1.4f + Mathf.Round((float)currentStage * 0.01f), 1.45f + Mathf.Round((float)currentStage * 0.01f));
								enemies[ k ].gameObject.animation["eBidleEdit"].speed = 1.38f + currentStage * 0.015f;
								enemies[ k ].gameObject.animation["eBwalkEdit"].speed = 1.38f + currentStage * 0.015f;
								// The special-level mega boss gets 8 per stage here, not the 10
								// per stage that the Enemy type gets.
								if(!specialDrtSAdanzira)
									enemyRB2.enemyMaxHealt = (int)(enemyRB2.enemyMaxHealt + Mathf.Round((float)(currentStage * 14)));
								else
									enemyRB2.enemyMaxHealt = (int)(enemyRB2.enemyMaxHealt + Mathf.Round((float)(currentStage * 8)));
							}
						if(!enemyRB2.cuvarLedjaB)
						{
							enemies[ k ].position = new Vector3(Random.Range(instantiateDistanceMin, instantiateDistanceMax), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB2.sightDistance = sightDistanceArray;
						}
						else
						{
							enemies[ k ].position = new Vector3(Random.Range(23, 27), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB2.sightDistance = 42;
							// This runs after the stage scaling, so for a cuvarLedjaB enemy it
							// replaces reincarnateMax with a level-based value.
							if(currentLevel < 31)
								enemyRB2.reincarnateMax = (int)(6 + Mathf.Round((float)currentStage * 0.3f));
							else
								enemyRB2.reincarnateMax = (int)(8 + Mathf.Round((float)currentStage * 0.3f));
						}
						// Unlike the Enemy type, EnemyB keeps its own prefabKrhotinaSpecialNmb
						// when the slot is free. It is set to 5 only when the slot is already
						// taken.
						if(enemiesSpecialKrhotineArray[ specialKrhotineArrayLength ].krhotinaUzeta)
							enemyRB2.prefabKrhotinaSpecialNmb = 5;
						if(enemyRB2.isMegaBoss)
							if(!specialDrtSAdanzira)
							{
								enemies[ k ].position = new Vector3(Random.Range(maxInstantiateDist + 1, maxInstantiateDist - 4), enemies[ k ].position.y, (float)Random.Range(-14, 0));
								enemyRB2.sightDistance = 20;
								PomakniZadnjuGranicu(  );
							}
							else
							{
								enemies[ k ].position = new Vector3((float)Random.Range(maxInstantiateDist + 15, maxInstantiateDist + 35), 1.658941626F, (float)Random.Range(-14, 0));
								enemyRB2.sightDistance = 25;
							}
					}
					if(enemies[ k ].gameObject.tag == "EnemyC")
					{
						EnemyScriptC enemyRB3  = enemies[ k ].gameObject.GetComponent(typeof(EnemyScriptC)) as EnemyScriptC;
						enemyRB3.maxInstantiateDistancaEnemyC = maxInstantiateDist - 2;
						if(currentLevel < 83)
							if(!enemyRB3.isMegaBoss)
								if(enemyRB3.isBoss)
								{
									enemyRB3.enemyMaxHealt = (int)(enemyRB3.enemyMaxHealt + Mathf.Round((float)currentStage * 0.65f));
									enemyRB3.reincarnateMax = (int)(5 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB3.speedMultiplier = Random.Range(1.18f + Mathf.Round((float)currentStage * 0.01f), 1.2f + Mathf.Round((float)currentStage * 0.01f));
									enemies[ k ].gameObject.animation["eCidleEdit"].speed = 1.07f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eCwalkEdit"].speed = 1.07f + currentStage * 0.015f;
								}
								else
								{
									enemyRB3.enemyMaxHealt = (int)(enemyRB3.enemyMaxHealt + Mathf.Round((float)currentStage * 0.6f));
									enemyRB3.reincarnateMax = (int)(6 + Mathf.Round((float)currentStage * 0.3f));
									enemyRB3.speedMultiplier = Random.Range(1.08f + Mathf.Round((float)currentStage * 0.01f), 1.12f + Mathf.Round((float)currentStage * 0.01f));
									enemies[ k ].gameObject.animation["eCidleEdit"].speed = 1.03f + currentStage * 0.015f;
									enemies[ k ].gameObject.animation["eCwalkEdit"].speed = 1.03f + currentStage * 0.015f;
								}
							else
							{
								enemyRB3.speedMultiplier = Random.Range(1.22f + Mathf.Round((float)currentStage * 0.01f), 1.25f + Mathf.Round((float)currentStage * 0.01f));
								if(!specialDrtSAdanzira)
									enemyRB3.enemyMaxHealt = (int)(enemyRB3.enemyMaxHealt + Mathf.Round((float)(currentStage * 14)));
								else
									enemyRB3.enemyMaxHealt = (int)(enemyRB3.enemyMaxHealt + Mathf.Round((float)(currentStage * 8)));
								enemies[ k ].gameObject.animation["eCidleEdit"].speed = 1.12f + currentStage * 0.015f;
								enemies[ k ].gameObject.animation["eCwalkEdit"].speed = 1.12f + currentStage * 0.015f;
							}
						// EnemyC uses the shorter sight roll, sightDistanceArrayB. The cuvarLedjaC
						// case uses a fixed x from 20 to 23 and a sight range of 35.
						if(!enemyRB3.cuvarLedjaC)
						{
							enemies[ k ].position = new Vector3(Random.Range(instantiateDistanceMin, instantiateDistanceMax), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB3.sightDistance = sightDistanceArrayB;
						}
						else
						{
							enemies[ k ].position = new Vector3(Random.Range(20, 24), enemies[ k ].position.y, (float)Random.Range(-14, 0));
							enemyRB3.sightDistance = 35;
							if(currentLevel < 27)
								enemyRB3.reincarnateMax = (int)(3 + Mathf.Round((float)currentStage * 0.3f));
							else
								enemyRB3.reincarnateMax = (int)(3 + Mathf.Round((float)currentStage * 0.3f));
						}
						if(enemiesCleverArray == 0)
							enemyRB3.enemyCclever = true;
						else
							enemyRB3.enemyCclever = false;
						if(enemyRB3.isMegaBoss)
							if(!specialDrtSAdanzira)
							{
								enemies[ k ].position = new Vector3(Random.Range(maxInstantiateDist + 1, maxInstantiateDist - 4), enemies[ k ].position.y, (float)Random.Range(-14, 0));
								enemyRB3.sightDistance = 20;
								PomakniZadnjuGranicu(  );
							}
							else
							{
								enemies[ k ].position = new Vector3((float)Random.Range(maxInstantiateDist + 15, maxInstantiateDist + 35), 1.707521677F, (float)Random.Range(-14, 0));
								enemyRB3.sightDistance = 25;
							}
					}
					// The slot is marked for every non-null enemy, whatever its tag. A later enemy
					// that rolls the same index sees it as taken.
					enemiesSpecialKrhotineArray[ specialKrhotineArrayLength ].krhotinaUzeta = true;
				}
			// Writes the shuffled order back into enemyArray and arEnemyGameObject. Slot l now
			// holds the enemy that was placed with index l. Where enemies[l] is null, slot l keeps
			// its previous contents.
			for (int l = 0; l < Extensions.get_length(enemies); l++)
				if(enemies[ l ] != null)
				{
					// GetComponent of Transform on a Transform returns that same Transform.
					Transform enemy  = enemies[ l ].GetComponent(typeof(Transform)) as Transform;
					enemyArray[ l ].enemyTransform = enemy;
					arEnemyGameObject[ l ] = enemy.gameObject;
					// Only the script that matches the tag is stored, and the other two are set to
					// null. EnemiesEndAnimation reads the script that matches the tag, so the tag
					// and the stored reference must agree.
					if(enemies[ l ].gameObject.tag == "Enemy")
					{
						EnemyScript enemyRB4  = enemy.gameObject.GetComponent(typeof(EnemyScript)) as EnemyScript;
						enemyArray[ l ].enemyScript = enemyRB4;
						enemyArray[ l ].enemyScriptB = null;
						enemyArray[ l ].enemyScriptC = null;
					}
					if(enemies[ l ].gameObject.tag == "EnemyB")
					{
						EnemyScriptB enemyRB5  = enemy.gameObject.GetComponent(typeof(EnemyScriptB)) as EnemyScriptB;
						enemyArray[ l ].enemyScriptB = enemyRB5;
						enemyArray[ l ].enemyScript = null;
						enemyArray[ l ].enemyScriptC = null;
					}
					if(enemies[ l ].gameObject.tag == "EnemyC")
					{
						EnemyScriptC enemyRB6  = enemy.gameObject.GetComponent(typeof(EnemyScriptC)) as EnemyScriptC;
						enemyArray[ l ].enemyScriptC = enemyRB6;
						enemyArray[ l ].enemyScript = null;
						enemyArray[ l ].enemyScriptB = null;
					}
				}
		}

		/// <summary>
		/// Fisher–Yates shuffle over the first arrLenght entries. The entries after them stay in
		/// place. arrLenght must not exceed arr's length, or the first access is out of range.
		/// </summary>
		public virtual  void RandomizeBuiltinArrayActiveOnly ( object[] arr , System.Int32 arrLenght  )
		{
			for(int i = arrLenght - 1; i > 0; i--)
			{
				// Random.Range(0, i + 1) excludes i + 1, so the swap partner is i or an earlier
				// index. Only the first arrLenght entries are reordered.
				int n = Random.Range(0, i + 1);
				object temp = arr[ i ];
				arr[ i ] = arr[ n ];
				arr[ n ] = temp;
			}
		}

		public virtual  void PomakniZadnjuGranicu (  )
		{
			// The boundary is found under one of two root objects, picked by whether the "Granice
			// i Table Jesen" root exists. StageSetup makes the same choice.
			Transform granicaPuta  = null;
			if(GameObject.Find("Granice i Table Jesen"))
				granicaPuta = GameObject.Find("Granice i Table Jesen/GranicaPuta2").GetComponent(typeof(Transform)) as Transform;
			else
				granicaPuta = GameObject.Find("Granice i Table/GranicaPuta2").GetComponent(typeof(Transform)) as Transform;
			NextLevelTriger nlt  = granicaPuta.gameObject.GetComponent(typeof(NextLevelTriger)) as NextLevelTriger;
			// Turns the boundary's collider from a trigger into a solid collider.
			granicaPuta.gameObject.collider.isTrigger = false;
			nlt.isMegaBossLevel = true;
			// The boundary moves to 3 units before the spawn limit. The camera limit then follows
			// the new x, plus 10.
			granicaPuta.position = new Vector3(maxInstantiateDist - 3, granicaPuta.position.y, granicaPuta.position.z);
			cameraSkripta.cameraXmax = (int)(granicaPuta.transform.position.x + 10);
			// Adds 30 to the starting time on every call. A stage with two mega bosses that call
			// this would add 60.
			timerScript.pocetnoVrijeme = timerScript.pocetnoVrijeme + 30;
		}

		public virtual  void RandomizeBuiltinArray ( object[] arr  )
		{
			// Fisher–Yates shuffle over the whole array. The Transform[] arrays are passed as
			// object[] through array covariance. The swaps only store elements taken from the same
			// array, so no array type mismatch is thrown.
			for(int i = ((Array)arr).Length - 1; i > 0; i--)
			{
				int n = Random.Range(0, i + 1);
				object temp = arr[ i ];
				arr[ i ] = arr[ n ];
				arr[ n ] = temp;
			}
		}

		public virtual  void EnemiesEndAnimation (  )
		{
			// Only enemies that are marked used and not yet dead switch to idle with a 0.2 s
			// crossfade and get their alive flag cleared. Dead enemies keep their current
			// animation.
			for(int i = 0; i < enemyArrayLength; i++)
				if(enemyArray[ i ].enemyTransform)
				{
					if(enemyArray[ i ].enemyTransform.gameObject.tag == "Enemy" && enemyArray[ i ].used && !enemyArray[ i ].enemyScript.enemyDead)
					{
						enemyArray[ i ].enemyTransform.gameObject.animation.CrossFade("eAidleEdit", 0.2f);
						enemyArray[ i ].enemyScript.enemyAlive = false;
					}
					if(enemyArray[ i ].enemyTransform.gameObject.tag == "EnemyB" && enemyArray[ i ].used && !enemyArray[ i ].enemyScriptB.enemyDeadB)
					{
						enemyArray[ i ].enemyTransform.gameObject.animation.CrossFade("eBidleEdit", 0.2f);
						enemyArray[ i ].enemyScriptB.enemyAliveB = false;
					}
					if(enemyArray[ i ].enemyTransform.gameObject.tag == "EnemyC" && enemyArray[ i ].used && !enemyArray[ i ].enemyScriptC.enemyDeadC)
					{
						enemyArray[ i ].enemyTransform.gameObject.animation.CrossFade("eCidleEdit", 0.2f);
						enemyArray[ i ].enemyScriptC.enemyCAlive = false;
					}
				}
		}

		public virtual  void PopulateEnemiesWithSpecialKrhotine (  )
		{
			for(int i = 0; i < enemyArrayLength; i++)
				if(enemyArray[ i ].enemyTransform)
				{
				}
		}

		public virtual  void HitEffectSkriptaSend (  )
		{
			hitEffectSkripta.HitEffect(  );
		}

		public virtual  void ProsaoLevel (  )
		{
			gameScript.gamePlayerHealt = playerHealt;
			gameScript.gameLevelScore = score;
			gameScript.gameLevelEnemiesKilled = enemiesKilled;
			gameScript.gameGold = gold;
			gameScript.gameAmmoNumber = ammoNumber;
			gameScript.gameSpecialAmmoNumber = specialAmmoNumber;
			gameScript.gamePlayedLevelName = Application.loadedLevelName;
			gameScript.gameFinishedLevel = currentLevel;
			// Accuracy is hits divided by all shots, times 100. For example, 30 hits and 10 misses
			// give 75. With no shots the result is 0, which avoids a 0/0 division that would give
			// NaN.
			if(brojPromasaja * 1.0f + brojPogodaka * 1.0f != 0)
				accuracy = ((float)brojPogodaka) / (brojPromasaja * 1.0f + brojPogodaka * 1.0f) * 100;
			else
				accuracy = 0;
			// The cast drops the fraction, so 2 hits and 1 miss, which is 66.67, is stored as 66.
			gameScript.gameAccuracy = (int)accuracy;
			float bonus  = timerScript.preostaloVrijeme;
			string time  = timerScript.timeStr;
			gameScript.gameLevelTimeBonus = bonus;
			gameScript.gameLevelTime = time;
			gameScript.gameCourage = (int)courage;
			// Called last, after every game field above has been filled in.
			gameScript.SetPlayerPref(  );
		}

		public virtual  void StageSetup (  )
		{
			GameObject puta  = null;
			GameObject gTabla  = null;
			GameObject gmNastavak  = null;
			GameObject gmTablaCheckPoint  = null;
			GameObject grcOdvaznost  = null;
			// Five boundary objects are looked up under whichever root exists. The later shifts
			// assume all five were found.
			if(GameObject.Find("Granice i Table Jesen"))
			{
				puta = GameObject.Find("Granice i Table Jesen/GranicaPuta2");
				gTabla = GameObject.Find("Granice i Table Jesen/TablaEnd");
				gmNastavak = GameObject.Find("Granice i Table Jesen/GranicaCourageZadnja");
				gmTablaCheckPoint = GameObject.Find("Granice i Table Jesen/TablaCheckPoint");
				grcOdvaznost = GameObject.Find("Granice i Table Jesen/GranicaCourage");
			}
			else
			{
				puta = GameObject.Find("Granice i Table/GranicaPuta2");
				gTabla = GameObject.Find("Granice i Table/TablaEnd");
				gmNastavak = GameObject.Find("Granice i Table/GranicaCourageZadnja");
				gmTablaCheckPoint = GameObject.Find("Granice i Table/TablaCheckPoint");
				grcOdvaznost = GameObject.Find("Granice i Table/GranicaCourage");
			}
			GameObject temp  = null;
			if(GameObject.Find("GranicaPuta TESTING"))
			{
				temp = GameObject.Find("GranicaPuta TESTING");
				// Destroy takes effect at the end of the frame, so the object is still there for
				// the rest of this call.
				Destroy(temp);
			}
			// Levels 3 to 18 are checked before the stage bands. Levels 3 to 10 shift the end
			// objects by 200 and levels 11 to 18 by 150. The checkpoint and GranicaCourage objects
			// always move half as far as the end objects.
			if(currentLevel >= 3 && currentLevel < 19)
			{
				if(currentLevel < 11)
				{
					puta.transform.position = new Vector3(puta.transform.position.x + 200, puta.transform.position.y, puta.transform.position.z);
					gTabla.transform.position = new Vector3(gTabla.transform.position.x + 200, gTabla.transform.position.y, gTabla.transform.position.z);
					gmNastavak.transform.position = new Vector3(gmNastavak.transform.position.x + 200, gmNastavak.transform.position.y, gmNastavak.transform.position.z);
					gmTablaCheckPoint.transform.position = new Vector3(gmTablaCheckPoint.transform.position.x + 100, gmTablaCheckPoint.transform.position.y, gmTablaCheckPoint.transform.position.z);
					grcOdvaznost.transform.position = new Vector3(grcOdvaznost.transform.position.x + 100, grcOdvaznost.transform.position.y, grcOdvaznost.transform.position.z);
				}
				else
				{
					puta.transform.position = new Vector3(puta.transform.position.x + 150, puta.transform.position.y, puta.transform.position.z);
					gTabla.transform.position = new Vector3(gTabla.transform.position.x + 150, gTabla.transform.position.y, gTabla.transform.position.z);
					gmNastavak.transform.position = new Vector3(gmNastavak.transform.position.x + 150, gmNastavak.transform.position.y, gmNastavak.transform.position.z);
					gmTablaCheckPoint.transform.position = new Vector3(gmTablaCheckPoint.transform.position.x + 75, gmTablaCheckPoint.transform.position.y, gmTablaCheckPoint.transform.position.z);
					grcOdvaznost.transform.position = new Vector3(grcOdvaznost.transform.position.x + 75, grcOdvaznost.transform.position.y, grcOdvaznost.transform.position.z);
				}
				if(currentLevel == 3)
					timerScript.pocetnoVrijeme = 110;
				else if(currentLevel < 11)
					timerScript.pocetnoVrijeme = 95;
				else
					timerScript.pocetnoVrijeme = 95;
			}
			else if(currentStage < 6)
			{
				puta.transform.position = new Vector3(puta.transform.position.x + 150, puta.transform.position.y, puta.transform.position.z);
				gTabla.transform.position = new Vector3(gTabla.transform.position.x + 150, gTabla.transform.position.y, gTabla.transform.position.z);
				gmNastavak.transform.position = new Vector3(gmNastavak.transform.position.x + 150, gmNastavak.transform.position.y, gmNastavak.transform.position.z);
				gmTablaCheckPoint.transform.position = new Vector3(gmTablaCheckPoint.transform.position.x + 75, gmTablaCheckPoint.transform.position.y, gmTablaCheckPoint.transform.position.z);
				grcOdvaznost.transform.position = new Vector3(grcOdvaznost.transform.position.x + 75, grcOdvaznost.transform.position.y, grcOdvaznost.transform.position.z);
				timerScript.pocetnoVrijeme = 95;
			}
			else if(currentStage < 11)
			{
				puta.transform.position = new Vector3(puta.transform.position.x + 100, puta.transform.position.y, puta.transform.position.z);
				gTabla.transform.position = new Vector3(gTabla.transform.position.x + 100, gTabla.transform.position.y, gTabla.transform.position.z);
				gmNastavak.transform.position = new Vector3(gmNastavak.transform.position.x + 100, gmNastavak.transform.position.y, gmNastavak.transform.position.z);
				gmTablaCheckPoint.transform.position = new Vector3(gmTablaCheckPoint.transform.position.x + 50, gmTablaCheckPoint.transform.position.y, gmTablaCheckPoint.transform.position.z);
				grcOdvaznost.transform.position = new Vector3(grcOdvaznost.transform.position.x + 50, grcOdvaznost.transform.position.y, grcOdvaznost.transform.position.z);
				timerScript.pocetnoVrijeme = 125;
			}
			else if(currentStage < 16)
			{
				puta.transform.position = new Vector3(puta.transform.position.x + 50, puta.transform.position.y, puta.transform.position.z);
				gTabla.transform.position = new Vector3(gTabla.transform.position.x + 50, gTabla.transform.position.y, gTabla.transform.position.z);
				gmNastavak.transform.position = new Vector3(gmNastavak.transform.position.x + 50, gmNastavak.transform.position.y, gmNastavak.transform.position.z);
				gmTablaCheckPoint.transform.position = new Vector3(gmTablaCheckPoint.transform.position.x + 25, gmTablaCheckPoint.transform.position.y, gmTablaCheckPoint.transform.position.z);
				grcOdvaznost.transform.position = new Vector3(grcOdvaznost.transform.position.x + 25, grcOdvaznost.transform.position.y, grcOdvaznost.transform.position.z);
				timerScript.pocetnoVrijeme = 155;
			}
			else if(currentStage < 21)
				timerScript.pocetnoVrijeme = 185;
			cameraSkripta.cameraXmin = 25;
			// These values are read from the final boundary x after the shift. If the boundary
			// ends at x 300, the camera limit is 302 and maxInstantiateDist is 290, and
			// InstantiateEnemies uses that for its spawn bands.
			cameraSkripta.cameraXmax = (int)(puta.transform.position.x + 2);
			maxInstantiateDist = (int)(puta.transform.position.x - 10);
			minInstantiateDist = -37;
			// Calls DistancaGui right away and then once every second.
			InvokeRepeating("DistancaGui", 0, 1);
		}
	}
