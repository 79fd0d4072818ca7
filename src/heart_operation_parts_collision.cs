/*
 * Drives a step-by-step surgery sequence from trigger contacts. Each time another collider enters
 * this object's trigger, the pair of object names or tags picks one stage. That stage plays a
 * sound, removes the dragged tool's Drag1_heart component, tweens objects with iTween, waits, and
 * then enables the sprites, colliders and animators of the next stage. Stages hand off to each
 * other only through scene state: a collider or component switched on at the end of one branch is
 * what lets the next contact happen. The cut counter and stored tool indices live in
 * GameManager.Instance, and scene roots and sprite arrays come from heart_surgery_script.instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Branches test this object's own name or tag as well as the entering collider's, so the same
/// component can act as the target for different steps depending on which object it is attached to.
/// </summary>
public class heart_operation_parts_collision : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator, so the waits below pause only
    /// this call while the game keeps updating. The if blocks are not chained with else: every
    /// condition is checked in order, and when a matching branch yields, the checks after it run
    /// only after its waits end. A new trigger contact can start another run of this method while
    /// an earlier one is still waiting.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        // Marker step: the marker tool reaching the line collider locks the marker icon in place
        // and swaps it for the masked marker.
        if (col.gameObject.name == "marker_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            // Removing Drag1_heart detaches that component from the icon, and disabling its
            // BoxCollider as well means no new trigger contacts come from the icon during the
            // tween.
            Destroy(GameObject.Find("marker_icon").GetComponent<Drag1_heart>());
            GameObject.Find("marker_icon").GetComponent<BoxCollider>().enabled = false;

            // Both tweens take 1 second in the icon's local space, matching the 1-second wait
            // below, so the swap happens once the icon has arrived.
            iTween.RotateTo(GameObject.Find("marker_icon"), iTween.Hash("Rotation", new Vector3(0, 0, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("marker_icon"), iTween.Hash("Position", new Vector3(1.203f, 10.519f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            // The icon and its child tool are hidden rather than destroyed; transform.Find looks
            // up marker_tool among marker_icon's children and, unlike GameObject.Find, also finds
            // inactive children.
            GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive(false);

            GameObject.Find("marker_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("marker_with_mask").GetComponent<BoxCollider>().enabled = true;

            // Rebind resets the Animator to its default state before enabling it, so the indicator
            // animation starts from its first frame each time a step completes.
            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

        }
        // Cutter step mirrors the marker step with the cutter objects, a z rotation of 80.1
        // degrees and its own resting position.
        if (col.gameObject.name == "cutter_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cutter_icon").GetComponent<Drag1_heart>());
            GameObject.Find("cutter_icon").GetComponent<BoxCollider>().enabled = false;

            iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0, 0, 80.1f), "time", 1f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(0.8701f, 10.37f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);

            GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

        }

        // Grinding step: each object tagged grander_cut counts once, since it shows its sprite and
        // disables its own collider on its first contact.
        if (col.gameObject.name == "grander_tool" && gameObject.tag == "grander_cut")
        {
            GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Play();

            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;

            // The counter is shared through GameManager.Instance and is not reset in this method.
            // Starting from 0, the fifteenth cut leaves it at 15 and the sixteenth makes it 16.
            // Because the test uses ==, the finishing block runs only when the count lands on 16
            // exactly.
            GameManager.Instance.grander_cuts_counter += 1;

            GameObject.Find("grander_icon").GetComponent<Animator>().enabled = false;

            // Finishing the grinding stops the cutting sound, hides the second indicator and
            // retires the grander tool. It then slides the icon back, brings in the tray and makes
            // open_body_bones draggable.
            if (GameManager.Instance.grander_cuts_counter == 16)
            {
                GameObject.Find("cutter_tool_s").GetComponent<AudioSource>().Stop();
                GameObject.Find("operation_indicator2").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("operation_indicator2").GetComponent<Animator>().enabled = false;

                GameObject.Find("grander_tool").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("grander_icon").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("grander_icon").GetComponent<Animator>().enabled = false;

                GameObject.Find("grander_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("grander_icon").transform.Find("grander_tool").gameObject.SetActive(false);


                // The icon moves for 1 second, then the tray moves for 1 second; each wait matches
                // its tween, so the moves run one after the other.
                iTween.MoveTo(GameObject.Find("grander_icon"), iTween.Hash("Position", new Vector3(0.37f, 0f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

                yield return new WaitForSeconds(1);
                GameObject.Find("grander_icon").GetComponent<Animator>().enabled = false;
                iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", new Vector3(0.14f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

                yield return new WaitForSeconds(1);
                GameObject.Find("operation_indicator").transform.localPosition = new Vector3(0.36f, 1.57f, 0f);
                GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = true;

                // AddComponent gives open_body_bones a fresh Drag1_heart, and enabling its
                // collider lets it reach the tray trigger handled in the next branch.
                GameObject.Find("open_body_bones").AddComponent<Drag1_heart>();
                GameObject.Find("open_body_bones").GetComponent<BoxCollider>().enabled = true;
            }
        }

        // Tray step: dropping the bones on the tray parents them to it and settles them. It then
        // sends the tray away and switches to the vein cutting scene.
        if (col.gameObject.name == "open_body_bones" && gameObject.name == "tray")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("open_body_bones").GetComponent<Drag1_heart>());

            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;

            // Reparenting must come before the local-space tweens below. That way their target
            // position and rotation are measured in the tray's space, and the bones ride along
            // when the tray moves off.
            col.gameObject.transform.parent = gameObject.transform;

            // These tweens last 0.5 seconds while the wait is 1 second, leaving a half-second
            // pause before the tray leaves.
            iTween.MoveTo(GameObject.Find("open_body_bones"), iTween.Hash("Position", new Vector3(0.1647f, 0.0499f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            iTween.RotateTo(GameObject.Find("open_body_bones"), iTween.Hash("Rotation", new Vector3(61.839f, 0.0499f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", new Vector3(7.4f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);
            heart_surgery_script.instance.operation_heart.SetActive(false);
            heart_surgery_script.instance.heart_surgery_canvas.SetActive(false);

            // GameObject.Find returns only active objects, so any object that lives under the vein
            // cutting scene can be found only after this call.
            heart_surgery_script.instance.vain_cutting_scene.SetActive(true);

            // The stored indices in GameManager select sprites, so the masked and unmasked
            // versions of each tool show the same sprite. For example, marker_store_value 2 gives
            // both marker objects marker_sprites[2]. An index outside the array throws
            // IndexOutOfRangeException.
            GameObject.Find("cut_marker").GetComponent<SpriteRenderer>().sprite = heart_surgery_script.instance.marker_sprites[GameManager.Instance.marker_store_value];
            GameObject.Find("marker_with_mask_leg").GetComponent<SpriteRenderer>().sprite = heart_surgery_script.instance.marker_sprites[GameManager.Instance.marker_store_value];

            GameObject.Find("cut_knife").GetComponent<SpriteRenderer>().sprite = heart_surgery_script.instance.cutter_sprites[GameManager.Instance.cutter_store_value];
            GameObject.Find("cutter_with_mask_leg").GetComponent<SpriteRenderer>().sprite = heart_surgery_script.instance.cutter_sprites[GameManager.Instance.cutter_store_value];

            GameObject.Find("cut_knife2").GetComponent<SpriteRenderer>().sprite = heart_surgery_script.instance.cutter_sprites[GameManager.Instance.cutter_store_value];

            // The marker slides in and becomes hittable and animated at once, without waiting for
            // the 1-second tween to end.
            iTween.MoveTo(GameObject.Find("cut_marker"), iTween.Hash("Position", new Vector3(0.06f, -4.76f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            GameObject.Find("cut_marker").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("cut_marker").GetComponent<Animator>().enabled = true;
        }


        // Leg marker step: like the chest marker step but on line1, with only a move tween and the
        // leg indicator.
        if (col.gameObject.name == "cut_marker" && gameObject.name == "line1")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cut_marker").GetComponent<Drag1_heart>());
            GameObject.Find("cut_marker").GetComponent<BoxCollider>().enabled = false;

            iTween.MoveTo(GameObject.Find("cut_marker"), iTween.Hash("Position", new Vector3(1.097f, 2.453f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            GameObject.Find("cut_marker").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("marker_with_mask_leg").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("marker_with_mask_leg").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = true;
        }

        // Leg knife step mirrors the leg marker step with cut_knife, its masked copy and the
        // click_2 sound.
        if (col.gameObject.name == "cut_knife" && gameObject.name == "line1")
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cut_knife").GetComponent<Drag1_heart>());
            GameObject.Find("cut_knife").GetComponent<BoxCollider>().enabled = false;

            iTween.MoveTo(GameObject.Find("cut_knife"), iTween.Hash("Position", new Vector3(0.85f, 0.608f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            GameObject.Find("cut_knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cutter_with_mask_leg").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cutter_with_mask_leg").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = true;

        }


        // Vein cut: the knife touches the yellow vein and both colliders go off. The knife moves
        // out and the vein shifts, then the vein is made draggable toward the second tray.
        if (col.gameObject.name == "cut_knife2" && gameObject.name == "yellow_cut_vain")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cut_knife2").GetComponent<Drag1_heart>());
            GameObject.Find("cut_knife2").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("yellow_cut_vain").GetComponent<BoxCollider>().enabled = false;


            // A 0.3-second tween followed by a 1-second wait leaves a pause of about 0.7 seconds
            // before the next moves.
            iTween.MoveTo(GameObject.Find("cut_knife2"), iTween.Hash("Position", new Vector3(0.63f, 0.158f, 0), "time", 0.3f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);


            iTween.MoveTo(GameObject.Find("cut_knife2"), iTween.Hash("Position", new Vector3(6.8f, -4.98f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("yellow_cut_vain"), iTween.Hash("Position", new Vector3(-0.38f, -1.1f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            GameObject.Find("leg_operation_indicator").transform.localPosition = new Vector3(-0.02f, -0.54f, 0f);
            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = true;

            // The collider is reshaped to the cut vein's new bounds before it is re-enabled. The
            // two-argument Vector3 constructor leaves z at 0 for both center and size.
            GameObject.Find("yellow_cut_vain").GetComponent<BoxCollider>().center = new Vector3(0.320423f, 0.955186f );
            GameObject.Find("yellow_cut_vain").GetComponent<BoxCollider>().size = new Vector3(0.53276f, 2.251131f);

            // Adding Drag1_heart and enabling the collider at the end lets the vein be moved onto
            // tray2, which slides in at the same time.
            GameObject.Find("yellow_cut_vain").AddComponent<Drag1_heart>();

            iTween.MoveTo(GameObject.Find("tray2"), iTween.Hash("Position", new Vector3(-0.03f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
            GameObject.Find("yellow_cut_vain").GetComponent<BoxCollider>().enabled = true;

        }

        // Second tray step: same pattern as the first tray step. Afterwards the cutting area plays
        // its closing animation and the stitcher icon slides in.
        if (col.gameObject.name == "yellow_cut_vain" && gameObject.name == "tray2")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            // Setting maskInteraction to None makes the vein unaffected by any SpriteMask, so it
            // is drawn in full once it leaves the masked area.
            GameObject.Find("yellow_cut_vain").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
            Destroy(GameObject.Find("yellow_cut_vain").GetComponent<Drag1_heart>());

            GameObject.Find("leg_operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;

            col.gameObject.transform.parent = gameObject.transform;

            iTween.MoveTo(GameObject.Find("yellow_cut_vain"), iTween.Hash("Position", new Vector3(0.1647f, 0.0499f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            iTween.RotateTo(GameObject.Find("yellow_cut_vain"), iTween.Hash("Rotation", new Vector3(61.839f, 0.0499f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            iTween.MoveTo(GameObject.Find("tray2"), iTween.Hash("Position", new Vector3(7.4f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            // Rebind resets the Animator, Play jumps to the named state, and enabling the Animator
            // lets it run; the state name must exist in its controller.
            GameObject.Find("van_cutting_area").GetComponent<Animator>().Rebind();
            GameObject.Find("van_cutting_area").GetComponent<Animator>().Play("van_cutting_close_animation");
            GameObject.Find("van_cutting_area").GetComponent<Animator>().enabled = true;

            GameObject.Find("stich_layer").GetComponent<SpriteRenderer>().enabled = true;
            // The 1.1-second wait lets the 1-second tray tween finish before the stitcher icon
            // moves in.
            yield return new WaitForSeconds(1.1f);
            iTween.MoveTo(GameObject.Find("sticher_icon"), iTween.Hash("Position", new Vector3(0.12f, -4.68f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
        }

        // Leg stitching setup: the stitcher icon at line1 is replaced by the sticheer tool, and
        // eight stitch points become hittable.
        if (col.gameObject.name == "sticher_icon" && gameObject.name == "line1")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("sticher_icon").GetComponent<Drag1_heart>());
            GameObject.Find("sticher_icon").GetComponent<BoxCollider>().enabled = false;

            iTween.MoveTo(GameObject.Find("sticher_icon"), iTween.Hash("Position", new Vector3(1.097f, 2.453f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);
            GameObject.Find("sticher_icon").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("sticher_drag").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("sticheer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sticheer").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = true;
            // Stitch points are found by the names stich (0) through stich (7). If one is missing
            // or inactive, Find returns null and the loop throws before the rest are enabled.
            for (int i = 0; i < 8; i++)
            {
                GameObject.Find("stich (" + i + ")").GetComponent<BoxCollider>().enabled = true;
            }
        }

        // Each stitch contact needs the leg_stiches tag on both objects. This object's sprite
        // appears and the entering object's animation restarts from its start.
        if (col.gameObject.tag == "leg_stiches" && gameObject.tag == "leg_stiches")
        {
            GameObject.Find("stitch_s").GetComponent<AudioSource>().Play();

            gameObject.GetComponent<SpriteRenderer>().enabled = true;


            col.gameObject.GetComponent<Animator>().Rebind();
            col.gameObject.GetComponent<Animator>().enabled = true;
        }


        // Vein placement: place_vain entering open_body_heart is parented to the heart, while the
        // tray copy vain_in_tray is hidden and loses its Drag1_heart. Sorting order 6 draws
        // place_vain over sprites with a lower order in the same sorting layer.
        if (col.gameObject.name == "place_vain" && gameObject.name == "open_body_heart")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();

            Destroy(GameObject.Find("vain_in_tray").GetComponent<Drag1_heart>());
            GameObject.Find("vain_in_tray").GetComponent<SpriteRenderer>().enabled = false;

            col.gameObject.transform.parent = gameObject.transform;

            col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 6;
     
            iTween.MoveTo(col.gameObject, iTween.Hash("Position", new Vector3(0.72f , -0.66f, 0), "time", 0.2f, "islocal", true, "easetype", "linear"));
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // tray3 leaves, the heartbeat Animator stops, and the pin icon becomes hittable and
            // animated, which leads to the pin step below.
            iTween.MoveTo(GameObject.Find("tray3"), iTween.Hash("Position", new Vector3(14.3f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

            GameObject.Find("heartbeat").GetComponent<Animator>().enabled = false;
            GameObject.Find("pin_icon").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("pin_icon").GetComponent<Animator>().enabled = true;
        }

        // Pin step: hides the pin icon and disables both colliders. After 1 second it swaps the
        // heart scene and canvas for the clot scene and its mesh button.
        if (col.gameObject.name == "pin_tool" && gameObject.name == "open_body_heart")
        {
            GameObject.Find("particle_s").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("pin_icon").GetComponent<Drag1_heart>());

            GameObject.Find("pin_icon").GetComponent<SpriteRenderer>().enabled = false;

            iTween.MoveTo(GameObject.Find("pin_icon"), iTween.Hash("Position", new Vector3(0.07f, 5.39f, 0), "time", 0.2f, "islocal", true, "easetype", "linear"));
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("firstaid_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // Calling Rebind before disabling returns the pin icon's animation to its default pose
            // instead of leaving it mid-frame.
            GameObject.Find("pin_icon").GetComponent<Animator>().Rebind();
            GameObject.Find("pin_icon").GetComponent<Animator>().enabled = false;

            yield return new WaitForSeconds(1);
            heart_surgery_script.instance.operation_heart.SetActive(false);
            heart_surgery_script.instance.heart_surgery_canvas.SetActive(false);

            // The clot scene and mesh button are activated before pin_1, mesh_button and
            // clot_indicator are looked up, since GameObject.Find does not return inactive
            // objects.
            heart_surgery_script.instance.clot_scene.SetActive(true);
            heart_surgery_script.instance.mesh_button.SetActive(true);
            GameObject.Find("pin_1").GetComponent<Animator>().enabled = true;
            GameObject.Find("mesh_button").GetComponent<Button>().enabled = true;
            GameObject.Find("clot_indicator").transform.localPosition = new Vector3(-0.19f, -0.41f, 0f);
            GameObject.Find("clot_indicator").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Shock step: shows the shock animation for 2 seconds, then restores the icon and restarts
        // the heartbeat. It also brings the tray back with open_body_bones1 ready for the chest
        // step.
        if (col.gameObject.name == "shock_tool" && gameObject.name == "heartbeat")
        {
            Destroy(GameObject.Find("shock_icon").GetComponent<Drag1_heart>());
            GameObject.Find("electric_s").GetComponent<AudioSource>().Play();

            GameObject.Find("shock_icon").GetComponent<Animator>().Rebind();
            GameObject.Find("shock_icon").GetComponent<Animator>().enabled = false;

            iTween.MoveTo(GameObject.Find("shock_icon"), iTween.Hash("Position", new Vector3(0.038f, 4.84f, 0), "time", 0.2f, "islocal", true, "easetype", "linear"));
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("firstaid_indicator1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("shock_animation").GetComponent<Animator>().Rebind();
            GameObject.Find("shock_animation").GetComponent<Animator>().enabled = true;

            GameObject.Find("shock_animation").GetComponent<SpriteRenderer>().enabled = true;

            // The 2-second wait is how long the shock animation and electric sound run before both
            // are stopped below.
            yield return new WaitForSeconds(2);

            GameObject.Find("shock_animation").GetComponent<Animator>().Rebind();
            GameObject.Find("shock_animation").GetComponent<Animator>().enabled = false;
            GameObject.Find("shock_animation").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("electric_s").GetComponent<AudioSource>().Stop();
            GameObject.Find("shock_icon").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("shock_tool").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("shock_tool").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("heartbeat").GetComponent<Animator>().enabled = true;

            // iTween accepts the ease type either as a string or as the EaseType enum; both forms
            // appear in this method.
            iTween.MoveTo(GameObject.Find("shock_icon"), iTween.Hash("Position", new Vector3(2.2f, 0f, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

            iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", new Vector3(0f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(1);

            GameObject.Find("chest_indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("chest_indicator").GetComponent<Animator>().enabled = true;

            // open_body_bones is swapped for open_body_bones1, whose enabled collider is what the
            // chest_colider branch needs next.
            GameObject.Find("open_body_bones").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("open_body_bones1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("open_body_bones1").GetComponent<BoxCollider>().enabled = true;
        }

        // Chest closing: open_body_bones1 is parented to open_body, and the cuts_and_tool
        // animation plays. The opener tools then move apart and the chest stitches icon comes in.
        if (col.gameObject.name == "open_body_bones1" && gameObject.name == "chest_colider")
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("open_body_bones1").GetComponent<Drag1_heart>());


            // Unlike the tray steps, the bones are parented to open_body rather than to the
            // collider, so the local target position below is in open_body's space.
            col.gameObject.transform.parent = GameObject.Find("open_body").transform;

            iTween.MoveTo(GameObject.Find("open_body_bones1"), iTween.Hash("Position", new Vector3(-0.005f, 1.96f, 0), "time", 0.2f, "islocal", true, "easetype", "linear"));
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("chest_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chest_indicator").GetComponent<Animator>().enabled = false;
            iTween.MoveTo(GameObject.Find("tray"), iTween.Hash("Position", new Vector3(8.52f, -3.94f, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

            yield return new WaitForSeconds(1);

            // Rebind followed by Play starts the cut_and_tool_anim_back state from its beginning.
            GameObject.Find("cuts_and_tool").GetComponent<Animator>().Rebind();
            GameObject.Find("cuts_and_tool").GetComponent<Animator>().Play("cut_and_tool_anim_back");
            GameObject.Find("cuts_and_tool").GetComponent<Animator>().enabled = true;
            // After 1.5 seconds the Animator is disabled, which holds the sprites in their current
            // pose while the stitch layer appears and cut1 is hidden.
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("chest_stich_layer").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cut1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cuts_and_tool").GetComponent<Animator>().enabled = false;

            // The four opener tools move to x near plus or minus 9.3 in 0.5 seconds; the 1-second
            // wait lets them finish before the stitches icon arrives.
            iTween.MoveTo(GameObject.Find("opner_tool_11"), iTween.Hash("Position", new Vector3(9.26f, 4.32f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("opner_tool_22"), iTween.Hash("Position", new Vector3(-9.12f, 4.32f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("opner_tool_33"), iTween.Hash("Position", new Vector3(-9.31f, 0, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            iTween.MoveTo(GameObject.Find("opner_tool_44"), iTween.Hash("Position", new Vector3(9.32f, 0, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));

            yield return new WaitForSeconds(1);

            iTween.MoveTo(GameObject.Find("chest_stiches_icon"), iTween.Hash("Position", new Vector3(-0.58f, 1.95f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
            GameObject.Find("chest_stiches_icon").GetComponent<BoxCollider>().enabled = true;
        }

        // Chest stitch setup: like the leg version, but with six points named chest_stich (0) to
        // chest_stich (5) and the operation indicator.
        if (col.gameObject.name == "chest_stiches_icon" && gameObject.name == "line_colider")
        {
            Destroy(GameObject.Find("chest_stiches_icon").GetComponent<Drag1_heart>());
            GameObject.Find("chest_stiches_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("chest_stiches_icon").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("chest_sticher_tool").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("chest_sticher_tool").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("chest_sticher_drag").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

            // Same naming rule as the leg stitches: every index from 0 to 5 must match an active
            // object, or Find returns null and the loop throws.
            for (int i = 0; i < 6; i++)
            {
                GameObject.Find("chest_stich (" + i + ")").GetComponent<BoxCollider>().enabled = true;
            }
        }

        // A chest stitch contact mirrors the leg one, with the chest_stiches tag required on both
        // objects.
        if (col.gameObject.tag == "chest_stiches" && gameObject.tag == "chest_stiches")
        {
            GameObject.Find("stitch_s").GetComponent<AudioSource>().Play();
            col.gameObject.GetComponent<Animator>().Rebind();
            col.gameObject.GetComponent<Animator>().enabled = true;

            gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        // Cotton step swaps the cotton tool for its masked copy right away, with no tween or wait,
        // and turns on the medicine mask and sprite.
        if (col.gameObject.name == "cotton_tool" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("cotton_tool").GetComponent<Drag1_heart>());
            GameObject.Find("cotton_tool").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("cotton_tool").GetComponent<SpriteRenderer>().enabled = false;

            GameObject.Find("cottontool_with_mask").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cottontool_with_mask").GetComponent<BoxCollider>().enabled = true;

            // The SpriteMask and the sprite are switched on together, so medicen_png is limited by
            // the mask wherever that renderer is set to interact with masks.
            GameObject.Find("medicen_mask").GetComponent<SpriteMask>().enabled = true;
            GameObject.Find("medicen_png").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("operation_indicator").GetComponent<Animator>().Rebind();
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = true;

        }

        // Bandage step: the icon moves to its place over 1 second, then is swapped for the masked
        // bandage, whose mask and sprite switch on together. This is the last stage handled here.
        if (col.gameObject.name == "bandage_icon" && gameObject.name == "line_colider")
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("bandage_icon").GetComponent<Drag1_heart>());
            GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = false;

            iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(0.49f, 9.624f, 0), "time", 1f, "islocal", true, "easetype", "linear"));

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
