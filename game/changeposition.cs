using UnityEngine;

/// <summary>
/// Holds valeur: the part of the level the player has reached.
/// </summary>
public class changeposition : MonoBehaviour {
	static public int valeur;
}
