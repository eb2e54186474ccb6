using UnityEngine;

/// <summary>
/// Holds the flags of the cameras that show a question's opening animation.
/// </summary>
public class camerascript : MonoBehaviour {
	static public bool cameraactive;
	static public bool cameraactive1;
	static public bool cameraactive2;
	static public bool cameraactive3;
	static public bool cameraactive4;
	static public bool cameraactivestade;
}
