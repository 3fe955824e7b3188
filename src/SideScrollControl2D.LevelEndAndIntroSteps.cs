/*
 * Runs the end-of-level flow and the opening cut-scene as stepwise enumerators over a
 * SideScrollControl2D. The end flow saves gold on each entry, but only its first entry scores the
 * level. A death plays out over three timed steps and costs a life, a pass with courage of 50 or
 * more shows a congratulation fade, and a lower courage or an unpassed level costs a life. Each
 * outcome sets the fade script's level and texts, then instantiates the fade prefab. The cut-scene
 * holds controls and camera follow for nine seconds while the film strip plays its introduction.
 */
using UnityEngine;

public partial class SideScrollControl2D : MonoBehaviour
{
    internal sealed partial class GameFlowGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class GameFlowEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// States: 0 is the entry step, 2 and 3 follow the two courage-pass outcomes, 4 only
            /// closes the extra wait after state 3, 5 to 7 are the death sequence, and 1 means
            /// finished. Every other path breaks to YieldDefault(1).
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // Reached two seconds after the currentLevel 82 branch. It sets the end
                        // texts and level 2 on the fade script before instantiating the fade
                        // prefab at z 124, turned 90 degrees about x, like every fade in this
                        // method.
                        controller.fadePrefabScript.levelZaLoad = 2;
                        controller.fadePrefabScript.textPrvi = "The end";
                        controller.fadePrefabScript.textDrugi = "Thank You";
                        controller.fadePrefabScript.textLoadingText = "\n" + "'He who is brave" + "\n" + "is free.'" + "\n" + "- Seneca -";
                        Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                        break;

                    case 3:
                        controller.fadePrefabScript.levelZaLoad = 2;
                        controller.fadePrefabScript.textPrvi = "Congratulations!";
                        controller.fadePrefabScript.textDrugi = "";
                        // Application.loadedLevelName gives the name of the scene now loaded, so
                        // the text names the level just finished.
                        controller.fadePrefabScript.textLoadingText = "You finished level " + Application.loadedLevelName;
                        Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                        // State 4 does nothing but end, so this 0.3-second wait only delays when
                        // the enumerator reports that it is finished.
                        return Yield(4, new WaitForSeconds(0.3f));

                    case 4:
                        break;

                    case 5:
                        // State 5 is entered only when isDead was set on the first
                        // pass; it plays the death sequence in place of the courage scoring.
                        controller.guiCameraPlayerAudioSource.volume = 0.2f;
                        controller.audio.PlayOneShot(controller.deadAudio);
                        controller.velocity = Vector3.zero;
                        controller.PauseAll(false, true);
                        // Counting the half second before state 5, lives change about 1.6 seconds
                        // after entry: 0.5 + 0.5 + 0.6.
                        return Yield(6, new WaitForSeconds(0.5f));

                    case 6:
                        controller.EnemiesEndAnimation();
                        // GetComponentsInChildren also returns components on the controller's own
                        // object, so the controller script is disabled too. The flow still goes
                        // on, because disabling a MonoBehaviour does not stop coroutines running
                        // on it.
                        childBehaviourComponents = controller.GetComponentsInChildren(typeof(MonoBehaviour));
                        cachedComponents = childBehaviourComponents;
                        cachedLength = cachedComponents.Length;
                        for (componentIndex = 0; componentIndex < cachedLength; componentIndex++)
                        {
                            behaviour = cachedComponents[componentIndex] as MonoBehaviour;
                            // The as cast gives null for anything that is not a MonoBehaviour, and
                            // Unity's object truth test also skips destroyed components.
                            if (behaviour)
                                behaviour.enabled = false;
                        }
                        return Yield(7, new WaitForSeconds(0.6f));

