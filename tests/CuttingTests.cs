/*
 * Drives each cutting scene from the design choice to the pressing scene with Play's command
 * blocks. Play.Machine(n) clicks the machine's On button n times with 6.1 s for each run,
 * Play.Cutter taps the edge cutter four times, and Play.Scissors makes three scissor cuts. Each
 * case then checks the "show" lines for the moved or revealed pieces, and the final scene and ad
 * lines.
 */
using Xunit;

public class CuttingTests
{
    [Fact]
    public void ShirtIsSketchedTrimmedAndCutThenPressed()
    {
        // Design 5 is expected as sprite index 4 (shirtinner[4]). The shirt takes 12 machine runs,
        // the coat 11 and the pants 9, the same counts the machine test uses.
        string printed = Play.Run(Play.ToCutting("shirt", 5), "wait 3", "click sketch_sheet sketch", "show shirt_sheet",
            Play.Machine(12), "wait 5", "show hand_cutter", Play.Cutter, "show shirt1left", "show shirt1 right.", "show shirt1",
            "show hand_sesior", Play.Scissors, "show shirt1right arm", "show cut_shirt1", "show end_p", "wait 7");

        // The cutting scene's banner is expected straight after its scene line, before any ad from
        // later steps.
        Assert.Contains("scene: shirt_cutting\nad: banner BannerBottom\n", printed);
        Assert.Contains("SpriteRenderer sprite=none alpha=1.000 enabled=True", Play.Shown(printed, "shirt_sheet")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "hand_cutter")[0]);
        // Each trimmed edge piece is expected at the same point, (8.81, -1.25), as in the coat
        // test.
        Assert.Contains("position=(8.81, -1.25, 0.00)", Play.Shown(printed, "shirt1left")[0]);
        Assert.Contains("position=(8.81, -1.25, 0.00)", Play.Shown(printed, "shirt1 right.")[0]);
        // The whole piece must be hidden once cut, while its sprite still shows the chosen design.
        Assert.Contains("sprite=shirtinner[4] alpha=1.000 enabled=False", Play.Shown(printed, "shirt1")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "hand_sesior")[0]);
        Assert.Contains("position=(-0.53, -1.64, 0.00)", Play.Shown(printed, "shirt1right arm")[0]);
        Assert.Contains("position=(0.49, -1.85, 0.00)", Play.Shown(printed, "cut_shirt1")[0]);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "end_p")[0]);
        Assert.EndsWith("scene: pressing_scene\nad: interstitial\nad: banner TopLeft\n", printed);
    }

    [Fact]
    public void ShirtScissorsButtonShowsTheCutPieces()
    {
        // The scissors button is clicked at once, with no sketch, machine or cutter steps, and the
        // cut pieces must still appear.
        string printed = Play.Run(Play.ToCutting("shirt", 1), "click sessior sessior", "wait 1", "show cut_shirt1", "show shirt1 colar",
            "show shirt1-left-arm", "show shirt1right arm", "show shirt1", "wait 1", "show sisior");

        foreach (string piece in new[] { "cut_shirt1", "shirt1 colar", "shirt1-left-arm", "shirt1right arm" })
            Assert.Contains("enabled=True", Play.Shown(printed, piece)[0]);
        Assert.Contains("enabled=False", Play.Shown(printed, "shirt1")[0]);
        Assert.Contains("position=(-0.34, -1.46, 0.00)", Play.Shown(printed, "sisior")[0]);
        // No line starting with "error:" may be printed during the run.
        Assert.DoesNotContain("error:", printed);
    }

    [Fact]
    public void CoatIsSketchedTrimmedAndCutThenPressed()
    {
        // The coat has no shirt_sheet check and waits 3 s after its 11 machine runs, where the
        // shirt waits 5 s.
        string printed = Play.Run(Play.ToCutting("coat", 2), "wait 3", "click sketch_sheet sketch", Play.Machine(11), "wait 3",
            Play.Cutter, "show l", "show l bottom", "show r bottam", "show r", "show coat1.", "show coat7colar", Play.Scissors,
            "show coat7-left-arm", "show coat7--right-arm", "show coat7colar", "wait 7");

        Assert.Contains("scene: coat_cutting\nad: banner BOTTOM\n", printed);
        foreach (string edge in new[] { "l", "l bottom", "r bottam", "r" })
            Assert.Contains("position=(8.81, -1.25, 0.00)", Play.Shown(printed, edge)[0]);
        Assert.Contains("sprite=coatinner[1] alpha=1.000 enabled=False", Play.Shown(printed, "coat1.")[0]);
        // coat7colar is shown twice: the first line checks the sprite for design 2, and the
        // second, after the scissors, checks its position.
        Assert.Contains("sprite=coat_colar[1] ", Play.Shown(printed, "coat7colar")[0]);
        Assert.Contains("position=(-1.10, -1.83, 0.00)", Play.Shown(printed, "coat7-left-arm")[0]);
        Assert.Contains("position=(1.79, -1.69, 0.00)", Play.Shown(printed, "coat7--right-arm")[0]);
        Assert.Contains("position=(0.50, -0.64, 0.00)", Play.Shown(printed, "coat7colar")[1]);
        Assert.EndsWith("scene: pressing_scene\nad: interstitial\nad: banner TopLeft\n", printed);
    }

    [Fact]
    public void PantsAreSketchedAndMarkedThenPressed()
    {
        // The pants have no cutter or scissors steps. After 9 machine runs and 2.1 s, the outer
        // piece and the sketch are both expected at (8.04, 1.40).
        string printed = Play.Run(Play.ToCutting("pent", 7), "show pent1_inner", "wait 3", "click sketch_sheet sketch", "show pentsketch",
            Play.Machine(9), "wait 2.1", "show pent1_outer", "show pentsketch", "show end_p", "wait 7");

        Assert.Contains("sprite=pentinner[6] ", Play.Shown(printed, "pent1_inner")[0]);
        Assert.Contains("enabled=True", Play.Shown(printed, "pentsketch")[0]);
        Assert.Contains("position=(8.04, 1.40, 0.00)", Play.Shown(printed, "pent1_outer")[0]);
        Assert.Contains("position=(8.04, 1.40, 0.00)", Play.Shown(printed, "pentsketch")[1]);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "end_p")[0]);
        // Unlike the shirt and coat, the pants ending expects an extra interstitial before the
        // pressing scene line.
        Assert.EndsWith("ad: interstitial\nscene: pressing_scene\nad: interstitial\nad: banner TopLeft\n", printed);
    }

    [Theory]
    [InlineData("shirt", 12)]
    [InlineData("coat", 11)]
    [InlineData("pent", 9)]
    public void MachineRefusesOnWhileRunningAndEndsExactlyAtTheLastRun(string garment, int runs)
    {
        // Play.Machine(runs - 1) leaves one run to go. The first "show On" must find the button
        // active. The second click, 5.9 s into the last run, must be refused. By 0.2 s later (6.1
        // s in) the On object must be inactive.
        string printed = Play.Run(Play.ToCutting(garment, 1), "wait 3", "click sketch_sheet sketch", Play.Machine(runs - 1), "show On",
            "click On On_Machine", "wait 5.9", "click On On_Machine", "wait 0.2", "show On");

        Assert.Contains("active=True", Play.Shown(printed, "On")[0]);
        Assert.Contains("refused: On's Button is disabled", printed);
        Assert.Contains("active=False", Play.Shown(printed, "On")[1]);
    }

    [Theory]
    [InlineData("shirt")]
    [InlineData("coat")]
    public void CutterTapBeforeRemoveRoughEdgesDoesNothing(string garment)
    {
        // Without a remove_rough_edges click first, a cutter tap must leave the cutter at the
        // origin and the sketching particles not playing.
        string printed = Play.Run(Play.ToCutting(garment, 1), "click edges_cutter cutter_move", "wait 4", "show edges_cutter", "show machine sketching");

        Assert.Contains("position=(0.00, 0.00, 0.00)", Play.Shown(printed, "edges_cutter")[0]);
        Assert.DoesNotContain("playing=True", Play.Shown(printed, "machine sketching")[0]);
    }
}
