/*
 * Starts the menu music. PlayButton plays a click and, 0.5 s later, activates the second child;
 * Update then loads selection_scene once the shared load key turns 1. RateUs and MoreGames each
 * open a fixed URL and play the same click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class main_menu : MonoBehaviour {


	// Use this for initialization
	void Start () {
       Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.TopBanner);
        // Clears a stale load flag so the menu does not jump to selection_scene on its first
        // frame.
        PlayerPrefs.SetInt("load", 0);
        this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        GameObject.Find("tailor bg").GetComponent<AudioSource>().Play();
        if (!GameObject.Find("tailor bg").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("tailor bg").GetComponent<AudioSource>().Play();
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (PlayerPrefs.GetInt("load") == 1)
        {
            PlayerPrefs.SetInt("load", 0);
            Application.LoadLevel("selection_scene");


        }

    }
	public void PlayButton(){
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();
		// The coroutine is started by its string name, so renaming go_next breaks the button.
		StartCoroutine ("go_next");}
	IEnumerator go_next()
	{
		yield return new WaitForSeconds (0.5f);
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
	}
	public void RateUs(){
		Application.OpenURL ("http://itunes.com/apps/zallerex/tailor.boutique.games.for.girls");

		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();


	}

	public void MoreGames(){
		Application.OpenURL ("http://itunes.com/apps/zallerex");
		GameObject.Find("Clik_1").GetComponent<AudioSource>().Play();

	}
}
