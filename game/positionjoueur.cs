using UnityEngine;

/// <summary>
/// Holds the player's repositioning flags: repositionne (the player was put back) and textapparait (a wrong answer's text).
/// </summary>
public class positionjoueur : MonoBehaviour {
	static public bool repositionne;
	static public bool textapparait;
}