                    case 7:
                        controller.DisableAllEnemiesComponents();
                        // Time.timeScale is set back to 1 before the fade is created, so scaled
                        // time runs normally from here on.
                        Time.timeScale = 1;
                        controller.gameScript.gameLife -= 1;
                        controller.gameScript.gamePlayerDead = true;
                        // With one life left, the decrement makes gameLife 0 and the game-over
                        // branch runs; with 3 it becomes 2, and the defeat branch refills health
                        // and saves.
                        if (controller.gameScript.gameLife <= 0)
                        {
                            controller.gameScript.GameDefaultValues();
                            controller.fadePrefabScript.levelZaLoad = 1;
                            controller.fadePrefabScript.textPrvi = "Baaaad";
                            controller.fadePrefabScript.textDrugi = "Game Over";
                            controller.fadePrefabScript.textLoadingText = "You are dead";
                            Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                        }
                        else
                        {
                            controller.gameScript.gamePlayerHealt = controller.gameScript.gamePlayerHealtMAX;
                            controller.gameScript.SetPlayerPref();
                            controller.fadePrefabScript.levelZaLoad = 2;
                            controller.fadePrefabScript.textPrvi = "Defeat";
                            controller.fadePrefabScript.textDrugi = "Try Harder";
                            controller.fadePrefabScript.textLoadingText = "better luck next time";
                            Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                        }
                        break;

                    default:
                        // The guard counts entries, and only the first one, with the sum equal to
                        // 1, runs the scoring below. Later entries just refresh the gold save and
                        // end. With onlyOneCall 1 the counter goes 0 to 1 on the first entry and 2
                        // on the next.
                        controller.samoJednomMeZovi += onlyOneCall;
                        controller.canShootTime = Time.time + 10;
                        controller.gameScript.gameGold = controller.gold;
                        PlayerPrefs.SetInt("Gold", controller.gameScript.gameGold);
                        if (controller.samoJednomMeZovi != 1)
                            break;

                        // CancelInvoke with no argument cancels every pending Invoke on the
                        // controller, so nothing scheduled that way fires during the outcome
                        // below.
                        controller.CancelInvoke();
                        controller.guiCameraPlayerAudioSource.volume = 0.1f;
                        controller.Courage(false, 0, false);

