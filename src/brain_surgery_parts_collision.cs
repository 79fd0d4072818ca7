/*
 * Runs a step-by-step brain-surgery sequence. A copy of this component sits on each tool, target
 * or drop spot. Each trigger contact between a matching pair of named or tagged objects plays that
 * step's sounds, tweens and indicator changes, then enables the colliders, animators or icons for
 * the next step: hair cutting, marking, cutting, lifting the head layer, drilling four holes,
 * cutting bone, vein work, refitting bone, nuts and screwing, the main piece, stitches and
 * bandage. Progress that spans several objects is counted in GameManager.Instance (dots_counter,
 * hole_counter, nuts_counter, stiches_counter), which every copy reads and writes.
 * brain_surgery_script.instance supplies stored objects and the opners_come and next_button_come
 * calls. OnTriggerStay and OnTriggerExit swap the patient's face while dots touch the hairs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// What this component does depends on the name or tag of the object it sits on and on the name or
/// tag of whatever enters its trigger. The same script therefore acts as a tool, a target or a drop
/// spot, depending on the object it is on.
/// </summary>
public class brain_surgery_parts_collision : MonoBehaviour {

    /// <summary>
    /// Local positions for stich_indicator, indexed by stiches_counter after each stitch, so
    /// entries 1 to 21 are read. Only the stitch branch reads it. It is public, so it is serialized
    /// and set on the component.
    /// </summary>
    public Vector3[] indicator_positions;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Unity runs this trigger callback as a coroutine because it returns IEnumerator, so a
	/// branch's WaitForSeconds pauses only that branch's sequence. Each branch is a separate if on
	/// a pair (entering object's name or tag, own name or tag). A copy of the component acts only
	/// on contacts that fit the object it sits on. Objects are looked up with GameObject.Find when
	/// used. They must exist and be active at that moment, otherwise GetComponent runs on null and
	/// the step throws.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		//hair  cutting
		if(col.gameObject.tag == "dots" && gameObject.tag == "dots" )
		{
			// Turning this dot's collider off first means the same dot cannot raise dots_counter
			// again on a later contact. Its SpriteMask is switched on in the same step.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteMask> ().enabled = true;

			// The head-move hint and its animation are switched off as soon as any dot is touched.
			GameObject.Find ("head_move_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("head_move_indicator").GetComponent<Animator> ().enabled = false;

			// The two expression renderers are kept opposite, one on and one off. During cutting
			// the pain sprite is the visible one.
			GameObject.Find ("normal_expression").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pain_expression").GetComponent<SpriteRenderer> ().enabled = true;
			// dots_counter lives on GameManager, so it sums contacts across every dot's own copy
			// of this component, not per dot.
			GameManager.Instance.dots_counter++;

			// The wrap-up runs on the contact that brings the shared count to 175. For example,
			// the 174th dot only swaps faces, and the 175th also runs everything below. With >=, a
			// count above 175 still enters this block.
			if(GameManager.Instance.dots_counter>=175)
			{
				// The wrap-up stops the clipping sound, puts the normal face back and hides the
				// hairs sprite.
				GameObject.Find ("hair_cut_sound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("normal_expression").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("pain_expression").GetComponent<SpriteRenderer> ().enabled = false;

				GameObject.Find ("head_move_indicator").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("head_move_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hairs").GetComponent<SpriteRenderer> ().enabled = false;

				// Destroying Drag1_brain and disabling the colliders on the clipper icon and the
				// hairs takes both out of further trigger contacts. Rebind before disabling
				// returns the icon's Animator to its default values, so it does not stop mid-clip.
				Destroy(GameObject.Find ("hair_machine_icon").GetComponent<Drag1_brain> ());
				GameObject.Find ("hair_machine_icon").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hairs").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("hair_machine_icon").GetComponent<Animator> ().Rebind ();
				GameObject.Find ("hair_machine_icon").GetComponent<Animator> ().enabled = false;

				GameObject.Find ("head_move_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("head_move_indicator").GetComponent<Animator> ().enabled = false;

				// The icon's own sprite returns and its child tool object is deactivated, so the
				// icon slides away without the tool.
				GameObject.Find ("hair_machine_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("hair_machine_icon").transform.Find ("hair_machine_tool").gameObject.SetActive (false);
				// Local-space tweens. (-0.23,-4.23) is the tool slot that every incoming icon in
				// this file moves into, and (8.15,-4.23) is far to the right. The 1 s wait matches
				// the 1 s tween, so the second move starts only after the first has finished.
				iTween.MoveTo (GameObject.Find("hair_machine_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				print ("yes done");
				iTween.MoveTo (GameObject.Find("hair_machine_icon"),iTween.Hash("Position", new Vector3(8.15f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));


				// The whole dots container from brain_surgery_script is deactivated, so none of
				// the remaining dots can trigger.
				brain_surgery_script.instance.dots.SetActive (false);

				// The head-move hint is switched off again at the end of the wrap-up, after the
				// waits.
				GameObject.Find ("head_move_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("head_move_indicator").GetComponent<Animator> ().enabled = false;

				// The marker icon takes the slot the clipper left. Its button and Animator are
				// then enabled to open the marking step.
				iTween.MoveTo (GameObject.Find("marker_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				// marker_button is activated through the stored reference, because GameObject.Find
				// returns only active objects. The Find on the next line succeeds only once this
				// activation has happened.
				brain_surgery_script.instance.marker_button.SetActive (true);
				// Enables the Button component itself, which the find above can only reach after
				// the activation.
				GameObject.Find ("marker_button").GetComponent<Button> ().enabled = true;
				// The marker icon's Animator starts once the icon is on its way into the slot.
				GameObject.Find ("marker_icon").GetComponent<Animator> ().enabled = true;
			}


		}

		//marking
		if(col.gameObject.name == "marker_tool" && gameObject.name == "line_colider" )
		{
			// Marking is a single contact: marker_tool entering an object named line_colider. The
			// click sound plays first.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			//blood flow
			GameObject.Find ("normal_expression").GetComponent<Animator> ().enabled = true;

			// The marker icon is retired for good. Its Drag1_brain is destroyed, its collider and
			// sprite are switched off, and its tool child is deactivated, so it can start no
			// further contact.
			Destroy (GameObject.Find ("marker_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("marker_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("marker_icon").GetComponent<SpriteRenderer> ().enabled = false;

			// transform.Find searches only direct children of marker_icon, so marker_tool must sit
			// right under it.
			GameObject.Find ("marker_icon").transform.Find ("marker_tool").gameObject.SetActive (false);

			// Reveals the first child under markers and the first marker-line sprite. Both
			// containers need at least one child, or GetChild(0) throws.
			GameObject.Find ("markers").transform.GetChild (0).transform.gameObject.SetActive (true);
			GameObject.Find ("marker_lines").transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;

			// Rebind, then Play on the named clip, restarts operation_indicator from the beginning
			// each time a line step completes. Enabling the Animator afterwards lets it run.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Play ("operation_indicator_1_anim");
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;

		}

		//cutter for marker
		if(col.gameObject.name == "cutter_tool" && gameObject.name == "line_colider" )
		{
			// Same shape as the marker step, but for cutter_tool. The marker, cutter and grander
			// branches all test for line_colider as the target, so that object serves three tools,
			// told apart by the entering tool's name.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			// Enables the normal face's Animator, as the marker step does.
			GameObject.Find ("normal_expression").GetComponent<Animator> ().enabled = true;

			// The cutter icon is retired the same way as the marker icon, so it cannot trigger
			// again.
			Destroy (GameObject.Find ("cutter_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("cutter_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("cutter_icon").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("cutter_icon").transform.Find ("cutter_tool").gameObject.SetActive (false);

			// Reveals the first child of cutters and of cut_lines. Each needs at least one child.
			GameObject.Find ("cutters").transform.GetChild (0).transform.gameObject.SetActive (true);
			GameObject.Find ("cut_lines").transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;

			// Restarts the same indicator clip as the marker step.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Play ("operation_indicator_1_anim");
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;
		}

		//head and dish
		if(col.gameObject.name == "head_layer_1" && gameObject.name == "tray1")
		{
			
			// The head layer has been dropped on tray1. The click plays before anything else
			// changes.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			//blood flow
			GameObject.Find ("normal_expression").GetComponent<Animator> ().enabled = true;

			// Here col is the head layer itself, so its own Drag1_brain is destroyed rather than
			// an icon's.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			// Both colliders go off so this pair cannot fire the branch a second time while the
			// coroutine is still waiting.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// Reparenting makes the head layer a child of tray1. The local tween below then places
			// it at (2.24,-0.45) inside the tray, and when tray1 slides to (-9.3,-3.38) the head
			// layer goes with it.
			col.gameObject.transform.parent = gameObject.transform;


			// indicator1 is hidden here and shown again later for the bone and main-piece drops.
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = false;
			// A 0.5 s placement tween. The 1 s wait after it leaves a short pause before the tray
			// moves.
			iTween.MoveTo (GameObject.Find("head_layer_1"),iTween.Hash("Position", new Vector3(2.24f,-0.45f,0),"time",0.5f,"islocal",true,"easetype","linear"));



			// This wait lets the placement finish before the tray starts moving.
			yield return new WaitForSeconds (1f);

			// The tray leaves left. The head layer goes with it as its child.
			iTween.MoveTo (GameObject.Find("tray1"),iTween.Hash("Position", new Vector3(-9.3f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			// The blender enters the tool slot while the tray leaves. Both are 1 s tweens.
			iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));

			// After the 1 s both tweens are done, and the blender and its targets can be enabled.
			yield return new WaitForSeconds (1f);
			// The blender becomes usable, and all four hole colliders open as its targets.
			GameObject.Find ("blender_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("blender_icon").GetComponent<BoxCollider> ().enabled = true;
			// Without these four colliders the blender branches below could never trigger.
			GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;
		}

		//hole 1
		if(col.gameObject.name == "blender_tool" && gameObject.name == "hole1" )
		{
			// Each of the four hole branches runs the same drilling routine with its own
			// positions. It counts the hole, locks the hole and the blender, jitters the blender
			// over the spot, grows the hole sprite for 2 s, then branches on the count.
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Play ();

			// A scale of 0 with the renderer on, followed by ScaleTo 1 over 2 s below, makes the
			// hole sprite grow from nothing while drilling.
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// hole_counter is shared by all four hole objects. Its value after the wait shows
			// whether this was the last hole, whatever order the holes were drilled in.
			GameManager.Instance.hole_counter++;
			// Drag1_brain is destroyed on the blender for the duration of the drilling. It is
			// added back afterwards only if holes remain.
			Destroy (GameObject.Find ("blender_icon").GetComponent<Drag1_brain> ());
			// This hole's collider goes off, so it cannot be drilled a second time.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Alpha 0 hides this hole's hint but leaves its renderer enabled. The last hole
			// restores alpha 1 for all four and turns the renderers off instead.
			GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hole1_indicator").GetComponent<Animator> ().enabled = false;

			// The blender is snapped to a fixed local spot beside hole 1 with normal facing. Holes
			// 2 and 4 use an x scale of -1 to mirror it.
			GameObject.Find ("blender_icon").transform.localPosition = new Vector3 (-0.265f, 3.359f);
			GameObject.Find ("blender_icon").transform.localScale = new Vector3(1, 1, 1);
			// A 0.1 s pingPong loop between x -0.265 and x -0.403, about 0.14 units apart, makes
			// the blender jitter in place while drilling.
			iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.403f,3.291f,0),"time",0.1f,"islocal",true,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			// This hole's SpriteMask switches on as drilling starts.
			GameObject.Find ("hole1_mask").GetComponent<SpriteMask> ().enabled = true;
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Play ();
			// The 2 s scale matches the 2 s wait below, so the hole is fully grown before the
			// branch on the count.
			iTween.ScaleTo (GameObject.Find("hole1"),iTween.Hash("Scale",new Vector3(1f,1f,1f),"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
			yield return new WaitForSeconds (2f);
			// Branch on the shared count after drilling. Fewer than 4 returns the blender to the
			// slot for the next hole. Exactly 4 sends it off and brings in the grander. Example:
			// holes 2, 4 and 1 leave the count at 3, and hole 3 then brings it to 4 and takes the
			// second path.
			if (GameManager.Instance.hole_counter < 4) {
				
				// The drill sound stops, the icon sprite comes back and the tool child hides while
				// the icon returns to the slot.
				GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// Drag1_brain, the tool child, the Animator and the collider come back only after
				// the 1 s return tween, so the blender cannot be used while it is still moving.
				GameObject.Find ("blender_icon").AddComponent<Drag1_brain> ();
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (true);
				GameObject.Find ("blender_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("blender_icon").GetComponent<BoxCollider> ().enabled = true;
			}
			else if (GameManager.Instance.hole_counter == 4) {
				// Last hole. The drill sound is stopped and the blender is handed off.
				print ("done");
				GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				// The blender leaves to (8.19,-4.3) while the grander takes the tool slot. Both
				// tweens last 1 s, matching the wait.
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(8.19f,-4.3f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo (GameObject.Find("grander_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// The grander becomes usable once it has arrived.
				GameObject.Find ("grander_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("grander_icon").GetComponent<BoxCollider> ().enabled = true;
				// All four hole hints get full alpha back, then their renderers are disabled, so
				// they end the drilling step hidden.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		//hole2
		if(col.gameObject.name == "blender_tool" && gameObject.name == "hole2" )
		{
			// Same drilling routine as hole 1, placed at hole 2.
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// Adds to the same shared hole_counter as the other three holes.
			GameManager.Instance.hole_counter++;
			Destroy (GameObject.Find ("blender_icon").GetComponent<Drag1_brain> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Hides hole 2's hint by alpha, as hole 1 does.
			GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hole2_indicator").GetComponent<Animator> ().enabled = false;


			// An x scale of -1 mirrors the blender at this spot. The jitter here runs rightwards,
			// from x 0.123 to 0.226.
			GameObject.Find ("blender_icon").transform.localPosition = new Vector3 (0.123f, 3.3375f,0);
			GameObject.Find ("blender_icon").transform.localScale = new Vector3(-1, 1, 1);
			iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(0.226f,3.3375f,0),"time",0.1f,"islocal",true,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			// Hole 2's SpriteMask switches on as drilling starts.
			GameObject.Find ("hole2_mask").GetComponent<SpriteMask> ().enabled = true;
			// Grows hole 2 over the same 2 s that the wait covers.
			iTween.ScaleTo (GameObject.Find("hole2"),iTween.Hash("Scale",new Vector3(1f,1f,1f),"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
			// For this hole the drill sound starts after the scale tween. It is stopped right
			// after the wait, before the branch on the count.
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Play ();
			yield return new WaitForSeconds (2f);
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
			// The same count test as hole 1. Fewer than 4 returns the blender, and 4 hands over to
			// the grander.
			if (GameManager.Instance.hole_counter < 4) {
				
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				// Returns the blender to the tool slot, with Drag1_brain and the collider restored
				// after the 1 s tween.
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("blender_icon").AddComponent<Drag1_brain> ();
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (true);
				GameObject.Find ("blender_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("blender_icon").GetComponent<BoxCollider> ().enabled = true;
			}
			else if (GameManager.Instance.hole_counter == 4) {
				// Last-hole hand-over, identical to hole 1's.
				print ("done");
				GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(8.19f,-4.3f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo (GameObject.Find("grander_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("grander_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("grander_icon").GetComponent<BoxCollider> ().enabled = true;
				// Resets all four hint alphas to 1, then hides their renderers.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			}
		}
		//hole 3
		if(col.gameObject.name == "blender_tool" && gameObject.name == "hole3" )
		{
			// Same drilling routine for hole 3. The blender sits at (-0.205,1.845) with normal
			// facing and jitters left to x -0.302.
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// Shares hole_counter with the other holes, so the order of drilling does not matter.
			GameManager.Instance.hole_counter++;
			Destroy (GameObject.Find ("blender_icon").GetComponent<Drag1_brain> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hole3_indicator").GetComponent<Animator> ().enabled = false;

			// Snaps the blender to hole 3's local spot before the jitter starts.
			GameObject.Find ("blender_icon").transform.localPosition = new Vector3 (-0.205f, 1.845f);
			GameObject.Find ("blender_icon").transform.localScale = new Vector3(1, 1, 1);
			iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.302f,1.839f,0),"time",0.1f,"islocal",true,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			// Hole 3's SpriteMask switches on as drilling starts.
			GameObject.Find ("hole3_mask").GetComponent<SpriteMask> ().enabled = true;
			iTween.ScaleTo (GameObject.Find("hole3"),iTween.Hash("Scale",new Vector3(1f,1f,1f),"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (2f);
			// The sound stops as soon as the 2 s drilling ends.
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
			// The same count test decides between returning the blender and handing over to the
			// grander.
			if (GameManager.Instance.hole_counter < 4) {
				
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// The blender is re-armed only after its 1 s return tween.
				GameObject.Find ("blender_icon").AddComponent<Drag1_brain> ();
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (true);
				GameObject.Find ("blender_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("blender_icon").GetComponent<BoxCollider> ().enabled = true;
			}
			else if (GameManager.Instance.hole_counter == 4) {
				// Last-hole hand-over, identical to the other holes.
				print ("done");
				GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(8.19f,-4.3f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo (GameObject.Find("grander_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("grander_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("grander_icon").GetComponent<BoxCollider> ().enabled = true;
				// Restores the hint alphas, then turns the renderers off.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			}
		}
		//hole 4
		if(col.gameObject.name == "blender_tool" && gameObject.name == "hole4" )
		{
			// Same drilling routine for hole 4. The blender is mirrored (x scale -1) at
			// (0.159,1.838) and jitters right to x 0.271.
			gameObject.transform.localScale = new Vector3 (0, 0, 0);
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			// Shares hole_counter with the other holes.
			GameManager.Instance.hole_counter++;
			Destroy (GameObject.Find ("blender_icon").GetComponent<Drag1_brain> ());
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Hides hole 4's hint by alpha.
			GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			GameObject.Find ("hole4_indicator").GetComponent<Animator> ().enabled = false;

			GameObject.Find ("blender_icon").transform.localPosition = new Vector3 (0.159f,1.838f,0);
			GameObject.Find ("blender_icon").transform.localScale = new Vector3(-1, 1,1);
			iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(0.271f,1.823f,0),"time",0.1f,"islocal",true,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
			// Hole 4's SpriteMask switches on as drilling starts.
			GameObject.Find ("hole4_mask").GetComponent<SpriteMask> ().enabled = true;
			iTween.ScaleTo (GameObject.Find("hole4"),iTween.Hash("Scale",new Vector3(1f,1f,1f),"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Play ();

			yield return new WaitForSeconds (2f);
			// The sound stops at the end of the 2 s drilling.
			GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
			// The same count test as the other holes.
			if (GameManager.Instance.hole_counter < 4) {
				
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// The blender is re-armed after its return tween.
				GameObject.Find ("blender_icon").AddComponent<Drag1_brain> ();
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (true);
				GameObject.Find ("blender_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("blender_icon").GetComponent<BoxCollider> ().enabled = true;
			}
			else if (GameManager.Instance.hole_counter == 4) {
				// Last-hole hand-over, identical to the other holes.
				print ("done");
				GameObject.Find ("drill_s").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("blender_icon").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("blender_icon").transform.Find ("blender_tool").gameObject.SetActive (false);
				iTween.MoveTo (GameObject.Find("blender_icon"),iTween.Hash("Position", new Vector3(8.19f,-4.3f,0),"time",1f,"islocal",true,"easetype","linear"));
				iTween.MoveTo (GameObject.Find("grander_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				GameObject.Find ("grander_icon").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("grander_icon").GetComponent<BoxCollider> ().enabled = true;
				// Restores the hint alphas, then hides the renderers.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			}

		}
		//grande to cutting

		if(col.gameObject.name == "grander_tool" && gameObject.name == "line_colider" )
		{
			// grander_tool on line_colider. The grander is retired the same way as the marker and
			// cutter icons, so it triggers once.
			Destroy (GameObject.Find ("grander_icon").GetComponent<Drag1_brain> ());
			GameObject.Find ("grander_icon").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("grander_icon").GetComponent<SpriteRenderer> ().enabled = false;

			GameObject.Find ("grander_icon").transform.Find ("grander_tool").gameObject.SetActive (false);

			// Reveals the first child of cutter_machine and the first cutter_lines sprite. The
			// bone-drop branch later hides cutter_lines children 0 to 3.
			GameObject.Find ("cutter_machine").transform.GetChild (0).transform.gameObject.SetActive (true);
			GameObject.Find ("cutter_lines").transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = true;

			// Restarts the operation indicator clip, as the other line steps do.
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().Play ("operation_indicator_1_anim");
			GameObject.Find ("operation_indicator").GetComponent<Animator> ().enabled = true;
		}

		//cutting bone
		if(col.gameObject.name == "bone_cut" && gameObject.name == "tray2")
		{
			// bone_cut dropped on tray2 follows the head-layer pattern: reparent, tween into the
			// tray at (2.24,-0.45), wait 1 s, then send the tray off to (-9.3,-3.38).
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// The click plays after the bone's own drag and collider are switched off.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
			// Turning the tray's collider off keeps a second drop from re-running this timed
			// sequence.
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// As a child of tray2, the bone leaves with the tray.
			col.gameObject.transform.parent = gameObject.transform;

			// indicator1 is hidden while the bone is placed.
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = false;
			// A 0.5 s tween into the tray, covered by the 1 s wait below.
			iTween.MoveTo (GameObject.Find("bone_cut"),iTween.Hash("Position", new Vector3(2.24f,-0.45f,0),"time",0.5f,"islocal",true,"easetype","linear"));



			// The wait lets the bone settle in the tray before it leaves.
			yield return new WaitForSeconds (1f);

			// The tray carries the bone off to the left.
			iTween.MoveTo (GameObject.Find("tray2"),iTween.Hash("Position", new Vector3(-9.3f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			//opners come

			brain_surgery_script.instance.opners_come ();

			// Hides the first four cutter_lines sprites after opners_come is requested. The
			// container needs at least four children, or GetChild throws.
			GameObject.Find ("cutter_lines").transform.GetChild (0).GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("cutter_lines").transform.GetChild (1).GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("cutter_lines").transform.GetChild (2).GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("cutter_lines").transform.GetChild (3).GetComponent<SpriteRenderer> ().enabled = false;
		}

		//vain withdrawl
		if(col.gameObject.name == "injection_tool" && gameObject.name == "blood")
		{
			// Rebind before disabling returns blood_indicator's Animator to its default values,
			// and then the hint is hidden.
			GameObject.Find ("blood_indicator").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("blood_indicator").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("blood_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			// The injection icon, the entering tool and the blood object all lose their colliders,
			// so no second contact can restart this timed sequence.
			Destroy (GameObject.Find ("injection_icon").GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("injection_icon").GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// Timeline from contact: at 1 s the tool's Animator starts and the injection sound
			// plays. At 1.3 s the blood sprite hides. At 1.8 s the injection icon leaves and the
			// second cutter enters. At 2.8 s the cutter becomes usable.
			yield return new WaitForSeconds (1f);
			// The tool's animation starts only after the 1 s pause.
			col.gameObject.GetComponent<Animator> ().enabled = true;

			// The injection sound starts together with the tool's animation.
			GameObject.Find ("Injection_s").GetComponent<AudioSource> ().Play ();
			// Waits 0.3 s into the animation before hiding the blood.
			yield return new WaitForSeconds (0.3f);


			// Hides the blood sprite at the 1.3 s mark.
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;

			// Holds for 0.5 s before the tools swap.
			yield return new WaitForSeconds (0.5f);

			// Sends the injection icon to (8.19,-5.47) while cutter_icon2 enters the tool slot.
			iTween.MoveTo (GameObject.Find("injection_icon"),iTween.Hash("Position", new Vector3(8.19f,-5.47f,0),"time",1f,"islocal",true,"easetype","linear"));
			iTween.MoveTo (GameObject.Find("cutter_icon2"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
			// After the 1 s swap, the second cutter is armed.
			yield return new WaitForSeconds (1f);
			// Enables cutter_icon2's Animator and collider once it is in the slot.
			GameObject.Find ("cutter_icon2").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("cutter_icon2").GetComponent<BoxCollider> ().enabled = true;


		}
		// cutter_tool2 on cut_spot. The hint is hidden and cutter_icon2, its tool and the spot all
		// lose their colliders, so the cut runs once.
		if(col.gameObject.name == "cutter_tool2" && gameObject.name == "cut_spot")
		{
			// Hides the cut hint and stops its animation.
			GameObject.Find ("cut_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("cut_indicator").GetComponent<Animator> ().enabled = false;

			// Destroying Drag1_brain keeps cutter_icon2 still while it is tweened into place.
			Destroy (GameObject.Find ("cutter_icon2").GetComponent<Drag1_brain> ());
			GameObject.Find ("cutter_icon2").GetComponent<BoxCollider> ().enabled = false;
			// The tool, the icon and the spot all lose their colliders before any wait.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;


			// Rebind then disable returns the cutter icon's Animator to its default values before
			// it is tweened into place.
			GameObject.Find ("cutter_icon2").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("cutter_icon2").GetComponent<Animator> ().enabled = false;
			// A 0.5 s move to the cut position, with the knife sound matched to the 0.5 s wait.
			iTween.MoveTo (GameObject.Find("cutter_icon2"),iTween.Hash("Position", new Vector3(0.4f,2.143f,0),"time",0.5f,"islocal",true,"easetype","linear"));
			// The knife sound plays for the length of the move.
			GameObject.Find ("knife_s").GetComponent<AudioSource> ().Play ();

			// The knife sound stops after 0.5 s, and the cut sprite on this spot appears.
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("knife_s").GetComponent<AudioSource> ().Stop ();
			// The cut_spot sprite shows once the cut ends.
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;

			// A further 0.5 s pause before the tools change.
			yield return new WaitForSeconds (0.5f);
			// The cutter leaves while tray3 comes in to (-2.12,-3.38). Both take 1 s, matching the
			// wait.
			iTween.MoveTo (GameObject.Find("cutter_icon2"),iTween.Hash("Position", new Vector3(8.19f,-5.47f,0),"time",1f,"islocal",true,"easetype","linear"));
			iTween.MoveTo (GameObject.Find("tray3"),iTween.Hash("Position", new Vector3(-2.12f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
			// After the 1 s tray move, the replacement step opens.
			yield return new WaitForSeconds (1f);
			// Enabling replcement_vain's collider and showing its hint opens the replacement step.
			GameObject.Find ("replcement_vain").GetComponent<BoxCollider> ().enabled = true;
			// Shows the vein hint and starts its animation.
			GameObject.Find ("vain_indicator").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("vain_indicator").GetComponent<Animator> ().enabled = true;
		}
		// vain replace
		if(col.gameObject.name == "replcement_vain" && gameObject.name == "damage_vain")
		{
			// Both colliders go off first, so the replacement cannot fire twice.
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// The click sound plays.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			// Both the dragged vein and the damaged one are hidden.
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = false;

			// The vein is replaced, so its indicator goes off.
			GameObject.Find ("vain_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("vain_indicator").GetComponent<Animator> ().enabled = false;

			// vain_replace's sprite is shown in their place.
			GameObject.Find ("vain_replace").GetComponent<SpriteRenderer> ().enabled = true;

			// tray3 leaves to (-9.39,-3.38).
			iTween.MoveTo (GameObject.Find("tray3"),iTween.Hash("Position", new Vector3(-9.39f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			// Waits 1 s for tray3 to leave.
			yield return new WaitForSeconds (1f);

			// The bottom and upper layers tween to the same local spot, (0,2.91).
			iTween.MoveTo (GameObject.Find("bottom_layer_1"),iTween.Hash("Position", new Vector3(-0f,2.91f,0.0f),"time",1f,"islocal",true,"easetype","linear"));
			iTween.MoveTo (GameObject.Find("upper_layer_1"),iTween.Hash("Position", new Vector3(-0f,2.91f,0.0f),"time",1f,"islocal",true,"easetype","linear"));

			// The 1.25 s wait is longer than the 1 s layer tweens, so they have settled before
			// move_1 and move_2 start.
			yield return new WaitForSeconds (1.25f);

			// move_1 goes up to y 9.39 and move_2 goes down to y -11.92, so the two pieces move
			// apart in opposite directions.
			iTween.MoveTo (GameObject.Find("move_1"),iTween.Hash("Position", new Vector3(-0.3415f,9.39f,0f),"time",1f,"islocal",true,"easetype","linear"));
			iTween.MoveTo (GameObject.Find("move_2"),iTween.Hash("Position", new Vector3(-0.3048f,-11.92f,0f),"time",1f,"islocal",true,"easetype","linear"));

			// tray4 comes in to (-2.14,-3.38) during the same second.
			iTween.MoveTo (GameObject.Find("tray4"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			// Waits 1 s for tray4 to arrive.
			yield return new WaitForSeconds (1f);

			// Opens the bone-refit step: bone_cut2 and place_colider become triggerable, and
			// indicator1 is shown again.
			GameObject.Find ("bone_cut2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("place_colider").GetComponent<BoxCollider> ().enabled = true;

			// indicator1, hidden during the earlier drops, is shown again.
			GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;



		}

		//bone placement
		if(col.gameObject.name == "bone_cut2" && gameObject.name == "place_colider")
		{
			// bone_cut2 dropped on place_colider. The click plays.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			// The bone's Drag1_brain is destroyed and both colliders go off, so this runs once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// The place_colider collider goes off here. The fourth screwed hole enables it again
			// for main_cut_piece.
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// Reparenting to head_layers before the local tween means (-0.035,2.908) is measured
			// inside head_layers. main_cut_piece is later placed at the same spot.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;

			// A 0.2 s tween to the fitted spot.
			iTween.MoveTo (GameObject.Find("bone_cut2"),iTween.Hash("Position", new Vector3(-0.035f,2.908f,0),"time",0.2f,"islocal",true,"easetype","linear"));


			// Waits 0.5 s for the bone to settle.
			yield return new WaitForSeconds (0.5f);
			// Sorting orders in this file: bone_cut2 is 8, the nuts are 10 and main_cut_piece is
			// 12, so each later piece draws over the earlier ones.
			GameObject.Find ("bone_cut2").GetComponent<SpriteRenderer> ().sortingOrder = 8;
			// tray4 leaves to (-19.24,-3.38). After 1 s, tray5 comes in.
			iTween.MoveTo (GameObject.Find("tray4"),iTween.Hash("Position", new Vector3(-19.24f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			yield return new WaitForSeconds (1f);
			// tray5 comes in to (-2.14,-3.38).
			iTween.MoveTo (GameObject.Find("tray5"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			// Waits 1 s for tray5 to arrive.
			yield return new WaitForSeconds (1f);

			// All four nuts become triggerable together.
			GameObject.Find ("nut1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("nut2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("nut3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("nut4").GetComponent<BoxCollider> ().enabled = true;
			// Drilling switched the holes off; the nuts go into them.
			GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;


		}
        //nut 1
        if (col.gameObject.name == "nut1" && gameObject.name == "hole1")
        {
			// Each nut branch adds to nuts_counter. Whichever nut arrives fourth, in any order,
			// runs the hand-over. The counter is then reset to 0 because the screwdriver step
			// reuses it.
			GameManager.Instance.nuts_counter++;
			// Plays click_2, then hides hole 1's hint.
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			// Hole 1's hint renderer is switched off here, not hidden by alpha as during drilling.
			GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hole1_indicator").GetComponent<Animator> ().enabled = false;

			// The nut's Drag1_brain is destroyed and the nut and hole colliders go off, so this
			// pair fires once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Switching off the hole's collider is why the fourth nut re-enables all four holes
			// below.
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// The nut is parented to head_layers, so its local tween target lines up with the bone
			// spot.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;

			// Sorting order 10 draws the nut above bone_cut2 (8).
			GameObject.Find ("nut1").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			// A 0.2 s tween onto hole 1.
			iTween.MoveTo (GameObject.Find("nut1"),iTween.Hash("Position", new Vector3(-1.083f,3.655f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// Example: nuts 3, 1, 4 leave the count at 3, and nut 2 then makes it 4 and runs the
			// hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Reset now, so the first screwed hole counts from 1.
				GameManager.Instance.nuts_counter = 0;

				// nut_tool's Animator and collider turn on.
				GameObject.Find ("nut_tool").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("nut_tool").GetComponent<BoxCollider> ().enabled = true;

				// Hint alphas go back to 1 before the screwing step sets them to 0 one by one.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

				// Each nut branch turned its hole's collider off, so all four are turned back on
				// here as nut_tool targets.
				GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;

            }

			
		}
		//nut 2
		if (col.gameObject.name == "nut2" && gameObject.name == "hole2")
		{
			// Same nut routine for nut 2 on hole 2, tweened to (1.004,3.656).
			GameManager.Instance.nuts_counter++;
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			// Hides hole 2's hint.
			GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hole2_indicator").GetComponent<Animator> ().enabled = false;
			// Locks nut 2 and hole 2 so they fire once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;



			// Parented to head_layers with sorting order 10, as nut 1 is.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;
			GameObject.Find ("nut2").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			iTween.MoveTo (GameObject.Find("nut2"),iTween.Hash("Position", new Vector3(1.004f,3.656f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// The fourth nut of any order runs the same hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Reset for reuse by the screwdriver count.
				GameManager.Instance.nuts_counter = 0;

				// nut_tool's Animator and collider turn on.
				GameObject.Find ("nut_tool").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("nut_tool").GetComponent<BoxCollider> ().enabled = true;

				// Resets the hint alphas.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

				// Reopens all four holes for nut_tool.
				GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;

            }

		}

		//nut 3
		if (col.gameObject.name == "nut3" && gameObject.name == "hole3")
		{
			// Same nut routine for nut 3 on hole 3, tweened to (-1.088,2.148).
			GameManager.Instance.nuts_counter++;
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			// Hides hole 3's hint.
			GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hole3_indicator").GetComponent<Animator> ().enabled = false;
			// Locks nut 3 and hole 3 so they fire once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;



			// Parented to head_layers with sorting order 10.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;
			GameObject.Find ("nut3").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			iTween.MoveTo (GameObject.Find("nut3"),iTween.Hash("Position", new Vector3(-1.088f,2.148f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// The fourth nut runs the hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Reset for reuse by the screwdriver count.
				GameManager.Instance.nuts_counter = 0;

				// nut_tool's Animator and collider turn on.
				GameObject.Find ("nut_tool").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("nut_tool").GetComponent<BoxCollider> ().enabled = true;

				// Resets the hint alphas.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

				// Reopens all four holes for nut_tool.
				GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;

            }

		}

		//nut 4
		if (col.gameObject.name == "nut4" && gameObject.name == "hole4")
		{
			// Same nut routine for nut 4 on hole 4, tweened to (1.022,2.154).
			GameManager.Instance.nuts_counter++;
			GameObject.Find ("click_2").GetComponent<AudioSource> ().Play ();
			// Hides hole 4's hint.
			GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("hole4_indicator").GetComponent<Animator> ().enabled = false;
			// Locks nut 4 and hole 4 so they fire once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;



			// Parented to head_layers with sorting order 10.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;
			GameObject.Find ("nut4").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			iTween.MoveTo (GameObject.Find("nut4"),iTween.Hash("Position", new Vector3(1.022f,2.154f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// The fourth nut runs the hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Reset for reuse by the screwdriver count.
				GameManager.Instance.nuts_counter = 0;

				// nut_tool's Animator and collider turn on.
				GameObject.Find ("nut_tool").GetComponent<Animator> ().enabled = true;
				GameObject.Find ("nut_tool").GetComponent<BoxCollider> ().enabled = true;

				// Resets the hint alphas.
				GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

				// Reopens all four holes for nut_tool.
				GameObject.Find ("hole1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole2").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole3").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("hole4").GetComponent<BoxCollider> ().enabled = true;

            }

		}


        //screw driver
        if (col.gameObject.name == "nut_tool" && gameObject.name == "hole1")
        {
			// Screwing routine: count, hide the hint by alpha, lock the tool and the hole, move
			// the tool above the hole, spin it for 2 s, return it to (3.08,-0.19), then give it
			// back Drag1_brain and its collider.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();
			// nuts_counter, reset to 0 by the fourth nut, now counts screwed holes.
			GameManager.Instance.nuts_counter++;
			// Alpha 0 hides hole 1's hint.
			GameObject.Find ("hole1_indicator").GetComponent<SpriteRenderer> ().color = new Color(1,1,1,0);
			// The tool's Drag1_brain is destroyed and the tool and hole colliders go off while the
			// tool works.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Moves the tool to a fixed local spot for hole 1 in 0.2 s, then waits 0.5 s.
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(1.062f,7.06f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// Waits 0.5 s before the spin starts.
			yield return new WaitForSeconds (0.5f);
			// The screw sound plays as the spin starts.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();
			// RotateTo -85° about z with pingPong at 0.1 s per leg swings the tool back and forth,
			// and the loop does not end by itself.
			iTween.RotateTo (GameObject.Find("nut_tool"),iTween.Hash("Rotation", new Vector3(0,0,-85),"time",0.1f,"islocal",true,"easetype","linear","looptype",iTween.LoopType.pingPong));
			// The spin runs for 2 s.
			yield return new WaitForSeconds (2f);
			// iTween.Stop ends every tween on nut_tool, including the endless rotation, before the
			// return move. Without it the tool would keep swinging.
			iTween.Stop (GameObject.Find("nut_tool"));
			// The screw sound stops with the spin.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
			// Returns the tool to its rest spot, (3.08,-0.19).
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.08f,-0.19f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			// Waits for the 0.2 s return to finish.
			yield return new WaitForSeconds (0.2f);
			// Re-adding Drag1_brain and the collider after the 0.2 s return re-arms the tool for
			// the next hole.
			col.gameObject.AddComponent<Drag1_brain>();
			col.gameObject.GetComponent<BoxCollider> ().enabled = true;
			// On the fourth screwed hole the counter resets and the component just added is
			// destroyed again, so the tool ends the step locked. Then tray5 leaves, tray6 arrives
			// and the main-piece drop opens.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// The counter resets before the trays move.
				GameManager.Instance.nuts_counter = 0;

				// Destroys the Drag1_brain added just above and turns off the tool's collider, so
				// it stays locked.
				Destroy (col.gameObject.GetComponent<Drag1_brain>());
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;

				// tray5 leaves to (-9.9,-3.38).
				iTween.MoveTo (GameObject.Find("tray5"),iTween.Hash("Position", new Vector3(-9.9f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// tray6 comes in to (-2.14,-3.38).
				iTween.MoveTo (GameObject.Find("tray6"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// main_cut_piece and place_colider become triggerable, and indicator1 shows again.
				GameObject.Find ("main_cut_piece").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("place_colider").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;
            }

        }


		// Same screwing routine for hole 2. This branch plays screw_s only when the spin starts.
		if (col.gameObject.name == "nut_tool" && gameObject.name == "hole2")
		{
			// Counts this screwed hole.
			GameManager.Instance.nuts_counter++;
			// Hides hole 2's hint by alpha.
			GameObject.Find ("hole2_indicator").GetComponent<SpriteRenderer> ().color = new Color(1,1,1,0);
			// Locks the tool and the hole for the duration.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Moves the tool to hole 2's spot, (3.161,7.06).
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.161f,7.06f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.5f);
			// The screw sound plays as the spin starts.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();
			// The same endless pingPong spin as hole 1.
			iTween.RotateTo (GameObject.Find("nut_tool"),iTween.Hash("Rotation", new Vector3(0,0,-85),"time",0.1f,"islocal",true,"easetype","linear","looptype",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (2f);
			// Stops the spin before the tool moves back.
			iTween.Stop (GameObject.Find("nut_tool"));
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
			// Returns the tool to (3.08,-0.19).
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.08f,-0.19f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.2f);
			// Re-arms the tool after the return.
			col.gameObject.AddComponent<Drag1_brain>();
			col.gameObject.GetComponent<BoxCollider> ().enabled = true;
			// The fourth screwed hole of any order runs the same hand-over to tray6.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Resets the counter.
				GameManager.Instance.nuts_counter = 0;

				// Destroys the re-added component and turns off the collider, so the tool ends
				// locked.
				Destroy (col.gameObject.GetComponent<Drag1_brain>());
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;

				// tray5 leaves to (-9.9,-3.38).
				iTween.MoveTo (GameObject.Find("tray5"),iTween.Hash("Position", new Vector3(-9.9f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// tray6 comes in to (-2.14,-3.38).
				iTween.MoveTo (GameObject.Find("tray6"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// Opens the main-piece drop.
				GameObject.Find ("main_cut_piece").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("place_colider").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;
            }

		}
		// Same screwing routine for hole 3, with the tool at (1.06,5.551).
		if (col.gameObject.name == "nut_tool" && gameObject.name == "hole3")
		{
			// Counts this screwed hole.
			GameManager.Instance.nuts_counter++;
			// Hides hole 3's hint by alpha.
			GameObject.Find ("hole3_indicator").GetComponent<SpriteRenderer> ().color = new Color(1,1,1,0);
			// Locks the tool and the hole.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Moves the tool to hole 3's spot.
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(1.06f,5.551f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.5f);
			// The screw sound plays as the spin starts.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();
			// Starts the endless pingPong spin.
			iTween.RotateTo (GameObject.Find("nut_tool"),iTween.Hash("Rotation", new Vector3(0,0,-85),"time",0.1f,"islocal",true,"easetype","linear","looptype",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (2f);
			// Stops the spin.
			iTween.Stop (GameObject.Find("nut_tool"));
			// The screw sound stops.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
			// Returns the tool to rest.
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.08f,-0.19f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.2f);
			// Re-arms the tool.
			col.gameObject.AddComponent<Drag1_brain>();
			col.gameObject.GetComponent<BoxCollider> ().enabled = true;
			// The fourth screwed hole runs the hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Resets the counter.
				GameManager.Instance.nuts_counter = 0;

				// Leaves the tool locked.
				Destroy (col.gameObject.GetComponent<Drag1_brain>());
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;

				// tray5 leaves to (-9.9,-3.38).
				iTween.MoveTo (GameObject.Find("tray5"),iTween.Hash("Position", new Vector3(-9.9f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// tray6 comes in to (-2.14,-3.38).
				iTween.MoveTo (GameObject.Find("tray6"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// Opens the main-piece drop.
				GameObject.Find ("main_cut_piece").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("place_colider").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;
            }

		}
		// Same screwing routine for hole 4, with the tool at (3.161,5.569).
		if (col.gameObject.name == "nut_tool" && gameObject.name == "hole4")
		{
			// Counts this screwed hole.
			GameManager.Instance.nuts_counter++;
			// Hides hole 4's hint by alpha.
			GameObject.Find ("hole4_indicator").GetComponent<SpriteRenderer> ().color = new Color(1,1,1,0);
			// Locks the tool and the hole.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			// Moves the tool to hole 4's spot.
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.161f,5.569f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.5f);
			// The screw sound plays as the spin starts.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Play ();
			// Starts the endless pingPong spin.
			iTween.RotateTo (GameObject.Find("nut_tool"),iTween.Hash("Rotation", new Vector3(0,0,-85),"time",0.1f,"islocal",true,"easetype","linear","looptype",iTween.LoopType.pingPong));
			yield return new WaitForSeconds (2f);
			// Stops the spin.
			iTween.Stop (GameObject.Find("nut_tool"));
			// The screw sound stops.
			GameObject.Find ("screw_s").GetComponent<AudioSource> ().Stop ();
			// Returns the tool to rest.
			iTween.MoveTo (GameObject.Find("nut_tool"),iTween.Hash("Position", new Vector3(3.08f,-0.19f,0),"time",0.2f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (0.2f);
			// Re-arms the tool.
			col.gameObject.AddComponent<Drag1_brain>();
			col.gameObject.GetComponent<BoxCollider> ().enabled = true;
			// The fourth screwed hole runs the hand-over.
			if (GameManager.Instance.nuts_counter == 4) {
				
				// Resets the counter.
				GameManager.Instance.nuts_counter = 0;

				// Leaves the tool locked.
				Destroy (col.gameObject.GetComponent<Drag1_brain>());
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;

				// tray5 leaves to (-9.9,-3.38).
				iTween.MoveTo (GameObject.Find("tray5"),iTween.Hash("Position", new Vector3(-9.9f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// tray6 comes in to (-2.14,-3.38).
				iTween.MoveTo (GameObject.Find("tray6"),iTween.Hash("Position", new Vector3(-2.14f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// Opens the main-piece drop.
				GameObject.Find ("main_cut_piece").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("place_colider").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("indicator1").GetComponent<Animator> ().enabled = true;
            }

		}

		//main cut piece collision

		if(col.gameObject.name == "main_cut_piece" && gameObject.name == "place_colider")
		{
			// Mirrors the bone_cut2 placement: the same place_colider target and the same
			// (-0.035,2.908) spot inside head_layers.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			// Destroys the piece's Drag1_brain and turns off both colliders, so this runs once.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			// Parented to head_layers so the local tween lands on the shared spot.
			col.gameObject.transform.parent = GameObject.Find ("head_layers").transform;

			// A 0.2 s tween to the fitted spot.
			iTween.MoveTo (GameObject.Find("main_cut_piece"),iTween.Hash("Position", new Vector3(-0.035f,2.908f,0),"time",0.2f,"islocal",true,"easetype","linear"));


			// Waits 0.5 s before re-sorting and sending off the tray.
			yield return new WaitForSeconds (0.5f);
			// Sorting order 12 draws the piece over the nuts (10) and bone_cut2 (8).
			GameObject.Find ("main_cut_piece").GetComponent<SpriteRenderer> ().sortingOrder = 12;
			// tray6 leaves to (-19.24,-3.38).
			iTween.MoveTo (GameObject.Find("tray6"),iTween.Hash("Position", new Vector3(-19.24f,-3.38f,0),"time",1f,"islocal",true,"easetype","linear"));

			yield return new WaitForSeconds (1f);
			// The stitches icon enters the tool slot 1 s after the tray starts leaving.
			iTween.MoveTo (GameObject.Find("stiches_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
			yield return new WaitForSeconds (1f);
			// The stitches icon's collider and Animator turn on once it has arrived.
			GameObject.Find ("stiches_icon").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("stiches_icon").GetComponent<Animator> ().enabled = true;
			// Only the first stitch collider is opened here. Each stitch then opens the next one
			// through stiches_array.
			GameObject.Find ("stich (0)").GetComponent<BoxCollider> ().enabled = true;


		}
		//stiches making
		if(col.gameObject.name == "stiches_tool" && gameObject.tag == "stiches")
		{
			// Any object tagged stiches reacts to stiches_tool. The stitch sound plays on each
			// contact.
			GameObject.Find ("stitch_s").GetComponent<AudioSource> ().Play ();

			// The counter rises before it is used as an index. If the count was 0, the first
			// contact raises it to 1, enables stiches_array[1] and moves the indicator to
			// indicator_positions[1]. Counts 1 to 21 take this path, so both arrays need at least
			// 22 entries.
			GameManager.Instance.stiches_counter++;
			if (GameManager.Instance.stiches_counter < 22) {
				// The stitch just made is locked and shown.
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				// Opens the next stitch's collider through the shared array.
				brain_surgery_script.instance.stiches_array [GameManager.Instance.stiches_counter].GetComponent<BoxCollider> ().enabled = true;
				// Moves the hint to the next stitch's position.
				GameObject.Find ("stich_indicator").transform.localPosition = indicator_positions [GameManager.Instance.stiches_counter];
			}

			// The 22nd stitch locks the stitching tool and the last stitch, retires the stitches
			// icon and brings in the bandage icon.
			if (GameManager.Instance.stiches_counter == 22) {
				// Turns off the stitching tool's collider, then shows and locks the last stitch.
				col.gameObject.GetComponent<BoxCollider> ().enabled = false;
				gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				gameObject.GetComponent<BoxCollider> ().enabled = false;



				// Destroys the stitches icon's Drag1_brain.
				Destroy (GameObject.Find ("stiches_icon").GetComponent<Drag1_brain> ());

				// The stitches icon leaves to (10.17,-4.24). After 1 s the bandage icon enters the
				// slot.
				iTween.MoveTo (GameObject.Find("stiches_icon"),iTween.Hash("Position", new Vector3(10.17f,-4.24f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// The bandage icon enters the tool slot.
				iTween.MoveTo (GameObject.Find("bandage_icon"),iTween.Hash("Position", new Vector3(-0.23f,-4.23f,0),"time",1f,"islocal",true,"easetype","linear"));
				yield return new WaitForSeconds (1f);
				// After another 1 s the bandage icon's collider and Animator turn on.
				GameObject.Find ("bandage_icon").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("bandage_icon").GetComponent<Animator> ().enabled = true;


			}


		}
		//band aide

		if(col.gameObject.name == "bandage_icon" && gameObject.name == "bandage_png")
		{
			// bandage_icon itself is the dragged object here, so its own collider and sprite go
			// off, and bandage_png's sprite shows in its place.
			GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();

			// Destroys the bandage icon's Drag1_brain.
			Destroy (col.gameObject.GetComponent<Drag1_brain> ());
			col.gameObject.GetComponent<BoxCollider> ().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer> ().enabled = false;

			// bandage_png's collider goes off and its sprite shows.
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<SpriteRenderer> ().enabled = true;

			// The bandage hint is hidden.
			GameObject.Find ("bandage_indicator").GetComponent<SpriteRenderer> ().enabled = false;

			// The face returns to the normal sprite with its Animator reset and stopped.
			// next_button_come is then requested as the last call of the sequence.
			GameObject.Find ("normal_expression").GetComponent<Animator> ().Rebind ();
			GameObject.Find ("normal_expression").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("normal_expression").GetComponent<SpriteRenderer> ().enabled = true;
			// The pain face is hidden for good.
			GameObject.Find ("pain_expression").GetComponent<SpriteRenderer> ().enabled = false;
			// Asks brain_surgery_script to bring in the next button.
			brain_surgery_script.instance.next_button_come ();
		}

	}

	/// <summary>
	/// Unity calls this once per physics step while a dots-tagged collider stays inside the hairs
	/// object. It keeps the pain face showing for the whole contact.
	/// </summary>
	void OnTriggerStay(Collider col)
	{
		// Checks the hairs object's name together with the dots tag.
		if(col.gameObject.tag == "dots" && gameObject.name == "hairs" )
		{
			// Sets the same two renderers that the dot branch and OnTriggerExit toggle.
			GameObject.Find ("normal_expression").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("pain_expression").GetComponent<SpriteRenderer> ().enabled = true;

		}

	}
	/// <summary>
	/// Restores the normal face when a dots-tagged collider leaves the hairs. Together with
	/// OnTriggerStay, the pain face shows only during contact.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		// Applies to the same pairing that OnTriggerStay uses.
		if(col.gameObject.tag == "dots" && gameObject.name == "hairs" )
		{
			// Puts the normal face back and hides the pain face.
			GameObject.Find ("normal_expression").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("pain_expression").GetComponent<SpriteRenderer> ().enabled = false;

		}

	}
}
