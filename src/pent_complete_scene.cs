/*
 * Start shows the sprites chosen by GameManager.Instance.pentselection; after the sketch step,
 * each press of On's button runs the rod animation for 6 s.
 * GameManager.Instance.pent_machine_animation_counter, reset in Start, counts the finished runs,
 * and the ninth ends the step: the pieces slide away and end particles play. After that the second
 * child is activated, and Update moves to pressing_scene when the shared load key becomes 1.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class pent_complete_scene : MonoBehaviour {

	/// <summary>
	/// pentinner and pentouter are indexed in parallel by selection minus one, so each needs at
	/// least eight entries to cover selections up to 8.
	/// </summary>
	public Sprite[] pentinner;
	public Sprite[] pentouter;
	public GameObject On;

	public GameObject sketch_sheet;

	public GameObject hand_cutter;
	public GameObject hand_sesior;

	public GameObject cutting_sessior;

	public GameObject end_p;
	public GameObject partical_sound;
	void Start () {
		DorbeVan.ShowInterstitial ();
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion .BottomBanner);
		PlayerPrefs.SetInt ("load", 0);
		this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
		// Reset on each load so the nine-run count starts over; the counter lives on GameManager,
		// not on this component.
		GameManager .Instance .pent_machine_animation_counter =0;
		iTween.MoveTo (GameObject.Find ("readyforpant"), iTween.Hash ("position", new Vector3 (.49361f, -0.2f, 0f), "time", 1f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("readyforpant"), iTween.Hash ("position", new Vector3 (12f, 0.12f, 0f), "delay", 2.5f,"time", 1f, "islocal", true));

		GameObject.Find ("its time to ready pant sketch").GetComponent<AudioSource> ().Play ();

		// The sketch sheet appears at 2.5 s, when the second readyforpant tween begins its 1 s
		// exit.
		Invoke ("sketchbuttonappear", 2.5f);


		// Selection n in 1 to 8 picks index n-1; for example 3 uses pentinner[2] and pentouter[2].
		// Any other value leaves the sprites the scene already has.
		switch (GameManager .Instance .pentselection ) {

		case 1:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[0] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[0] ;
			break;
		case 2:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[1] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[1] ;break;
		case 3:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[2] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[2] ;break;
		case 4:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[3] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[3] ;break;
		case 5:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[4] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[4] ;break;
		case 6:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[5] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[5] ;break;
		case 7:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[6] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[6] ;break;
		case 8:
			GameObject .Find ("pent1_inner").GetComponent <SpriteRenderer >().sprite =pentinner[7] ;
			GameObject .Find ("pent1_outer").GetComponent <SpriteRenderer >().sprite =pentouter[7] ;break;
		}

	
	




	}
	

	void Update () {
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);

			// SceneManager.LoadScene needs pressing_scene in the build settings under exactly that
			// name.
			SceneManager.LoadScene ("pressing_scene");



		}

	}
	public void sketchbuttonappear(){
		sketch_sheet.SetActive (true);
		sketch_sheet.GetComponent<Animator> ().enabled = true;
	}
	/// <summary>
	/// Reveals pentsketch, swaps the sketch sheet for On, and turns on On's Animator.
	/// </summary>
	public void sketch(){
		GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("pentsketch").GetComponent<SpriteRenderer> ().enabled = true;

		sketch_sheet.SetActive (false);
		sketch_sheet.GetComponent<Animator> ().enabled = false;
		On.SetActive (true);
		On.GetComponent<Animator> ().enabled = true;
	}
	public void On_Machine(){
		GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("rod").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("machineCutting").GetComponent<AudioSource> ().Play ();
		// The button stays disabled for the 6 s run, so a second press cannot start an overlapping
		// run that would be counted twice.
		On.GetComponent<UnityEngine.UI.Button>().enabled = false;
		On.GetComponent<Animator> ().enabled = false;

		// machine_stop_animation is invoked by name after 6 s; renaming it leaves the rod running
		// and the button disabled.
		Invoke ("machine_stop_animation", 6f);
	}

	public void machine_stop_animation()
	{
		GameObject.Find ("rod").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("machineCutting").GetComponent<AudioSource> ().Stop ();
		GameManager.Instance.pent_machine_animation_counter++;
		On.GetComponent<UnityEngine.UI.Button>().enabled = true;
		On.GetComponent<Animator> ().enabled = true;
		// The check is for exactly 9, so nine completed runs (at least 9 × 6 s = 54 s) are needed;
		// then On is hidden and the sketch and outer piece move to local x 8.04.
		if (GameManager.Instance.pent_machine_animation_counter == 9) {


			On.SetActive (false);
			GameObject.Find ("rod").GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("pentsketch"), iTween.Hash ("position", new Vector3 (8.04f, 1.4f, 0f), "delay", 1f, "time", 1f, "islocal", true));
			// The outer piece has no delay and only a 0.35 s tween, so endpartical fires about
			// 0.35 s in, before the sketch starts its own move after a 1 s delay.
			iTween.MoveTo (GameObject.Find ("pent1_outer"), iTween.Hash ("position", new Vector3 (8.04f, 1.4f, 0f), "time", .35f, "islocal", true,"oncomplete","endpartical" ,"oncompletetarget",gameObject ));

		}


	}
public void endpartical(){
		end_p.GetComponent<ParticleSystem>().Play();
		partical_sound.GetComponent<AudioSource>().Play();

		// nextbutton runs 3 s after the particles start.
		Invoke ("nextbutton", 3f);
}
	public void nextbutton(){
		DorbeVan.ShowInterstitial ();
		// Showing the second child is what leads to the scene change through the load key polled
		// in Update.
		this.gameObject.transform.GetChild (1).gameObject.SetActive (true);


	}
}
