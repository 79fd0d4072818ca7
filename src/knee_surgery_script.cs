/*
 * Runs a knee-injury story and surgery sequence as a chain of timed coroutines and button handlers
 * that turn GameObjects on and off, move them with iTween and play named AudioSources. Control
 * passes from the opening animation to a 9-1-1 dial pad, then through a fade driven by the shared
 * GameManager.Instance.black_layer_bool flag, the ambulance ride, the checkup and the operation
 * steps. Many objects are looked up by name with GameObject.Find, which only returns active
 * objects, so each step depends on an earlier step having activated the right scene. The static
 * instance lets sessior_moment_script call back into this sequence.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class knee_surgery_script : MonoBehaviour {
	public GameObject player_1;
	public GameObject player_2;

	public GameObject zakhmi_player;
	public Sprite player_2_stand;

	public GameObject knee_Story;
	public GameObject food_Story_canvas;

	public GameObject  ambulance_scene;
	public GameObject  nine_png;
	public GameObject  nine_one_png;
	public GameObject nine_one_one_png;
	public GameObject  nine_button;
	public GameObject  one_button;
	public GameObject  one_one_button;
	public GameObject  dial_button;
	public GameObject  cellphone;
	public GameObject  black_layer;
	public GameObject  doctor_text;

	public GameObject ambulance;
	public GameObject ambulance_bg;
	public GameObject bakery_bg;

	public GameObject nurse;
	public GameObject strecher;

	public GameObject ambulance_inner_bg;

	public GameObject  hospital_bg;
	public GameObject ambulance_inner_patient_bg;

	public GameObject full_ambulance;

	public GameObject ambulance_back;
	public GameObject ambulance_front;
	public GameObject animated_injection;

	/// <summary>
	/// Set in Awake, so other scripts can only use it after this component has woken. With more
	/// than one copy, the last one to wake wins.
	/// </summary>
	public static knee_surgery_script instance;

	public GameObject checkup_scene;
	public GameObject checkup_canvas;

	public GameObject operation_scene;
	public GameObject operation_canvas;
	public GameObject cutter_button;
	public Sprite[] cutter_sprites;
	public GameObject cutter_button_panal;

	public bool sessior_bool;
	public GameObject microscope_show_innerview;

	public GameObject movment_button;
	void Awake()
	{
		instance = this;
	}


	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so each WaitForSeconds pauses this intro
	/// without blocking the frame. The waits match the tween times, such as 1.4 s for the players'
	/// 1.4 s moves.
	/// </summary>
	IEnumerator Start () {
		knee_Story.SetActive(true);
		food_Story_canvas.SetActive(true);

		GameObject.Find("football_s").GetComponent<AudioSource>().Play();

		iTween.MoveTo(player_1, iTween.Hash("Position",new Vector3(-0.72f,-0.9f,0f),"time" ,1.4f,"islocal",true, "easetype", "linear"));
		iTween.MoveTo(player_2, iTween.Hash("Position",new Vector3(1f,-1.12f,0f),"time",1.4f,"islocal",true, "easetype", "linear"));

		yield return new WaitForSeconds(1.4f);

		// The animators are switched off only after the 1.4 s walk-in has finished, so the players
		// stop on their final poses.
		player_1.GetComponent<Animator>().enabled = false;
		player_2.GetComponent<Animator>().enabled = false;

		player_2.GetComponent<SpriteRenderer>().sprite = player_2_stand;


		player_1.SetActive(false);
		zakhmi_player.SetActive (true);

		// The ball's 2 s move starts here, and its 2 s scale starts 0.5 s later. Its 2.5 s of
		// motion ends before the 3 s wait below finishes.
		iTween.MoveTo(GameObject.Find("football2"), iTween.Hash("Position",new Vector3(3.91f,3.26f,0f),"time",2.0f,"islocal",true, "easetype", "linear"));

		yield return new WaitForSeconds (0.5f);

		iTween.ScaleTo(GameObject.Find("football2"), iTween.Hash("scale",new Vector3(0.49f,0.49f,0.49f),"time",2.0f,"islocal",true, "easetype", "linear"));


		yield return new WaitForSeconds (3.0f);

		GameObject.Find("football2").GetComponent<Animator>().enabled = false;

		GameObject.Find("football_s").GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds (1.0f);

		cellphone.SetActive (true);

		yield return new WaitForSeconds (1.0f);

		// Only the nine button is shown, and each press handler below reveals the next one. This
		// keeps the dial order fixed at 9, 1, 1, dial.
		nine_button.SetActive (true);

	}
	/// <summary>
	/// Fades the black layer in by adding 0.01 to its alpha each frame while the shared flag is
	/// set. Starting from 0, it reaches 1.0 after about 100 frames, so the fade time depends on the
	/// frame rate.
	/// </summary>
	void Update()
	{
		if(GameManager.Instance.black_layer_bool)
		{
			black_layer.GetComponent<Image> ().color = new Color (0, 0, 0, black_layer.GetComponent<Image> ().color.a + 0.01f);

			if(black_layer.GetComponent<Image>().color.a>=1.0f)
			{
				// The flag is cleared inside this block, so the scene switch and the ambulance
				// coroutine run once per fade.
				black_layer.SetActive (false);

				knee_Story.SetActive(false);
				food_Story_canvas.SetActive(false);

				ambulance_scene.SetActive (true);

				GameManager.Instance.black_layer_bool = false;

				// "call_s" is found while still active, before it is stopped. It was started by
				// press_dial_button.
				GameObject.Find("call_s").GetComponent<AudioSource>().Stop();

				StartCoroutine ("ambulance_move_to_cafe");
			}
		}
	}

	/// <summary>
	/// The nine, one, one-one and dial handlers each hide their own button and show the next one.
	/// The number graphic is swapped so that only one of nine, nine-one and nine-one-one is
	/// visible.
	/// </summary>
	public  void press_nine()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();

		nine_png.SetActive (true);
		nine_button.SetActive (false);

		one_button.SetActive (true);
	}
	public  void press_one()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();

		nine_png.SetActive (false);
		nine_one_png.SetActive (true);

		one_button.SetActive (false);
		one_one_button.SetActive (true);
	}
	public  void press_one_one()
	{
		GameObject.Find ("dialing_number_s").GetComponent<AudioSource> ().Play ();

		nine_one_png.SetActive (false);
		nine_one_one_png.SetActive (true);

		one_one_button.SetActive (false);
		dial_button.SetActive (true);
	}
	public void press_dial_button ()
	{
		GameObject.Find ("call_s").GetComponent<AudioSource> ().Play ();

		dial_button.SetActive (false);

		StartCoroutine ("call_ambulance");
	}
	/// <summary>
	/// Waits 1 s so the call sound is heard, then shows the black layer and sets the shared flag.
	/// Update picks the flag up on the next frame and starts the fade.
	/// </summary>
	IEnumerator call_ambulance ()
	{
		yield return new WaitForSeconds (1.0f);
		black_layer.SetActive (true);
		cellphone.SetActive (false);

		GameManager.Instance.black_layer_bool = true;

	}
	/// <summary>
	/// Plays the ambulance drive to the scene: the background scrolls for 4 s, then the ambulance
	/// is placed at the bakery. The door-open state (back and front) is swapped with the closed
	/// full_ambulance around the stretcher loading. It ends on the doctor's talking view, which
	/// waits for text_out.
	/// </summary>
	IEnumerator ambulance_move_to_cafe()
	{
		GameObject.Find("ambulance_s").GetComponent<AudioSource>().Play();

		ambulance.SetActive (true);
		ambulance_bg.SetActive (true);

		iTween.MoveTo (ambulance_bg, iTween.Hash ("Position", new Vector3 (-9.02f, 0.0f, 0f), "time", 4.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (4.0f);
		// The siren keeps playing but at a low volume. ambulance_moving_func raises it to 0.84
		// while driving, and ambulance_reached_hospital lowers it again.
		GameObject.Find("ambulance_s").GetComponent<AudioSource>().volume=0.1f;

		ambulance_bg.SetActive (false);
		bakery_bg.SetActive (true);

		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;

		ambulance.transform.localScale = new Vector3 (1f,1.0f,1f);
		ambulance.transform.position = new Vector3 (0.0f,-0.96f,0f);

		nurse.SetActive (true);
		strecher.SetActive (true);

		yield return new WaitForSeconds (2.0f);

		full_ambulance.SetActive (false);
		ambulance_back.SetActive (true);
		ambulance_front.SetActive (true);


		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (1.0f);

		// Rebind resets the animator before Play, so the stretcher clip starts from its first
		// frame even if the animator ran before.
		strecher.GetComponent<Animator> ().Rebind ();
		strecher.GetComponent<Animator> ().Play ("strecher_move_in_ambulance");
		strecher.GetComponent<Animator> ().enabled = true;



		GameObject.Find("strecture_s").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (3.2f);

		full_ambulance.SetActive (true);
		ambulance_back.SetActive (false);
		ambulance_front.SetActive (false);


		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		iTween.MoveTo (nurse, iTween.Hash ("Position", new Vector3 (6.87f, 0.5f, 0f), "time", 2.0f, "islocal", true, "easetype", "linear"));




		yield return new WaitForSeconds (3.0f);

		nurse.transform.localScale = new Vector3 (-1f,1f,1f);

		ambulance_inner_bg.SetActive (true);

		// Raises the named canvas's sorting order so the doctor text draws above the sprites.
		GameObject.Find ("Canvas").GetComponent<Canvas>().sortingOrder=35;

		doctor_text.SetActive (true);

		GameObject.Find ("dr_lips").GetComponent<Animator> ().enabled = true;

		GameObject.Find("voice_text").GetComponent<AudioSource>().Play();

		
	}
	public void text_out()
	{
		StartCoroutine ("text_out_working");
	}

	/// <summary>
	/// Swaps the doctor view for the patient view, then tweens "tissue_white" for 2 s and starts
	/// its animator once that move has had time to finish.
	/// </summary>
	IEnumerator text_out_working()
	{
		yield return new WaitForSeconds (2.0f);

		ambulance_inner_bg.SetActive (false);
		doctor_text.SetActive (false);

		ambulance_inner_patient_bg.SetActive (true);

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("tissue_white"), iTween.Hash ("Position", new Vector3 (2.43f, -2.17f, 0f), "time", 2.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutElastic));

		yield return new WaitForSeconds (2.0f);

		GameObject.Find ("tissue_white").GetComponent<Animator> ().enabled = true;

	}
	/// <summary>
	/// Hides the patient view, restarts the tyre animation and drives the ambulance off. iTween
	/// names ambulance_reached_hospital on this gameObject as its completion callback.
	/// </summary>
	public void ambulance_moving_func()
	{
		ambulance_inner_patient_bg.SetActive (false);

		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;

		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (6.61f, -0.93f, 0f), "time", 2.0f, "islocal", true, "easetype", "linear",
			"oncomplete", "ambulance_reached_hospital", "oncompletetarget", gameObject));

		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().volume=0.84f;


	}
	/// <summary>
	/// Teleports the ambulance to the left edge of the hospital background, drives it in, unloads
	/// the stretcher, drives away, and then swaps the whole ambulance scene for the checkup scene.
	/// </summary>
	IEnumerator ambulance_reached_hospital()
	{
		ambulance.transform.position = new Vector3 (-15.92f, 0.18f,0f);

		bakery_bg.SetActive (false);
		hospital_bg.SetActive (true);

		GameObject.Find ("ambulance_s").GetComponent<AudioSource> ().volume=0.1f;

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (0f, 0.18f, 0f), "time", 2.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (2.0f);

		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;

		yield return new WaitForSeconds (0.1f);

		full_ambulance.SetActive (false);
		ambulance_back.SetActive (true);
		ambulance_front.SetActive (true);

		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (0.1f);

		iTween.MoveTo (nurse, iTween.Hash ("Position", new Vector3 (-1.54f, 0.7f, 0f), "time", 2.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (2.0f);

		nurse.transform.localScale = new Vector3 (1f,1.0f,1f);
		strecher.GetComponent<Animator> ().Rebind ();
		strecher.GetComponent<Animator> ().Play ("strecher_animation");
		strecher.GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (3.2f);

		GameObject.Find ("strecher").GetComponent<Animator> ().enabled = false;

		// Reparenting moves the stretcher under "knee_surgery", so the local position on the next
		// line is measured in that object's space rather than the ambulance's.
		GameObject.Find ("strecher").transform.parent = GameObject.Find ("knee_surgery").transform;

		GameObject.Find ("strecher").transform.localPosition = new Vector3 (-1.42f,-0.86f, 0.0f);

		GameObject.Find("strecture_s").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds (1.0f);

		full_ambulance.SetActive (true);
		ambulance_back.SetActive (false);
		ambulance_front.SetActive (false);

		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(1.0f);

		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = true;


		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (5.35f, 0.18f, 0f), "time", 2.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (2.0f);

		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;

		GameObject.Find("door_s").GetComponent<AudioSource>().Play();

		// knee_Story and food_Story_canvas were already hidden by Update. Deactivating them again
		// has no further effect.
		knee_Story.SetActive(false);
		food_Story_canvas.SetActive(false);
		ambulance_scene.SetActive (false);

		GameObject.Find("strecher").GetComponent<SpriteRenderer>().enabled=false;

		GameObject.Find ("ambulance_s").GetComponent<AudioSource>().Stop();


		checkup_scene.SetActive (true);
		checkup_canvas.SetActive (true);

		yield return new WaitForSeconds (2.0f);

		// These lookups only succeed after checkup_scene and checkup_canvas were activated above.
		// That is why they come after the 2 s wait rather than before the scene switch.
		GameObject.Find ("bp_indicator").transform.localPosition=new Vector3(-1.24f, -2.56f, 0.0f);
		GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled=true;

		GameObject.Find ("medicine_icon").GetComponent<BoxCollider> ().enabled = true;

	}
	/// <summary>
	/// Disables the light button so a second click cannot start the operation coroutine twice, then
	/// swaps the indicator for the light sprite.
	/// </summary>
	public void light_on_func()
	{
		GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();

		GameObject.Find("light_button").GetComponent<Button>().enabled=false;

		GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

		GameObject.Find ("light_on_off").GetComponent<SpriteRenderer> ().enabled = true;

		StartCoroutine ("start_operation_scene");
	}
	/// <summary>
	/// Switches from the checkup to the operation scene and moves "medicen_icon" and "cotton_tool"
	/// in turn. The cotton tool's collider and animator are enabled only at the end of its
	/// three-leg path, so it cannot be used mid-flight.
	/// </summary>
	IEnumerator start_operation_scene ()
	{
		yield return new WaitForSeconds (1.0f);

		checkup_scene.SetActive (false);
		checkup_canvas.SetActive (false);

		operation_scene.SetActive (true);
		operation_canvas.SetActive (true);

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("medicen_icon"), iTween.Hash ("Position", new Vector3 (-2.04f, -3.16f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("cotton_tool"), iTween.Hash ("Position", new Vector3 (0.099f, 1.21f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("cotton_tool"), iTween.Hash ("Position", new Vector3 (0.24f, 3.05f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (0.5f);

		iTween.MoveTo (GameObject.Find ("cotton_tool"), iTween.Hash ("Position", new Vector3 (2.73f, 0.74f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);

		GameObject.Find ("cotton_tool").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("cotton_tool").GetComponent<Animator> ().enabled = true;

	}
	public void cutter_button_func()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		
		// After this, Find("cutter_button") returns null because the object is inactive. This
		// handler therefore only works once unless something reactivates it.
		GameObject.Find("cutter_button").SetActive(false);

		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = true;

		cutter_button_panal.SetActive (true);
	}
	/// <summary>
	/// a indexes cutter_sprites, so it must be between 0 and Length - 1, or an
	/// IndexOutOfRangeException is thrown before any state changes except the click sound and the
	/// stored value. The chosen index is also stored in GameManager for other code to read.
	/// </summary>
	public void cutter_button_sprite(int a)
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

		GameManager.Instance.cutter_store_value = a;

		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];

		GameObject.Find ("cutter_icon").transform.Find ("cutter_tool").GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];

		GameObject.Find ("cutter_with_mask").GetComponent<SpriteRenderer> ().sprite = cutter_sprites [a];

		// Setting the interaction to None draws the medicine sprite regardless of sprite masks,
		// while the cut mask enabled below starts masking the cut.
		GameObject.Find ("medicen_png").GetComponent<SpriteRenderer> ().maskInteraction=SpriteMaskInteraction.None;

		GameObject.Find ("leg_cut1 (0)").GetComponent<SpriteRenderer>().enabled=true;

		GameObject.Find("cut_mask").GetComponent<SpriteMask>().enabled=true;

		cutter_button_panal.SetActive (false);

		GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = true;

	}
	/// <summary>
	/// sessior_move and sessior_stop are used as a pair. The bone animation runs only while moving,
	/// and the indicator is shown only while stopped.
	/// </summary>
	public void sessior_move()
	{
		GameObject.Find ("bone_set").GetComponent<Animator> ().enabled = true;

		GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;
	}
	public void sessior_stop()
	{
		GameObject.Find ("bone_set").GetComponent<Animator> ().enabled = false;

		GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = true;
	}
	public void remaning_work()
	{
		StartCoroutine ("remaning_work1");
	
	}
	/// <summary>
	/// Called through remaning_work after the scissors are put back. It clears the scissors, passes
	/// the microscope through the scene, plays the wound-closing clip and finally enables the
	/// stitches icon's collider so the stitching step can start.
	/// </summary>
	IEnumerator remaning_work1 ()
	{
		yield return new WaitForSeconds (0.35f);

		iTween.MoveTo (GameObject.Find ("sessior_icon"), iTween.Hash ("Position", new Vector3 (-7.36f, -3.77f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		iTween.MoveTo (GameObject.Find ("microscope_icon"), iTween.Hash ("Position", new Vector3 (0.46f, 2.39f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("microscope_icon"), iTween.Hash ("Position", new Vector3 (0.079f, -3.77f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("microscope_icon"), iTween.Hash ("Position", new Vector3 (8.46f, -3.55f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);

		// Rebind before Play makes the closing clip start from its beginning.
		GameObject.Find ("van_cutting_area").GetComponent<Animator> ().Rebind ();
		GameObject.Find ("van_cutting_area").GetComponent<Animator> ().Play ("van_cutting_close_animation");
		GameObject.Find ("van_cutting_area").GetComponent<Animator> ().enabled = true;

		GameObject.Find ("stich_layer").GetComponent<SpriteRenderer> ().enabled = true;

		yield return new WaitForSeconds (1.0f);

		iTween.MoveTo (GameObject.Find ("knee_stiches_icon"), iTween.Hash ("Position", new Vector3 (0.11f, -3.63f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("knee_stiches_icon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("knee_stiches_icon").GetComponent<BoxCollider> ().enabled = true;


	}
	/// <summary>
	/// Slides the next button into place and plays the final sound and particles. Its local
	/// position is in the parent's units.
	/// </summary>
	public void next_button_come()
	{
		iTween.MoveTo (GameObject.Find ("next_button_func"), iTween.Hash ("Position", new Vector3 (282f, 198f, 0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));

		GameObject.Find ("final_S").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("endpar").GetComponent<ParticleSystem> ().Play ();
	}
	/// <summary>
	/// Both this and back_func load the selection scene by name, so that scene must be in the build
	/// settings.
	/// </summary>
	public void next_button_function()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		SceneManager.LoadScene ("2_selection_scene");
	}
	public void back_func()
	{
		SceneManager.LoadScene ("2_selection_scene");
	}
}
