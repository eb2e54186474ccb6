using UnityEngine;

/// <summary>
/// Holds framefin: raised when the end frame opens.
/// </summary>
public class guianim : MonoBehaviour {
	static public bool framefin;
}
