// Scenes 3..82, the levels, from one builder that takes the build index: the world (ground,
// borders and triggers), the cameras, the HUD and its pads, the player with its weapons' anchor
// points, the enemy pool of A, B and C enemies, the particle pools, the bosses and the prefabs
// the scripts instantiate. A level runs toward -x from the player's start near x = 0. Both cameras
// look along -z, so the screen's right is -x: the GUI camera from z = 140 at the HUD (z = 110),
// the main camera from z = 294 at the world around z = -7.
using UnityEngine;
using static Build;

/// <summary>
/// Build derives the stage from the level number, lays out the ground, cameras and HUD, fills the
/// particle pool and a list of 13 ordinary enemies, adds a mega boss on each stage's last level,
/// and stores the middle bosses, music and smoke effects under Resources names. The helpers each
/// make and return one object or prefab; Build hands the particle pool and the enemy count to
/// Player, which it builds last. Objects passed through Asset are the ones handed to scripts and
/// Resources as prefabs; the rest stay where they are placed in the scene.
/// </summary>
public static class LevelScene
{
    public static void Build(int level)
    {
        int stage = 0;
        // Stage counts the values 4i + 2 below the level, up to 20: levels 3 and 6 are stage 1,
        // level 7 is stage 2, level 82 is stage 20.
        for (int i = 0; i < 20 && level > 4 * i + 2; i++) stage = i + 1;

        // A box 700 wide, from x = -500 to 200, and 60 deep, whose top face lies at y = 0.
        var ground = Obj("Ground", null, -150, -0.5f, -7);
        ground.Box(700, 1, 60);

        // A perspective camera with a 2° field of view, about 316 units from the lane, so its view
        // there is only about 11 units tall.
        var main = Cam("Main Camera", null, false, 2, new Vector3(-2, 97, 294), new Vector3(17.55f, 180, 0));
        main.gameObject.tag = "MainCamera";
        // Child of the main camera, set to the same world position and rotation.
        Cam("BackGround Camera", main.gameObject, false, 2, new Vector3(-2, 97, 294), new Vector3(17.55f, 180, 0));
        main.gameObject.Add<CameraDump>().cameraVisa = true;
        // Orthographic size 10 shows y from -10 to 10 around the HUD; at the default 1280×800 that
        // is x from -16 to 16.
        var gui = Cam("GUICamera", null, true, 10, new Vector3(0, 0, 140), new Vector3(0, 180, 0));
        gui.gameObject.Add<AudioSource>();

        Hud();
        Courage(-9, 5, 110);
        var filmStrip = Obj("3DFilmStrip", null, 0, 8.5f, 111);
        filmStrip.Look();
        filmStrip.Clips("3DFilmStripAnim:4", "3DFilmStripAnim UvodnaCutScena:9", "3DFilmStripAnim2:2");
        filmStrip.Add<FilmStripScript>();
        var timerText = Obj("3DtimerText", null, -1.5f, 8.5f, 110);
        timerText.Text();
        timerText.Clips("TextAnimacija");
        timerText.Add<AudioSource>();
        var timer = timerText.Add<Timer>();
        timer.teksTimer = timerText;
        timer.pocetnoVrijeme = 95;
        timer.ticTac = Sound("tic tac");
        // At x = 6 this score sits on the screen's left; its twin 3DtextScoreRight, made by Player
        // at x = -6, is on the right.
        Obj("3DtextScore", null, 6, 8.5f, 110).Text();
        FadeTexts(115);
        Pause();

        var pool = ParticlePool();
        Borders();
        var enemies = new System.Collections.Generic.List<GameObject>();
        // Ordinary enemies wait 12 apart in interleaved rows: A at -40 to -88, B at -50 to -86, C
        // at -60 to -96.
        for (int i = 0; i < 5; i++) enemies.Add(EnemyA($"EnemyA{i}", -40 - 12 * i, false, false));
        for (int i = 0; i < 4; i++) enemies.Add(EnemyB($"EnemyB{i}", -50 - 12 * i, false, false));
        for (int i = 0; i < 4; i++) enemies.Add(EnemyC($"EnemyC{i}", -60 - 12 * i, false, false));
        // Only the first A enemy, EnemyA0 at x = -40, gets this flag.
        enemies[0].GetComponent<EnemyScript>().cuvarLedja = true;
        // The last level of a stage keeps its mega boss in the scene; its death ends the level.
        if (level == 4 * stage + 2)
            enemies.Add(Boss(stage, "", false));
        // On levels 4·stage the middle boss is loaded from Resources.
        Resources.Add("EnemyAprefabMegaBOSSmiddle", Asset(Boss(1, "middle", true)));
        // The stage numbers 1, 7 and 14 only choose the kinds A, B and C, and the names Boss
        // builds with "middle" match these keys.
        Resources.Add("EnemyBprefabMegaBOSSmiddle", Asset(Boss(7, "middle", true)));
        Resources.Add("EnemyCprefabMegaBOSSmiddle", Asset(Boss(14, "middle", true)));
        Resources.Add("Music/megamix MASTERmp3", Sound("megamix"));
        Resources.Add("Music/172652__sampleuser__large-wolf-howl", Sound("wolf howl"));
        Resources.Add("Music/AK47 for Unity loop", Sound("loop"));
        // Each entry is "object name:clip name".
        foreach (var smoke in new[] { "FartSmoke:fartAnimEdit", "BurpSmoke:burpEdit" })
        {
            var parts = smoke.Split(':');
            var g = Asset(Obj(parts[0]));
            g.Look();
            g.Clips(parts[1]);
            g.Add<AudioSource>();
            Resources.Add("EffectPrefab/" + parts[0], g);
        }

        // Only the first level and the last one get the intro figures.
        if (level == 3 || level == 82) Intro(level);
        // Player gets three more enemy slots than the enemies placed here: 16 on most levels, 17
        // where a mega boss stands.
        Player(level, enemies.Count + 3, pool);
    }

