/*
 * Checks each gameplay behaviour end to end. A test starts a scene through Play.Scene, which
 * clears the game's static fields and stored preferences. It then feeds command strings such as
 * waits, clicks, goals and hits through Play.Do, and reads the result from named objects' text,
 * colour, scale and position. The times in a test add up from its waits, and Play.Match gives the
 * later tests a match already running.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, through the scenes as the example builds them.
/// </summary>
public class JobTests
{
    /// <summary>
    /// The splash lasts three seconds: it still shows at 2.9 s, and by 3.1 s the scene picked by
    /// the stored flag is active.
    /// </summary>
    [Theory]
    [InlineData(0, "GiveUsYourName")]
    [InlineData(1, "main_level")]
    public void Splash_WaitsThreeSecondsThenLoadsTheNextScene(int weHaveTheName, string next)
    {
        Play.Scene("Splash");
        // Set after Play.Scene, because Play.Scene deletes all preferences and would wipe a value
        // set before it.
        PlayerPrefs.SetInt("WeHaveTheName", weHaveTheName);
        Play.Do("wait 2.9");
        Assert.Equal("Splash", SceneManager.activeScene);
        Play.Do("wait 0.2");
        Assert.Equal(next, SceneManager.activeScene);
    }

    [Fact]
    public void NameEntry_StoresTheNameAndLoadsTheMatch()
    {
        Play.Scene("GiveUsYourName");
        Play.Do("name Ana");
        Assert.Equal("main_level", SceneManager.activeScene);
        // The defaults differ from the expected values, so a missing key fails instead of passing
        // by default.
        Assert.Equal("Ana", PlayerPrefs.GetString("Name", "a"));
        Assert.Equal(1, PlayerPrefs.GetInt("WeHaveTheName", 0));
    }

    [Theory]
    [InlineData("Ana", "Ana")]
    [InlineData("", "Player")]
    public void PlayerName_ShowsTheStoredNameAndFadesTheReadyText(string stored, string shown)
    {
        Play.Scene("main_level", stored);
        Play.Do("wait 1.1");
        Assert.Equal(shown, Play.Text("PlayerName"));
        Assert.Equal("准备好 !\n" + shown, Play.Text("ReadyText"));
        // At 1.1 s the ready text is partway through its fade, at alpha 0.6 within Play.Near's
        // default 0.05.
        Play.Near(0.6f, Play.Find("ReadyText").GetComponent<Text>().color.a);
        Play.Do("click", "wait 3");
        Assert.InRange(Play.Find("ReadyText").GetComponent<Text>().color.a, 0f, 0.2f);
    }

    [Fact]
    public void OpponentNames_ComeFromTheNamesList()
    {
        // Reads the same resource file the game loads, so each opponent label must equal one whole
        // line of it.
        string[] names = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "Resources", "OurListOfNames.txt")).Split('\n');
        Play.Scene("main_level");
        Play.Do("wait 0.1");
        foreach (string label in new[] { "LeftName", "RightName", "TopName" })
            Assert.Contains(Play.Text(label), names);
    }

    [Fact]
    public void StartButton_StartsTheMatchOnce()
    {
        Play.Scene("main_level");
        // The second click must not restart anything: a second later the button is below 0.3 alpha
        // and the camera's y is between 33 and 36.5.
        Play.Do("wait 1.1", "click", "click", "wait 1");
        Assert.InRange(Play.Find("StartButton").GetComponent<SpriteRenderer>().color.a, 0f, 0.3f);
        Assert.InRange(Camera.main.transform.position.y, 33f, 36.5f);
        // The match flag turns on between 1 and 1.6 s after the click, with one ball, and a second
        // ball follows within another second.
        Assert.False(Global.GameStart);
        Play.Do("wait 0.6");
        Assert.True(Global.GameStart);
        Assert.Single(Play.Balls());
        Play.Do("wait 1");
        Assert.Equal(2, Play.Balls().Length);
        Assert.Null(Play.Find("StartButton"));
        Assert.Null(Play.Find("Logo"));
    }

    [Fact]
    public void Ball_FliesInFromItsCannonAndLeavesAContactAtSpeed19()
    {
        Play.Scene("main_level");
        // At 1.6 s after the click the ball is still flying in with its collider off, and the
        // right cannon's z scale is 0.008 within 0.0002.
        Play.Do("wait 1.1", "click", "wait 1.6");
        GameObject ball = Play.Balls().Single();
        Assert.False(ball.GetComponent<SphereCollider>().enabled);
        Play.Near(0.008f, Play.Scale("RightCannon").z, 0.0002f);
        Play.Do("wait 0.7");
        Assert.True(ball.GetComponent<SphereCollider>().enabled);
        Play.Near(2.2f, ball.transform.position.y);
        Play.Do("hit right", "wait 0.1");
        // Only the speed is checked, so any direction after the hit passes.
        Play.Near(19f, ball.GetComponent<Rigidbody>().velocity.magnitude);
    }

    [Fact]
    public void Global_KeepsTwoBallsAndPutsTheCameraBack()
    {
        Play.Match();
        Object.Destroy(Play.Balls()[0]);
        // With one ball destroyed, the count stays at one through 1 s and is back to two by 2.5 s.
        Play.Do("wait 1");
        Assert.Single(Play.Balls());
        Play.Do("wait 1.5");
        Assert.Equal(2, Play.Balls().Length);
        Play.Find("Manager").GetComponent<Global>().shake(0.25f, 0.3f);
        Play.Do("wait 0.1");
        // The camera is off its rest point at 0.1 s into the shake and back exactly at (0, 36.8,
        // 0) by 0.4 s.
        Assert.NotEqual(new Vector3(0, 36.8f, 0), Camera.main.transform.position);
        Play.Do("wait 0.3");
        Assert.Equal(new Vector3(0, 36.8f, 0), Camera.main.transform.position);
    }

    [Fact]
    public void PlayerPaddle_FollowsThePointerAndStopsOnRelease()
    {
        Play.Scene("main_level");
        Play.Do("wait 0.1", "drag 3");
        GameObject paddle = Play.Find("PlayerPaddle");
        Assert.InRange(paddle.transform.position.x, 1f, 6f);
        // A velocity of exactly zero shows the paddle does not coast on after release.
        Assert.Equal(Vector3.zero, paddle.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void Opponents_FollowTheNearestBallWithANewOffsetAfterEachContact()
    {
        Play.Match();
        foreach (GameObject ball in Play.Balls())
        {
            // Parking every ball at rest at (4, 2.2, 3) makes the nearest ball the same for all
            // three opponents, so the side paddles track z = 3 and the top paddle x = 4.
            ball.transform.position = new Vector3(4, 2.2f, 3);
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
        Play.Do("wait 2");
        Play.Near(3f, Play.Find("LeftPaddle").transform.position.z, 0.01f);
        Play.Near(3f, Play.Find("RightPaddle").transform.position.z, 0.01f);
        Play.Near(4f, Play.Find("TopPaddle").transform.position.x, 0.01f);
        Play.Do("hit left", "hit right", "hit top");
        foreach (GameObject ball in Play.Balls())
        {
            ball.transform.position = new Vector3(4, 2.2f, 3);
            ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        }
        Play.Do("wait 3");
        float[] offsets = { Play.Find("LeftPaddle").transform.position.z - 3, Play.Find("RightPaddle").transform.position.z - 3, Play.Find("TopPaddle").transform.position.x - 4 };
        // After the hits, each paddle settles off the ball by a new offset that is nonzero and at
        // most about 2 either way.
        Assert.All(offsets, offset => Assert.InRange(System.Math.Abs(offset), 0.001f, 2.01f));
    }

    [Theory]
    [InlineData("left", "LeftLives")]
    [InlineData("right", "RightLives")]
    [InlineData("top", "TopLives")]
    [InlineData("player", "PlayerLives")]
    public void Goal_TakesALifeFromItsSideAndPopsTheBanner(string side, string lives)
    {
        Play.Match();
        string[] others = new[] { "LeftLives", "RightLives", "TopLives", "PlayerLives" }.Where(l => l != lives).ToArray();
        // Lives start at 4: the scored side drops to 3, the others stay on 4, and the banner's x
        // scale is between 1 and 1.2 at 0.3 s.
        Play.Do("goal " + side, "wait 0.3");
        Assert.Equal("3", Play.Text(lives));
        Assert.All(others, l => Assert.Equal("4", Play.Text(l)));
        Assert.InRange(Play.Scale("GoalBanner").x, 1f, 1.2f);
    }

    [Theory]
    [InlineData("left", "LeftLives")]
    [InlineData("right", "RightLives")]
    [InlineData("top", "TopLives")]
    public void LivesText_ShowsNothingAtZero(string side, string lives)
    {
        Play.Match();
        // Three goals take 4 lives to 1; the fourth shows an empty label rather than 0.
        Play.Do("goal " + side, "goal " + side, "goal " + side);
        Assert.Equal("1", Play.Text(lives));
        Play.Do("goal " + side);
        Assert.Equal("", Play.Text(lives));
    }

    [Fact]
    public void LivesText_ShowsThePlayersLivesOnceTheyAreSet()
    {
        Play.Scene("main_level");
        Play.Do("wait 0.6");
        Assert.Equal("", Play.Text("PlayerLives"));
        Play.Do("wait 0.5");
        Assert.Equal("4", Play.Text("PlayerLives"));
    }

    [Theory]
    [InlineData("left", "LeftGold")]
    [InlineData("right", "RightGold")]
    [InlineData("top", "TopGold")]
    [InlineData("player", "PlayerGold")]
    public void GoldBadge_PopsOnTheLeader(string leader, string badge)
    {
        Play.Match();
        string[] others = new[] { "left", "right", "top", "player" }.Where(s => s != leader).ToArray();
        // One goal on each other side leaves the leader alone on 4 against 3; the badge overshoots
        // to 140 and then rests at 120.
        foreach (string side in others)
            Play.Do("goal " + side);
        Play.Near(140f, Play.Range(badge, 0.3f).max, 0.01f);
        Play.Do("wait 0.2");
        Assert.Equal(new Vector3(120, 120, 120), Play.Scale(badge));
        Assert.All(new[] { "LeftGold", "RightGold", "TopGold", "PlayerGold" }.Where(b => b != badge), b => Assert.Equal(0f, Play.Scale(b).x));
        // The leader drops to 3 and the others to 2, so the lead holds.
        Play.Do("goal " + leader, "wait 1");
        foreach (string side in others)
            Play.Do("goal " + side);
        Play.Do("wait 0.5");
        Assert.Equal(120f, Play.Scale(badge).x);
    }

    [Fact]
    public void Logo_PulsesBetween2Point5And3()
    {
        Play.Scene("main_level");
        (float min, float max) = Play.Range("Logo", 1.8f);
        Play.Near(2.5f, min, 0.01f);
        Play.Near(3f, max, 0.01f);
    }

    [Theory]
    [InlineData("back", "activity: OutGame(0)")]
    [InlineData("send Manager ChaPingShow", "activity: ShowChaPing(0)")]
    [InlineData("send Manager ShiPinShow", "activity: ShowVideoAD(0)")]
    [InlineData("send Manager HengFuShow", "activity: ShowBanner(0)")]
    [InlineData("send Manager HengFuClose", "HengFuClose...")]
    [InlineData("send Manager HuTui", "activity: SetHuiTui()")]
    [InlineData("send Manager Quit", "activity: OutGame(1)")]
    [InlineData("send Manager VideoHandleAds1 1", "")]
    public void AndroidBridge_PassesCallsToTheActivity(string command, string expected)
    {
        Play.Scene("main_level");
        Assert.Contains("activity: SetHuiTuiID()", Play.Do("wait 0.1"));
        string output = Play.Do(command);
        Assert.Contains(expected, output);
        // Catches the line the stub's SendMessage prints when no component takes a message that
        // requires a receiver.
        Assert.DoesNotContain("no receiver", output);
    }

    [Fact]
    public void Basics_MovesTheCubesThereAndBack()
    {
        Play.Scene("Basics");
        Play.Do("wait 1");
        Play.Near(new Vector3(-4, 2, 0), Play.Find("CubeA").transform.position);
        Play.Near(new Vector3(0, 2, 0), Play.Find("CubeB").transform.position);
        Play.Do("wait 1");
        // By 2 s the cubes stand at (-2, 0, 0) and (2, 0, 0), within 0.01.
        Play.Near(new Vector3(-2, 0, 0), Play.Find("CubeA").transform.position);
        Play.Near(new Vector3(2, 0, 0), Play.Find("CubeB").transform.position);
    }

    [Fact]
    public void Sequences_PlaysTheSequenceFourTimesBackAndForth()
    {
        Play.Scene("Sequences");
        Transform cube = Play.Find("Cube").transform;
        Play.Do("wait 1");
        // Checked at 1, 2, 4, 6, 8 and 9 s: the cube goes out to (4, 2, 0) and back to the origin
        // twice, then rests there with scale 1.
        Play.Near(new Vector3(2, 2, 0), cube.position);
        Play.Near(135f, cube.rotation.eulerAngles.y);
        Play.Do("wait 1");
        Play.Near(new Vector3(4, 2, 0), cube.position);
        Play.Near(0.2f, cube.localScale.y);
        Play.Do("wait 2");
        Play.Near(Vector3.zero, cube.position);
        Play.Do("wait 2");
        Play.Near(new Vector3(4, 2, 0), cube.position);
        Play.Do("wait 2");
        Play.Near(Vector3.zero, cube.position);
        Play.Do("wait 1");
        Play.Near(Vector3.zero, cube.position);
        Play.Near(1f, cube.localScale.y);
    }
}
