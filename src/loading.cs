/*
 * Fills the bar Image by 0.005 per frame from empty, so it is full after about 200 frames, then
 * sets the shared load key to 1 on each frame, which the scene scripts poll before changing scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loading : MonoBehaviour {


	// Use this for initialization
	void Start () {
		GameObject.Find ("bar").GetComponent<Image> ().fillAmount = 0;
		PlayerPrefs.SetInt ("load", 0);
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("bar").GetComponent<Image> ().fillAmount < 1) {

			GameObject.Find ("bar").GetComponent<Image> ().fillAmount += 0.005f;

		}
		if(GameObject.Find ("bar").GetComponent<Image> ().fillAmount>=1){
		PlayerPrefs.SetInt ("load", 1);
		}

			
	}
}