    // The HUD under "Joystick3D": bars, plates and the four pads; the screen's left is +x.
    static void Hud()
    {
        // Everything under the HUD root shares z = 110, 30 units in front of the GUI camera.
        var hud = Obj("Joystick3D", null, 0, 0, 110);
        var distance = Obj("DistancaBar", hud, -4, 8.5f);
        distance.Look();
        distance.Add<DistanceBar>();
        Obj("healtPodloga", hud, 8, 8.5f).Look();
        var health = Obj("HealtBar", hud, 8, 8.5f);
        health.Look();
        Obj("healBarOver", health).Look();
        health.Add<HealthBar>();
        foreach (var name in new[] { "levelLocked", "reserve", "reserveOver" })
            Obj(name, hud, -4, 7.5f).Look();
        Obj("background", hud, 11.5f, -6.5f).Look();
        // The score plate is also a button pad, 1.5 across.
        Obj("ScorePodloga", hud, -12.5f, 8).Pad();
        // The only stick: 3 across, with its knob on a separate child "joystick".
        Obj("NulaJoysticka", hud, 11.5f, -6.5f).Pad(3, button: false);
        // The three buttons sit under empty parents; Session scales a pad's touch offset by its
        // knob's parent.
        Obj("Shoot", Obj("ShootNull", hud, -12, -6.5f)).Pad(2);
        Obj("Jump", Obj("JumpNull", hud, -8.5f, -7)).Pad(2);
        Obj("Action", Obj("ActionNull", hud, -11, -2.5f)).Pad(2);
    }

    // The pause menu waits off screen at x = 100.
    static void Pause()
    {
        // At x = 100 it lies far outside the GUI camera's half-width (16 at 1280×800).
        var pause = Obj("3DPause", null, 100, 0, 112);
        // Each menu entry is a button pad with its label written on the same object.
        Obj("3DtextMainMenu", pause, -4, 0).Pad(2).gameObject.Text("Main Menu");
        Obj("3DtextContinue", pause, 4, 0).Pad(2).gameObject.Text("Continue");
    }

    static Transform Fragment(string name, bool gold)
    {
        var g = Asset(Obj(name));
        g.Look();
        var k = g.Add<Krhotina>();
        k.IsGold = gold;
        k.FloorY = 0.3f;
        return g.transform;
    }

