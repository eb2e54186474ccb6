using UnityEngine;

/// <summary>
/// Holds activebus: raised while the bus follows its path.
/// </summary>
public class courbe : MonoBehaviour {
	static public bool activebus;
}
