/*
 * Plays a timed intro on the main menu. The ambulance drives in and is swapped for separate back
 * and front pieces, the nurse walks over, and the stretcher animates and is reparented. Then the
 * play button pops in. PlayButton loads the selection scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainmenu_script : MonoBehaviour {

	public GameObject ambulance;
	public GameObject full_ambulance;
	public GameObject ambulance_back;
	public GameObject ambulance_front;
	public GameObject nurse;

	/// <summary>
	/// Start runs as a coroutine, and each wait equals the tween it follows, for example 2 seconds
	/// after the 2 second drive, so each step begins once the movement ends.
	/// </summary>
	IEnumerator Start() {
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo (ambulance, iTween.Hash ("Position", new Vector3 (0.0f, 0.18f, 0.0f), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (2.0f);
		// Stopping the tyres' Animator freezes the wheels once the ambulance has arrived.
		GameObject.Find ("tyres").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.1f);
		full_ambulance.SetActive (false);
		ambulance_back.SetActive (true);
		ambulance_front.SetActive (true);
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo (nurse, iTween.Hash ("Position", new Vector3 (-1.54f, 0.7f, 0.0f), "time", 2.0f, "islocal", true, "easetype", "linear"));
		yield return new WaitForSeconds (2.0f);
		nurse.transform.localScale = new Vector3 (1, 1, 1);
		GameObject.Find ("strecher").GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (3.2f);
		GameObject.Find ("strecher").GetComponent<Animator> ().enabled = false;
		// After reparenting, localPosition is measured in mainmenu's space, so the reparent has to
		// happen before the position is set.
		GameObject.Find ("strecher").transform.parent = GameObject.Find ("mainmenu").transform;
		GameObject.Find ("strecher").transform.localPosition = new Vector3 (-1.42f, -0.86f, 0.0f);
		// The elastic ease overshoots and settles at scale 1 over 1 second; the button's own
		// Animator starts only after that.
		iTween.ScaleTo (GameObject.Find ("play"), iTween.Hash ("Scale", new Vector3 (1.0f, 1.0f, 1.0f), "time", 1.0f, "islocal", true, "easetype", iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds (1.0f);
		GameObject.Find ("play").GetComponent<Animator> ().enabled = true;
	}

	void Update () {
		
	}

	public void PlayButton()
	{
		GameObject.Find ("click_1").GetComponent<AudioSource> ().Play ();
		// LoadScene by name only works if "2_selection_scene" is included in the build's scene
		// list.
		SceneManager.LoadScene ("2_selection_scene");
	}
}
