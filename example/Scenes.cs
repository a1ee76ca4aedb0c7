/*
 * Registers a builder for each scene name and builds that scene's objects in code when
 * SceneManager loads it. Builders create objects with Add and its helpers, attach components and
 * wire references between them. BuildMainLevel first makes the ball, explosion and barrier through
 * Engine.Prefab and hands those same objects to the scripts that use them. It then lays out the
 * camera, manager, paddles, goals, cannons and labels. Its object names are the ones Commands
 * looks up, such as PlayerPaddle and LeftGoal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, with the scripts and field values the Unity scenes give them.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// A name registered twice keeps its last builder. Load matches names exactly, so these strings
    /// must equal the ones given to LoadScene and the one Program starts with.
    /// </summary>
    public static void Register()
    {
        SceneManager.Register("Splash", () => Add("Splash").AddComponent<SplashScreenManager>());
        SceneManager.Register("GiveUsYourName", () => Add("NameField").AddComponent<GetTheName>());
        SceneManager.Register("main_level", BuildMainLevel);
        SceneManager.Register("Basics", BuildBasics);
        SceneManager.Register("Sequences", BuildSequences);
    }

    /// <summary>
    /// Each object starts at the position given, (0, 0, 0) by default, with the tag Untagged unless
    /// one is passed.
    /// </summary>
    static GameObject Add(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// Scale is uniform; GoalBanner and the four gold objects get 0, so they start with no size.
    /// </summary>
    static GameObject Scaled(string name, float scale, float x, float y, float z, string tag = "Untagged")
    {
        GameObject o = Add(name, x, y, z, tag);
        o.transform.localScale = new Vector3(scale, scale, scale);
        return o;
    }

    /// <summary>
    /// Serves component types with a parameterless constructor, here Collider and Text, each placed
    /// on a new positioned object.
    /// </summary>
    static GameObject With<T>(string name, float x, float y, float z) where T : Component, new()
    {
        GameObject o = Add(name, x, y, z);
        o.AddComponent<T>();
        return o;
    }

    static void BuildMainLevel()
    {
        // These three come from Engine.Prefab rather than Add, so they get no position here; the
        // ball's tag and components are set below.
        GameObject ball = Engine.Prefab("Ball");
        GameObject explosion = Engine.Prefab("Explosion");
        GameObject barrier = Engine.Prefab("Barrier");
        ball.tag = "Balls";
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<SphereCollider>();
        BouncinessBehaviour bounce = ball.AddComponent<BouncinessBehaviour>();
        // The ball's own script points back at the ball itself, and Global and StartButton below
        // receive this same object.
        bounce.newball = ball;
        bounce.explosion = explosion;
        explosion.AddComponent<ParticleSystem>();
        explosion.AddComponent<AutoDestroy>();
        // The barrier starts at zero scale.
        barrier.transform.localScale = Vector3.zero;
        barrier.AddComponent<BariereBehaviour>();

        Add("Main Camera", 0, 30, 0, "MainCamera").AddComponent<Camera>();
        GameObject manager = Add("Manager", tag: "Manager");
        manager.AddComponent<Global>().newball = ball;
        manager.AddComponent<Sliding>();
        manager.AddComponent<Android_Unity_Ads>();
        GameObject start = Add("StartButton", 0, 20, -4);
        start.AddComponent<SpriteRenderer>();
        start.AddComponent<StartButton>().newballstart = ball;

        // Paddles sit 11.5 from the centre on x or z, at height 2.2. Commands.Hit derives each
        // paddle's normal from this position, so moving a paddle off its axis changes that normal.
        // All three AI paddles share the one barrier.
        Paddle("PlayerPaddle", 0, -11.5f).AddComponent<CursorControlledMovement>().moveSpeed = 10;
        Paddle("LeftPaddle", -11.5f, 0).AddComponent<AiLEFT>().barier = barrier;
        Paddle("RightPaddle", 11.5f, 0).AddComponent<AiRight>().barier = barrier;
        Paddle("TopPaddle", 0, 11.5f).AddComponent<AiTop>().barier = barrier;
        // Goals lie at 13, outside the paddles, and are named side plus Goal, as Commands.Goal
        // expects.
        With<Collider>("LeftGoal", -13, 2.2f, 0).AddComponent<LeftGoalDetector>();
        With<Collider>("RightGoal", 13, 2.2f, 0).AddComponent<RightGoalDetector>();
        With<Collider>("TopGoal", 0, 2.2f, 13).AddComponent<TopGoalDetector>();
        With<Collider>("PlayerGoal", 0, 2.2f, -13).AddComponent<PlayerGoalDetector>();
        Scaled("GoalBanner", 0, 0, 20, 0, "Finish").AddComponent<Goalbehaviour>();
        // The two cannons mirror each other across x and differ only in tag, left or right.
        Scaled("LeftCannon", 0.009f, -11.14f, 7.46f, 10.87f, "left").AddComponent<CannonBbehaviour>();
        Scaled("RightCannon", 0.009f, 11.14f, 7.46f, 10.87f, "right").AddComponent<CannonBbehaviour>();

        // Labels sit at height 20, below the camera at 30; each lives label is offset by 2 from
        // its name label.
        With<Text>("ReadyText", 0, 20, 0).AddComponent<NameTextBehaviour>();
        With<Text>("PlayerName", 0, 20, -9).AddComponent<NameOfOurPlayer>();
        With<Text>("LeftName", -9, 20, 0).AddComponent<GenerateNameForTopBoth>();
        With<Text>("RightName", 9, 20, 0).AddComponent<GenerateNameForTopBoth>();
        With<Text>("TopName", 0, 20, 9).AddComponent<GenerateNameForTopBoth>();
        With<Text>("TopLives", 2, 20, 9).AddComponent<LivesTexting>();
        With<Text>("LeftLives", -9, 20, 2).AddComponent<LivesTextingLeft>();
        With<Text>("RightLives", 9, 20, 2).AddComponent<LivesTextingRight>();
        With<Text>("PlayerLives", 2, 20, -9).AddComponent<LivesTextingPlayer>();
        Scaled("LeftGold", 0, -9, 20, -2).AddComponent<LeftGold>();
        Scaled("RightGold", 0, 9, 20, -2).AddComponent<RightGold>();
        Scaled("TopGold", 0, -2, 20, 9).AddComponent<TopGold>();
        Scaled("PlayerGold", 0, -2, 20, -9).AddComponent<OurPlayerGold>();
        Scaled("Logo", 3, 0, 20, 4, "ui").AddComponent<pingioBehaviour>();
    }

    /// <summary>
    /// Engine.Frame steps this Rigidbody each frame, and Commands prints its velocity.
    /// </summary>
    static GameObject Paddle(string name, float x, float z)
    {
        GameObject paddle = With<Collider>(name, x, 2.2f, z);
        paddle.AddComponent<Rigidbody>();
        return paddle;
    }

    static void BuildBasics()
    {
        Basics basics = Add("Basics").AddComponent<Basics>();
        // The two cubes start 4 apart on x.
        basics.cubeA = Add("CubeA", -2, 0, 0).transform;
        basics.cubeB = Add("CubeB", 2, 0, 0).transform;
    }

    static void BuildSequences()
    {
        Sequences sequences = Add("Sequences").AddComponent<Sequences>();
        sequences.target = Add("Cube").transform;
    }
}
