/*
 * Checks the pressing scene, reached by Play.ToPressing with pants design 4, where the pants are
 * sprayed and steamed. It also checks the stitching scene, reached by Play.ToStitching, where the
 * pants are sewn with a chosen thread before the face spa scene.
 */
using Xunit;

public class PressingTests
{
    [Fact]
    public void GarmentIsSprayedAndPressedThenStitched()
    {
        // The water icon is inactive at first and active after 1.5 s. Play.Alpha reads
        // water-drops2's alpha, which starts below 0.01 and must lie between 0.1 and 0.9 after 2 s
        // of spraying.
        string printed = Play.Run(Play.ToPressing, "show pant1", "show pent_waves", "show water_machine_icon_button", "wait 1.5",
            "show water_machine_icon_button", "click water_machine_icon_button water_machine",
            "click water_machine_on_button water_machine_button", "show water-drops2", "wait 2", "show water-drops2",
            "show shower_particl", "wait 9", "show steamer_machine_icon_button", "click steamer_machine_icon_button steamer_machine",
            "click steamer_machine_on_button steamer_machine_start", "wait 9", "show pent_waves", "show water-drops1", "show Steam",
            "show steamer_up", "wait 14");

        // Both pant1 here and pent1 in the stitching scene show index 3, matching the chosen
        // design 4.
        Assert.Contains("sprite=pent_cut_pieces[3] alpha=1.000 enabled=True", Play.Shown(printed, "pant1")[0]);
        Assert.Contains("enabled=True", Play.Shown(printed, "pent_waves")[0]);
        Assert.Contains("active=False", Play.Shown(printed, "water_machine_icon_button")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "water_machine_icon_button")[1]);
        Assert.True(Play.Alpha(Play.Shown(printed, "water-drops2")[0]) < 0.01f);
        Assert.InRange(Play.Alpha(Play.Shown(printed, "water-drops2")[1]), 0.1f, 0.9f);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "shower_particl")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "steamer_machine_icon_button")[0]);
        Assert.Contains("enabled=False", Play.Shown(printed, "pent_waves")[1]);
        Assert.Contains("enabled=False", Play.Shown(printed, "water-drops1")[0]);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "Steam")[0]);
        Assert.Contains("position=(-0.17, -1.39, 0.00)", Play.Shown(printed, "steamer_up")[0]);
        Assert.EndsWith("scene: stiching\nad: banner top\n", printed);
    }

    [Fact]
    public void GarmentIsSewnWithTheChosenThreadThenGoesToTheSpa()
    {
        // The test expects one ON click and the later thread4 click to be refused, and the thread
        // sprite to follow change_thread 2. The slider animator must still be enabled 42.4 s after
        // the second ON click and disabled 0.2 s later.
        string printed = Play.Run(Play.ToStitching, "show pant1", "click ON machine_on", "click thread1 change_thread 2",
            "click thread4 change_thread 5", "show thread", "wait 2.5", "click ON machine_on", "wait 42.4", "show machine-slider_pent",
            "wait 0.2", "show machine-slider_pent", "wait 8");

        Assert.Contains("sprite=pent1[3] alpha=1.000 enabled=True", Play.Shown(printed, "pant1")[0]);
        Assert.Contains("refused: ON's Button is disabled", printed);
        Assert.Contains("refused: thread4's Button is disabled", printed);
        Assert.Contains("sprite=threads[2] ", Play.Shown(printed, "thread")[0]);
        Assert.Contains("Animator enabled=True", Play.Shown(printed, "machine-slider_pent")[0]);
        Assert.Contains("Animator enabled=False", Play.Shown(printed, "machine-slider_pent")[1]);
        // Sewing must end with an interstitial, then the spa scene and its banner.
        Assert.EndsWith("ad: interstitial\nscene: face_spa_scene\nad: banner BottomBanner\n", printed);
    }
}
