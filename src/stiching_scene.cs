/*
 * Runs the sewing-machine scene for one garment, picked by GameManager.selection: 1 uses the shirt
 * objects, 2 the coat objects and 3 the pant object. Awake turns on the renderers for that
 * garment. Start slides the sewing panel in and out, plays a voice clip, paints the chosen style's
 * sprites and schedules machineon. Pressing ON (machine_on) starts the slider animation, the
 * machine sound and a timed coroutine. When that coroutine ends, endpartical and then nextbutton
 * run and reveal child 1. Update polls the "load" PlayerPrefs flag and moves to face_spa_scene
 * once it reads 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class stiching_scene : MonoBehaviour
{
    /// <summary>
    /// The four shirt arrays are parallel. Style n uses element n-1 of each, so each needs at least
    /// as many entries as the highest shirt style used, up to 8.
    /// </summary>
    public Sprite[] shirt;
    public Sprite[] shirt_colar;
    public Sprite[] shirt_left_arm;
    public Sprite[] shirt_right_arm;

    /// <summary>
    /// Same layout as the shirt arrays, read with GameManager.coatselection minus one.
    /// </summary>
    public Sprite[] coat;
    public Sprite[] coat_colar;
    public Sprite[] coat_left_arm;
    public Sprite[] coat_right_arm;
    /// <summary>
    /// Pant sprites, one per style, read with GameManager.pentselection minus one. The pant is a
    /// single object, so there is no collar or arm array.
    /// </summary>
    public Sprite[] pent1;

    /// <summary>
    /// Indexed directly by change_thread's argument with no offset, so button values start at 0.
    /// </summary>
    public Sprite[] threads;
    /// <summary>
    /// The sprite shown on this object is replaced with the chosen threads entry.
    /// </summary>
    public GameObject thread;

    /// <summary>
    /// The machine's start control. Start disables its Button, machineon enables its Button and
    /// Animator, and machine_on disables both again.
    /// </summary>
    public GameObject ON;
    /// <summary>
    /// Must carry a ParticleSystem, which endpartical plays when sewing ends.
    /// </summary>
    public GameObject end_p;
    public GameObject partical_sound;

    /// <summary>
    /// Awake runs before this object's Start, so the renderers are on before Start swaps their
    /// sprites. GameObject.Find returns only active objects, so these objects must be active in the
    /// scene with their SpriteRenderer disabled. A selection outside 1 to 3 leaves every garment
    /// hidden.
    /// </summary>
    private void Awake()
    {

        if(GameManager.Instance.selection == 1)
        {
            GameObject.Find("machine-slider").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("steper1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shirt1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if(GameManager.Instance.selection == 2)
        {
            GameObject.Find("machine-slider_coat").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("steper2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("coat1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().enabled = true;
        }
        else if(GameManager.Instance.selection == 3)
        {
            GameObject.Find("machine-slider_pent").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("steper3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pant1").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
	/// <summary>
	/// The three panel blocks are exclusive because selection holds one value, so at most one panel
	/// moves and one machineon is scheduled.
	/// </summary>
	void Start ()
    {
        Camera.main.aspect = 1.5f;
        // Clearing the flag keeps a 1 from an earlier scene from making Update jump straight to
        // face_spa_scene.
        PlayerPrefs.SetInt("load", 0);
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.top);
        // Child 1 stays hidden until nextbutton, after sewing finishes.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        // ON is not clickable until machineon runs 2.5 s later, so sewing cannot start before the
        // panel tweens have begun.
        ON.GetComponent<Button>().enabled = false;

        if(GameManager.Instance.selection == 1)
        {
            // The first tween moves the panel to local (0.49361, -0.2, 0) over 1 s. The second
            // waits 2.5 s and moves it to local (12, 0.12, 0) over 1 s. For example, the panel
            // arrives at 1 s, sits until 2.5 s, and is gone by 3.5 s, while ON becomes usable at
            // 2.5 s.
            iTween.MoveTo(GameObject.Find("sweing_shirt"), iTween.Hash("position", new Vector3(0.49361f,-0.2f,0), "time", 1f, "islocal", true));
            iTween.MoveTo(GameObject.Find("sweing_shirt"), iTween.Hash("position", new Vector3(12,0.12f,0), "delay", 2.5f, "time", 1f, "islocal", true));
            GameObject.Find("Its time to sewing the shirt").GetComponent<AudioSource>().Play();
            // Invoke takes the method name as a string, so it must match machineon exactly.
            Invoke("machineon", 2.5f);
        }

        if (GameManager.Instance.selection == 2)
        {
            iTween.MoveTo(GameObject.Find("sweing_coat"), iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1f, "islocal", true));
            iTween.MoveTo(GameObject.Find("sweing_coat"), iTween.Hash("position", new Vector3(12, 0.12f, 0), "delay", 2.5f, "time", 1f, "islocal", true));
            GameObject.Find("its time to sewing the coat").GetComponent<AudioSource>().Play();
            Invoke("machineon", 2.5f);
        }

        if (GameManager.Instance.selection == 3)
        {
            iTween.MoveTo(GameObject.Find("sweing_pant"), iTween.Hash("position", new Vector3(0.49361f, -0.2f, 0), "time", 1f, "islocal", true));
            iTween.MoveTo(GameObject.Find("sweing_pant"), iTween.Hash("position", new Vector3(12, 0.12f, 0), "delay", 2.5f, "time", 1f, "islocal", true));
            GameObject.Find("its time to sewing the pant").GetComponent<AudioSource>().Play();
            Invoke("machineon", 2.5f);
        }

        // Style number n picks index n-1 in every array. For example, shirtselection 3 puts
        // shirt[2], shirt_colar[2], shirt_left_arm[2] and shirt_right_arm[2] on the four shirt
        // objects. A number outside 1 to 8 keeps the sprites already set in the scene.
        if(GameManager.Instance.selection == 1)
        {
            switch (GameManager.Instance.shirtselection)
            {
                case 1:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[0];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[0];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[0];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[0];
                    break;
                case 2:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[1];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[1];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[1];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[1];
                    break;
                case 3:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[2];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[2];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[2];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[2];
                    break;
                case 4:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[3];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[3];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[3];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[3];
                    break;
                case 5:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[4];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[4];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[4];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[4];
                    break;
                case 6:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[5];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[5];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[5];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[5];
                    break;
                case 7:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[6];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[6];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[6];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[6];
                    break;
                case 8:
                    GameObject.Find("shirt1").GetComponent<SpriteRenderer>().sprite = shirt[7];
                    GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer>().sprite = shirt_colar[7];
                    GameObject.Find("shirt1-left-arm").GetComponent<SpriteRenderer>().sprite = shirt_left_arm[7];
                    GameObject.Find("shirt1right arm").GetComponent<SpriteRenderer>().sprite = shirt_right_arm[7];
                    break;
            }
        }
        else if(GameManager.Instance.selection == 2)
        {
            // The coat path reads coatselection, not shirtselection, and maps it to index n-1 the
            // same way.
            switch (GameManager.Instance.coatselection)
            {
                case 1:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[0];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[0];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[0];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[0];
                    break;
                case 2:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[1];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[1];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[1];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[1];
                    break;
                case 3:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[2];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[2];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[2];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[2];
                    break;
                case 4:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[3];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[3];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[3];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[3];
                    break;
                case 5:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[4];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[4];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[4];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[4];
                    break;
                case 6:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[5];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[5];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[5];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[5];
                    break;
                case 7:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[6];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[6];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[6];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[6];
                    break;
                case 8:
                    GameObject.Find("coat1").GetComponent<SpriteRenderer>().sprite = coat[7];
                    GameObject.Find("coat1colar").GetComponent<SpriteRenderer>().sprite = coat_colar[7];
                    GameObject.Find("coat1-left-arm").GetComponent<SpriteRenderer>().sprite = coat_left_arm[7];
                    GameObject.Find("coat1-right-arm").GetComponent<SpriteRenderer>().sprite = coat_right_arm[7];
                    break;
            }
        }
        else if(GameManager.Instance.selection == 3)
        {
            // The pant path reads pentselection and sets only the one pant1 renderer.
            switch (GameManager.Instance.pentselection)
            {
                case 1:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[0];
                    break;
                case 2:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[1];
                    break;
                case 3:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[2];
                    break;
                case 4:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[3];
                    break;
                case 5:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[4];
                    break;
                case 6:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[5];
                    break;
                case 7:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[6];
                    break;
                case 8:
                    GameObject.Find("pant1").GetComponent<SpriteRenderer>().sprite = pent1[7];
                    break;
            }
        }
    }

    /// <summary>
    /// Same flag handshake as in the shirt-picking screen: reset to 0 first, then load the next
    /// scene.
    /// </summary>
    void Update()
    {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("face_spa_scene");
        }
    }

    /// <summary>
    /// Plays the click, shows threads[threadd] on the thread object, then disables all six thread
    /// buttons. The thread can therefore be chosen only once per load of this scene. For example, a
    /// button passing 2 shows the third sprite in threads.
    /// </summary>
    public void change_thread(int threadd)
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        thread.GetComponent<SpriteRenderer>().sprite = threads[threadd];
        GameObject.Find("thread1").GetComponent<Button>().enabled = false;
        GameObject.Find("thread2").GetComponent<Button>().enabled = false;
        GameObject.Find("thread3").GetComponent<Button>().enabled = false;
        GameObject.Find("thread4").GetComponent<Button>().enabled = false;
        GameObject.Find("thread5").GetComponent<Button>().enabled = false;
        GameObject.Find("thread6").GetComponent<Button>().enabled = false;

    }

    /// <summary>
    /// Called by Start's Invoke after 2.5 s. It makes ON pressable and starts its Animator.
    /// </summary>
    public void machineon()
    {
        ON.GetComponent<Button>().enabled = true;
        ON.GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Disabling ON's Button at once keeps a second press from starting another timer coroutine and
    /// another end sequence.
    /// </summary>
    public void machine_on()
    {
        GameObject.Find("onsound").GetComponent<AudioSource>().Play();
        ON.GetComponent<Button>().enabled = false;
        ON.GetComponent<Animator>().enabled = false;
        // Each garment has its own slider object and coroutine. The "machine sketching" sound is
        // shared, and the matching coroutine stops it.
        if (GameManager.Instance.selection == 1)
        {
            GameObject.Find("machine-slider").GetComponent<Animator>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            // Coroutine names are passed as strings and must match the IEnumerator method names
            // exactly.
            StartCoroutine("shirtstopanimator");
        }
        else if (GameManager.Instance.selection == 2)
        {
            GameObject.Find("machine-slider_coat").GetComponent<Animator>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            StartCoroutine("stopanimator");
        }
        else if (GameManager.Instance.selection == 3)
        {
            GameObject.Find("machine-slider_pent").GetComponent<Animator>().enabled = true;
            GameObject.Find("machine sketching").GetComponent<AudioSource>().Play();
            StartCoroutine("pentstopanimator");
        }
    }

    /// <summary>
    /// Shirt sewing lasts 40.5 s, coat 44.3 s and pant 42.5 s. For example, for a shirt child 1
    /// appears 40.5 + 1 + 3 = 44.5 s after ON is pressed, adding the endpartical and nextbutton
    /// delays.
    /// </summary>
    IEnumerator shirtstopanimator()
    {
        yield return new WaitForSeconds(40.5f);
        // The shared machine sound stops at the same moment the slider animation halts.
        GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();
        GameObject.Find("machine-slider").GetComponent<Animator>().enabled = false;
        if (GameObject.Find("machine-slider").GetComponent<Animator>().enabled == false)
        {
            Invoke("endpartical", 1);
        }
    }
    /// <summary>
    /// Coat counterpart of shirtstopanimator, with a longer 44.3 s wait and the coat slider.
    /// </summary>
    IEnumerator stopanimator()
    {
        yield return new WaitForSeconds(44.3f);
        GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();
        GameObject.Find("machine-slider_coat").GetComponent<Animator>().enabled = false;
        if (GameObject.Find("machine-slider_coat").GetComponent<Animator>().enabled == false)
        {
            Invoke("endpartical", 1);
        }
    }

    /// <summary>
    /// Pant counterpart, waiting 42.5 s and halting the pant slider.
    /// </summary>
    IEnumerator pentstopanimator()
    {
        yield return new WaitForSeconds(42.5f);
        GameObject.Find("machine sketching").GetComponent<AudioSource>().Stop();
        GameObject.Find("machine-slider_pent").GetComponent<Animator>().enabled = false;
        if (GameObject.Find("machine-slider_pent").GetComponent<Animator>().enabled == false)
        {
            Invoke("endpartical", 1);
        }
    }

    /// <summary>
    /// Plays the end particles and their sound together. The next button waits 3 s so the effect
    /// can be seen first.
    /// </summary>
    public void endpartical()
    {
        end_p.GetComponent<ParticleSystem>().Play();
        partical_sound.GetComponent<AudioSource>().Play();
        Invoke("nextbutton", 3);
    }

    /// <summary>
    /// Last step of the sequence. It shows an interstitial and reveals child 1, the same child
    /// Start hid.
    /// </summary>
    public void nextbutton()
    {
        DorbeVan.ShowInterstitial();
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }
}
