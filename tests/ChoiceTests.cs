/*
 * Checks the garment and design choice screens through Play.Run, which feeds the typed commands to
 * the program and returns all it printed. Each case asserts on the scene and ad lines, or on the
 * "show" lines that Play.Shown picks out for one object.
 */
using Xunit;

public class ChoiceTests
{
    [Theory]
    [InlineData("shirt", "ad: interstitial\nscene: shirt_scene\nad: interstitial\nad: banner bottom\n")]
    [InlineData("coat", "ad: interstitial\nscene: coat_scene\nad: banner BottomRight\n")]
    [InlineData("pent", "ad: interstitial\nscene: pent_scene\nad: interstitial\nad: banner BottomBanner\n")]
    public void GarmentChoiceLoadsItsDesignScene(string garment, string ending)
    {
        // The loading object is shown 0.4 s after the garment click and is expected to be inactive
        // then. The other 4.6 s make up the 5 s that the expected ending needs.
        string printed = Play.Run(Play.ToSelection, "click " + garment + " " + garment, "wait 0.4", "show loading", "wait 4.6");

        Assert.Contains("active=False", Play.Shown(printed, "loading")[0]);
        Assert.EndsWith(ending, printed);
    }

    [Theory]
    [InlineData("shirt", 3, "scene: shirt_cutting", "shirt1.", "shirtouter[2]")]
    [InlineData("coat", 6, "scene: coat_cutting", "coat1", "coatouter[5]")]
    [InlineData("pent", 8, "scene: pent_cutting", "pent1_outer", "pentouter[7]")]
    public void DesignChoiceIsKeptForTheCuttingScene(string garment, int design, string scene, string piece, string sprite)
    {
        // Play.ToCutting makes the Play, garment and design clicks in turn, with a 5 s wait after
        // each.
        string printed = Play.Run(Play.ToCutting(garment, design), "show " + piece);

        Assert.Contains(scene, printed);
        // The trailing space stops a longer sprite name from matching. The expected index is one
        // less than the design number, so design 3 gives shirtouter[2].
        Assert.Contains("sprite=" + sprite + " ", Play.Shown(printed, piece)[0]);
    }

    [Theory]
    [InlineData("shirt", "shirt1.", "shirtouter[1]")]
    [InlineData("coat", "coat1", "coatouter[1]")]
    [InlineData("pent", "pent1_outer", "pentouter[1]")]
    public void DesignNumberOutsideOneToEightKeepsThePreviousChoice(string garment, string piece, string sprite)
    {
        // Design 2 is picked first, then 9 and 0. Those two must be ignored, so the piece keeps
        // index 1.
        string printed = Play.Run(Play.ToDesigns(garment), "click design " + garment + " 2", "click design " + garment + " 9",
            "click design " + garment + " 0", "wait 5", "show " + piece);

        Assert.Contains("sprite=" + sprite + " ", Play.Shown(printed, piece)[0]);
    }

    [Fact]
    public void StaleLoadFlagIsClearedWhenASceneStarts()
    {
        // The loading bar raises "load" again in the frame that leaves the scene.
        string printed = Play.Run(Play.ToDesigns("shirt"), "wait 5");

        // The extra 5 s with no design click must not load another scene, so the text still ends
        // with the design scene's lines.
        Assert.EndsWith("scene: shirt_scene\nad: interstitial\nad: banner bottom\n", printed);
    }
}
