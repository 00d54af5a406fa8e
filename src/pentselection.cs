/*
 * pent stores its argument in GameManager.Instance.pentselection, plays a click and, 0.5 s later,
 * activates the second child; Update then loads pent_cutting when the shared load key becomes 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class pentselection : MonoBehaviour {


	// Use this for initialization
	void Start () {
		DorbeVan.ShowInterstitial ();
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion .BottomBanner);
        PlayerPrefs.SetInt("load", 0);
        this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update () {

        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            SceneManager.LoadScene("pent_cutting");


        }
    }
	public void pent(int pent1){

		// Only 1 to 8 are stored: pent(3) sets 3, while pent(0) or pent(9) keep the earlier value,
		// which pent_complete_scene's switch later reads.
		switch(pent1){
		case 1:
			GameManager .Instance .pentselection =1;
			break;
		case 2:
			GameManager .Instance .pentselection =2;
			break;
		case 3:
			GameManager .Instance .pentselection =3;
			break;
		case 4:
			GameManager .Instance .pentselection =4;
			break;
		case 5:
			GameManager .Instance .pentselection =5;
			break;
		case 6:
			GameManager .Instance .pentselection =6;
			break;
		case 7:
			GameManager .Instance .pentselection =7;
			break;
		case 8:
			GameManager .Instance .pentselection =8;
			break;
	}
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		// Started by string name, so the coroutine must keep the name pent_cutting.
		StartCoroutine ("pent_cutting");
	}
	IEnumerator pent_cutting()
	{
		yield return new WaitForSeconds (0.5f);
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
	}

}
