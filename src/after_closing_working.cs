/*
 * When stop_animation is called, a coroutine slides four opener objects to fixed local positions
 * and swaps which sprites and colliders are live, so the chest stitch icon becomes the next
 * clickable target. Every object is looked up by its exact name, so a renamed or missing object
 * makes that line throw a NullReferenceException.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class after_closing_working : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Starts the coroutine by its string name, which also allows it to be stopped with
	/// StopCoroutine("tool_reached").
	/// </summary>
	public void stop_animation()
	{
		StartCoroutine ("tool_reached");
	}

	IEnumerator tool_reached()
	{
		// All four tweens start in the same frame and run in parallel for 1 second each; "islocal"
		// makes the target positions relative to each opener's parent.
		iTween.MoveTo (GameObject.Find ("opener_1"), iTween.Hash ("Position", new Vector3 (-9.12f, -0.99f, 0.0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("opener_2"), iTween.Hash ("Position", new Vector3 (8.57f, 2.61f, 0.0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("opener_3"), iTween.Hash ("Position", new Vector3 (-8.66f, 2.53f, 0.0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
		iTween.MoveTo (GameObject.Find ("opener_4"), iTween.Hash ("Position", new Vector3 (8.7f, -0.93f, 0.0f), "time", 1.0f, "islocal", true, "easetype", "linear"));
		// Disabling the Animator freezes body_layers on its current frame; it does not rewind the
		// animation.
		GameObject.Find ("body_layers").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("cut_layer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("line").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("stiches_layer_1_b").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("stiches_layer_2_b").GetComponent<BoxCollider> ().enabled = true;
		// The stomach icon is hidden and made unclickable at the same moment the chest icon is
		// shown, made clickable and animated, so only one stitch target accepts input.
		GameObject.Find ("stomac_stich_icon").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("stomac_stich_icon").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("chest_stich_icon").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("chest_stich_icon").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("chest_stich_icon").GetComponent<Animator> ().enabled = true;

		yield return new WaitForSeconds (1.0f);
	}
}