    static Transform Pickup(string name, int coin, int ammo, int special, int health, int life, int courage)
    {
        var g = Asset(Obj(name));
        g.Look();
        // Same trigger size as an enemy's box, 1.5 × 3 × 1.5.
        g.Box(1.5f, 3, 1.5f, trigger: true);
        var p = g.Add<PickupTrigger>();
        (p.coinScorePoints, p.ammoScorePoints, p.specialAmmoScorePoints) = (coin, ammo, special);
        (p.healtScorePoints, p.lifeScorePoints, p.courageScorePoints) = (health, life, courage);
        return g.transform;
    }

    // Blood fragments, and gold fragments that land as pickups of each kind.
    static ParticlePoolScript ParticlePool()
    {
        var g = Obj("ParticlePool");
        var pool = g.Add<ParticlePoolScript>();
        // Twenty blood fragments, each with its own prefab.
        pool.particlePool = new ParticlePool[20];
        for (int i = 0; i < pool.particlePool.Length; i++)
            pool.particlePool[i] = new ParticlePool { prefabParticle = Fragment("Krhotina", false) };
        var kinds = new[]
        {
            Pickup("PickupGold", 10, 0, 0, 0, 0, 0), Pickup("PickupAmmo", 0, 10, 0, 0, 0, 0),
            Pickup("PickupSpecial", 0, 0, 1, 0, 0, 0), Pickup("PickupHealth", 0, 0, 0, 100, 0, 0),
            Pickup("PickupLife", 0, 0, 0, 0, 1, 0), Pickup("PickupCourage", 0, 0, 0, 0, 0, 5),
        };
        pool.particleSpecPool = new ParticleSpecPool[12];
        for (int i = 0; i < pool.particleSpecPool.Length; i++)
            pool.particleSpecPool[i] = new ParticleSpecPool
            {
                prefabSpecParticle = Fragment("KrhotinaGold", true),
                prefabSpecParticlePick = i % 2 == 0 ? kinds[0] : kinds[i / 2 % kinds.Length],
            };
        return pool;
    }

    // The level's borders: the courage triggers, the checkpoint and the end trigger, as placed
    // for the last stages; StageSetup moves them back toward the start on earlier levels (the
    // checkpoint stays halfway), so those levels end between x = -200 and -350.
    static void Borders()
    {
        var borders = Obj("Granice i Table");
        // Each trigger is 1 thick, 20 high and 40 deep, spanning z = -27 to 13 across the lane at
        // z = -7.
        var courage = Obj("GranicaCourage", borders, -140, 5, -7);
        courage.Box(1, 20, 40, trigger: true);
        courage.Add<CourageTriger>();
        var checkpoint = Obj("TablaCheckPoint", borders, -200, 5, -7);
        checkpoint.Box(1, 20, 40, trigger: true);
        checkpoint.Add<CourageTriger>().checkPointTime = true;
        var last = Obj("GranicaCourageZadnja", borders, -390, 5, -7);
        last.Box(1, 20, 40, trigger: true);
        last.Add<CourageTriger>();
        // The end sign stands 2 units before the end trigger at -400.
        Obj("TablaEnd", borders, -398, 2, -1).Look();
        var end = Obj("GranicaPuta2", borders, -400, 5, -7);
        end.Box(1, 20, 40, trigger: true);
        end.Add<NextLevelTriger>();
    }

    // Hit sparks shown at a point beside the one who is hit.
    static void Hit(string name, GameObject parent, float x)
    {
        var hit = Obj(name, parent);
        hit.Look();
        hit.Clips("hitEffect:0.5");
        // The spark point is a sibling of the sparks under the same parent, at y = 1 and x as
        // given: 0.5 for enemies, 0 for the player.
        hit.Add<HitEffectPlayer>().hitPozicija = Obj("hitPozicija", parent, x, 1).transform;
    }

