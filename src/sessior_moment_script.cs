/*
 * Finishes the bone-setting step: it stops the bone animation, hides its controls, slides the
 * scissors icon back and, when that tween completes, hands control to
 * knee_surgery_script.remaning_work through its static instance.
 */
using UnityEngine;
using System.Collections;

public class sessior_moment_script : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void bone_working_complete()
	{
		GameObject.Find ("bone_set").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("operation_indicator").GetComponent<SpriteRenderer> ().enabled = false;

		knee_surgery_script.instance.movment_button.SetActive (false);

		GameObject.Find("sessior_icon").GetComponent<SpriteRenderer>().enabled=true;

		GameObject.Find ("bottom").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("up").GetComponent<SpriteRenderer> ().enabled = false;

		// iTween names sessior_icon_reached on this gameObject as the completion callback.
		iTween.MoveTo (GameObject.Find ("sessior_icon"), iTween.Hash ("Position", new Vector3 (0.32f,-3.777f, 0f), "time", 1.0f, "islocal", true, "easetype", "linear",
			"oncomplete", "sessior_icon_reached", "oncompletetarget", gameObject));

	}

	IEnumerator sessior_icon_reached()
	{
		yield return new WaitForSeconds (1.0f);
		// The 1 s pause before this call lets the scissors settle first.
		knee_surgery_script.instance.remaning_work ();

		knee_surgery_script.instance.microscope_show_innerview.SetActive (false);
	}

}
