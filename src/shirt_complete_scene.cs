/*
 * Runs a fixed sequence for one shirt: preparing the sketch, running a machine twelve times,
 * trimming four rough edges with a cutter, then three cuts that move the two arm pieces and the
 * cut body away, ending in a particle burst and a revealed child control. Steps hand off through
 * Invoke timers, iTween "oncomplete" callbacks aimed at this GameObject, and progress counters on
 * GameManager.Instance that click handlers read to choose their branch. Start reskins every shirt
 * part from the sprite arrays by GameManager.Instance.shirtselection. Update leaves for
 * pressing_scene once the "load" preference reads 1. Objects are fetched by name with
 * GameObject.Find on every use, so each named object must exist and be active when its step runs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class shirt_complete_scene : MonoBehaviour
{

	/// <summary>
	/// Each sprite array is indexed by shirtselection minus one in Start, so case 8 reads index 7;
	/// every array needs eight entries for all cases to resolve without an
	/// IndexOutOfRangeException.
	/// </summary>
	public Sprite[] shirtinner;
	public Sprite[] shirtouter;
	public Sprite[] right_rough_edge;
	public Sprite[] right1_rough_edge;
	public Sprite[] left_rough_edge;
	public Sprite[] left1_rough_edge;
	/// <summary>
	/// The next four arrays skin the pieces that shirt_cutpiece and sessior_button reveal: the cut
	/// body, collar and the two arms.
	/// </summary>
	public Sprite[] shirt;
	public Sprite[] shirt_colar;
	public Sprite[] shirt_left_arm;
	public Sprite[] shirt_right_arm;
	public static int rectFlag=0;
	public int sessior_counter;

	/// <summary>
	/// Start control for the machine; sketch shows it, On_Machine locks its Button and Animator for
	/// each 6 second run, and it is deactivated after the twelfth run.
	/// </summary>
	public GameObject On;
	public GameObject Off;
	/// <summary>
	/// Activated 2.5 seconds into the scene by sketchbuttonappear and hidden again by sketch.
	/// </summary>
	public GameObject sketch_sheet;
	public GameObject rough_edges;
	/// <summary>
	/// Activated by rough_edges_show, locked by remove_rough_edges and deactivated by
	/// sessior_button when the cutting stage begins.
	/// </summary>
	public GameObject hand_cutter;
	/// <summary>
	/// Activated with its Animator by sessior_button; sessior_move stops that Animator once it is
	/// clicked.
	/// </summary>
	public GameObject hand_sesior;
	/// <summary>
	/// Hidden for the length of each cut in cutting_left_arm and reactivated at a new local
	/// position after the first two cuts.
	/// </summary>
	public GameObject cutting_sessior;
	/// <summary>
	/// Its ParticleSystem is played by endpartical once the last cut's tween finishes.
	/// </summary>
	public GameObject end_p;
	public GameObject partical_sound;
	// Use this for initialization
	void Start ()
	{

		// Forces a 3:2 width-to-height ratio on the main camera, so the fixed local positions used
		// by the tweens below frame the same way on any screen.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BannerBottom);

		// Clears the flag Update polls, so a value of 1 left from earlier cannot reload
		// pressing_scene as soon as this scene opens.
		PlayerPrefs.SetInt ("load", 0);
		// Child 1 stays hidden until nextbutton activates it at the end of the sequence.
		transform.GetChild (1).gameObject.SetActive (false);

		// The progress counters live on GameManager.Instance, not on this component, so they are
		// zeroed here; cutter_move and cuttingsesior then ignore clicks until remove_rough_edges
		// and sessior_move set their counters to 1.
		GameManager.Instance.shirt_cutter_counter = 0;
		GameManager.Instance.machine_animation_counter = 0;
		GameManager.Instance.coat_sessior_counter = 0;


		// Slides the "readyforshirtsketch" object to (0.49361, -0.2) over 1 second, and the second
		// tween sends it to (12, 0.12) after a 2.5 second delay; the same in-then-out pair is
		// reused for each later banner.
		iTween.MoveTo (GameObject.Find ("readyforshirtsketch"), iTween.Hash ("position",new Vector3 (0.49361f , -0.2f,0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("readyforshirtsketch"), iTween.Hash ("position",new Vector3 (12.0f , 0.12f,0.0f),"delay",2.5f, "time", 1.0f, "islocal", true));

		GameObject.Find("its time to ready shirt sketch").GetComponent<AudioSource>().Play ();
		// Fires on the same 2.5 second mark as the banner starts leaving, so the sketch control
		// appears as the banner departs.
		Invoke ("sketchbuttonappear", 2.5f);

		// Picks sprite index shirtselection minus one for all ten parts; for example a selection
		// of 3 loads index 2 into every renderer. Any value outside 1 to 8 matches no case and
		// leaves the sprites assigned in the scene.
		switch (GameManager.Instance.shirtselection) {
		case 1:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner [0];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter [0];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge [0];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge [0];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge [0];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge [0];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt [0];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar [0];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm [0];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm [0];
			break;

		case 2:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[1];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[1];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[1];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[1];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[1];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[1];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite=shirt[1];
			GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer> ().sprite=shirt_colar[1];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite=shirt_left_arm[1];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[1];
			break;

		case 3:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[2];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[2];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[2];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[2];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[2];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[2];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt[2];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar[2];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm[2];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[2];
			break;

		case 4:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[3];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[3];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[3];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[3];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[3];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[3];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite=shirt[3];
			GameObject.Find("shirt1 colar").GetComponent<SpriteRenderer> ().sprite=shirt_colar[3];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite=shirt_left_arm[3];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[3];
			break;

		case 5:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[4];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[4];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[4];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[4];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[4];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[4];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt[4];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar[4];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm[4];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[4];
			break;

		case 6:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[5];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[5];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[5];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[5];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[5];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[5];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt[5];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar[5];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm[5];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[5];
			break;

		case 7:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[6];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[6];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[6];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[6];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[6];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[6];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt[6];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar[6];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm[6];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[6];
			break;

		case 8:
			GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().sprite = shirtinner[7];
			GameObject.Find ("shirt1.").GetComponent<SpriteRenderer> ().sprite = shirtouter[7];
			GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().sprite = left1_rough_edge[7];
			GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().sprite = left_rough_edge[7];
			GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().sprite = right1_rough_edge[7];
			GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().sprite = right_rough_edge[7];
			GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().sprite = shirt[7];
			GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().sprite = shirt_colar[7];
			GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer> ().sprite = shirt_left_arm[7];
			GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer> ().sprite = shirt_right_arm[7];
			break;
		}
	}

	
	// Update is called once per frame
	void Update ()
	{
	
		// Polled every frame; the flag is reset before the load so it cannot trigger again, and
		// Start also clears it on entry.
		if (PlayerPrefs.GetInt ("load") == 1) {
			PlayerPrefs.SetInt ("load", 0);

			SceneManager.LoadScene("pressing_scene");
		}
	}

	/// <summary>
	/// Moves "sisior" and "sessior_cutting_button" into place after a 1 second delay and disables
	/// the "sessior" Button so this runs once; the cut pieces are swapped in well before that delay
	/// ends.
	/// </summary>
	public void sessior(){

		//once sesior tool button is clicked the sesior will come on the screen and will become ready for cutting the shirt piece accordingly
		iTween.MoveTo (GameObject.Find ("sisior"), iTween.Hash ("position",new Vector3 (-0.343f, -1.459f ,0.0f),"delay",1.0f, "time", 1.0f, "islocal", true));

		//sesior cutting button moving downwards 
		iTween.MoveTo (GameObject.Find("sessior_cutting_button"),iTween.Hash("position",new Vector3(-34.7f ,-145.5f,0.0f),"delay",1f,"time",1.0f,"islocal",true));

		//sesior tool button will be disbaled after click once to complete the task
		GameObject.Find ("sessior").GetComponent<UnityEngine.UI.Button> ().enabled = false;	

		// The 0.1 second Invoke lands inside the tweens' 1 second delay, so the cut pieces are
		// visible before anything starts moving.
		Invoke ("shirt_cutpiece", 0.1f);
	}

	/// <summary>
	/// Hiding through SpriteRenderer.enabled rather than SetActive keeps these objects reachable by
	/// GameObject.Find for the tweens that move them later.
	/// </summary>
	public void shirt_cutpiece(){
		// As in sessior_button: the cut pieces are shown and the whole shirt sprite is hidden.
		GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().enabled = false;
	}

	/// <summary>
	/// Moves "hand_cutter" to (3.43, -2.023) local after a 1 second delay; it changes no counter or
	/// state.
	/// </summary>
	public void cutter(){
		iTween.MoveTo (GameObject.Find ("hand_cutter"), iTween.Hash ("position",new Vector3 (3.43f ,-2.023f,0.0f), "delay", 1.0f, "time", 1f, "islocal", true));
	}

	/// <summary>
	/// One machine run: sounds start, the "rod" Animator plays, and the On control is locked until
	/// machine_stop_animation fires 6 seconds later. The lock means only one pending Invoke exists
	/// at a time, so each click adds exactly one to machine_animation_counter.
	/// </summary>
	public void On_Machine(){

		//after press on button the machine motor on sound will play
		GameObject.Find("onsound").GetComponent<AudioSource>().Play();

		//once the on botton will press the rod of machine will start moving
		GameObject.Find("rod").GetComponent<Animator>().enabled=true;

		//the motor sound will play cause of start of its working
		GameObject.Find ("machineCutting").GetComponent<AudioSource> ().Play ();

		//once machine will operate the button will be disabled for few seconds
		On.GetComponent<Button> ().enabled = false;
		// Stopping the On Animator as well halts its prompt animation while the machine runs;
		// machine_stop_animation turns both back on.
		On.GetComponent<Animator> ().enabled = false;

		//machine will stop its work automatically after few seconds
		Invoke ("machine_stop_animation", 6f);
	}

	/// <summary>
	/// Ends a run and counts it. The stage finishes only when the count hits exactly 12, so the
	/// player must start the machine twelve times, at least 72 seconds of running. At 12 the On
	/// control is hidden, which stops further counting, and the sheet and "shirt1." tween to (8.04,
	/// 1.4); the second tween's completion calls rough_edges_show.
	/// </summary>
	public void machine_stop_animation(){
		//the rod will stop its motion
		GameObject.Find("rod").GetComponent<Animator>().enabled=false;

		//the motor sound will also stop
		GameObject.Find ("machineCutting").GetComponent<AudioSource> ().Stop ();

		//the machine animation counter will increments once machine will complte the cycle
		GameManager.Instance.machine_animation_counter++;

		//the on botton will become active in order to start machine again 
		On.GetComponent<Button> ().enabled = true;
		// Re-enabling here lets the next click start another run; on the twelfth run the control
		// is deactivated right after.
		On.GetComponent<Animator> ().enabled = true;

		//if and only if machine animation counter value becomes exactly 12
		if (GameManager.Instance.machine_animation_counter == 12) {

			//the on button will be hidden
			On.SetActive (false);

			//the shirt sketch will move away
			iTween.MoveTo (GameObject.Find("shirt_sheet"), iTween.Hash ("position",new Vector3 (8.04f ,1.4f,0.0f),"delay",1.0f, "time", 1.0f, "islocal", true));
			//the shirt's body will move after some delay, then the rough edges are shown
			iTween.MoveTo (GameObject.Find ("shirt1."), iTween.Hash ("position", new Vector3 (8.04f, 1.4f, 0.0f), "delay", 1.0f, "time", 1.0f, "islocal", true,"oncomplete","rough_edges_show","oncompletetarget",this.gameObject));

		}
	}

	/// <summary>
	/// Called by the Invoke in Start; the Animator draws attention to the control until sketch
	/// disables it.
	/// </summary>
	public void sketchbuttonappear(){
		//the sketch handling button will come on scene
		sketch_sheet.SetActive (true);

		//the animation will start for guiding the user to click on button
		sketch_sheet.GetComponent<Animator> ().enabled = true;

	}
	/// <summary>
	/// Click handler for the sketch control: reveals the "shirt_sheet" sprite, hides the sketch
	/// control and hands over to the machine's On control.
	/// </summary>
	public void sketch(){
		GameObject.Find ("shirt_sheet").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();

		sketch_sheet.SetActive (false);
		sketch_sheet.GetComponent<Animator> ().enabled=false;

		On.SetActive(true);
		On.GetComponent<Animator>().enabled=true;
	}


	/// <summary>
	/// Runs as the completion callback of the "shirt1." tween once the twelfth machine run ends. It
	/// reveals the four rough-edge sprites and the hand_cutter prompt, slides the
	/// "removeroughedges" banner in and out with a voice line, and schedules cutterbuttonshow for
	/// when that banner starts leaving.
	/// </summary>
	public void rough_edges_show(){
		hand_cutter.SetActive (true);
		hand_cutter.GetComponent<Animator> ().enabled = true;
		GameObject.Find ("shirt1left").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1 left.").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1 right").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1 right.").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("removeroughedges"), iTween.Hash ("position",new Vector3 (0.49361f , -0.2f,0.0f), "time", 1.0f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("removeroughedges"), iTween.Hash ("position",new Vector3 (12.0f , 0.12f,0.0f),"delay",2.5f, "time", 1.0f, "islocal", true));
			GameObject.Find("its time cutting rough stuf of shirt").GetComponent<AudioSource>().Play ();
			Invoke ("cutterbuttonshow", 2.5f);
			
	}
	/// <summary>
	/// Activates hand_cutter again after the banner's 2.5 second hold.
	/// </summary>
	public void cutterbuttonshow(){
		hand_cutter.SetActive (true);
	}

	/// <summary>
	/// Click handler on hand_cutter: locks its Button and Animator so it acts once, slides
	/// "edges_cutter" to the first edge's start point, and sets shirt_cutter_counter to 1, which is
	/// what arms cutter_move.
	/// </summary>
	public void remove_rough_edges(){
		GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
		hand_cutter.GetComponent<UnityEngine.UI.Button> ().enabled = false;
		hand_cutter.GetComponent<Animator> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (151.2f , -245.1f,9.4f),"delay",1f, "time", 0.5f, "islocal", true));
		GameManager.Instance.shirt_cutter_counter = 1;
	}


	/// <summary>
	/// Click handler for "edges_cutter". The counter, from 1 to 4, picks which rough edge to work
	/// on, and each branch tweens the tool to that edge's start point, then remove_rough_edge runs
	/// on completion. With the counter at 0 or above 4 a click does nothing.
	/// </summary>
	public void cutter_move(){


		if(GameManager.Instance.shirt_cutter_counter==1){
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			// The tool's Button stays disabled until remove_rough_edge finishes the edge, so the
			// counter cannot be read twice for the same edge.
			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = false;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (144.3f , -154.2f,13.1f), "time", 1f, "islocal", true,"oncomplete","remove_rough_edge","oncompletetarget",this.gameObject));
		}else if(GameManager.Instance.shirt_cutter_counter==2){
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = false;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (96.5f , -160.5f,38.4f),"time", 1.0f, "islocal", true,"oncomplete","remove_rough_edge","oncompletetarget",this.gameObject));
		}
		else if(GameManager.Instance.shirt_cutter_counter==3){
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = false;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Play ();
			// Edges 3 and 4 use 0.2 second approach tweens rather than 1 second, so those cuts
			// begin sooner after the click.
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (18.1f , -243.6f,80.3f),"time", 0.2f, "islocal", true,"oncomplete","remove_rough_edge","oncompletetarget",this.gameObject));
		}
		else if(GameManager.Instance.shirt_cutter_counter==4){
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = false;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (-81.5f , -240.7f,130.2f), "time", 0.2f, "islocal", true,"oncomplete","remove_rough_edge","oncompletetarget",this.gameObject));
		}


	}

	/// <summary>
	/// Completion callback of cutter_move's tweens. The counter is read once on entry and picks a
	/// path: waypoint tweens are issued every 0.5 seconds while each runs for 1 to 1.5 seconds,
	/// then the trimmed sprite moves aside. Edge 1 moves "shirt1left", 2 "shirt1 left.", 3 "shirt1
	/// right." and 4 "shirt1 right". Branches 1 to 3 then advance the counter, park the tool at the
	/// next start point and re-enable its Button.
	/// </summary>
	IEnumerator remove_rough_edge(){
		
		if (GameManager.Instance.shirt_cutter_counter == 1) {
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (135.7f, -81.7f, 17.7f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (121.3f, -35.7f, 25.3f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (74.1f, -18.4f, 50.3f), "time", 1f, "islocal", true));
		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("shirt1left"), iTween.Hash ("position", new Vector3 (-0.49f, 0.19f, 0.0f), "time", 1.0f, "islocal", true));
			// Advancing the counter here, after the waits, is what lets the next click on the tool
			// take the branch for edge 2.
			GameManager.Instance.shirt_cutter_counter++;

			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (93.1f , -147.8f,40.2f),"time", 1f, "islocal", true));


			// Re-enabled only after the counter has advanced, so the next click always sees the
			// new edge number.
			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = true;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Stop ();


		} else if (GameManager.Instance.shirt_cutter_counter == 2) {
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (101.1f, -203.1f, 36.0f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (89f, -229.6f, 42.4f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (44.1f, -245.7f, 66.2f), "time", 1f, "islocal", true));
	
			yield return new WaitForSeconds (0.5f);
			// Second edge moved aside; the tool then parks at (18.1, -243.6, 80.3), the same point
			// cutter_move's branch 3 tweens to.
			iTween.MoveTo (GameObject.Find ("shirt1 left."), iTween.Hash ("position", new Vector3 (-0.63f, 0.04f, 0.0f), "time", 1.0f, "islocal", true));
			GameManager.Instance.shirt_cutter_counter++;

			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (18.1f , -243.6f,80.3f),"time", 1f, "islocal", true));

			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = true;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Stop ();





		} else if (GameManager.Instance.shirt_cutter_counter == 3) {
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (-32.9f, -239.5f, 107.3f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (-25.7f, -125.5f, 103.5f), "time", 1.5f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			// Third edge is moved after two waypoints instead of three.
			iTween.MoveTo (GameObject.Find ("shirt1 right."), iTween.Hash ("position", new Vector3 (-0.7f, 0.09f, 0.0f), "time", 1f, "islocal", true));
		
			// Moves the counter to 4, selecting the final edge on the next click.
			GameManager.Instance.shirt_cutter_counter++;

			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position",new Vector3 (-83.3f , -255.1f,131.2f),"time", 1f, "islocal", true));

			GameObject.Find ("edges_cutter").GetComponent<Button> ().enabled = true;
			GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Stop ();
		} else if (GameManager.Instance.shirt_cutter_counter == 4) {
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (-73.1f, -145.3f, 125.8f), "time", 1f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (-54.5f, -52.3f, 115.9f), "time", 1.5f, "islocal", true));		
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (4.3f, -30.1f, 84.7f), "time", 1.5f, "islocal", true));


			yield return new WaitForSeconds (0.5f);
			// Last edge: the counter stays at 4 and the Button is not re-enabled, so the tool
			// takes no more clicks; this tween's completion calls rough_edges_out to close the
			// stage.
			iTween.MoveTo (GameObject.Find ("shirt1 right"), iTween.Hash ("position", new Vector3 (-0.87f, 0.2f, 0.0f), "time", 1f, "islocal", true,"oncomplete","rough_edges_out","oncompletetarget",this.gameObject));
		// Runs at once, while the last edge is still moving, since nothing here waits for the
		// tween.
		GameObject.Find ("machine sketching").GetComponent<AudioSource> ().Stop ();
		}

		




	}

	/// <summary>
	/// Sends all four trimmed edges to the same local point (8.81, -1.25) and the tool to (771,
	/// -30.1, -322), then shows the success banner and voice. After 3 seconds sketchisreadytext
	/// chains to the next banner, which in turn schedules sessior_button.
	/// </summary>
	public void rough_edges_out(){
		iTween.MoveTo (GameObject.Find ("shirt1left"), iTween.Hash ("position", new Vector3 (8.81f, -1.25f, 0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("shirt1 left."), iTween.Hash ("position", new Vector3 (8.81f, -1.25f, 0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("shirt1 right"), iTween.Hash ("position", new Vector3 (8.81f, -1.25f, 0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("shirt1 right."), iTween.Hash ("position", new Vector3 (8.81f, -1.25f, 0.0f), "time", 1.0f, "islocal", true));
		// Parks "edges_cutter" far from its working positions after the last trim.
		iTween.MoveTo (GameObject.Find ("edges_cutter"), iTween.Hash ("position", new Vector3 (771.0f, -30.1f, -322.0f), "time", 1.5f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("extraedgessuccessfulllyremoved"), iTween.Hash ("position",new Vector3 (0.49361f , -0.2f,0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("extraedgessuccessfulllyremoved"), iTween.Hash ("position",new Vector3 (12.0f , 0.12f,0.0f),"delay",2.5f, "time", 1.0f, "islocal", true));
		GameObject.Find ("extra fabrics succefully removed from shirt").GetComponent<AudioSource> ().Play ();
		// The 3 second wait outlasts this banner's 2.5 second delay before it leaves.
		Invoke ("sketchisreadytext", 3f);
	}

	/// <summary>
	/// Shows the "sketchisready" banner and voice, then after 2.5 seconds, as that banner starts
	/// leaving, sessior_button opens the cutting stage.
	/// </summary>
	public void sketchisreadytext(){
		iTween.MoveTo (GameObject.Find ("sketchisready"), iTween.Hash ("position",new Vector3 (0.49361f , -0.2f,0.0f), "time", 1.0f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("sketchisready"), iTween.Hash ("position",new Vector3 (12.0f , 0.12f,0.0f),"delay",2.5f, "time", 1.0f, "islocal", true));
		GameObject.Find ("sketch is ready").GetComponent<AudioSource> ().Play ();
		Invoke ("sessior_button", 2.5f);
	}

	/// <summary>
	/// Shows the separate cut pieces and hides the whole "shirt1" sprite, then swaps the
	/// hand_cutter prompt for hand_sesior with its Animator running to prompt the click that calls
	/// sessior_move.
	/// </summary>
	public void sessior_button(){

		GameObject.Find ("cut_shirt1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1 colar").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("shirt1-left-arm").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("shirt1right arm").GetComponent<SpriteRenderer>().enabled=true;
		GameObject.Find ("shirt1").GetComponent<SpriteRenderer> ().enabled = false;
		// hand_cutter is no longer needed once trimming is done; deactivating it keeps it from
		// reappearing over the cutting stage.
		hand_cutter.SetActive (false);
		hand_sesior.SetActive (true);
		hand_sesior.GetComponent<Animator> ().enabled = true;

	}
	/// <summary>
	/// Click handler for the cutting stage: moves "sesior" and "hand_sesior" into view over 2.5
	/// seconds, disables the "sessior" Button and stops the prompt animation. Setting
	/// coat_sessior_counter to 1 arms cuttingsesior for the first cut.
	/// </summary>
	public void sessior_move(){
		GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (3.4f , -2.3f, 90f), "time", 2.5f, "islocal", true));
		iTween.MoveTo (GameObject.Find ("hand_sesior"), iTween.Hash ("position",new Vector3 (341.0f , -230.0f,0.0f), "time", 2.5f, "islocal", true));
		GameObject.Find ("sessior").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		hand_sesior.GetComponent<Animator> ().enabled = false;
		// The counter is shared through GameManager.Instance; cuttingsesior and cutting_left_arm
		// both read it to choose the cut.
		GameManager.Instance.coat_sessior_counter = 1;
	}

	/// <summary>
	/// Click handler per cut. The counter, from 1 to 3, picks the start point and, for cuts 2 and
	/// 3, the z rotation for both "sesior" and "hand_sesior"; once the 2.5 second hand tween
	/// completes, cutting_left_arm performs the cut for the same counter value. Any other value
	/// does nothing.
	/// </summary>
	public void cuttingsesior(){
		if (GameManager.Instance.coat_sessior_counter == 1) {
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (-0.297f , -1.28f, 90f), "time", 2.5f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("hand_sesior"), iTween.Hash ("position",new Vector3 (-28.7f , -128f,0.0f), "time", 2.5f, "islocal", true,"oncomplete","cutting_left_arm","oncompletetarget",this.gameObject));
		} else if (GameManager.Instance.coat_sessior_counter == 2) {
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			// Rotation tweens run alongside the moves over the same 2.5 seconds, so orientation
			// and position arrive together.
			iTween.RotateTo (GameObject.Find ("sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f,3.159f), "time", 2.5f, "islocal", true));
			iTween.RotateTo (GameObject.Find ("hand_sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f,2.306f ), "time", 2.5f, "islocal", true));	
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (0.5151f , -1.1685f,90f) , "time", 2.5f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("hand_sesior"), iTween.Hash ("position",new Vector3 (51.98015f , -117.732f,0.0f) , "time", 2.5f, "islocal", true,"oncomplete","cutting_left_arm","oncompletetarget",this.gameObject));

		} else if (GameManager.Instance.coat_sessior_counter == 3) {
			GameObject.Find ("onsound").GetComponent<AudioSource> ().Play ();
			iTween.RotateTo (GameObject.Find ("sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f,189.654f), "time", 2.5f, "islocal", true));
			iTween.RotateTo (GameObject.Find ("hand_sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f,188.790f), "time", 2.5f, "islocal", true));	
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (0.439f , -0.088f, 90f), "time", 2.5f, "islocal", true));
			iTween.MoveTo (GameObject.Find ("hand_sesior"), iTween.Hash ("position",new Vector3 (43.2f , -8f,0.0f), "time", 2.5f, "islocal", true,"oncomplete","cutting_left_arm","oncompletetarget",this.gameObject));

		} 
	}

	/// <summary>
	/// Completion callback for all three cuts, chosen by coat_sessior_counter, whatever its name
	/// suggests. Cut 1 moves "shirt1right arm" away, cut 2 moves "shirt1-left-arm", and cut 3
	/// traces a path of moves and rotations before moving "cut_shirt1". The "sesior" Animator and
	/// "Scissors_sound" run only for the length of each cut.
	/// </summary>
	IEnumerator cutting_left_arm(){
		if (GameManager.Instance.coat_sessior_counter == 1) {
			// Hiding cutting_sessior at the start of each cut keeps it out of view while the cut
			// plays; it comes back at a new position afterwards.
			cutting_sessior.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("sesior").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Play ();

			
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (-0.72f , -0.558f, 90f), "time", 2.5f, "islocal", true));

			// Repositioned while hidden, so when reactivated it already sits at (-71, -55.8),
			// ready for cut 2.
			cutting_sessior.transform.localPosition = new Vector3 (-71f, -55.8f, 0f);
			yield return new WaitForSeconds (1.4f);
			GameObject.Find ("sesior").GetComponent<Animator> ().enabled = false;
			
			
			// The detached arm slides down over 2.5 seconds, in parallel with the clean-up lines
			// that follow.
			iTween.MoveTo (GameObject.Find ("shirt1right arm"), iTween.Hash ("position",new Vector3 (-0.53f , -1.635f,0.0f), "time", 2.5f, "islocal", true));
			cutting_sessior.SetActive (true);
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Stop ();
			// Moving to 2 makes the next cuttingsesior click take the second cut's branch.
			GameManager.Instance.coat_sessior_counter += 1;
		} else if (GameManager.Instance.coat_sessior_counter == 2) {
			cutting_sessior.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("sesior").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (0.847f , -0.427f,90f) ,"time", 2.5f, "islocal", true));

			cutting_sessior.transform.localPosition = new Vector3 (85.2f, -43.6f, 0f);
			yield return new WaitForSeconds (2f);
			GameObject.Find ("sesior").GetComponent<Animator> ().enabled = false;
			
			
			// Second cut finished: the left arm piece moves to (1.537, -1.688) and the counter
			// goes to 3 for the final cut.
			iTween.MoveTo (GameObject.Find ("shirt1-left-arm"), iTween.Hash ("position",new Vector3 (1.537f , -1.688f, 0f), "time", 2.5f, "islocal", true));
			cutting_sessior.SetActive (true);
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Stop ();
			GameManager.Instance.coat_sessior_counter += 1;
		} else if (GameManager.Instance.coat_sessior_counter == 3) {
			cutting_sessior.SetActive (false);
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("sesior").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Play ();

			// Final cut: five waypoint tweens, some with rotations, are issued every 0.5 seconds,
			// each lasting 1 to 1.5 seconds, followed by a 1.4 second hold before the Animator
			// stops.
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (0.166f , -0.789f, 0f), "time", 1.5f, "islocal", true));
			
			yield return new WaitForSeconds (0.5f);
			
			iTween.RotateTo (GameObject.Find ("sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f, 55.030f), "time", 1f, "islocal", true));
			
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (0.061f , -0.503f, 0f), "time", 1.5f, "islocal", true));
			
			iTween.RotateTo (GameObject.Find ("sesior"), iTween.Hash ("rotation",new Vector3 (0f, 0f, 178.370f), "time", 1f, "islocal", true));
			
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (-0.113f , -0.807f, 0f), "time", 1.5f, "islocal", true));
			iTween.RotateTo (GameObject.Find ("sesior"), iTween.Hash ("rotation",new Vector3 (0f , 0f, 53.544f), "time", 1.5f, "islocal", true));
			
			yield return new WaitForSeconds (0.5f);
			iTween.MoveTo (GameObject.Find ("sesior"), iTween.Hash ("position",new Vector3 (-0.299f , -0.429f, 0f), "time", 1.5f, "islocal", true));
			yield return new WaitForSeconds (1.4f);
			GameObject.Find("sesior").GetComponent<Animator>().enabled=false;
			// Moves the cut body to (0.49361, -1.854); the counter is not advanced and
			// cutting_sessior is not reactivated, so the cutting stage ends here.
			iTween.MoveTo (GameObject.Find ("cut_shirt1"), iTween.Hash ("position",new Vector3 (0.49361f , -1.854f,0.0f), "time", 2.5f, "islocal", true));
			// "sesior" leaves after a 1 second delay, and its completion calls endpartical to
			// start the ending.
			iTween.MoveTo (GameObject.Find("sesior"),iTween.Hash("position",new Vector3(6.86f,-0.33f,90.0f),"delay",1.0f,"time",1f,"islocal",true,"oncomplete","endpartical","oncompletetarget",this.gameObject));
			
			GameObject.Find ("Scissors_sound").GetComponent<AudioSource> ().Stop ();
		}
	}

	/// <summary>
	/// Plays the end_p particle system and partical_sound, then after 3 seconds nextbutton reveals
	/// the control hidden in Start.
	/// </summary>
	public void endpartical(){
		end_p.GetComponent<ParticleSystem> ().Play ();
		partical_sound.GetComponent<AudioSource> ().Play ();
		Invoke ("nextbutton", 3f);
	}
	public void nextbutton(){
		// Reverses the SetActive(false) on child 1 done in Start.
		transform.GetChild (1).gameObject.SetActive (true);
	}
	}
