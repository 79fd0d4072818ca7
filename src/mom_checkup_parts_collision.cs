/*
 * Runs a patient checkup in which dragged tool icons hit trigger colliders. The same component
 * sits on several colliders, and each branch checks both its own object's name and the incoming
 * object's name. The temperature, ECG and blood-pressure steps each finish inside the coroutine
 * trigger handler: it parks the icon, disables its colliders and, for temperature and ECG, enables
 * the next icon's collider and animator. The ultrasound step is frame-driven: entering raises a
 * GameManager flag that Update reads to fade in the baby sprite, and leaving resets it. Completion
 * raises a second flag that fades a black overlay, then swaps the checkup scene for the operation
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class mom_checkup_parts_collision : MonoBehaviour {

    /// <summary>
    /// If the component is on several colliders, this holds whichever copy ran Awake last.
    /// </summary>
    public static mom_checkup_parts_collision instance;

    void Awake () {
        instance = this;
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Only the ultrasound collider's copy runs this, so the fade advances once per frame
        // however many copies exist. Alpha rises 0.0005 per frame, so going from 0 to 1 takes 2000
        // frames, about 33 seconds at 60 fps.
        if (GameManager.Instance.mom_ultrasound_bool && gameObject.name == "ultrasound_colider") {
            GameObject.Find("baby").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("baby").GetComponent<SpriteRenderer>().color.a + 0.0005f);
            // At full alpha the scan ends: sound stops, clearing the flag stops the fade, and the
            // face animator is reset and disabled with normal lips shown. Destroying the drag
            // script and disabling both colliders keeps the tool from being used again.
            if (GameObject.Find("baby").GetComponent<SpriteRenderer>().color.a >= 1f) {
                GameObject.Find("ultrasound_scan_s").GetComponent<AudioSource>().Stop();
                GameManager.Instance.mom_ultrasound_bool = false;
                mom_operation_script.instance.face_expressions.GetComponent<Animator>().Rebind();
                mom_operation_script.instance.face_expressions.GetComponent<Animator>().enabled = false;
                GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("pain_lips").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
                Destroy(GameObject.Find("ultrasound_icon").GetComponent<Drag1_mom>());
                GameObject.Find("ultrasound_icon").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("ultrasound_colider").GetComponent<BoxCollider>().enabled = false;
                GameObject.Find("ultrasound_icon").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("ultrasound_icon").transform.Find("ultrasound_tool").gameObject.SetActive(false);

                // The baby sprite is hidden again by resetting its alpha to 0 once the scan
                // completes.
                GameObject.Find("baby").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
                mom_operation_script.instance.ultrasound_machine.SetActive(false);

                GameObject.Find("object_particle").GetComponent<ParticleSystem>().Play();
                iTween.MoveTo(GameObject.Find("ultrasound_icon"), iTween.Hash("Position", new Vector3(2.61f, -3.675f, 0f), "time", 0.5f, "islocal", true, "easetype", "linear"));

                // Raising black_layer_bool hands over to the block below, which is checked later
                // in this same Update, so the overlay starts fading in this frame.
                GameManager.Instance.black_layer_bool = true;
                mom_operation_script.instance.black_layer.SetActive(true);
            }
        }

        if (GameManager.Instance.black_layer_bool && gameObject.name == "ultrasound_colider")
        {
            // Overlay alpha rises 0.005 per frame, so from 0 it reaches 1 in 200 frames, about 3.3
            // seconds at 60 fps.
            mom_operation_script.instance.black_layer.GetComponent<Image>().color = new Color(0f, 0f, 0f, mom_operation_script.instance.black_layer.GetComponent<Image>().color.a + 0.005f);
            if (mom_operation_script.instance.black_layer.GetComponent<Image>().color.a >= 1f)
            {
                // At full black the checkup scene and canvas are swapped for the operation ones.
                // The overlay is then deactivated and the flag cleared so the swap happens once.
                mom_operation_script.instance.checkup_scene.SetActive(false);
                mom_operation_script.instance.checkup_canvas.SetActive(false);
                mom_operation_script.instance.operation_scene.SetActive(true);
                mom_operation_script.instance.operation_canvas.SetActive(true);

                mom_operation_script.instance.black_layer.SetActive(false);
                GameManager.Instance.black_layer_bool = false;
            }
        }
    }

    /// <summary>
    /// Returning IEnumerator makes Unity run this trigger handler as a coroutine, so the waits
    /// below span frames instead of blocking.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col) {
        if (col.gameObject.name == "temp_icon" && gameObject.name == "temp_colider") {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
            // Removing the drag script and the icon's collider before any wait stops further
            // dragging and repeat triggers while the reading plays out.
            Destroy(GameObject.Find("temp_icon").GetComponent<Drag1_mom>());
            GameObject.Find("temp_icon").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("temp_icon"), iTween.Hash("Position", new Vector3(0.282f, 3.299f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds (1f);
            mom_operation_script.instance.temp_text.SetActive(true);
            // The int overload of Random.Range excludes its upper bound, so temp_number is 99 to
            // 103. The loop shows 0 through temp_number at 0.05 s per step, so a reading of 101
            // makes 102 updates over about 5.1 s.
            int temp_number = Random.Range(99, 104);
            print(temp_number);
            for (int i=0; i<=temp_number; i++) {
                string show_temp = i.ToString();
				yield return new WaitForSeconds (0.05f);
                mom_operation_script.instance.temp_text.GetComponent<Text>().text = show_temp;
            }
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("object_particle").GetComponent<ParticleSystem>().Play();
            GameObject.Find("temp_icon").GetComponent<SpriteRenderer>().enabled = true;
            mom_operation_script.instance.temp_text.SetActive(false);
            iTween.MoveTo(GameObject.Find("temp_icon"), iTween.Hash("Position", new Vector3(-2.643f, -3.287f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            // Disabling this collider ends the temperature step, and enabling ecg_icon's collider
            // and animator unlocks the next step.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            GameObject.Find("temp_icon").transform.localScale = new Vector3(0.7814f, 0.7814f, 0.7814f);
            GameObject.Find("ecg_icon").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("ecg_icon").GetComponent<Animator>().enabled = true;
        }

        // The ECG step matches the ecg_tool child, not the icon, against this collider.
        if (col.gameObject.name == "ecg_tool" && gameObject.name == "ecg_colider") {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            GameObject.Find("bp_indicator").GetComponent<SpriteRenderer>().enabled = false;
            Destroy(GameObject.Find("ecg_icon").GetComponent<Drag1_mom>());
            GameObject.Find("ecg_icon").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("ecg_icon"), iTween.Hash("Position", new Vector3(-0.08f, 1.18f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            yield return new WaitForSeconds(1f);
            // GameObject.Find does not return inactive objects, so wave is first reached through
            // ecg_machine's transform. Once it is active, the global Find below can see it.
            GameObject.Find("ecg_machine").transform.Find("wave").gameObject.SetActive (true);
            GameObject.Find("wave").GetComponent<Animator>().enabled = true;
            GameObject.Find("ecg_s").GetComponent<AudioSource>().Play();
            // The trace plays for 10 s, then pauses 2 s before cleanup, so this branch lasts about
            // 13 s after contact.
            yield return new WaitForSeconds(10f);
            GameObject.Find("wave").GetComponent<Animator>().enabled = false;
            GameObject.Find("ecg_s").GetComponent<AudioSource>().Stop();
            yield return new WaitForSeconds(2f);
            GameObject.Find("ecg_machine").transform.Find("wave").gameObject.SetActive(false);
            mom_operation_script.instance.ecg_machine.SetActive(false);
            GameObject.Find("ecg_icon").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ecg_icon").transform.Find("ecg_tool").gameObject.SetActive(false);

            GameObject.Find("object_particle").GetComponent<ParticleSystem>().Play();
            iTween.MoveTo(GameObject.Find("ecg_icon"), iTween.Hash("Position", new Vector3(-1.07f, -3.675f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // Enabling bp_icon's animator and collider unlocks the blood-pressure step.
            GameObject.Find("bp_icon").GetComponent<Animator>().enabled = true;
            GameObject.Find("bp_icon").GetComponent<BoxCollider>().enabled = true;
        }

        if (col.gameObject.name == "bp_tool" && gameObject.name == "bp_colider") {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            Destroy(GameObject.Find("bp_icon").GetComponent<Drag1_mom>());
            // The blood-pressure branch removes the drag script and bp_tool's Rigidbody, disables
            // both colliders and moves bp_indicator to a fixed local position. It enables no
            // further icon.
            Destroy(GameObject.Find("bp_tool").GetComponent<Rigidbody>());
            GameObject.Find("bp_indicator").transform.localPosition = new Vector3(-0.8f, 1.9f, 0f);
            GameObject.Find("bp_icon").GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("bp_icon"), iTween.Hash("Position", new Vector3(-1.47f, 1.78f, 0f), "time", 0.2f, "islocal", true, "easetype", "linear"));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            yield return new WaitForSeconds (1f);
        }

        // Entering only starts the scan. Progress happens in Update for as long as
        // mom_ultrasound_bool stays true.
        if (col.gameObject.name == "ultrasound_tool" && gameObject.name == "ultrasound_colider") {
            GameObject.Find("ultrasound_scan_s").GetComponent<AudioSource>().Play();
            mom_operation_script.instance.face_expressions.GetComponent<Animator>().Rebind();
            mom_operation_script.instance.face_expressions.GetComponent<Animator>().enabled = true;
            GameManager.Instance.mom_ultrasound_bool = true;
        }
    }

    /// <summary>
    /// Leaving before completion stops the sound, clears the flag and restores the face. It also
    /// resets the baby's alpha to 0, so the fade restarts from zero on the next entry.
    /// </summary>
    void OnTriggerExit(Collider col) {
        if (col.gameObject.name == "ultrasound_tool" && this.gameObject.name == "ultrasound_colider") {
            print("move out");
            GameObject.Find("ultrasound_scan_s").GetComponent<AudioSource>().Stop();
            GameManager.Instance.mom_ultrasound_bool = false;
            mom_operation_script.instance.face_expressions.GetComponent<Animator>().Rebind();
            mom_operation_script.instance.face_expressions.GetComponent<Animator>().enabled = false;
            GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pain_lips").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("baby").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }
    }

    /// <summary>
    /// Clears the ultrasound flag from outside, which halts the Update fade without the face and
    /// baby resets done in OnTriggerExit.
    /// </summary>
    public void bool_false_func()
    {
        GameManager.Instance.mom_ultrasound_bool = false;
    }
}
