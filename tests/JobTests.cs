/*
 * xUnit tests drive the scripts by hand through the stub engine: each test builds only the objects
 * it needs, delivers Unity's messages with Send and Touch, and asserts on positions, velocities,
 * texts, PlayerPrefs and the active scene. xUnit makes a new instance per test, so the constructor
 * runs before each one, emptying the stub scene, restoring timeScale and making a player tagged
 * Player with a body and a collider. PlayerPrefs and script statics carry over between tests, so
 * tests preset keys such as LvlMax, Money and adv before building the scripts.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets._2D;
using Xunit;
using Object = UnityEngine.Object;

// One class, so the tests run one at a time: the scripts keep state in statics and PlayerPrefs.
public class JobTests
{
    readonly GameObject player;
    readonly Rigidbody2D body;
    readonly Collider2D hit;

    public JobTests()
    {
        // Emptying the stub scene drops objects left by an earlier test, so FindObjectsOfType sees
        // only this test's; timeScale is reset because a fall sets it to 0.
        SceneManager.LoadScene(0);
        Time.timeScale = 1f;
        // The tag lets scripts tell the player from other colliders; hit is passed as the other
        // collider in triggers and collisions.
        player = new GameObject { tag = "Player" };
        body = player.AddComponent<Rigidbody2D>();
        hit = player.AddComponent<Collider2D>();
    }

    static Text Label<T>() where T : MonoBehaviour, new()
    {
        GameObject g = new GameObject();
        g.AddComponent<T>();
        return g.AddComponent<Text>();
    }

    /// <summary>
    /// Each message goes to the target's whole object, so a target listed twice gets the message
    /// twice.
    /// </summary>
    static void Send(string message, params Component[] targets)
    {
        foreach (Component c in targets)
        {
            c.gameObject.SendMessage(message);
        }
    }

    static void Touch(Component target, Component other)
    {
        target.gameObject.SendMessage("OnTriggerEnter2D", other);
    }

    /// <summary>
    /// Checks that count instances of T exist, each offset in y from the one before (the first from
    /// 0) by a gap within min and max, and each within width of the centre; with min 1 and max 2,
    /// positions 1.5 and 3.2 pass (gaps 1.5 and 1.7). The order comes from the stub scene list,
    /// which keeps creation order.
    /// </summary>
    static void Column<T>(int count, float min, float max, float width) where T : Component
    {
        T[] made = Object.FindObjectsOfType<T>();
        Assert.Equal(count, made.Length);
        float y = 0f;
        foreach (T t in made)
        {
            // Min and Max let the two bounds arrive in either order.
            Assert.InRange(t.transform.position.y - y, Math.Min(min, max), Math.Max(min, max));
            Assert.InRange(t.transform.position.x, -width, width);
            y = t.transform.position.y;
        }
    }

    [Fact]
    public void MenuLoadsTheChosenLevelAndLevel2OnlyOnceUnlocked()
    {
        PlayerPrefs.SetInt("LvlMax", 0);
        MainMenu menu = new GameObject().AddComponent<MainMenu>();
        menu.lvl2 = new GameObject();
        Send("Start", menu);
        // With LvlMax at 0 the level 2 button is hidden.
        Assert.False(menu.lvl2.activeSelf);
        menu.selectLvl3();
        // The test expects selectLvl3's choice, scene 4, to survive selectLvl2 while level 2 is
        // locked.
        menu.selectLvl2();
        // Set to 0 first to show that Startgame restores 1.
        Time.timeScale = 0f;
        menu.Startgame();
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(1f, Time.timeScale);
        PlayerPrefs.SetInt("LvlMax", 1);
        // After unlocking and a fresh Start, selectLvl2 is expected to pick scene 3.
        Send("Start", menu);
        menu.selectLvl2();
        Assert.Equal(3, menu.sceneNUM);
        menu.selectLvl1();
        Assert.Equal(0, menu.sceneNUM);
        // Quit flips the static isPlaying, which has no public setter, so it stays false for the
        // rest of the run.
        menu.exit();
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void FinishUnlocksLevel2AndLoadsItsScene()
    {
        PlayerPrefs.SetInt("LvlMax", 0);
        MainMenu finish = new GameObject().AddComponent<MainMenu>();
        finish.sceneNUM = 3;
        // The player reaching the finish sets LvlMax to 1 and loads the finish's sceneNUM, 3.
        Touch(finish, hit);
        Assert.Equal(1, PlayerPrefs.GetInt("LvlMax"));
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LoadingScreenShowsProgressThenLoadsTheScene()
    {
        PreLoad loading = new GameObject().AddComponent<PreLoad>();
        loading.scene = 4;
        loading.LoadIm = loading.gameObject.AddComponent<Image>();
        loading.ProgrText = loading.gameObject.AddComponent<Text>();
        // The stub runs the loading coroutine to the end inside Start, advancing frameCount so
        // that isDone loads scene 4; progress reads 0.9 until then, matching the expected fill
        // amount.
        Send("Start", loading);
        Assert.Equal(0.9f, loading.LoadIm.fillAmount);
        Assert.Equal("100%", loading.ProgrText.text);
        Assert.Equal(4, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void LevelMakesEachPrefabInItsOwnRisingColumn()
    {
        Loadlvl level = new GameObject().AddComponent<Loadlvl>();
        level.platform = new GameObject().AddComponent<Coin>().gameObject;
        level.platform2 = new GameObject().AddComponent<Platform>().gameObject;
        level.Money = new GameObject().AddComponent<MoneyColl>().gameObject;
        // Loading after the prefabs are made takes them out of the stub scene, so the columns
        // count only copies made in Start; platform here is a Coin object, so Column<Coin> checks
        // the platforms.
        SceneManager.LoadScene(0);
        Send("Start", level);
        Column<Coin>(level.numberOfplat, level.minY, level.maxY, level.LevelWidth);
        Column<Platform>(level.numberOfplat2, level.minY2, level.maxY2, level.LevelWidth2);
        Column<MoneyColl>(level.numberOfMoney, level.minMY, level.maxMY, level.LevelWidth);
    }

    [Fact]
    public void TiltAndButtonsSetTheHorizontalSpeedAndKeepTheVertical()
    {
        Player steering = player.AddComponent<Player>();
        Send("Start", steering);
        // This vertical speed of 7 must survive every steering step.
        body.velocity = new Vector2(0f, 7f);
        // Tilt 0.5 is expected to give x speed 5; the left button then gives -10 on the next
        // FixedUpdate, the right button 10 at once, and stop 0.
        Input.acceleration = new Vector3(0.5f, 0f, 0f);
        player.SendMessage("FixedUpdate");
        Assert.Equal(new Vector2(5f, 7f), body.velocity);
        steering.LeftButtonDown();
        player.SendMessage("FixedUpdate");
        Assert.Equal(new Vector2(-10f, 7f), body.velocity);
        steering.RightButtonDown();
        Assert.Equal(new Vector2(10f, 7f), body.velocity);
        steering.stop();
        Assert.Equal(new Vector2(0f, 7f), body.velocity);
    }

    [Fact]
    public void PlatformBouncesAPlayerLandingFromAboveOnly()
    {
        Platform platform = new GameObject().AddComponent<Platform>();
        // Positive relative y is a player moving up into the platform: no bounce. Negative y is a
        // landing from above: y speed 10 and the platform hides.
        platform.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = hit, relativeVelocity = new Vector2(0f, 3f) });
        Assert.Equal(0f, body.velocity.y);
        Assert.True(platform.gameObject.activeSelf);
        platform.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = hit, relativeVelocity = new Vector2(0f, -3f) });
        Assert.Equal(10f, body.velocity.y);
        Assert.False(platform.gameObject.activeSelf);
    }

    [Fact]
    public void WallsMoveThePlayerToTheOtherSide()
    {
        // Each wall moves the player to the other side, x 2.9 or -2.9, keeping y and setting z to
        // -5.
        player.transform.position = new Vector3(-3f, 8f, 0f);
        Touch(new GameObject().AddComponent<left>(), hit);
        Assert.Equal(new Vector3(2.9f, 8f, -5f), player.transform.position);
        Touch(new GameObject().AddComponent<right>(), hit);
        Assert.Equal(new Vector3(-2.9f, 8f, -5f), player.transform.position);
    }

    [Fact]
    public void CameraRisesWithThePlayerAndNeverGoesDown()
    {
        CameraFollow cam = new GameObject().AddComponent<CameraFollow>();
        cam.target = player.transform;
        // The camera takes the player's y with x 0 and z -10; when the player drops from 6 to 2 it
        // stays at 6.
        player.transform.position = new Vector3(1f, 6f, 0f);
        Send("Update", cam);
        Assert.Equal(new Vector3(0f, 6f, -10f), cam.transform.position);
        player.transform.position = new Vector3(1f, 2f, 0f);
        Send("Update", cam);
        Assert.Equal(6f, cam.transform.position.y);
    }

    [Fact]
    public void CoinsCountOnceAndTheRecordKeepsTheBestScore()
    {
        // saveScore starts at 1, below the 2 the coins give, so the record should rise to 2.
        PlayerPrefs.SetInt("saveScore", 1);
        Text score = Label<Score>(), yourScore = Label<Record>(), record = Label<MaximumScor>();
        Coin first = new GameObject().AddComponent<Coin>(), second = new GameObject().AddComponent<Coin>();
        Send("Start", score, yourScore, record);
        Touch(first, hit);
        // Touching the same coin again must not count: three touches give a score of 2.
        Touch(first, hit);
        Touch(second, hit);
        Send("Update", score, yourScore, record, record);
        Assert.Equal("Score 2", score.text);
        Assert.Equal("Your Score: 2", yourScore.text);
        Assert.Equal("Record: 2", record.text);
        // Another Start of Score must lower neither the record nor saveScore, both still 2.
        Send("Start", score);
        Send("Update", score, record);
        Assert.Equal("Record: 2", record.text);
        Assert.Equal(2, PlayerPrefs.GetInt("saveScore"));
    }

    [Fact]
    public void ChestGivesThePlayerItsCostAndItsEffect()
    {
        // 100 stored plus a chest cost of 50 gives 150, shown with a leading space.
        PlayerPrefs.SetInt("Money", 100);
        Text money = Label<MoneyVivod>();
        MoneyColl chest = new GameObject().AddComponent<MoneyColl>();
        chest.ChestCost = 50;
        chest.eff = new GameObject();
        chest.transform.position = new Vector3(1f, 4f, 0f);
        Send("Start", money, chest);
        // An untagged collider leaves the chest in place.
        Touch(chest, new GameObject().AddComponent<Collider2D>());
        Assert.Single(Object.FindObjectsOfType<MoneyColl>());
        Touch(chest, hit);
        Send("Update", money);
        Assert.Equal(" 150", money.text);
        Assert.Equal(150, PlayerPrefs.GetInt("Money"));
        Assert.Empty(Object.FindObjectsOfType<MoneyColl>());
        // With the chest gone from the active objects, a Transform still at its position means
        // another object, the effect, was placed there.
        Assert.Contains(chest.transform.position, Object.FindObjectsOfType<Transform>().Select(t => t.position));
    }

    [Fact]
    public void ShopSellsAColourOnlyForEnoughMoneyAndNotTheOneWorn()
    {
        GameObject buttons = new GameObject(), panel = new GameObject();
        ShopOpen open = new GameObject().AddComponent<ShopOpen>();
        open.TurnOff = buttons;
        open.TurnOn = panel;
        open.ShopBut();
        Assert.False(buttons.activeSelf);
        Assert.True(panel.activeSelf);
        PlayerPrefs.SetInt("whatcol", 1);
        PlayerPrefs.SetInt("Money", 6000);
        // The static money is set alongside the stored one, since the shop check reads
        // MoneyColl.Money directly.
        MoneyColl.Money = 6000;
        ChangeColor colors = player.AddComponent<ChangeColor>();
        colors.Player = player.AddComponent<SpriteRenderer>();
        colors.blue = new Color { b = 1f, a = 1f };
        Send("Start", colors);
        // OrangeCol must not spend the 6000 while whatcol is 1; BlueCol takes 5000 and sets
        // whatcol to 2; PurpleCol must then change neither, with 1000 left.
        colors.OrangeCol();
        Assert.Equal(6000, MoneyColl.Money);
        colors.BlueCol();
        colors.PurpleCol();
        Send("Update", colors);
        Assert.Equal(colors.blue, colors.Player.color);
        Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(2, PlayerPrefs.GetInt("whatcol"));
        OnOff close = new GameObject().AddComponent<OnOff>();
        close.On = buttons;
        close.Off = panel;
        // OnOff reverses ShopOpen: buttons shown again, panel hidden.
        close.OnButton();
        Assert.True(buttons.activeSelf);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void FallingPlayerEndsTheGameAndEveryFifthTimeSeesAnAd()
    {
        // From 3, the first fall shows no ad and the second shows one and leaves adv at 0.
        PlayerPrefs.SetInt("adv", 3);
        Restarter bottom = new GameObject().AddComponent<Restarter>();
        bottom.Play = new GameObject();
        bottom.Butons = new GameObject();
        bottom.Play.SetActive(false);
        Send("Start", bottom);
        Collider2D platform = new GameObject().AddComponent<Collider2D>();
        // A non-player collider reaching the bottom is removed from the stub scene.
        Touch(bottom, platform);
        Assert.DoesNotContain(platform, Object.FindObjectsOfType<Collider2D>());
        // Output is captured because the Advertisement stub reports an ad by printing Ad shown.
        StringWriter screen = new StringWriter();
        Console.SetOut(screen);
        // The player's fall pauses time, hides the player, shows the Play panel and hides the
        // buttons.
        Touch(bottom, hit);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(player.activeSelf);
        Assert.True(bottom.Play.activeSelf);
        Assert.False(bottom.Butons.activeSelf);
        Assert.Equal("", screen.ToString());
        Touch(bottom, hit);
        Assert.Contains("Ad shown", screen.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("adv"));
    }
}
