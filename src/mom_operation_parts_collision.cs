/*
 * Runs each step of the operation when a dragged tool's collider enters a target trigger. Each
 * branch is chosen by the entering object's name or tag together with this object's own name or
 * tag. A typical tool step plays a click, removes Drag1_mom and the tool's collider, tweens the
 * tool into place over one second, then swaps the icon for its masked counterpart and restarts
 * operation_indicator. The stitch tool also enables five stitch points, and stitch-tagged pairs
 * reveal stitches, relying on mom_operation_script.instance for the stitch tool object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class mom_operation_parts_collision : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    /// <summary>
    /// Because the handler returns IEnumerator, Unity runs it as a coroutine. The waits inside
    /// pause only this sequence, not the game.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "marker_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            // Removing Drag1_mom and disabling the collider before the tween leaves the marker
            // with no mouse interaction while it moves.
            Destroy(GameObject.Find("marker_icon").GetComponent<Drag1_mom>());
            GameObject.Find("marker_icon").GetComponent<BoxCollider>().enabled = false;
            // The rotation and move both last 1 second in local space, matching the one-second
            // wait below, so the sprite swap happens as the tween finishes.
            iTween.RotateTo(GameObject.Find("marker_icon"), iTween.Hash("Rotation", new Vector3(0, 0, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("marker_icon"), iTween.Hash("Position", new Vector3(-0.29f, 4.49f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive(false);
            GameObject.Find("marker_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("marker_with_mask").GetComponent<BoxCollider>().enabled = true;
            // Rebind restarts the indicator animation from its first frame rather than resuming
            // from where it stopped.
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;
        }
        if (col.gameObject.name == "cutter_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cutter_icon").GetComponent<Drag1_mom>());
            GameObject.Find("cutter_icon").GetComponent<BoxCollider>().enabled = false;
            iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0, 0, 90), "time", 1f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(-0.731f, 4.211f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
            GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;
        }
        // The open-layer step has no tween. The icon is hidden at once and replaced by
        // open_layer_tool, which only becomes interactive after a 2-second pause.
        if (col.gameObject.name == "open_layer_icon" && gameObject.name == "open_layer_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("open_layer_icon").GetComponent<Animator>().enabled = false;
            Destroy(GameObject.Find("open_layer_icon").GetComponent<Drag1_mom>());
            GameObject.Find("open_layer_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("open_layer_icon").GetComponent<SpriteRenderer>().enabled = false;
            // Disabling this trigger's own collider stops the step from running a second time.
            GameObject.Find("open_layer_colider").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("open_layer_tool").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("open_layer_tool").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = true;
        }
        if (col.gameObject.name == "stiches_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("stiches_tool").GetComponent<Drag1_mom>());
            GameObject.Find("stiches_tool").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("stiches_tool"), iTween.Hash("Position", new Vector3(-1.048f, 2.862f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("stiches_tool").GetComponent<SpriteRenderer>().enabled = false;
            // This depends on mom_operation_script having run Awake in the same scene; otherwise
            // instance is null.
            mom_operation_script.instance.stiches_tool_object.SetActive(true);

            // This enables the colliders on "stich1 (0)" through "stich1 (4)". Each one must exist
            // and be active, because GameObject.Find returns null for inactive objects and the
            // GetComponent call would then fail.
            for (int i = 0; i < 5;i++)
            {
                GameObject.Find("stich1 ("+i+")").GetComponent<BoxCollider>().enabled = true;
            }
            
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

        }
        // This fires for any two stitch-tagged colliders. It resets the other object's animator
        // and shows this object's stitch sprite, so each contact reveals one stitch.
        if (col.gameObject.tag == "stich" && gameObject.tag == "stich")
        {
            GameObject.Find("stitch_s").GetComponent<AudioSource>().Play();
            col.gameObject.GetComponent<Animator>().Rebind();
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        if (col.gameObject.name == "bandage_icon" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("bandage_icon").GetComponent<Drag1_mom>());
            // Setting maskInteraction to None makes the stitch layer draw in full, ignoring any
            // sprite mask, once the bandage step starts.
            GameObject.Find("stiches_layer").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
            GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(-1.264f, 3.581f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bandage_with_mask").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = true;
            GameObject.Find("bandag_png").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;


        }
    }
}
