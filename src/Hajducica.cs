/*
 * When gameCharacter is 1, swaps the main textures of the intro character models for entries of
 * introTex. In scene 3 it changes both the Hajducica and the GlavniUvod models; in scene 82 it
 * changes only the Hajducica model, found by a shorter path. introTex needs at least two entries.
 */
using System;
using UnityEngine;

[Serializable]
public class Hajducica : MonoBehaviour
{
	private GameScript gameScript; 
    public Texture[] introTex; 
    public Material[] introMat; 
    

     public virtual void Start()
    {		
		gameScript= GameObject.Find("GameManager").GetComponent(typeof(GameScript)) as GameScript;
		GameObject hajducicaCharacter = GameObject.Find("UvodnaScena/GlavniCharacterHajducica/GlavniCharacter2012.2");
		GameObject uvodniCharacter = GameObject.Find("GlavniUvod/GlavniCharacterUvodni/GlavniCharacter2012.2");					
     if (gameScript.gameCharacter==1 && (Application.loadedLevel == 3))
        {
			hajducicaCharacter.renderer.material.mainTexture = introTex[0];
			uvodniCharacter.renderer.material.mainTexture = introTex[1];
        } 
        if ( gameScript.gameCharacter==1 && (Application.loadedLevel == 82))
        {
			GameObject hajducicaCharacter1 = GameObject.Find("GlavniCharacterHajducica/GlavniCharacter2012.2");
			hajducicaCharacter1.renderer.material.mainTexture = introTex[0];
        }        
    }


}
