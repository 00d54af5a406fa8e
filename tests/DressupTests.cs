/*
 * Checks the dress-up scene, reached by the full Play.ToDressup path: its piece buttons, its
 * panels and the home button, whose position is read before and after it slides in. It also checks
 * the order of scene and ad lines over the whole game.
 */
using Xunit;

public class DressupTests
{
    [Fact]
    public void DressUpChangesPiecesAndPanelsThenGoesHome()
    {
        // Panels are opened with "click button <name>". changepent 5 must set pent_button to
        // sprite index 5.
        string printed = Play.Run(Play.ToDressup, "show pentbutton", "show coatbutton", "show default_shirt", "show default-pant",
            "click pentbutton changepent 5", "show pent_button", "show change_sound", "show eye_particals", "click button shirtpanal",
            "click button pentpanal", "show pents_button_panal", "show shirt_button_panal", "click button maskpanal", "show mask",
            "show hat", "show glasses", "show home", "click button hatpanal", "wait 1.1", "show home", "show hat", "show hat_panal",
            "click home back_button", "wait 0.4", "show loading", "wait 4");

        // Only the pants button is active and only the default pants piece changes.
        // Play.ToPressing chose the pants, design 4, which is why default-pant shows index 3.
        Assert.Contains("active=True", Play.Shown(printed, "pentbutton")[0]);
        Assert.Contains("active=False", Play.Shown(printed, "coatbutton")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "default_shirt")[0]);
        Assert.Contains("sprite=pents_button[3] ", Play.Shown(printed, "default-pant")[0]);
        Assert.Contains("sprite=pents_button[5] ", Play.Shown(printed, "pent_button")[0]);
        Assert.Contains("AudioSource playing=True", Play.Shown(printed, "change_sound")[0]);
        Assert.Contains("ParticleSystem playing=True", Play.Shown(printed, "eye_particals")[0]);
        Assert.Contains("active=True", Play.Shown(printed, "pents_button_panal")[0]);
        Assert.Contains("active=False", Play.Shown(printed, "shirt_button_panal")[0]);
        Assert.Contains("enabled=True", Play.Shown(printed, "mask")[0]);
        Assert.Contains("enabled=False", Play.Shown(printed, "hat")[0]);
        Assert.Contains("enabled=False", Play.Shown(printed, "glasses")[0]);
        // home stays at the origin after three panels. It is expected at (420, 169) 1.1 s after
        // the fourth panel, the hat panel, is opened.
        Assert.Contains("position=(0.00, 0.00, 0.00)", Play.Shown(printed, "home")[0]);
        Assert.Contains("position=(420.00, 169.00, 0.00)", Play.Shown(printed, "home")[1]);
        Assert.Contains("enabled=True", Play.Shown(printed, "hat")[1]);
        Assert.Contains("active=True", Play.Shown(printed, "hat_panal")[0]);
        // After the back button, the loading object is inactive at 0.4 s, and the run ends with a
        // video ad before the main menu scene.
        Assert.Contains("active=False", Play.Shown(printed, "loading")[0]);
        Assert.EndsWith("ad: video\nscene: mainmenu\nad: banner TopBanner\n", printed);
    }

    [Fact]
    public void CoatCollarPanelOpenedFourthSlidesTheHomeButtonInAndStays()
    {
        // The coat collar panel is opened first and again fourth. After 6 s the home button must
        // be at its slid-in position, and no video ad may appear without the back button.
        string printed = Play.Run(Play.ToDressup, "click button coatcolarpanal", "click button hatpanal", "click button maskpanal",
            "click button coatcolarpanal", "wait 6", "show home");

        Assert.Contains("position=(420.00, 169.00, 0.00)", Play.Shown(printed, "home")[0]);
        Assert.DoesNotContain("ad: video", printed);
    }

    [Fact]
    public void EverySceneShowsItsAds()
    {
        string printed = Play.Run(Play.ToDressup, "click home back_button", "wait 5");

        // Play.ScenesAndAds keeps only the lines that start with "scene: " or "ad: ". The list
        // follows every scene from the main menu back to it, each with its banner and
        // interstitials in order.
        Assert.Equal(new[]
        {
            "scene: mainmenu", "ad: banner TopBanner", "scene: selection_scene", "ad: banner BannerBottom", "ad: interstitial",
            "scene: pent_scene", "ad: interstitial", "ad: banner BottomBanner", "scene: pent_cutting", "ad: interstitial",
            "ad: banner BottomBanner", "ad: interstitial", "scene: pressing_scene", "ad: interstitial", "ad: banner TopLeft",
            "scene: stiching", "ad: banner top", "ad: interstitial", "scene: face_spa_scene", "ad: banner BottomBanner",
            "scene: dressup", "ad: banner BottomRight", "ad: video", "scene: mainmenu", "ad: banner TopBanner",
        }, Play.ScenesAndAds(printed));
    }
}
