/*
 * Draws the fondmenu texture stretched over the whole screen on every GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class credit : MonoBehaviour
{
	public GUIStyle mystyle;
	
	public string menu;
	
	public Texture2D fondmenu;
	
	public virtual void OnGUI(  )
	{
		GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), fondmenu );
	}
}
