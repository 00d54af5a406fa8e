/*
 * Dress-up screen for the garment category stored in GameManager.Instance.selection. Awake enables
 * that category's buttons and base garment. Start resets dressup_counter, slides the timetoready
 * banner in and out, and gives the base garment the sprite of the earlier pick. Panel methods show
 * one option panel at a time and count each opening in the shared dressup_counter, and the fourth
 * opening slides the home button in. Change methods swap one sprite from an Inspector array by
 * index and play feedback. back_button, go_next1 and Update then lead back to mainmenu through
 * child 1 and the persisted "load" flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class dressup : MonoBehaviour
{
    /// <summary>
    /// Base garments that Awake toggles by category; selection 2 turns default_coat on but leaves
    /// default_shirt in whatever state the scene gives it.
    /// </summary>
    public GameObject default_shirt;
    public GameObject default_coat;
    /// <summary>
    /// Category buttons: Awake only ever switches these on, so buttons of other categories keep the
    /// state they have in the scene.
    /// </summary>
    public GameObject shirt_pocketbutton;
    public GameObject shirtbutton;
    public GameObject shirt_frontbutton;
    public GameObject pentbutton;
    public GameObject pent_pocketbutton;
    public GameObject pent_shadebutton;
    public GameObject coatbutton;
    public GameObject coat_colarbutton;
    /// <summary>
    /// Option sprite arrays indexed directly by the int each change method receives, so an index
    /// outside an array's length throws IndexOutOfRangeException. shirt_buttons, coats_button and
    /// pents_button are also read by Start at position pick minus one, so each needs at least eight
    /// entries.
    /// </summary>
    public Sprite[] hats;
    public Sprite[] masks;
    public Sprite[] glasses;
    public Sprite[] shirt_pockets;
    public Sprite[] shirt_buttons;
    public Sprite[] shirt_front_buttons;
    public Sprite[] pents_button;
    public Sprite[] pent_pockets_button;
    public Sprite[] pent_pocket_shades_button;
    public Sprite[] coats_button;
    public Sprite[] coat_colars_button;
    /// <summary>
    /// Renderers the change methods write into; shirt_front_button and its three numbered siblings
    /// always receive the same sprite.
    /// </summary>
    public GameObject hat;
    public GameObject mask;
    public GameObject glass;
    public GameObject shirt_pocket;
    public GameObject shirt_button;
    public GameObject shirt_front_button;
    public GameObject shirt_front_button1;
    public GameObject shirt_front_button2;
    public GameObject shirt_front_button3;
    public GameObject pent_button;
    public GameObject pent_pocket_button;
    public GameObject pent_pocket_shade_button;
    public GameObject coat_button;
    public GameObject coat_colar_button;
    //particals
    public GameObject start_partical;
    /// <summary>
    /// Particle systems are shared across change methods regardless of their names: eye_particals
    /// plays for every pant and coat change, bag_particals for hats, hair_particals for masks and
    /// feet_particals for glasses.
    /// </summary>
    public GameObject neckless_partical;
    public GameObject grid_particals;
    public GameObject pin_particals;
    public GameObject eye_particals;
    public GameObject hair_particals;
    public GameObject bag_particals;
    /// <summary>
    /// Played only once, in Start, alongside the banner; the other particle fields play on taps.
    /// </summary>
    public GameObject start_p;
    public GameObject feet_particals;
    //panals
    public GameObject hat_panal;
    /// <summary>
    /// After any panel method runs, exactly one of these eleven panels is active, because each
    /// method sets all eleven explicitly.
    /// </summary>
    public GameObject mask_panal;
    public GameObject glass_panal;
    public GameObject shirt_pocket_panal;
    public GameObject shirt_button_panal;
    public GameObject shirt_front_buttons_panal;
    public GameObject pents_button_panal;
    public GameObject pent_pockets_button_panal;
    public GameObject pent_pocket_shades_button_panal;
    public GameObject coat_button_panal;
    public GameObject coat_colars_button_panal;
    //sound clips
    public GameObject click_sound;
    public GameObject change_sound;
    /// <summary>
    /// Awake runs before Start, so the garments switched on here are already active when Start
    /// looks objects up with GameObject.Find, which only returns active objects. A selection other
    /// than 1, 2 or 3 enables nothing.
    /// </summary>
    void Awake()
    {
        if (GameManager.Instance.selection == 1)
        {
            shirt_pocketbutton.SetActive(true);
            shirtbutton.SetActive(true);
            shirt_frontbutton.SetActive(true);
            default_shirt.SetActive(true);
            // Hides the coat so the shirt shows on its own.
            default_coat.SetActive(false);
        }
        else if (GameManager.Instance.selection == 2)
        {
            coatbutton.SetActive(true);
            coat_colarbutton.SetActive(true);
            // Unlike the other two branches, this one does not touch default_shirt.
            default_coat.SetActive(true);
        }
        else if (GameManager.Instance.selection == 3)
        {
            pentbutton.SetActive(true);
            pent_pocketbutton.SetActive(true);
            pent_shadebutton.SetActive(true);
            // Pant mode also shows default_shirt and hides the coat.
            default_coat.SetActive(false);
            default_shirt.SetActive(true);
        }
    }
    void Start()
    {
        // Forces a 3:2 width-to-height viewport ratio on the main camera whatever the screen size,
        // the same as coatselection's Start.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);
        // Clears the persisted flag so that a 1 left over from an earlier scene does not make
        // Update leave at once.
        PlayerPrefs.SetInt("load", 0);
        // Child 1 stays hidden until go_next1 shows it after the home button is tapped.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
        //time to get ready 
        GameManager.Instance.dressup_counter = 0;
        // Two tweens on one object: the first reaches local (0, 1.91) after 1 s. The second waits
        // 2.5 s and then takes 1 s to reach x = 10.46, so the banner holds in place for 1.5 s and
        // is gone by 3.5 s.
        iTween.MoveTo(GameObject.Find("timetoready"), iTween.Hash("position", new Vector3(0f, 1.91f, 0f), "time", 1f, "islocal",true));
        iTween.MoveTo(GameObject.Find("timetoready"), iTween.Hash("position", new Vector3(10.46f, 1.91f, 0f), "delay", 2.5f, "time", 1f, "islocal", true));
        GameObject.Find("its time to get ready").GetComponent<AudioSource>().Play();
        start_p.GetComponent<ParticleSystem>().Play();
        //default selection of shirt
        if (GameManager.Instance.selection == 1)
        {
            // A pick n from 1 to 8 maps to shirt_buttons[n - 1]; for example, shirtselection 3
            // shows shirt_buttons[2]. Any other value leaves the default-shirt sprite as the scene
            // set it.
            switch (GameManager.Instance.shirtselection)
            {
                case 1:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[0];
                    break;
                case 2:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[1];
                    break;
                case 3:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[2];
                    break;
                case 4:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[3];
                    break;
                case 5:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[4];
                    break;
                case 6:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[5];
                    break;
                case 7:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[6];
                    break;
                case 8:
                    GameObject.Find("default-shirt").GetComponent<SpriteRenderer>().sprite = shirt_buttons[7];
                    break;
            }
        }
        //default selection of coat
        else if (GameManager.Instance.selection == 2)
        {
            // The value that coatselection.coat stores maps n to coats_button[n - 1], so a pick of
            // 8 reads coats_button[7]. Values outside 1 to 8 leave default_coat's sprite
            // unchanged.
            switch (GameManager.Instance.coatselection)
            {
                case 1:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[0];
                    break;
                case 2:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[1];
                    break;
                case 3:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[2];
                    break;
                case 4:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[3];
                    break;
                case 5:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[4];
                    break;
                case 6:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[5];
                    break;
                case 7:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[6];
                    break;
                case 8:
                    GameObject.Find("default_coat").GetComponent<SpriteRenderer>().sprite = coats_button[7];
                    break;
            }
        }
        //default selection of pent
        else if (GameManager.Instance.selection == 3)
        {
            // Same mapping for pants, on the object named default-pant. The three lookups mix
            // hyphens and underscores, so scene object names must match each string exactly.
            switch (GameManager.Instance.pentselection)
            {
                case 1:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[0];
                    break;
                case 2:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[1];
                    break;
                case 3:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[2];
                    break;
                case 4:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[3];
                    break;
                case 5:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[4];
                    break;
                case 6:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[5];
                    break;
                case 7:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[6];
                    break;
                case 8:
                    GameObject.Find("default-pant").GetComponent<SpriteRenderer>().sprite = pents_button[7];
                    break;
            }
        }
    }
    void Update()
    {
        // Polled every frame. When the persisted flag reads 1, this requests DorbeVan's Unity ad,
        // clears the flag so the stored value cannot trigger another load, and returns to
        // mainmenu.
        if (PlayerPrefs.GetInt("load") == 1)
        {
            DorbeVan.ShowUnityAd();
            
            PlayerPrefs.SetInt("load", 0);
            Application.LoadLevel("mainmenu");
        }
    }
    public void changehat(int headhat)
    {
        // Called with the tapped option's index, so index 0 is the first sprite in the Inspector
        // list.
        hat.GetComponent<SpriteRenderer>().sprite=hats[headhat];
        change_sound.GetComponent<AudioSource>().Play();
        bag_particals.GetComponent<ParticleSystem>().Play();

    }
    public void changemask(int facemask)
    {
        mask.GetComponent<SpriteRenderer>().sprite=masks[facemask];
        change_sound.GetComponent<AudioSource>().Play();
        hair_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changeglass(int eyeglass)
    {
        glass.GetComponent<SpriteRenderer>().sprite = glasses[eyeglass];
        change_sound.GetComponent<AudioSource>().Play();
        feet_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changeshirtpocket(int shirtpocket)
    {
        shirt_pocket.GetComponent<SpriteRenderer>().sprite = shirt_pockets[shirtpocket];
        neckless_partical.GetComponent<ParticleSystem>().Play();
        change_sound.GetComponent<AudioSource>().Play();
    }
    public void changeshirt(int dressshirt)
    {
        // Reads shirt_buttons, the same array Start uses for the base shirt, but writes into
        // shirt_button rather than the object named default-shirt.
        shirt_button.GetComponent<SpriteRenderer>().sprite = shirt_buttons[dressshirt];
        start_partical.GetComponent<ParticleSystem>().Play();
        change_sound.GetComponent<AudioSource>().Play();
    }
    public void changeshirtfrontbutton(int shirtbutton)
    {
        // One sprite is copied to all four front-button renderers so they always match; the index
        // must exist in shirt_front_buttons.
        shirt_front_button.GetComponent<SpriteRenderer>().sprite = shirt_front_buttons[shirtbutton];
        shirt_front_button1.GetComponent<SpriteRenderer>().sprite = shirt_front_buttons[shirtbutton];
        shirt_front_button2.GetComponent<SpriteRenderer>().sprite = shirt_front_buttons[shirtbutton];
        shirt_front_button3.GetComponent<SpriteRenderer>().sprite = shirt_front_buttons[shirtbutton];
        change_sound.GetComponent<AudioSource>().Play();
        pin_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changepent(int dresspent)
    {
        // pents_button serves both this option list and Start's base pant lookup, so reordering it
        // changes both.
        pent_button.GetComponent<SpriteRenderer>().sprite = pents_button[dresspent];
        change_sound.GetComponent<AudioSource>().Play();
        eye_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changepentpockets(int dresspentpocket)
    {
        pent_pocket_button.GetComponent<SpriteRenderer>().sprite = pent_pockets_button[dresspentpocket];
        change_sound.GetComponent<AudioSource>().Play();
        eye_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changepentshades(int dresspentpocketshades)
    {
        pent_pocket_shade_button.GetComponent<SpriteRenderer>().sprite = pent_pocket_shades_button[dresspentpocketshades];
        change_sound.GetComponent<AudioSource>().Play();
        eye_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changecoat(int dresscoat)
    {
        // coats_button likewise feeds both this option list and Start's base coat lookup.
        coat_button.GetComponent<SpriteRenderer>().sprite = coats_button[dresscoat];
        change_sound.GetComponent<AudioSource>().Play();
        eye_particals.GetComponent<ParticleSystem>().Play();
    }
    public void changecoatcolar(int colar)
    {
        coat_colar_button.GetComponent<SpriteRenderer>().sprite = coat_colars_button[colar];
        change_sound.GetComponent<AudioSource>().Play();
        eye_particals.GetComponent<ParticleSystem>().Play();
    }
    public void hatpanal()
    {
        hat_panal.SetActive(true);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        // The three accessory panels enable only their own renderer among hat, glasses and mask,
        // so just one accessory shows at a time. The clothing panels leave those renderers as they
        // were.
        GameObject.Find("hat").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("glasses").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("mask").GetComponent<SpriteRenderer>().enabled = false;
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        // Every panel opening adds one, repeat taps included. Only the opening that brings the
        // count to exactly 4 slides home to local (420, 169) over 1 s, so this happens once per
        // scene load, since Start zeroes the counter.
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void maskpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(true);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        // Disabling a renderer keeps its sprite, so the last chosen hat reappears unchanged when
        // its panel is reopened.
        GameObject.Find("hat").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("mask").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("glasses").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void glasspanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(true);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        // While this panel is open, only the glasses render; the hat and mask sprites are kept for
        // when their panels return.
        GameObject.Find("hat").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("glasses").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("mask").GetComponent<SpriteRenderer>().enabled = false;
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void shirt_pocketpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(true);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        // The clothing panels count toward the same threshold of 4 as the accessory panels,
        // whatever the category.
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void shirtpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(true);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void shirt_frontpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(true);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void pentpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(true);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void pentpocketpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(true);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void pentshadepanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(true);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void coatpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(true);
        coat_colars_button_panal.SetActive(false);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }
    public void coatcolarpanal()
    {
        hat_panal.SetActive(false);
        mask_panal.SetActive(false);
        glass_panal.SetActive(false);
        shirt_pocket_panal.SetActive(false);
        shirt_button_panal.SetActive(false);
        shirt_front_buttons_panal.SetActive(false);
        pents_button_panal.SetActive(false);
        pent_pockets_button_panal.SetActive(false);
        pent_pocket_shades_button_panal.SetActive(false);
        coat_button_panal.SetActive(false);
        coat_colars_button_panal.SetActive(true);
        click_sound.GetComponent<AudioSource>().Play();
        grid_particals.GetComponent<ParticleSystem>().Play();
        GameManager.Instance.dressup_counter++;
        if (GameManager.Instance.dressup_counter == 4)
        {
            iTween.MoveTo(GameObject.Find("home"), iTween.Hash("position", new Vector3(420f, 169f, 0f), "time", 1f, "islocal", true));
        }
    }

    /// <summary>
    /// The home button's handler, once the button has slid in on the 4th panel opened.
    /// </summary>
    public void back_button()
    {
        // The coroutine is started by its string name, so renaming go_next1 without updating this
        // string leaves nothing to start.
        StartCoroutine("go_next1");
    }
    IEnumerator go_next1()
    {
        // The half-second pause after the tap comes before child 1 appears.
        yield return new WaitForSeconds(0.5f);
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }
}
