/*
 * Runs the game's scenes from splash to game over and checks the results through the scene
 * listing, the engine log, PlayerPrefs and a few static fields. The constructor resets the game,
 * Facebook login, Play Games sign-in and two static fields before each test. Because that state is
 * static and shared, test parallelization is turned off for the assembly. Small helpers advance
 * frames and load levels. Press clicks a button and reports the level it leads to. Die waits for
 * an obstacle to come into view and steers the player into it, so later checks can look at the
 * game-over screen.
 */
using System;
using System.Linq;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's game anew and drives its scenes through the stand-in engine.
public class GameTests
{
    /// <summary>
    /// Expected log line for opening the store page; it is matched whole by Assert.Contains and as
    /// a substring by Count.
    /// </summary>
    const string Store = "url opened: https://play.google.com/store/apps/details?id=com.example.taptaprush";

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test and clears
    /// what the previous one left behind.
    /// </summary>
    public GameTests()
    {
        Game.Start();
        FB.LogOut();
        PlayGamesPlatform.Instance.SignOut();
        ratebtn.menugo = false;
        Blackcubemove.speed = 0;
    }

    static void Until(Func<bool> done)
    {
        // Checks the condition before each frame and gives up after 600 frames without failing, so
        // a condition that is never met is caught by the caller's next assertion; a condition that
        // already holds runs no frames.
        for (int i = 0; i < 600 && !done(); i++) Engine.Frame();
    }

    static void Go(string level, int visits = 1)
    {
        // Each visit loads the level and advances two frames, so Go("menu", 3) counts as three
        // separate menu visits.
        for (int i = 0; i < visits; i++)
        {
            Application.LoadLevel(level);
            Engine.Frame();
            Engine.Frame();
        }
    }

    static string Press(string button)
    {
        Engine.Click(button);
        Engine.Frame();
        // Read one frame after the click, so a button that loads a level returns the new name, and
        // a blocked button returns the current one.
        return Application.loadedLevelName;
    }

    static void Play()
    {
        Go("newgame");
        // No frame follows the click; the caller's next wait or tap advances the game.
        Engine.Click("tapstart");
    }

    // Steers the player into the lane of the first obstacle shown, and waits until it is hit.
    static void Die()
    {
        var player = Engine.Find("player").transform;
        GameObject[] shown = null;
        // The lambda stores the latest filtered array in shown, so when Until stops on its
        // condition, shown holds at least one obstacle with x below 8; if 600 frames pass without
        // one, shown is empty and shown[0] throws.
        Until(() => (shown = GameObject.FindGameObjectsWithTag("obstacles").Where(o => o.transform.position.x < 8).ToArray()).Length > 0);
        // The two lanes sit at y 0.96 and -1.55, so one tap is enough to put the player in the
        // obstacle's lane.
        if (shown[0].transform.position.y != player.position.y) Engine.Tap();
        // Unity's bool conversion makes !player true once the player object has been destroyed.
        Until(() => !player);
    }

    static Vector3 At(string name) => Engine.Find(name).transform.position;

    static string Text(string name) => Engine.Find(name).GetComponent<TextMesh>().text;

    /// <summary>
    /// Substring match, so a partial pattern such as "dev?id=" also counts.
    /// </summary>
    static int Count(string part) => Engine.Log.Count(l => l.Contains(part));

