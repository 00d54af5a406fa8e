/*
 * Lets the player pick one of three scenes. Each button stores a choice from 1 to 3 in
 * GameManager.Instance.selection, plays the Clik_1 sound and, after half a second, shows an
 * interstitial and reveals child 1. Update then loads the matching scene once the PlayerPrefs
 * "load" flag reads 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selection_scene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// Clearing the flag first keeps a stale 1 saved from an earlier run from loading a scene
		// as soon as Update runs.
		PlayerPrefs.SetInt ("load", 0);
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BannerBottom);
		transform.gameObject.transform.GetChild (1).gameObject.SetActive (false);

	}

	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("load") == 1 && GameManager.Instance.selection == 1) {
			// Reset before loading, since LoadScene finishes on a later frame and Update would
			// otherwise request the load again.
			PlayerPrefs.SetInt ("load", 0);
			SceneManager.LoadScene ("shirt_scene");

		}
		if (PlayerPrefs.GetInt ("load") == 1 && GameManager.Instance.selection == 2) {
			PlayerPrefs.SetInt ("load", 0);
			SceneManager.LoadScene ("coat_scene");

		}
		if (PlayerPrefs.GetInt ("load") == 1 && GameManager.Instance.selection == 3) {
			PlayerPrefs.SetInt ("load", 0);
			SceneManager.LoadScene ("pent_scene");

		}


	}

	public void shirt()
	{
		GameManager.Instance.selection = 1;
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
        // The coroutine is started by name, so this string must match the method name exactly or
        // nothing runs.
        StartCoroutine ("shirt_scene");


	}
	IEnumerator shirt_scene()
	{
		yield return new WaitForSeconds (.5f);
        DorbeVan.ShowInterstitial();
		transform.gameObject.transform.GetChild (1).gameObject.SetActive (true);



	}
	public void coat()
	{
		GameManager.Instance.selection = 2;
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("coat_scene");


	}
	IEnumerator coat_scene()
	{
		yield return new WaitForSeconds (.5f);
        DorbeVan.ShowInterstitial();
		transform.gameObject.transform.GetChild (1).gameObject.SetActive (true);
	}
	 
	public void pent()
	{
		GameManager.Instance.selection = 3;
		GameObject.Find ("Clik_1").GetComponent<AudioSource> ().Play ();
		StartCoroutine ("pent_scene");


	}
	IEnumerator pent_scene()
	{
		yield return new WaitForSeconds (.5f);
        DorbeVan.ShowInterstitial();
		transform.gameObject.transform.GetChild (1).gameObject.SetActive (true);




	}
}
