// The host's part: the four scenes as the editor lays them out, with the scripts on their objects and
// the values an inspector would set. Sprites and clips are blank placeholders that carry only a name.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code; the engine runs a builder after clearing the last scene,
/// then sends Awake to everything built.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Keys are the scene names that scripts load; a name missing here throws when the engine
    /// reaches it.
    /// </summary>
    public static readonly Dictionary<string, Action> All = new Dictionary<string, Action>
    {
        ["Logo"] = Logo, ["Intro"] = Intro, ["Game"] = Game, ["Credits"] = Credits,
    };

    /// <summary>
    /// Made once and shared by every score digit in every scene, and numbers[i] is named after the
    /// digit i.
    /// </summary>
    static readonly Sprite[] numbers = Enumerable.Range(0, 10).Select(i => Art(i.ToString())).ToArray();

    static Sprite Art(string name) => new Sprite { name = name };

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// The GameObject constructor registers the object with the engine, so making it is enough to
    /// place it in the scene being built.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var made = new GameObject(name) { tag = tag };
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    /// <summary>
    /// Without art, the sprite carries the object's own name.
    /// </summary>
    static GameObject Sprite(string name, string art = null)
    {
        var made = Make(name);
        made.AddComponent<SpriteRenderer>().sprite = Art(art ?? name);
        return made;
    }

    /// <summary>
    /// The MainCamera tag lets Camera.main find it; the music clip is only assigned here, not
    /// played.
    /// </summary>
    static AudioSource MainCamera(string music)
    {
        var camera = Make("Main Camera", 0, 0, -10, "MainCamera");
        camera.AddComponent<Camera>();
        var source = camera.AddComponent<AudioSource>();
        source.clip = Clip(music);
        return source;
    }

    static GameObject MenuCamera()
    {
        var music = MainCamera("menu music");
        music.gameObject.AddComponent<CheckForMutedFlag>().music = music;
        return music.gameObject;
    }

    static void Floor()
    {
        var floor = Make("Floor");
        // A plain Renderer, so the show command prints its texture offset.
        floor.AddComponent<Renderer>();
        floor.AddComponent<TextureOffsetScroll>().speed = 0.01f;
    }

    static void Logo()
    {
        var fader = Make("Fader");
        fader.AddComponent<GUITexture>().color = Color.black;
        fader.AddComponent<SceneFadeInOut>();
        // Logo moves on to Intro with a duration of 1.
        var logo = Sprite("Logo").AddComponent<LoadSceneAfterTime>();
        logo.duration = 1;
        logo.scene = "Intro";
        Make("SignIn").AddComponent<SignInFlag>();
    }

    static void Intro()
    {
        var camera = MenuCamera();
        Make("Planet").AddComponent<RotateCylinder>().rotation_speed = 20;
        // ToArray builds the six title sprites once, so titles[0] to titles[5] hold Title1 to
        // Title6 for the tuple below.
        var titles = Enumerable.Range(1, 6).Select(i => Sprite("Title" + i).GetComponent<SpriteRenderer>()).ToArray();
        var title = Make("Title").AddComponent<FadeIn>();
        title.duration = 2;
        (title.sprites1, title.sprites2, title.sprites3, title.sprites4, title.sprites5, title.sprites6) =
            (titles[0], titles[1], titles[2], titles[3], titles[4], titles[5]);
        var mainGUI = Make("MainGUI", 0, 0, 1);
        var start = Sprite("Start").AddComponent<StartButton>();
        // Both panels sit at z 1, and the difficulty panel starts 15 units to the right of the
        // main one at x 0.
        var difficultyGUI = Make("DifficultyGUI", 15, 0, 1);
        var normal = Sprite("Normal").AddComponent<NormalButton>();
        Sprite("Hard").AddComponent<HardButton>();
        (start.mainGUI, start.difficultyGUI, normal.mainGUI, normal.difficultyGUI) = (mainGUI, difficultyGUI, mainGUI, difficultyGUI);
        // The two images are new sprites, apart from the one on the Mute renderer, though the
        // first has the same name.
        var mute = Sprite("Mute", "sound on").AddComponent<MuteSounds>();
        (mute.img_original, mute.img_new, mute.m_cameraReference) = (Art("sound on"), Art("sound off"), camera);
        Sprite("Credits").AddComponent<LoadSceneOnTap>().sceneTarget = "Credits";
        Sprite("Mail").AddComponent<OpenMail>();
        var achievements = Sprite("Achievements");
        achievements.AddComponent<ShowAchievements>();
        var leaderboard = Sprite("Leaderboard");
        leaderboard.AddComponent<ShowLeaderboard>();
        // The login script is handed the achievements and leaderboard buttons built just above.
        var login = Make("Login").AddComponent<GoogleLogin>();
        (login.achievement_target, login.leaderboard_target) = (achievements, leaderboard);
        Make("Back").AddComponent<GoToSceneOnESC>().targetScene = "Quit";
    }

    static void Game()
    {
        var music = MainCamera("game music");
        music.gameObject.AddComponent<SoundManager>().music = music;
        // The ship starts at x -1 with a non-kinematic body, so while it stays so, each frame the
        // engine adds -9.81 × 1 × 0.02 = -0.1962 to its vertical velocity.
        var ship = Make("Ship", -1);
        ship.AddComponent<Rigidbody2D>();
        var spaceship = ship.AddComponent<Spaceship>();
        (spaceship.rotationSpeed, spaceship.death) = (30, Clip("death"));
        var rocks1 = Rocks("Rocks1", 2);
        // Each rock set is given the other's transform.
        var rocks2 = Rocks("Rocks2", 8);
        (rocks1.m_otherObstacleReference, rocks2.m_otherObstacleReference) = (rocks2.transform, rocks1.transform);
        var spawner = Make("Spawner");
        // The spawner's list holds both rock sets, Rocks1 first.
        spawner.AddComponent<HandleObstacles>().m_ObstacleList = new[] { rocks1.gameObject, rocks2.gameObject };
        // Each score gets three digit objects of its own, and each starts on the "0" sprite.
        var score = Make("Score").AddComponent<CurrentScore>();
        (score.childC, score.childT, score.childU) = (Digit("ScoreC"), Digit("ScoreT"), Digit("ScoreU"));
        var best = Make("HighScore").AddComponent<HighScore>();
        (best.childC, best.childT, best.childU) = (Digit("BestC"), Digit("BestT"), Digit("BestU"));
        var getReady = Sprite("GetReady", "get ready");
        var tap = Sprite("Tap", "tap");
        var blink = tap.AddComponent<TapAnimation>();
        (blink.first, blink.second, blink.delay) = (Art("tap"), Art("tap pressed"), 0.5f);
        var ready = getReady.AddComponent<GetReadyTap>();
        (ready.player, ready.spawner_target, ready.score_target, ready.hscore_target) = (ship, spawner, score.gameObject, best.gameObject);
        // The list holds the get-ready renderer first and the tap renderer second.
        ready.sprites = new[] { getReady.GetComponent<SpriteRenderer>(), tap.GetComponent<SpriteRenderer>() };
        var gameOver = Sprite("GameOver", "game over").AddComponent<GameOver>();
        (gameOver.ship_target, gameOver.getready_target) = (ship, getReady);
        (gameOver.activatedPos, gameOver.deactivatedPos) = (new Vector3(0, 0, -5), new Vector3(0, 0, 100));
        Make("Achievements").AddComponent<AchievementManager>();
        Floor();
        // Ground and ceiling are bare tagged markers at y -5 and 5; "hit ground" or "hit
        // upperBoundary" sends the ship a collision with them.
        Make("Ground", 0, -5, 0, "ground");
        Make("Ceiling", 0, 5, 0, "upperBoundary");
        var menu = Sprite("Menu").AddComponent<goBackToMenu>();
        (menu.getReady, menu.player) = (getReady, ship);
        Sprite("Pause").AddComponent<PauseGame>();
        Make("Back").AddComponent<GoToSceneOnESC>().targetScene = "Intro";
    }

    static ObstacleForce Rocks(string name, float x)
    {
        // Tagged obstacle at y 0.21 and z 4, so the pass command can find them, and gravity scale
        // 0 keeps the engine from pulling them down.
        var rocks = Make(name, x, 0.21f, 4, "obstacle");
        rocks.AddComponent<Rigidbody2D>().gravityScale = 0;
        // Both rock sets get velocity (-2, 0) and their own coin clip.
        var force = rocks.AddComponent<ObstacleForce>();
        (force.velocity, force.coin) = (new Vector2(-2, 0), Clip("coin"));
        return force;
    }

    static GameObject Digit(string name)
    {
        var digit = Sprite(name, "0");
        digit.AddComponent<DrawScore>().numbers = numbers;
        return digit;
    }

    static void Credits()
    {
        // Credits reuses the menu camera and the scrolling floor.
        MenuCamera();
        Floor();
        var back = Sprite("Back");
        // Both a tap and Escape lead back to Intro.
        back.AddComponent<LoadSceneOnTap>().sceneTarget = "Intro";
        back.AddComponent<GoToSceneOnESC>().targetScene = "Intro";
    }
}
