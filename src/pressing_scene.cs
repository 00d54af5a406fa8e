/*
 * Runs one garment-pressing scene as a timed chain of steps, keyed on the garment that
 * GameManager.Instance.selection and the matching per-garment index name. Awake and Start pick and
 * show the garment, play the intro, and reveal the water icon after 2.5 seconds. Each button press
 * then reveals the next button, and iTween oncomplete callbacks, coroutine waits and Invoke calls
 * move things along: water icon, water on-button, spray, steamer icon, steamer on-button, steam,
 * end particles, then child 1 of this object. Update watches the PlayerPrefs key "load" and
 * switches to the "stiching" scene once it reads 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class pressing_scene : MonoBehaviour
{

    /// <summary>
    /// The on-button appears only after its icon button is tapped in water_machine, and
    /// water_machine_button hides it again.
    /// </summary>
    public GameObject water_machine_on_button;
    public GameObject water_machine_icon_button;

    /// <summary>
    /// Same icon-then-on-button pair for the steamer; water_machine_move_back shows the icon once
    /// the spray step has finished.
    /// </summary>
    public GameObject steamer_machine_on_button;
    public GameObject steamer_machine_icon_button;

    /// <summary>
    /// Played only at the very end by endpartical, together with the sound on partical_sound.
    /// </summary>
    public GameObject end_p;
    public GameObject partical_sound;

    /// <summary>
    /// Each array is indexed by the garment's selection value minus one, so each one needs at least
    /// eight sprites.
    /// </summary>
    public Sprite[] shirt_cut_pieces;
    public Sprite[] coat_cut_pieces;
    public Sprite[] pent_cut_pieces;

    /// <summary>
    /// Set once the spray starts or returns; while either is true, Update raises the alpha of the
    /// water-drop sprites every frame.
    /// </summary>
    public bool spray_started, spray_returning;

    /// <summary>
    /// Runs before Start, so the garment and its waves sprite are already visible when Start swaps
    /// in the chosen sprite. A selection other than 1, 2 or 3 shows no garment.
    /// </summary>
    void Awake()
    {
        if (GameManager.Instance.selection == 1)
        {
            GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shirt_waves").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if (GameManager.Instance.selection == 2)
        {
            GameObject.Find("coat1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("coat_waves").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if (GameManager.Instance.selection == 3)
        {
            GameObject.Find("pant1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pent_waves").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
    void Start()
    {

        DorbeVan.ShowInterstitial();

        // Fixes the camera at a 3:2 width-to-height ratio, whatever the screen shape.
        Camera.main.aspect = 1.5f;

        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopLeft);

        // Clears any leftover "load" flag, so that Update does not jump straight to the next scene
        // on the first frame.
        PlayerPrefs.SetInt("load", 0);
        // Child 1 stays hidden until nextscene shows it at the end of the sequence.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        iTween.MoveTo(GameObject.Find("readyforpressing"), iTween.Hash("position", new Vector3(0.49361F, -0.2f, 0), "time", 1.0f, "islocal", true));
        // With the 2.5 s delay, this second tween starts after the first 1 s slide-in has long
        // finished, so the banner holds in place for 1.5 s and then slides out over 1 s.
        iTween.MoveTo(GameObject.Find("readyforpressing"), iTween.Hash("position", new Vector3(12F, 0.12f, 0), "delay", 2.5f, "time", 1.0f, "islocal", true));
        GameObject.Find("its time to iron the clothes").GetComponent<AudioSource>().Play();
        // Reveals the water icon at the moment the banner starts to leave.
        Invoke("watermachineon", 2.5f);


        if (GameManager.Instance.selection == 1)
        {
            // Case n picks sprite n-1; for example, shirtselection 3 shows shirt_cut_pieces[2].
            // Values outside 1 to 8 keep the sprite already set in the scene.
            switch (GameManager.Instance.shirtselection)
            {
                case 1:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[0];
                    break;
                case 2:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[1];
                    break;
                case 3:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[2];
                    break;
                case 4:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[3];
                    break;
                case 5:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[4];
                    break;
                case 6:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[5];
                    break;
                case 7:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[6];
                    break;
                case 8:
                    GameObject.Find("shirt_1").GetComponent<SpriteRenderer>().sprite = shirt_cut_pieces[7];
                    break;
            }

        }
        else if (GameManager.Instance.selection == 2)
        {
            switch (GameManager.Instance.coatselection)
            {
                case 1:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[0];
                    break;
                case 2:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[1];
                    break;
                case 3:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[2];
                    break;
                case 4:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[3];
                    break;
                case 5:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[4];
                    break;
                case 6:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[5];
                    break;
                case 7:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[6];
                    break;
                case 8:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat_cut_pieces[7];
                    break;
            }

        }
        else if (GameManager.Instance.selection == 3)
        {
            switch (GameManager.Instance.pentselection)
            {
                case 1:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[0];
                    break;
                case 2:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[1];
                    break;
                case 3:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[2];
                    break;
                case 4:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[3];
                    break;
                case 5:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[4];
                    break;
                case 6:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[5];
                    break;
                case 7:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[6];
                    break;
                case 8:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent_cut_pieces[7];
                    break;
            }

        }

    }
    /// <summary>
    /// Polled every frame, so whatever sets "load" to 1 moves the game on at the next frame. The
    /// key is reset first so it does not fire again.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("stiching");
        }
        if (spray_started)
        {
            // Each frame adds 0.002 to the alpha, so the drops fade in over roughly 500 frames,
            // which is about 8 s at 60 fps.
            GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
        }
        else if (spray_returning)
        {
            GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops2").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops3").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
            GameObject.Find("water-drops4").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().color.a + 0.002f);
        }
    }

    /// <summary>
    /// Called by Invoke from Start; the enabled Animator draws attention to the icon.
    /// </summary>
    public void watermachineon()
    {
        water_machine_icon_button.SetActive(true);
        water_machine_icon_button.GetComponent<Animator>().enabled = true;

    }
    /// <summary>
    /// Hides the on-button so it can't be pressed twice. Because of the 0.5 s delay and the 2 s
    /// move, the move-back step begins 2.5 s after the press.
    /// </summary>
    public void water_machine_button()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Shawer").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("spray-machine"), iTween.Hash("position", new Vector3(-5.5f, 0.66819f, 0), "delay", 0.5f, "time", 2.0f, "islocal", true, "oncomplete", "water_machine_move_back", "oncompletetarget", gameObject));
        water_machine_on_button.SetActive(false);
        spray_started = true;
    }

    /// <summary>
    /// Reached as the oncomplete callback of the spray move. The 7 s wait matches the 7 s return
    /// tween, so the shower stops just as the machine arrives. Adding 1 s and then 0.5 s, the
    /// steamer icon appears 8.5 s after this step begins, or 11 s after the water button press.
    /// </summary>
    IEnumerator water_machine_move_back()
    {
        spray_returning = true;
        iTween.MoveTo(GameObject.Find("spray-machine"), iTween.Hash("position", new Vector3(3.14f, 0.66819f, 0), "time", 7.0f, "islocal", true));
        yield return new WaitForSeconds(7.0f);
        GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Shawer").GetComponent<AudioSource>().Stop();

        yield return new WaitForSeconds(1.0f);
        GameObject.Find("stand").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("spray-machine").GetComponent<SpriteRenderer>().enabled = false;

        yield return new WaitForSeconds(0.5f);

        steamer_machine_icon_button.SetActive(true);
        steamer_machine_icon_button.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Second tap in the steamer step; it swaps the icon for the on-button in the same way
    /// water_machine does for the water step.
    /// </summary>
    public void steamer_machine()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        steamer_machine_on_button.SetActive(true);
        steamer_machine_on_button.GetComponent<Animator>().enabled = true;
        steamer_machine_icon_button.SetActive(false);
        steamer_machine_icon_button.GetComponent<Animator>().enabled = false;
    }

    /// <summary>
    /// The press starts two tweens at once. The needle turns over 22 s, and the press head comes
    /// down for 8 s with a 0.2 s delay, so steamer_machine_move_back runs 8.2 s after the press.
    /// </summary>
    public void steamer_machine_start()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        steamer_machine_on_button.SetActive(false);
        steamer_machine_on_button.GetComponent<Animator>().enabled = false;
        GameObject.Find("pressing machine").GetComponent<AudioSource>().Play();


        iTween.RotateTo(GameObject.Find("needel2"), iTween.Hash("rotation", new Vector3(0f, 0, -400f), "delay", 0.2f, "time", 22.0f, "islocal", true));
        iTween.MoveTo(GameObject.Find("steamer_up"), iTween.Hash("position", new Vector3(-0.17f, -1.39f, 0), "delay", 0.2F, "time", 8f,
            "islocal", true, "oncomplete", "steamer_machine_move_back", "oncompletetarget", gameObject));


    }

    /// <summary>
    /// The two 0.2 s waits let the press settle before steam starts. The lift tween has a 4 s delay
    /// and an 8 s duration, so the head starts rising 4.4 s into this coroutine and is still moving
    /// when the steam stops at 6.4 s.
    /// </summary>
    IEnumerator steamer_machine_move_back()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(GameObject.Find("steamer_up"), iTween.Hash("position", new Vector3(-0.17f, 2.34f, 0), "delay", 4f, "time", 8f,
           "islocal", true));
        GameObject.Find("smoke").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Stop();

        // Hides the wrinkle waves and the water drops, showing the garment as pressed. The branch
        // matches the waves sprite that Awake enabled.
        if (GameManager.Instance.selection == 1)
        {
            GameObject.Find("shirt_waves").GetComponent<SpriteRenderer>().enabled = false;

        }
        else if (GameManager.Instance.selection == 2)
        {
            GameObject.Find("coat_waves").GetComponent<SpriteRenderer>().enabled = false;

        }
        else if (GameManager.Instance.selection == 3)
        {
            GameObject.Find("pent_waves").GetComponent<SpriteRenderer>().enabled = false;

        }

        GameObject.Find("water-drops1").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("water-drops2").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("water-drops3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("water-drops4").GetComponent<SpriteRenderer>().enabled = false;


        yield return new WaitForSeconds(6.0f);
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("smoke").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pressing machine").GetComponent<AudioSource>().Stop();
        // The end particles start 7.4 s into this coroutine, and nextscene follows 3 s after that.
        Invoke("endpartical", 1.0f);
    }


    /// <summary>
    /// First tap in the water step; it swaps the pulsing icon for the on-button, which
    /// water_machine_button then handles.
    /// </summary>
    public void water_machine()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        water_machine_on_button.SetActive(true);
        water_machine_on_button.GetComponent<Animator>().enabled = true;
        water_machine_icon_button.SetActive(false);
        water_machine_icon_button.GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// The 3 s delay lets the end particles and sound play out before child 1 appears.
    /// </summary>
    public void endpartical()
    {
        end_p.GetComponent<ParticleSystem>().Play();
        partical_sound.GetComponent<AudioSource>().Play();
        Invoke("nextscene", 3.0f);
    }
    /// <summary>
    /// Shows the child that Start hid, which closes this scene's sequence.
    /// </summary>
    public void nextscene()
    {
        gameObject.transform.GetChild(1).gameObject.SetActive(true);

    }
}
