// The 22 weapon-shop slots' data (as the shop's inspector holds it) and the weapon prefabs they
// carry: muzzle flashes, arrows, bombs and magic flakes. Slots: 0–3 and 16–17 melee, 4–7 and
// 18–19 guns, 8–11 and 20–21 specials, 12 health, 13 ammo, 14 special ammo, 15 speed.
using UnityEngine;
using static Build;

/// <summary>
/// Parallel arrays indexed by slot give each of the 22 slots its look, name, unlock level and
/// price. Slots turns them into fresh shop entries: it derives strength, range and ammo from the
/// slot's rank within its group, and hangs newly built muzzle, arrow, bomb or flake prefabs on guns
/// and specials. Progress builds the matching ownership records, and Equip copies slots 0, 4 and 8
/// into GameScript's loadout fields. Every call to Slots rebuilds all entries and their prefabs, so
/// Equip builds the whole set to read three of them.
/// </summary>
public static class Armory
{
    /// <summary>
    /// Suffix of each slot's textures: the shop icon is "weapon " plus it, and the two worn looks
    /// put the two character texture names in front of it.
    /// </summary>
    static readonly string[] Looks =
    {
        "melee1", "melee2", "melee3", "melee4", "shoot1", "shoot2", "shoot3", "shoot4",
        "bomb1", "bomb2", "bomb3", "bomb4", "health", "ammo", "specialammo", "speed",
        "special", "melee6", "shoot5", "shoot6", "flakes1", "flakes2",
    };

    /// <summary>
    /// Also names each slot's sound, as the name plus " sound".
    /// </summary>
    static readonly string[] Names =
    {
        "Club", "Axe", "Mace", "Hammer", "Pistol", "Machine gun", "Shotgun", "Double shotgun",
        "Bomb", "Speed bomb", "Big bomb", "Big speed bomb", "Health", "Ammo", "Special ammo", "Speed",
        "Fart", "Burp", "Crossbow", "Fire bow", "Magic flakes", "Magic flakes 2",
    };

    // The finished level from which each slot can unlock.
    public static readonly int[] UnlockLevels = { 0, 6, 10, 14, 0, 6, 10, 14, 0, 6, 10, 14, 0, 0, 0, 10, 18, 22, 18, 22, 18, 22 };
    /// <summary>
    /// Slots 0, 4 and 8 cost nothing; Progress marks them bought from the start.
    /// </summary>
    public static readonly int[] Prices = { 0, 300, 600, 1200, 0, 300, 600, 1200, 0, 300, 600, 1200, 250, 250, 250, 900, 2000, 3000, 2000, 3000, 2000, 3000 };

    /// <summary>
    /// Slots 12 to 15 belong to none of the three groups, so Slots gives them no strength, range or
    /// prefab.
    /// </summary>
    public static bool IsMelee(int j) => j <= 3 || j == 16 || j == 17;
    public static bool IsGun(int j) => j >= 4 && j <= 7 || j == 18 || j == 19;
    public static bool IsSpecial(int j) => j >= 8 && j <= 11 || j == 20 || j == 21;

    // The saved progress GameScript starts from: the first weapon of each group owned and in use.
    public static GameWeaponShopClass[] Progress()
    {
        var slots = new GameWeaponShopClass[22];
        for (int j = 0; j < 22; j++)
        {
            // Only 0, 4 and 8 start bought and in use; 12 to 14 start unlocked but unbought, and
            // every other slot, speed included, starts locked.
            bool first = j == 0 || j == 4 || j == 8;
            slots[j] = new GameWeaponShopClass
            {
                gameWeaponsLevel = UnlockLevels[j],
                gameWeaponLocked = !first && !(j >= 12 && j <= 14),
                gameWeaponBuyed = first,
                gameWeaponUsed = first,
            };
        }
        return slots;
    }