    // An enemy standing on the ground; SideScrollControl2D parks it out of view until it spawns.
    static GameObject Enemy(string name, string tag, float x, string[] clips, string body)
    {
        // At y = 1.57 the 3-tall box bottoms out at 0.07, just above the ground's top face.
        var g = Obj(name, null, x, 1.57f, -7);
        g.tag = tag;
        // Enemies use layer 10 and the player layer 11.
        g.layer = 10;
        g.Box(1.5f, 3, 1.5f, trigger: true);
        g.Clips(clips);
        g.Add<AudioSource>();
        Obj(body, g).Look();
        Hit("hitEffect", g, 0.5f);
        return g;
    }

    static void Muzzle(GameObject enemy)
    {
        var muzzle = Obj("muzzle", enemy);
        muzzle.Look();
        muzzle.Clips("muzzleSingleShot:0.4");
        // The shooting point sits at local (1, 1) on the enemy itself.
        muzzle.Add<MuzzleAnimationScript>().pucanjePozicija = Obj("pucanjePozicija", enemy, 1, 1).transform;
    }

    static GameObject EnemyA(string name, float x, bool megaBoss, bool middle)
    {
        var g = Enemy(name, "Enemy", x, new[] { "eAattack", "eAattack2", "eAidleEdit", "eAwalkEdit", "eAshoot:0.5",
            "eAshooted1:0.4", "eAshooted2:0.4", "eAdead:1.2", "eAdead2:1.2", "EnemyPromjenaboje:0.3", "EnemyDeadFadeAnim" }, "desna ruka.1");
        Muzzle(g);
        var e = g.Add<EnemyScript>();
        (e.speedMultiplier, e.sightDistance, e.enemyMaxHealt, e.reincarnateMax) = (1, 25, 60, 12);
        (e.enemyShootAttackStrenght, e.enemyMacAttackStrenght) = (8, 12);
        (e.isMegaBoss, e.isMiddleBoss) = (megaBoss, middle);
        (e.enemyMainTex, e.enemyHitedTex) = (Tex("enemyA"), Tex("enemyA hit"));
        return g;
    }

    static GameObject EnemyB(string name, float x, bool megaBoss, bool middle)
    {
        var g = Enemy(name, "EnemyB", x, new[] { "eBidleEdit", "eBwalkEdit", "eBshoot:0.5", "eBshooted1:0.4", "eBshooted2:0.4",
            "eBattack", "eBattack2", "eBdead:1.2", "eBdead2:1.2", "EnemyBPromjenaboje:0.3", "EnemyBDeadFadeAnim" }, "Enemy B");
        Muzzle(g);
        var e = g.Add<EnemyScriptB>();
        (e.speedMultiplier, e.sightDistance, e.enemyMaxHealt, e.reincarnateMax) = (1, 22, 70, 10);
        (e.enemyShootAttackStrenght, e.enemyMacAttackStrenght) = (10, 14);
        (e.isMegaBoss, e.isMiddleBoss) = (megaBoss, middle);
        (e.teksturaEB1, e.teksturaEB2, e.tekstureEB3MacTrail, e.enemyBHitedTex) =
            (Tex("enemyB gun"), Tex("enemyB"), Tex("enemyB melee"), Tex("enemyB hit"));
        return g;
    }

    static GameObject EnemyC(string name, float x, bool megaBoss, bool middle)
    {
        var g = Enemy(name, "EnemyC", x, new[] { "eCidleEdit", "eCwalkEdit", "eCshoot:0.5", "eCshooted1:0.4", "eCshooted2:0.4",
            "eCshooted3:0.4", "eCattack", "eCattack2", "eCdead:1.2", "eCdead2:1.2", "EnemyCPromjenaboje:0.3", "EnemyCDeadFadeAnim" }, "Enemy C");
        // Unlike A and B, C enemies get no muzzle; their weapon is the bomb prefab below,
        // instantiated at the point at local (0.5, 2).
        var e = g.Add<EnemyScriptC>();
        (e.speedMultiplier, e.sightDistance, e.enemyMaxHealt, e.reincarnateMax) = (1, 22, 80, 8);
        (e.enemyShootAttackStrenght, e.enemyMacAttackStrenght) = (10, 14);
        (e.isMegaBoss, e.isMiddleBoss) = (megaBoss, middle);
        (e.teksturaEB1, e.teksturaEB2, e.enemyCHitedTex) = (Tex("enemyC"), Tex("enemyC throw"), Tex("enemyC hit"));
        // Built by Armory.Bomb as a small plain bomb, then given jacinaEnemyBombe 30.
        var bomb = Armory.Bomb("EnemyBomb", false, false);
        bomb.GetComponent<SpecialWeapon>().jacinaEnemyBombe = 30;
        e.enemySpecialWeapon = bomb;
        e.enemySpecialWeaponInstantiatePozicija = Obj("bacanjePozicija", g, 0.5f, 2).transform;
        return g;
    }

