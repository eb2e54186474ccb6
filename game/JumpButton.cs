/*
 * Draws an on-screen jump button and, when it is tapped, sets the shared
 * CameraRelativeControl.sautphone flag to true.
 */
using UnityEngine;

public class JumpButton : MonoBehaviour {

	public Texture2D  sautnormal   ;
	public Texture2D  sautsurvol   ;
	public GUIStyle   mystyle ;
	
	public void  OnGUI ()
	{
		if (GUI.Button(new Rect(Screen.width / 1.3f, Screen.height / 1.6f, Screen.width / 3, Screen.height / 3), sautnormal, mystyle)) CameraRelativeControl.sautphone = true;
	}
}
