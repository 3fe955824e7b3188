/*
 * Lets the player pick one of two characters by touching its pad. Each pad's model idles at its
 * own speed. A new touch stores that index in GameScript's gameCharacter, switches the model to a
 * looping walk and plays a sound. Half a second later it plays the animations that move from this
 * screen to the stage selector.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CharacterSelector : MonoBehaviour
{
    public CharacterClass[] characterClass;

    private GameScript gameScript;

    public AudioClip characterAudioClip;

    private GameObject stageSelector;

    public CharacterSelector()
    {
    }

    public virtual void Awake()
    {
        gameScript = (GameScript)GameObject.Find("GameManager").GetComponent(typeof(GameScript));
        stageSelector = GameObject.Find("StageSelectorNull");
        for (int j = 0; j < 2; j++)
        {
            characterClass[j].characterPad.joystick.animation["idleEdit"].wrapMode = WrapMode.Loop;
            characterClass[j].characterPad.joystick.animation.Play("idleEdit");
        }
        characterClass[0].characterPad.joystick.animation["idleEdit"].speed = 1.2f;
        characterClass[1].characterPad.joystick.animation["idleEdit"].speed = 1.3f;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        for (int j = 0; j < 2; j++)
        {
            bool canCharacterZoneFire = false;
            characterClass[j].canCharacterPadTime = Time.time + 0.05f;
            // A pick fires only on the frame a finger lands. canCharacterPad is set while the pad
            // is untouched and cleared on the touching frame, so a held finger does not restart
            // the walk, sound and coroutine every frame.
            if (!characterClass[j].characterPad.IsFingerDown())
                characterClass[j].canCharacterPad = true;
            if (characterClass[j].canCharacterPad && characterClass[j].characterPad.IsFingerDown())
            {
                canCharacterZoneFire = true;
                characterClass[j].canCharacterPad = false;
            }
            if (canCharacterZoneFire)
            {
                gameScript.gameCharacter = j;
                characterClass[j].characterPad.joystick.animation["walkEdit"].wrapMode = WrapMode.Loop;
                characterClass[j].characterPad.joystick.animation.CrossFade("walkEdit", 0.1f);
                audio.PlayOneShot(characterAudioClip);
                StartCoroutine(LoadStageSelector());
            }
        }
    }

    public virtual System.Collections.IEnumerator LoadStageSelector()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.animation.Play("TitleScreen2Options");
        stageSelector.animation.Play("TitleScreen1Options");
    }

    public virtual void Main()
    {
    }
}
