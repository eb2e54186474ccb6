/*
 * Reads the saved "pourcentage" integer, which is 0 when none is stored, into this object's
 * GUIText and draws it every frame as a label in the GalaxyTab font.
 */
using System;
using UnityEngine;

[Serializable]
public class Pourcentagecourse : MonoBehaviour
{
	public int pourcent;
	public Font iphone3;
	public Font iphone4;
	public Font GalaxyTab;
	public GUIStyle style;
	public float val;
	
	public virtual void Start ()
	{
		style.font = this.GalaxyTab;
		val = 1.11f;
		pourcent = PlayerPrefs.GetInt("pourcentage");
		guiText.text = pourcent.ToString();
	}
	
	public virtual void OnGUI ()
	{
		GUI.Label(new Rect((float)(Screen.width / 2.8), Screen.height / this.val, Screen.width / 2, Screen.height / 3), guiText.text, this.style);
	}
	
	public virtual void Main () {}
}
