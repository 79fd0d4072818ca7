/*
 * Drives the steps of a knee-surgery scene from trigger contacts between dragged tools and target
 * colliders: wiping blood with tissue, giving an injection, feeding a tablet and water, and an
 * X-ray reveal. The same component sits on several scene objects, and each branch checks both the
 * touching collider and this object's own name or tag, so each host object only reacts to its own
 * step. Each step hides its tool, turns off its colliders and then enables the next tool's
 * collider or animator, which is what keeps the steps in order. The X-ray step is split across
 * frames: trigger enter sets a shared GameManager flag, Update fades the bone in while it stays
 * set, and trigger exit or completion clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class knee_surgery_collision_script : MonoBehaviour {

     /// <summary>
     /// With several objects carrying this component, this holds whichever one ran Awake last.
     /// </summary>
     public static knee_surgery_collision_script instance;

	void Awake()
	{
		instance = this;
	}

	void Start (){
	}
	
	/// <summary>
	/// The fade runs only on the object named xray_colider, and only while
	/// GameManager.Instance.knee_xray_bool is set by the xray_tool trigger. Alpha rises 0.0005 per
	/// frame, so going from 0 to 1 takes 2000 frames, about 33 seconds at 60 fps. The speed
	/// therefore depends on the frame rate.
	/// </summary>
	void Update ()
    {
        if (GameManager.Instance.knee_xray_bool == true && this.gameObject.name == "xray_colider")
        {
                GameObject.Find("bone").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("bone").GetComponent<SpriteRenderer>().color.a + 0.0005f);
                // Once the bone is fully shown, clearing the flag first makes this completion
                // block run only once. The block then removes dragging from the X-ray icon, hides
                // its tool child, resets the bone to transparent, slides the X-ray panel and icon
                // back, and enables the light button for the next step.
                if (GameObject.Find("bone").GetComponent<SpriteRenderer>().color.a >= 1)
                {
                    GameManager.Instance.knee_xray_bool = false;
                    GameObject.Find("xray_s").GetComponent<AudioSource>().Stop();
                    GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
                    Destroy(GameObject.Find("xray_icon").GetComponent<Drag1_knee>());
                    GameObject.Find("xray_icon").GetComponent<BoxCollider>().enabled = false;
                    GameObject.Find("xray_icon").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("xray_icon").transform.Find("xray_tool").gameObject.SetActive(false);
                    GameObject.Find("move_layer").GetComponent<Animator>().enabled = false;
                    // Rebind after disabling the Animator returns move_layer to its default pose,
                    // instead of leaving it frozen mid-animation.
                    GameObject.Find("move_layer").GetComponent<Animator>().Rebind();
                    
                    GameObject.Find("bone").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
                iTween.MoveTo(GameObject.Find("xray_bg"), iTween.Hash("Position", new Vector3(0f, 9.12f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));
                iTween.MoveTo(GameObject.Find("xray_icon"), iTween.Hash("Position", new Vector3(2.29f, -3.29f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

                GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("bp_indicator").transform.localPosition = new Vector3(2,4.6f,0);
                    GameObject.Find("light_button").GetComponent<Button>().enabled = true;
                }
        }

    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the waits below delay the later
    /// steps without blocking the frame. Several branches may start for separate contacts and
    /// overlap in time.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "tissue_paper" && this.gameObject.tag == "blood_layer")
        {
			GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Play ();
            Debug.Log("gatter kamina hy");
            // Each tissue contact fades the blood by 0.05 and darkens the tissue by the same
            // amount. Starting from full opacity, it takes about 20 separate enters to clear it.
            // Building the Color with RGB 1,1,1 also resets any tint on these sprites.
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer>().color.a - 0.05f);
            GameObject.Find("tissue_white_red").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("tissue_white_red").GetComponent<SpriteRenderer>().color.a + 0.05f);

            GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("sad_lips").GetComponent<SpriteRenderer>().enabled = true;
            // When the blood is gone, this stops the rubbing sound and restores the lips. It
            // removes Drag and disables the tissue collider so no further contacts arrive. After
            // one second it unlocks the injection icon and its target point.
            if (this.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
            {
				GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Stop ();
                GameObject.Find("tissue_white").GetComponent<Animator>().enabled = false;
                GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("sad_lips").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
                Destroy(col.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("tissue_white"), iTween.Hash("Position", new Vector3(9.59f, -4.19f, 0f), "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(1);
                GameObject.Find("injection_icon").GetComponent<Animator>().enabled = true;
                GameObject.Find("injection_icon").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("injection_collison_point").GetComponent<BoxCollider>().enabled = true;
            }
        }
        

        // Fires once, because the indicator's own collider and the injection icon are disabled
        // right away. The animated injection plays for 2 seconds, then holds for 2 more before it
        // slides and rotates into place over 2 seconds.
        if (col.gameObject.tag == "injection" && this.gameObject.name == "injection_firstaid_indicator")
        {
            GameObject.Find("injection_firstaid_indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("injection_firstaid_indicator").GetComponent<Animator>().enabled = false;
            GameObject.Find("injection_firstaid_indicator").GetComponent<BoxCollider>().enabled = false;
            Destroy(GameObject.Find("injection_icon").GetComponent<Drag>());
            GameObject.Find("injection_icon").GetComponent<Animator>().enabled = false;
            GameObject.Find("injection_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("injection_icon").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("injection_collison_point").GetComponent<BoxCollider>().enabled = false;
            knee_surgery_script.instance.animated_injection.SetActive(true);

            knee_surgery_script.instance.animated_injection.GetComponent<Animator>().enabled = true;
			GameObject.Find ("Injection_s").GetComponent<AudioSource> ().Play ();
            yield return new WaitForSeconds(2);
            knee_surgery_script.instance.animated_injection.GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(2);

            iTween.MoveTo(knee_surgery_script.instance.animated_injection, iTween.Hash("Position", new Vector3(0.09f, -3.565f, 0f), "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
            iTween.RotateTo(knee_surgery_script.instance.animated_injection, iTween.Hash("Rotation", new Vector3(0f, 0, -63.532f), "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));

            // Called right after the tweens start, so the ambulance step begins while the
            // injection is still moving.
            GameObject.Find("knee_surgery").GetComponent<knee_surgery_script>().ambulance_moving_func();
        }


        // The medicine collider is turned off while the tablet is animated into the mouth, so
        // repeated contacts cannot restart this sequence. Counting the 0.2, 0.2, 0.7 and 0.2
        // second waits, the sequence takes 1.3 seconds. At the end the collider is re-enabled to
        // receive the water glass.
        if (col.gameObject.name == "tablet" && this.gameObject.name == "medicen_colider")
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("tablet").GetComponent<Drag1_knee>());
            GameObject.Find("tablet").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("medicen_colider").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("lipsssssss").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            iTween.MoveTo(GameObject.Find("tablet"), iTween.Hash("Position", new Vector3(1.644f, 3.779f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(0.2f);
            iTween.ScaleTo(GameObject.Find("tablet"), iTween.Hash("scale", new Vector3(0.262f, 0.262f, 0.262f), "time", 0.5f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(0.7f);

            GameObject.Find("tablet").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("lipsssssss").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(0.2f);
			GameObject.Find("water_glass_icon").GetComponent<Animator> ().enabled = true;
			GameObject.Find("water_glass_icon").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find("medicen_colider").GetComponent<BoxCollider>().enabled = true;
        }



        // Disables the glass, the medicine collider and bottom_layer so the drink plays once.
        // mid_layer is scaled over 2 seconds while the mouth is open. The waits add up to 4.3
        // seconds before animated_injection's collider is enabled for the next step.
        if (col.gameObject.name == "bottom_layer" && this.gameObject.name == "medicen_colider")
        {
            GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("water_glass_icon").GetComponent<Drag1_knee>());
            GameObject.Find("water_glass_icon").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("medicen_colider").GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("bottom_layer").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("lipsssssss").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = true;





            GameObject.Find("water_s").GetComponent<AudioSource>().Play();

            iTween.MoveTo(GameObject.Find("water_glass_icon"), iTween.Hash("Position", new Vector3(0.115f, 0.85f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(0.3f);

            iTween.ScaleTo(GameObject.Find("mid_layer"), iTween.Hash("scale", new Vector3(0.84f, 0.53f, 0f), "time", 2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(2);
            GameObject.Find("lipsssssss").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = false;
            iTween.MoveTo(GameObject.Find("water_glass_icon"), iTween.Hash("Position", new Vector3(-2.6f, -3.47f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            // GameObject.Find only returns active objects, so animated_injection must still be
            // active at this point, after the injection step turned it on.
            iTween.MoveTo(GameObject.Find("animated_injection"), iTween.Hash("Position", new Vector3(-1.211f, 0.826f, 0f), "time", 1f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1);
            GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("bp_indicator").transform.localPosition = new Vector3(-0.66f,0.36f,0);
            GameObject.Find("animated_injection").GetComponent<BoxCollider>().enabled = true;
        }

        // TO BLOOD HIGHLIGHT LAYER

        if (col.gameObject.tag == "tissue_paper" && this.gameObject.name == "blood_layer2")
        {
            Debug.Log("gatter kamina hy");
			GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Play ();
            this.gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, this.gameObject.GetComponent<SpriteRenderer>().color.a - 0.05f);
            GameObject.Find("tissue_white_red").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("tissue_white_red").GetComponent<SpriteRenderer>().color.a + 0.05f);

            if (this.gameObject.GetComponent<SpriteRenderer>().color.a <= 0)
            {
				GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Stop ();
                GameObject.Find("tissue_white").GetComponent<Animator>().enabled = false;
                GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
                Destroy(col.gameObject.GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find("tissue_white"), iTween.Hash("Position", new Vector3(9.59f, -4.19f, 0f), "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                col.gameObject.GetComponent<BoxCollider>().enabled = false;
                yield return new WaitForSeconds(1);
                GameObject.Find("xray_icon").GetComponent<BoxCollider>().enabled = true;
                GameObject.Find("xray_icon").GetComponent<Animator>().enabled = true;
            }
        }

        // Entering starts the X-ray: the panel slides in and the flag is set, after which Update
        // does the bone fade frame by frame.
        if (col.gameObject.name == "xray_tool" && this.gameObject.name == "xray_colider")
        {
			GameObject.Find ("xray_s").GetComponent<AudioSource> ().Play ();
            iTween.MoveTo(GameObject.Find("xray_bg"), iTween.Hash("Position", new Vector3(0f, 3f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));
            GameManager.Instance.knee_xray_bool = true;
            print("helloooooooooooooooo");
            GameObject.Find("move_layer").GetComponent<Animator>().enabled = true;
            GameObject.Find("move_layer").GetComponent<Animator>().Rebind();
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// Like OnTriggerEnter, this runs as a coroutine.
    /// </summary>
    IEnumerator OnTriggerExit(Collider col)
    {
        // Leaving early clears the flag and resets the bone alpha to 0, so the reveal only
        // completes if the tool stays inside the collider for the whole fade.
        if (col.gameObject.name == "xray_tool" && this.gameObject.name == "xray_colider")
        {
            print("move out");
            GameObject.Find("xray_s").GetComponent<AudioSource>().Stop();
            GameManager.Instance.knee_xray_bool = false;
            GameObject.Find("move_layer").GetComponent<Animator>().enabled = false;
            GameObject.Find("move_layer").GetComponent<Animator>().Rebind();
            GameObject.Find("bone").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
            iTween.MoveTo(GameObject.Find("xray_bg"), iTween.Hash("Position", new Vector3(0f, 9.12f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

        }
        // Stops the rubbing sound when the tissue leaves. Restoring the normal lips waits 3
        // seconds; a new contact in that time sets the sad lips again, but the pending restore
        // still runs.
        if (col.gameObject.tag == "tissue_paper" && this.gameObject.tag == "blood_layer")
        {
			GameObject.Find ("rubbing_s").GetComponent<AudioSource> ().Stop ();
            yield return new WaitForSeconds(3);
            GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("sad_lips").GetComponent<SpriteRenderer>().enabled = false;
        }
    }
    /// <summary>
    /// Clearing the flag halts the Update fade where it is, without resetting the bone, panel or
    /// sound the way trigger exit does.
    /// </summary>
    public void bool_false_func()
    {
        GameManager.Instance.knee_xray_bool = false;
    }
}