                        // Death wins over a pass: with both passedLevel and isDead true, the first
                        // two tests fail and the isDead branch runs.
                        if (passedLevel && !isDead)
                        {
                            controller.PauseAll(false, true);
                            controller.filmStrip.Fine();
                            // Courage is the kill percentage plus extraKrhotinaCourage, and the 1f
                            // factors force float division. With 12 of 16 spawned enemies killed
                            // and 5 extra, 12/16*100 + 5 = 80, a pass. When enemiesTotal is 0,
                            // courage keeps the value it already had.
                            if (controller.enemiesTotal != 0)
                                controller.courage = controller.enemiesKilled * 1f / (controller.totalNmbOfSpawnEnemies * 1f) * 100 + controller.extraKrhotinaCourage;
                            // The bound is inclusive: exactly 50 counts as a pass.
                            if (controller.courage >= 50)
                            {
                                // With currentLevel equal to 82, controls are turned off,
                                // lifeGainedPrefab is shown and state 2 follows after two seconds;
                                // any other level goes to state 3 after 0.3 seconds.
                                if (controller.currentLevel == 82)
                                {
                                    controller.audio.PlayOneShot(controller.congratulationAudio);
                                    controller.iPhoneControle = false;
                                    controller.velocity = Vector3.zero;
                                    controller.PauseAll(false, true);
                                    controller.ProsaoLevel();
                                    controller.DisableAllEnemiesComponents();
                                    Object.Instantiate(controller.lifeGainedPrefab, new Vector3(0, 0, 125), Quaternion.identity);
                                    controller.animation.Play("idleEdit");
                                    return Yield(2, new WaitForSeconds(2));
                                }
                                controller.audio.PlayOneShot(controller.congratulationAudio);
                                controller.ProsaoLevel();
                                controller.EnemiesEndAnimation();
                                return Yield(3, new WaitForSeconds(0.3f));
                            }

                            // Below 50 counts as a loss: a life is taken, and the player prefs are
                            // saved only when lives remain. At 0 or fewer, GameDefaultValues
                            // resets first and level 1 is set.
                            controller.audio.PlayOneShot(controller.deadAudio);
                            controller.gameScript.gameLife -= 1;
                            controller.gameScript.gamePlayerDead = true;
                            if (controller.gameScript.gameLife <= 0)
                            {
                                controller.gameScript.GameDefaultValues();
                                controller.fadePrefabScript.levelZaLoad = 1;
                                controller.fadePrefabScript.textPrvi = "Wimp";
                                controller.fadePrefabScript.textDrugi = "Game Over";
                                controller.fadePrefabScript.textLoadingText = "\n" + "'The brave may not live forever," + "\n" + "but the cautious don't live at all'" + "\n" + "- Ashley L. -";
                                Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                            }
                            else
                            {
                                controller.gameScript.SetPlayerPref();
                                controller.fadePrefabScript.levelZaLoad = 2;
                                controller.fadePrefabScript.textPrvi = "lack of Courage";
                                controller.fadePrefabScript.textDrugi = "Try harder";
                                controller.fadePrefabScript.textLoadingText = "\n" + "'Life shrinks or expands in" + "\n" + "proportion to one's courage.'" + "\n" + "- Anais Nin -";
                                Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                            }
                        }
                        else if (!passedLevel && !isDead)
                        {
                            // Unlike the courage branch, SetPlayerPref runs before the life check,
                            // and GameDefaultValues is not called on game over.
                            controller.audio.PlayOneShot(controller.deadAudio);
                            controller.gameScript.gameLife -= 1;
                            controller.gameScript.gamePlayerDead = true;
                            controller.gameScript.SetPlayerPref();
                            if (controller.gameScript.gameLife <= 0)
                            {
                                controller.fadePrefabScript.levelZaLoad = 1;
                                controller.fadePrefabScript.textPrvi = "Time's up";
                                controller.fadePrefabScript.textDrugi = "Game Over";
                                controller.fadePrefabScript.textLoadingText = "You are dead";
                                Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                            }
                            else
                            {
                                controller.fadePrefabScript.levelZaLoad = 2;
                                controller.fadePrefabScript.textPrvi = "Time's up";
                                controller.fadePrefabScript.textDrugi = "Try Again";
                                controller.fadePrefabScript.textLoadingText = "loading";
                                Object.Instantiate(controller.fadePrefab, new Vector3(0, 0, 124), Quaternion.Euler(90, 0, 0));
                            }
                        }
                        else if (isDead)
                        {
                            // On the death path the death sequence is deferred to state 5 after
                            // half a second.
                            return Yield(5, new WaitForSeconds(0.5f));
                        }
                        break;
                }
                // YieldDefault(1) marks the run finished, so any later MoveNext returns false
                // through case 1.
                YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Each GetEnumerator call creates a fresh enumerator for the same controller, so the cut-scene
    /// can run again from its first step.
    /// </summary>
    [System.Serializable]
    internal sealed class UvodnaCutScenaGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal SideScrollControl2D owner;

        public UvodnaCutScenaGenerator(SideScrollControl2D sideScrollControl)
        {
            owner = sideScrollControl;
        }

        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new UvodnaCutScenaEnumerator(owner);
        }

        [System.Serializable]
        internal sealed class UvodnaCutScenaEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            internal Material flashMaterial;
            internal Color flashColor;
            internal Transform flashTransform;
            internal CameraDump cameraDump;
            internal GameObject firstObject;
            internal GameObject secondObject;
            internal GameObject thirdObject;
            internal float startAlpha;
            internal GameObject leftObject;
            internal GameObject middleObject;
            internal GameObject rightObject;
            internal float fadeTime;
            internal Vector3 startPosition;
            internal float endAlpha;
            internal Vector3 endPosition;
            internal SideScrollControl2D sideScroll;

            public UvodnaCutScenaEnumerator(SideScrollControl2D sideScrollControl)
            {
                sideScroll = sideScrollControl;
            }

            public override bool MoveNext()
            {
                // 0 (default) starts the cut-scene, 2 is reached when the strip's 9 seconds are
                // over, and 1 means finished.
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // The strip is parked again: the player and the camera follow take over.
                        cameraDump.cameraVisa = true;
                        // cameraVisa and iPhoneControle are turned back on only here, so a run
                        // that never reaches state 2 leaves both off.
                        sideScroll.iPhoneControle = true;
                        break;

                    default:
                        // Controls and camera follow are held while the cut-scene strip runs.
                        cameraDump = sideScroll.cameraSkripta;
                        sideScroll.iPhoneControle = false;
                        cameraDump.cameraVisa = false;
                        // The strip's introduction runs as a separate coroutine on the controller;
                        // this run does not wait for it to finish, only for the fixed nine seconds
                        // below.
                        sideScroll.StartCoroutine(sideScroll.filmStrip.IntroductionCutScena());
                        sideScroll.animation.Play("GlavniUvodAnim1");
                        return Yield(2, new WaitForSeconds(9));
                }
                YieldDefault(1);
                return false;
            }
        }
    }
}
