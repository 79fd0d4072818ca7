/*
 * Runs a drag-and-drop knee operation scene: when a dragged tool enters a trigger zone, the
 * matching step hides that tool, shows the next sprites, masks and tools, and restarts a shared
 * on-screen indicator animation. Each step is picked by the pair of the entering object's name and
 * this zone's own name, so one copy of this script sits on each zone. The steps depend on one
 * another, since each step enables the colliders and sprites that the next tool needs. Every scene
 * object is looked up by name with GameObject.Find at the moment it is used, so renaming any
 * object in the scene breaks its step. The microscope and scissor steps also use the shared
 * knee_surgery_script.instance to open the inner view, show the movement button and show the next
 * button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class knee_operation_parts_collision : MonoBehaviour
{
    
	/// <summary>
	/// Start and Update are empty; all of the behaviour comes from trigger events.
	/// </summary>
	void Start ()
    {
		
	}
	
	void Update ()
    {
		
	}
    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the waits below
    /// spread each step over time while the rest of the game keeps running. The checks are separate
    /// ifs, not else-ifs, so every branch that matches the pair is run.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        //Cott ton
        if (col.gameObject.name == "cotton_tool" && gameObject.name == "line_colider")
        {
            // Removing Drag1_knee and turning off the collider keeps this tool from being picked
            // up or triggering this step again; the sprite is then replaced by the masked version.
            Destroy(GameObject.Find("cotton_tool").GetComponent<Drag1_knee>());
            GameObject.Find("cotton_tool").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("cotton_tool").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("cottontool_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cottontool_with_mask").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("medicen_mask").GetComponent<SpriteMask>().enabled = true;
            GameObject.Find("medicen_png").GetComponent<SpriteRenderer>().enabled = true;

            // Rebind puts the indicator's Animator back in its default state before it is enabled,
            // so its animation starts over from the beginning for the new step.
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

            yield return new WaitForSeconds(0);
        }

        //Cutter
        if (col.gameObject.name == "cutter_tool" && gameObject.name == "cut_colider")
        {
            Destroy(GameObject.Find("cutter_icon").GetComponent<Drag1_knee>());
            GameObject.Find("cutter_icon").GetComponent<BoxCollider>().enabled = false;

            // The rotation to 80.1 degrees and the move both take 1 second, and the wait below has
            // the same length, so the icon is hidden only after it has finished moving.
            iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0, 0, 80.1f), "time", 1.0f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(0.8701f, 5.011f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1.0f);
            GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
            GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;
        }

        //Micro
        if (col.gameObject.name == "microscope_tool" && gameObject.name == "micro_colider")
        {
            // Turning off the microscope_tool collider stops the object that started this step
            // from entering the zone again while the coroutine is still waiting.
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("microscope_icon").GetComponent<Drag1_knee>());
            GameObject.Find("microscope_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("microscope_tool").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            // Timing of this step: 1 s pause, 0.2 s move, then a 1 s move with a 2 s wait, so the
            // inner view opens about 1 s after the second move ends, about 3.2 s after contact.
            yield return new WaitForSeconds(1);

            iTween.MoveTo(GameObject.Find("microscope_icon"), iTween.Hash("Position", new Vector3(0.16f, 2.36f, 0), "time", 0.2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("ultrasound_scan_s").GetComponent<AudioSource>().Play();
            GameObject.Find("yellow_cut_mask").GetComponent<SpriteMask>().enabled = true;

            iTween.MoveTo(GameObject.Find("microscope_icon"), iTween.Hash("Position", new Vector3(-0.35f, 2.45f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(2);

            knee_surgery_script.instance.microscope_show_innerview.SetActive(true);
            GameObject.Find("ultrasound_scan_s").GetComponent<AudioSource>().Stop();
            // The scissor icon slides in over 1 second, and its collider and Animator are turned
            // on only after that, so it can't be used while it is still moving.
            iTween.MoveTo(GameObject.Find("sessior_icon"), iTween.Hash("Position", new Vector3(0.079f, -3.77f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("sessior_icon").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("sessior_icon").GetComponent<Animator>().enabled = true;
        }

        if (col.gameObject.name == "sessior_icon" && gameObject.name == "sessior_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("sessior_icon").GetComponent<Drag1_knee>());
            GameObject.Find("sessior_icon").GetComponent<BoxCollider>().enabled = false;
            // This zone turns off its own collider, so the scissor step can only happen once.
            GameObject.Find("sessior_colider").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("sessior_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bottom").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("up").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1);
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = true;

            // The indicator comes back 1 second after the cut sprites appear, and the movement
            // button is then shown through the shared scene script.
            knee_surgery_script.instance.movment_button.SetActive(true);
        }

        //STICH
        if (col.gameObject.name == "knee_stiches_icon" && gameObject.name == "cut_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("knee_stiches_icon").GetComponent<Drag1_knee>());
            GameObject.Find("knee_stiches_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("knee_stiches_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knee_sticher_tool").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("knee_sticher_tool").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("knee_sticher_drag").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;


            // Turns on the colliders of the eight stitch points: for j = 0 the name is "stich
            // (0)", and the last one is "stich (7)".
            for (int j = 0; j < 8; j++)
            {
                GameObject.Find("stich (" + j + ")").GetComponent<BoxCollider>().enabled = true;
            }
        }
        // This branch checks tags, not names, so it runs for any two objects that both carry the
        // chest_stiches tag. It has no one-time guard and runs again on every new contact.
        if (col.gameObject.tag == "chest_stiches" && gameObject.tag == "chest_stiches")
        {
            GameObject.Find("stitch_s").GetComponent<AudioSource>().Play();
            // The entering object's animation restarts, and this zone's own sprite is shown.
            col.gameObject.GetComponent<Animator>().Rebind();
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        //Bandage 
        if (col.gameObject.name == "bandage_icon" && gameObject.name == "cut_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            // Rebind followed by turning the Animator off leaves the icon in its default pose with
            // no animation playing.
            GameObject.Find("bandage_icon").GetComponent<Animator>().Rebind();
            GameObject.Find("bandage_icon").GetComponent<Animator>().enabled = false;
            Destroy(GameObject.Find("bandage_icon").GetComponent<Drag1_knee>());
            GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bandage_with_mask").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = true;
            GameObject.Find("bandag_png").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
        }

        // In this second bandage pass the zone is the bandag_png2 object itself, and its sprite is
        // shown once the icon is hidden.
        if (col.gameObject.name == "bandage_icon2" && gameObject.name == "bandag_png2")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            GameObject.Find("bandage_icon2").GetComponent<Animator>().Rebind();
            GameObject.Find("bandage_icon2").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            Destroy(GameObject.Find("bandage_icon2").GetComponent<Drag1_knee>());
            GameObject.Find("bandage_icon2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bandage_icon2").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("bandag_png2").GetComponent<SpriteRenderer>().enabled = true;

            // This is the last step, and it hands control back to the shared scene script to show
            // the next button.
            knee_surgery_script.instance.next_button_come();
        }
    }
}
