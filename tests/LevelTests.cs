/*
 * Plays real levels end to end in a Session and checks what the player sees and what the scripts
 * hold: the HUD, movement, each weapon kind, enemies, pickups, the eagle, courage, pause, and each
 * way a level ends. Level boots scene 0 on an empty prefs file, equips a shop slot and picks a
 * character on the GameManager, then loads the level. Commands such as press, lift and tap go
 * through Session.Do by object path, and Get and Set reach SideScrollControl2D's fields by
 * reflection where a test needs a counter that script keeps.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// A level's jobs (scenes 3..82), played from the start as the host runs them: scene 0's
// GameManager, then the level loaded as the fade loads it.
public class LevelTests
{
    readonly List<string> lines = new List<string>();
    Session s;

    /// <summary>
    /// Each call starts a new Session on its own deleted temp prefs, so the game sees a first
    /// launch, and seeds Random with the level number so that level's random choices repeat from
    /// run to run.
    /// </summary>
    void Level(int level, int width = 1280, int height = 800, bool landscapeDevice = false, int slot = -1, int character = 0)
    {
        string prefs = Path.GetTempFileName();
        File.Delete(prefs);
        s = new Session(prefs, width, height, landscapeDevice, lines.Add);
        Random.seed = level;
        s.Wait(0.1f);
        // The weapon and character are set on the GameManager before LoadLevel, so the level
        // starts with them; slot -1 leaves the default weapons.
        if (slot >= 0) Equip(slot);
        Game.gameCharacter = character;
        Application.LoadLevel(level);
        s.Wait(0.1f);
    }

    // Carries a shop slot's stats into GameScript, as the shop's Select does.
    static void Equip(int slot)
    {
        // A gun slot sets the shot texture and the muzzle and arrow prefabs, a melee slot sets
        // only the melee texture, and any other slot becomes the special weapon, with the slot
        // index as its ID.
        var w = Armory.Slots()[slot];
        var g = Game;
        if (Armory.IsGun(slot))
            (g.gameShootTeksture, g.gameMuzzlePrefab, g.gameArrowPrefab) = (w.weaponTekstureArray[0], w.weaponMuzzlePrefab, w.weaponArrowPrefab);
        else if (Armory.IsMelee(slot)) g.gameMeleeTeksture = w.weaponTekstureArray[0];
        else (g.gameSpecialPrefab, g.gameSpecialWeaponID) = (w.weaponSpecialPrefab, slot);
    }

    static GameScript Game => GameObject.Find("GameManager").GetComponent<GameScript>();
    static GameObject Player => GameObject.Find("GlavniCharacter");
    static SideScrollControl2D Ssc => Player.GetComponent<SideScrollControl2D>();
    static string Text(string path) => GameObject.Find(path).GetComponent<TextMesh>().text;

    /// <summary>
    /// The reflection reaches private fields too; a renamed field makes GetField return null, and
    /// the call then throws NullReferenceException.
    /// </summary>
    static T Get<T>(string field) =>
        (T)typeof(SideScrollControl2D).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Ssc);
    static void Set(string field, object value) =>
        typeof(SideScrollControl2D).GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Ssc, value);

    // Spawns the pool's first regular A enemy, as SpawnEnemies does, and stands it in the
    // player's line, dx in front of it: the player faces +x until it first walks.
    EnemyScript EnemyAhead(float dx)
    {
        // Skips mega bosses and enemies with cuvarLedja set.
        var slot = Ssc.enemyArray.First(e => e.enemyScript && !e.enemyScript.isMegaBoss && !e.enemyScript.cuvarLedja);
        var e = slot.enemyScript;
        slot.used = true;
        e.enemySpawnID = System.Array.IndexOf(Ssc.enemyArray, slot);
        e.enabled = true;
        e.enemyAlive = false;
        var p = Player.transform.position;
        // A negative dx puts the enemy behind the player instead.
        e.transform.position = new Vector3(p.x + dx, 1.57f, p.z);
        return e;
    }

    [Fact]
    public void LevelStartsWithHudTimerAndFilmStrip()
    {
        Level(5);
        s.Wait(1);
        // The HUD shows 3 lives, 50 ammo and 3 special rounds, and the right panel shows 0 kills
        // and 500 gold.
        Assert.Equal("  3\n\t50\t       3", Text("3DtextScore"));
        Assert.Equal("0\t     500", Text("3DtextScoreRight(Clone)"));
        // The timer counts down in whole seconds: 1:33 about 1.1 s in and 1:29 four seconds later,
        // by which time the film strip has moved out to x 100.
        Assert.Equal("1:33", Text("3DtimerText"));
        Assert.Equal(0, GameObject.Find("3DFilmStrip").transform.position.x);
        s.Wait(4);
        Assert.Equal("1:29", Text("3DtimerText"));
        Assert.Equal(100, GameObject.Find("3DFilmStrip").transform.position.x);
        // Engine.exceptionCount counts the exceptions scripts threw during the run; several tests
        // end by requiring none.
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void LevelThreeCutSceneHoldsControlsAndCameraWhileTheStripRuns()
    {
        Level(3, character: 1);
        // Character 1 puts Hajducica's first intro texture on the cut-scene model.
        Assert.Equal(GameObject.Find("Hajducica").GetComponent<Hajducica>().introTex[0],
            GameObject.Find("UvodnaScena/GlavniCharacterHajducica/GlavniCharacter2012.2").renderer.material.mainTexture);
        var camera = GameObject.Find("Main Camera").GetComponent<CameraDump>();
        Assert.True(Player.animation.IsPlaying("GlavniUvodAnim1"));
        // About 5 s in, the strip still covers the screen and both iPhoneControle and cameraVisa
        // are off; by 9.5 s both are on and the strip has gone to x 100.
        s.Wait(5);
        Assert.False(Ssc.iPhoneControle);
        Assert.False(camera.cameraVisa);
        Assert.Equal(0, GameObject.Find("3DFilmStrip").transform.position.x);
        Assert.Equal("1:44", Text("3DtimerText"));
        s.Wait(4.5f);
        Assert.True(Ssc.iPhoneControle);
        Assert.True(camera.cameraVisa);
        Assert.Equal(100, GameObject.Find("3DFilmStrip").transform.position.x);
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void HudIsLaidOutForTheScreenAndALandscapeDevice()
    {
        // A 1024×768 screen with a landscape device gives the GUI camera size 11.7 and shrinks the
        // shoot button to 0.8; the 1280×800 run keeps it at 1.
        Level(5, 1024, 768, landscapeDevice: true);
        Assert.Equal(11.7f, GameObject.Find("GUICamera").GetComponent<Camera>().orthographicSize);
        Assert.Equal(0.8f, GameObject.Find("Joystick3D/ShootNull").transform.localScale.x, 3);
        Assert.Equal(9.9f, GameObject.Find("Joystick3D/DistancaBar").transform.position.y, 3);
        Level(5, 1280, 800);
        Assert.Equal(1, GameObject.Find("Joystick3D/ShootNull").transform.localScale.x, 3);
        Assert.Equal(-5.05f, GameObject.Find("Joystick3D/DistancaBar").transform.position.x, 3);
    }

    [Fact]
    public void StickWalksTurnsAndIdlesOnTheGround()
    {
        Level(5);
        float x = Player.transform.position.x, z = Player.transform.position.z;
        var distance = GameObject.Find("Joystick3D/DistancaBar").transform;
        float bar = distance.localScale.x;
        // Holding the stick at 1,0 for two seconds moves the player 9.5 to 11 units toward -x,
        // grows the distance bar and flips the x scale to -1, so stick x 1 walks toward -x.
        s.Do("press Joystick3D/NulaJoysticka 1 0");
        s.Wait(2);
        Assert.InRange(x - Player.transform.position.x, 9.5f, 11);
        Assert.True(distance.localScale.x > bar);
        Assert.Equal(-1, Player.transform.localScale.x);
        Assert.True(Player.animation.IsPlaying("walkEdit"));
        s.Do("lift Joystick3D/NulaJoysticka");
        s.Wait(0.2f);
        Assert.True(Player.animation.IsPlaying("idleEdit"));
        // Pushing the stick to -0.5,1 turns the player back to scale 1 and moves it more than a
        // unit toward -z, keeping it on the ground at y 1.5.
        s.Do("press Joystick3D/NulaJoysticka -0.5 1");
        s.Wait(0.5f);
        s.Do("lift Joystick3D/NulaJoysticka");
        Assert.Equal(1, Player.transform.localScale.x);
        Assert.True(Player.transform.position.z < z - 1);
        Assert.Equal(1.5f, Player.transform.position.y, 1);
        // Moved straight to x -60, the player is followed by the camera, which settles near x -58
        // within two seconds.
        Player.transform.position = new Vector3(-60, 1.5f, z);
        s.Wait(2);
        Assert.Equal(-58, GameObject.Find("Main Camera").transform.position.x, 0);
    }

    [Fact]
    public void ShootSpendsAmmoAndHitsTheEnemyInLineUntilAmmoRunsOut()
    {
        Level(5);
        var enemy = EnemyAhead(6);
        // Held for a second, the default gun fires one shot: ammo goes from 50 to 49 and
        // brojPogodaka counts one hit.
        s.Do("press Joystick3D/ShootNull/Shoot");
        s.Wait(1);
        Assert.Equal(49, Get<int>("ammoNumber"));
        // enemyHealt rises with damage: after one hit it equals the gun's short-distance strength,
        // which is why the kill tests set it to enemyMaxHealt first.
        int hit = enemy.enemyHealt;
        Assert.Equal(Game.gameShootShortDistanceStrenght, hit);
        Assert.Equal(1, Get<int>("brojPogodaka"));
        s.Do("lift Joystick3D/ShootNull/Shoot");
        // With ammo forced to 0, a tap fires nothing: ammo stays 0 and the enemy takes no more
        // damage.
        Set("ammoNumber", 0);
        s.Do("tap Joystick3D/ShootNull/Shoot");
        Assert.Equal(0, Get<int>("ammoNumber"));
        Assert.Equal(hit, enemy.enemyHealt);
    }

    [Fact]
    public void MachineGunFiresWhileHeld()
    {
        Level(5, slot: 5);
        s.Do("press Joystick3D/ShootNull/Shoot");
        s.Wait(1);
        // Slot 5 keeps firing while the button is held, spending more than 5 of its 50 rounds in
        // one second.
        Assert.True(Get<int>("ammoNumber") < 45);
    }

    [Fact]
    public void ShotgunHitsEveryEnemyInItsSpread()
    {
        Level(5, slot: 6);
        // One tap of slot 6 must damage both the enemy 3 ahead and a second one 2 further along
        // and 1 aside.
        var near = EnemyAhead(3);
        var far = Ssc.enemyArray.Last(e => e.enemyScript && e.enemyScript != near).enemyScript;
        far.enabled = true;
        far.transform.position = near.transform.position + new Vector3(2, 0, 1);
        s.Do("tap Joystick3D/ShootNull/Shoot");
        Assert.True(near.enemyHealt > 0);
        Assert.True(far.enemyHealt > 0);
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void FireBowArrowFliesHitsAndExplodes()
    {
        Level(5, slot: 19);
        var enemy = EnemyAhead(8);
        // The fire arrow already exists in the level before the shot; a tap sends it more than 2
        // units forward, and its hit leaves an explosion and damage.
        var arrow = GameObject.Find("ArrowFirePrefab");
        float x = arrow.transform.position.x;
        s.Do("tap Joystick3D/ShootNull/Shoot");
        Assert.True(arrow.transform.position.x > x + 2);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        Assert.True(enemy.enemyHealt > 0);
        Assert.Equal(0, Engine.exceptionCount);
    }

    [Fact]
    public void MeleeHitsAndKnocksBackTheEnemyInReach()
    {
        Level(5);
        var enemy = EnemyAhead(2);
        // Pressing the action button swings at once ("mac" plays): the enemy 2 ahead takes exactly
        // gameMeleeStrenght, is marked meleeAtack, and 0.2 s later has been pushed toward +x.
        s.Do("press Joystick3D/ActionNull/Action");
        Assert.True(Player.animation.IsPlaying("mac"));
        Assert.Equal(Game.gameMeleeStrenght, enemy.enemyHealt);
        Assert.True(enemy.meleeAtack);
        float x = enemy.transform.position.x;
        s.Wait(0.2f);
        Assert.True(enemy.transform.position.x > x);
    }

    [Fact]
    public void FartHitsEveryEnemyInItsArea()
    {
        Level(5, slot: 16);
        // Slot 16 hits all around the player: the enemy 2 behind and one 1.5 further back and 1
        // aside both take damage, and the near one is also marked meleeAtack.
        var near = EnemyAhead(-2);
        var far = Ssc.enemyArray.Last(e => e.enemyScript && e.enemyScript != near).enemyScript;
        far.enabled = true;
        far.transform.position = near.transform.position + new Vector3(-1.5f, 0, 1);
        s.Do("tap Joystick3D/ActionNull/Action");
        Assert.NotNull(GameObject.Find("FartSmoke(Clone)"));
        Assert.True(near.enemyHealt > 0 && near.meleeAtack);
        Assert.True(far.enemyHealt > 0);
    }

    [Fact]
    public void BombBouncesTwiceRollsThenExplodesShakingTheCameraAndHurtingEnemiesAround()
    {
        Level(5);
        var enemy = EnemyAhead(8);
        var camera = GameObject.Find("Main Camera").GetComponent<CameraDump>();
        // The jump button throws the default special weapon, a bomb, leaving 2 of the 3 special
        // rounds.
        s.Do("tap Joystick3D/JumpNull/Jump");
        Assert.Equal(2, Get<int>("specialAmmoNumber"));
        var bomb = GameObject.Find("Bomba1(Clone)").GetComponent<SpecialWeapon>();
        // Steps frame by frame, for at most 60 frames, until the bomb has bounced twice; it must
        // then still exist and roll 0.3 to 1 unit in 0.2 s.
        for (int i = 0; i < 60 && bomb.bounceCounter < 2; i++) s.Wait(Engine.FrameTime);
        float x = bomb.transform.position.x;
        s.Wait(0.2f);
        Assert.True(bomb);
        Assert.InRange(bomb.transform.position.x - x, 0.3f, 1);
        // The bomb explodes within another 60 frames, shaking the camera, removing itself and
        // damaging the enemy 8 ahead; the explosion clone is still there 2 s later and gone a
        // second after that.
        for (int i = 0; i < 60 && GameObject.Find("Explosion(Clone)") == null; i++) s.Wait(Engine.FrameTime);
        Assert.True(camera.cameraShake);
        Assert.Null(GameObject.Find("Bomba1(Clone)"));
        Assert.True(enemy.enemyHealt > 0);
        s.Wait(2);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        s.Wait(1);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
    }

    [Fact]
    public void MagicFlakesPutEnemiesInReachToSleepForAWhile()
    {
        Level(5, slot: 20);
        var enemy = EnemyAhead(5);
        // The enemy is made alive first, so falling asleep shows as enemyAlive turning false.
        enemy.enemyAlive = true;
        s.Do("tap Joystick3D/JumpNull/Jump");
        s.Wait(0.3f);
        Assert.False(enemy.enemyAlive);
        Assert.True(enemy.enemyHealt > 0);
        // The enemy must be awake again within gameSpecialStrenght × 0.48 s more; for a strength
        // of 10 that is 4.8 s.
        s.Wait(Game.gameSpecialStrenght * 0.6f * 0.8f);
        Assert.True(enemy.enemyAlive);
    }

    [Fact]
    public void EnemiesSpawnAheadOfThePlayerAndTheirAttacksLowerItsHealth()
    {
        Level(5);
        s.Wait(8);
        // After 8 s, each used pool slot below y 50, leaving out those with cuvarLedja, must stand
        // 0 to 25 units toward -x of the player.
        var spawned = Ssc.enemyArray.Where(e => e.used && e.enemyTransform.position.y < 50 && !(e.enemyScript && e.enemyScript.cuvarLedja)).ToList();
        Assert.NotEmpty(spawned);
        Assert.All(spawned, e => Assert.InRange(e.enemyTransform.position.x - Player.transform.position.x, -25, 0));
        int health = Ssc.playerHealt;
        // Left standing for 12 more seconds, the player loses health to their attacks and the
        // health bar shrinks below full scale.
        s.Wait(12);
        Assert.True(Ssc.playerHealt < health);
        Assert.True(GameObject.Find("Joystick3D/HealtBar").transform.localScale.x < 1);

        // A C enemy close by keeps using both of its close attacks.
        Level(5);
        var slot = Ssc.enemyArray.First(e => e.enemyScriptC && !e.enemyScriptC.isMegaBoss);
        var c = slot.enemyScriptC;
        (slot.used, c.enemySpawnID, c.enabled, c.enemyCclever) = (true, System.Array.IndexOf(Ssc.enemyArray, slot), true, false);
        c.transform.position = Player.transform.position + new Vector3(2.5f, 0.07f, 0);
        int first = 0, second = 0;
        bool[] was = new bool[2];
        // Counts an animation each time it plays in a frame after one where it did not, over 480
        // frames (8 s).
        for (int i = 0; i < 60 * 8; i++)
        {
            s.Wait(Engine.FrameTime);
            bool[] now = { c.animation.IsPlaying("eCattack"), c.animation.IsPlaying("eCattack2") };
            if (now[0] && !was[0]) first++;
            if (now[1] && !was[1]) second++;
            was = now;
        }
        Assert.True(first > 1 && second > 1);
    }

    [Fact]
    public void KilledEnemyCountsFliesApartAndDropsGoldAsAPickup()
    {
        Level(5);
        var enemy = EnemyAhead(6);
        // Health at the maximum makes the next shot kill, so one tap marks the enemy dead and
        // scatters Krhotina debris.
        enemy.enemyHealt = enemy.enemyMaxHealt;
        s.Do("tap Joystick3D/ShootNull/Shoot");
        Assert.True(enemy.enemyDead);
        Assert.NotEmpty(Object.FindObjectsOfType(typeof(Krhotina)));
        // Two seconds on, the kill is counted, the right HUD starts with 1 and the enemy is
        // inactive; three seconds after that, a pickup has dropped.
        s.Wait(2);
        Assert.Equal(1, Get<int>("enemiesKilled"));
        Assert.StartsWith("1\t", Text("3DtextScoreRight(Clone)"));
        Assert.False(enemy.gameObject.activeInHierarchy);
        s.Wait(3);
        Assert.NotEmpty(Object.FindObjectsOfType(typeof(PickupTrigger)));
    }

    [Fact]
    public void KilledEnemyComesBackAheadOfThePlayer()
    {
        Level(5);
        var enemy = EnemyAhead(3);
        enemy.enemyHealt = enemy.enemyMaxHealt;
        // reincarnateMax is the count of returns left, and the enemy's return must spend one.
        int lives = enemy.reincarnateMax;
        s.Do("tap Joystick3D/ShootNull/Shoot");
        s.Wait(3);
        Assert.False(enemy.gameObject.activeInHierarchy);
        // The spawner's cursor comes round to the enemy's slot.
        Set("lastSpawnEnemy", enemy.enemySpawnID - 1);
        // Steps frame by frame, up to 15 s, until the same enemy object is active again; it must
        // reappear 15 to 20 units toward -x of the player.
        for (int i = 0; i < 60 * 15 && enemy && !enemy.gameObject.activeInHierarchy; i++) s.Wait(Engine.FrameTime);
        Assert.True(enemy);
        Assert.Equal(lives - 1, enemy.reincarnateMax);
        Assert.InRange(enemy.transform.position.x - Player.transform.position.x, -20, -15);
    }

    [Fact]
    public void EnemyLeftFarBehindIsRecycled()
    {
        Level(5);
        // Placed 60 units toward +x of the player, an alive enemy with enemyAclever off must
        // within one second be past the player toward -x or be switched off.
        var enemy = EnemyAhead(60);
        (enemy.enemyAlive, enemy.enemyAclever) = (true, false);
        s.Wait(1);
        Assert.True(enemy.transform.position.x < Player.transform.position.x || !enemy.gameObject.activeInHierarchy);
    }

    [Fact]
    public void WalkingIntoAPickupAddsWhatItCarries()
    {
        Level(5, slot: 18);
        var pool = GameObject.Find("ParticlePool").GetComponent<ParticlePoolScript>();
        // An arrow flying through a pickup leaves it where it lies.
        pool.GetPickup(0, Player.transform.position + new Vector3(5, 0, 0));
        s.Do("tap Joystick3D/ShootNull/Shoot");
        // Gold stays at its starting 500 after the shot.
        Assert.Equal(500, Get<int>("gold"));
        Assert.True(pool.particleSpecPool[0].prefabSpecParticlePick.gameObject.activeInHierarchy);
        Ssc.playerHealt = 400;
        int lives = Game.gameLife;
        // Five pickup kinds dropped on the player, a tenth of a second apart, together add 10
        // gold, bring ammo to 59 and special ammo to 4, raise health from 400 to 500 and add a
        // life, shown by a LifeGained clone.
        foreach (int kind in new[] { 0, 3, 5, 7, 9 })
        {
            pool.GetPickup(kind, Player.transform.position);
            s.Wait(0.1f);
        }
        Assert.Equal(510, Get<int>("gold"));
        Assert.Equal(59, Get<int>("ammoNumber"));
        Assert.Equal(4, Get<int>("specialAmmoNumber"));
        Assert.Equal(500, Ssc.playerHealt);
        Assert.Equal(lives + 1, Game.gameLife);
        Assert.NotNull(GameObject.Find("LifeGained(Clone)"));
    }

    [Fact]
    public void EagleFliesInOnceAndTappingItGivesItsReward()
    {
        Level(5);
        // Waits up to 40 s of frames for the eagle, then until it is at least 200 pixels into the
        // screen before tapping it.
        for (int i = 0; i < 60 * 40 && GameObject.Find("EaglePrefab(Clone)") == null; i++) s.Wait(Engine.FrameTime);
        var flying = GameObject.Find("EaglePrefab(Clone)").GetComponent<EagleScript>();
        var cam = GameObject.Find("Main Camera").GetComponent<Camera>();
        while (cam.WorldToScreenPoint(flying.transform.position).x < 200) s.Wait(Engine.FrameTime);
        int[] before = { Get<int>("gold"), Get<int>("ammoNumber"), Get<int>("specialAmmoNumber"), Ssc.playerHealt, Game.gameLife };
        // Health is lowered by 100 first so a health reward has room to show; after the tap,
        // either selectedPickUp is 1 or some counted value has changed.
        Ssc.playerHealt -= 100;
        before[3] -= 100;
        s.Do("tap EaglePrefab(Clone)");
        Assert.False(flying.useEagleJoystick);
        int[] after = { Get<int>("gold"), Get<int>("ammoNumber"), Get<int>("specialAmmoNumber"), Ssc.playerHealt, Game.gameLife };
        Assert.True(flying.selectedPickUp == 1 || !before.SequenceEqual(after));
        // Thirty seconds later no EagleScript remains.
        s.Wait(30);
        Assert.Empty(Object.FindObjectsOfType(typeof(EagleScript)));
    }

    [Fact]
    public void CourageTriggersShowTheBadgeForTheKillRatio()
    {
        Level(5, slot: 18);
        var group = GameObject.Find("Courage/GUI COURAGE 2012").transform;
        float y = group.position.y;
        // 4 spawned and 1 killed give the ratio that sets courage to 25 when the player enters the
        // trigger.
        Set("totalNmbOfSpawnEnemies", 4);
        Set("enemiesKilled", 1);
        var trigger = GameObject.Find("Granice i Table/GranicaCourage").transform.position;
        // An arrow shot through the trigger is not the player.
        Player.transform.position = new Vector3(trigger.x - 5, 1.5f, -7);
        s.Do("tap Joystick3D/ShootNull/Shoot");
        Assert.Equal(y, group.position.y, 3);
        // Standing half a unit before the trigger is enough: within 0.1 s the group drops 100
        // units, Courage1.4 and Reserve1.4 take their marker heights, and Courage1 does not.
        Player.transform.position = new Vector3(trigger.x - 0.5f, 1.5f, -7);
        s.Wait(0.1f);
        Assert.Equal(25, Ssc.courage);
        Assert.Equal(y - 100, group.position.y, 3);
        float Y(string name) => GameObject.Find("Courage/" + name).transform.position.y;
        Assert.Equal(Y("CouragePozicija"), Y("GUI COURAGE 2012/Courage1.4"), 3);
        Assert.Equal(Y("ReservePozicija"), Y("GUI COURAGE 2012/Reserve1.4"), 3);
        Assert.NotEqual(Y("CouragePozicija"), Y("GUI COURAGE 2012/Courage1"), 3);
        Assert.True(group.animation.IsPlaying("CourageAnim1"));
        // After 4.5 s the badge group is back at its resting height.
        s.Wait(4.5f);
        Assert.Equal(y, group.position.y, 3);
    }

    [Fact]
    public void PauseStopsTimeUntilContinueAndMainMenuLeavesTheLevel()
    {
        Level(5);
        // Tapping the score panel pauses: timeScale 0 freezes Time.time and the pause menu moves
        // to x 0; Continue restores 1 and sends the menu back to x 100.
        s.Do("tap Joystick3D/ScorePodloga");
        float t = Time.time;
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, GameObject.Find("3DPause").transform.position.x);
        s.Wait(1);
        Assert.Equal(t, Time.time);
        s.Do("tap 3DPause/3DtextContinue");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(100, GameObject.Find("3DPause").transform.position.x);
        s.Wait(0.5f);
        s.Do("tap Joystick3D/ScorePodloga");
        // Main Menu loads scene 1 within 3 s, and that scene shows Don't give Up.
        s.Do("tap 3DPause/3DtextMainMenu");
        s.Wait(3);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Don't give Up", Text("3DtextLevel"));
    }

    // Walks the player into the level's end trigger.
    void WalkToTheEnd()
    {
        // Starts 3 units on the +x side of the end trigger, since the stick at 1,0 walks toward -x
        // and so into it.
        var end = GameObject.Find("Granice i Table/GranicaPuta2").transform.position;
        Player.transform.position = new Vector3(end.x + 3, 1.5f, -7);
        s.Do("press Joystick3D/NulaJoysticka 1 0");
        s.Wait(1);
        s.Do("lift Joystick3D/NulaJoysticka");
    }

    [Fact]
    public void EndTriggerFinishesTheLevelWithCourageAndCostsALifeWithout()
    {
        Level(5);
        s.Wait(6);
        // Setting extraKrhotinaCourage to 60 is what makes this finish a success; level 7 below,
        // walked without it, fails.
        Set("extraKrhotinaCourage", 60);
        WalkToTheEnd();
        s.Wait(0.5f);
        Assert.Equal("Congratulations!", Text("3DtextLevel"));
        s.Wait(2.5f);
        // Finishing loads scene 2 and saves 5 as the finished level, with no life lost.
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(5, Game.gameFinishedLevel);
        Assert.Equal(5, PlayerPrefs.GetInt("gameFinishedLevel"));
        Assert.Equal(3, Game.gameLife);

        // The same Session goes on to level 7: the level fails for lack of courage, a life goes
        // from 3 to 2 and gamePlayerDead is set.
        Application.LoadLevel(7);
        s.Wait(6.1f);
        WalkToTheEnd();
        s.Wait(0.5f);
        Assert.Equal("lack of Courage", Text("3DtextLevel"));
        s.Wait(3);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, Game.gameLife);
        Assert.True(Game.gamePlayerDead);
    }

    [Fact]
    public void DeathSlowsTimeThenCostsALifeOrEndsTheGame()
    {
        Level(5);
        // Yielding all of the player's health kills it: the dead animation plays at timeScale 0.5,
        // then scene 2 shows Try Harder and a life is lost.
        Ssc.YieldPlayerHealth(Ssc.playerHealt);
        s.Wait(1);
        Assert.True(Player.animation.IsPlaying("dead"));
        Assert.Equal(0.5f, Time.timeScale);
        s.Wait(6);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("Try Harder", Text("3DtextLevel"));
        Assert.Equal(2, Game.gameLife);

        // On the last life, death leads to scene 1 and Game Over instead, zeroing the score of 900
        // and resetting lives to 3.
        Game.gameLife = 1;
        Game.gameScore = 900;
        Application.LoadLevel(5);
        s.Wait(0.5f);
        Ssc.YieldPlayerHealth(Ssc.playerHealt);
        s.Wait(7);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Game Over", Text("3DtextLevel"));
        Assert.Equal(0, Game.gameScore);
        Assert.Equal(3, Game.gameLife);
    }

    [Fact]
    public void TimeUpCostsALifeOrEndsTheGame()
    {
        Level(5);
        // With pocetnoVrijeme at 2, the timer reaches 0:00 within 2.5 s.
        Ssc.timerScript.pocetnoVrijeme = 2;
        s.Wait(2.5f);
        Assert.Equal("0:00", Text("3DtimerText"));
        s.Wait(2);
        Assert.Equal("Time's up", Text("3DtextLevel"));
        s.Wait(3);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(2, Game.gameLife);

        // On the last life the run goes back to its starting values.
        Game.gameLife = 1;
        Application.LoadLevel(5);
        s.Wait(0.5f);
        Ssc.timerScript.pocetnoVrijeme = 2;
        s.Wait(7);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal("Game Over", Text("3DtextLevel"));
        // Game Over also saves 3 lives and clears canContiniueGame.
        Assert.Equal((3, 3), (Game.gameLife, PlayerPrefs.GetInt("gameLife")));
        Assert.Equal(0, PlayerPrefs.GetInt("canContiniueGame"));
    }

    [Fact]
    public void MiddleBossIsLoadedFromResourcesAndWaitsBeyondTheEnd()
    {
        // Level 8's middle boss stands more than 15 units beyond maxInstantiateDist, and its end
        // boundary is a trigger.
        Level(8);
        var boss = GameObject.Find("EnemyAprefabMegaBOSS");
        Assert.True(boss.GetComponent<EnemyScript>().isMiddleBoss);
        Assert.True(boss.transform.position.x > Ssc.maxInstantiateDist + 15);
        Assert.True(GameObject.Find("Granice i Table/GranicaPuta2").collider.isTrigger);
    }

    [Fact]
    public void MegaBossBarFallsAndItsDeathEndsTheGameOnLevel82()
    {
        Level(82);
        var boss = GameObject.Find("EnemyCprefabMegaBOSS").GetComponent<EnemyScriptC>();
        var bar = GameObject.Find("EnemyCprefabMegaBOSS/HealtBarGrupa/HealthBarMegaBoss").transform;
        // On level 82 the end boundary is not a trigger, unlike on level 8.
        Assert.False(GameObject.Find("Granice i Table/GranicaPuta2").collider.isTrigger);
        s.Wait(6);
        Set("extraKrhotinaCourage", 60);
        var p = Player.transform.position;
        // The boss is brought 3 units ahead with enemyCAlive cleared; one hit shrinks its health
        // bar, and with health set to the maximum the next shot kills it.
        boss.transform.position = new Vector3(p.x + 3, 1.57f, p.z);
        boss.enemyCAlive = false;
        s.Do("tap Joystick3D/ShootNull/Shoot");
        s.Wait(1);
        Assert.True(bar.localScale.x < 1);
        boss.enemyHealt = boss.enemyMaxHealt;
        s.Do("tap Joystick3D/ShootNull/Shoot");
        s.Wait(4);
        // The death shows The end, then scene 2 shows Thank You, and 82 is recorded as the
        // finished level.
        Assert.Equal("The end", Text("3DtextLevel"));
        s.Wait(3);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal("Thank You", Text("3DtextLevel"));
        Assert.Equal(82, Game.gameFinishedLevel);
    }
}
