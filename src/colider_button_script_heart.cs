using UnityEngine;

/// <summary>
/// Makes the placed injection a button: heart_checkup_parts_collision adds it once the injection
/// has snapped into place. The tap plays the injection and unlocks the oxygen mask, the next step.
/// </summary>
public class colider_button_script_heart : MonoBehaviour {

	void OnMouseDown()
	{
		// The collider goes off first, so the injection answers one tap only.
		gameObject.GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find ("hand_indicator").GetComponent<SpriteRenderer> ().enabled = false;
		gameObject.GetComponent<Animator> ().enabled = true;
		GameObject.Find ("oxygen_mask").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("oxygen_mask").GetComponent<Animator> ().enabled = true;
	}
}