    [Fact]
    public void SplashFadesSwapsTheLogoThenLoadsTheMenu()
    {
        // Timeline: alpha is checked at 0.5 s, the logo sprite at 4.5 s, the level is still splash
        // at 8.5 s and has become menu at 9.5 s.
        Engine.Wait(0.5f);
        Assert.Contains("gui splashscreen alpha 0.52", Engine.Show());
        Engine.Wait(4);
        Assert.Equal("taptaprush", Engine.Find("logo").GetComponent<SpriteRenderer>().sprite.name);
        Engine.Wait(4);
        Assert.Equal("splash", Application.loadedLevelName);
        Engine.Wait(1);
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void MenuButtonsOpenPagesStartTheGameAndQuit()
    {
        // The value the ok button stores in the rate prompt test.
        PlayerPrefs.SetInt("rate", 8);
        Go("menu");
        foreach (var button in new[] { "rate", "more", "fb" }) Engine.Click(button);
        // Each of the three pages is opened exactly once; Select maps each pattern to its Count.
        Assert.Equal(new[] { 1, 1, 1 }, new[] { Store, "dev?id=", "facebook.com/" }.Select(Count));
        Assert.Equal("newgame", Press("play"));
        Go("menu");
        Assert.Equal("newgame", Press("ld"));
        Go("menu");
        Press("exit");
        Assert.True(Engine.Quitted);
    }

    [Fact]
    public void RatePromptOnTheThirdVisitHoldsTheMenuUntilOk()
    {
        Go("menu", 3);
        Assert.Null(Engine.Find("ratepopup"));
        Engine.Wait(1.1f);
        Assert.NotNull(Engine.Find("ratepopup"));
        // With these colliders off, the following Press("play") stays on the menu.
        Assert.All(new[] { "play", "fblogin", "leaderboard" }, b => Assert.False(Engine.Find(b).GetComponent<Collider2D>().enabled));
        Assert.Equal("menu", Press("play"));
        Press("ok");
        Assert.Contains(Store, Engine.Log);
        Assert.Equal(8, PlayerPrefs.GetInt("rate"));
        Assert.Null(Engine.Find("ratepopup"));
        Assert.Equal("newgame", Press("play"));
    }

    [Fact]
    public void LaterClosesThePromptAndFreesTheMenu()
    {
        Go("menu", 3);
        Engine.Wait(1.1f);
        Press("later");
        Assert.Null(Engine.Find("ratepopup"));
        Assert.Equal(0, PlayerPrefs.GetInt("rate"));
        Assert.Equal("newgame", Press("play"));
    }

    [Fact]
    public void NewGameWaitsPausedUntilTheStartOverlayIsClicked()
    {
        Go("newgame");
        // A tap before the overlay is clicked leaves the player in the upper lane, and the
        // distance stays at 0 after a second.
        Engine.Tap();
        Engine.Wait(1);
        Assert.Equal(0.96f, At("player").y);
        Assert.Equal("0 meter", Text("timer"));
        Press("tapstart");
        Assert.Equal(1, Time.timeScale);
        Assert.Null(Engine.Find("tapstart"));
    }

    [Fact]
    public void TapFlipsThePlayerBetweenTheLanes()
    {
        Play();
        var player = Engine.Find("player").transform;
        Engine.Tap();
        Assert.Equal(-1.55f, player.position.y);
        // Flipping to the lower lane turns the player upside down; flipping back returns both
        // position and rotation to the start.
        Assert.Equal(new Vector3(0, 180, 180), player.rotation.eulerAngles);
        Engine.Tap();
        Assert.Equal(0.96f, player.position.y);
        Assert.Equal(Vector3.zero, player.rotation.eulerAngles);
        Assert.Equal(2, Count("sound: flip"));
    }

    [Fact]
    public void CubesComeShowAnObstacleHideItAndGoWhileTheGroundWraps()
    {
        Play();
        Engine.Wait(0.2f);
        Assert.True(At("ground0").x > 14);
        Engine.Wait(0.8f);
        var cubes = GameObject.FindGameObjectsWithTag("cubes");
        Assert.Equal(2, cubes.Length);
        // While shown, each cube has exactly one active obstacle in its spawn list.
        Assert.All(cubes, c => Assert.Single(c.GetComponent<obstacles>().spawn, o => o.activeSelf));
        Assert.All(cubes, c => Assert.Equal("boxanime", c.GetComponent<Animator>().state));
        Assert.Equal("arrowin", Engine.Find("arrow").GetComponent<Animator>().state);
        // At 2.3 s the obstacles are hidden and the cubes play their exit animation; 0.3 s later
        // they are destroyed.
        Engine.Wait(1.3f);
        Assert.All(cubes, c => Assert.DoesNotContain(c.GetComponent<obstacles>().spawn, o => o.activeSelf));
        Assert.All(cubes, c => Assert.Equal("boxanimeout", c.GetComponent<Animator>().state));
        Engine.Wait(0.3f);
        Assert.All(cubes, c => Assert.False(c));
        // New cubes are already in the scene and start to the right of x 8.
        Assert.All(GameObject.FindGameObjectsWithTag("cubes"), c => Assert.True(c.transform.position.x > 8));
        Engine.Wait(3);
        Assert.Equal(41, Engine.Show().Count(l => l.StartsWith("spark(Clone)")));
    }

    [Fact]
    public void DistanceCountsTwentyMetersASecond()
    {
        Play();
        Engine.Wait(1);
        // One second at twenty meters a second gives 20.
        Assert.Equal("20 meter", Text("timer"));
    }

    [Fact]
    public void TouchingAnObstacleEndsTheGameAndSlidesInTheScores()
    {
        Play();
        Die();
        Assert.NotNull(Engine.Find("smoke(Clone)"));
        // The death raises adcount to 1, and the distance counter is frozen from then on.
        Assert.Equal(1, PlayerPrefs.GetInt("adcount"));
        float meters = timer.counter;
        Engine.Wait(2);
        Assert.Null(Engine.Find("smoke(Clone)"));
        Assert.Equal(meters, timer.counter);
        // F0 rounds the distance to whole meters, matching the shown text.
        Assert.Equal($"Your Score: {meters:F0} meters", Text("score"));
        Assert.Equal($"High Score: {meters:F0} meters", Text("highscore"));
        // The ranges allow for panels that are still near the end of their slide after two
        // seconds.
        Assert.InRange(At("score").x, -4.91f, -4.5f);
        Assert.InRange(At("highscore").x, 6.3f, 6.66f);
        Assert.InRange(At("up").y, 4.9f, 5.3f);
        Assert.InRange(At("top").y, 6.6f, 6.94f);
        Assert.InRange(At("down").y, -5.8f, -5.4f);
        Assert.InRange(At("bottom").y, -8f, -7.6f);
    }

    [Fact]
    public void ALowerScoreLeavesTheHighScore()
    {
        // A stored best of 1000 is higher than any distance reached before the first obstacle.
        PlayerPrefs.SetFloat("highscore", 1000);
        Play();
        Die();
        Engine.Wait(2);
        Assert.Equal(1000, PlayerPrefs.GetFloat("highscore"));
        Assert.Equal("High Score: 1000 meters", Text("highscore"));
    }

    [Fact]
    public void GameOverButtonsRestartOrGoToTheMenu()
    {
        Play();
        Die();
        Press("restart");
        // Two loads: one from Play and one from the restart button.
        Assert.Equal(2, Count("level loaded: newgame"));
        Assert.NotNull(Engine.Find("player"));
        Assert.Equal("menu", Press("menu"));
        Go("newgame");
        Assert.Equal("menu", Press("lb"));
    }

    [Fact]
    public void WorldTurnsVibratesThenBringsTheBlackHoleAndSpeedsItUp()
    {
        Play();
        // Without its collider the player survives the long waits below.
        Engine.Find("player").GetComponent<Collider2D>().enabled = false;
        var world = Engine.Find("world").GetComponent<Animator>();
        // Timeline: rotateanime at 5.1 s, rotateanimeup with one vibration at 27.3 s, a
        // transparent black hole at 48.3 s, and a fully opaque one at 55.3 s.
        Engine.Wait(5.1f);
        Assert.Equal("rotateanime", world.state);
        Engine.Wait(22.2f);
        Assert.Equal("rotateanimeup", world.state);
        Assert.Equal(1, Count("vibrate"));
        Engine.Wait(21);
        var hole = GameObject.FindGameObjectsWithTag("bh").Single();
        Assert.Equal(0, hole.GetComponent<SpriteRenderer>().color.a, 2);
        Engine.Wait(7);
        Assert.Equal(1, hole.GetComponent<SpriteRenderer>().color.a);
        // The constructor sets speed to 0, so 24 comes from the game itself.
        Assert.Equal(24, Blackcubemove.speed);
        Assert.True(hole.transform.position.x < -4);
        Assert.Equal(new Vector3(0, 0, 180), Engine.Find("arrow").transform.rotation.eulerAngles);
    }

    [Fact]
    public void WorldStopsWhenThePlayerDies()
    {
        Play();
        Die();
        Engine.Wait(5);
        var world = Engine.Find("world").GetComponent<Animator>();
        // After a death the world animator is turned off and reports no state.
        Assert.False(world.enabled);
        Assert.Null(world.state);
    }

    [Fact]
    public void BackgroundScrollsTheStripRepeatsAndTheGlowChanges()
    {
        Play();
        Engine.Wait(1.1f);
        var bg = Engine.Find("bg").GetComponent<Renderer>().sharedMaterial;
        var x = bg.GetTextureOffset("_MainTex").x;
        Assert.True(x < 0);
        // The floor's texture offset mirrors the background's.
        Assert.Equal(-x, Engine.Find("floor").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x);
        Assert.Equal(0.9f, Engine.Find("glow").GetComponent<Renderer>().material.color.a, 3);
        Assert.InRange(At("strip").x, -11.5f, -11);
        Engine.Wait(2);
        Assert.InRange(At("strip").x, -1.5f, -1);
        Assert.NotEqual(x, bg.GetTextureOffset("_MainTex").x);
        // Turning the background off puts its shared material's offset back to 0.
        Engine.Find("bg").SetActive(false);
        Assert.Equal(0, bg.GetTextureOffset("_MainTex").x);
    }

    [Fact]
    public void BannerOnTheMenuOnlyAndAnInterstitialAtLaunch()
    {
        Engine.Wait(10);
        // Over the splash and menu, exactly one banner and one interstitial are shown, in that
        // order.
        Assert.Equal(new[] { "banner shown", "interstitial shown" }, Engine.Log.Where(l => l.Contains("banner") || l.Contains("interstitial")));
        Go("newgame");
        Assert.Equal("banner hidden", Engine.Log.Last());
    }

    [Fact]
    public void InterstitialShowsAgainOnTheThirdDeathOnly()
    {
        Go("menu");
        for (int death = 1; death <= 3; death++)
        {
            Play();
            Die();
            Engine.Frame();
            // Expected totals after deaths 1, 2 and 3 are 1, 1 and 2.
            Assert.Equal(death == 3 ? 2 : 1, Count("interstitial shown"));
        }
    }

    [Fact]
    public void MusicAndAdsLiveAcrossLevelsOnce()
    {
        Go("menu");
        var music = Engine.Find("music");
        Go("newgame");
        Go("menu");
        // The music object survives the level changes, and only one copy of music and ads exists
        // afterwards.
        Assert.Same(music, Engine.Find("music"));
        Assert.Single(Engine.Show(), l => l.StartsWith("music "));
        Assert.Single(Engine.Show(), l => l.StartsWith("ads "));
    }

    [Fact]
    public void FacebookLoginButtonLogsInThenHides()
    {
        Go("menu");
        Press("fblogin");
        Assert.True(FB.IsLoggedIn);
        Assert.Null(Engine.Find("fblogin"));
    }

    [Fact]
    public void ShareLogsInFirstThenPostsTheScore()
    {
        Play();
        Die();
        // The first click only logs in with the listed permissions; the second posts the distance.
        Engine.Click("share");
        Assert.Equal(1, Count("facebook login: public_profile, email, user_friends"));
        Assert.Equal(0, Count("facebook share"));
        Engine.Click("share");
        Assert.Equal(1, Count($"facebook share: Tap Tap Rush: I'm got {timer.counter} scores!"));
    }

    [Fact]
    public void LeaderboardButtonSignsInAndShowsTheBoard()
    {
        Go("menu");
        Engine.Click("leaderboard");
        // Log[^2] and Log[^1] are the last two entries: the sign-in comes just before the
        // leaderboard is shown.
        Assert.Equal("google play: signed in", Engine.Log[^2]);
        Assert.StartsWith("leaderboard LEADERBOARD_ID: best ", Engine.Log[^1]);
    }

    [Fact]
    public void PostSignsInFirstThenPostsTheDistanceAndShowsTheBoard()
    {
        Play();
        Die();
        Engine.Frame();
        Engine.Click("post");
        Assert.Equal("google play: signed in", Engine.Log[^3]);
        // The posted score is the distance cast to long, so the fraction is dropped.
        Assert.Equal($"score posted: {(long)timer.counter} to LEADERBOARD_ID", Engine.Log[^2]);
        Assert.StartsWith("leaderboard LEADERBOARD_ID: best ", Engine.Log[^1]);
    }
}
