using UnityEngine;

/// <summary>
/// The state that a scene's scripts share. It is created on first use on its own object, so no
/// scene has to hold it, and it goes with its scene, so each scene starts with its counters at 0
/// and its flags false.
/// </summary>
public class GameManager : MonoBehaviour {

	static GameManager instance;

	// Where the tool being dragged was picked up; Drag puts it back there on release.
	public Vector3 is_old_position;

	public bool black_layer_bool;
	public bool knee_xray_bool;
	public bool mom_ultrasound_bool;

	public int marker_store_value;
	public int cutter_store_value;
	public int points_counter;
	public int dots_counter;
	public int hole_counter;
	public int nuts_counter;
	public int stiches_counter;
	public int mesh_counter;
	public int grander_cuts_counter;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameObject ("GameManager").AddComponent<GameManager> ();
			}
			return instance;
		}
	}
}
