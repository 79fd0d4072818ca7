/*
 * Runs the checkup steps of the stomach surgery from trigger contacts: each branch of
 * OnTriggerEnter matches one pair of the entering collider's name and this object's name. Most
 * branches play a click, remove the dragged item's Drag1_stomac component and collider so it can't
 * be dragged again, animate the result, and then enable the next item. The items unlock in a
 * chain: heartbeat, then oxygen mask, then temperature button, then medicine, then the water
 * glass. The water branch leaves the checkup by switching stomac_surgery_script.instance from the
 * checkup scene and canvas to the operation scene and canvas.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class checkup_parts_collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Unity accepts an IEnumerator return here and runs it as a coroutine, so the waits delay only
	/// this sequence, not the frame; each new trigger contact starts its own separate run.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		// The check on this object's name lets one script sit on several target colliders, with
		// each instance reacting only to its own tool.
		if (col.gameObject.name == "bp_tool"  && gameObject.name == "bp_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			Destroy (GameObject.Find ("bp_icon").GetComponent<Drag1_stomac> ());
			Destroy (GameObject.Find ("bp_tool").GetComponent<Rigidbody> ());
			// The indicator is moved to point at the next target.
			GameObject.Find ("bp_indicator").transform.localPosition = new Vector3 (-1.65f, 1.1f, 0.0f);
			GameObject.Find ("bp_icon").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("bp_icon"), iTween.Hash ("Position", new Vector3 (-2.179f, 0.897f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			// Disabling this target's collider makes the branch fire once only.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1.0f);
		}
		// Shows the animated heartbeat with its sound for 3 seconds, then restores the icon, sends
		// it back to its tray position, and unlocks the oxygen mask icon.
		if (col.gameObject.name == "heartbeat_tool" && gameObject.name == "heartbeat_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("heart_beat_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("heart_beat_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("heartbeat").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("heartbeat").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("heart_s").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("heart_beat_icon"), iTween.Hash ("Position", new Vector3 (0.87f, 0.15f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (3.0f);
			GameObject.Find ("heart_beat_icon").GetComponent<SpriteRenderer> ().enabled = true;
			// Transform.Find given a plain name searches only the direct children, so
			// heartbeat_tool must be an immediate child of heart_beat_icon.
			GameObject.Find ("heart_beat_icon").transform.Find ("heartbeat_tool").gameObject.SetActive (false);
			GameObject.Find ("heartbeat").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("heartbeat").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("heart_s").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("heart_beat_icon"), iTween.Hash ("Position", new Vector3 (-1.26f, -3.675f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("oxygen_mask_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("oxygen_mask_icon").GetComponent<BoxCollider> ().enabled = true;
		}
		// Same pattern as the heartbeat step, with a particle effect and sound for 3 seconds; at
		// the end it enables the UI Button of temp_button, which starts the temperature step.
		if (col.gameObject.name == "oxygenmask_tool" && gameObject.name == "oxygenmask_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("oxygen_mask_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("oxygen_mask_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("mask_particle").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("oxygen_s").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("oxygen_mask_icon"), iTween.Hash ("Position", new Vector3 (-0.01f, 1.88f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (3.0f);
			GameObject.Find ("oxygen_mask_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("oxygen_mask_icon").transform.Find ("oxygenmask_tool").gameObject.SetActive (false);
			GameObject.Find ("mask_particle").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("oxygen_s").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("oxygen_mask_icon"), iTween.Hash ("Position", new Vector3 (0.123f, -3.618f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("temp_button").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("temp_button").GetComponent<Button> ().enabled = true;
		}
		// Here the dragged icon itself is the colliding object, not a child tool.
		if (col.gameObject.name == "temp_icon" && gameObject.name == "temp_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("temp_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("temp_icon").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("temp_icon"), iTween.Hash ("Position", new Vector3 (0.85f, 2.35f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (1.0f);
			stomac_surgery_script.instance.temp_text.SetActive (true);
			// Random.Range with int arguments excludes the upper bound, so temp_number is 99 to
			// 103.
			int temp_number = Random.Range (99, 104);
			print (temp_number);
			// The loop uses <= so the last value shown equals temp_number; for 101 it shows 0
			// through 101, which is 102 updates at 0.05 s each, about 5.1 seconds of counting.
			for (int i = 0; i <= temp_number; i++) {
				string show_temp = i.ToString ();
				yield return new WaitForSeconds (0.05f);
				stomac_surgery_script.instance.temp_text.GetComponent<Text> ().text = show_temp;
			}
			yield return new WaitForSeconds (3.0f);
			GameObject.Find ("temp_icon").GetComponent<SpriteRenderer> ().enabled = true;
			stomac_surgery_script.instance.temp_text.SetActive (false);
			iTween.MoveTo (GameObject.Find ("temp_icon"), iTween.Hash ("Position", new Vector3 (1.516f, -3.694f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("temp_icon").transform.localScale = new Vector3 (0.7814f, 0.7814f, 0.7814f);
			// The indicator is moved and shown again to point at the medicine icon, whose collider
			// is enabled below.
			GameObject.Find ("bp_indicator").transform.localPosition = new Vector3 (3.46f, -2.36f, 0.0f);
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("medicine_icon").GetComponent<BoxCollider> ().enabled = true;
		}
		// medicen_colider acts as the mouth target. Its collider is off during the animation and
		// is turned back on at the end, so the same collider can then accept the water glass in
		// the next branch.
		if (col.gameObject.name == "tablet" && gameObject.name == "medicen_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("tablet").GetComponent<Drag1_stomac> ());
			GameObject.Find ("tablet").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = false;
			stomac_surgery_script.instance.face_expressions.SetActive (false);
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = true;
			// The waits are chained to the tweens: 0.2 s before the move, 0.2 s for the move, then
			// 0.7 s for the 0.5 s shrink, so the tablet is hidden only after it has finished
			// shrinking.
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("tablet"), iTween.Hash ("Position", new Vector3 (-3.066f, 3.903f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (0.2f);
			// ScaleTo is driven by the "scale" key, while MoveTo above uses "Position".
			iTween.ScaleTo (GameObject.Find ("tablet"), iTween.Hash ("scale", new Vector3 (0.262f, 0.262f, 0.262f), "time", 0.5f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("tablet").GetComponent<SpriteRenderer> ().enabled = false;
			stomac_surgery_script.instance.face_expressions.SetActive (true);
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("water_glass_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("water_glass_icon").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = true;
		}
		// The glass's bottom_layer child is the part that must reach the mouth collider; reaching
		// it disables the glass, the target and the bottom layer, so the drink plays once only.
		if (col.gameObject.name == "bottom_layer" && gameObject.name == "medicen_colider") {
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("water_glass_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("water_glass_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("bottom_layer").GetComponent<BoxCollider> ().enabled = false;
			stomac_surgery_script.instance.face_expressions.SetActive (false);
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.MoveTo (GameObject.Find ("water_glass_icon"), iTween.Hash ("Position", new Vector3 (0.032f, 1.19f, 0.0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
			GameObject.Find ("water_s").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (0.3f);
			// The 2 second scale on mid_layer runs during the 2 second wait that follows, and the
			// water sound plays while it runs.
			iTween.ScaleTo (GameObject.Find ("mid_layer"), iTween.Hash ("scale", new Vector3 (0.84f, 0.53f, 0.0f), "time", 2.0f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (2.0f);
			stomac_surgery_script.instance.face_expressions.SetActive (true);
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("water_glass_icon"), iTween.Hash ("Position", new Vector3 (2.78f, -3.803f, 0.0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			// The 2 second wait covers the glass's 1 second return tween before the scene switch.
			yield return new WaitForSeconds (2.0f);
			// The operation objects are activated, and operation_scene_active is called, before
			// the checkup scene and canvas are hidden.
			stomac_surgery_script.instance.operation_scene.SetActive (true);
			stomac_surgery_script.instance.operation_canvas.SetActive (true);
			stomac_surgery_script.instance.operation_scene_active ();
			stomac_surgery_script.instance.checkup_scene.SetActive (false);
			stomac_surgery_script.instance.checkup_canvas.SetActive (false);
		}
	}
}
