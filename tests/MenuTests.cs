/*
 * Checks the main menu: the Play button and its loading object, the store buttons, the exit dialog
 * opened with Escape, and the music carrying into the next scene. These runs start at the menu, so
 * no Play path comes before the commands.
 */
using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayShowsTheLoadingThenLoadsTheGarmentChoice()
    {
        // The loading object is inactive at 0.4 s and active at 0.6 s, and the click sound plays.
        // 4 s more must reach the selection scene.
        string printed = Play.Run("click PlayButton PlayButton", "wait 0.4", "show loading", "wait 0.2", "show loading", "show Clik_1", "wait 4");

        Assert.StartsWith("scene: mainmenu\nad: banner TopBanner\n", printed);
        Assert.Contains("active=False", Play.Shown(printed, "loading")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "loading")[1]);
        Assert.Contains("AudioSource playing=True", Play.Shown(printed, "Clik_1")[0]);
        Assert.EndsWith("scene: selection_scene\nad: banner BannerBottom\n", printed);
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheirStorePages()
    {
        string printed = Play.Run("click rateUs RateUs", "click MoreGames MoreGames", "show Clik_1");

        // Only links with the given prefix are kept. The first link must begin with the second but
        // not equal it.
        string[] urls = printed.Split('\n').Where(line => line.StartsWith("url: http://itunes.com/apps/")).ToArray();
        Assert.Equal(2, urls.Length);
        Assert.StartsWith(urls[1], urls[0]);
        Assert.NotEqual(urls[1], urls[0]);
        Assert.Contains("AudioSource playing=True", Play.Shown(printed, "Clik_1")[0]);
    }

    [Fact]
    public void EscapeOpensTheExitDialogWhichLocksTheMenuUntilCancelled()
    {
        // While the dialog is open, the three menu buttons are refused. exit_btns 1 and 4 each
        // print a word and a link, and 3 prints "nthng" and closes the dialog, after which
        // MoreGames works again. Escape then exit_btns 2 must end the text with "no" and "quit".
        string printed = Play.Run("key Escape", "click PlayButton PlayButton", "click rateUs RateUs", "click MoreGames MoreGames",
            "click exit exit_btns 1", "click exit exit_btns 4", "click exit exit_btns 3", "show exit", "click MoreGames MoreGames",
            "key Escape", "click exit exit_btns 2", "show exit");

        Assert.Contains("refused: PlayButton's Button is disabled\nrefused: rateUs's Button is disabled\n"
            + "refused: MoreGames's Button is disabled\nrate\nurl: https://play.google.com/store/apps/details?id=com.example.tailor\n"
            + "more\nurl: https://play.google.com/store/apps/developer?id=examplestudio\nnthng\n", printed);
        Assert.Contains("active=False", Play.Shown(printed, "exit")[0]);
        Assert.Contains("url: http://itunes.com/apps/", printed.Split("nthng")[1]);
        Assert.EndsWith("no\nquit\n", printed);
    }

    [Fact]
    public void ExitButtonWithAnotherNumberDoesNothing()
    {
        // Button number 5 must leave the dialog open, so the Play button is still refused and no
        // link is printed.
        string printed = Play.Run("key Escape", "click exit exit_btns 5", "show exit", "click PlayButton PlayButton");

        Assert.Contains("active=True", Play.Shown(printed, "exit")[0]);
        Assert.EndsWith("refused: PlayButton's Button is disabled\n", printed);
        Assert.DoesNotContain("url:", printed);
    }

    [Fact]
    public void BackgroundMusicPlaysOnInTheNextScene()
    {
        // The music object is shown only after the scene change, in the selection scene.
        string printed = Play.Run(Play.ToSelection, "show tailor bg");

        Assert.Contains("scene: selection_scene", printed);
        Assert.Contains("AudioSource playing=True", Play.Shown(printed, "tailor bg")[0]);
    }
}
