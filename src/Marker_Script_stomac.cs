/*
 * Drives the dragged tools of the stomach operation scene: one class sits on several objects, and
 * each mouse handler branches on the object's own name (marker_with_mask, cutter_with_mask,
 * cutter_with_stomac_mask, bandage_with_stomac_mask). While dragged, a tool is clamped so it only
 * moves toward its end point. Once it reaches that point it hides itself, disables its collider
 * and starts the tweens and animators that show the next tool. The marker enables the cutter
 * button, the first cut enables cutter_icon2, the stomach cut enables the x-ray icon and stitches,
 * and the bandage calls stomac_surgery_script.instance.next_button_come. OnMouseDown and OnMouseUp
 * start and stop the tool's sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Marker_Script_stomac : MonoBehaviour {

	public float moveAway;
	public GameObject Marker_icon;
	public GameObject Marker;
	public GameObject Current_Packet;
	public GameObject Next_Packet;
	/// <summary>
	/// Added to the projected pointer position in every drag branch.
	/// </summary>
	Vector2 offset;
	public GameObject indication;
	public GameObject markerLine;
	public Vector3 pos,pos1;
	public bool  b_left;
	float x, y, z;
	public string funtio;
	/// <summary>
	/// Depth in world units in front of the camera at which the pointer is projected into the
	/// scene.
	/// </summary>
	private float distance = 10f;
	private Vector3 initialPos = new Vector3(0f,0f,0f);
	public float val =0.0f;
	void OnEnable(){
		
	}
	void Start () {
		initialPos = gameObject.transform.position;
	}

	/// <summary>
	/// Because it returns IEnumerator, Unity runs this as a coroutine, starting a new run on every
	/// frame the pointer drags this collider; the waits below delay only that run.
	/// </summary>
	IEnumerator OnMouseDrag() {	

		// Camera.main must exist, or ScreenToWorldPoint throws a NullReferenceException.
		Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);


		//Marker
		if (this.gameObject.transform.name == "marker_with_mask") {
			// The current y is the clamp's upper bound, so the marker only moves down and stops at
			// -0.82: at y 0.3, a pointer at 1.0 keeps it at 0.3, and one at -2.0 sets it to -0.82.
			transform.position = new Vector2 (transform.position.x, Mathf.Clamp (objPosition.y+offset.y, -0.82f, transform.position.y));
			// GameObject.Find returns only active objects, so every object named in this method
			// must be active, or GetComponent throws.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			// The block disables this collider, so it runs once, and Unity sends no further drag
			// events to this object.
			if (transform.localPosition.y <= -0.82f && GetComponent<BoxCollider> ().enabled) {

				Debug.Log ("hellooooooooooooooo");
				// The icon is placed at a fixed start pose before tweening, its marker_tool child
				// is hidden, and the masked drag copy is hidden without a collider.
				GameObject.Find ("marker_icon").transform.localPosition = new Vector3 (1.202f, 4.465f, 0);
				GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("marker_icon").transform.Find ("marker_tool").gameObject.SetActive (false);
				GameObject.Find ("marker_with_mask").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("marker_with_mask").GetComponent<BoxCollider> ().enabled = false;

				// Both tweens last 1 second in local space with linear easing, so the icon moves
				// and turns together.
				iTween.MoveTo (GameObject.Find ("marker_icon"), iTween.Hash ("Position", new Vector3 (-2.737f, 0.866f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				iTween.RotateTo (GameObject.Find ("marker_icon"), iTween.Hash ("Rotation", new Vector3 (0, 0, -117), "time", 1f, "islocal", true, "easetype", "linear"));
				// Switching off the line mask and setting maskInteraction to None leaves the line
				// unclipped; the cutter button and the animated cutter icon then become usable.
				GameObject.Find ("line_mask").GetComponent<SpriteMask>().enabled = false;
				GameObject.Find ("cutter_button").GetComponent<Button> ().enabled = true;
				GameObject.Find ("cutter_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("line").GetComponent<	SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;


			}
		}

		if (this.gameObject.transform.name == "cutter_with_mask") {
			// Downward-only clamp like the marker's, with its floor at -1.04.
			transform.position = new Vector2 (transform.position.x, Mathf.Clamp (objPosition.y + offset.y, -1.04f, transform.position.y));
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			// The collider is disabled before the first yield, so later drag frames cannot restart
			// this sequence while it waits.
			if (transform.localPosition.y <= -1.04f && GetComponent<BoxCollider> ().enabled) {

				Debug.Log ("hellooooooooooooooo");
				GameObject.Find ("cutter_icon").transform.localPosition = new Vector3 (0.906f, 4.306f, 0);
				GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("cutter_icon").transform.Find ("cutter_tool").gameObject.SetActive (false);
				GameObject.Find ("cutter_with_mask").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("cutter_with_mask").GetComponent<BoxCollider> ().enabled = false;

				iTween.MoveTo (GameObject.Find ("cutter_icon"), iTween.Hash ("Position", new Vector3 (-1.218f, 0.793f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				iTween.RotateTo (GameObject.Find ("cutter_icon"), iTween.Hash ("Rotation", new Vector3 (0, 0, -9.678f), "time", 1f, "islocal", true, "easetype", "linear"));
				// Waiting 1.0 s lets the 1-second icon tweens end before the four openers start
				// moving.
				yield return new WaitForSeconds (1.0f);
				iTween.MoveTo (GameObject.Find ("opener_1"), iTween.Hash ("Position", new Vector3 (-2.17f, -0.99f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				iTween.MoveTo (GameObject.Find ("opener_2"), iTween.Hash ("Position", new Vector3 (2.22f, 2.61f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				iTween.MoveTo (GameObject.Find ("opener_3"), iTween.Hash ("Position", new Vector3 (-2.17f, 2.53f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				iTween.MoveTo (GameObject.Find ("opener_4"), iTween.Hash ("Position", new Vector3 (2.24f, -0.93f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
				// 1.2 s covers the openers' 1-second tweens plus a 0.2 s pause before body_layers
				// animates.
				yield return new WaitForSeconds (1.2f);
				GameObject.Find ("body_layers").GetComponent<Animator> ().enabled = true;
				yield return new WaitForSeconds (1.35f);
				// body_layers animates for 1.35 s before its Animator is switched off.
				GameObject.Find ("body_layers").GetComponent<Animator> ().enabled = false;

				// Swaps cutter_icon for cutter_icon2: the first loses its sprite and collider, the
				// second is shown, clickable and animated.
				GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("cutter_icon2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("cutter_icon2").GetComponent<BoxCollider> ().enabled = true; ;
				GameObject.Find ("cutter_icon2").GetComponent<Animator> ().enabled = true;

			}
		}

		if (this.gameObject.transform.name == "cutter_with_stomac_mask") {
			//Clamp Horizontaly
			transform.position = new Vector2 (Mathf.Clamp (objPosition.x + offset.x, transform.position.x , 1.42f), Mathf.Clamp (objPosition.y + offset.y, -0.56f, transform.position.y));

			// Rebind resets the indicator's Animator state before it is disabled and hidden;
			// unlike other branches, this runs on every drag frame.
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;

			// Both ends must be reached, y at or below -0.56 and x at or above 1.42, with the
			// collider still on so the block runs once.
			if (transform.localPosition.y <= -0.56f) {
				if (transform.localPosition.x >= 1.42f && GetComponent<BoxCollider> ().enabled) {
					Debug.Log ("hellooooooooooooooo");
					GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;
					GameObject.Find ("cutter_icon2").transform.localPosition = new Vector3 (1.064f, 4.806f, 0);
					GameObject.Find ("cutter_icon2").GetComponent<SpriteRenderer> ().enabled = true;
					GameObject.Find ("cutter_icon2").transform.Find ("cutter_tool2").gameObject.SetActive (false);
					GameObject.Find ("cutter_with_stomac_mask").GetComponent<SpriteRenderer> ().enabled = false;
					GameObject.Find ("cutter_with_stomac_mask").GetComponent<BoxCollider> ().enabled = false;
					// The upper stomach layer is shown as the drag copy is hidden.
					GameObject.Find ("stomac_upper_layer").GetComponent<SpriteRenderer> ().enabled = true;

					iTween.MoveTo (GameObject.Find ("cutter_icon2"), iTween.Hash ("Position", new Vector3 (-1.218f, 0.793f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

					// After the 1-second tween, the x-ray icon becomes clickable and animated, and
					// the first stitches layer clickable.
					yield return new WaitForSeconds (1.0f);

					GameObject.Find ("stomac_xray_icon").GetComponent<BoxCollider> ().enabled = true; ;
					GameObject.Find ("stomac_xray_icon").GetComponent<Animator> ().enabled = true;
					GameObject.Find ("stiches_layer_1").GetComponent<BoxCollider> ().enabled = true; ;
		
				}
			}
		}

		if (this.gameObject.transform.name == "bandage_with_stomac_mask") {
			

			// Downward-only clamp with its floor at -1.86.
			transform.position = new Vector2 (transform.position.x, Mathf.Clamp (objPosition.y + offset.y, -1.86f, transform.position.y));
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			if (transform.localPosition.y <= -1.86f && GetComponent<BoxCollider> ().enabled) {

				Debug.Log ("hellooooooooooooooo");
				GameObject.Find ("bandage_icon").transform.localPosition = new Vector3 (0.49f, 3.247f, 0);
				GameObject.Find ("bandage_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("bandage_with_stomac_mask").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("bandage_with_stomac_mask").GetComponent<BoxCollider> ().enabled = false;
				// The bandage icon is shown and bandage_mask is switched off before the icon
				// tweens for 1 second.
				GameObject.Find ("bandage_mask").GetComponent<SpriteMask>().enabled = false;

				iTween.MoveTo (GameObject.Find ("bandage_icon"), iTween.Hash ("Position", new Vector3 (2.578f, 0.688f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

				// Called at once, without waiting for the tween, to hand off to the shared
				// stomac_surgery_script instance.
				stomac_surgery_script.instance.next_button_come ();

			}
		}

	}


	/// <summary>
	/// Plays the held tool's sound when the press starts; both cutters share knife_s.
	/// </summary>
	void OnMouseDown(){
		Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

		if (this.gameObject.transform.name == "marker_with_mask") {
			GameObject.Find ("marker_s").GetComponent<AudioSource>().Play();
		}

		if (this.gameObject.transform.name == "cutter_with_mask") {
			GameObject.Find ("knife_s").GetComponent<AudioSource>().Play();
		}
		if (this.gameObject.transform.name == "cutter_with_stomac_mask") {
			GameObject.Find ("knife_s").GetComponent<AudioSource>().Play();
		}

		if (this.gameObject.transform.name == "bandage_with_stomac_mask") {
			GameObject.Find ("rubbing_s").GetComponent<AudioSource>().Play();
		}

	}

	/// <summary>
	/// Stops the same sound on release, so it plays only while the tool is held; the tool stays
	/// where it was dropped.
	/// </summary>
	void OnMouseUp(){

		Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
		Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

		if (this.gameObject.transform.name == "marker_with_mask") {
			GameObject.Find ("marker_s").GetComponent<AudioSource>().Stop();
		}
		if (this.gameObject.transform.name == "cutter_with_mask") {
			GameObject.Find ("knife_s").GetComponent<AudioSource>().Stop();
		}
		if (this.gameObject.transform.name == "cutter_with_stomac_mask") {
			GameObject.Find ("knife_s").GetComponent<AudioSource>().Stop();
		}
		if (this.gameObject.transform.name == "bandage_with_stomac_mask") {
			GameObject.Find ("rubbing_s").GetComponent<AudioSource>().Stop();
		}

	}
}
