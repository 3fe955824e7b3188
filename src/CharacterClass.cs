using System;
using UnityEngine;


// use to declare joystick.
[System.Serializable]
public class CharacterClass
{
    // designated js
    public Joystick3Djs characterPad;
    // is this joystick in use?
    public bool canCharacterPad;
    // How long joystick have been in use
    public float canCharacterPadTime;
}
