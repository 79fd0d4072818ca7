using UnityEngine;

/// <summary>
/// The brain scene's drag script: Drag under the scene's name, so that the scene's steps can find,
/// destroy and add it.
/// </summary>
public class Drag1_brain : Drag { }
