/*
 * Drives the mother's operation scene as a fixed sequence. Start plays the story intro and starts
 * the doctor's voice and lips. PlayingText_mom then calls text_out when its text finishes, which
 * swaps the story for the checkup scene. Button handlers come in pairs: one hides its button,
 * shows the tool icon and opens a sprite panel; the other applies the chosen sprite and enables
 * the icon's collider and animator so it can be dragged. The collision script drives later steps
 * through the static instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class mom_operation_script : MonoBehaviour
{
    public GameObject mom_Story, mom_Story_canvas;
    public GameObject checkup_scene, checkup_canvas, temp_button_panal;


    public Sprite[] temp_sprites;

    public GameObject temp_text, doctor_text, dr_bg;
    public GameObject ultrasound_machine, ecg_machine;


    public GameObject operation_scene, operation_canvas;

    public Sprite[] marker_sprites;
    public GameObject marker_button_panal;

    public Sprite[] cutter_sprites;
    public GameObject cutter_button_panal;

    public GameObject stiches_tool_object;

    public Sprite[] bandage_sprites;
    public Sprite[] bandage_png;
    public GameObject bandage_button_panal;

    public GameObject face_expressions;

    public ParticleSystem[] play_particles;
    public GameObject[] play_particle;

    public GameObject black_layer;

    /// <summary>
    /// Assigned in Awake, which runs before any Start, so other scripts can use it from their own
    /// Start or later callbacks. If several copies exist, the last Awake to run wins.
    /// </summary>
    public static mom_operation_script instance;

    void Awake()
    {
        instance = this;
    }
	// Use this for initialization
	IEnumerator Start ()
    {
        mom_Story.SetActive(true);
        GameObject.Find("pain_s").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(2);
        // Raising the canvas sortingOrder to 35 makes it draw above canvases and sprites with
        // lower orders in the same sorting layer.
        GameObject.Find("Canvas").GetComponent<Canvas>().sortingOrder = 35;
        yield return new WaitForSeconds(1);
        doctor_text.SetActive(true);
        dr_bg.SetActive(true);
        GameObject.Find("dr_lips").GetComponent<Animator>().enabled = true;
        GameObject.Find("voice_text").GetComponent<AudioSource>().Play();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    public void text_out()
    {
        // Starting the coroutine by name means StopCoroutine with the same string can stop it.
        // Calling text_out twice starts two overlapping sequences.
        StartCoroutine("text_out_working");
    }

    IEnumerator text_out_working()
    {
        // The finished text stays on screen for 2 seconds before the story objects are hidden and
        // the checkup scene is shown.
        yield return new WaitForSeconds(2);
        GameObject.Find("pain_s").GetComponent<AudioSource>().Stop();
        GameObject.Find("voice_text").GetComponent<AudioSource>().Stop();
        mom_Story.SetActive(false);
        mom_Story_canvas.SetActive(false);
        checkup_scene.SetActive(true);
        checkup_canvas.SetActive(true);
        yield return new WaitForSeconds(1);
        // The temp button becomes clickable one second after the checkup scene appears. It must be
        // active for GameObject.Find to locate it.
        GameObject.Find("temp_button").GetComponent<Animator>().enabled = true;
        GameObject.Find("temp_button").GetComponent<Button>().enabled = true;
    }

    public void temp_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        // Once the button is deactivated, GameObject.Find can no longer locate it, so this handler
        // cannot run successfully a second time.
        GameObject.Find("temp_button").SetActive(false);
        GameObject.Find("temp_icon").GetComponent<SpriteRenderer>().enabled = true;
        temp_button_panal.SetActive(true);
    }
    /// <summary>
    /// a is the panel button's index into temp_sprites; an index outside the array throws.
    /// </summary>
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
        GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().enabled = true;
        marker_button_panal.SetActive(true);
    }
    public void marker_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("marker_icon").GetComponent<SpriteRenderer>().sprite = marker_sprites[a];
        // The same sprite goes to the icon, its child tool and the masked version, so the
        // collision step can swap between them without the player's choice changing.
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
    }
    public void cutter_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("cutter_icon").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        // Same idea as the marker: the icon, the child cutter_tool and cutter_with_mask all get
        // the chosen sprite so the later swap stays consistent.
        GameObject.Find("cutter_icon").transform.Find("cutter_tool").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        GameObject.Find("cutter_with_mask").GetComponent<SpriteRenderer>().sprite = cutter_sprites[a];
        
        cutter_button_panal.SetActive(false);
        GameObject.Find("cutter_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("cutter_icon").GetComponent<Animator>().enabled = true;

    }

    public void bandage_button_func()
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("bandage_button").SetActive(false);
        GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().enabled = true;
        bandage_button_panal.SetActive(true);
    }
    public void bandage_button_sprite(int a)
    {
        GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        GameObject.Find("bandage_icon").GetComponent<SpriteRenderer>().sprite = bandage_sprites[a];
        GameObject.Find("bandage_with_mask").GetComponent<SpriteRenderer>().sprite = bandage_sprites[a];
        // bandage_png is indexed in parallel with bandage_sprites, so a must be valid in both
        // arrays.
        GameObject.Find("bandag_png").GetComponent<SpriteRenderer>().sprite = bandage_png[a];

        bandage_button_panal.SetActive(false);
        GameObject.Find("bandage_icon").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("bandage_icon").GetComponent<Animator>().enabled = true;

    }

    public void operation_scene_active()
    {
        StartCoroutine("active_kro");
    }

    IEnumerator active_kro()
    {
        yield return new WaitForSeconds(1);
    }
    public void next_button_come()
    {
        // Moves the next button to local (282,198,0) over 1 second. easeInOutBack briefly
        // overshoots at both ends of the motion.
        iTween.MoveTo(GameObject.Find("next_button_func"), iTween.Hash("Position", new Vector3(282, 198, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
        GameObject.Find("final_S").GetComponent<AudioSource>().Play();
        GameObject.Find("endpar").GetComponent<ParticleSystem>().Play();
    }
    public void next_button_function()
    {
        // Both next and back load the same scene by name, so that scene must be included in the
        // build settings.
        SceneManager.LoadScene("2_selection_scene");
    }
    public void back_func()
    {
        SceneManager.LoadScene("2_selection_scene");
    }
}
