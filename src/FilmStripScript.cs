/*
 * Moves a film strip between x 0, where its animations play, and x 100, where Awake parks it. The
 * two coroutines play an intro clip and put the strip back at x 100 after 4 or 9 seconds. Fine
 * plays its clip and leaves the strip at x 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FilmStripScript : MonoBehaviour
{
    public Transform film;
    public virtual void Awake()
    {
        film = transform;

        int t = 100;
        film.position = new Vector3(t, film.position.y, film.position.z);
    }

    /// <summary>
    /// Must run through StartCoroutine for the wait and the move back to take place.
    /// </summary>
    public virtual IEnumerator Introduction()
    {
        int t = 0;
        film.position = new Vector3(t, film.position.y, film.position.z);
        film.animation.Play("3DFilmStripAnim");
        yield return new WaitForSeconds(4);     
        int tt = 100;
        film.position = new Vector3(tt, film.position.y, film.position.z);
    }

    public virtual IEnumerator IntroductionCutScena()
    {
        int t = 0;
        film.position = new Vector3(t, film.position.y, film.position.z);
        film.animation.Play("3DFilmStripAnim UvodnaCutScena");
        yield return new WaitForSeconds(9);
        int tt = 100;
        film.position = new Vector3(tt, film.position.y, film.position.z);
    }

    public virtual void Fine()
    {
        int t = 0;
        film.position = new Vector3(t, film.position.y, film.position.z);
        film.animation.Play("3DFilmStripAnim2");
    }

    
} 
