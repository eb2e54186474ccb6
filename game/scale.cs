using UnityEngine;

/// <summary>
/// Holds appui: raised while a bedroom interaction waits for its confirmation.
/// </summary>
public class scale : MonoBehaviour {
	static public bool appui;
}
