/*
 * Plays a scripted story in one scene: a bike and car crash, an emergency number dialled one key
 * at a time, a fade to black, an ambulance trip to a hospital, a checkup and an operation with
 * tool choices, and finally a load of the selection scene. Control moves forward through UI button
 * callbacks, through coroutines started by string name, and through Update polling
 * GameManager.Instance.black_layer_bool. Most objects are located at run time with
 * GameObject.Find, which only returns active objects, so each step depends on the right objects
 * being active when it runs. The static instance field exposes the component to code that has no
 * reference to it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class brain_surgery_script : MonoBehaviour {

	public GameObject bike;
	public GameObject acidentel_bike;
	public GameObject car;
	public GameObject accident_Story;
	public GameObject food_Story_canvas;

	public GameObject ambulance_scene;
	public GameObject nine_png;
	public GameObject nine_one_png;
	public GameObject nine_one_one_png;
	public GameObject nine_button;
	public GameObject one_button;
	public GameObject one_one_button;
	public GameObject dial_button;
	public GameObject cellphone;
	public GameObject black_layer;
	public GameObject doctor_text;
	public GameObject ambulance;
	public GameObject ambulance_bg;
	public GameObject bakery_bg;
	public GameObject nurse;
	public GameObject strecher;
	public GameObject ambulance_inner_bg;
	public GameObject hospital_bg;
	public GameObject ambulance_inner_patient_bg;
	public GameObject full_ambulance;
	public GameObject ambulance_back;
	public GameObject ambulance_front;
	public GameObject checkup_scene;
	public GameObject checkup_canvas;
	public GameObject temp_button_panal;
	/// <summary>
	/// Indexed by the int passed to temp_button_sprite; an index outside the array throws.
	/// </summary>
	public Sprite[] temp_sprites;
	public GameObject temp_text;

	public GameObject operation_scene;
	public GameObject operation_canvas;
	public GameObject dot_mask;
	public GameObject dots;

	/// <summary>
	/// Whichever sprite is chosen is applied to marker_icon, its marker_tool child and the first
	/// four children of "markers".
	/// </summary>
	public Sprite[] marker_sprites;
	public GameObject marker_button_panal;

	/// <summary>
	/// Indexed by cutter_button_sprite, which applies the chosen sprite to several cutter objects
	/// and stores the index in GameManager.
	/// </summary>
	public Sprite[] cutter_sprites;
	public GameObject cutter_button_panal; 
	public GameObject cutter_button;
	public GameObject marker_button;

	public GameObject[] stiches_array;

	/// <summary>
	/// Set in Awake, so if several of these components exist, the one that woke last is the one
	/// held here.
	/// </summary>
	public static brain_surgery_script instance;
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Runs as a coroutine timeline. There is a 4 s background scroll, then the bike and car snap
	/// together in 0.1 s, and the crash sound plays 0.2 s later. The tyre animators are stopped 0.2
	/// s and then 0.1 s after that. With two further 1 s waits, the first dial button appears about
	/// 6.5 s after start.
	/// </summary>
	IEnumerator Start()
	{
		accident_Story.SetActive (true);
		food_Story_canvas.SetActive (true);
		GameObject.Find ("van_s").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("bike_s").GetComponent<AudioSource> ().Play ();
		// Background music is lowered to 0.1 while the engine sounds play and is raised to 0.35
		// once they are stopped after the crash.
		GameObject.Find ("gameplay_s").GetComponent<AudioSource> ().volume = 0.1f;
		iTween.MoveTo (GameObject.Find ("bike_bg"), iTween.Hash ("Position", new Vector3 (-34.22f, 0, 0), "time", 4.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (4.0f);
		iTween.MoveTo (bike, iTween.Hash ("Position", new Vector3 (-0.04f, 0, 0), "time", 0.1f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (car, iTween.Hash ("Position", new Vector3 (4.33f, 0, 0), "time", 0.1f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("accident2_s").GetComponent<AudioSource> ().Play ();
	
		// Enabling the animators starts the impact animation. They are turned off again once the
		// crashed bike sprite has replaced the intact one.
		bike.GetComponent<Animator> ().enabled = true;
		car.GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("car_tyres").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("bike_tyres").GetComponent<Animator> ().enabled = false;
		bike.SetActive (false);
		acidentel_bike.SetActive (true);
		GameObject.Find ("van_s").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("bike_s").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("gameplay_s").GetComponent<AudioSource> ().volume = 0.35f;
		bike.GetComponent<Animator> ().enabled = false;
		car.GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (1.0f);
		cellphone.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		nine_button.SetActive (true);
	}

	void Update()
	{
		// Fades the overlay by adding 0.01 alpha per frame while keeping RGB black, so the speed
		// depends on frame rate: from alpha 0 it takes 100 frames, about 1.7 s at 60 fps. When
		// alpha reaches 1, the story objects are swapped for the ambulance scene.
		if (GameManager.Instance.black_layer_bool == true) {
			black_layer.GetComponent<Image> ().color = new Color (0, 0, 0, black_layer.GetComponent<Image> ().color.a + 0.01f);
			if (black_layer.GetComponent<Image> ().color.a >= 1) {
				black_layer.SetActive (false);
				accident_Story.SetActive (false);
				food_Story_canvas.SetActive (false);
				ambulance_scene.SetActive (true);
				// Clearing the flag makes this branch run once; without it, ambulance_move_to_cafe
				// would be started again every frame while the flag stayed true.
				GameManager.Instance.black_layer_bool = false;
				GameObject.Find ("call_s").GetComponent<AudioSource> ().Stop ();
				StartCoroutine ("ambulance_move_to_cafe");
			}
		}
	}

	/// <summary>
	/// Each dial handler hides its own button and reveals the next, so the keys can only be pressed
	/// in the order nine, one, one, dial. Each one swaps in the display image for the digits
	/// entered so far.
	/// </summary>
	public void press_nine()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();
		nine_png.SetActive (true);
		nine_button.SetActive (false);
		one_button.SetActive (true);
	}

	public void press_one()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();
		nine_png.SetActive (false);
		nine_one_png.SetActive (true);
		one_button.SetActive (false);
		one_one_button.SetActive (true);
	}

	public void press_one_one()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();
		nine_one_png.SetActive (false);
		nine_one_one_png.SetActive (true);
		one_one_button.SetActive (false);
		dial_button.SetActive (true);
	}

	public void press_dial_button()
	{
		GameObject.Find ("call_s").GetComponent<AudioSource> ().Play ();
		dial_button.SetActive (false);
		StartCoroutine ("call_ambulance");
	}

	/// <summary>
	/// After 1 s, shows the black overlay and sets the shared flag. Update then performs the fade
	/// and starts the ambulance sequence.
	/// </summary>
	IEnumerator call_ambulance()
	{
		yield return new WaitForSeconds (1.0f);
		black_layer.SetActive (true);
		cellphone.SetActive (false);
		GameManager.Instance.black_layer_bool = true;
	}


	/// <summary>
	/// Scrolls ambulance_bg behind a stationary ambulance to suggest driving, then switches to the
	/// bakery backdrop. Swapping full_ambulance for the separate back and front pieces shows the
	/// doors open while the stretcher animates between them. The sequence ends with the doctor
	/// talking over the inner backdrop.
	/// </summary>
	IEnumerator ambulance_move_to_cafe()
	{
		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().Play ();
		ambulance.SetActive (true);
		ambulance_bg.SetActive (true);
		iTween.MoveTo (ambulance_bg, iTween.Hash ("Position", new Vector3 (-9.02f, 0, 0), "time", 4.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (4.0f);
		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().volume = 0.1f;
		ambulance_bg.SetActive (false);
		bakery_bg.SetActive (true);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		// These set world position rather than local position, unlike the iTween moves, which use
		// islocal.
		ambulance.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		ambulance.transform.position = new Vector3 (0.0f, 0.18f, 0.0f);
		nurse.SetActive (true);
		strecher.SetActive (true);
		yield return new WaitForSeconds (2.0f);
		full_ambulance.SetActive (false);
		ambulance_back.SetActive (true);
		ambulance_front.SetActive (true);
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		// Rebind returns the animator to its default state, so the named clip plays from its start
		// even if the animator ran before.
		strecher.GetComponent<Animator> ().Rebind ();
		strecher.GetComponent<Animator> ().Play ("strecher_move_in_ambulance");
		strecher.GetComponent<Animator> ().enabled = true;
		GameObject.Find ("strecture_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.2f);
		full_ambulance.SetActive (true);
		ambulance_back.SetActive (false);
		ambulance_front.SetActive (false);
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (nurse, iTween.Hash ("Position", new Vector3 (6.87f, 0.5f, 0), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (3.0f);
		nurse.transform.localScale = new Vector3 (-1.0f, 1.0f, 1.0f);
		ambulance_inner_bg.SetActive (true);
		// A sorting order of 35 draws this canvas above sprites with lower orders.
		GameObject.Find ("Canvas").GetComponent<Canvas> ().sortingOrder = 35;
		yield return new WaitForSeconds (1.0f);
		doctor_text.SetActive (true);
		GameObject.Find ("dr_lips").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("voice_text").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (4.0f);
	}

	/// <summary>
	/// Public entry point that wraps the coroutine so it can be triggered as a plain void call.
	/// </summary>
	public void text_out()
	{
		StartCoroutine ("text_out_working");
	}

	IEnumerator text_out_working()
	{
		yield return new WaitForSeconds (2.0f);
		ambulance_inner_bg.SetActive (false);
		doctor_text.SetActive (false);
		ambulance_inner_patient_bg.SetActive (true);
		yield return new WaitForSeconds (1.0f);
		// The elastic ease makes the tissue overshoot and bounce around its target over the 2 s
		// move.
		iTween.MoveTo (GameObject.Find ("tissue_white"), iTween.Hash ("Position", new Vector3 (1.65f, -4.19f, 0), "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutElastic));																
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("tissue_white").GetComponent<Animator> ().enabled = true;
	}

	public void ambulance_moving_func()
	{
		ambulance_inner_patient_bg.SetActive (false);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;
		// When the 2 s move ends, iTween calls ambulance_reached_hospital on this GameObject by
		// name, so renaming that method breaks the chain.
		iTween.MoveTo (ambulance, iTween.Hash ("Position",new Vector3(6.61f,-0.93f,0),"time",2.0f,"islocal",true,"easetype","linear","oncomplete","ambulance_reached_hospital","oncompletetarget",gameObject));
		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().volume = 0.84f;
	}

	/// <summary>
	/// Teleports the ambulance far left to -15.92 and drives it in to x 0 so it appears to arrive
	/// at the hospital. It then opens the doors, walks the nurse out, unloads the stretcher, drives
	/// off to 5.35 and switches to the checkup scene and canvas.
	/// </summary>
	IEnumerator ambulance_reached_hospital()
	{
		ambulance.transform.position = new Vector3 (-15.92f, 0.18f, 0.0f);
		bakery_bg.SetActive (false);
		hospital_bg.SetActive (true);
		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().volume = 0.1f;
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (0, 0.18f, 0), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		full_ambulance.SetActive (false);
		ambulance_back.SetActive (true);
		ambulance_front.SetActive (true);
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (nurse, iTween.Hash ("Position", new Vector3 (-1.54f, 0.7f, 0), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (2.0f);
		nurse.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
		strecher.GetComponent<Animator> ().Rebind ();
		strecher.GetComponent<Animator> ().Play ("strecher_animation");
		strecher.GetComponent<Animator> ().enabled = true;
		GameObject.Find ("strecture_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (3.2f);

		GameObject.Find ("strecher").GetComponent<Animator> ().enabled = false;
		// Reparents the stretcher under brain_scene and places it at (-1.42, -0.86) in that
		// object's local space.
		GameObject.Find ("strecher").transform.parent = GameObject.Find ("brain_scene").transform;
		GameObject.Find ("strecher").transform.localPosition = new Vector3 (-1.42f, -0.86f, 0.0f);
		yield return new WaitForSeconds (1.0f);
		full_ambulance.SetActive (true);
		ambulance_back.SetActive (false);
		ambulance_front.SetActive (false);
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;
		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (5.35f, 0.18f, 0), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("door_s").GetComponent<AudioSource> ().Play ();
		accident_Story.SetActive (false);
		food_Story_canvas.SetActive (false);
		ambulance_scene.SetActive (false);
		// The stretcher is hidden by disabling its renderer, not by deactivating it, so it can
		// still be found by name.
		GameObject.Find ("strecher").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().Stop ();
		checkup_scene.SetActive (true);
		checkup_canvas.SetActive (true);
	}

	/// <summary>
	/// Hides the button, shows the thermometer icon and opens the panel from which
	/// temp_button_sprite picks a sprite.
	/// </summary>
	public void temp_button_func()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("temp_button").SetActive (false);
		GameObject.Find ("temp_icon").GetComponent<SpriteRenderer> ().enabled = true;
		temp_button_panal.SetActive (true);
	}

	public void temp_button_sprite(int a)
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("temp_icon").GetComponent<SpriteRenderer> ().sprite = temp_sprites[a];
		temp_button_panal.SetActive (false);
		// The icon becomes clickable and animated only after a sprite has been chosen.
		GameObject.Find ("temp_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("temp_icon").GetComponent<Animator> ().enabled = true;
	}

	public void marker_button_func()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("marker_button").SetActive (false);

		// Rebinding and then disabling the animator puts the icon back in its default pose and
		// holds it there while the choice panel is open. marker_button_sprite re-enables it.
		GameObject.Find ("marker_icon").GetComponent<Animator> ().Rebind ();
		GameObject.Find ("marker_icon").GetComponent<Animator> ().enabled = false;

		marker_button_panal.SetActive (true);
	}
	public void marker_button_sprite(int a)
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("marker_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		GameObject.Find ("marker_icon").transform.Find ("marker_tool").GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		// Assumes "markers" has at least four children; GetChild throws for a missing index.
		GameObject.Find ("markers").transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		GameObject.Find ("markers").transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		GameObject.Find ("markers").transform.GetChild (2).GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		GameObject.Find ("markers").transform.GetChild (3).GetComponent<SpriteRenderer> ().sprite = marker_sprites [a];
		marker_button_panal.SetActive (false);
		GameObject.Find ("marker_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("marker_icon").GetComponent<Animator> ().enabled = true;
	}


	/// <summary>
	/// Same pattern as the marker: show the panel, reset and freeze the icon's animator until
	/// cutter_button_sprite runs.
	/// </summary>
	public void cutter_button_func()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("cutter_button").SetActive (false);
		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = true;
		cutter_button_panal.SetActive (true);

		GameObject.Find ("cutter_icon").GetComponent<Animator> ().Rebind ();
		GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = false;

	}

	public void cutter_button_sprite(int a)
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		// Records the chosen index in shared GameManager state.
		GameManager.Instance.cutter_store_value = a;
		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().sprite = cutter_sprites[a];
		GameObject.Find ("cutter_icon").transform.Find ("cutter_tool").GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];
		GameObject.Find ("cutters").transform.GetChild (0).GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];
		GameObject.Find ("cutters").transform.GetChild (1).GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];
		GameObject.Find ("cutters").transform.GetChild (2).GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];
		GameObject.Find ("cutters").transform.GetChild (3).GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];

		// cutter_icon2 and its tool child get the same sprite so the second cutter matches the
		// first.
		GameObject.Find ("cutter_icon2").GetComponent<SpriteRenderer> ().sprite = cutter_sprites[a];
		GameObject.Find ("cutter_icon2").transform.Find ("cutter_tool2").GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];


		cutter_button_panal.SetActive (false);
		GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = true;
	}

	/// <summary>
	/// Slides move_1 and move_2 into place over 1 s. next_working then continues 2 s later, so the
	/// injection icon becomes clickable about 4 s after this call.
	/// </summary>
	public void opners_come()
	{
		iTween.MoveTo (GameObject.Find ("move_1"), iTween.Hash ("Position", new Vector3 (-0.3415f, 1.09f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("move_2"), iTween.Hash ("Position", new Vector3 (-0.33f, -1.396f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		StartCoroutine ("next_working");
	}

	IEnumerator next_working()
	{
		yield return new WaitForSeconds (2.0f);
		// Both layers move in the same 1 s, and the injection icon starts moving only after that
		// wait.
		iTween.MoveTo (GameObject.Find ("bottom_layer_1"), iTween.Hash ("Position", new Vector3 (0, 2.28f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("upper_layer_1"), iTween.Hash ("Position", new Vector3 (0, 3.75f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (GameObject.Find ("injection_icon"), iTween.Hash ("Position", new Vector3 (-0.23f, -4.23f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("injection_icon").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("injection_icon").GetComponent<BoxCollider> ().enabled = true;
	}

	public void cutter_reached()
	{
		// Goes through the static instance rather than this object to re-show the cutter button
		// and restart the icon animation.
		instance.cutter_button.SetActive (true);
		GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = true;
	}

	public void operation_scene_active()
	{
		StartCoroutine ("active_kro");
	}

	/// <summary>
	/// After 1 s, swaps the checkup objects for the operation objects. The hair machine icon must
	/// be found after operation_scene is activated, because Find skips inactive objects.
	/// </summary>
	IEnumerator active_kro()
	{
		yield return new WaitForSeconds (1.0f);
		checkup_scene.SetActive (false);
		checkup_canvas.SetActive (false);
		operation_scene.SetActive (true);
		operation_canvas.SetActive (true);
		// Same target as injection_icon in next_working. The collider and animator are enabled
		// only once the 1 s move is done.
		iTween.MoveTo (GameObject.Find ("hair_machine_icon"), iTween.Hash ("Position", new Vector3 (-0.23f, -4.23f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("hair_machine_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("hair_machine_icon").GetComponent<Animator> ().enabled = true;

	}

	public void next_button_come()
	{
		// The next button slides to local (282, 198) with a back ease that overshoots and settles,
		// while the final sound and particles play.
		iTween.MoveTo (GameObject.Find ("next_button_func"), iTween.Hash ("Position", new Vector3 (282, 198, 0), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find ("final_S").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("endpar").GetComponent<ParticleSystem> ().Play ();
	}

	/// <summary>
	/// Loads the selection scene by name, so that name must match a scene included in the build.
	/// </summary>
	public void next_button_function()
	{
		SceneManager.LoadScene ("2_selection_scene");
	}

	/// <summary>
	/// Leaves to the same scene as next_button_function.
	/// </summary>
	public void back_func()
	{
		SceneManager.LoadScene ("2_selection_scene");
	}
}
