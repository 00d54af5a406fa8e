/*
 * Runs the shirt-picking screen. On start it shows an interstitial and a bottom banner, fixes the
 * camera aspect, clears the "load" flag and hides the second child. A button calls shirt with a
 * number from 1 to 8. That stores the choice in GameManager, plays a click and reveals the hidden
 * child half a second later. Update polls the "load" PlayerPrefs flag and loads the shirt_cutting
 * scene once it reads 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class shirtselection : MonoBehaviour
{

    void Start()
    {
        DorbeVan.ShowInterstitial();
        Camera.main.aspect = 1.5f;
        // Clearing the flag here stops a 1 left from an earlier scene from making Update load
        // shirt_cutting on the first frame.
        PlayerPrefs.SetInt("load",0);
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.bottom);
        // Child 1 stays hidden until a shirt is picked and the shirt_cutting coroutine turns it
        // back on.
        gameObject.transform.GetChild(1).gameObject.SetActive(false);

    }

    void Update()
    {
        // The flag is reset before LoadScene, so the next scene does not see a stale 1.
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("shirt_cutting");
        }
    }

    /// <summary>
    /// Only 1 to 8 match a case. Any other value leaves shirtselection at its previous value, but
    /// the click sound and the reveal still run.
    /// </summary>
    public void shirt(int shirt1)
    {
        switch(shirt1)
        {
            case 1:
                GameManager.Instance.shirtselection = 1;
                break;
            case 2:
                GameManager.Instance.shirtselection = 2;
                break;
            case 3:
                GameManager.Instance.shirtselection = 3;
                break;
            case 4:
                GameManager.Instance.shirtselection = 4;
                break;
            case 5:
                GameManager.Instance.shirtselection = 5;
                break;
            case 6:
                GameManager.Instance.shirtselection = 6;
                break;
            case 7:
                GameManager.Instance.shirtselection = 7;
                break;
            case 8:
                GameManager.Instance.shirtselection = 8;
                break;
        }
        Debug.Log(GameManager.Instance.shirtselection);
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        // The coroutine is started by its string name, so this text must match the IEnumerator
        // method name exactly.
        StartCoroutine("shirt_cutting");
    }

    IEnumerator shirt_cutting()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }

}
