/*
 * Lets the player drag scene objects along one axis, with the behaviour picked by each object's
 * GameObject name. When a marker, cutter, stitches or bandage object reaches its limit, a one-shot
 * completion step hides the tool, plays effects, tweens an icon and enables the control for the
 * next step. The order is marker, then cutter_button; cutter, then open_layer_icon; stitches, then
 * bandage_button; bandage, then next_button_come on the shared mom_operation_script instance.
 * State passes between steps only through scene objects looked up with GameObject.Find.
 * OnMouseDown starts a tool's looping sound and OnMouseUp or completion stops it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One instance sits on each draggable object, and the exact name strings below select its branch,
/// so renaming an object in the scene silently drops its behaviour.
/// </summary>
public class Marker_Script_f : MonoBehaviour {
    public float moveAway;
    public GameObject Marker_icon;
    public GameObject Marker;
    public GameObject Current_Packet, Next_Packet;
    Vector2 offset;
    public GameObject indication;
    public GameObject markerLine;
    /// <summary>
    /// Depth in front of the camera at which the screen-space mouse position is projected into
    /// world space.
    /// </summary>
    private float distance = 10;
    public Vector3 pos;
    public Vector3 pos1;
    public bool b_left;
    private float x, y, z;
    public string funtio;
    public float val;
    private Vector3 initialPos = new Vector3(0, 0, 0);

    void OnEnable() {

    }
    private void Start() {
        initialPos = gameObject.transform.position;
    }
    /// <summary>
    /// Unity calls this each frame while the button stays held after a press on this object's
    /// collider; the mouse-down and mouse-up handlers below rely on the same collider.
    /// </summary>
    private void OnMouseDrag() {
        Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        // GameObject.Find only returns active objects, so every named object used in the branches
        // must be active when its branch runs or the call chain throws.
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePoint);

        if (gameObject.transform.name == "marker_with_mask")
        {

            // Clamping with the current x as the minimum lets the object only move right, up to
            // 2.9. For example, at x 1.0 a mouse x of 0.5 keeps 1.0, 1.5 moves it to 1.5, and 3.5
            // stops it at 2.9.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.9f), transform.position.y);
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // Completion needs the limit reached and the collider still enabled.
            if (transform.localPosition.x >= 2.9f && GetComponent<BoxCollider>().enabled) {
                Debug.Log("hellooooooooooooooo");
                // Stops the drag sound here, as the mouse-up handler does on release.
                GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
                GameObject.Find("particle_1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("marker_icon").transform.localPosition = new Vector3(2.61f, 4.49f, 0f);
                GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("marker_icon").transform.Find("marker_tool").gameObject.SetActive(false);
                GameObject.Find("marker_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                // The completion test checks this collider, so disabling it makes the block run
                // once.
                GameObject.Find("marker_with_mask").GetComponent<BoxCollider>().enabled = false;
                // Both tweens run in local space over one second, moving and turning the icon at
                // the same time.
                iTween.MoveTo(GameObject.Find("marker_icon"), iTween.Hash("Position", new Vector3(-2.406f, 0.677f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
                iTween.RotateTo(GameObject.Find("marker_icon"), iTween.Hash("Rotation", new Vector3(0f, 0f, -117f), "time", 1f, "islocal", true, "easetype", "linear"));
                // Turning on the cutter button's Button and Animator is what hands control to the
                // next step.
                GameObject.Find("cutter_button").GetComponent<Button>().enabled = true;
                GameObject.Find("cutter_button").GetComponent<Animator>().enabled = true;
                // Removing the mask interaction shows the whole line, while enabling the cut mask
                // and the cut sprite reveals the cut region.
                GameObject.Find("line").GetComponent<SpriteRenderer>().maskInteraction = SpriteMaskInteraction.None;
                GameObject.Find("cut_mask").GetComponent<SpriteMask>().enabled = true;
                GameObject.Find("cut_1").GetComponent<SpriteRenderer>().enabled = true;
            }
        }

        if (gameObject.transform.name == "cutter_with_mask") //cutter
        {
            // Same right-only ratchet as the marker, with the same 2.9 limit.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.9f), transform.position.y);

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // The collider disabled below makes this completion run once.
            if (transform.localPosition.x >= 2.9f && GetComponent<BoxCollider>().enabled) {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
                GameObject.Find("Spiral_02.1.3 Portal").GetComponent<ParticleSystem>().Play();
                GameObject.Find("cutter_icon").transform.localPosition = new Vector3(2.61f, 4.49f, 0f);
                GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
                GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = false;
                iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(-0.868f, 0.587f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
                iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0f, 0f, -9.678f), "time", 1f, "islocal", true, "easetype", "linear"));
                // Enabling this collider and animator opens the next step.
                GameObject.Find("open_layer_icon").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("open_layer_icon").GetComponent<Animator>().enabled = true;

            }
        }
        if (gameObject.transform.name == "stiches_icon_d") {
            // Right-only drag with a lower limit of 2.07.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.07f), transform.position.y);

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // Unlike the other tool branches, this completion is not gated on this object's
            // collider.
            if (transform.localPosition.x >= 2.07f) {
                Debug.Log("hellooooooooooooooo");

                // Rebind resets the animator to its default pose before it is disabled, so the
                // tool does not stay frozen mid-clip.
                GameObject.Find("stiches_tool_d").GetComponent<Animator>().Rebind();
                GameObject.Find("stiches_tool_d").GetComponent<Animator>().enabled = false;
                GameObject.Find("stiches_tool").transform.localPosition = new Vector3(2.07f, 2.862f, 0f);
                GameObject.Find("stiches_tool").GetComponent<SpriteRenderer>().enabled = true;
                mom_operation_script.instance.stiches_tool_object.SetActive(false);
                // Disables the colliders on the five objects named "stich1 (0)" through "stich1
                // (4)".
                for (int i = 0; i < 5; i++) {
                    GameObject.Find("stich1 (" + i + ")").GetComponent<BoxCollider>().enabled = false;
                }
                iTween.MoveTo(GameObject.Find("stiches_tool"), iTween.Hash("Position", new Vector3(5.38f, 1.09f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
                // Enabling the bandage button hands control to the bandage step.
                GameObject.Find("bandage_button").GetComponent<Button>().enabled = true;
                GameObject.Find("bandage_button").GetComponent<Animator>().enabled = true;

            }
        }

        if (gameObject.transform.name == "bandage_with_mask")
        {
            // Right-only drag with a limit of 2.39.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.39f), transform.position.y);

            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
            if (transform.localPosition.x >= 2.39f && GetComponent<BoxCollider>().enabled) {
                Debug.Log("hellooooooooooooooo");

                GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();
                GameObject.Find("endpar").GetComponent<ParticleSystem>().Play();
                GameObject.Find("bandage_icon").transform.localPosition = new Vector3(2.399f, 3.741f, 0f);
                GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("bandage_with_mask").GetComponent<BoxCollider>().enabled = false;
                // Disabling the bandage mask lets the bandage sprite show unmasked.
                GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = false;
                iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(1.97f, 0.66f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
                // The bandage is the last tool here, so completion calls next_button_come on the
                // shared instance instead of enabling another tool.
                mom_operation_script.instance.next_button_come();

            }
        }

        if (gameObject.transform.name == "markerTool") {
            // Right-only drag up to 2.98; reaching it triggers nothing.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, transform.position.x, 2.98f), transform.position.y);
            if (transform.localPosition.x >= 2.98f) {

            }
        }
        if (gameObject.transform.name == "sideLayer1") {
            // Vertical ratchet: y can only rise, up to 8.45.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, transform.position.y, 8.45f));

            if (transform.localPosition.y >= 1.69f) {
            }
        }
        if (gameObject.transform.name == "sideLayer2") {
            // Clamping with the current y as the maximum lets the object only move down, to -3.27.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -3.27f, transform.position.y));

            if (transform.localPosition.y <= -2.2f) {
            }
        }
        if (gameObject.transform.name == "markerTool3") {

            // Left-only drag down to -3.4, using the current x as the maximum.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
            if (transform.localPosition.x <= -3.4f) {
            }
        }
        if (gameObject.transform.name == "sideLayer3") {
            // Same downward-only ratchet as sideLayer2.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPos.y + offset.y, -3.27f, transform.position.y));

            if (transform.localPosition.y <= -2.2f) {
            }
        }

        if (gameObject.transform.name == "stiches") {
            // Left-only drag to -3.4.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
            if (transform.localPosition.x <= -1.4f) {
            }
        }
        if (gameObject.transform.name == "bndge") {
            // Left-only drag to -3.4.
            transform.position = new Vector2(Mathf.Clamp(objPos.x + offset.x, -3.4f, transform.position.x), transform.position.y);
            if (transform.localPosition.x <= -3.4f) {
            }
        }
    }


    /// <summary>
    /// Starts the tool's sound when a press lands on this object, so it plays for the length of the
    /// drag.
    /// </summary>
    private void OnMouseDown() {
        Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePoint);



        if (gameObject.transform.name == "marker_with_mask") {
            GameObject.Find("marker_s").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "cutter_with_mask") {
            GameObject.Find("knife_s").GetComponent<AudioSource>().Play();
        }
        if (gameObject.transform.name == "bandage_with_mask") {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Play();
        }

    }
    /// <summary>
    /// Stops the sound started in OnMouseDown on release, whether or not the drag reached its
    /// limit.
    /// </summary>
    private void OnMouseUp() {
        Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPos = Camera.main.ScreenToWorldPoint(mousePoint);



        if (gameObject.transform.name == "marker_with_mask")
        {

            GameObject.Find("marker_s").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "cutter_with_mask") //cutter
        {

            GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
        }
        if (gameObject.transform.name == "bandage_with_mask")
        {

            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();
        }
    }
}
