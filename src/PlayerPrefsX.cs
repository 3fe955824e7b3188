/*
 * Stores bools in PlayerPrefs as int 1 or 0. Any stored value other than 1 reads as false, and the
 * one-argument GetBool gives false for a missing key.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerPrefsX : MonoBehaviour
{
    public static void SetBool(String name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }

    public static bool GetBool(String name)
    {
        return (PlayerPrefs.GetInt(name) == 1 ? true : false);
    }

    public static bool GetBool(String name, bool defaultValue)
    {
        if (PlayerPrefs.HasKey(name))
            return GetBool(name);

        return defaultValue;
    }
}
