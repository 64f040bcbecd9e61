/*
 * Drives the menu and heyzBUTTON components on one object through the EngineTest helpers, checking
 * which labels each screen draws and what clicking them does. Screens are picked by static flags
 * on menu (mainmenu, levelselect, level1select and so on), which tests set directly to start on a
 * given screen. Which groups and levels appear depends on PlayerPrefs integer keys such as lv1o5.
 * Each check reads a fresh frame, so a key stored between frames shows up on the next one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    /// <summary>
    /// Gives each component a named texture so its drawing can be picked out by the text "instl" or
    /// "hzt".
    /// </summary>
    static GameObject Introduction()
    {
        var o = new GameObject("Introduction");
        o.AddComponent<menu>().instl = new Texture { name = "instl" };
        o.AddComponent<heyzBUTTON>().hzt = new Texture { name = "hzt" };
        return o;
    }

    [Fact]
    public void MainMenuOpensHelpQuitsAndPlays()
    {
        var o = Introduction();
        var calls = Frame(o);
        // The main menu draws four labels and then the hzt texture; the fourth label is the red
        // one.
        Assert.Equal(new[] { "play", "help", "quit", "new levels every monday", "hzt" }, calls.Select(c => c.text));
        Assert.Equal(Color.red, calls[3].color);

        Click(o, "help");
        Assert.Equal(new[] { "instl", "back" }, Texts(o));
        // The help screen's first call draws a texture rather than a button.
        Assert.Equal("DrawTexture", Frame(o)[0].kind);
        Click(o, "back");
        Assert.Contains("play", Texts(o));

        Click(o, "quit");
        Assert.True(Application.quitAsked);
        Click(o, "play");
        // With no keys stored, only the first difficulty group is open and the other three read
        // "locked".
        Assert.Equal(new[] { "back", "Very Easy", "locked", "locked", "locked" }, Texts(o));
    }

    [Fact]
    public void DifficultyScreenOpensEachClearedGroup()
    {
        var o = Introduction();
        menu.mainmenu = false;
        menu.levelselect = true;
        Click(o, "Very Easy");
        Assert.Equal(new[] { "back", "level 1-1" }, Texts(o));

        // Storing lv1o5, lv2o5 and lv3o5 opens Easy, Normal and hard, each showing only its first
        // level.
        PlayerPrefs.SetInt("lv1o5", 1);
        PlayerPrefs.SetInt("lv2o5", 1);
        PlayerPrefs.SetInt("lv3o5", 1);
        var groups = new[] { ("Easy", "level 2-1"), ("Normal", "level 3-1"), ("hard", "level 4-1") };
        foreach (var (button, first) in groups)
        {
            Click(o, "back");
            Click(o, button);
            Assert.Equal(new[] { "back", first }, Texts(o));
        }
        // The first back returns to the difficulty screen and the second to the main menu.
        Click(o, "back");
        Click(o, "back");
        Assert.Contains("play", Texts(o));
    }

    [Fact]
    public void LockedGroupStaysShutUntilTheGroupBeforeIsStored()
    {
        var o = Introduction();
        menu.mainmenu = false;
        menu.levelselect = true;
        var screen = Texts(o);
        // ToList takes the locked rects before any click, and the screen must stay the same after
        // each click.
        foreach (var locked in Frame(o).Where(c => c.text == "locked").ToList())
        {
            ClickAt(o, locked.rect);
            Assert.Equal(screen, Texts(o));
        }

        PlayerPrefs.SetInt("lv1o5", 1);
        Assert.Equal(new[] { "back", "Very Easy", "Easy", "locked", "locked" }, Texts(o));
    }

    [Fact]
    public void LevelListsShowEachLevelAfterTheOneBeforeAndLoadIt()
    {
        var o = Introduction();
        menu.mainmenu = false;
        menu.level1select = true;
        Click(o, "level 1-1");
        Assert.Equal("lv1o1", Application.levelAsked);

        // Each level appears once the key of the level before it is stored, so level 1-5 needs
        // lv1o4.
        for (var level = 1; level <= 4; level++)
        {
            PlayerPrefs.SetInt("lv1o" + level, 1);
        }
        Assert.Equal(new[] { "back", "level 1-1", "level 1-2", "level 1-3", "level 1-4", "level 1-5" }, Texts(o));
        Click(o, "level 1-5");
        Assert.Equal("lv1o5", Application.levelAsked);

        menu.level1select = false;
        menu.level4select = true;
        PlayerPrefs.SetInt("lv4o1", 1);
        PlayerPrefs.SetInt("lv4o2", 1);
        // Group 4 ends with a "soon" entry here. levelAsked is cleared first so a load left over
        // from an earlier click cannot pass the null check.
        Assert.Equal(new[] { "back", "level 4-1", "level 4-2", "soon" }, Texts(o));
        Application.levelAsked = null;
        Click(o, "soon");
        Assert.Null(Application.levelAsked);
        PlayerPrefs.SetInt("lv4o3", 1);
        Click(o, "level 4-4");
        Assert.Equal("lv4o4", Application.levelAsked);

        Click(o, "back");
        Assert.Contains("Very Easy", Texts(o));
    }

    [Fact]
    public void LockedLevelIsNeitherDrawnNorClickable()
    {
        var o = Introduction();
        menu.mainmenu = false;
        menu.level2select = true;
        PlayerPrefs.SetInt("lv2o1", 1);
        // The rect is read while lv2o1 makes level 2-2 visible; DeleteAll then hides it before the
        // click lands on that spot.
        var slot = Frame(o).Single(c => c.text == "level 2-2").rect;

        PlayerPrefs.DeleteAll();
        ClickAt(o, slot);
        Assert.Null(Application.levelAsked);
        Assert.Equal(new[] { "back", "level 2-1" }, Texts(o));
    }

    [Fact]
    public void HeyzapButtonPostsACheckInOnlyFromTheMainMenu()
    {
        var o = Introduction();
        Click(o, "hzt");
        // A click on hzt from the main menu adds one check-in with an empty string.
        Assert.Equal(new[] { "" }, HeyzapLib.checkins);

        Click(o, "play");
        // Off the main menu the hzt texture isn't drawn at all.
        Assert.DoesNotContain("hzt", Texts(o));
    }
}
