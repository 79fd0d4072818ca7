/*
 * Runs a timed heart surgery sequence in three stages: a patient story intro, a checkup with
 * oxygen and ECG, then an operation with marker, cutter, mesh, pin and bandage tools. Start plays
 * the intro as a coroutine. UI buttons call the public methods, which play a click sound, toggle
 * objects looked up by name and often start a coroutine that waits fixed delays before revealing
 * the next stage. text_out moves the game from the intro to the checkup, and the end of
 * stop_machine moves it from the checkup to the operation. Tool choices and the mesh click count
 * are stored on GameManager.Instance, and the static instance exposes this component's fields to
 * other scripts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class heart_surgery_script : MonoBehaviour {

	public GameObject heart_patient_Story;
	public GameObject heart_patient_Story_canvas;
	public GameObject black_layer;
	public GameObject heart_patient_character;

	public GameObject doctor_text;
	public GameObject dr_bg;

	//checkup_scene
	public GameObject checkup_scene;
	public GameObject checkup_canvas;

	public GameObject ecg_machine_scene;
	public GameObject ecg_machine;

	/// <summary>
	/// Set in Awake, so it is assigned before any Start runs. If more than one copy of this
	/// component exists, the last one to wake overwrites it.
	/// </summary>
	public static heart_surgery_script instance;
	// tool_mechanic
	public Sprite[] marker_sprites;
	public GameObject marker_button_panal;

	public Sprite[] cutter_sprites;
	public GameObject cutter_button_panal;

	public Sprite[] bandage_sprites;
	/// <summary>
	/// Parallel to bandage_sprites: bandage_button_sprite reads both arrays with the same index, so
	/// this array must be at least as long.
	/// </summary>
	public Sprite[] bandage_png;
	public GameObject bandage_button_panal;


	//open_body
	public GameObject open_body;

	// operation_scene
	public GameObject heart_surgery;
	public GameObject heart_surgery_canvas;

	public GameObject operation_heart;

	public GameObject vain_cutting_scene;

	public GameObject clot_scene;
	public GameObject bandage_button;
	public GameObject mesh_button;

	void Awake(){
		instance = this;
	}
		
	// Use this for initialization
	IEnumerator Start () {
	
		heart_patient_Story.SetActive (true);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("cough_s").GetComponent<AudioSource>().Play();
		heart_patient_character.GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (2f);
		// A higher sortingOrder draws this canvas above canvases with lower values.
		GameObject.Find ("Canvas").GetComponent<Canvas> ().sortingOrder = 35;
		yield return new WaitForSeconds (1f);
		doctor_text.SetActive (true);
		dr_bg.SetActive (true);
		GameObject.Find ("dr_lips").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("voice_text").GetComponent<AudioSource>().Play();
	}
	public void text_out(){
		// The coroutine is started by its string name, so renaming text_out_working breaks this
		// call without a compile error. Each call starts another copy.
		StartCoroutine ("text_out_working");
	}

	/// <summary>
	/// After 2 s the intro objects are hidden and the checkup shown. One second later the injection
	/// slides in and its animation and collider are turned on.
	/// </summary>
	IEnumerator text_out_working(){
	
		yield return new WaitForSeconds (2f);
		heart_patient_Story.SetActive (false);
		heart_patient_Story_canvas.SetActive (false);
		doctor_text.SetActive (false);
		dr_bg.SetActive (false);

		checkup_scene.SetActive (true);
		checkup_canvas.SetActive (true);
		yield return new WaitForSeconds (1f);
		// GameObject.Find only returns active objects, so this lookup works only because
		// checkup_scene was activated just above.
		iTween.MoveTo(GameObject.Find ("animated_injection"),iTween.Hash("Position",new Vector3(1.25f,-4.32f,0f),"time",.5f,"islocal",true,"easetype",iTween.EaseType.easeInElastic));
		// Rebind resets the animator before Play, so the injection animation restarts from its
		// first frame every time this stage runs.
		GameObject.Find ("animated_injection").GetComponent<Animator> ().Rebind ();
		GameObject.Find ("animated_injection").GetComponent<Animator> ().Play ("injection_animation");
		GameObject.Find ("animated_injection").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("animated_injection").GetComponent<BoxCollider> ().enabled = true;
	}


	// Update is called once per frame
	void Update () {
	
	}
	public void oxygen_machine_button_func(){
		// Disabling the button blocks a second click, which would start a second overlapping
		// provide_oxygen.
		GameObject.Find ("oxygen_machine_button").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		GameObject.Find ("hand_indicator").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("scale_layer").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("mask_particle").GetComponent<ParticleSystem> ().Play();

		GameObject.Find ("oxygen_s").GetComponent<AudioSource>().Play();
		StartCoroutine ("provide_oxygen");
	}

	/// <summary>
	/// Timeline after the click: the scale animation stops at 7 s. At 9 s the particles and sound
	/// stop and the mask, pipe and machine slide away over 1 s. The ECG scene appears at 11 s and
	/// the tray slides in at 12 s.
	/// </summary>
	IEnumerator provide_oxygen(){
		yield return new WaitForSeconds (7f);
		GameObject.Find ("scale_layer").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (2f);

		GameObject.Find ("mask_particle").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("oxygen_s").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find ("oxygen_mask"),iTween.Hash("Position",new Vector3(-8.85f,-4.31f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("oxygen_mask_pipe"),iTween.Hash("Position",new Vector3(-8.33f,-6.51f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("oxygen_machine"),iTween.Hash("Position",new Vector3(8.57f,-3.411f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return  new WaitForSeconds (2f);
		ecg_machine_scene.SetActive (true);
		yield return  new WaitForSeconds (1f);
		iTween.MoveTo(GameObject.Find ("tray"),iTween.Hash("Position",new Vector3(1.37f,-3.01f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
	}
	public void ecg_on_machine_func(){
		GameObject.Find ("ecg_s").GetComponent<AudioSource>().Play();
		// The wave child is reached through ecg_machine with transform.Find, which finds children
		// that are inactive. Once it is active, the plain lookup on the next lines can find it.
		GameObject.Find ("ecg_machine").transform.Find ("wave").gameObject.SetActive (true);
		GameObject.Find ("hand_indicator").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("ecg_machine_button").GetComponent<UnityEngine.UI.Button> ().enabled = false;
		GameObject.Find ("wave").GetComponent<Animator> ().enabled = true;
		// The report slides for 10 s, while stop_machine acts at 9.9 s, just before the slide
		// ends.
		iTween.MoveTo (GameObject.Find ("report"),iTween.Hash("Position",new Vector3(0.95f,3.44f,0f),"time",10f,"islocal",true,"easetype",iTween.EaseType.linear));
		StartCoroutine ("stop_machine");
	}
	/// <summary>
	/// The wires slide off over 1 s. 2.5 s later the whole checkup stage is hidden and the surgery
	/// stage shown, about 12.4 s after the ECG button was pressed.
	/// </summary>
	IEnumerator stop_machine(){
		yield return new WaitForSeconds (9.9f);
		GameObject.Find ("wave").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("ecg_s").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find ("green_wire"),iTween.Hash("Position",new Vector3(-3.35f,-6.62f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("red_wire"),iTween.Hash("Position",new Vector3(1.03f,-6.73f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("blue_wire"),iTween.Hash("Position",new Vector3(4.07f,-6.54f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("light_green_wire"),iTween.Hash("Position",new Vector3(4.75f,-6.78f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("orange_wire"),iTween.Hash("Position",new Vector3(-2.66f,-5.17f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		yield return new WaitForSeconds (2.5f);

		ecg_machine.SetActive (false);
		ecg_machine_scene.SetActive (false);
		checkup_scene.SetActive (false);
		checkup_canvas.SetActive (false);
		heart_surgery.SetActive (true);
		heart_surgery_canvas.SetActive (true);
	}

	// operation_scene
	public void marker_button_func(){
		GameObject.Find ("click_1").GetComponent<AudioSource>().Play();
		GameObject.Find ("marker_button").SetActive (false);
		GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().enabled = true;
		marker_button_panal.SetActive (true);
	}
	/// <summary>
	/// a comes from the chosen panel button and must be a valid index into marker_sprites, or the
	/// array access throws before the panel is hidden. The same sprite goes to the icon, its tool
	/// child and the masked copy so all three match.
	/// </summary>
	public void marker_button_sprite(int a){
		GameObject.Find ("click_2").GetComponent<AudioSource>().Play();
		GameManager.Instance.marker_store_value = a;
		GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().sprite=marker_sprites [a];
		GameObject.Find ("marker_icon").transform.Find ("marker_tool").GetComponent<SpriteRenderer> ().sprite=marker_sprites [a];
		GameObject.Find ("marker_with_mask").GetComponent<SpriteRenderer> ().sprite=marker_sprites [a];
		marker_button_panal.SetActive (false);
		GameObject.Find ("marker_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("marker_icon").GetComponent<Animator> ().enabled = true;

	}

	/// <summary>
	/// Same flow as the marker: hide the button, show the icon and open the choice panel.
	/// </summary>
	public void cutter_button_func(){
		GameObject.Find ("click_1").GetComponent<AudioSource>().Play();
		GameObject.Find ("cutter_button").SetActive (false);
		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = true;
		cutter_button_panal.SetActive (true);
	}
	/// <summary>
	/// Mirrors marker_button_sprite for the cutter. a must index into cutter_sprites and is also
	/// stored on GameManager.
	/// </summary>
	public void cutter_button_sprite(int a){
		GameObject.Find ("click_2").GetComponent<AudioSource>().Play();
		GameManager.Instance.cutter_store_value = a;
		GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().sprite=cutter_sprites [a];
		GameObject.Find ("cutter_icon").transform.Find ("cutter_tool").GetComponent<SpriteRenderer> ().sprite=cutter_sprites [a];
		GameObject.Find ("cutter_with_mask").GetComponent<SpriteRenderer> ().sprite=cutter_sprites [a];
		cutter_button_panal.SetActive (false);
		GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = true;
	}

	// operation_clot_scene
	public void mesh_button_func(){
		GameObject.Find ("click_2").GetComponent<AudioSource>().Play();
		GameManager.Instance.mesh_counter++;
		if (GameManager.Instance.mesh_counter == 1) {
			GameObject.Find ("mesh_small").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pin_2").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.MoveTo(GameObject.Find ("fat1"),iTween.Hash("Position",new Vector3(0.77f,1.46f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("fat2"),iTween.Hash("Position",new Vector3(-0.85f,-2.03f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));

		}
		if (GameManager.Instance.mesh_counter == 2) {
			GameObject.Find ("pin_2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pin_3").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.MoveTo(GameObject.Find ("fat1"),iTween.Hash("Position",new Vector3(0.84f,1.62f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("fat2"),iTween.Hash("Position",new Vector3(-0.95f,-2.25f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		if (GameManager.Instance.mesh_counter == 3) {
			instance.mesh_button.SetActive (false);
			GameObject.Find ("pin_3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pin_4").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("mesh_large").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("clot_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			iTween.MoveTo(GameObject.Find ("fat1"),iTween.Hash("Position",new Vector3(0.89f,1.75f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find ("fat2"),iTween.Hash("Position",new Vector3(-1.03f,-2.43f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
			// Started by name, like the other coroutines, so the string must match the method
			// name.
			StartCoroutine ("pin_out_func");

		}

	}
	/// <summary>
	/// Plays the pins back in reverse (pin_4, pin_33, pin_22, pin_1) at 1 s intervals, then slides
	/// pin_1 away. At 4 s it returns to the operation heart with the heartbeat reset and paused.
	/// After 0.3 s more it retires the pin tool and brings in the clickable shock tool.
	/// </summary>
	IEnumerator pin_out_func(){
		GameObject.Find ("pin_4").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pin_33").GetComponent<SpriteRenderer> ().enabled = true;
		yield return  new WaitForSeconds (1f);
		GameObject.Find ("pin_33").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pin_22").GetComponent<SpriteRenderer> ().enabled = true;
		yield return  new WaitForSeconds (1f);
		GameObject.Find ("pin_22").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("pin_1").GetComponent<SpriteRenderer> ().enabled = true;
		yield return  new WaitForSeconds (1f);
		GameObject.Find ("pin_1").GetComponent<Animator> ().enabled = false;
		iTween.MoveTo(GameObject.Find ("pin_1"),iTween.Hash("Position",new Vector3(6.39f,-3.21f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return  new WaitForSeconds (1f);
		// These objects are reactivated before heartbeat, pin_icon and shock_icon are looked up.
		// GameObject.Find skips inactive objects, so the order matters if those objects sit under
		// them.
		instance.operation_heart.SetActive (true);
		instance.heart_surgery_canvas.SetActive (true);
		instance.clot_scene.SetActive (false);
		GameObject.Find ("heartbeat").GetComponent<Animator> ().Rebind ();
		// Rebind then disable leaves the heartbeat frozen at its default pose until other code
		// enables it again.
		GameObject.Find ("heartbeat").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (.3f);
		GameObject.Find("pin_icon").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("pin_icon").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("pin_tool").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("pin_tool").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find ("pin_icon"),iTween.Hash("Position",new Vector3(9.29f,0f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("shock_icon"),iTween.Hash("Position",new Vector3(2.2f,0f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.linear));
		GameObject.Find ("shock_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("shock_icon").GetComponent<Animator> ().enabled = true;

	}
	/// <summary>
	/// Same open-panel step as the marker and cutter tools.
	/// </summary>
	public void bandage_button_func(){
		GameObject.Find ("click_1").GetComponent<AudioSource>().Play();
		GameObject.Find ("bandage_button").SetActive (false);
		GameObject.Find ("bandage_icon").GetComponent<SpriteRenderer> ().enabled = true;
		bandage_button_panal.SetActive (true);
	}

	/// <summary>
	/// Unlike the marker and cutter, the choice is not stored on GameManager. a selects both the
	/// icon sprite and the matching bandage_png sprite.
	/// </summary>
	public void bandage_button_sprite(int a){
		GameObject.Find ("click_2").GetComponent<AudioSource>().Play();
		GameObject.Find ("bandage_icon").GetComponent<SpriteRenderer> ().sprite=bandage_sprites [a];
		GameObject.Find ("bandage_with_mask").GetComponent<SpriteRenderer> ().sprite=bandage_sprites [a];
		GameObject.Find ("bandag_png").GetComponent<SpriteRenderer> ().sprite=bandage_png [a];
		GameObject.Find ("bandage_mask").GetComponent<SpriteMask> ().enabled = true;
		// None makes medicen_png draw whether or not it overlaps the newly enabled bandage_mask.
		GameObject.Find ("medicen_png").GetComponent<SpriteRenderer> ().maskInteraction=SpriteMaskInteraction.None;
		bandage_button_panal.SetActive (false);
		GameObject.Find ("bandage_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("bandage_icon").GetComponent<Animator> ().enabled = true;
	}

	//next_button
	public void next_button_come(){
		// Slides the next button to its local target over 1 s. The easeInOutBack curve overshoots
		// slightly at both ends. The sound and particles play at the same time.
		iTween.MoveTo(GameObject.Find ("next_button_func"),iTween.Hash("Position",new Vector3(282f,198f,0f),"time",1f,"islocal",true,"easetype",iTween.EaseType.easeInOutBack));
		GameObject.Find ("final_S").GetComponent<AudioSource>().Play();
		GameObject.Find ("endpar").GetComponent<ParticleSystem> ().Play();
	}
	public void next_button_function(){
		// Loading by name requires this scene to be in the build's scene list. Back and next lead
		// to the same scene.
		SceneManager.LoadScene ("2_selection_scene");
	}
	public void back_func(){
		SceneManager.LoadScene ("2_selection_scene");
	}
}
