/*
 * Runs one coat-making scene as a fixed chain of timed steps: the scene sets the chosen coat's
 * sprites, shows a sketch prompt, runs the cutting machine eleven times, cuts four rough edges in
 * turn, makes three scissor cuts, then plays a particle burst and reveals a next control. Each
 * step either waits with Invoke or starts the next method from an iTween "oncomplete" callback, so
 * the order of calls is fixed by the code, not by the player. Progress within the repeated steps
 * is kept in three counters on GameManager.Instance (machine runs, edge cuts, scissor cuts), which
 * Start resets to zero. Button handlers check those counters, so a button press does something
 * only when its counter has the value that step expects. Scene objects are looked up by name with
 * GameObject.Find, which in Unity returns only active objects, so renaming or deactivating any of
 * them makes the matching step fail.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// The public methods are called by scene buttons, Invoke or iTween callbacks, and each one passes
/// control to the next stage of the scene.
/// </summary>
public class coat_complete_scene : MonoBehaviour
{
    /// <summary>
    /// Each sprite array is indexed by coatselection minus one, so selection 3 reads element 2 of
    /// every array. All ten arrays need at least eight entries for selection 8 to work.
    /// </summary>
    public Sprite[] coatinner;
    public Sprite[] coatouter;
    public Sprite[] l_rough_edge;
    public Sprite[] lbottom_rough_edge;
    public Sprite[] r_rough_edge;
    public Sprite[] rbottam_rough_edge;
    public Sprite[] coat;
    public Sprite[] coat_colar;
    public Sprite[] coat_left_arm;
    public Sprite[] coat_right_arm;

    /// <summary>
    /// The machine start button. It is animated while it waits for a press, frozen and disabled
    /// while the machine runs, and hidden after the eleventh run.
    /// </summary>
    public GameObject On;
    public GameObject Off;
    /// <summary>
    /// The sketch prompt. It is shown 2.5 seconds after Start and hidden again by sketch().
    /// </summary>
    public GameObject sketch_sheet;
    /// <summary>
    /// The edge-cutter prompt. It is shown after the rough edges appear and deactivated when the
    /// scissor stage begins.
    /// </summary>
    public GameObject hand_cutter;
    /// <summary>
    /// The scissor prompt, activated by sessior_button once the coat parts are shown.
    /// </summary>
    public GameObject hand_sesior;
    /// <summary>
    /// Hidden while each scissor cut plays, then moved to a new local position and shown again
    /// after the cut.
    /// </summary>
    public GameObject cutting_sessior;
    /// <summary>
    /// Holds the ParticleSystem that endpartical plays at the very end.
    /// </summary>
    public GameObject end_p;
    /// <summary>
    /// Holds the AudioSource that plays together with the final particle burst.
    /// </summary>
    public GameObject partical_sound;

    // Use this for initialization
    void Start()
    {
        // Fixes the main camera at a 3:2 width-to-height ratio so the hard-coded local positions
        // below land in the same place on any screen.
        Camera.main.aspect = 1.5f;
        // Clears the scene-change flag that Update polls, so a stale 1 from an earlier run cannot
        // send the player straight to pressing_scene.
        PlayerPrefs.SetInt("load", 0);
        // Asks for a banner at the bottom of the screen for the whole scene.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM);

        // Hides child 1 of this object until nextbutton shows it again after the final particles.
        transform.transform.GetChild(1).gameObject.SetActive(false);
        // The three stage counters are shared through GameManager, so they must start at zero here
        // or the button handlers would begin partway through a stage.
        GameManager.Instance.coat_cutter_counter = 0;
        GameManager.Instance.coat_machine_animation_counter = 0;
        GameManager.Instance.coat_sessior_counter = 0;
        // text appear animations
        iTween.MoveTo(GameObject.Find("readyforcoatsketch"),
               iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1.0f, "islocal", true));
        // The prompt text slides in over 1 second, then after a 2.5-second delay it slides out to
        // x = 12. This in-and-out pattern is used for every prompt in the scene.
        iTween.MoveTo(GameObject.Find("readyforcoatsketch"),
               iTween.Hash("position", new Vector3(12f, 0.12f, 0f), "delay", 2.5f, "time", 1.0f, "islocal", true));
        // A voice line plays while the prompt text is on screen.
        GameObject.Find("Its time to ready coat sketch").GetComponent<AudioSource>().Play();

        // 2.5 seconds matches the delay before the prompt text leaves, so the sketch button shows
        // up as the text starts to slide away.
        Invoke("sketchbuttonappear", 2.5f);
        // The selection values 1 to 8 each map to array index value minus one. Any other value
        // matches no case and leaves the sprites already set in the scene.
        switch (GameManager.Instance.coatselection)
        {

            case 1:
                // "coat1." and "coat1" are two separate objects. The inner one is hidden later in
                // sessior_button, and the outer one slides off after the machine stage.
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[0];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[0];
               
                // The four rough-edge pieces get the selected sprites now, but their renderers are
                // turned on only in rough_edges_show.
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[0];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[0];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[0];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[0];

                // The finished coat parts also get their sprites now, but they stay hidden until
                // sessior_button enables their renderers.
                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[0];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[0];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[0];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[0];
                break;

            case 2:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[1];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[1];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[1];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[1];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[1];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[1];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[1];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[1];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[1];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[1];
                break;
            case 3:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[2];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[2];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[2];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[2];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[2];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[2];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[2];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[2];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[2];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[2];
                break;
            case 4:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[3];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[3];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[3];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[3];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[3];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[3];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[3];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[3];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[3];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[3];
                break;

            case 5:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[4];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[4];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[4];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[4];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[4];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[4];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[4];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[4];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[4];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[4];
                break;

            case 6:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[5];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[5];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[5];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[5];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[5];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[5];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[5];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[5];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[5];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[5];
                break;

            case 7:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[6];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[6];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[6];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[6];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[6];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[6];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[6];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[6];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[6];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[6];
                break;
            case 8:
                GameObject.Find("coat1.").GetComponent<SpriteRenderer>().sprite = coatinner[7];
                GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coatouter[7];
               
                GameObject.Find("l").GetComponent<SpriteRenderer>().sprite = l_rough_edge[7];
                GameObject.Find("l bottom").GetComponent<SpriteRenderer>().sprite = lbottom_rough_edge[7];
                GameObject.Find("r").GetComponent<SpriteRenderer>().sprite = r_rough_edge[7];
                GameObject.Find("r bottam").GetComponent<SpriteRenderer>().sprite = rbottam_rough_edge[7];

                GameObject.Find("coat7").GetComponent<SpriteRenderer>().sprite = coat[7];
                GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().sprite = coat_colar[7];
                GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[7];
                GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[7];
                break;

        }

    }
    private void Update()
    {
        // This is checked every frame. The flag is cleared before the load so that the value still
        // stored in PlayerPrefs does not trigger a reload from the next scene.
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("pressing_scene");
        }
    }
    //===ButtonAppearOPtion=======>>>>>>>
    public void sketchbuttonappear()
    {
        // The animator is enabled together with the object, so its prompt animation starts when
        // the button appears.
        sketch_sheet.SetActive(true);
        sketch_sheet.GetComponent<Animator>().enabled = true;
    }
    //==SketchButton
    public void sketch()
    {
        // Plays the shared click sound that every button handler in this scene uses.
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        // The plastic sheet appears when the sketch is chosen. It is moved off screen after the
        // eleventh machine run.
        GameObject.Find("plastic-sheet").GetComponent<SpriteRenderer>().enabled = true;
        // Hiding the sketch button means sketch() can fire only once per scene.
        sketch_sheet.SetActive(false);
        sketch_sheet.GetComponent<Animator>().enabled = false;
        // Hands control to the machine stage by showing the animated start button.
        On.SetActive(true);
        On.GetComponent<Animator>().enabled = true;
    }
    //=====OnButton=========
    public void On_Machine()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        // The cutting animation and its sound run for exactly the 6 seconds scheduled below.
        GameObject.Find("cutting_machine").GetComponent<Animator>().enabled = true;
        GameObject.Find("machineCutting").GetComponent<AudioSource>().Play();
        // The button is disabled while the machine runs, so a second press cannot queue another
        // machine_stop_animation and bump the counter twice.
        On.GetComponent<Button>().enabled = false;
        On.GetComponent<Animator>().enabled = false;
        // A fixed 6-second run. With eleven runs needed, the machine stage takes at least 66
        // seconds of running time.
        Invoke("machine_stop_animation", 6.0f);
    }
    //==machine Animation Stop
    public void machine_stop_animation()
    {

        GameObject.Find("cutting_machine").GetComponent<Animator>().enabled = false;
        GameObject.Find("machineCutting").GetComponent<AudioSource>().Stop();
        // Counts finished runs. Because the button was disabled during the run, this goes up by
        // one per press.
        GameManager.Instance.coat_machine_animation_counter++;
        // The button is turned back on before the count check, so on the eleventh run it is
        // briefly re-enabled and then hidden at once.
        On.GetComponent<Button>().enabled = true;
        On.GetComponent<Animator>().enabled = true;
        // This stage ends only when the count equals exactly 11. Start resets the count, so the
        // check matches once.
        if (GameManager.Instance.coat_machine_animation_counter == 11)
        {
            // Hides the start button, slides the plastic sheet off after a 1-second delay, and
            // slides the outer coat off in 0.35 seconds. The coat tween's oncomplete calls
            // rough_edges_show on this object.
            On.SetActive(false);
            //==plastic Sheet animations
            iTween.MoveTo(GameObject.Find("plastic-sheet"),
               iTween.Hash("position", new Vector3(8.04f, 1.4f, 0), "delay", 1.0f, "time", 1, "islocal", true));
            //=coat Animations
            iTween.MoveTo(GameObject.Find("coat1"), iTween.Hash("position", new Vector3(8.04f, 1.4f, 0),

                "time", 0.35f, "islocal", true, "oncomplete", "rough_edges_show", "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// Called by iTween when the outer coat has left the screen. It shows the rough edges and
    /// starts the cutter prompt.
    /// </summary>
    public void rough_edges_show()
    {
        //================= all edges sprite renderer on=================
        GameObject.Find("l").GetComponent<SpriteRenderer>().enabled = true;
        // The renderers were disabled in the scene until now, while their sprites were already set
        // by Start.
        GameObject.Find("l bottom").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("r").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("r bottam").GetComponent<SpriteRenderer>().enabled = true;
        //==text appear animations 
        iTween.MoveTo(GameObject.Find("removeroughedges"),
               iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1.0f, "islocal", true));
        // Prompt text leaves after 2.5 seconds, the same in-and-out pattern used in Start.
        iTween.MoveTo(GameObject.Find("removeroughedges"),
               iTween.Hash("position", new Vector3(12f, 0.12f, 0f), "delay", 2.5f, "time", 1.0f, "islocal", true));

        GameObject.Find("its time cutting the rough stuff of coat (1)").GetComponent<AudioSource>().Play();
        // Shows the cutter button as the prompt text starts to leave.
        Invoke("cutterbuttonshow", 2.5f);

    }
    /// <summary>
    /// Shows the hand-cutter prompt with its animation running.
    /// </summary>
    public void cutterbuttonshow()
    {
        hand_cutter.SetActive(true);
        hand_cutter.GetComponent<Animator>().enabled = true;
    }
    //==remove rough edges===========>>>>
    public void remove_rough_edges()
    {
        // After one press, the hand_cutter button is disabled so the cut sequence is set up only
        // once.
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        hand_cutter.GetComponent<Button>().enabled = false;
        hand_cutter.GetComponent<Animator>().enabled = false;
        // Brings the edges_cutter tool into view after a 1-second delay.
        iTween.MoveTo(GameObject.Find("edges_cutter"),
                    iTween.Hash("position", new Vector3(163f, -244.5f, 3.5f), "delay", 1.0f, "time", 0.5f, "islocal", true));
        // Arms the first edge cut. cutter_move does nothing while this counter is 0.
        GameManager.Instance.coat_cutter_counter = 1;

    }
    //move===========>>>

    public void cutter_move()
    {
        // Each counter value 1 to 4 moves the cutter to the start of one edge in 1 second for the
        // first two edges and 0.2 seconds for the last two. The oncomplete then runs
        // remove_rough_edge, which reads the same counter to pick the cut path.
        if (GameManager.Instance.coat_cutter_counter == 1)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            // The cutter button stays disabled until remove_rough_edge finishes the cut, so one
            // edge can be cut only once per press.
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = false;
            // The sketching sound runs through the whole cut and is stopped at the end of
            // remove_rough_edge.
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(156.2f, -157.6f, 7.1f), "time", 1.0f, "islocal", true,
                "oncomplete", "remove_rough_edge", "oncompletetarget", gameObject));

        }
        else if (GameManager.Instance.coat_cutter_counter == 2)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = false;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(112.8f, -162.5f, 30.1f), "time", 1.0f, "islocal", true,
                "oncomplete", "remove_rough_edge", "oncompletetarget", gameObject));
        }
        else if (GameManager.Instance.coat_cutter_counter == 3)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = false;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(18.1f, -243.6f, 80.3f), "time", 0.2f, "islocal", true,
                "oncomplete", "remove_rough_edge", "oncompletetarget", gameObject));
        }
        else if (GameManager.Instance.coat_cutter_counter == 4)
        {
            // For the last edge, after this press the button is never re-enabled, so later presses
            // have no effect.
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = false;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(-81.5f, -240.7f, 130.2f), "time", 0.2f, "islocal", true,
                "oncomplete", "remove_rough_edge", "oncompletetarget", gameObject));
        }
    }
    //==remove all stuff
    IEnumerator remove_rough_edge()
    {
        //===extra cutcount =1 
        if (GameManager.Instance.coat_cutter_counter == 1)
        {
            // Steps the cutter along the left edge in 0.5-second hops. Each new tween starts
            // before the last 1-second tween ends, so the motion blends into one path.
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(140.6f, -75.5f, 15.4f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(127.7f, -48.4f, 22.2f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
              ("position", new Vector3(82.2f, -30.8f, 46.3f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            // Slides the cut "l" piece to its off-coat position.
            iTween.MoveTo(GameObject.Find("l"), iTween.Hash
                ("position", new Vector3(1.431f, -1.544f, 0), "time", 1.0f, "islocal", true));
            // Moves the counter on to 2 so that the next cutter_move press targets the left-bottom
            // edge.
            GameManager.Instance.coat_cutter_counter++;
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(104.2f, -144.7f, 34.7f), "time", 1.0f, "islocal", true));
            // Re-enables the cutter button only after the counter has changed, so the next press
            // starts the next edge.
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();
        }
        //======extra cutcount =2 
        else if (GameManager.Instance.coat_cutter_counter == 2)
        {
            // Left-bottom edge: three hops along the hem, then the "l bottom" piece slides away
            // and the counter becomes 3.
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(116.8f, -215.1f, 28f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
              ("position", new Vector3(117.5f, -242.8f, 27.6f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(54.8f, -244.8f, 60.9f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("l bottom"), iTween.Hash
                ("position", new Vector3(0.573f, -2.437f, 0), "time", 1.0f, "islocal", true));
            GameManager.Instance.coat_cutter_counter++;
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(18.1f, -243.6f, 80.3f), "time", 1.0f, "islocal", true));

            // Parks the cutter at the same point that cutter_move uses as the start of the third
            // cut, so that next move covers almost no distance.
            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();

        }
        else if (GameManager.Instance.coat_cutter_counter == 3)
        {
            // Right-bottom edge: two hops, then the "r bottam" piece slides away and the counter
            // becomes 4.
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(-32.9f, -239.5f, 107.3f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
              ("position", new Vector3(-25.7f, -125.5f, 103.5f), "time", 1.5f, "islocal", true));
            // right bottom remove extra fabric
            yield return new WaitForSeconds(0.5f);
            // The third wait is only 0.5 seconds, while the previous cutter tween lasts 1.5
            // seconds, so the piece starts moving before the cutter reaches the end of its path.
            iTween.MoveTo(GameObject.Find("r bottam"), iTween.Hash
               ("position", new Vector3(0.568f, -2.139f, 0), "time", 1.0f, "islocal", true));
            GameManager.Instance.coat_cutter_counter++;
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(-83.3f, -255.1f, 131.2f), "time", 1.0f, "islocal", true));

            GameObject.Find("edges_cutter").GetComponent<Button>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();

        }
        //=======Final Extra Cutting 

        else if (GameManager.Instance.coat_cutter_counter == 4)
        {
            // The final edge follows three hops and does not change the counter or re-enable the
            // button. The scene moves on through the oncomplete of the "r" piece's tween.
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                ("position", new Vector3(-73.1f, -145.3f, 125.8f), "time", 1.0f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
              ("position", new Vector3(-54.5f, -52.3f, 115.9f), "time", 1.5f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
              ("position", new Vector3(4.3f, -30.1f, 84.7f), "time", 1.5f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            // Once the "r" piece has moved, iTween calls rough_edges_out, which ends the cutting
            // stage.
            iTween.MoveTo(GameObject.Find("r"), iTween.Hash
                ("position", new Vector3(-0.929f, -1.522f, 0), "time", 1.0f, "islocal", true,
                "oncomplete", "rough_edges_out", "oncompletetarget", gameObject));

            // The sound stops as soon as the final tween starts, not when it finishes.
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();
        }
    }
    //=== all edges out=======>>>
    public void rough_edges_out()
    {

        // All four edge pieces move to the same point (8.81, -1.25) in 1 second, clearing them
        // from the coat together.
        iTween.MoveTo(GameObject.Find("l"), iTween.Hash
          ("position", new Vector3(8.81f, -1.25f, 0), "time", 1.0f, "islocal", true));
        iTween.MoveTo(GameObject.Find("l bottom"), iTween.Hash
                ("position", new Vector3(8.81f, -1.25f, 0), "time", 1.0f, "islocal", true));
        iTween.MoveTo(GameObject.Find("r"), iTween.Hash
                ("position", new Vector3(8.81f, -1.25f, 0), "time", 1.0f, "islocal", true));
        iTween.MoveTo(GameObject.Find("r bottam"), iTween.Hash
                   ("position", new Vector3(8.81f, -1.25f, 0), "time", 1.0f, "islocal", true));
        // Sends the cutter far off to the side over 1.5 seconds.
        iTween.MoveTo(GameObject.Find("edges_cutter"), iTween.Hash
                  ("position", new Vector3(771f, -30.1f, -322), "time", 1.5f, "islocal", true));
        //==text appear animations 
        iTween.MoveTo(GameObject.Find("extraedgessuccessfulllyremoved"),
               iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1.0f, "islocal", true));
        // Same in-and-out pattern for the success prompt, which leaves after 2.5 seconds.
        iTween.MoveTo(GameObject.Find("extraedgessuccessfulllyremoved"),
               iTween.Hash("position", new Vector3(12f, 0.12f, 0f), "delay", 2.5f, "time", 1.0f, "islocal", true));
        GameObject.Find("extra fabric is successfully removed from coat (1)").GetComponent<AudioSource>().Play();
        // Waits 3 seconds, slightly longer than the success prompt stays on screen, before the
        // next prompt.
        Invoke("sketchisreadytext", 3f);

    }
    /// <summary>
    /// Shows the "sketch ready" prompt and voice line, then sets up the scissor stage 2.5 seconds
    /// later.
    /// </summary>
    public void sketchisreadytext()
    {
        iTween.MoveTo(GameObject.Find("sketchisready"),
               iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1.0f, "islocal", true));
        iTween.MoveTo(GameObject.Find("sketchisready"),
               iTween.Hash("position", new Vector3(12f, 0.12f, 0f), "delay", 2.5f, "time", 1.0f, "islocal", true));
        GameObject.Find("sketch is ready").GetComponent<AudioSource>().Play();
        Invoke("sessior_button", 2.5f);
    }
    /// <summary>
    /// Swaps the inner coat for the finished coat parts and replaces the cutter prompt with the
    /// scissor prompt.
    /// </summary>
    public void sessior_button()
    {
        GameObject.Find("coat7").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("coat7colar").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("coat7-left-arm").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("coat7--right-arm").GetComponent<SpriteRenderer>().enabled = true;
        // Only the inner "coat1." is hidden here. The outer "coat1" was already moved off screen
        // after the machine stage.
        GameObject.Find("coat1.").GetComponent<SpriteRenderer>().enabled = false;
        hand_cutter.SetActive(false);
        hand_sesior.SetActive(true);
        hand_sesior.GetComponent<Animator>().enabled = true;

    }
    //===SESSIOR MOVE
    public void sessior_move()
    {
        // Starts the scissor stage by bringing the scissors and hand into view over 2.5 seconds.
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
               ("position", new Vector3(3.88f, -2.01f, 90), "time", 2.5f, "islocal", true));
        iTween.MoveTo(GameObject.Find("hand_sesior"), iTween.Hash
               ("position", new Vector3(339f, -203f, 0), "time", 2.5f, "islocal", true));
        // Disables the object named "sessior" so this handler runs once. This is a different name
        // from the "sesior" scissor object.
        GameObject.Find("sessior").GetComponent<Button>().enabled = false;
        hand_sesior.GetComponent<Animator>().enabled = false;
        // Arms the first scissor cut. cuttingsesior does nothing while this counter is 0.
        GameManager.Instance.coat_sessior_counter = 1;
    }
    //========= cutting sessior move
    public void cuttingsesior()
    {
        // Counter values 1, 2 and 3 choose the left arm, the right arm and the collar. Each branch
        // moves the scissors and hand to the start of its cut in 2.5 seconds, and the hand tween's
        // oncomplete runs cutting_left_arm for that same counter value.
        if (GameManager.Instance.coat_sessior_counter == 1)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                           ("position", new Vector3(-0.095f, -1.287f, 90), "time", 2.5f, "islocal", true));
            iTween.MoveTo(GameObject.Find("hand_sesior"), iTween.Hash
                           ("position", new Vector3(-58.5f, -130.7f, 0), "time", 2.5f, "islocal", true,
                           "oncomplete", "cutting_left_arm", "oncompletetarget", gameObject));
        }
        else if (GameManager.Instance.coat_sessior_counter == 2)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            // For the second cut, both objects turn about 10 degrees while moving, to line up with
            // the right arm.
            iTween.RotateTo(GameObject.Find("sesior"), iTween.Hash
                            ("rotation", new Vector3(0f, 0f, 10.411f), "time", 2.5f, "islocal", true));
            iTween.RotateTo(GameObject.Find("hand_sesior"), iTween.Hash
                         ("rotation", new Vector3(0f, 0f, 9.548f), "time", 2.5f, "islocal", true));
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
              ("position", new Vector3(1.169f, -1.582f, 90), "time", 2.5f, "islocal", true));
            iTween.MoveTo(GameObject.Find("hand_sesior"), iTween.Hash
                           ("position", new Vector3(67.9f, -160.7f, 0), "time", 2.5f, "islocal", true,
                           "oncomplete", "cutting_left_arm", "oncompletetarget", gameObject));
        }
        else if (GameManager.Instance.coat_sessior_counter == 3)
        {
            GameObject.Find("onsound").GetComponent<AudioSource>().Play();
            // For the collar cut, both objects turn about 190 degrees, which flips them to face
            // the other way.
            iTween.RotateTo(GameObject.Find("sesior"), iTween.Hash
                           ("rotation", new Vector3(0f, 0f, 189.8f), "time", 2.5f, "islocal", true));
            iTween.RotateTo(GameObject.Find("hand_sesior"), iTween.Hash
                         ("rotation", new Vector3(0f, 0f, 188.93f), "time", 2.5f, "islocal", true));
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
              ("position", new Vector3(0.845f, -0.252f, 90), "time", 2.5f, "islocal", true));
            iTween.MoveTo(GameObject.Find("hand_sesior"), iTween.Hash
                           ("position", new Vector3(34.7f, -27.3f, 0), "time", 2.5f, "islocal", true,
                           "oncomplete", "cutting_left_arm", "oncompletetarget", gameObject));
        }
    }
    // =======sessior cutting move
    IEnumerator cutting_left_arm()
    {

        // Each branch hides cutting_sessior, waits 0.5 seconds, runs the scissor animation and
        // sound along the cut, moves the cut piece away, then raises the counter. No branch
        // matches a counter outside 1 to 3.
        if (GameManager.Instance.coat_sessior_counter == 1)
        {
            // cutting_sessior stays hidden for the whole cut, so it cannot be used while a cut is
            // still playing.
            cutting_sessior.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = true;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                          ("position", new Vector3(-0.299f, -0.659f, 90), "time", 2.5f, "islocal", true));
            // Moved while hidden, so it reappears already at the spot for the next cut.
            cutting_sessior.transform.localPosition = new Vector3(-78.9f, -67.9f, 0);
            // 0.5 + 1.4 seconds of cutting in total for the left arm, against a 2.5-second scissor
            // tween, so the animation stops before the tween ends.
            yield return new WaitForSeconds(1.4f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = false;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Stop();
            // Slides the cut left arm aside, showing the cut is done.
            iTween.MoveTo(GameObject.Find("coat7-left-arm"), iTween.Hash
                        ("position", new Vector3(-1.102f, -1.826f, 0), "time", 2.5f, "islocal", true));
            cutting_sessior.SetActive(true);
            // Incremented last, so a press on the next step before this point still reads the old
            // value.
            GameManager.Instance.coat_sessior_counter += 1;
        }
        else if (GameManager.Instance.coat_sessior_counter == 2)
        {
            cutting_sessior.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = true;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                          ("position", new Vector3(1.424f, -0.721f, 90), "time", 2.5f, "islocal", true));
            // Right-arm cut: the scissors cut for 2.0 seconds, then the right arm slides away and
            // the counter becomes 3.
            cutting_sessior.transform.localPosition = new Vector3(93.4f, -74.6f, 0);
            yield return new WaitForSeconds(2.0f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = false;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Stop();
            iTween.MoveTo(GameObject.Find("coat7--right-arm"), iTween.Hash
                        ("position", new Vector3(1.787f, -1.6923f, 0), "time", 2.5f, "islocal", true));
            cutting_sessior.SetActive(true);
            GameManager.Instance.coat_sessior_counter += 1;
        }
        else if (GameManager.Instance.coat_sessior_counter == 3)
        {
            // Collar cut: two passes of the scissors with a turn between them. The total cutting
            // time is 0.5 + 0.5 + 0.5 + 1.4 = 2.9 seconds.
            cutting_sessior.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = true;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Play();
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                          ("position", new Vector3(0.503f, -1.687f, 90), "time", 3.5f, "islocal", true));
            cutting_sessior.transform.localPosition = new Vector3(0.5f, -170.8f, 0);
            yield return new WaitForSeconds(0.5f);
            // Turns the scissors to about 41 degrees halfway through the cut, while the first move
            // tween is still running.
            iTween.RotateTo(GameObject.Find("sesior"), iTween.Hash
                         ("rotation", new Vector3(0f, 0f, 41.289f), "time", 2.5f, "islocal", true));
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                         ("position", new Vector3(0.197f, -0.466f, 90), "time", 3.5f, "islocal", true));
            cutting_sessior.transform.localPosition = new Vector3(-29.2f, -48.8f, 0);
            // The counter is not raised after the collar. Instead the scissors leave and the last
            // step is started from iTween.
            yield return new WaitForSeconds(1.4f);
            GameObject.Find("sesior").GetComponent<Animator>().enabled = false;
            GameObject.Find("Scissors_sound").GetComponent<AudioSource>().Stop();
            // Slides the cut collar aside.
            iTween.MoveTo(GameObject.Find("coat7colar"), iTween.Hash
                        ("position", new Vector3(0.50261f, -0.64f, 0), "time", 2.5f, "islocal", true));
            //=====sessior hideing animation
            iTween.MoveTo(GameObject.Find("sesior"), iTween.Hash
                        ("position", new Vector3(8.18f, -2.49f, 90), "delay", 1.0f, "time", 1.0f, "islocal", true,
                        "oncomplete", "endpartical", "oncompletetarget", gameObject));
        }
    }
    //=====End partical paly 
    public void endpartical()
    {
        // Plays the closing particles and their sound, then waits 3 seconds before showing the
        // next control.
        end_p.GetComponent<ParticleSystem>().Play();
        partical_sound.GetComponent<AudioSource>().Play();
        Invoke("nextbutton", 3.0f);
    }
    /// <summary>
    /// Shows child 1 of this object again, which Start hid, as the last step of the scene.
    /// </summary>
    public void nextbutton()
    {
        transform.transform.GetChild(1).gameObject.SetActive(true);
    }
}
