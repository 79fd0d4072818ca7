using UnityEngine;

/// <summary>
/// Keeps the background sound object alive across scene loads.
/// </summary>
public class BgSoundScript : MonoBehaviour
{
    
    // Use this for initialization
    void Start ()
    {
        // Each scene holding this object adds another surviving copy.
        DontDestroyOnLoad(this.gameObject);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
