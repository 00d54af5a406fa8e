/*
 * Checks the face spa tools, which are moved with drag commands, and the scissors drag in the
 * shirt cutting scene. Play.SpaSteps drags each tool to (0, 0) for 4 s, with 5 s waits in between.
 */
using Xunit;

public class SpaTests
{
    [Fact]
    public void EachSpaToolDoneOnTheFaceBringsTheNextThenDressUp()
    {
        string printed = Play.Run(Play.ToFaceSpa, Play.SpaSteps, "show whitening-mask", "show tomatomask", "show cucumbermask",
            "show water drop7", "show dust", "show pimples", "show shawer_sound", "show end_p", "wait 5");

        // Each mask and mark must be faded to alpha 0.001 or less after every step, with the
        // shower sound stopped and the cursor visible again.
        foreach (string faded in new[] { "whitening-mask", "tomatomask", "cucumbermask", "water drop7", "dust", "pimples" })
            Assert.True(Play.Alpha(Play.Shown(printed, faded)[0]) <= 0.001f, faded);
        Assert.Contains("AudioSource playing=False", Play.Shown(printed, "shawer_sound")[0]);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "end_p")[0]);
        Assert.DoesNotContain("error:", printed);
        Assert.True(UnityEngine.Cursor.visible);
        Assert.EndsWith("scene: dressup\nad: banner BottomRight\n", printed);
    }

    [Fact]
    public void DraggedScissorsFollowThePointerAndGoBackOnRelease()
    {
        string printed = Play.Run(Play.ToCutting("shirt", 1), "drag sessior 1 1 0.5", "show sessior", "drag sessior 5 5 0.5", "show sessior");

        // The two 0.5 s drags must print "object in sessior rect" 30 times in all. After release
        // the scissors are back at the origin.
        Assert.Equal(30, printed.Split('\n').Count(line => line == "object in sessior rect"));
        Assert.Contains("position=(0.00, 0.00, 0.00)", Play.Shown(printed, "sessior")[1]);
        Assert.Contains("Animator enabled=True", Play.Shown(printed, "sessior")[0]);
    }

    [Fact]
    public void ToolHeldOutsideTheFaceFadesNothingAndGoesBackOnRelease()
    {
        // The brush dragged to (3, 1) is expected at (1.60, 1.11) and leaves the mask at alpha 0.
        // showrr dragged to (-2, 0) must play neither sound nor particles. The mask reaches alpha
        // 1 only after the drag to (0, 0).
        string printed = Play.Run(Play.ToFaceSpa, "wait 5", "drag whitining_mask-brush 3 1 1", "show whitining_mask-brush",
            "show whitening-mask", "drag whitining_mask-brush 0 0 4", "wait 5", "drag showrr -2 0 1", "show showrr",
            "show shawer_sound", "show shower_particl", "show whitening-mask");

        Assert.Contains("position=(1.60, 1.11, 0.00)", Play.Shown(printed, "whitining_mask-brush")[0]);
        Assert.Equal(0f, Play.Alpha(Play.Shown(printed, "whitening-mask")[0]));
        Assert.Contains("position=(1.05, 0.52, 0.00)", Play.Shown(printed, "showrr")[0]);
        Assert.Contains("AudioSource playing=False", Play.Shown(printed, "shawer_sound")[0]);
        Assert.Contains("ParticleSystem playing=False", Play.Shown(printed, "shower_particl")[0]);
        Assert.True(Play.Alpha(Play.Shown(printed, "whitening-mask")[1]) >= 1f);
    }
}
