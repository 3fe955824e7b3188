/*
 * Drives a stage select menu of 20 pads. Awake unlocks each stage whose index is below
 * gameFinishedStage and gives it the unlocked texture; the rest are locked, and their text is
 * pushed to z 2. Update polls each pad every 0.1 seconds and reacts to a fresh press. An unlocked
 * stage sets the starting level, plays its animation and sound and loads through LoadStage; a
 * locked one plays a warning.
 */
using System;
using System.Collections;   
using System.Collections.Generic; 
using UnityEngine;

[Serializable]
public class StageSelector : MonoBehaviour
{
    public StageClass[] stageClass; 
    public Texture stageLockedTeksture; 
    public Texture stageUnLockedTeksture;
    private GameScript gameScript; 
    public AudioClip stageAudioClip; 
    public AudioClip warningAudioClip;




     public virtual void Awake()
     {
        gameScript = GameObject.Find("GameManager").GetComponent(typeof(GameScript)) as GameScript;

        for (int i = 0; i < 20; i++)
        {         
            // Example: gameFinishedStage 3 unlocks indices 0 to 2. stageClass needs at least 20
            // entries.
            if (gameScript.gameFinishedStage>i)
            {
                stageClass[i].stageLocked=false;
                stageClass[i].stagePad.joystick.renderer.material.mainTexture=stageUnLockedTeksture;
            }
			else
			{
                stageClass[i].stageLocked=true;
                stageClass[i].stagePad.joystick.renderer.material.mainTexture=stageLockedTeksture;
				Transform stageTextTransform = stageClass[i].stageTextMesh.gameObject.transform;
				stageTextTransform.position = new Vector3(stageTextTransform.position.x, stageTextTransform.position.y, 2);
						
			}		
		} 
		
        
        
    }
	
     
     public virtual void Start()
    {		
    }
	
	
	
	
       public virtual void Update()
    {
		
		for (int i = 0; i < 20; i++)
        {
        if (Time.time > stageClass[i].canStagePadTime)
        {
          bool canStageZoneFire = false; 
          stageClass[i].canStagePadTime = Time.time+0.1f;
          // canStagePad rearms only while the pad is up, so holding a finger fires once per press.
          if (!stageClass[i].stagePad.IsFingerDown())
          {
            stageClass[i].canStagePad = true;
          }
          
		  
		  if ((stageClass[i].canStagePad && stageClass[i].stagePad.IsFingerDown()))
		  { 
			canStageZoneFire = true;
			stageClass[i].canStagePad = false; 
		  }

          if (canStageZoneFire)
          {
              if (stageClass[i].stageLocked==false)
              {
                  // This reduces to 4i + 2: stage 0 starts at level 2 and stage 3 at level 14.
                  gameScript.gameFinishedLevel = ((i + 1) * 4 + 2) - 4; 
                  stageClass[i].stagePad.joystick.animation.Play("TitleScreenAnimacija1");
                  audio.PlayOneShot(stageAudioClip);
                  StartCoroutine(LoadStage(i));
               }
			   else
               {
			       audio.PlayOneShot(warningAudioClip);
               }
		     }
         }
   }
   }


    public virtual IEnumerator LoadStage(int stage)
    {
        // Defaults, stage weapons and prefs are all set before the 0.2 second wait, and then scene
        // 2 loads.
        gameScript.GameDefaultValues();  
        gameScript.SetStageWeapons(stage);
        gameScript.SetPlayerPref();
        gameScript.gameResume = false;
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel(2);
    }
	
	
	
	
}
