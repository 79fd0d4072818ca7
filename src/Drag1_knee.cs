using UnityEngine;

/// <summary>
/// The knee scene's drag script: Drag under the scene's name, so that the scene's steps can find,
/// destroy and add it.
/// </summary>
public class Drag1_knee : Drag { }
