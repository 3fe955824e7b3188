/*
 * Holds one weapon's shop state, ammo, damage, pricing and assets as public fields with no logic;
 * the Serializable attribute lets Unity save these fields and show them in the Inspector when the
 * class is used as a field of a component.
 */
using UnityEngine;

[System.Serializable]
public class WeaponShopClass {
	public int weaponUpgradeLevel;
	public string weaponName;
	public Joystick3Djs weaponPad;
	public bool canWeaponPad;
	public float canWeaponPadTime;
	public bool weaponLocked;
	public bool weaponUsed;
	public bool weaponBuyed;
	public Texture weaponTeksture;
	public Texture[] weaponTekstureArray;
	public GameObject weaponMuzzlePrefab;
	public Transform weaponSpecialPrefab;
	public GameObject weaponArrowPrefab;
	public int weaponAmmoPack;
	public int weaponCurrentAmmo;
	public int weaponDefaultAmmo;
	public int weaponMaxAmmo;
	public int weaponHealtPack;
	public int weaponStrenght;
	public int weaponShortDistanceStrenght;
	public int weaponBumStrenght;
	public int weaponBumLongDistanceStrenght;
	public int weaponKnockoutForce;
	public int weaponDistance;
	public float weaponDistanceZ;
	public int weaponPrice;
	public int weaponUpgradePrice;
	/// <summary>
	/// Nothing in this class links this array to weaponUpgradeLevel or weaponUpgradePrice, so code
	/// that reads them must keep them consistent.
	/// </summary>
	public int[] weaponUpgradePriceArray;
	public AudioClip weaponAudioClip;
}
