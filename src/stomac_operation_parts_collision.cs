/*
 * Runs a fixed chain of drag-and-drop surgery steps, each started when a named tool's collider
 * enters the named target object that carries this component. OnTriggerEnter is declared as an
 * IEnumerator, which Unity runs as a coroutine, so a step can pause with WaitForSeconds while
 * iTween moves and Animator clips play. Each step is picked by comparing both object names. Most
 * steps end by enabling the BoxCollider, and often the Animator, of the next tool, so later steps
 * wait on colliders that earlier steps switch on. The class keeps no fields; steps share state
 * only through scene objects found by name and the views held by stomac_surgery_script.instance.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Sits on every target object (indications, coliders, stitch layers); the one class serves every
/// step, and which block runs depends on the gameObject.name of the object it is on.
/// </summary>
public class stomac_operation_parts_collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity starts this as a coroutine on each trigger entry. The if blocks are not chained with
	/// else, so every block is tested, but each one pairs a different tool name with a different
	/// target name, so at most one matches a given contact and unmatched names do nothing.
	/// GameObject.Find returns only active objects with that exact name; if it finds none it
	/// returns null, the next GetComponent call throws, and the coroutine stops at that step.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		///////////////////////////// chest x-ray /////////////////////////
		if (col.gameObject.name == "chest_xray_tool" && gameObject.name == "xray_point_indication") {


			// click_1 is the feedback sound that starts most steps; the stitch steps use stitch_s
			// instead and the bandage step plays none.
			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			// Removing Drag1_stomac from the dropped tool and disabling both colliders below means
			// this pair cannot trigger again and start a second copy of the sequence while this
			// one is still running.
			Destroy (col.gameObject.GetComponent<Drag1_stomac> ());
			col.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<Animator> ().Rebind ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// The indication's animator is disabled and then Rebind resets its animated properties
			// to their defaults, so it stops in its rest pose before its sprite is hidden.
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Animator> ().Rebind ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;



			// A 1 second local move places the tool; the WaitForSeconds(1) that follows matches
			// that time, so the next action starts as the move ends. The later steps use the same
			// pairing of tween time and wait.
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (4.23f, -0.890f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);

			// The x-ray sound runs for as long as the chest_bone animator does, 2.2 seconds, and
			// then both are stopped together.
			GameObject.Find ("xray_s").GetComponent<AudioSource>().Play ();
			GameObject.Find ("chest_bone").GetComponent<Animator> ().enabled = true;

			//chest_bone x ray machine going in....
			yield return new WaitForSeconds (2.20f);
			GameObject.Find ("chest_bone").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("xray_s").GetComponent<AudioSource>().Stop ();


			// Tool and machine leave at the same moment, each on a 1 second tween, so the single 1
			// second wait covers both before the injection tool is brought in.
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (10.55f, -4.01f, 0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
			iTween.MoveTo (GameObject.Find ("chest_xray_machine"), iTween.Hash ("Position", new Vector3 (6.38f, 4.460f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);

			iTween.MoveTo (GameObject.Find ("injection_tool"), iTween.Hash ("Position", new Vector3 (0.810f, -3.60f, 0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));


			yield return new WaitForSeconds (1);
			// Enabling this collider is what unlocks the injection step below.
			GameObject.Find ("injection_tool").GetComponent<BoxCollider> ().enabled = true;


		}




		///////////////////////////// injection tool /////////////////////////
		if (col.gameObject.name == "injection_tool" && gameObject.name == "injection_indication") {


			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (col.gameObject.GetComponent<Drag1_stomac> ());
			// Unlike the other tools, the injection tool's animator is not disabled here, because
			// it is switched on later, at the moment of injecting.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Animator> ().Rebind ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;


			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (3.029f, 0.262f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);
			// injection_mask is on from just before the insert until the tool has been pulled back
			// out, and it is switched off again after that.
			GameObject.Find ("injection_mask").GetComponent<SpriteMask> ().enabled = true;

			yield return new WaitForSeconds (0.11f);
			// Insert and withdraw move by the same amount in opposite directions: from (3.029,
			// 0.262) to (2.758, -0.017) is a change of (-0.271, -0.279), and the move further down
			// returns the tool to (3.029, 0.262).
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (2.758f, -0.017f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1.20f);
			// By now 1 + 0.11 + 1.2 = 2.31 seconds have passed since the drop; the 1.2 second wait
			// outlasts the 1 second insert move, so the tool's animation starts only once it is
			// fully in.
			col.gameObject.GetComponent<Animator> ().enabled = true;


			// injection layers goes inside and feel liqid going to the body
			GameObject.Find ("Injection_s").GetComponent<AudioSource>().Play ();
			yield return new WaitForSeconds (0.50f);
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (3.029f, 0.262f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));




			yield return new WaitForSeconds (1);
			GameObject.Find ("injection_mask").GetComponent<SpriteMask> ().enabled = false;

			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (7.4f, -6.94f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);
			// The next tool is brought in, and one second later its animator and collider are
			// switched on, the same unlock pattern that the other steps end with.
			iTween.MoveTo (GameObject.Find ("mouth_opner_tool"), iTween.Hash ("Position", new Vector3 (1.63f, -2.380f, 0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));

			yield return new WaitForSeconds (1);
			GameObject.Find ("mouth_opner_tool").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("mouth_opner_tool").GetComponent<BoxCollider> ().enabled = true;
		}




		///////////////////////////// mouth spoon tool /////////////////////////
		if (col.gameObject.name == "mouth_opner_tool" && gameObject.name == "mouth_opner_indication") {

			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (col.gameObject.GetComponent<Drag1_stomac> ());
			col.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<Animator> ().Rebind ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Animator> ().Rebind ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;


			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (-0.410f, 0.650f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (0.5f);
			// The dragged mouth opener is hidden and swapped for mouth_opner_tool2, a separate
			// object that plays the opening animation in its place.
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("mouth_opner_tool2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().enabled = true;

			yield return new WaitForSeconds (0.50f);
			// sortingOrder 4 is set partway through the clip to change which sprites draw over the
			// opener; the drip step later restores 10 for the reverse clip. The waits of 0.5 +
			// 0.52 give about 1.02 seconds of animation before the animator is stopped.
			GameObject.Find ("mouth_opner_tool2").GetComponent<SpriteRenderer> ().sortingOrder = 4;

			yield return new WaitForSeconds (0.520f);
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().enabled = false;


			yield return new WaitForSeconds (1);
			// drip_tool is sent to the same local point, (1.63, -2.38), that the mouth opener was
			// brought to.
			iTween.MoveTo (GameObject.Find ("drip_tool"), iTween.Hash ("Position", new Vector3 (1.63f, -2.380f, 0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));

			yield return new WaitForSeconds (1);
			GameObject.Find ("drip_tool").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("drip_tool").GetComponent<BoxCollider> ().enabled = true;
		}


		///////////////////////////// drip tool /////////////////////////
		if (col.gameObject.name == "drip_tool" && gameObject.name == "drip_tool_indication") {

			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (col.gameObject.GetComponent<Drag1_stomac> ());
			col.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<Animator> ().Rebind ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Animator> ().Rebind ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;



			iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3 (-0.970f, 2.34f,0f), "time", 0.5f, "islocal", true, "easetype","linear"));


			yield return new WaitForSeconds (0.5f);
			// This uses the same swap as the mouth opener: the dropped drip tool is hidden and
			// drip_tool2 plays its clip for 1.51 seconds before its animator is stopped.
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("drip_tool2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("drip_tool2").GetComponent<Animator> ().enabled = true;

			yield return new WaitForSeconds (1.51f);
			GameObject.Find ("drip_tool2").GetComponent<Animator> ().enabled = false;


			yield return new WaitForSeconds (0.5f);
			// mouth spoon going back
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().Rebind ();
			// Rebind resets mouth_opner_tool2 to its defaults before Play starts the named back
			// clip, so the reverse starts from a known state and not from where the opening clip
			// stopped.
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().Play ("mouth_opner_back_anim");
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			// sortingOrder 10 is restored midway through the reverse clip, undoing the 4 set while
			// opening; the 0.5 and 0.52 second waits mirror the opening timing.
			GameObject.Find ("mouth_opner_tool2").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			yield return new WaitForSeconds (0.520f);
			GameObject.Find ("mouth_opner_tool2").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("mouth_opner_tool2").GetComponent<SpriteRenderer> ().enabled = false;



			// The original mouth opener, hidden since its drop, reappears where it was dropped
			// and, 0.2 seconds later, leaves for (10.3, -6.48).
			GameObject.Find ("mouth_opner_tool").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.2f);
			iTween.MoveTo(GameObject.Find("mouth_opner_tool"), iTween.Hash("Position", new Vector3 (10.3f, -6.48f,0f), "time", 1.0f, "islocal", true, "easetype",iTween.EaseType.easeInOutBack));


			yield return new WaitForSeconds (1);
			iTween.MoveTo(GameObject.Find("connect_drip_tool"), iTween.Hash("Position", new Vector3 (1.81f, -7.96f,0f), "time", 1.0f, "islocal", true, "easetype",iTween.EaseType.easeInOutBack));


			yield return new WaitForSeconds (1);
			// Unlocks the connect drip step.
			GameObject.Find ("connect_drip_tool").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("connect_drip_tool").GetComponent<BoxCollider> ().enabled = true;

		}




		///////////////////////////// connect drip tool /////////////////////////
		if (col.gameObject.name == "connect_drip_tool" && gameObject.name == "connect_drip_tool_indication") {


			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (col.gameObject.GetComponent<Drag1_stomac> ());
			col.gameObject.GetComponent<Animator> ().enabled = false;
			col.gameObject.GetComponent<Animator> ().Rebind ();
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<Animator> ().Rebind ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;


			// Two half-second moves: first to (-0.66, -3.59); then the cap sprite appears and the
			// tool pushes 0.3 further down to y -3.89.
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (-0.660f, -3.59f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("drip_tool2_cap").GetComponent<SpriteRenderer> ().enabled = true;
			iTween.MoveTo (col.gameObject, iTween.Hash ("Position", new Vector3 (-0.660f, -3.890f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

			yield return new WaitForSeconds (1f);


			// The switch from view_1 to view_2 goes through stomac_surgery_script.instance. The
			// black panel is activated with its animator, the views are swapped 0.5 seconds in,
			// and the panel's animator is stopped at the 1 second mark.
			stomac_surgery_script.instance.black_panal.SetActive (true);
			stomac_surgery_script.instance.black_panal.GetComponent<Animator> ().enabled = true;
			yield return new WaitForSeconds (0.50f);
			stomac_surgery_script.instance.view_1.SetActive (false);
			stomac_surgery_script.instance.view_2.SetActive (true);
			yield return new WaitForSeconds (0.50f);
			stomac_surgery_script.instance.black_panal.GetComponent<Animator> ().enabled = false;

			// In view_2 the next step is unlocked through a UI Button and an animated icon, not
			// through the collider pattern used in the first view.
			GameObject.Find ("marker_button").GetComponent<Button> ().enabled = true;
			GameObject.Find ("marker_icon").GetComponent<Animator> ().enabled = true;
		}




		///////////////////////////// marker tool /////////////////////////
		if (col.gameObject.name == "marker_tool" && gameObject.name=="line_colider") {
			
			// Here the trigger comes from the child tool marker_tool, while Find works on its
			// parent icon marker_icon, as the transform.Find below shows; Drag1_stomac is removed
			// from the parent, and the parent's collider is disabled.
			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (GameObject.Find ("marker_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("marker_icon").GetComponent<BoxCollider> ().enabled = false;




			// The icon's rotation is reset to zero during the same 1 second as the move, so it
			// arrives upright.
			iTween.RotateTo(GameObject.Find("marker_icon"), iTween.Hash("Rotation", new Vector3 (0f, 0f, 0f), "time", 1.0f, "islocal", true, "easetype","linear"));
			iTween.MoveTo (GameObject.Find ("marker_icon"), iTween.Hash ("Position", new Vector3 (1.18f, 9.477f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			
			yield return new WaitForSeconds (1);
			GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().enabled = false;
			// After the move, the icon and its child tool are hidden and marker_with_mask takes
			// their place; its collider is enabled here, so it carries the next interaction.
			GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive (false);

			GameObject.Find ("marker_with_mask").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("marker_with_mask").GetComponent<BoxCollider> ().enabled = true;

			// Rebind before enabling restarts operation_indicator from its default state each time
			// a step turns it on; the cutter and bandage steps repeat this.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;



			GameObject.Find ("line_mask").GetComponent<SpriteMask> ().enabled = true;
			GameObject.Find ("line").GetComponent<SpriteRenderer> ().enabled = true;
		}





		///////////////////////////// cutter tool and line colider /////////////////////////
		if (col.gameObject.name == "cutter_tool" && gameObject.name=="line_colider") {

			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			Destroy (GameObject.Find ("cutter_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = false;




			// This follows the marker pattern, except that the cutter is turned to 80.1 degrees
			// around z while it moves.
			iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3 (0f, 0f, 80.1f), "time", 1.0f, "islocal", true, "easetype","linear"));
			iTween.MoveTo (GameObject.Find ("cutter_icon"), iTween.Hash ("Position", new Vector3 (0.906f, 9.470f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

			yield return new WaitForSeconds (1);
			GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive (false);

			GameObject.Find ("cutter_with_mask").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("cutter_with_mask").GetComponent<BoxCollider> ().enabled = true;


			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;


			GameObject.Find ("cut_mask").GetComponent<SpriteMask> ().enabled = true;
			GameObject.Find ("cut_layer").GetComponent<SpriteRenderer> ().enabled = true;
		}




		///////////////////////////// cutter tool and stomac colider /////////////////////////
		if (col.gameObject.name == "cutter_tool2" && gameObject.name=="stomac_colider") {

			// This step has no moves and no waits: it swaps cutter_icon2 for
			// cutter_with_stomac_mask at once and turns on the stomach mask and cut layer.
			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();


			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = true;

			Destroy (GameObject.Find ("cutter_icon2").GetComponent<Drag1_stomac> ());
			GameObject.Find ("cutter_icon2").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("cutter_icon2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find("cutter_icon2").transform.Find("cutter_tool2").gameObject.SetActive (false);

			GameObject.Find ("cutter_with_stomac_mask").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("cutter_with_stomac_mask").GetComponent<BoxCollider> ().enabled = true;

			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = true;

			GameObject.Find ("stomac_mask").GetComponent<SpriteMask> ().enabled = true;
			GameObject.Find ("stomac_cut_layer").GetComponent<SpriteRenderer> ().enabled = true;
		}




		///////////////////////////// stomac scan tool and stomach cut colider /////////////////////////
		if (col.gameObject.name == "stomac_xray_tool" && gameObject.name=="stomac_cut_colider") {

			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();

			// operation_indicator2 is hidden, reset and stopped here, the reverse of the cutter
			// step that started it.
			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().Rebind();
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;

			Destroy (GameObject.Find ("stomac_xray_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("stomac_xray_icon").GetComponent<BoxCollider> ().enabled = false;
			// The cut collider is also the target of the picker step, so it is turned off here and
			// switched on again where the picker is unlocked.
			GameObject.Find ("stomac_cut_colider").GetComponent<BoxCollider> ().enabled = false;


			// Two 1 second moves: first into (-0.63, 5.62); then, once the tool's sortingOrder is
			// raised to 4 and the scan sound starts, across to (0.56, 5.98).
			iTween.MoveTo (GameObject.Find ("stomac_xray_icon"), iTween.Hash ("Position", new Vector3 (-0.63f, 5.62f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (1);

			GameObject.Find ("stomac_xray_tool").GetComponent<SpriteRenderer> ().sortingOrder = 4;


			GameObject.Find ("ultrasound_scan_s").GetComponent<AudioSource>().Play ();
			iTween.MoveTo (GameObject.Find ("stomac_xray_icon"), iTween.Hash ("Position", new Vector3 (0.56f, 5.98f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);
			iTween.MoveTo (GameObject.Find ("stomac_xray_machine"), iTween.Hash ("Position", new Vector3 (1.763f, 4.764f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

			yield return new WaitForSeconds (1);

			// stomach_in_xray and object blink together (on, off, on, off, on), each state held
			// 0.25 seconds, so after 1 second both end up visible.
			GameObject.Find ("stomach_in_xray").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.25f);

			GameObject.Find ("stomach_in_xray").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (0.25f);
			GameObject.Find ("stomach_in_xray").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = true;

			yield return new WaitForSeconds (0.25f);
			GameObject.Find ("stomach_in_xray").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = false;
			yield return new WaitForSeconds (0.25f);

			GameObject.Find ("stomach_in_xray").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = true;




			// Unlocks the picker icon's collider and animator.
			GameObject.Find ("tool_picker_icon").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("tool_picker_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("stomac_cut_colider").GetComponent<BoxCollider> ().enabled = true;
		}




		///////////////////////////// tool picker and stomach cut colider /////////////////////////
		if (col.gameObject.name == "tool_picker_tool" && gameObject.name=="stomac_cut_colider") {

			GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();


			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;




			Destroy (GameObject.Find ("tool_picker_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("tool_picker_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stomac_cut_colider").GetComponent<BoxCollider> ().enabled = false;



			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;

			// The picker enters at the same (-0.63, 5.62) the scanner used and then moves across
			// to (-0.08, 5.88).
			iTween.MoveTo (GameObject.Find ("tool_picker_icon"), iTween.Hash ("Position", new Vector3 (-0.630f, 5.620f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			yield return new WaitForSeconds (1);
			GameObject.Find ("tool_picker_tool").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("tool_picker_with_object").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveTo (GameObject.Find ("tool_picker_icon"), iTween.Hash ("Position", new Vector3 (-0.08f, 5.88f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));

			yield return new WaitForSeconds (1);
			// Swapping tool_picker_tool for tool_picker_with_object and hiding object makes the
			// object appear to be held by the picker.
			GameObject.Find ("tool_picker_tool").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("tool_picker_with_object").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("object").GetComponent<SpriteRenderer> ().enabled = false;

			yield return new WaitForSeconds (1);
			iTween.MoveTo (GameObject.Find ("tool_picker_icon"), iTween.Hash ("Position", new Vector3 (-1.2f, 5.62f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1.5f);

			// sortingOrder goes from 4 to 9 before the picker carries the object out to (7.68,
			// 2.95).
			GameObject.Find ("tool_picker_with_object").GetComponent<SpriteRenderer> ().sortingOrder = 9;
			iTween.MoveTo (GameObject.Find ("tool_picker_icon"), iTween.Hash ("Position", new Vector3 (7.68f, 2.95f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			yield return new WaitForSeconds (1);
			// The picker icon's own sprite is restored and its child tool deactivated, and the
			// icon returns to (1.277, 0.727). The scanner icon gets the same treatment, returning
			// to (0.03, 0.77), while the machine slides back out to x 7.74.
			GameObject.Find ("tool_picker_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("tool_picker_icon").transform.Find("tool_picker_tool").gameObject.SetActive (false);
			iTween.MoveTo (GameObject.Find ("tool_picker_icon"), iTween.Hash ("Position", new Vector3 (1.277f, 0.727f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));



			iTween.MoveTo (GameObject.Find ("stomac_xray_machine"), iTween.Hash ("Position", new Vector3 (7.74f, 4.764f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			iTween.MoveTo (GameObject.Find ("stomac_xray_icon"), iTween.Hash ("Position", new Vector3 (-0.63f, 5.62f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
			GameObject.Find ("stomac_xray_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("stomac_xray_icon").transform.Find("stomac_xray_tool").gameObject.SetActive (false);


			// Stops the scan sound that started when the scanner moved in.
			GameObject.Find ("ultrasound_scan_s").GetComponent<AudioSource>().Stop ();

			iTween.MoveTo (GameObject.Find ("stomac_xray_icon"), iTween.Hash ("Position", new Vector3 (0.03f, 0.770f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			// Unlocks the stomach stitch icon.
			GameObject.Find ("stomac_stich_icon").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("stomac_stich_icon").GetComponent<Animator> ().enabled = true;


		}




		///////////////////////////// stomac stich tool and stich layer /////////////////////////
		if (col.gameObject.name == "stomac_stich_tool" && gameObject.name=="stiches_layer_1") {
			// Each stitch layer shows its own sprite and disables its own collider so it cannot
			// fire twice. It then enables the next layer's collider, with no waits. Later layers
			// hide the previous layer's sprite, so only the newest stitch sprite stays visible;
			// layer 1 instead hides the cut layer and the upper layer.
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			GameObject.Find ("stomac_cut_layer").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("stomac_upper_layer").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_2").GetComponent<BoxCollider> ().enabled = true;
		}






		///////////////////////////// stomac stich tool and stich layer_2 /////////////////////////
		if (col.gameObject.name == "stomac_stich_tool" && gameObject.name=="stiches_layer_2") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			GameObject.Find ("stiches_layer_1").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_3").GetComponent<BoxCollider> ().enabled = true;
		}





		///////////////////////////// stomac stich tool and stich layer_3 /////////////////////////
		if (col.gameObject.name == "stomac_stich_tool" && gameObject.name=="stiches_layer_3") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stiches_layer_2").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_4").GetComponent<BoxCollider> ().enabled = true;
		}






		///////////////////////////// stomac stich tool and stich layer_4 /////////////////////////
		if (col.gameObject.name == "stomac_stich_tool" && gameObject.name=="stiches_layer_4") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stiches_layer_3").GetComponent<SpriteRenderer> ().enabled = false;


			// The last stomach stitch stops operation_indicator2 and sends the stitch icon, with
			// its child tool deactivated, to (2.73, 0.7269).
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;

			Destroy (GameObject.Find ("stomac_stich_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("stomac_stich_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("stomac_stich_icon").transform.Find("stomac_stich_tool").gameObject.SetActive (false);

			iTween.MoveTo (GameObject.Find ("stomac_stich_icon"), iTween.Hash ("Position", new Vector3 (2.73f, 0.7269f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			// Rebind, then Play the body_layers_close clip, then enable the animator: the same
			// order used for the mouth opener's back clip.
			GameObject.Find ("body_layers").GetComponent<Animator> ().Rebind();
			GameObject.Find ("body_layers").GetComponent<Animator> ().Play ("body_layers_close");
			GameObject.Find ("body_layers").GetComponent<Animator> ().enabled = true;

		}




		///////////////////////////// chest stich tool and stich layer_2 /////////////////////////
		if (col.gameObject.name == "chest_stich_tool" && gameObject.name=="stiches_layer_2_b") {
			// Chest stitches use the _b layers with the same per-layer pattern: 2_b hides 1_b and
			// unlocks 3_b, and so on up to 5_b.
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			GameObject.Find ("stiches_layer_1_b").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_3_b").GetComponent<BoxCollider> ().enabled = true;
		}





		///////////////////////////// chest stich tool and stich layer_3 /////////////////////////
		if (col.gameObject.name == "chest_stich_tool" && gameObject.name=="stiches_layer_3_b") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stiches_layer_2_b").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_4_b").GetComponent<BoxCollider> ().enabled = true;
		}





		///////////////////////////// chest stich tool and stich layer_4 /////////////////////////
		if (col.gameObject.name == "chest_stich_tool" && gameObject.name=="stiches_layer_4_b") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stiches_layer_3_b").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("stiches_layer_5_b").GetComponent<BoxCollider> ().enabled = true;
		}






		///////////////////////////// chest stich tool and stich layer_5 /////////////////////////
		if (col.gameObject.name == "chest_stich_tool" && gameObject.name=="stiches_layer_5_b") {
			GameObject.Find ("stitch_s").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("stiches_layer_4_b").GetComponent<SpriteRenderer> ().enabled = false;


			// The last chest stitch stops both operation indicators and sends the chest stitch
			// icon to the same (2.73, 0.7269) as the stomach stitch icon.
			GameObject.Find ("operation_indicator2").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("operation_indicator2").GetComponent<SpriteRenderer> ().enabled = false;

			Destroy (GameObject.Find ("chest_stich_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("chest_stich_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find("chest_stich_icon").transform.Find("chest_stich_tool").gameObject.SetActive (false);

			iTween.MoveTo (GameObject.Find ("chest_stich_icon"), iTween.Hash ("Position", new Vector3 (2.73f, 0.7269f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear"));


			GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = false;

			// After the icon's 1 second move it is hidden and replaced by the bandage icon, with
			// bandage_button enabled as the next entry point; the chest stitch icon's collider is
			// turned off last.
			yield return new WaitForSeconds (1f);
			GameObject.Find ("chest_stich_icon").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("bandage_icon").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("bandage_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("bandage_button").GetComponent<Button> ().enabled = true;
			GameObject.Find ("chest_stich_icon").GetComponent<BoxCollider> ().enabled = false;
		}








		///////////////////////////// bandage tool and line colider /////////////////////////
		if (col.gameObject.name == "bandage_icon" && gameObject.name=="line_colider") {


			// As in the marker and cutter steps, bandage_icon is stripped of Drag1_stomac and
			// hidden, and bandage_with_stomac_mask takes over. The trigger here comes from the
			// icon itself rather than from a child tool.
			Destroy (GameObject.Find ("bandage_icon").GetComponent<Drag1_stomac> ());
			GameObject.Find ("bandage_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("bandage_icon").GetComponent<SpriteRenderer> ().enabled = false;


			GameObject.Find ("bandage_with_stomac_mask").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("bandage_with_stomac_mask").GetComponent<BoxCollider> ().enabled = true;


			GameObject.Find ("bandage_mask").GetComponent<SpriteMask> ().enabled = true;
			GameObject.Find ("bandag_png").GetComponent<SpriteRenderer> ().enabled = true;


			// The indicator is restarted from its default state, as in the marker and cutter
			// steps.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;
		}


			
	}

}