    // A mega boss of the stage's kind (A, B or C), with the health bar HealthBarMegaBoss looks up
    // under its plain name.
    static GameObject Boss(int stage, string suffix, bool middle)
    {
        // Bosses of stages 0 to 6 are A, 7 to 13 B, and 14 on C; Build passes 1, 7 and 14 for the
        // middle ones.
        string kind = stage < 7 ? "A" : stage < 14 ? "B" : "C";
        string name = $"Enemy{kind}prefabMegaBOSS{suffix}";
        var g = kind == "A" ? EnemyA(name, 0, true, middle) : kind == "B" ? EnemyB(name, 0, true, middle) : EnemyC(name, 0, true, middle);
        // The bar group sits 4 above the boss's origin.
        var bar = Obj("HealthBarMegaBoss", Obj("HealtBarGrupa", g, 0, 4));
        bar.Look();
        Obj("healthOver", Obj("MegaBossHealthSkinned", bar)).Look();
        var script = bar.Add<HealthBarMegaBoss>();
        (script.megaBossA, script.megaBossB, script.megaBossC) = (kind == "A", kind == "B", kind == "C");
        return g;
    }

    // Level 3's opening actors and level 82's closing character, both dressed by Hajducica.
    static void Intro(int level)
    {
        if (level == 3)
        {
            // Level 3 gets two figures, at x = -6 and -2, each with its model on a nested child.
            Obj("GlavniCharacter2012.2", Obj("GlavniCharacterHajducica", Obj("UvodnaScena", null, -6, 0, -7))).Look();
            Obj("GlavniCharacter2012.2", Obj("GlavniCharacterUvodni", Obj("GlavniUvod", null, -2, 0, -7))).Look();
        }
        else
        {
            // Level 82 stands the figure on the ground at x = -20 with an idle clip.
            var hajducica = Obj("GlavniCharacterHajducica", null, -20, 1.57f, -7);
            hajducica.Clips("idleEdit");
            Obj("GlavniCharacter2012.2", hajducica).Look();
        }
        // The dresser lives on its own object and holds the two intro textures.
        var dresser = Obj("Hajducica").Add<Hajducica>();
        dresser.introTex = new[] { Tex("GlavniCharacter2012Hajducica intro"), Tex("GlavniCharacter2012Hajducica intro2") };
    }

    static Transform Shine(string name)
    {
        var g = Asset(Obj(name));
        g.Look();
        return g.transform;
    }

    // The eagle flies in from behind the player, the screen's left; tapping it (a pad seen by the
    // main camera) gives one of six pickups.
    static Transform Eagle()
    {
        var g = Asset(Obj("EaglePrefab", null, 0, 3, -7));
        g.Look();
        g.Clips("eagleFlight");
        g.Add<AudioSource>();
        g.Box(4, 3, 2, trigger: true);
        // Pad fields are set here directly; Pad would add a second box collider, and the 4 × 3 × 2
        // trigger above already gives PadPoint its box.
        var pad = g.Add<Joystick3Djs>();
        (pad.bg, pad.joystick, pad.jeButton, pad.isMainCamera) = (g, g, true, true);
        var eagle = g.Add<EagleScript>();
        eagle.eagleClip = Sound("eagle");
        eagle.pickupInstantiatePosition = Obj("pickupPozicija", g, 0, -1).transform;
        eagle.touchTheEagleTXTgo = Obj("touch the eagle", g, 0, 2);
        eagle.touchTheEagleTXTgo.Text("touch the eagle");
        eagle.pickupItems = new Transform[6];
        // The six pickups are plain rendered prefabs, EaglePickup0 to EaglePickup5.
        for (int i = 0; i < 6; i++) eagle.pickupItems[i] = Shine("EaglePickup" + i);
        return g.transform;
    }

