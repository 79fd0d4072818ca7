/*
 * Runs drag-to-apply tool steps in a knee-surgery scene: a cotton swab, a cutter, a stitcher, a
 * bandage and a marker. Each mouse handler picks its branch by comparing this GameObject's name to
 * fixed strings. OnMouseDown starts the tool's sound and OnMouseUp stops it. OnMouseDrag pulls the
 * tool toward a clamped stop point. When the tool reaches that point, the drag hides the tool,
 * turns off its colliders and tweens the next icon into place. iTween oncomplete callbacks and
 * timed waits then pass control to the coroutines below, which turn on the next icon's collider
 * and animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Marker_Script_knee : MonoBehaviour
{
    public float moveAway;
    public GameObject Marker_icon, Marker, Current_Packet, Next_Packet;
    /// <summary>
    /// Added to the pointer's world position in each drag branch before clamping.
    /// </summary>
    private Vector2 offset;

    public GameObject indication, markerLine;

    /// <summary>
    /// Depth passed as z to ScreenToWorldPoint, so the pointer maps to a world point 10 units in
    /// front of the main camera.
    /// </summary>
    private float distance = 10f;
    private Vector3 initialPos = new Vector3(0f, 0f, 0f);
    public Vector3 pos,pos1;
    public bool b_left;
    private float x, y, z;

    public string funtio;
    public float val;

    private void OnEnable()
    {
    }
    
    void Start()
    {
        // Records the world position the tool has when the scene starts.
        initialPos = this.gameObject.transform.position;
       
    }

   

    /// <summary>
    /// Unity runs OnMouseDrag as a coroutine every frame while the pointer is held, so a branch
    /// that yields could be started again on later frames; each completion test therefore checks
    /// the collider that the completion disables.
    /// </summary>
    IEnumerator OnMouseDrag()
    {

       

        // Each drag frame converts the pointer's screen position to world space; only the branch
        // whose name matches this object runs.
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

        if (gameObject.transform.name == "cottontool_with_mask")
        {
            // Clamping between the stop height and the tool's current y lets it move only
            // downward: from y 0, a pointer at 0.5 leaves it at 0, a pointer at -0.5 moves it to
            // -0.5, and a pointer at -2 stops it at -0.92.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, -0.92f, transform.position.y));
            // The operation indicator's animator and sprite are turned off on every drag frame for
            // this tool.
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            // Completion needs the tool's local y at or below the stop height; the clamp above is
            // what brings it there.
            if (transform.localPosition.y<= -0.92f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");
                GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();
                // The plain cotton tool is placed at a set spot and shown in place of the masked
                // drag copy before it is tweened away.
                GameObject.Find("cotton_tool").transform.localPosition = new Vector3(3.023f, 2.33f, 0);
                GameObject.Find("cotton_tool").GetComponent<SpriteRenderer>().enabled = true;
                // Disabling the collider here keeps the finish sequence from starting twice.
                GameObject.Find("cottontool_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cottontool_with_mask").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("medicen_mask").GetComponent<SpriteMask>().enabled = false;

                // When this one-second local move ends, iTween calls medicen_icon_out on this
                // object, which continues the chain.
                iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(0.24f, 3.05f, 0), "time", 1, "islocal", true, "easetype", "linear", "oncomplete", "medicen_icon_out", "oncompletetarget", this.gameObject));
            }
        }

        if (gameObject.transform.name == "cutter_with_mask")
        {
            // Same downward-only clamp, with the cutter stopping at 1.39.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, 1.39f, transform.position.y));
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            if (transform.localPosition.y <=1.39f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");
                GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();
                GameObject.Find("cutter_icon").transform.localPosition = new Vector3(0.74f, 1.18f, 0);
                GameObject.Find("cut_mask").GetComponent<SpriteMask>().enabled = false;
                GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("cutter_icon").transform.Find("cutter_tool").gameObject.SetActive(false);
                GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("cutter_with_mask").GetComponent<BoxCollider>().enabled = false;

                // The cutter icon slides and tilts to its working pose over one second, matching
                // the wait that follows.
                iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(0.079f, -3.77f, 0), "time", 1, "islocal", true, "easetype", "linear"));
                iTween.RotateTo(GameObject.Find("cutter_icon"), iTween.Hash("Rotation", new Vector3(0, 0, -9.678f), "time", 1, "islocal", true, "easetype", "linear"));
               
                // Timeline from completion: the cutter moves for 1 s, the two open tools move from
                // 1 s to 2 s, the cutting animator plays from 2.2 s to 3.55 s, then the cutter
                // leaves and the microscope icon arrives by 4.55 s.
                yield return new WaitForSeconds(1f);

                iTween.MoveTo(GameObject.Find("rightopen_tool"), iTween.Hash("Position", new Vector3(1.3f, -0.161f, 0), "time", 1, "islocal", true, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("leftopen_tool"), iTween.Hash("Position", new Vector3(-1.218f, -0.164f, 0), "time", 1, "islocal", true, "easetype", "linear"));


                yield return new WaitForSeconds(1.2f);

                // The Animator is left on for only 1.35 seconds, which limits how much of the
                // cutting animation plays before it is frozen again.
                GameObject.Find("van_cutting_area").GetComponent<Animator>().enabled = true;

                yield return new WaitForSeconds(1.35f);

                GameObject.Find("van_cutting_area").GetComponent<Animator>().enabled = false;

                iTween.MoveTo(GameObject.Find("cutter_icon"), iTween.Hash("Position", new Vector3(-7.16f, -3.77f, 0), "time", 1, "islocal", true, "easetype", "linear"));
                // Its oncomplete callback, microscope_icon_reached, makes the microscope icon
                // clickable one second after it arrives.
                iTween.MoveTo(GameObject.Find("microscope_icon"), iTween.Hash("Position", new Vector3(0.079f, -3.77f, 0), "time", 1, "islocal", true, "easetype", "linear", "oncomplete", "microscope_icon_reached", "oncompletetarget", this.gameObject));


            }
        }

        if (gameObject.transform.name == "knee_sticher_drag")
        {
            // The stitcher drag also moves only downward, stopping at 2.14.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, 2.14f, transform.position.y));
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;

            if (transform.localPosition.y <=2.14f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");

                // Rebind resets the stitcher animator's bound properties to their defaults before
                // the animator is turned off, so the tool does not stay in a mid-animation pose.
                GameObject.Find("knee_sticher_tool").GetComponent<Animator>().Rebind();
                GameObject.Find("knee_sticher_tool").GetComponent<Animator>().enabled = false;

                GameObject.Find("knee_stiches_icon").transform.localPosition = new Vector3(0.177f, 1.077f, 0);
                GameObject.Find("knee_stiches_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("knee_sticher_tool").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("knee_sticher_tool").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("knee_sticher_drag").GetComponent<BoxCollider>().enabled = false;

                // Turns off the colliders on the eight objects named "stich (0)" through "stich
                // (7)"; GameObject.Find returns null for a missing or inactive name, and the
                // GetComponent call on it then throws.
                for (int i = 0; i < 8; i++)
                {
                    GameObject.Find("stich ("+i+ ")").GetComponent<BoxCollider>().enabled = false;
                }

                iTween.MoveTo(GameObject.Find("knee_stiches_icon"), iTween.Hash("Position", new Vector3(5.58f, -3.92f, 0), "time", 1, "islocal", true, "easetype", "linear"));

                // bandage_icon_reached runs when this move ends and turns on the bandage icon's
                // collider and animator a second later.
                iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(-0.08f, -3.63f, 0), "time", 1, "islocal", true, "easetype", "linear", "oncomplete", "bandage_icon_reached", "oncompletetarget", this.gameObject));

            }
        }

        if (gameObject.transform.name == "bandage_with_mask")
        {
            // The bandage drag also moves only downward, stopping at 0.53.
            transform.position = new Vector2(transform.position.x, Mathf.Clamp(objPosition.y + offset.y, 0.53f, transform.position.y));
            GameObject.Find("operation_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("operation_indicator").GetComponent<SpriteRenderer>().enabled = false;
           
            if (transform.localPosition.y <=0.53f && GetComponent<BoxCollider>().enabled)
            {
                Debug.Log("hellooooooooooooooo");
                GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

                GameObject.Find("bandage_icon").transform.localPosition = new Vector3(0.04f, 0.531f, 0);
                GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("bandage_with_mask").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = false;
                // The one-second pause keeps the bandage icon shown at its applied spot before it
                // is sent off to the right.
                yield return new WaitForSeconds(1f);

                // When this move ends, bandage_icon_reached_back brings in the second bandage
                // icon.
                iTween.MoveTo(GameObject.Find("bandage_icon"), iTween.Hash("Position", new Vector3(9.74f, -3.63f, 0), "time", 1, "islocal", true, "easetype", "linear", "oncomplete", "bandage_icon_reached_back", "oncompletetarget", this.gameObject));
            }
        }


        // The marker tool moves only horizontally, and only rightward: from x 1, a pointer at 0.5
        // keeps it at 1 and a pointer at 4 puts it at 2.98. No completion step runs for it here.
        if (gameObject.transform.name == "markerTool")
        {
            transform.position = new Vector2(Mathf.Clamp(objPosition.x + offset.x, transform.position.x , 2.98f), transform.position.y);
        }


        
    }


 

    /// <summary>
    /// Callback of the cotton tool's first move. It returns the cotton tool over half a second,
    /// then sends the medicine icon off to the right. After both waits, it shows the cutter button
    /// through knee_surgery_script's static instance.
    /// </summary>
    IEnumerator medicen_icon_out()
    {
        iTween.MoveTo(GameObject.Find("cotton_tool"), iTween.Hash("Position", new Vector3(0.099f, 1.21f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0.5f);
        iTween.MoveTo(GameObject.Find("medicen_icon"), iTween.Hash("Position", new Vector3(8.08f, -3.16f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(0.5f);
        knee_surgery_script.instance.cutter_button.SetActive(true);
    }

   

  

    /// <summary>
    /// The one-second wait after arrival delays when the microscope icon can be clicked and starts
    /// animating.
    /// </summary>
    IEnumerator microscope_icon_reached()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("microscope_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("microscope_icon").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Same one-second delay for the bandage icon after the stitcher step sends it in.
    /// </summary>
    IEnumerator bandage_icon_reached()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("bandage_icon").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// Runs after bandage_icon leaves. It brings bandage_icon2 in over half a second and turns on
    /// its collider and animator half a second after that move ends.
    /// </summary>
    IEnumerator bandage_icon_reached_back()
    {
        iTween.MoveTo(GameObject.Find("bandage_icon2"), iTween.Hash("Position", new Vector3(0.22f, -3.46f, 0), "time", 0.5f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(1f);
        GameObject.Find("bandage_icon2").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("bandage_icon2").GetComponent<Animator>().enabled = true;
    }

    /// <summary>
    /// A press starts the tool's sound for the swab, the cutter and the bandage; the release
    /// handler and the completion branches stop it. The stitcher and the marker have no sound here.
    /// </summary>
    void OnMouseDown()
    {

        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);
        if (gameObject.transform.name == "cottontool_with_mask")
        {
          
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Play();
           
        }

        if (gameObject.transform.name == "cutter_with_mask")
        {

            GameObject.Find("knife_s").GetComponent<AudioSource>().Play();

        }


        if (gameObject.transform.name == "bandage_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Play();

        }


      
    }

    /// <summary>
    /// Releasing before the stop point only silences the sound. The tool stays where it was
    /// dragged, and since the clamp never lets it move back, the next drag continues from there.
    /// </summary>
    private void OnMouseUp()
    {
        Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        Vector3 objPosition = Camera.main.ScreenToWorldPoint(mousePosition);

        if (gameObject.transform.name == "cottontool_with_mask")
        {
          
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();
      
        }

        if (gameObject.transform.name == "cutter_with_mask")
        {

            GameObject.Find("knife_s").GetComponent<AudioSource>().Stop();

        }

        if (gameObject.transform.name == "bandage_with_mask")
        {
            GameObject.Find("rubbing_s").GetComponent<AudioSource>().Stop();

        }
    }
}
