/*
 * Tests for the level scripts. Each test builds a few objects, sets Time, Input and PlayerPrefs
 * directly, then sends frames or trigger entries and asserts on positions, speeds, stored keys,
 * GUI calls and the level asked for. EngineTest's constructor resets the shared state before every
 * test, so a test sets only what differs from those defaults. The finish and best-time scripts are
 * built from their type names by reflection, so one theory body covers the 45 finish scripts and
 * another the 13 best-time scripts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    [Fact]
    public void WalkRunsForwardAndGainsSpeed()
    {
        walk.willMove = 0.5f;
        var w = Player(10);
        w.gain = 2;
        Time.deltaTime = 0.5f;
        Frame(w.gameObject);
        Assert.Equal(new Vector3(0, 0, 1), w.transform.position);
        Assert.Equal(11, w.speed);
        Assert.False(iPhoneSettings.screenCanDarken);

        // A negative speed with no gain is expected to come back as 0, and the player is expected
        // to stay at z = 1.
        w.speed = -3;
        w.gain = 0;
        Frame(w.gameObject);
        Assert.Equal(0, w.speed);
        Assert.Equal(1, w.transform.position.z);

        w.SendMessage("pararAnimation");
        Assert.False(w.animation.isPlaying);
        // The Escape key stays held, so the next Update is expected to ask for the Introduction
        // scene.
        Input.keys.Add(KeyCode.Escape);
        Frame(w.gameObject);
        Assert.Equal("Introduction", Application.levelAsked);
    }

    [Fact]
    public void AxesSteerAndAnyKeyJumpsThroughTheMotor()
    {
        // Only controllercustom is added. The test then expects a CharacterController on the same
        // object.
        var player = Add<controllercustom>("player").gameObject;
        var controller = (CharacterController)player.GetComponent(typeof(CharacterController));
        Input.axes["Horizontal"] = 1;
        Frame(player);
        Frame(player);
        Assert.True(player.transform.position.x > 0);

        Input.axes.Clear();
        // anyKey is held for two frames and then let go. With CharacterMotor's defaults (jumpSpeed
        // 8, gravity 20) and a deltaTime of 0.1, the upward speed drops by 2 each frame. The rise
        // is therefore over in about four frames, and the fall ends well inside the 20 frames
        // below, where Move clamps y to 0.
        Input.anyKey = true;
        Frame(player);
        Frame(player);
        Input.anyKey = false;
        Frame(player);
        Assert.True(player.transform.position.y > 0);
        Assert.False(controller.isGrounded);
        for (var i = 0; i < 20; i++)
        {
            Frame(player);
        }
        Assert.Equal(0, player.transform.position.y);
        Assert.True(controller.isGrounded);
    }

    [Fact]
    public void StickInputIsSquaredAndClampedToOne()
    {
        var motor = (CharacterMotor)Add<controllercustom>("player").GetComponent(typeof(CharacterMotor));
        // An input of 0.5 is expected to come out squared as 0.25. The full diagonal (1, 1) is
        // expected to be cut to length 1, and the 5 is the number of decimal places compared.
        Input.axes["Vertical"] = 0.5f;
        Frame(motor.gameObject);
        Assert.Equal(new Vector3(0, 0, 0.25f), motor.inputMoveDirection);

        Input.axes["Horizontal"] = 1;
        Input.axes["Vertical"] = 1;
        Frame(motor.gameObject);
        Assert.Equal(1, motor.inputMoveDirection.magnitude, 5);
    }

    [Fact]
    public void BoostSpinsAddsPowerAndPlaysItsSoundOncePerEntry()
    {
        var boost = Add<redpower>("redpower");
        boost.power = 3;
        SpinsAndChangesSpeedWithOneSoundAnEntry(boost, Add<BoostSound>("boostsound"), 8, 11);
    }

    [Fact]
    public void WaterSpinsTakesSpeedOffAndPlaysItsSoundOncePerEntry()
    {
        var water = Add<waterbarrier>("waterbarrier");
        water.slower = 2;
        SpinsAndChangesSpeedWithOneSoundAnEntry(water, Add<WaterSound>("watersound"), 3, 1);
    }

    /// <summary>
    /// With a deltaTime of 1, one frame is expected to turn the trigger 35 degrees about y, so
    /// forward ends with x = sin 35°. Each entry changes speed once and plays one sound. The boost
    /// with power 3 takes 5 to 8, then to 11. The water with slower 2 takes 5 to 3, then to 1.
    /// </summary>
    static void SpinsAndChangesSpeedWithOneSoundAnEntry(Component trigger, Component soundScript, float once, float twice)
    {
        var sound = soundScript.gameObject.AddComponent<AudioSource>();
        var w = Player(5);
        Time.deltaTime = 1;
        Frame(trigger.gameObject);
        var turned = trigger.transform.rotation * Vector3.forward;
        Assert.Equal(Math.Sin(35 * Math.PI / 180), turned.x, 5);

        Enter(trigger, w);
        Frame(sound.gameObject);
        Frame(sound.gameObject);
        Assert.Equal(once, w.speed);
        Assert.Equal(1, sound.playCount);
        Enter(trigger, w);
        Frame(sound.gameObject);
        Assert.Equal(twice, w.speed);
        Assert.Equal(2, sound.playCount);
    }

    [Fact]
    public void SpikeStopsThePlayerAndReloadsTheLevelAfterOneAndThreeQuarterSeconds()
    {
        var spike = Add<spike>("spike");
        var w = Player(7);
        w.gain = 2;
        Application.loadedLevel = 3;
        // Update is sent directly below, so Time.time moves only where the test sets it. The
        // reload is expected between 11.7 and 11.75, that is 1.75 seconds after death at 10. It is
        // asked for by index, so levelAsked is the int 3.
        Time.time = 10;
        Time.deltaTime = 0.05f;
        Enter(spike, w);
        Assert.Equal(0, walk.willMove);
        Assert.Equal(0, w.speed);
        Assert.Equal(0, w.gain);
        Assert.Equal(1, w.audio.playCount);
        Assert.Contains(Frame(spike.gameObject), c => c.text == "you died! Touch anywhere to restart.");

        Time.time = 11.7f;
        spike.SendMessage("Update");
        Assert.Null(Application.levelAsked);
        Time.time = 11.75f;
        spike.SendMessage("Update");
        Assert.Equal(3, Application.levelAsked);
    }

    [Fact]
    public void AnyKeyReloadsTheDeadLevelAtOnce()
    {
        var spike = Add<spike>("spike");
        var w = Player(7);
        Input.anyKey = true;
        // Holding a key before any death must not ask for a level.
        Frame(spike.gameObject);
        Assert.Null(Application.levelAsked);

        Application.loadedLevel = 2;
        Enter(spike, w);
        Frame(spike.gameObject);
        Assert.Equal(2, Application.levelAsked);
        Assert.False(walk.stop);
        Assert.DoesNotContain(Frame(spike.gameObject), c => c.kind == "Label");
    }

    public static IEnumerable<object[]> Levels()
    {
        // 9 groups times 5 levels give 45 pairs, such as (3, 4) for lv3o4COMP.
        return from g in Enumerable.Range(1, 9) from l in Enumerable.Range(1, 5) select new object[] { g, l };
    }

    static Component Finish(int group, int level)
    {
        // A name with no matching type makes GetType return null, and AddComponent then throws.
        var type = typeof(menu).Assembly.GetType("lv" + group + "o" + level + "COMP");
        return new GameObject("finish").AddComponent(type);
    }

    [Theory]
    [MemberData(nameof(Levels))]
    public void FinishStoresBestAndClearAndReturnsToTheGroupList(int group, int level)
    {
        var finish = Finish(group, level);
        var w = Player(9);
        menu.mainmenu = true;
        // Update is sent once before the entry with 42.5 seconds on the level clock, and that
        // value is expected as the stored best. Speed 9 is expected back at 5.
        Time.timeSinceLevelLoad = 42.5f;
        finish.SendMessage("Update");
        Enter(finish, w);

        var key = "lv" + group + "o" + level;
        Assert.Equal(42.5f, PlayerPrefs.GetFloat(key + "best"));
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal(5, w.speed);
        Assert.Equal("Introduction", Application.levelAsked);
        Assert.False(menu.mainmenu);
        Assert.True((bool)typeof(menu).GetField("level" + group + "select").GetValue(null));
        // Empty check-ins are not counted. Only level 5 of groups 1 to 4 is expected to post a
        // message.
        Assert.Equal(level == 5 && group <= 4 ? 1 : 0, HeyzapLib.checkins.Count(m => m.Length > 0));
    }

    [Fact]
    public void LaterRunReplacesTheBestOnlyWhenFaster()
    {
        var finish = Finish(2, 3);
        var w = Player(5);
        PlayerPrefs.SetInt("lv2o3", 1);
        PlayerPrefs.SetFloat("lv2o3best", 30);
        // With a best of 30 stored, 35 must leave it alone and 25 must replace it.
        Time.timeSinceLevelLoad = 35;
        finish.SendMessage("Update");
        Enter(finish, w);
        Assert.Equal(30, PlayerPrefs.GetFloat("lv2o3best"));

        Time.timeSinceLevelLoad = 25;
        finish.SendMessage("Update");
        Enter(finish, w);
        Assert.Equal(25, PlayerPrefs.GetFloat("lv2o3best"));
    }

    [Fact]
    public void GroupCheckInPostsOnTheFirstClearOnly()
    {
        var finish = Finish(4, 5);
        var w = Player(5);
        Enter(finish, w);
        // The second clear must not post again.
        Enter(finish, w);
        Assert.Equal(new[] { "I just completed all Hard levels!" }, HeyzapLib.checkins);
    }

    [Theory]
    [InlineData("lv7o3"), InlineData("lv7o4"), InlineData("lv7o5")]
    [InlineData("lv8o1"), InlineData("lv8o2"), InlineData("lv8o3"), InlineData("lv8o4"), InlineData("lv8o5")]
    [InlineData("lv9o1"), InlineData("lv9o2"), InlineData("lv9o3"), InlineData("lv9o4"), InlineData("lv9o5")]
    public void BestTimeShowsHundredthsCutAndTheLevelName(string key)
    {
        var best = new GameObject("best").AddComponent(typeof(menu).Assembly.GetType(key + "BEST"));
        Assert.Equal("best: 0", Frame(best.gameObject)[0].text);

        // 12.349 is expected to show as 12.34, cut rather than rounded. key[2] and key[4] are the
        // digits, so "lv7o3" gives "level 7-3" at y = 768 - 30 = 738.
        PlayerPrefs.SetFloat(key + "best", 12.349f);
        var calls = Frame(best.gameObject);
        Assert.Equal("best: 12.34", calls[0].text);
        Assert.Equal("level " + key[2] + "-" + key[4], calls[1].text);
        Assert.Equal(Screen.height - 30, calls[1].rect.y);
    }

    [Fact]
    public void EscapeGoesBackToTheIntroductionOrTheLevelSelect()
    {
        var o = new GameObject("level");
        o.AddComponent<backtoINTRO>();
        Frame(o);
        Assert.Null(Application.levelAsked);
        Input.keys.Add(KeyCode.Escape);
        Frame(o);
        Assert.Equal("Introduction", Application.levelAsked);

        // Escape is still held from above, so this object's first frame is expected to ask at
        // once.
        Frame(Add<backtoLVLSELECT>("level").gameObject);
        Assert.Equal("LevelSelect", Application.levelAsked);
    }

    [Fact]
    public void EnteringTheEraseTriggerDeletesAllProgress()
    {
        PlayerPrefs.SetInt("lv1o1", 1);
        PlayerPrefs.SetFloat("lv1o1best", 12);
        Enter(Add<deleteplayerprefs>("erase"), Player(5));
        // Both keys read 0 after the erase, the value given for a key that is not stored.
        Assert.Equal(0, PlayerPrefs.GetInt("lv1o1"));
        Assert.Equal(0, PlayerPrefs.GetFloat("lv1o1best"));
    }
}
