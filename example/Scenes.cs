using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code, with the scripts and field values the Unity scenes give them.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        SceneManager.Register("Splash", () => Add("Splash").AddComponent<SplashScreenManager>());
        SceneManager.Register("GiveUsYourName", () => Add("NameField").AddComponent<GetTheName>());
        SceneManager.Register("main_level", BuildMainLevel);
        SceneManager.Register("Basics", BuildBasics);
        SceneManager.Register("Sequences", BuildSequences);
    }

    static GameObject Add(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Scaled(string name, float scale, float x, float y, float z, string tag = "Untagged")
    {
        GameObject o = Add(name, x, y, z, tag);
        o.transform.localScale = new Vector3(scale, scale, scale);
        return o;
    }

    static GameObject Label(string name, float x, float z)
    {
        GameObject label = Add(name, x, 20, z);
        label.AddComponent<Text>();
        return label;
    }

    static void BuildMainLevel()
    {
        GameObject ball = Engine.Prefab("Ball");
        GameObject explosion = Engine.Prefab("Explosion");
        GameObject barrier = Engine.Prefab("Barrier");
        ball.tag = "Balls";
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<SphereCollider>();
        BouncinessBehaviour bounce = ball.AddComponent<BouncinessBehaviour>();
        bounce.newball = ball;
        bounce.explosion = explosion;
        explosion.AddComponent<ParticleSystem>();
        explosion.AddComponent<AutoDestroy>();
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

        GameObject player = Add("PlayerPaddle", 0, 2.2f, -11.5f);
        player.AddComponent<Rigidbody>();
        player.AddComponent<Collider>();
        player.AddComponent<CursorControlledMovement>().moveSpeed = 10;
        Paddle("LeftPaddle", -11.5f, 0).AddComponent<AiLEFT>().barier = barrier;
        Paddle("RightPaddle", 11.5f, 0).AddComponent<AiRight>().barier = barrier;
        Paddle("TopPaddle", 0, 11.5f).AddComponent<AiTop>().barier = barrier;
        Goal("LeftGoal", -13, 0).AddComponent<LeftGoalDetector>();
        Goal("RightGoal", 13, 0).AddComponent<RightGoalDetector>();
        Goal("TopGoal", 0, 13).AddComponent<TopGoalDetector>();
        Goal("PlayerGoal", 0, -13).AddComponent<PlayerGoalDetector>();
        Scaled("GoalBanner", 0, 0, 20, 0, "Finish").AddComponent<Goalbehaviour>();
        Scaled("LeftCannon", 0.009f, -11.14f, 7.46f, 10.87f, "left").AddComponent<CannonBbehaviour>();
        Scaled("RightCannon", 0.009f, 11.14f, 7.46f, 10.87f, "right").AddComponent<CannonBbehaviour>();

        Label("ReadyText", 0, 0).AddComponent<NameTextBehaviour>();
        Label("PlayerName", 0, -9).AddComponent<NameOfOurPlayer>();
        Label("LeftName", -9, 0).AddComponent<GenerateNameForTopBoth>();
        Label("RightName", 9, 0).AddComponent<GenerateNameForTopBoth>();
        Label("TopName", 0, 9).AddComponent<GenerateNameForTopBoth>();
        Label("TopLives", 2, 9).AddComponent<LivesTexting>();
        Label("LeftLives", -9, 2).AddComponent<LivesTextingLeft>();
        Label("RightLives", 9, 2).AddComponent<LivesTextingRight>();
        Label("PlayerLives", 2, -9).AddComponent<LivesTextingPlayer>();
        Scaled("LeftGold", 0, -9, 20, -2).AddComponent<LeftGold>();
        Scaled("RightGold", 0, 9, 20, -2).AddComponent<RightGold>();
        Scaled("TopGold", 0, -2, 20, 9).AddComponent<TopGold>();
        Scaled("PlayerGold", 0, -2, 20, -9).AddComponent<OurPlayerGold>();
        Scaled("Logo", 3, 0, 20, 4, "ui").AddComponent<pingioBehaviour>();
    }

    static GameObject Paddle(string name, float x, float z)
    {
        GameObject paddle = Add(name, x, 2.2f, z);
        paddle.AddComponent<Rigidbody>();
        paddle.AddComponent<Collider>();
        return paddle;
    }

    static GameObject Goal(string name, float x, float z)
    {
        GameObject goal = Add(name, x, 2.2f, z);
        goal.AddComponent<Collider>();
        return goal;
    }

    static void BuildBasics()
    {
        Basics basics = Add("Basics").AddComponent<Basics>();
        basics.cubeA = Add("CubeA", -2, 0, 0).transform;
        basics.cubeB = Add("CubeB", 2, 0, 0).transform;
    }

    static void BuildSequences()
    {
        Sequences sequences = Add("Sequences").AddComponent<Sequences>();
        sequences.target = Add("Cube").transform;
    }
}
