/*
 * Runs drag-to-finish surgery tools. One component sits on several tool objects, and each mouse
 * handler branches on the object's name to pick that tool's behavior. While a tool is dragged it
 * can only move down, and it stops at a fixed floor. Reaching the floor hides the tool, turns off
 * its collider, moves icons with iTween and usually unlocks the next step's collider or button, so
 * the steps run as a chain. OnMouseDown starts the tool's sound and OnMouseUp stops it. Two
 * completions continue in medicen_tool_out and medicen_icon_out through iTween oncomplete
 * callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

    /// <summary>
    /// Every handler picks its branch by comparing gameObject.transform.name to fixed strings, so
    /// renaming a tool in the scene quietly removes its behavior instead of raising an error.
    /// </summary>
    public class Marker_Script_heart : MonoBehaviour
    {
    public float moveAway;

    public GameObject Marker_icon;
        public GameObject Marker;
        public GameObject Current_Packet;
        public GameObject Next_Packet;


        /// <summary>
        /// Added to the pointer's world coordinate before clamping. Nothing in this class assigns
        /// it, so it stays zero and the tool tracks the raw pointer position.
        /// </summary>
        private Vector2 offset;

        public GameObject indication;



    public GameObject markerLine;
    public Vector3 pos;
    public Vector3 pos1;
    public bool b_left;


    /// <summary>
    /// Used as the z of the screen point, so ScreenToWorldPoint returns the point 10 units in front
    /// of the camera along the pointer ray.
    /// </summary>
    float distance = 10;
    Vector3 initialPos = new Vector3(0, 0, 0);
    private float x, y, z;
    public string funtio;
    public float val;

    void OnEnable()
    {
    }
    void Start()
    {
        initialPos = gameObject.transform.position;
    }
 
         IEnumerator OnMouseDrag()
         {
        // Unity runs an IEnumerator OnMouseDrag as a coroutine, so each drag frame starts a fresh
        // one. A stroke's waits could therefore overlap with later frames, but the tool's collider
        // is turned off on completion and each completion test checks it, so the block runs once.
        Vector3 mousePosition = new Vector3(Input.mousePosition.x,Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
        // The branches below share one pattern: clamp the pointer's y between a floor and the
        // tool's current y, hide the matching indicator, then run the completion block once the
        // floor is reached while the collider is still on.
        if (gameObject.transform.name == "marker_with_mask")
        {
            // The upper clamp bound is the current y, so the tool can only move down. With the
            // tool at y 1.0: pointer at 0.5 gives 0.5, pointer at 1.4 keeps 1.0, and pointer at
            // -1.0 stops at -0.23.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -0.23f,transform.position.y));

           // This runs on every drag frame, not just once. If GameObject.Find returns null because
           // the object is missing or inactive, GetComponent throws and the rest of the frame's
           // work is skipped.
           GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
           GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // The test reads local y, while the clamp above works on world y.
            if (transform.localPosition.y<= -0.23f && GetComponent<BoxCollider>().enabled)
            {

                // The sound is stopped here because the button may still be held. OnMouseUp stops
                // it again on release.
                GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();

                Debug.Log("hellooooooooooooooo");

                // The icon is snapped to the tool's end point and shown. It then travels over one
                // second to its tray spot, rotating to -117 degrees on the way.
                GameObject.Find("marker_icon").transform.localPosition = new Vector3(0.62f, 3.9f, 0);
                GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled = true;

                // Transform.Find searches only the icon's own children by name, and it also finds
                // inactive ones.
                GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive(false);
                // Turning off the collider keeps the completion block from running again on the
                // next drag frame.
                GameObject.Find("marker_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("marker_with_mask").GetComponent<BoxCollider>().enabled = false;

                iTween.MoveTo(GameObject.Find("marker_icon"), iTween.Hash("Position", new Vector3(-2.756f, 0.259f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                iTween.RotateTo(GameObject.Find("marker_icon"), iTween.Hash("Rotation", new Vector3(0, 0, -117), "time", 1.0f, "islocal", true, "easetype", "linear"));

                // Turning on the cutter button's Button and Animator unlocks the next step in the
                // chain.
                GameObject.Find("cutter_button").GetComponent<Button>().enabled = true;
                GameObject.Find("cutter_button").GetComponent<Animator>().enabled = true;
                // Setting maskInteraction to None lets the line draw outside any mask, while
                // cut_mask switches on to shape the cut sprite shown below.
                GameObject.Find("line").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
                GameObject.Find("cut_mask").GetComponent<SpriteMask>().enabled = true;

                GameObject.Find("cut1").GetComponent<SpriteRenderer>().enabled = true;

            }

        }

        if (gameObject.transform.name == "cutter_with_mask")
        {
            // The floor here is -0.42 and the completion threshold is -0.41, so the test can pass
            // 0.01 above the floor.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -0.42f, transform.position.y));
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -0.41f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();

                GameObject.Find("cutter_icon").transform.localPosition = new Vector3(0.8701f, 3.848f, 0);
                GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
                GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = false;

                iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(-1.218f, 0.169f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0, 0, -9.678f), "time", 1.0f, "islocal", true, "easetype", "linear"));


                // These waits keep running after the button is released, because only the renderer
                // and collider are switched off and the GameObject stays active. Deactivating this
                // object would stop the remaining steps. Timeline: 1.0 s for the icon move, then
                // the opener tools move, 1.2 s later the animation starts, 1.35 s after that it
                // stops, so grander_icon unlocks about 3.55 s after completion.
                yield return new WaitForSeconds(1.0f);

                iTween.MoveTo(GameObject.Find("opner_tool_11"), iTween.Hash("Position", new Vector3(2.19f, 2.57f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("opner_tool_22"), iTween.Hash("Position", new Vector3(-2.14f, 2.57f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                iTween.MoveTo(GameObject.Find("opner_tool_33"), iTween.Hash("Position", new Vector3(-2.21f, -1.75f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("opner_tool_44"), iTween.Hash("Position", new Vector3(2.23f, -1.66f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                GameObject.Find("line").GetComponent<SpriteRenderer>().enabled = false;

                yield return new WaitForSeconds(1.2f);

                GameObject.Find("cuts_and_tool").GetComponent<Animator>().enabled = true;

                yield return new WaitForSeconds(1.35f);

                // Disabling the Animator freezes cuts_and_tool on whatever frame it reached after
                // 1.35 s, rather than resetting it.
                GameObject.Find("cuts_and_tool").GetComponent<Animator>().enabled = false;

                GameObject.Find("grander_icon").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("grander_icon").GetComponent<Animator>().enabled = true;

            }
        }





        // The leg marker uses the leg indicator and the shared marker_s sound. Its completion
        // slides cut_knife into place and turns on its collider, which unlocks the leg cutter.
        if (gameObject.transform.name == "marker_with_mask_leg")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -0.63f, transform.position.y));

            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("leg_operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -0.63f && GetComponent<BoxCollider>().enabled)
            {
                GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();

                Debug.Log("hellooooooooooooooo");


                GameObject.Find("cut_marker").transform.localPosition = new Vector3(1.19f, -0.639f, 0);
                GameObject.Find("cut_marker").GetComponent<SpriteRenderer>().enabled = true;


                GameObject.Find("marker_with_mask_leg").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("marker_with_mask_leg").GetComponent<BoxCollider>().enabled = false;

                iTween.MoveTo(GameObject.Find("cut_marker"), iTween.Hash("Position", new Vector3(8.36f, -4.76f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                iTween.MoveTo(GameObject.Find("cut_knife"), iTween.Hash("Position", new Vector3(-0.16f, -4.98f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                GameObject.Find("line1").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
                GameObject.Find("cut_mask_leg").GetComponent<SpriteMask>().enabled = true;
                GameObject.Find("leg_cut1 (0)").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("cut_knife").GetComponent<BoxCollider>().enabled = true;
            }

        }

        // The floor and the threshold are both -2.86. After the icon leaves and the open tools
        // move, the coroutine waits 1.1 s, plays van_cutting_area for 1.1 s, then brings in and
        // unlocks cut_knife2.
        if (gameObject.transform.name == "cutter_with_mask_leg")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -2.86f, transform.position.y));
            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("leg_operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -2.86f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");
                GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();


                GameObject.Find("cut_knife").transform.localPosition = new Vector3(0.855f, -2.863f, 0);
                GameObject.Find("cut_knife").GetComponent<SpriteRenderer>().enabled = true;


                GameObject.Find("cutter_with_mask_leg").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cutter_with_mask_leg").GetComponent<BoxCollider>().enabled = false;


                iTween.MoveTo(GameObject.Find("cut_knife"), iTween.Hash("Position", new Vector3(8.36f, -4.76f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                GameObject.Find("line1").GetComponent<SpriteRenderer>().enabled = false;

                iTween.MoveTo(GameObject.Find("rightopen_tool"), iTween.Hash("Position", new Vector3(1.286f, -0.16f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("leftopen_tool"), iTween.Hash("Position", new Vector3(-1.216f, -0.164f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));


                // Both leg masks are switched off so the cut area is no longer clipped while the
                // open tools spread it.
                GameObject.Find("line_mask_leg").GetComponent<SpriteMask>().enabled = false;
                GameObject.Find("cut_mask_leg").GetComponent<SpriteMask>().enabled = false;

                yield return new WaitForSeconds(1.1f);

                GameObject.Find("van_cutting_area").GetComponent<Animator>().enabled = true;
                yield return new WaitForSeconds(1.1f);
                // As with cuts_and_tool, disabling the Animator freezes van_cutting_area on its
                // current frame.
                GameObject.Find("van_cutting_area").GetComponent<Animator>().enabled = false;

                iTween.MoveTo(GameObject.Find("cut_knife2"), iTween.Hash("Position", new Vector3(-0.16f, -4.98f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                GameObject.Find("cut_knife2").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("cut_knife2").GetComponent<Animator>().enabled = true;



            }
        }



        // No sound is stopped here, because OnMouseDown starts none for this tool.
        if (gameObject.transform.name == "sticher_drag")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -1.30f, transform.position.y));

            GameObject.Find("leg_operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("leg_operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -1.30f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");


                GameObject.Find("sticher_icon").transform.localPosition = new Vector3(0.282f, -1.293f, 0);
                GameObject.Find("sticher_icon").GetComponent<SpriteRenderer>().enabled = true;

                // Rebind resets the animated properties to their bound defaults before the
                // Animator is switched off, so they are not left on the last played frame.
                GameObject.Find("sticheer").GetComponent<Animator>().Rebind();
                GameObject.Find("sticheer").GetComponent<Animator>().enabled = false;
                GameObject.Find("sticheer").GetComponent<SpriteRenderer>().enabled = false;

                GameObject.Find("sticher_drag").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("sticheer").GetComponent<BoxCollider>().enabled = false;

                iTween.MoveTo(GameObject.Find("sticher_icon"), iTween.Hash("Position", new Vector3(8.11f, -5.32f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                // This switches scenes through heart_surgery_script.instance. GameObject.Find only
                // sees active objects, so tray3 and vain_in_tray must still be active after these
                // toggles, or the lookups below come back null.
                heart_surgery_script.instance.operation_heart.SetActive(true);
                heart_surgery_script.instance.heart_surgery_canvas.SetActive(true);
                heart_surgery_script.instance.vain_cutting_scene.SetActive(false);



                iTween.MoveTo(GameObject.Find("tray3"), iTween.Hash("Position", new Vector3(0.15f, -3.94f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));
                GameObject.Find("vain_in_tray").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("vain_in_tray").GetComponent<Animator>().enabled = true;
            }

        }

        // The floor is -1.31 while the test uses -1.30, so completion can fire up to 0.01 above
        // the floor.
        if (gameObject.transform.name == "chest_sticher_drag")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -1.31f, transform.position.y));

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -1.30f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("chest_sticher_tool").GetComponent<Animator>().Rebind();
                GameObject.Find("chest_sticher_tool").GetComponent<Animator>().enabled = false;

                GameObject.Find("chest_stiches_icon").transform.localPosition = new Vector3(0.15f, 3.29f, 0);
                GameObject.Find("chest_stiches_icon").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("chest_sticher_tool").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("chest_sticher_tool").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("chest_sticher_drag").GetComponent<BoxCollider>().enabled = false;

                // This turns off the colliders on six objects named "chest_stich (0)" through
                // "chest_stich (5)". If any one is missing, GetComponent throws partway through
                // the loop.
                for (int i = 0; i < 6; i++)
                {
                    GameObject.Find("chest_stich (" + i + ")").GetComponent<BoxCollider>().enabled = false;
                }


                iTween.MoveTo(GameObject.Find("chest_stiches_icon"), iTween.Hash("Position", new Vector3(5.38f, 1.09f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                // When this one-second move ends, iTween calls medicen_tool_out on this object by
                // name. Renaming that method breaks the handoff without a compile error.
                iTween.MoveTo(GameObject.Find("medicen_icon"), iTween.Hash("Position", new Vector3(2.58f, 1.71f, 0), "time", 1.0f, "islocal", true, "easetype", "linear", "oncomplete", "medicen_tool_out", "oncompletetarget", gameObject));


            }
        }





        // The cotton tool's completion moves cotton_tool back to (0.099, 1.21). Its oncomplete
        // then calls medicen_icon_out, which unlocks the bandage button.
        if (gameObject.transform.name == "cottontool_with_mask")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -2.24f, transform.position.y));

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -2.24f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

                GameObject.Find("cotton_tool").transform.localPosition = new Vector3(0.15f, 3.29f, 0);
                GameObject.Find("cotton_tool").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("cottontool_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cottontool_with_mask").GetComponent<BoxCollider>().enabled = false;


                iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(0.099f, 1.21f, 0), "time", 1.0f, "islocal", true, "easetype", "linear","oncomplete", "medicen_icon_out", "oncompletetarget", gameObject));


            }
        }





        // The bandage is the last drag in the chain. It also switches off bandage_mask, then asks
        // heart_surgery_script to show the next button.
        if (gameObject.transform.name == "bandage_with_mask")
        {
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -1.37f, transform.position.y));

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.y <= -1.37f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

                GameObject.Find("bandage_icon").transform.localPosition = new Vector3(0.49f, 3.247f, 0);
                GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = true;

                GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("bandage_with_mask").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = false;

                // The bandage icon slides over one second to its tray spot. No callback is
                // attached, so next_button_come below runs straight away rather than waiting for
                // the move to end.
                iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(2.51f, 0.242f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

                heart_surgery_script.instance.next_button_come();


            }
        }













        // This tool moves only along x, and only to the right, capped at 2.98. With the tool at x
        // 1.0: pointer at 2.0 gives 2.0, pointer at 0.5 keeps 1.0, and pointer at 4.0 stops at
        // 2.98. It has no completion step.
        if (gameObject.transform.name == "markerTool")
        {
            transform.position = new Vector2(Mathf.Clamp(objPosition.x + offset.x, transform.position.x, 2.98f), transform.position.y);
        }

    }

    /// <summary>
    /// Reached through the oncomplete of the chest stitch step. After a 1 s pause it moves
    /// cotton_tool to (0.099, 1.21), then up to (0.24, 3.05), straightens its rotation, and sends
    /// it to (-3.01, 0.25). Its collider and Animator are turned on only after about 3.1 s of
    /// waits, so the cotton tool can't be used mid-flight.
    /// </summary>
    IEnumerator medicen_tool_out()
    {
        yield return new WaitForSeconds(1.0f);

        iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(0.099f, 1.21f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0.5f);

        iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(0.24f, 3.05f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0.5f);
        // The 0.1 s wait after starting this 0.5 s rotation means the rotation is still running
        // for about 0.4 s while the next move begins.
        iTween.RotateTo(GameObject.Find("cotton_tool"), iTween.Hash("Rotation", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));

        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(-3.01f, 0.25f, 0), "time", 1.0f, "islocal", true, "easetype", "linear"));

        yield return new WaitForSeconds(1.0f);

        GameObject.Find("cotton_tool").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("cotton_tool").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Reached through the oncomplete of the cotton step. After 1 s it moves medicen_icon off to
    /// the side, jumps shock_icon in over 0.1 s, and unlocks the bandage button.
    /// </summary>
    IEnumerator medicen_icon_out()
    {

        yield return new WaitForSeconds(1.0f);
        iTween.MoveTo(GameObject.Find("medicen_icon"), iTween.Hash("Position", new Vector3(5.62f, 1.71f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        iTween.MoveTo(GameObject.Find("shock_icon"), iTween.Hash("Position", new Vector3(2.2f, -4.33f, 0), "time", 0.1f, "islocal", true, "easetype", "linear"));
        // The button must be activated before the Find below, because GameObject.Find skips
        // inactive objects and would return null.
        heart_surgery_script.instance.bandage_button.SetActive(true);
        GameObject.Find("bandage_button").GetComponent<Button>().enabled = true;
        GameObject.Find("bandage_button").GetComponent<Animator>().enabled = true;
    }



    /// <summary>
    /// This only starts the sound for the pressed tool. The marker tools share marker_s, the
    /// cutters share knife_s, and cotton and bandage share rubbing_s, so two tools on one source
    /// would restart each other's playback.
    /// </summary>
    void OnMouseDown()
    {

        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

        if (gameObject.transform.name == "marker_with_mask")
        {
            GameObject.Find("marker_s").GetComponent<AudioSource>().Play();


        }

        if (gameObject.transform.name == "cutter_with_mask")
        {
            GameObject.Find("knife_s").GetComponent<AudioSource>().Play();


        }

        if (gameObject.transform.name == "marker_with_mask_leg")
        {
            GameObject.Find("marker_s").GetComponent<AudioSource>().Play();


        }

        if (gameObject.transform.name == "cutter_with_mask_leg")
        {
            GameObject.Find("knife_s").GetComponent<AudioSource>().Play();


        }
        if (gameObject.transform.name == "cottontool_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Play();


        }
        if (gameObject.transform.name == "bandage_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Play();

        }


    }


    /// <summary>
    /// Releasing only stops the sound. The tool stays wherever the drag left it, and because the
    /// clamp's upper bound is the current y, the next drag continues downward from there.
    /// </summary>
    void OnMouseUp()
    {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

        if (gameObject.transform.name == "marker_with_mask")
        {
            
            GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
        }

        if (gameObject.transform.name == "cutter_with_mask")
        {
            GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();

        }

        if (gameObject.transform.name == "marker_with_mask_leg")
        {
            GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();

        }

        if (gameObject.transform.name == "cutter_with_mask_leg")
        {
            GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();

        }
        if (gameObject.transform.name == "cottontool_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

        }
        if (gameObject.transform.name == "bandage_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

        }

    }

    }