    static void Player(int level, int slots, ParticlePoolScript pool)
    {
        // The player starts at x = 0 on the lane z = -7; at y = 1.6 the controller's height of 3
        // puts its bottom at 0.1.
        var p = Obj("GlavniCharacter", null, 0, 1.6f, -7);
        p.tag = "Player";
        p.layer = 11;
        p.Clips("idleEdit", "walkEdit", "jump", "shot:0.5", "shot2:0.5", "mac:0.7", "mac2:0.7", "dead:1.5",
            "shooted1:0.4", "shooted2:0.4", "shooted3:0.4", "promjenaboje:0.3", "promjenaboje2:0.3", "GlavniUvodAnim1:9");
        p.Add<AudioSource>();
        Obj("GlavniCharacter2012.2", p).Look();
        Obj("blobShadow", p, 0, -1.5f).Look();
        Obj("body", p, 0, 0.5f);
        Obj("glava", p, 0, 1.3f);
        Hit("hitGlavniEffect", p, 0);
        // The left arm is a chain of four nested parts; its end holds the second shooting point, 1
        // further along.
        var hand = Obj("lijevaruka.3", Obj("lijevaruka.2", Obj("lijevaruka.1", Obj("lijevaruka", p, 0.5f, 0.5f))));
        Obj("GlavniPucanjePozicija2", hand, 1, 0);
        var right = Obj("desnaruka.1", Obj("desnaruka", p, 0.5f, 0.5f));
        Obj("GlavniPucanjePozicija", right, 1, 0);
        Obj("GlavniSpecialPozicija", right, 0.5f, 0.5f);
        var trail = Obj("macTrail", p);
        trail.Look();
        trail.Clips("macTrail:0.5");
        trail.Add<MacTrailEffect>().macPozicija = Obj("macPozicija", p, 1.5f, 0.5f).transform;

        var c = p.Add<CharacterController>();
        (c.radius, c.height) = (0.5f, 3);
        var s = p.Add<SideScrollControl2D>();
        // At x = -6 this sits on the screen's right, mirroring 3DtextScore.
        var score = Asset(Obj("3DtextScoreRight", null, -6, 8.5f, 110));
        score.Text();
        s.textScoreRightPrefab = score.transform;
        s.shineExpPrefab = Shine("ShineExp");
        s.shineExpPrefabLarge = Shine("ShineExpLarge");
        s.fadePrefab = Fade();
        s.eaglePrefab = Eagle();
        // At z = 115 the life notice lies 5 units nearer the GUI camera than the HUD.
        var life = Asset(Obj("LifeGained", null, 0, 0, 115));
        life.Look();
        life.Clips("ObjectScaleAnim:2");
        life.Add<LifeGained>();
        s.lifeGainedPrefab = life.transform;
        // One empty record per enemy slot, counted by Build.
        s.enemyArray = new Enemy[slots];
        for (int i = 0; i < slots; i++) s.enemyArray[i] = new Enemy();
        // All three entries point at the same particle pool.
        s.enemiesSpecialKrhotineArray = new EnemiesSpecialKrhotine[3];
        for (int i = 0; i < 3; i++)
            s.enemiesSpecialKrhotineArray[i] = new EnemiesSpecialKrhotine { enemiesSpecialKrhotine = pool.transform };
        s.wolfIntro = Sound("wolf howl");
        // Every public AudioClip field still null gets a clip named after the field; wolfIntro is
        // set first, so it keeps "wolf howl".
        foreach (var f in typeof(SideScrollControl2D).GetFields())
            if (f.FieldType == typeof(AudioClip) && f.GetValue(s) == null) f.SetValue(s, Sound(f.Name));
    }
}
