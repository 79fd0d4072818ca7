/*
 * Runs a heart-checkup scene as a chain of drag-and-drop steps, driven by trigger contacts between
 * dragged parts and target colliders. OnTriggerEnter runs as a coroutine. It compares the entering
 * object's name or tag with this object's name or tag. On a match it locks the part in place by
 * destroying its Drag1_heart component and disabling its BoxCollider, moves or snaps it into
 * position, hides bp_indicator, and after timed waits enables whatever the next step needs. The
 * colour parts and the wires share GameManager.Instance.points_counter, and every fifth match
 * starts the next stage. Scene objects are looked up by exact name through GameObject.Find on each
 * use, so they must be active in the scene under those names.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The same script sits on several target colliders and branches on the target's own name or tag,
/// so one class serves every socket in the scene.
/// </summary>
public class heart_checkup_parts_collision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Unity runs this as a coroutine because it returns IEnumerator, so the waits below pause only
	/// this handler and not the frame. The blocks are separate ifs and not else-ifs, so an object
	/// that matched both a tag block and a wire-name block would run both.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{
		if(col.GetComponent<Collider>().gameObject.name == "animated_injection")
		{
			if(this.gameObject.name == "injection_colider")
			{
				// Destroying Drag1_heart ends dragging, and disabling both colliders stops this
				// contact from firing again while the sequence plays.
				Destroy (GameObject.Find("animated_injection").GetComponent<Drag1_heart>());
				GameObject.Find ("injection_colider").GetComponent <BoxCollider>().enabled = false;
				GameObject.Find ("animated_injection").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				// Tweens the injection into its local socket position over 0.5 s; the 1.0 s wait
				// that follows lets the move finish before the hand hint appears.
				iTween.MoveTo(GameObject.Find("animated_injection"), iTween.Hash("Position", (new Vector3(-1.68f, 0.02f, 0.0f)), "time", 0.5f,"islocal", true, "easetype", "linear"));

				yield return new WaitForSeconds(1.0f);

				// Moves the hand_indicator to point at the injection's new spot before showing it.
				GameObject.Find("hand_indicator").transform.localPosition = new Vector3(-1.36f, -0.54f, 0.0f);

				GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
				// The component is added only after the move, and the injection's collider is
				// switched back on right after it, so the injection becomes interactive again for
				// the next step.
				GameObject.Find ("animated_injection").AddComponent<colider_button_script_heart>();
				GameObject.Find ("animated_injection").GetComponent<BoxCollider>().enabled = true;

				GameObject.Find("injection_mask").GetComponent<SpriteMask>().enabled = true;


			}
		}
		// Oxygen mask step: the mask must reach oxygen_colider first, because only this block
		// turns on the pipe's collider that the next block depends on.
		if(col.GetComponent<Collider>().gameObject.name == "oxygen_mask")
		{
			if(this.gameObject.name == "oxygen_colider")
			{
				//sound should be played here
				GameObject.Find("click_2").GetComponent<AudioSource>().Play();

				// The tween is started before Drag1_heart is destroyed. Both happen in the same
				// frame, so the order does not change the result.
				iTween.MoveTo(GameObject.Find("oxygen_mask"), iTween.Hash("Position", (new Vector3(-0.008f, 4.469f, 0.0f)), "time", 0.5f,"islocal", true, "easetype", "linear"));

				Destroy (GameObject.Find("oxygen_mask").GetComponent<Drag1_heart>());
				GameObject.Find ("oxygen_mask").GetComponent <BoxCollider>().enabled = false;
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				yield return new WaitForSeconds(1.0f);

				// Brings the pipe into view after the mask has settled.
				iTween.MoveTo(GameObject.Find("oxygen_mask_pipe"), iTween.Hash("Position", (new Vector3(-0.67f, -6.51f, 0.0f)), "time", 0.5f,"islocal", true, "easetype", "linear"));

				// Rebind resets the Animator to its default pose before it is enabled, so its
				// animation starts from the beginning.
				GameObject.Find("oxygen_mask_pipe").GetComponent<Animator>().Rebind();
				GameObject.Find("oxygen_mask_pipe").GetComponent<Animator>().enabled = true;
				// Enabling the pipe's collider arms the oxygen_mask_pipe block below.
				GameObject.Find("oxygen_mask_pipe").GetComponent<BoxCollider>().enabled = true;
			}
		}

		// Second half of the oxygen step, reached only after the mask block has enabled the pipe's
		// collider.
		if(col.GetComponent<Collider>().gameObject.name == "oxygen_mask_pipe")
		{
			if(this.gameObject.name == "oxygen_colider")
			{
				//sound should be played here
				GameObject.Find("click_2").GetComponent<AudioSource>().Play();
				
				iTween.MoveTo(GameObject.Find("oxygen_mask_pipe"), iTween.Hash("Position", (new Vector3(0.92f, 0.62f, 0.0f)), "time", 0.5f,"islocal", true, "easetype", "linear"));
				
				Destroy (GameObject.Find("oxygen_mask_pipe").GetComponent<Drag1_heart>());
				GameObject.Find ("oxygen_mask_pipe").GetComponent <BoxCollider>().enabled = false;
				
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
				// Disabling oxygen_colider ends all further oxygen contacts on this target.
				GameObject.Find("oxygen_colider").GetComponent<BoxCollider>().enabled = false;

				yield return new WaitForSeconds(1.0f);
				
				// Enabling the Button component makes the oxygen machine clickable, and the hand
				// hint is moved beside it to point there.
				GameObject.Find("oxygen_machine_button").GetComponent<Button>().enabled = true;
				GameObject.Find("hand_indicator").transform.localPosition = new Vector3(2.26f, -3.46f, 0.0f);
				GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
			}
		}


		// The five tag blocks place colour parts onto the target with the same tag. Each differs
		// only in its click sound and its snap offset.
		if(col.GetComponent<Collider>().gameObject.tag == "green")
		{
			if(this.gameObject.tag == "green")
			{
				//sound should be played.
				GameObject.Find("click_1").GetComponent<AudioSource>().Play();

				// A single counter is shared by all five colour blocks. Starting from 0, the fifth
				// correct placement in any order brings it to 5 and triggers the stage end.
				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.GetComponent<Collider>().gameObject.GetComponent<Drag1_heart>());
				// The part is reparented before localPosition is set, so the offset is measured in
				// the target's space and the part then follows the target.
				col.GetComponent<Collider>().gameObject.transform.parent = this.gameObject.transform;
				col.gameObject.transform.localPosition = new Vector3(-0.059f,-0.14f,0);
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				// The counter is reset before the waits. A match during the wait therefore starts
				// counting again at 1, and the wire blocks later count from 0.
				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					// The tray slides over 1.0 s; the second 1.0 s wait matches that duration, so
					// ecg_machine is activated only once the slide has finished.
					iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", (new Vector3(11.73f,-3.01f,0f)), "time", 1.0f,"islocal", true, "easetype", "linear"));
					yield return new WaitForSeconds(1.0f);
					//show next button here
					heart_surgery_script.instance.ecg_machine.SetActive(true);
				} 
			}
		}
		
		// Same placement logic as the green block, with click_2 and its own offset.
		if(col.GetComponent<Collider>().gameObject.tag == "red")
		{
			if(this.gameObject.tag == "red")
			{

				GameObject.Find("click_2").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.GetComponent<Collider>().gameObject.GetComponent<Drag1_heart>());
				col.GetComponent<Collider>().gameObject.transform.parent = this.gameObject.transform;
				col.gameObject.transform.localPosition = new Vector3(-0.099f,-0.079f,0);
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", (new Vector3(11.73f,-3.01f,0f)), "time", 1.0f,"islocal", true, "easetype", "linear"));
					yield return new WaitForSeconds(1.0f);
					//show next button here
					heart_surgery_script.instance.ecg_machine.SetActive(true);
				} 
			}
		}
		// Same placement logic for blue, with click_1.
		if(col.GetComponent<Collider>().gameObject.tag == "blue")
		{
			if(this.gameObject.tag == "blue")
			{
				GameObject.Find("click_1").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.GetComponent<Collider>().gameObject.GetComponent<Drag1_heart>());
				col.GetComponent<Collider>().gameObject.transform.parent = this.gameObject.transform;
				col.gameObject.transform.localPosition = new Vector3(-0.04f,-0.06f,0);
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", (new Vector3(11.73f,-3.01f,0f)), "time", 1.0f,"islocal", true, "easetype", "linear"));
					yield return new WaitForSeconds(1.0f);
					//show next button here
					heart_surgery_script.instance.ecg_machine.SetActive(true);
				} 
			}
		}
		// Same placement logic for light_green, with click_2.
		if(col.GetComponent<Collider>().gameObject.tag == "light_green")
		{
			if(this.gameObject.tag == "light_green")
			{

				GameObject.Find("click_2").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.GetComponent<Collider>().gameObject.GetComponent<Drag1_heart>());
				col.GetComponent<Collider>().gameObject.transform.parent = this.gameObject.transform;
				col.gameObject.transform.localPosition = new Vector3(-0.019f,-0.062f,0);
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", (new Vector3(11.73f,-3.01f,0f)), "time", 1.0f,"islocal", true, "easetype", "linear"));
					yield return new WaitForSeconds(1.0f);
					//show next button here
					heart_surgery_script.instance.ecg_machine.SetActive(true);
				} 
			}
		}
		// Same placement logic for orange, with click_1.
		if(col.GetComponent<Collider>().gameObject.tag == "orange")
		{
			if(this.gameObject.tag == "orange")
			{
				GameObject.Find("click_1").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				Destroy(col.GetComponent<Collider>().gameObject.GetComponent<Drag1_heart>());
				col.GetComponent<Collider>().gameObject.transform.parent = this.gameObject.transform;
				col.gameObject.transform.localPosition = new Vector3(-0.02f,-0.0619f,0);
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", (new Vector3(11.73f,-3.01f,0f)), "time", 1.0f,"islocal", true, "easetype", "linear"));
					yield return new WaitForSeconds(1.0f);
					//show next button here
					heart_surgery_script.instance.ecg_machine.SetActive(true);
				} 
			}
		}

		// The wire blocks match the entering object by name and the target by tag, so green_wire
		// is accepted only by a target tagged green. They use the same shared counter as the
		// colour parts.
		if(col.GetComponent<Collider>().gameObject.name == "green_wire")
		{
			if(this.gameObject.tag == "green")
			{
				GameObject.Find("particle_s").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				// There is no reparenting here, so this position is in the wire's current parent
				// space and places the wire end at a fixed scene spot.
				col.GetComponent<Collider>().gameObject.transform.localPosition = new Vector3(-4.15f,0.5599f,0f);
				Destroy(col.gameObject.GetComponent<Drag1_heart>());
				// The sprite named after the colour is hidden once its wire is connected.
				GameObject.Find("green").GetComponent<SpriteRenderer>().enabled = false;

				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				// After all five wires, counted in any order, the counter resets and after 1 s the
				// ECG machine button is enabled with the hand hint placed beside it.
				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					GameObject.Find("ecg_machine_button").GetComponent<Button>().enabled = true;
					GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand_indicator").transform.localPosition = new Vector3(1.588f, -4.08f, 0.0f);
				} 
			}
		}

		// Red wire: same flow as the green wire, with its own end position.
		if(col.GetComponent<Collider>().gameObject.name == "red_wire")
		{
			if(this.gameObject.tag == "red")
			{
				GameObject.Find("particle_s").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				col.GetComponent<Collider>().gameObject.transform.localPosition = new Vector3(0.16f,-1.22f,0f);
				Destroy(col.gameObject.GetComponent<Drag1_heart>());
				GameObject.Find("red").GetComponent<SpriteRenderer>().enabled = false;

				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					GameObject.Find("ecg_machine_button").GetComponent<Button>().enabled = true;
					GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand_indicator").transform.localPosition = new Vector3(1.588f, -4.08f, 0.0f);
				} 
			}
		}

		// Blue wire: same flow, with its own end position.
		if(col.GetComponent<Collider>().gameObject.name == "blue_wire")
		{
			if(this.gameObject.tag == "blue")
			{
				GameObject.Find("particle_s").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				col.GetComponent<Collider>().gameObject.transform.localPosition = new Vector3(0.43f,-2.61f,0f);
				Destroy(col.gameObject.GetComponent<Drag1_heart>());
				GameObject.Find("blue").GetComponent<SpriteRenderer>().enabled = false;
				
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					GameObject.Find("ecg_machine_button").GetComponent<Button>().enabled = true;
					GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand_indicator").transform.localPosition = new Vector3(1.588f, -4.08f, 0.0f);
				} 
			}
		}

		// Light green wire: same flow, with its own end position.
		if(col.GetComponent<Collider>().gameObject.name == "light_green_wire")
		{
			if(this.gameObject.tag == "light_green")
			{
				GameObject.Find("particle_s").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				col.GetComponent<Collider>().gameObject.transform.localPosition = new Vector3(4.65f,-3.48f,0f);
				Destroy(col.gameObject.GetComponent<Drag1_heart>());
				GameObject.Find("light_green").GetComponent<SpriteRenderer>().enabled = false;
				
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					GameObject.Find("ecg_machine_button").GetComponent<Button>().enabled = true;
					GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand_indicator").transform.localPosition = new Vector3(1.588f, -4.08f, 0.0f);
				} 
			}
		}
		// Orange wire: same flow, with its own end position.
		if(col.GetComponent<Collider>().gameObject.name == "orange_wire")
		{
			if(this.gameObject.tag == "orange")
			{
				GameObject.Find("particle_s").GetComponent<AudioSource>().Play();

				GameManager.Instance.points_counter++;
				col.GetComponent<Collider>().gameObject.GetComponent<BoxCollider>().enabled = false;
				col.GetComponent<Collider>().gameObject.transform.localPosition = new Vector3(-0.39f,0.6199f,0f);
				Destroy(col.gameObject.GetComponent<Drag1_heart>());
				GameObject.Find("orange").GetComponent<SpriteRenderer>().enabled = false;
				
				GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;

				if(GameManager.Instance.points_counter == 5)
				{
					GameManager.Instance.points_counter = 0;
					yield return new WaitForSeconds(1.0f);
					GameObject.Find("ecg_machine_button").GetComponent<Button>().enabled = true;
					GameObject.Find("hand_indicator").GetComponent<SpriteRenderer>().enabled = true;
					GameObject.Find("hand_indicator").transform.localPosition = new Vector3(1.588f, -4.08f, 0.0f);
				} 
			}
		}
	}//end of OnTriggerenter
}