    public static WeaponShopClass[] Slots()
    {
        var slots = new WeaponShopClass[22];
        for (int j = 0; j < 22; j++)
        {
            var w = new WeaponShopClass
            {
                weaponName = Names[j],
                weaponTeksture = Tex("weapon " + Looks[j]),
                weaponTekstureArray = new[] { Tex("GlavniCharacter2012" + Looks[j]), Tex("GlavniCharacter2012Hajducica" + Looks[j]) },
                weaponPrice = Prices[j],
                weaponUpgradePrice = 100,
                weaponUpgradePriceArray = new[] { 100, 200, 400, 800, 1600 },
                weaponAudioClip = Sound(Names[j] + " sound"),
                weaponHealtPack = j == 12 ? 100 : 0,
                weaponAmmoPack = j == 13 ? 25 : j == 14 ? 2 : 0,
                weaponKnockoutForce = 2,
                weaponDistanceZ = 2,
            };
            // Rank orders a slot within its group: 0 to 3 for the first four, then 4 and 5 for the
            // later pairs. Slot 6 gives 6 % 4 = 2; slot 19 gives 4 + 3 % 2 = 5.
            int rank = j >= 16 ? 4 + (j - 16) % 2 : j % 4;
            if (IsMelee(j))
            {
                // Melee strength climbs by 15 a rank: Club 30, Hammer 75, Fart 90, Burp 105.
                w.weaponStrenght = 30 + 15 * rank;
                w.weaponBumStrenght = 2;
                w.weaponDistance = 4;
            }
            else if (IsGun(j))
            {
                w.weaponStrenght = 15 + 5 * rank;
                // Short-range shots hit 10 harder than far ones at every rank, e.g. Pistol 15 and
                // 25, Fire bow 40 and 50.
                w.weaponShortDistanceStrenght = 25 + 5 * rank;
                w.weaponBumStrenght = 2;
                w.weaponBumLongDistanceStrenght = 1;
                w.weaponDistance = 20;
                w.weaponDistanceZ = 1.5f;
                w.weaponDefaultAmmo = 50;
                w.weaponCurrentAmmo = 50;
                // Guns start with 50 rounds and hold 100 to 200; the Shotgun, at rank 2, holds
                // 140.
                w.weaponMaxAmmo = 100 + 20 * rank;
                w.weaponAmmoPack = 25;
                w.weaponMuzzlePrefab = Muzzle();
                // Only the crossbow and the fire bow get arrows; slot 19's are fire arrows.
                if (j >= 18) w.weaponArrowPrefab = Arrow(j == 19);
            }
            else if (IsSpecial(j))
            {
                w.weaponStrenght = 10 + 5 * rank;
                w.weaponBumStrenght = 3;
                w.weaponDistance = 6;
                w.weaponDistanceZ = 3;
                w.weaponDefaultAmmo = 3;
                w.weaponCurrentAmmo = 3;
                // Specials carry 3 to start and hold 6 to 11, by rank.
                w.weaponMaxAmmo = 6 + rank;
                w.weaponAmmoPack = 2;
                // Slots 20 and 21 get flakes, the second kind for 21; the bombs pick their prefab
                // by rank, so slot 9 (rank 1) gets "Bomba2" as a speed bomb, and 10 and 11 get the
                // large explosion.
                w.weaponSpecialPrefab = j >= 20 ? Flakes(j == 21) : Bomb("Bomba" + (rank + 1), rank % 2 == 1, j == 10 || j == 11);
            }
            slots[j] = w;
        }
        return slots;
    }

