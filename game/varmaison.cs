using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class varmaison : MonoBehaviour
{

	public System.String levelToLoad;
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
	
	/// <summary>
	/// Statics survive scene loads, so the default view and maison are forced again on each load.
	/// </summary>
	public new virtual IEnumerator Start ()
	{
		varmaison.Camera0Active = true;
		varmaison.maison = true;
		yield return new WaitForSeconds((float)1);
		audio.PlayOneShot(this.ronfle);
		yield break;
	}
	
	/// <summary>
	/// Each frame snaps this transform to a fixed pose. The first true flag wins, in the
	/// order 4, 0, 1, 2, 3. If none is true, the transform is left unchanged.
	/// </summary>
	public new virtual void Update ()
	{
		bool a = true;
		if (Input.GetKeyDown(KeyCode.B))
			Application.LoadLevel(levelToLoad);
		if (varmaison.Camera4Active == a)
		{
			transform.position = new Vector3((float)0.3040153, (float)21.8, (float)- 39.99478);
			transform.eulerAngles = new Vector3((float)38.82933, (float)- 88.2431, (float)2.673004);
		}
		else
			if (varmaison.Camera0Active == a)
			{
				transform.position = new Vector3((float)0.9568323, (float)22.17388, (float)- 39.20243);
				transform.eulerAngles = new Vector3((float)51.07175, (float)- 87.82153, (float)3.266174);
			}
			else
				if (varmaison.Camera1Active == a)
				{
					transform.position = new Vector3((float)1.6, (float)21.87815, (float)- 39.37514);
					transform.eulerAngles = new Vector3((float)71.1, (float)- 87.82153, (float)3.266174);
				}
				else
					if (varmaison.Camera2Active == a)
					{
						transform.position = new Vector3((float)0.8, (float)22.1, (float)- 40.82);
						transform.eulerAngles = new Vector3((float)51.40002, (float)- 87.82153, (float)3.26619);
					}
					else
						if (varmaison.Camera3Active == a)
						{
							transform.position = new Vector3((float)1.6, (float)22.3, (float)- 40.6);
							transform.eulerAngles = new Vector3((float)76.00003, (float)- 87.82153, (float)3.26622);
						}
	}

	public new virtual void Main () {}
}
