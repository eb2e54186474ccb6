using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class sound : MonoBehaviour
{
	public AudioClip sounds;
	
	/// <summary>
	/// Keeps the attached AudioSource silent for 9 seconds, the same delay as cameraniveau0.Start.
	/// </summary>
	public new virtual IEnumerator Start ()
	{
		audio.Stop();
		yield return new WaitForSeconds((float)9);
		audio.Play();
		yield break;
	}

	public new virtual void Main () {}
}
