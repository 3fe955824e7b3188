/*
 * Waits half a second after the object starts, through a coroutine begun in Start, then loads the
 * scene at build index 1.
 */
using System;
using UnityEngine;

[System.Serializable]
public class VelveTec : MonoBehaviour
{
    public VelveTec()
    {
    }

    public virtual void Start()
    {
        StartCoroutine(Wait());
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }
}
