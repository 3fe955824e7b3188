/*
 * Serializable per-weapon shop data: locked, used and bought flags with ammo, level and upgrade
 * counts.
 */
using UnityEngine;

[System.Serializable]
public class GameWeaponShopClass
{

    public bool gameWeaponLocked;	
    public bool gameWeaponUsed;	
    public bool gameWeaponBuyed;
    public int gameWeaponsAmmo;
    public int gameWeaponsLevel;	
    public int gameWeaponUpgrades;

}
