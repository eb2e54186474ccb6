/*
 * Holds the static camera-pose flags and house state that cameraniveau0 sets, and every frame
 * moves this object's transform to the pose of the active flag. Start selects pose 0 and marks the
 * house state, then plays the ronfle clip one second later. Pressing B at any time loads
 * levelToLoad.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class varmaison : MonoBehaviour
{

	public string levelToLoad;
	[NonSerialized]
	public static bool maison;
	[NonSerialized]
	public static bool Camera0Active = true;
	[NonSerialized]
	public static bool Camera1Active;
	[NonSerialized]
	public static bool Camera2Active;
	[NonSerialized]
	public static bool Camera3Active;
	[NonSerialized]
	public static bool Camera4Active;
	public AudioClip ronfle;
	
	public virtual IEnumerator Start ()
	{
		// The camera flags are static and keep their values across Application.LoadLevel, so pose
		// 0 is selected again here when the scene starts; the other flags keep any earlier value.
		varmaison.Camera0Active = true;
		varmaison.maison = true;
		yield return new WaitForSeconds(1);
		audio.PlayOneShot(this.ronfle);
		yield break;
	}
	
	/// <summary>
	/// Each frame snaps this transform to a fixed pose. The first true flag wins, in the
	/// order 4, 0, 1, 2, 3. If none is true, the transform is left unchanged.
	/// </summary>
	public virtual void Update ()
	{
		// Checked first in every frame, whatever pose is active.
		if (Input.GetKeyDown(KeyCode.B))
			Application.LoadLevel(levelToLoad);
		if (varmaison.Camera4Active)
		{
			// Poses are absolute world positions and Euler angles, so they hold only while the
			// house keeps its place in the scene.
			transform.position = new Vector3(0.3040153f, 21.8f, -39.99478f);
			transform.eulerAngles = new Vector3(38.82933f, -88.2431f, 2.673004f);
		}
		else
			if (varmaison.Camera0Active)
			{
				transform.position = new Vector3(0.9568323f, 22.17388f, -39.20243f);
				transform.eulerAngles = new Vector3(51.07175f, -87.82153f, 3.266174f);
			}
			else
				if (varmaison.Camera1Active)
				{
					transform.position = new Vector3(1.6f, 21.87815f, -39.37514f);
					transform.eulerAngles = new Vector3(71.1f, -87.82153f, 3.266174f);
				}
				else
					if (varmaison.Camera2Active)
					{
						transform.position = new Vector3(0.8f, 22.1f, -40.82f);
						transform.eulerAngles = new Vector3(51.40002f, -87.82153f, 3.26619f);
					}
					else
						if (varmaison.Camera3Active)
						{
							transform.position = new Vector3(1.6f, 22.3f, -40.6f);
							transform.eulerAngles = new Vector3(76.00003f, -87.82153f, 3.26622f);
						}
	}

	public virtual void Main () {}
}
