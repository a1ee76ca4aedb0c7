/*
 * Checks the rules the gameplay rests on: what happens when a side runs out of lives, how gold
 * badges follow the leader and hide on ties, how a lost or stuck ball is handled, and that the
 * Android bridge keeps one instance per scene. Most tests start from Play.Match and drive it with
 * Play.Do commands.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The rules and branches the jobs rest on.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData("left", "LeftPaddle", -12.2f, 0f)]
    [InlineData("right", "RightPaddle", 12.2f, 0f)]
    [InlineData("top", "TopPaddle", 0f, 12.2f)]
    public void OpponentOut_LeavesOneBarrierAtItsGoal(string side, string paddle, float x, float z)
    {
        Play.Match();
        // Five goals run a four-life side past zero; a second later its paddle is gone and exactly
        // one barrier clone stands at its goal.
        for (int goal = 0; goal < 5; goal++)
            Play.Do("goal " + side);
        Play.Do("wait 1");
        Assert.Null(Play.Find(paddle));
        GameObject barrier = Engine.Objects.Single(o => o.name == "Barrier(Clone)");
        Play.Near(new Vector3(x, 3.2f, z), barrier.transform.position);
        Play.Near(new Vector3(0.05f, 4.25f, 15), barrier.transform.localScale);
    }

    [Theory]
    [InlineData(new[] { "player" }, true)]
    [InlineData(new[] { "left", "right", "top" }, true)]
    [InlineData(new[] { "left", "right" }, false)]
    public void Match_ReloadsOnlyWhenThePlayerOrAllOpponentsAreOut(string[] sides, bool reloads)
    {
        Play.Match();
        foreach (string side in sides)
            Play.Do("goal " + side, "goal " + side, "goal " + side, "goal " + side);
        Play.Do("wait 1.5");
        Assert.Equal(reloads, Play.Find("StartButton") != null);
        Assert.Equal(reloads ? "4" : "", Play.Text("LeftLives"));
    }

    [Fact]
    public void GoldBadges_HideOnATieAndANewLeaderClearsTheOthers()
    {
        Play.Match();
        // Lives go to player 4 and each opponent 3, so the player leads; two player goals then
        // leave 2 against three opponents tied on 3, and the badge hides.
        Play.Do("goal right", "goal top", "goal left", "wait 0.5");
        Assert.Equal(120f, Play.Scale("PlayerGold").x);
        Play.Do("goal player", "goal player", "wait 1");
        Play.Near(0f, Play.Scale("PlayerGold").x, 0.01f);
        Play.Do("goal right", "goal top", "wait 0.5");
        Assert.Equal(120f, Play.Scale("LeftGold").x);
        // From left 3, right 2, top 2 and player 2, these goals leave every opponent on 1 against
        // the player's 2, so the badge moves to the player.
        Play.Do("goal left", "goal left", "goal right", "goal top", "wait 1");
        Play.Near(0f, Play.Scale("LeftGold").x, 0.01f);
        Assert.Equal(120f, Play.Scale("PlayerGold").x);
    }

    [Fact]
    public void Ball_OutOfTheBoxIsReplacedFromACannon()
    {
        Play.Match();
        GameObject ball = Play.Balls()[0];
        ball.transform.position = new Vector3(17, 2.2f, 0);
        ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        Play.Do("wait 0.02");
        // Uses == rather than Assert.Null, since the stub's == counts a destroyed object as null
        // while the reference itself stays set.
        Assert.True(ball == null);
        Assert.Equal(2, Play.Balls().Length);
        Assert.Contains(Play.Balls(), b => b.transform.position.y > 7f && System.Math.Abs(b.transform.position.x) > 10.5f);
        GameObject explosion = Engine.Objects.Single(o => o.name == "Explosion(Clone)" && o.transform.position == new Vector3(17, 2.2f, 0));
        Play.Do("wait 1");
        Assert.True(explosion == null);
    }

    [Fact]
    public void Ball_StuckAgainstAWallIsFreedAtSpeed19()
    {
        Play.Match();
        GameObject ball = Play.Balls()[0];
        Rigidbody body = ball.GetComponent<Rigidbody>();
        body.velocity = Vector3.zero;
        // Delivers the contact directly, with the ball at rest against a wall whose normal is
        // along x.
        ball.SendMessage("OnCollisionStay", new Collision(new Vector3(1, 0, 0)));
        Play.Near(19f, body.velocity.magnitude);
    }

    [Fact]
    public void AndroidBridge_KeepsOneInstanceAScene()
    {
        Play.Scene("main_level");
        Play.Do("wait 0.1");
        Android_Unity_Ads first = Play.Find("Manager").GetComponent<Android_Unity_Ads>();
        new GameObject("Copy").AddComponent<Android_Unity_Ads>();
        Play.Do("wait 0.1");
        // The whole Copy object must be gone, and the static instance must still be the Manager's
        // bridge.
        Assert.Null(Play.Find("Copy"));
        Assert.True(Android_Unity_Ads.m_Android_Unity_Ads == first);
        SceneManager.LoadScene("main_level");
        Play.Do("wait 0.1");
        Assert.NotNull(Play.Find("Manager").GetComponent<Android_Unity_Ads>());
        // After a reload, the static instance must be the new scene's bridge.
        Assert.True(Android_Unity_Ads.m_Android_Unity_Ads == Play.Find("Manager").GetComponent<Android_Unity_Ads>());
    }
}
