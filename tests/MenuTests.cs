using Xunit;

public class MenuTests
{
    [Fact]
    public void PlayShowsTheLoadingThenLoadsTheGarmentChoice()
    {
        string printed = Play.Run("click PlayButton PlayButton", "wait 0.4", "show loading", "wait 0.2", "show loading", "wait 4");

        Assert.Contains("scene: mainmenu\nad: banner TopBanner\n", printed);
        Assert.Contains("loading: active=False", printed);
        Assert.Contains("loading: active=True", printed);
        Assert.EndsWith("scene: selection_scene\nad: banner BannerBottom\n", printed);
    }
}
