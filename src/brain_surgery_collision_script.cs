/*
 * Runs a sequence of drag-and-drop care steps. Each trigger contact between a dragged tool and a
 * matching target collider plays one step as a coroutine that finds objects by name and toggles
 * their sounds, sprites, animators and colliders, and moves tools with iTween. A step usually ends
 * by enabling the collider or animator of the next item, so that item becomes usable. Wiping the
 * blood layer with the tissue fades it out over many contacts and then calls
 * brain_surgery_script's ambulance_moving_func. The water step calls operation_scene_active. The
 * exit handler shares tissue_contacts with the enter handler to decide whether to show the sad
 * lips again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The same component sits on several target colliders. Each branch checks both the other object's
/// name or tag and this object's own name or tag, so only the matching tool and target pair runs
/// that step.
/// </summary>
public class brain_surgery_collision_script : MonoBehaviour
{
	// Counts the tissue's contacts, so an exit's timer can tell that a later wipe has begun.
	int tissue_contacts;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, so the waits inside a branch
	/// spread the step over time without pausing the game. Each branch turns off the relevant
	/// colliders or drag scripts before its first wait, which keeps a second contact from starting
	/// the same step again while it is still running.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "tissue_paper" && this.gameObject.tag == "blood_layer") {
			Debug.Log ("gatter kamina hy");
			// The counter goes up before any wait, so an exit timer that is already pending sees
			// the new contact as soon as it resumes.
			tissue_contacts++;
			GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("inner_ambulance_boy_lipsd").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("inner_ambulance_boy_sad_lips").GetComponent<SpriteRenderer> ().enabled = false;
			// Each contact lowers this layer's alpha by 0.05 and raises tissue_white_red's alpha
			// by 0.05. Starting from full opacity 1, it takes about twenty contacts to reach the
			// zero check below.
			this.gameObject.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer> ().color.a - 0.05f);
			GameObject.Find ("tissue_white_red").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, GameObject.Find ("tissue_white_red").GetComponent<SpriteRenderer> ().color.a + 0.05f);

			// The layer is fully wiped, so the step switches back to the sad lips, stops the
			// tissue and indicator animations, and ends the wiping.
			if (this.gameObject.GetComponent<SpriteRenderer> ().color.a <= 0) {
				GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("inner_ambulance_boy_lipsd").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("inner_ambulance_boy_sad_lips").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("tissue_white").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("indicator").GetComponent<Animator> ().enabled = false;
				// Removing the Drag script and, below, the tissue's collider stops any further
				// wipe contacts once the layer is gone.
				Destroy (col.gameObject.GetComponent<Drag> ());
				iTween.MoveTo (GameObject.Find ("tissue_white"),
					iTween.Hash ("Position", new Vector3 (9.59f, -4.19f, 0f),
						"time", 2f,
						"islocal", true,
						"easetype", iTween.EaseType.easeInOutBack));
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
				// The one-second pause lets the tissue's two-second return tween get underway
				// before control passes to the ambulance sequence.
				yield return new WaitForSeconds (1f);
				GameObject.Find ("brain_scene").GetComponent<brain_surgery_script> ().ambulance_moving_func ();
			} 
		}
	
		// The blood-pressure step snaps the icon into place and moves bp_indicator to the next
		// spot. It does not enable any other collider here.
		if (col.gameObject.name == "bp_tool" && this.gameObject.name == "bp_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			Destroy (GameObject.Find ("bp_icon").GetComponent<Drag1_brain> ());
			Destroy (GameObject.Find ("bp_tool").GetComponent<Rigidbody> ());
			// bp_indicator is reused by every later step as a pointer: each step hides it or moves
			// it to show the player the next target.
			GameObject.Find ("bp_indicator").transform.localPosition = new Vector3 (-1.65f, 1.1f, 0f);
			GameObject.Find ("bp_icon").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("bp_icon"),
				iTween.Hash ("Position", new Vector3 (-2.179f, 0.897f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			yield return new WaitForSeconds (1f);
		}
	
		// The heartbeat step shows the animated heartbeat with its sound for three seconds,
		// returns the icon to its tray position, and then unlocks the oxygen mask.
		if (col.gameObject.name == "heartbeat_tool" && this.gameObject.name=="heartbeat_colider") {			

			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("heart_beat_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("heart_beat_icon").GetComponent<BoxCollider> ().enabled = false;

			//for heart beat
			GameObject.Find ("heartbeat").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("heartbeat").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("heart_s").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("heart_beat_icon"),
				iTween.Hash ("Position", new Vector3 (0.87f, 0.15f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			yield return new WaitForSeconds (3f);
			GameObject.Find ("heart_beat_icon").GetComponent<SpriteRenderer> ().enabled = true;
			// The tool child is switched off and the icon's own sprite is shown instead, so the
			// tray shows the plain icon again.
			GameObject.Find ("heart_beat_icon").transform.Find ("heartbeat_tool").gameObject.SetActive (false);
			GameObject.Find ("heartbeat").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("heartbeat").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("heart_s").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("heart_beat_icon"),
				iTween.Hash ("Position", new Vector3 (-1.26f, -3.675f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();

			// Turning on the oxygen mask icon's animator and collider is what makes the next step
			// draggable.
			GameObject.Find ("oxygen_mask_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("oxygen_mask_icon").GetComponent<BoxCollider> ().enabled = true;

		}

		// The oxygen step plays the mask sound for three seconds, returns the icon, then slides
		// animated_injection into view and enables its collider one second later.
		if (col.gameObject.name == "oxygenmask_tool" && this.gameObject.name=="oxygenmask_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("oxygen_s").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("oxygen_mask_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("oxygen_mask_icon").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("oxygen_mask_icon"),
				iTween.Hash ("Position", new Vector3 (-0.01f, 1.88f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			// The three-second wait covers the oxygen sound playing before the icon goes back.
			yield return new WaitForSeconds (3f);
			GameObject.Find ("oxygen_mask_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("oxygen_mask_icon").transform.Find ("oxygenmask_tool").gameObject.SetActive (false);
			GameObject.Find ("oxygen_s").GetComponent<AudioSource> ().Stop ();
			iTween.MoveTo (GameObject.Find ("oxygen_mask_icon"),
				iTween.Hash ("Position", new Vector3 (0.123f, -3.618f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("animated_injection"),
				iTween.Hash ("Position", new Vector3 (-1.114f, 1.125f, 0f),
					"time", 1f,
					"islocal", true,
					"easetype", "linear"));
			GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (1f);
		
			// The indicator reappears at a new position only after the injection has had one
			// second to move in.
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("bp_indicator").transform.localPosition = new Vector3 (-0.66f, 0.36f, 0f);
			GameObject.Find ("animated_injection").GetComponent<BoxCollider> ().enabled = true;
		
		}

		//for temperature
		if (col.gameObject.name == "temp_icon" && this.gameObject.name == "temp_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("temp_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("temp_icon").GetComponent<BoxCollider> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("temp_icon"),
				iTween.Hash ("Position", new Vector3 (0.85f, 2.35f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			yield return new WaitForSeconds (1f);
			brain_surgery_script.instance.temp_text.SetActive(true);
			// The integer overload of Random.Range excludes the upper bound, so the reading is 99
			// to 103.
			int temp_number = UnityEngine.Random.Range (99, 104);
			print (temp_number);

			// The loop shows every value from 0 up to the reading inclusive, one every 0.05 s. A
			// reading of 99 takes 100 steps, about five seconds.
			for (int i = 0;  i <= temp_number; i++) {
				string  show_temp = i.ToString ();
				yield return new WaitForSeconds (0.05f);
				brain_surgery_script.instance.temp_text.GetComponent<UnityEngine.UI.Text>().text = show_temp;
			}
			yield return new WaitForSeconds (3f);

			GameObject.Find ("temp_icon").GetComponent<SpriteRenderer> ().enabled = true;
			brain_surgery_script.instance.temp_text.SetActive(false);
			iTween.MoveTo (GameObject.Find ("temp_icon"),
				iTween.Hash ("Position", new Vector3 (1.516f, -3.694f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();



			// Resets the icon's scale after the step.
			GameObject.Find ("temp_icon").transform.localScale = new Vector3 (0.7814f, 0.7814f, 0.7814f);
	

			GameObject.Find ("bp_indicator").transform.localPosition = new Vector3 (3.46f, -2.36f, 0f);
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			// Enabling the medicine icon's collider unlocks the tablet step.
			GameObject.Find ("medicine_icon").GetComponent<BoxCollider> ().enabled = true;
		}

		//for tablet
		if (col.gameObject.name == "tablet" && this.gameObject.name == "medicen_colider") {
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("tablet").GetComponent<Drag1_brain> ());
			GameObject.Find ("tablet").GetComponent<BoxCollider> ().enabled = false;
			// This collider is shared with the water step, so it is disabled here during the
			// tablet sequence, switched on again when the water glass is unlocked, and the water
			// step disables it again.
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo (GameObject.Find ("tablet"),
				iTween.Hash ("Position", new Vector3 (-3.066f, 3.903f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			yield return new WaitForSeconds (0.2f);
			iTween.ScaleTo (GameObject.Find ("tablet"),
				iTween.Hash ("scale", new Vector3 (0.262f, 0.262f, 0.262f),
					"time", 0.5f,
					"islocal", true,
					"easetype", "linear"));


			// This 0.7 s wait covers the 0.5 s shrink tween plus a short margin before the tablet
			// sprite is hidden.
			yield return new WaitForSeconds (0.7f);
			GameObject.Find ("tablet").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("lipsssssss").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (0.2f);
			GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("water_glass_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("water_glass_icon").GetComponent<BoxCollider> ().enabled = true;
			// medicen_colider is enabled again only after the water glass collider is on, so that
			// the next contact with it can come from the glass.
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = true;
		}
		//for water glass
		if ((col.gameObject.name == "bottom_layer") && this.gameObject.name == "medicen_colider") {
			GameObject.Find ("bp_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("water_glass_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("water_glass_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("medicen_colider").GetComponent<BoxCollider> ().enabled = false;
			// Disabling the glass's layer collider as well as the target collider keeps this step
			// from running twice.
			GameObject.Find ("bottom_layer").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("water_s").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("water_glass_icon"),
				iTween.Hash ("Position", new Vector3 (0.032f, 1.19f, 0f),
					"time", 0.2f,
					"islocal", true,
					"easetype", "linear"));
			yield return new WaitForSeconds (0.3f);
			// Scaling mid_layer over two seconds shows the water going down. The two-second wait
			// below is matched to this tween's length.
			iTween.ScaleTo (GameObject.Find ("mid_layer"),
				iTween.Hash ("scale", new Vector3 (0.84f, 0.53f, 0f),
					"time", 2f,
					"islocal", true,
					"easetype", "linear"));


			yield return new WaitForSeconds (2f);
			GameObject.Find ("lipsssssss").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("open_for_eat_lips").GetComponent<SpriteRenderer> ().enabled = false;

			iTween.MoveTo (GameObject.Find ("water_glass_icon"),
				iTween.Hash ("Position", new Vector3 (2.78f, -3.803f, 0f),
					"time", 1f,
					"islocal", true,
					"easetype", "linear"));
			GameObject.Find ("spiral_portal").GetComponent<ParticleSystem> ().Play ();
			// This is the last step in this script and hands control to the next scene phase.
			brain_surgery_script.instance.operation_scene_active ();
		
		}

	}

	/// <summary>
	/// Also a coroutine: after the tissue leaves, sad lips return four seconds later unless the
	/// tissue has touched again in the meantime.
	/// </summary>
	IEnumerator OnTriggerExit(Collider col)
	{
		// Only the tissue leaving the blood layer starts a timer. All other exits do nothing.
		if (col.gameObject.tag == "tissue_paper" && this.gameObject.tag == "blood_layer") 
			{
			// Each exit starts its own timer; one from an earlier wipe leaves the lips alone once
			// a later wipe has begun.
			int contacts = tissue_contacts;
			yield return new WaitForSeconds (4f);
			if (contacts != tissue_contacts)
				yield break;
			// Four seconds with no new wipe puts the sad lips back, which reverses the switch the
			// enter handler made on contact.
			GameObject.Find ("inner_ambulance_boy_lipsd").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("inner_ambulance_boy_sad_lips").GetComponent<SpriteRenderer> ().enabled = true;
			}
	}
}
