/*
 * Drives the main-menu scene with host commands (taps, clicks, keys and waits) and checks the GUI
 * calls recorded in Player.Drawings, the captured console lines and PlayerPrefs. Buttons are
 * identified by style name and clicked at the centre of the rect drawn in the latest frame, so
 * Press only works on a button visible in that frame. ToMenu taps past the splash screen and waits
 * for the buttons to slide in. MenuShown confirms that all six main-menu buttons are drawn again
 * after a dialog or screen closes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
    /// <summary>
    /// Styles of the main-menu buttons as the tests use them: play, settings, more apps, help,
    /// leaderboard and achievements.
    /// </summary>
    static readonly string[] MenuButtons = { "1", "2", "3", "4", "16", "17" };

    /// <summary>
    /// The base loads no level for 0, so the menu scene started by Levels.Start is what runs.
    /// </summary>
    public MenuTests() : base(0)
    {
    }

    /// <summary>Clicks the middle of the button of that style, as drawn in the last frame, and runs one frame more.</summary>
    static void Press(string style) => Click(Drawn("Button", style).Rect);

    /// <summary>
    /// Invariant formatting keeps a dot as the decimal point in any culture; for example, a rect at
    /// x 487 with width 306 is clicked at x 640. The 0.02 wait lets the click be handled and a new
    /// frame drawn.
    /// </summary>
    static void Click(Rect r) => Run(System.FormattableString.Invariant($"click {r.x + r.width / 2} {r.y + r.height / 2}"), "wait 0.02");

    static void ToMenu() => Run("tap", "wait 3");

    /// <summary>
    /// Drawn returns null when no matching call was recorded in the last frame.
    /// </summary>
    static bool MenuShown() => MenuButtons.All(style => Drawn("Button", style) != null);

    [Fact]
    public void StartUpLogsTheMenuTurnsSoundOnAndRecordsTheAdLoadTwoSecondsLater()
    {
        // Time scale is zeroed first to show that start-up puts it back to 1.
        Time.timeScale = 0f;
        // Waits of 1.9 and then 0.2 seconds bracket the two-second delay before Load becomes 1.
        Run("wait 1.9");
        Assert.Contains("[analytics] session started", Printed);
        Assert.Contains("[analytics] screen \"Main Menu\"", Printed);
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0, PlayerPrefs.GetInt("Load"));
        Run("wait 0.2");
        Assert.Equal(1, PlayerPrefs.GetInt("Load"));
    }

    [Fact]
    public void StoredSoundOffSurvivesStartUpAndSilencesShutterAndClicks()
    {
        // Set before the tap, so start-up must keep the stored "False"; neither the shutter nor
        // the help button's click may then print any sound.
        PlayerPrefs.SetString("Sound Status", "False");
        ToMenu();
        Press("4");
        Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
        Assert.DoesNotContain("[sound]", Printed);
    }

    [Fact]
    public void SplashFillsTheScreenUntilATapThenTheButtonsSlideInAndSettle()
    {
        Run("wait 0.1");
        // Screen size is 1280 by 720, and both splash textures cover it exactly.
        var full = new Rect(0f, 0f, 1280f, 720f);
        Assert.Equal(full, Drawn("DrawTexture", "SplashBg").Rect);
        Assert.Equal(full, Drawn("DrawTexture", "TapToStartBg").Rect);
        Assert.NotNull(Drawn("Box", "11"));
        Assert.DoesNotContain(Player.Drawings, d => d.Call == "Button");
        Run("tap");
        Assert.Contains("[sound] Shutter_sound one-shot on Main Menu at scale 40", Printed);
        Run("wait 0.9");
        // 0.9 seconds after the tap, button 1 is still off the left edge and button 3 off the
        // right edge; 2.5 seconds later all four have settled near x 487.
        Assert.Equal(-90f, Drawn("Button", "1").Rect.x);
        Assert.Equal(1280f, Drawn("Button", "3").Rect.x);
        Run("wait 2.5");
        Assert.Equal(new[] { 487f, 487f, 486f, 486f }, new[] { "1", "2", "3", "4" }.Select(style => Drawn("Button", style).Rect.x));
    }

    [Fact]
    public void PlayStartsTheLargeIndicatorLoadsLevelOneAndClicks()
    {
        ToMenu();
        Press("1");
        Assert.Equal(1, Application.loadedLevel);
        // Checks a contiguous run: indicator style, indicator start, level load and then the click
        // sound, in that order.
        Assert.Contains("[indicator] style Large\n[indicator] started\n[level] loading 1\n[sound] btn_click one-shot on Main Menu at scale 20", Printed);
        Assert.NotNull(Levels.Find("Soldier"));
    }

    [Fact]
    public void LeaderboardAndAchievementsSetTheirFlagsAndLogTheirEvents()
    {
        ToMenu();
        Press("16");
        Press("17");
        Assert.Equal(1, PlayerPrefs.GetInt("leaderboard_int"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement_int"));
        Assert.Contains("\"Main Menu\" / \"LeaderBoard Button\" / 1", Printed);
        Assert.Contains("\"Main Menu\" / \"Achievement Button\" / 1", Printed);
    }

    [Fact]
    public void MoreAppsOpensTheStorePageClicksAndLogsItsEvent()
    {
        ToMenu();
        Press("3");
        Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example+Games+Studio", Printed);
        Assert.Contains("[sound] btn_click", Printed);
        Assert.Contains("\"MoreApps Button\"", Printed);
    }

    [Fact]
    public void SettingsFlipMusicAndSoundAndCloseBackToTheMenu()
    {
        ToMenu();
        Press("2");
        Assert.NotNull(Drawn("Box", "5"));
        // Settings replaces the menu, so none of its six buttons is drawn.
        Assert.DoesNotContain(Player.Drawings, d => MenuButtons.Contains(d.What));
        var musicOff = Levels.Find("Music Off");
        // Style 6 turns music on and hides Music Off, 7 turns it off and shows it, and 8 and 9 do
        // the same for Sound Status.
        Press("6");
        Assert.Equal("True", PlayerPrefs.GetString("Music On"));
        Assert.False(musicOff.activeSelf);
        Press("7");
        Assert.Equal("False", PlayerPrefs.GetString("Music On"));
        Assert.True(musicOff.activeSelf);
        Press("6");
        Assert.False(musicOff.activeSelf);
        Press("8");
        Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
        Press("9");
        Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
        Press("10");
        Assert.True(MenuShown());
    }

    [Fact]
    public void OpenSettingsKeepClicksOffTheMenuButtons()
    {
        ToMenu();
        // The more-apps rect is read while the menu is up and then clicked with settings open; no
        // url line means the hidden button ignored the click.
        var moreApps = Drawn("Button", "3").Rect;
        Press("2");
        Click(moreApps);
        Assert.DoesNotContain("[url]", Printed);
    }

    [Fact]
    public void HelpFillsTheScreenAndHidesTheMenuUntilTheNextKey()
    {
        ToMenu();
        Press("4");
        Assert.Equal(new Rect(0f, 0f, 1280f, 720f), Drawn("DrawTexture", "helpText").Rect);
        Assert.DoesNotContain(Player.Drawings, d => d.Call == "Button");
        // Any key, here Escape, closes help, and it does not also open the quit dialog.
        Run("key Escape", "wait 0.02");
        Assert.Null(Drawn("DrawTexture", "helpText"));
        Assert.Null(Drawn("Box", "13"));
        Assert.True(MenuShown());
    }

    [Fact]
    public void EscapeOpensOnlyTheQuitDialogAndExitQuits()
    {
        ToMenu();
        Run("key Escape", "wait 0.02");
        // Exactly three calls are drawn in that frame, so the menu buttons are hidden behind the
        // dialog.
        Assert.Equal(new[] { "Box 13", "Button 14", "Button 15" }, Player.Drawings.Select(d => d.Call + " " + d.What));
        Press("14");
        Assert.Contains("\"Exit Button\"", Printed);
        Assert.Contains("[quit]", Printed);
        Assert.True(Player.QuitCalled);
    }

    [Fact]
    public void TheQuitDialogsOtherButtonReturnsToTheMenu()
    {
        ToMenu();
        Run("key Escape", "wait 0.02");
        Press("15");
        Assert.True(MenuShown());
        Assert.DoesNotContain("[quit]", Printed);
    }
}