    // The loadout GameScript carries into a level: slots 0, 4 and 8, as the shop equips them.
    public static void Equip(GameScript game, int character)
    {
        var s = Slots();
        WeaponShopClass melee = s[0], gun = s[4], special = s[8];
        // Character indexes the two worn looks, so only 0 and 1 are in range.
        game.gameMeleeTeksture = melee.weaponTekstureArray[character];
        game.gameMeleeStrenght = melee.weaponStrenght;
        game.gameMeleeWeaponDistance = melee.weaponDistance;
        game.gameMeleeWeaponDistanceZ = melee.weaponDistanceZ;
        game.gameMeleeBumStrenght = melee.weaponBumStrenght;
        game.gameMeleeAudioClip = melee.weaponAudioClip;
        game.gameMeleeKnock = melee.weaponKnockoutForce;
        game.gameShootTeksture = gun.weaponTekstureArray[character];
        game.gameMuzzlePrefab = gun.weaponMuzzlePrefab;
        game.gameShootStrenght = gun.weaponStrenght;
        game.gameShootShortDistanceStrenght = gun.weaponShortDistanceStrenght;
        game.gameShootWeaponDistance = gun.weaponDistance;
        game.gameShootWeaponDistanceZ = gun.weaponDistanceZ;
        // The level starts with the gun's default 50 rounds, not its maximum.
        game.gameAmmoNumber = gun.weaponDefaultAmmo;
        game.gameAmmoNumberMAX = gun.weaponMaxAmmo;
        game.gameShootBumStrenght = gun.weaponBumStrenght;
        game.gameShootBumLongDistanceStrenght = gun.weaponBumLongDistanceStrenght;
        game.gameShootAudioClip = gun.weaponAudioClip;
        game.gameShootKnock = gun.weaponKnockoutForce;
        game.gameSpecialTeksture = special.weaponTekstureArray[character];
        game.gameSpecialPrefab = special.weaponSpecialPrefab;
        game.gameSpecialStrenght = special.weaponStrenght;
        game.gameSpecialBumStrenght = special.weaponBumStrenght;
        game.gameSpecialAudioClip = special.weaponAudioClip;
        game.gameSpecialWeaponDistance = special.weaponDistance;
        game.gameSpecialWeaponDistanceZ = special.weaponDistanceZ;
        game.gameSpecialAmmoNumber = special.weaponDefaultAmmo;
        game.gameSpecialAmmoNumberMAX = special.weaponMaxAmmo;
        game.gameSpecialKnock = special.weaponKnockoutForce;
        game.gameSpecialWeaponID = 8;
    }

    public static GameObject Muzzle()
    {
        var g = Asset(Obj("MuzzleFlash"));
        g.tag = "Muzzle";
        g.Look();
        // One 0.4 s clip, the same length the enemies' muzzles use.
        g.Clips("muzzleSingleShot:0.4");
        g.Add<MuzzleAnimationScript>();
        return g;
    }

    public static Transform Explosion(bool large)
    {
        var g = Asset(Obj(large ? "ExplosionLarge" : "Explosion"));
        var e = g.Add<ExplosionEffect>();
        e.thisTransform = g.transform;
        e.thisMaterial = g.Look().material;
        e.largeExplosion = large;
        e.explosionAudio = Sound("explosion");
        return g.transform;
    }

    public static GameObject Arrow(bool fire)
    {
        var g = Asset(Obj(fire ? "ArrowFirePrefab" : "ArrowPrefab"));
        g.Look();
        // A thin trigger box, 1.5 long and 0.3 high, so the arrow reports overlaps rather than
        // colliding.
        g.Box(1.5f, 0.3f, 1, trigger: true);
        g.Add<Rigidbody>();
        g.Clips("firebow:0.5");
        var a = g.Add<ArrowScript>();
        a.isFireArrow = fire;
        // Fire or not, every arrow carries the small explosion.
        a.prefabExplosion = Explosion(false);
        return g;
    }

    public static Transform Bomb(string name, bool speed, bool large)
    {
        var g = Asset(Obj(name));
        // The model and the shadow sit on separate children, which the script holds as
        // rotateTransform and shadowGameObject.
        var rotate = Obj("bomb", g);
        rotate.Look();
        var shadow = Obj("shadow", g);
        shadow.Look();
        var s = g.Add<SpecialWeapon>();
        s.rotateTransform = rotate.transform;
        s.shadowGameObject = shadow;
        // Large bombs get the large explosion and the large shine flag together.
        s.prefabExplosion = Explosion(large);
        s.jeBomba = true;
        s.isSpeedBomb = speed;
        s.largeShineExp = large;
        return g.transform;
    }

    public static Transform Flakes(bool magic2)
    {
        var g = Asset(Obj(magic2 ? "MagicFlakes2" : "MagicFlakes"));
        // The visible flakes and their 1.5 s clip sit on a child; the root carries the script.
        var flakes = Obj("MagicFlakes1", g);
        flakes.Look();
        flakes.Clips(magic2 ? "magicEdit2:1.5" : "magicEdit:1.5");
        g.Add<MagicFlakes>().magic2 = magic2;
        return g.transform;
    }
}
