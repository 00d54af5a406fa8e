/*
 * Records which of eight coats the player picked, then moves on to the coat_cutting scene. Start
 * fixes the camera aspect, clears the persisted "load" flag and hides child 1. A UI call to coat
 * stores the pick in GameManager.Instance.coatselection, plays a click and shows child 1 half a
 * second later. Update polls the "load" flag and, once it reads 1, requests DorbeVan's
 * interstitial, clears the flag and loads coat_cutting.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class coatselection : MonoBehaviour
{
    void Start()
    {
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);
        PlayerPrefs.SetInt("load", 0);
        gameObject.transform.GetChild(1).gameObject.SetActive(false);
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            DorbeVan.ShowInterstitial();
          
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("coat_cutting");
        }
    }

    public void coat(int coat1)
    {
        // Values outside 1 to 8 leave coatselection unchanged, but the click sound and the delayed
        // reveal of child 1 still run.
        if (coat1==1)
        {
            GameManager.Instance.coatselection = 1;
        }
        else if (coat1 == 2)
        {
            GameManager.Instance.coatselection = 2;
        }
        else if (coat1 == 3)
        {
            GameManager.Instance.coatselection = 3;
        }
        else if (coat1 == 4)
        {
            GameManager.Instance.coatselection = 4;
        }
        else if (coat1 == 5)
        {
            GameManager.Instance.coatselection = 5;
        }
        else if (coat1 == 6)
        {
            GameManager.Instance.coatselection = 6;
        }
        else if (coat1 == 7)
        {
            GameManager.Instance.coatselection = 7;
        }
        else if (coat1 == 8)
        {
            GameManager.Instance.coatselection = 8;
        }
        GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
        StartCoroutine("coat_cutting");
    }
    IEnumerator coat_cutting()
    {
        yield return new WaitForSeconds(0.5f);
        gameObject.transform.GetChild(1).gameObject.SetActive(true);
    }
}
