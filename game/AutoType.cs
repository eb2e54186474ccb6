using UnityEngine;

/// <summary>
/// Holds RamasseParchemin: a short pulse after the first door opens.
/// </summary>
public class AutoType : MonoBehaviour {
	static public bool RamasseParchemin;
}
