/*
 * Plays a scripted stomach-surgery story in a Unity scene. It starts with a timed eating
 * animation, then a phone dial, a fade to black, an ambulance trip from a bakery to a hospital,
 * and finally checkup and tool-selection steps. Timed coroutines drive progress by moving objects
 * with iTween and switching GameObjects on and off, while public handlers wired to buttons each
 * hide their own control and reveal the next. The fade is split across calls: call_ambulance
 * raises GameManager.Instance.black_layer_bool, and Update darkens the layer until it is opaque,
 * then starts the ambulance coroutine. GameObject.Find only returns active objects, so each named
 * object must be active when its step runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class stomac_surgery_script : MonoBehaviour
{
    /// <summary>
    /// References for the eating and ambulance sections, assigned in the Inspector; the story shows
    /// and hides them with SetActive rather than creating or destroying them.
    /// </summary>
    public GameObject food_Story;
    public GameObject food_Story_canvas;
    public GameObject ambulance_scene;
    /// <summary>
    /// Digit images on the phone screen; press_nine, press_one and press_one_one each hide the
    /// previous image before showing the next, so only one is visible at a time.
    /// </summary>
    public GameObject nine_png;
    public GameObject nine_one_png;
    public GameObject nine_one_one_png;
    /// <summary>
    /// Each press handler hides its own button and activates the next one, so the digits can only
    /// be entered in the order nine, one, one, then dial.
    /// </summary>
    public GameObject nine_button;
    public GameObject one_button;
    public GameObject one_one_button;
    public GameObject dial_button;
    public GameObject cellphone;
    /// <summary>
    /// Must carry a UI Image; Update raises its alpha while the fade flag is set.
    /// </summary>
    public GameObject black_layer;
    public GameObject ambulance;
    public GameObject ambulance_bg;
    public GameObject bakery_bg;
    public GameObject nurse;
    public GameObject strecher;
    public GameObject ambulance_inner_bg;
    public GameObject hospital_bg;
    public GameObject doctor_text;
    /// <summary>
    /// full_ambulance is the closed-door view; it is swapped for ambulance_back and ambulance_front
    /// whenever the doors open, and swapped back when they close.
    /// </summary>
    public GameObject full_ambulance;
    public GameObject ambulance_back;
    public GameObject ambulance_front;

    public GameObject checkup_scene;
    public GameObject checkup_canvas;
    public GameObject temp_button_panal;
    /// <summary>
    /// Indexed by the value passed to temp_button_sprite, so every button on temp_button_panal must
    /// pass an index within this array.
    /// </summary>
    public Sprite[] temp_sprites;
    public GameObject temp_text;
    public GameObject operation_scene;
    public GameObject operation_canvas;
    public GameObject view_1;
    public GameObject view_2;
    public GameObject black_panal;
    public Sprite[] marker_sprites;
    public GameObject marker_button_panal;
    public Sprite[] cutter_sprites;
    public GameObject cutter_button_panal;
    public GameObject stiches_tool_object;
    /// <summary>
    /// bandage_sprites and bandage_png are read with the same index in bandage_button_sprite, so
    /// each index a button passes must be in range for both arrays.
    /// </summary>
    public Sprite[] bandage_sprites;
    public Sprite[] bandage_png;
    public GameObject bandage_button_panal;
    public GameObject face_expressions;
    public ParticleSystem[] play_particles;
    /// <summary>
    /// Assigned in Awake; if several instances wake, the last one assigned is the one other scripts
    /// see.
    /// </summary>
    public static stomac_surgery_script instance;
    void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so the waits below form a timeline: the arm
    /// rises for 1 s, noodles appear 0.2 s into its 2 s lowering, and the mouth opens at 1.8 s. The
    /// waits before the phone appears add up to 6.0 s (1+0.2+1.6+0.2+1+0.2+0.8+1), and the nine
    /// button appears at 7 s.
    /// </summary>
    IEnumerator Start()
    {
        food_Story.SetActive(true);
        food_Story_canvas.SetActive(true);
        // "islocal" makes the z angle relative to the arm's parent, so the same values hold
        // wherever the character stands.
        iTween.RotateTo(GameObject.Find("left_arm"), iTween.Hash("z", 53f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        iTween.RotateTo(GameObject.Find("left_arm"), iTween.Hash("z", -4.05f, "time", 2f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("noodels").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1.6f);
        GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("eating_s").GetComponent<AudioSource>().Play();
        // The noodles shrink to zero over 1 s, matching the 1 s wait after which the eating sound
        // is stopped.
        iTween.ScaleTo(GameObject.Find("noodels"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1f);
        GameObject.Find("eating_s").GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("open_for_eat_lips").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = true;
        iTween.RotateTo(GameObject.Find("left_arm"), iTween.Hash("z", 38f, "time", 0.6f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(0.8f);
        GameObject.Find("normal_lips").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pain_lips").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(1f);
        cellphone.SetActive(true);
        yield return new WaitForSeconds(1f);
        nine_button.SetActive(true);
        yield return new WaitForSeconds(1f);
    }
    void Update()
    {
        // The fade is tied to frame rate: alpha rises by 0.01 per frame, so going from alpha 0 to
        // 1 takes about 100 frames, roughly 1.7 s at 60 fps.
        if(GameManager.Instance.black_layer_bool == true)
        {
            // The colour is rebuilt as pure black each frame, so any RGB set on the Image in the
            // editor is replaced.
            black_layer.GetComponent<Image>().color = new Color(0f, 0f, 0f, black_layer.GetComponent<Image>().color.a + 0.01f);
            if (black_layer.GetComponent<Image>().color.a >= 1f)
            {
                black_layer.SetActive(false);
                food_Story.SetActive(false);
                ambulance_scene.SetActive(true);
                // Clearing the flag inside the branch stops this block from running again next
                // frame and starting a second ambulance coroutine.
                GameManager.Instance.black_layer_bool = false;
                // The ringing started in press_dial_button keeps playing through the whole fade
                // and is only stopped here.
                GameObject.Find("call_s").GetComponent<AudioSource>().Stop();
                StartCoroutine("ambulance_move_to_cafe");
            }
        }
    }
    public void press_nine()
    {
        nine_png.SetActive(true);
        nine_button.SetActive(false);
        one_button.SetActive(true);
        GameObject.Find("dialing_number_s").GetComponent<AudioSource>().Play();
    }
    public void press_one()
    {
        nine_png.SetActive(false);
        nine_one_png.SetActive(true);
        one_button.SetActive(false);
        one_one_button.SetActive(true);
        GameObject.Find("dialing_number_s").GetComponent<AudioSource>().Play();
    }
    public void press_one_one()
    {
        nine_one_png.SetActive(false);
        nine_one_one_png.SetActive(true);
        one_one_button.SetActive(false);
        dial_button.SetActive(true);
        GameObject.Find("dialing_number_s").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Dialling plays the ring, then call_ambulance waits 1 s before starting the fade.
    /// </summary>
    public void press_dial_button()
    {
        GameObject.Find("call_s").GetComponent<AudioSource>().Play();
        dial_button.SetActive(false);
        StartCoroutine("call_ambulance");
    }
    /// <summary>
    /// Only sets up the fade; the scene change happens in Update once the black layer becomes
    /// opaque.
    /// </summary>
    IEnumerator call_ambulance()
    {
        yield return new WaitForSeconds(1f);
        black_layer.SetActive(true);
        cellphone.SetActive(false);
        GameManager.Instance.black_layer_bool = true;
        
    }
    /// <summary>
    /// The ambulance stays in place while ambulance_bg is slid for 4 s to suggest driving. It then
    /// parks in front of the bakery, loads the stretcher, moves the nurse, and ends with the doctor
    /// speaking. Nothing here moves past that point; text_out must be called to continue.
    /// </summary>
    IEnumerator ambulance_move_to_cafe()
    {
        GameObject.Find("ambulance_s").GetComponent<AudioSource>().Play();
        ambulance.SetActive(true);
        ambulance_bg.SetActive(true);
        iTween.MoveTo(ambulance_bg, iTween.Hash("Position", new Vector3(-9.02f, 0, 0), "time", 4f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(4f);
        // The siren is turned down to 0.1 while parked; text_out_working turns it back up to 0.84
        // when the ambulance drives off.
        GameObject.Find("ambulance_s").GetComponent<AudioSource>().volume = 0.1f;
        ambulance_bg.SetActive(false);
        bakery_bg.SetActive(true);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
        ambulance.transform.localScale = new Vector3(1f, 1f, 1f);
        ambulance.transform.position = new Vector3(0f, -0.93f, 0f);
        nurse.SetActive(true);
        strecher.SetActive(true);
        yield return new WaitForSeconds(2f);
        full_ambulance.SetActive(false);
        ambulance_back.SetActive(true);
        GameObject.Find("door_s").GetComponent<AudioSource>().Play();
        ambulance_front.SetActive(true);
        yield return new WaitForSeconds(1f);
        // Rebind resets the Animator to its default pose before the named state plays, so the
        // stretcher motion starts from the beginning even if the Animator ran before.
        strecher.GetComponent<Animator>().Rebind();
        strecher.GetComponent<Animator>().Play("strecher_move_in_ambulance");
        strecher.GetComponent<Animator>().enabled = true;
        GameObject.Find("strecture_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.2f);
        full_ambulance.SetActive(true);
        ambulance_back.SetActive(false);
        ambulance_front.SetActive(false);
        GameObject.Find("door_s").GetComponent<AudioSource>().Play();
        iTween.MoveTo(nurse, iTween.Hash("Position", new Vector3(6.87f, 0.85f, 0), "time", 4f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(4f);
        nurse.transform.localScale = new Vector3(-1f, 1f, 1f);
        ambulance_inner_bg.SetActive(true);
        // The Canvas sorting order is raised to 35 while the interior and the doctor's text are
        // shown; text_out_working sets it back to 20.
        GameObject.Find("Canvas").GetComponent<Canvas>().sortingOrder = 35;
        yield return new WaitForSeconds(1f);
        doctor_text.SetActive(true);
        GameObject.Find("dr_lips").GetComponent<Animator>().enabled = true;
        GameObject.Find("voice_text").GetComponent<AudioSource>().Play();
    }
    public void text_out()
    {
        StartCoroutine("text_out_working");
    }
    /// <summary>
    /// Waits 2 s and closes the interior view, then drives the ambulance right for 2 s with the
    /// tyre animation on.
    /// </summary>
    IEnumerator text_out_working()
    {
        yield return new WaitForSeconds(2f);
        ambulance_inner_bg.SetActive(false);
        doctor_text.SetActive(false);
        GameObject.Find("Canvas").GetComponent<Canvas>().sortingOrder = 20;
        GameObject.Find("tyres").GetComponent<Animator>().enabled = true;
        // When the 2 s move ends, iTween calls ambulance_reached_hospital by name on this
        // gameObject, which links the trip to the hospital arrival.
        iTween.MoveTo(ambulance, iTween.Hash("Position", new Vector3(6.61f, -0.93f, 0), "time", 2f, "islocal", true, "easetype", "linear", "oncomplete", "ambulance_reached_hospital", "oncompletetarget", this.gameObject));
        GameObject.Find("ambulance_s").GetComponent<AudioSource>().volume = 0.84f;
    }
    IEnumerator ambulance_reached_hospital()
    {
        // The ambulance is moved to x = -15.92, then driven to x = 0 over 2 s, so it appears to
        // enter the hospital scene from the left.
        ambulance.transform.position = new Vector3(-15.92f, 0.18f, 0f);
        bakery_bg.SetActive(false);
        hospital_bg.SetActive(true);
        GameObject.Find("ambulance_s").GetComponent<AudioSource>().volume = 0.1f;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(ambulance, iTween.Hash("Position", new Vector3(0f, 0.18f, 0), "time", 2f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(2f);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        full_ambulance.SetActive(false);
        ambulance_back.SetActive(true);
        ambulance_front.SetActive(true);
        GameObject.Find("door_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(nurse, iTween.Hash("Position", new Vector3(-1.54f, 0.7f, 0), "time", 2f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(2f);
        nurse.transform.localScale = new Vector3(1f, 1f, 1f);
        // Same reset-then-play pattern as the loading step, here with the unloading state.
        strecher.GetComponent<Animator>().Rebind();
        strecher.GetComponent<Animator>().Play("strecher_animation");
        strecher.GetComponent<Animator>().enabled = true;
        GameObject.Find("strecture_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3.2f);
        GameObject.Find("strecher").GetComponent<Animator>().enabled = false;
        // The stretcher is reparented under stomac_scene and given a fixed local position, so it
        // no longer follows its former parent when the ambulance drives away.
        GameObject.Find("strecher").transform.parent = GameObject.Find("stomac_scene").transform;
        GameObject.Find("strecher").transform.localPosition = new Vector3(-1.42f, -0.86f, 0);
        yield return new WaitForSeconds(1f);
        full_ambulance.SetActive(true);
        ambulance_back.SetActive(false);
        ambulance_front.SetActive(false);
        GameObject.Find("door_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1f);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = true;
        iTween.MoveTo(ambulance, iTween.Hash("Position", new Vector3(5.35f, 0.18f, 0), "time", 2f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(2f);
        GameObject.Find("tyres").GetComponent<Animator>().enabled = false;
        GameObject.Find("door_s").GetComponent<AudioSource>().Play();
        // After the ambulance leaves (x = 5.35), every story object is hidden and the checkup
        // scene and its canvas are shown.
        food_Story.SetActive(false);
        food_Story_canvas.SetActive(false);
        ambulance_scene.SetActive(false);
        strecher.SetActive(false);
        GameObject.Find("ambulance_s").GetComponent<AudioSource>().Stop();
        checkup_scene.SetActive(true);
        checkup_canvas.SetActive(true);
    }
    /// <summary>
    /// Step one of the tool pattern shared by temp, marker, cutter and bandage: the button hides
    /// itself and its icon shows, and a panel of choices opens. The matching *_sprite method then
    /// applies the chosen sprite, closes the panel and enables the icon's collider and Animator.
    /// </summary>
    public void temp_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        // After this call, GameObject.Find can no longer locate temp_button, because it is
        // inactive.
        GameObject.Find("temp_button").SetActive(false);
        GameObject.Find("temp_icon").GetComponent<SpriteRenderer>().enabled = true;
        temp_button_panal.SetActive(true);
    }
    public void temp_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("temp_icon").GetComponent<SpriteRenderer>().sprite = temp_sprites[a];
        temp_button_panal.SetActive(false);
        GameObject.Find("temp_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("temp_icon").GetComponent<Animator>().enabled = true;
    }
    public void marker_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("marker_button").SetActive(false);
        GameObject.Find("marker_icon").GetComponent<BoxCollider>().enabled = true;
        // Rebind followed by disabling the Animator puts the icon back in its default pose and
        // holds it still while the panel is open; marker_button_sprite turns the Animator back on.
        GameObject.Find("marker_icon").GetComponent<Animator>().Rebind();
        GameObject.Find("marker_icon").GetComponent<Animator>().enabled = false;
        marker_button_panal.SetActive(true);
    }
    public void marker_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().sprite = marker_sprites[a];
        // The same sprite goes to the icon, its marker_tool child and the masked copy, so every
        // view of the marker matches the choice.
        GameObject.Find("marker_icon").transform.Find("marker_tool").GetComponent<SpriteRenderer>().sprite = marker_sprites[a];
        GameObject.Find("marker_with_mask").GetComponent<SpriteRenderer>().sprite = marker_sprites[a];
        marker_button_panal.SetActive(false);
        GameObject.Find("marker_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("marker_icon").GetComponent<Animator>().enabled = true;
    }
    public void cutter_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("cutter_button").SetActive(false);
        GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().enabled = true;
        cutter_button_panal.SetActive(true);
        GameObject.Find("cutter_icon").GetComponent<Animator>().Rebind();
        GameObject.Find("cutter_icon").GetComponent<Animator>().enabled = false;
    }
    public void cutter_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        // Stores the chosen index on GameManager as well, so the choice is kept past this call.
        GameManager.Instance.cutter_store_value = a;
        // Six renderers, across both cutter icons and both masked copies, get the same sprite, so
        // every cutter view matches the chosen index.
        GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_icon").transform.Find("cutter_tool").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_icon2").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_icon2").transform.Find("cutter_tool2").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_with_stomac_mask").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        cutter_button_panal.SetActive(false);
        GameObject.Find("cutter_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("cutter_icon").GetComponent<Animator>().enabled = true;
    }
    public void bandage_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("bandage_button").SetActive(false);
        GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("bandage_icon").GetComponent<Animator>().Rebind();
        GameObject.Find("bandage_icon").GetComponent<Animator>().enabled = false;
        bandage_button_panal.SetActive(true);
    }
    public void bandage_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().sprite = bandage_sprites[a];
        GameObject.Find("bandage_with_stomac_mask").GetComponent<SpriteRenderer>().sprite = bandage_sprites[a];
        GameObject.Find("bandag_png").GetComponent<SpriteRenderer>().sprite = bandage_png[a];
        // The bandage SpriteMask is only turned on once a bandage has been chosen.
        GameObject.Find("bandage_mask").GetComponent<SpriteMask>().enabled = true;
        bandage_button_panal.SetActive(false);
        GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("bandage_icon").GetComponent<Animator>().enabled = true;
    }
    public void operation_scene_active()
    {
        StartCoroutine("active_kro");
    }
    /// <summary>
    /// Waits 1 s, then slides the x-ray tool (ease-in-out-back) and the machine into place over 1
    /// s. The tool's Animator and collider are turned on only after another 1 s, so the tool cannot
    /// be used while it is still moving.
    /// </summary>
    IEnumerator active_kro()
    {
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("chest_xray_tool"), iTween.Hash("Position", new Vector3(4.06f, -4.01f, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
                iTween.MoveTo(GameObject.Find("chest_xray_machine"), iTween.Hash("Position", new Vector3(1.75f, 4.46f, 0), "time", 1f, "islocal", true, "easetype", "linear"));
        yield return new WaitForSeconds(1f);
        GameObject.Find("chest_xray_tool").GetComponent<Animator>().enabled = true;
        GameObject.Find("chest_xray_tool").GetComponent<BoxCollider>().enabled = true;
    }
    public void next_button_come()
    {
        // The move uses local coordinates, so these numbers are relative to the next button's
        // parent; the final sound and particle burst play at the same moment.
        iTween.MoveTo(GameObject.Find("next_button_func"), iTween.Hash("Position", new Vector3(282, 198, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        GameObject.Find("final_S").GetComponent<AudioSource>().Play();
        GameObject.Find("endpar").GetComponent<ParticleSystem>().Play();
    }
    /// <summary>
    /// Plays the click, then loads 2_selection_scene, the same scene back_func loads.
    /// </summary>
    public void next_button_function()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        SceneManager.LoadScene("2_selection_scene");
    }
    public void back_func()
    {
        SceneManager.LoadScene("2_selection_scene");
    }
}
