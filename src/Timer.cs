/*
 * Counts down from pocetnoVrijeme seconds, measured since the level loaded, and writes the
 * remainder as minutes and seconds to a TextMesh. Under ten seconds it animates the text every
 * frame and plays the tick sound once. At zero it shows 0:00 and starts ReloadLevel. ReloadLevel
 * pauses the count and, two seconds later, calls the player's CollectCurrentStateAndLoadNextLevel
 * with false as the first argument.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Timer :MonoBehaviour
{
    public  GameObject teksTimer;
    public  float pocetnoVrijeme; 
    public  float preostaloVrijeme;
    public  bool pauzirajVrijeme;
    public int minutes;
    public int sekunde;
    public string timeStr;
    public TextMesh prikazanoVrijeme;
    public AudioClip ticTac; 
    private bool ticTacPlay; 



     public virtual void Start()
    {
        ticTacPlay = false;
        prikazanoVrijeme = teksTimer.GetComponent(typeof(TextMesh)) as TextMesh;
    }


    
     public virtual void Update()
    {
        if (pauzirajVrijeme == false)
        BrojiVrijeme(); 
    }

    public virtual void BrojiVrijeme()
    {
      
        preostaloVrijeme = pocetnoVrijeme - Time.timeSinceLevelLoad;
        // A remainder of exactly 0 takes neither branch, so the display is left unchanged for that
        // frame.
        if ( preostaloVrijeme < 0)
        {
            preostaloVrijeme = 0; 
            PrikazVremena(false); 
        }
        else if (preostaloVrijeme > 0) 
            PrikazVremena(true); 
    }

    public virtual void PrikazVremena(bool timeLeft)
    { 
        if (timeLeft)
        {         
            // Example: 75.4 seconds gives 1 and 15, shown as 1:15; 5.2 gives 0:05 through the D2
            // format.
            minutes = (int)( preostaloVrijeme / 60);
            sekunde = (int)( preostaloVrijeme % 60);
            timeStr = minutes.ToString() + ":";
            timeStr=timeStr+sekunde.ToString("D2");
            if (preostaloVrijeme < 10)
            {		
             teksTimer.animation.Play("TextAnimacija");
             if (!ticTacPlay)
             {
                 audio.PlayOneShot(ticTac);
                 ticTacPlay = true;
                 
             }
             }
             }
        else if (timeLeft == false)
        {
            timeStr = "0:00";			
            teksTimer.transform.Translate(-Vector3.right * Time.deltaTime );
			teksTimer.animation.Play("TextAnimacija");
          StartCoroutine(ReloadLevel());
        }

        prikazanoVrijeme.text = timeStr;
    
    }


	
	   public virtual IEnumerator ReloadLevel()
	{      
	    // StartCoroutine runs the coroutine up to its first yield, so the pause is set at once and
	    // the reload starts only one time.
	    pauzirajVrijeme=true;                
		string ovajLevel = Application.loadedLevelName;
		yield return new WaitForSeconds(2);
        SideScrollControl2D playerScript = GameObject.FindWithTag("Player").GetComponent(typeof(SideScrollControl2D)) as SideScrollControl2D;
        playerScript.CollectCurrentStateAndLoadNextLevel(false,false,1);        
	}
	
	
}
