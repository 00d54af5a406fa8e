/*
 * Plays a timed sequence in which props slide in and out with iTween, each prop's exit tween
 * naming the next method in its oncomplete callback, so the steps run in a fixed chain: whitening
 * mask, shower, towel, tomato mask, shower, towel, cucumber plate and mask, shower, towel, pimple
 * cleanser, end particles. Start opens the chain after 3 s, and each public *_back method or
 * eye_cucmber resumes it when called. The last step activates the second child, and Update then
 * waits for the shared PlayerPrefs load key to turn 1 before loading dressup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class face_spa_scene : MonoBehaviour
{

    /// <summary>
    /// check1 and check2 must each carry a ParticleSystem, because every step that plays them
    /// fetches it with GetComponent and calls Play on the result directly.
    /// </summary>
    public GameObject check1;
    public GameObject check2;

    public GameObject cutting;
    public GameObject spa_text_sound;
    public GameObject partical_sound;
    /// <summary>
    /// end_p needs a ParticleSystem and partical_sound an AudioSource; both are played once, by
    /// timetoreadytext, at the end of the chain.
    /// </summary>
    public GameObject end_p;

    void Start()
    {  Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomBanner);
        // Clears the shared load flag; a stale 1 left by an earlier scene would make Update load
        // dressup on the very first frame.
        PlayerPrefs.SetInt("load", 0);
        // Hides the second child until movetodressscene shows it at the end of the chain;
        // GetChild(1) requires this object to have at least two children.
        this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
 
      

      

        // The object moves in over 1 s; the second tween waits 2.5 s, so it starts after the first
        // has finished plus a 1.5 s pause, then moves it off to local x 10.46.
        iTween.MoveTo(GameObject.Find("spatime"), iTween.Hash("position", new Vector3(0f,-0.54f,0f), "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("spatime"), iTween.Hash("position", new Vector3(10.46f, 1.91f, 0f), "delay", 2.5f , "time", 1f, "islocal", true));


        GameObject.Find("experience the beautiful accessories for looking handsome").GetComponent<AudioSource>().Play();
       // Invoke calls whiteningmask by name after 3 s, so renaming it breaks the start; with its
       // own 1 s delay and 1 s tween, the mask is in place about 5 s after the scene opens.
       Invoke("whiteningmask", 3f);
    }
   
    void Update()
    {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            // Reset before loading so the flag is not read as 1 again on a later frame.
            PlayerPrefs.SetInt("load", 0);

            // Application.LoadLevel resolves the scene by name, so dressup must be in the build
            // list under exactly that name.
            Application.LoadLevel("dressup");



        }

    
    }

    /// <summary>
    /// First step of the chain: brings the whitening mask and its brush on screen, each with a 1 s
    /// delay and a 1 s tween, then stops; nothing continues until whitening_mask_back is called.
    /// </summary>
    public void whiteningmask()
    {
        iTween.MoveTo(GameObject.Find("whitenig-mask"), iTween.Hash("position", new Vector3(1.4f, 0.28f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("whitining_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));





    }
    public void whitening_mask_back()
    {


        iTween.MoveTo(GameObject.Find("whitining_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));




        // Mask and brush share the same 2 s delay and 1 s time, so they leave together.
        iTween.MoveTo(GameObject.Find("whitenig-mask"), iTween.Hash("position", new Vector3(-7f, 0.28f, 0f), "delay", 2f, "time", 1f, "islocal", true));
        // Only the brush tween carries oncomplete, so shawer1 is sent by name to this object once
        // the brush arrives, about 3 s after the call; renaming shawer1 silently ends the chain
        // here.
        iTween.MoveTo(GameObject.Find("whitining_mask-brush"), iTween.Hash("position", new Vector3(-6.8f, 1.11f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "shawer1", "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Brings the first shower in and waits for showrr_back1.
    /// </summary>
    public void shawer1()
    {
        iTween.MoveTo(GameObject.Find("showrr"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));

    }
    public void showrr_back1()
    {

        iTween.MoveTo(GameObject.Find("showrr"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        // Both check particles play at once, while the shower is still on screen, marking the
        // finished step.
        check1.GetComponent<ParticleSystem>().Play();
        check2.GetComponent<ParticleSystem>().Play();

        // The shower exits to local x -5.61 after 2 s, and on arrival towel1 starts the towel
        // step.
        iTween.MoveTo(GameObject.Find("showrr"), iTween.Hash("position", new Vector3(-5.61f, 0.52f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "towel1", "oncompletetarget", gameObject));

    }
    public void towel1()
    {
        iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));

    }
    public void towel_back1()
    {

        iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        check1.GetComponent<ParticleSystem>().Play();
        check2.GetComponent<ParticleSystem>().Play();
        // The towel exits after 2 s; its completion starts the tomato mask step.
        iTween.MoveTo(GameObject.Find("towel"), iTween.Hash("position", new Vector3(-5.67f, 0.25f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "tomatomask", "oncompletetarget", gameObject));

    }
    /// <summary>
    /// The tomato mask and brush use the same local targets as the whitening pair, (1.4, 0.28) and
    /// (1.6, 1.11), so they land where the first mask did.
    /// </summary>
    public void tomatomask()
    {  iTween.MoveTo(GameObject.Find("tomto-maks"), iTween.Hash("position", new Vector3(1.4f, 0.28f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("tomato_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));
    }
    public void tomato_mask_back()
    {

        iTween.MoveTo(GameObject.Find("tomato_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("tomto-maks"), iTween.Hash("position", new Vector3(-7f, 0.28f, 0f), "delay", 2f, "time", 1f, "islocal", true));
        // Only the brush's exit carries the callback, which calls shawer2.
        iTween.MoveTo(GameObject.Find("tomato_mask-brush"), iTween.Hash("position", new Vector3(-6.8f, 1.11f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "shawer2", "oncompletetarget", gameObject));

    }
    public void shawer2()
    {
        iTween.MoveTo(GameObject.Find("showrr2"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Unlike the first and third shower steps, this one plays no check particles; its exit chains
    /// to towel2.
    /// </summary>
    public void showrr_back2()
    {

        iTween.MoveTo(GameObject.Find("showrr2"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));

        iTween.MoveTo(GameObject.Find("showrr2"), iTween.Hash("position", new Vector3(-5.61f, 0.52f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "towel2", "oncompletetarget", gameObject));


    }

    public void towel2()
    {
        iTween.MoveTo(GameObject.Find("towel2"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));



    }
    public void towel_back2()
    {


        iTween.MoveTo(GameObject.Find("towel2"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        check1.GetComponent<ParticleSystem>().Play();
        check2.GetComponent<ParticleSystem>().Play();
        // The second towel's completion opens the cucumber part of the chain.
        iTween.MoveTo(GameObject.Find("towel2"), iTween.Hash("position", new Vector3(-5.67f, 0.25f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "cucumberplate", "oncompletetarget", gameObject));


    }
    /// <summary>
    /// Brings the cucumber plate in and stops; the chain resumes only through eye_cucmber.
    /// </summary>
    public void cucumberplate()
    {

        iTween.MoveTo(GameObject.Find("cucumber_plate"), iTween.Hash("position", new Vector3(3f, -259f, 0f), "delay", 1f, "time", 1f, "islocal", true));
    }
    /// <summary>
    /// Plays the on sound, shows the cucmber sprite, then sends the plate back out; when that tween
    /// ends, cucmbermaskk continues the chain.
    /// </summary>
    public void eye_cucmber()
    {  GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        GameObject.Find("cucmber").GetComponent<SpriteRenderer>().enabled = true;

        iTween.MoveTo(GameObject.Find("cucumber_plate"), iTween.Hash("position", new Vector3(-684,-261, 0f), "delay", 1f, "time", 1f, "islocal", true ,"oncomplete","cucmbermaskk","oncompletetarget",gameObject));

    }
    public void cucmbermaskk()
    {

        // The cucumber mask and brush use the same local targets as the earlier masks.
        iTween.MoveTo(GameObject.Find("cucumber-mask"), iTween.Hash("position", new Vector3(1.4f, 0.28f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("cucumber_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));

    }
    public void cucmber_mask_back()
    {
       iTween.MoveTo(GameObject.Find("cucumber_mask-brush"), iTween.Hash("position", new Vector3(1.6f, 1.11f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        // The cucumber mask exits further left than the other masks, to x -9.89 rather than -7,
        // with the brush following; the brush's completion calls shawer3.
        iTween.MoveTo(GameObject.Find("cucumber-mask"), iTween.Hash("position", new Vector3(-9.89f, 0.21f, 0f), "delay", 2f, "time", 1f, "islocal", true));
        iTween.MoveTo(GameObject.Find("cucumber_mask-brush"), iTween.Hash("position", new Vector3(-9.73f, 1.11f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "shawer3", "oncompletetarget", gameObject));

    }
    public void shawer3()
    {
        iTween.MoveTo(GameObject.Find("showrr3"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));
    }
    public void showrr_back3()
    {

        iTween.MoveTo(GameObject.Find("showrr3"), iTween.Hash("position", new Vector3(1.05f, 0.52f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        // Hides the cucmber sprite that eye_cucmber showed, and after 1 s moves it to local x
        // 7.19.
        GameObject.Find("cucmber").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("cucmber"), iTween.Hash("position", new Vector3(7.19f, -0.2699f, 0f), "delay",1f, "time", 1f, "islocal", true));

        iTween.MoveTo(GameObject.Find("showrr3"), iTween.Hash("position", new Vector3(-5.61f, 0.52f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "towel3", "oncompletetarget", gameObject));
    }

    public void towel3()
    {
        iTween.MoveTo(GameObject.Find("towel3"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));

    }
    public void towel_back3()
    {

        iTween.MoveTo(GameObject.Find("towel3"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        check1.GetComponent<ParticleSystem>().Play();
        check2.GetComponent<ParticleSystem>().Play();
        // The third towel's exit chains to pimple_cleanser, the last prop.
        iTween.MoveTo(GameObject.Find("towel3"), iTween.Hash("position", new Vector3(-5.67f, 0.25f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "pimple_cleanser", "oncompletetarget", gameObject));

    }
    public void pimple_cleanser()
    {
        // The cleanser moves to the towels' local target, (1.02, 0.25).
        iTween.MoveTo(GameObject.Find("pimple-cleanser"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));
    }
    public void pimple_cleanser_back()
    {
        iTween.MoveTo(GameObject.Find("pimple-cleanser"), iTween.Hash("position", new Vector3(1.02f, 0.25f, 0f), "delay", 1f, "time", 1f, "islocal", true));
        check1.GetComponent<ParticleSystem>().Play();
        check2.GetComponent<ParticleSystem>().Play();
        // Final prop exit; its completion calls timetoreadytext instead of another prop step.
        iTween.MoveTo(GameObject.Find("pimple-cleanser"), iTween.Hash("position", new Vector3(-7.79f, 0.15f, 0f), "delay", 2f, "time", 1f, "islocal", true, "oncomplete", "timetoreadytext", "oncompletetarget", gameObject));

    }

    /// <summary>
    /// Plays the end particles and their sound, then 3 s later movetodressscene reveals the second
    /// child.
    /// </summary>
    public void timetoreadytext()
    {
        end_p.GetComponent<ParticleSystem>().Play();
        partical_sound.GetComponent<AudioSource>().Play();
        Invoke("movetodressscene", 3f);
    }
    public void movetodressscene()
    {
        // Showing the second child is what leads on: from here Update waits for the load key to
        // become 1 and then loads dressup.
        this.gameObject.transform.GetChild(1).gameObject.SetActive(true);


    }
}
