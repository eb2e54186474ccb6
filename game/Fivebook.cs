using UnityEngine;

/// <summary>
/// The five-books trophy: a raised ajoutfivebook hands the 750 bonus to score once and is cleared.
/// </summary>
public class Fivebook : MonoBehaviour {
	static public bool ajoutfivebook;
	static public bool ajout;

	public void FixedUpdate () {
		if (ajoutfivebook) {
			score.additionalfivebook = true;
			ajoutfivebook = false;
		}
	}
}
