/*
 * Stops this object's AudioSource when the scene starts, then restarts it after a nine-second
 * wait.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class sound : MonoBehaviour
{
	public AudioClip sounds;
	
	public virtual IEnumerator Start ()
	{
		audio.Stop();
		yield return new WaitForSeconds(9);
		audio.Play();
		yield break;
	}

	public virtual void Main () {}
}
